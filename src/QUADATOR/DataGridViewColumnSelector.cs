using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATOR
{
    /// <summary>
    /// A right click on a column header of the grid drops down a list of its columns with check
    /// boxes below that header. Unchecking a column hides it, checking it shows it again. The list
    /// is Width wide and at most MaxHeight high, and closes when it loses the focus.
    /// </summary>
    public class DataGridViewColumnSelector
    {
        private DataGridView dataGridView;
        private CheckedListBox columnListBox;

        public int MaxHeight = 300;
        public int Width = 200;

        public DataGridViewColumnSelector(DataGridView dgv)
        {
            columnListBox = new CheckedListBox();
            columnListBox.CheckOnClick = true;
            columnListBox.IntegralHeight = false;
            columnListBox.Visible = false;
            columnListBox.ItemCheck += new ItemCheckEventHandler(columnListBox_ItemCheck);
            columnListBox.Leave += new EventHandler(columnListBox_Leave);

            dataGridView = dgv;
            dataGridView.Controls.Add(columnListBox);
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
                Rectangle header = dataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
                int height = columnListBox.Items.Count * columnListBox.ItemHeight + columnListBox.Height - columnListBox.ClientSize.Height;
                columnListBox.Bounds = new Rectangle(Math.Max(0, Math.Min(header.Left, dataGridView.ClientSize.Width - Width)), header.Bottom, Width, Math.Min(height, MaxHeight));
                columnListBox.Visible = true;
                columnListBox.BringToFront();
                columnListBox.Focus();
            }
        }

        private void columnListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            dataGridView.Columns[e.Index].Visible = (e.NewValue == CheckState.Checked);
        }

        private void columnListBox_Leave(object sender, EventArgs e)
        {
            columnListBox.Visible = false;
        }
    }
}
