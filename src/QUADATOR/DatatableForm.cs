/*
 * Shows measurement rows in a grid and exports them to Excel or Word files. The constructor lays
 * out the controls, attaches a column selector to the grid and makes sure a folder exists under
 * the user's documents. loggingInformation turns a list of values into a summary in the info
 * label, and getNextRowNumber gives the reference number for the next row. Each export button
 * first checks that the grid has rows, then asks for a path, shows a splash while Utils writes the
 * file and reports the result. The pass/fail checkbox adds or removes an extra "value" column.
 */
using Syncfusion.Windows.Forms;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace QUADATOR
{

    public partial class DatatableForm : MetroForm
    {
        /// <summary>
        /// Passed as the options argument of both export completion message boxes.
        /// </summary>
        private const MessageBoxOptions TopMostOption = (MessageBoxOptions)0x40000;

        private DataGridViewColumnSelector columnSelector;

        public DatatableForm()
        {
            this.InitializeComponent();
            this.createColumnSelector();
            this.createToDirectory();
        }

        /// <summary>
        /// Derived from the grid's current size: an empty grid gives 1, and a grid with 5 rows
        /// gives 6.
        /// </summary>
        public int getNextRowNumber()
        {
            return result_dgview.RowCount + 1;
        }

        /// <summary>
        /// The selector is bound to result_dgview, limited to 200 pixels high and 210 wide.
        /// </summary>
        public void createColumnSelector()
        {
            columnSelector = new DataGridViewColumnSelector(this.result_dgview);
            columnSelector.MaxHeight = 200;
            columnSelector.Width = 210;
        }

        /// <summary>
        /// resultlist must hold at least one value, because Max, Min and Average throw on an empty
        /// sequence. Values are rounded to three decimals and always labelled with the unit "A";
        /// for example, 1.23456 is shown as 1.235A.
        /// </summary>
        public void loggingInformation(List<double> resultlist)
        {
            string _unit = "A";
            StringBuilder loggingInfo = new StringBuilder();
            // The sample count is the grid's row count, one row for each sample.
            string _numOfSampling = Convert.ToString(result_dgview.RowCount);
            string _maxValue = resultlist.Max().ToString("0.##0");
            string _minValue = resultlist.Min().ToString("0.##0");
            string _averageValue = resultlist.Average().ToString("0.##0");

            loggingInfo.Append("측정샘플링수: ").Append(_numOfSampling).Append("\r\n");
            loggingInfo.Append("최대값: ").Append(_maxValue + _unit).Append("    ");
            loggingInfo.Append("최소값: ").Append(_minValue + _unit).Append("    ");
            loggingInfo.Append("평균값: ").Append(_averageValue + _unit).Append("\r\n");

            this.InfoLabel.Text = loggingInfo.ToString();
        }

        /// <summary>
        /// Creates the "Jays" folder under the Personal folder, which is where the export dialogs
        /// start; nothing changes if it already exists.
        /// </summary>
        private void createToDirectory()
        {
            DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Jays");

            if (!di.Exists)
            {
                di.Create();
            }
        }

        public void setClearTable()
        {
            result_dgview.Rows.Clear();
            result_dgview.Refresh();
        }

        /// <summary>
        /// CheckForIllegalCrossThreadCalls is static on Control, so this turns the cross-thread
        /// check off for every control in the process. The form is then moved to a fixed screen
        /// position.
        /// </summary>
        private void dataTableForm_Load(object sender, EventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;
            this.Location = new System.Drawing.Point(883, 1);
        }

        /// <summary>
        /// With an empty grid this only shows a message and no save dialog appears; the Word
        /// handler below uses the same guard.
        /// </summary>
        private void excelBtn_Click(object sender, EventArgs e)
        {
            if (result_dgview.RowCount == 0)
            {
                MessageBox.Show("변환활 데이터가 없습니다.");
            }
            else
            {
                saveAsExcel();
            }

        }

        private void wordBtn_Click(object sender, EventArgs e)
        {
            if (result_dgview.RowCount == 0)
            {
                MessageBox.Show("변환활 데이터가 없습니다.");
            }
            else
            {
                saveAsWord();
            }
        }

        /// <summary>
        /// The default name is stamped with the current time to the second, so two exports within
        /// the same second get the same suggested name. Cancelling the dialog does nothing.
        /// </summary>
        private void saveAsExcel()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            string recentTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\jays\";
            dialog.Filter = "Excel Documents (*.xls)|*.xls";
            dialog.FileName = String.Format("DORREVIOLogging_{0}.xls", recentTime);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                WaitingExcelImage(dialog.FileName);
            }
        }

        private void saveAsWord()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            string recentTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\jays\";
            dialog.Filter = "Word Documents (*.doc)|*.doc";
            dialog.FileName = String.Format("DORREVIOLogging_{0}.doc", recentTime);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                WaitingWordImage(dialog.FileName);
            }
        }

        /// <summary>
        /// The splash closes whether the export succeeds or throws. On success the file is opened
        /// with its associated program before the completion message is shown.
        /// </summary>
        private void WaitingExcelImage(string xlsfilename)
        {
            ExportingSplash wait = new ExportingSplash();
            try
            {
                wait.TopMost = true;
                wait.Show();
                Utils.saveTableToExcel(this.result_dgview, xlsfilename);
                wait.Close();
                Process.Start(xlsfilename);
                MessageBox.Show("Excel file created " + xlsfilename, "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostOption);
            }
            catch (Exception exp) { wait.Close(); MessageBox.Show("Exception EXPORT: " + exp.Message); }
        }

        /// <summary>
        /// Unlike the Excel path, this sets a Word image on the splash, waits 500 ms before closing
        /// it, and does not open the created file.
        /// </summary>
        private void WaitingWordImage(string docfilename)
        {
            ExportingSplash wait = new ExportingSplash();
            try
            {
                wait.TopMost = true;
                wait.BackgroundImage = global::QUADATOR.Properties.Resources.Microsoft_Word_2013_logo_svg;
                wait.Show();
                Utils.ExportAsWORD(this.result_dgview, docfilename);
                Utils.Delay(500);
                wait.Close();
                MessageBox.Show("Word file created " + docfilename, "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostOption);
            }
            catch (Exception exp) { wait.Close(); MessageBox.Show("Exception EXPORT: " + exp.Message); }
        }

        private void setPassFailBtn_Click(object sender, EventArgs e)
        {
            SetRangeForm passForm = new SetRangeForm();
            passForm.ShowDialog();
        }

        /// <summary>
        /// A checked box appends a column named "value" after Time(sec); unchecking removes that
        /// column by the same name.
        /// </summary>
        private void checkPassFailBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkPassFailBox.Checked)
            {
                result_dgview.Columns.Add("value", "판정값");
            }
            else
            {
                result_dgview.Columns.Remove("value");
                // After "value" is removed, the Time(sec) column is last again, and it is set back
                // to fill the remaining width.
                timeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// This is the handler wired to the button, which starts disabled; the range form is modal,
        /// so the call returns only after it closes.
        /// </summary>
        private void setPassFailBtn_Click_1(object sender, EventArgs e)
        {
            SetRangeForm passForm = new SetRangeForm();
            passForm.ShowDialog();
        }
    }
}
