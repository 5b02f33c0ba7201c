using System;
using System.Windows.Forms;

namespace QUADATOR
{
    /// <summary>
    /// A right click on a column header of the grid drops down a list of its columns with check
    /// boxes. Unchecking a column hides it, checking it shows it again. The list is Width wide and
    /// at most MaxHeight high.
    /// </summary>
    public class DataGridViewColumnSelector
    {
        private DataGridView dataGridView;
        private CheckedListBox columnListBox;
        private ToolStripDropDown popup;

        public int MaxHeight = 300;
        public int Width = 200;

        public DataGridViewColumnSelector(DataGridView dgv)
        {
            columnListBox = new CheckedListBox();
            columnListBox.CheckOnClick = true;
            columnListBox.ItemCheck += new ItemCheckEventHandler(columnListBox_ItemCheck);

            ToolStripControlHost host = new ToolStripControlHost(columnListBox);
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            host.AutoSize = false;

            popup = new ToolStripDropDown();
            popup.Padding = Padding.Empty;
            popup.Items.Add(host);

            dataGridView = dgv;
            dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridView_ColumnHeaderMouseClick);
        }

        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                columnListBox.Items.Clear();
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    columnListBox.Items.Add(column.HeaderText, column.Visible);
                }
                columnListBox.Height = Math.Min(columnListBox.Items.Count * columnListBox.ItemHeight + 7, MaxHeight);
                columnListBox.Width = Width;
                popup.Items[0].Size = columnListBox.Size;
                popup.Show(Cursor.Position);
            }
        }

        private void columnListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            dataGridView.Columns[e.Index].Visible = (e.NewValue == CheckState.Checked);
        }
    }
}
