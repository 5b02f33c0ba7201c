/*
 * Tests the results table form: its column selector, the range dialog that stores the pass/fail
 * limits in the settings file, and the Excel and Word exports, including a failing export. Each
 * test opens a FormHelper first, so the message boxes the forms show are closed and recorded, and
 * every form opened is disposed at the end. Tests that need data build a table through
 * TableWithThreeRows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADATOR.Tests
{
    public class DatatableFormTests
    {
        /// <summary>
        /// Builds a shown table with three rows of text cells in the grid's column order: reference
        /// number, voltage, current and time.
        /// </summary>
        private static DatatableForm TableWithThreeRows()
        {
            DatatableForm table = new DatatableForm();
            table.Show();
            table.result_dgview.Rows.Add("1", "5.000", "0.500", "0.000");
            table.result_dgview.Rows.Add("2", "5.000", "0.250", "0.010");
            table.result_dgview.Rows.Add("3", "5.000", "0.125", "0.020");
            return table;
        }

        [Fact]
        public void ColumnSelectorHidesAndShowsTheUncheckedColumn()
        {
            using (new FormHelper())
            {
                DatatableForm table = TableWithThreeRows();
                DataGridView grid = table.result_dgview;
                DataGridViewColumnSelector selector = FormHelper.Get<DataGridViewColumnSelector>(table, "columnSelector");

                // Sends a right click on the header of column 1 by calling the grid's protected
                // handler directly; row index -1 marks a header cell. The selector's list should
                // then be showing.
                FormHelper.Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                CheckedListBox list = FormHelper.Get<CheckedListBox>(selector, "columnListBox");
                Assert.True(list.Visible);

                // The list holds one entry per grid column, in column order, using the header
                // texts.
                Assert.Equal(new[] { "참조번호", "Voltage(V)", "Current(A)", "Time(sec)" }, list.Items.Cast<string>());
                Assert.Equal(210, list.Width);
                Assert.True(list.Height <= 200);

                // Unchecking an entry should hide its column at once, and checking it again should
                // show the column.
                list.SetItemChecked(1, false);
                Assert.False(grid.Columns[1].Visible);
                list.SetItemChecked(1, true);
                Assert.True(grid.Columns[1].Visible);
            }
        }

        [Fact]
        public void RangeDialogSavesOnlyAMaximumAboveTheMinimum()
        {
            using (FormHelper helper = new FormHelper())
            {
                INIFiles ini = new INIFiles();
                ini.Write("Inspect", "maxValue", "1");
                ini.Write("Inspect", "minValue", "0");

                SetRangeForm form = new SetRangeForm();
                form.Show();
                Assert.Equal("1", FormHelper.Get<TextBox>(form, "maxTxtBox").Text);
                // "-" is not a number, so saving should show only the prompt asking for numbers.
                FormHelper.Get<TextBox>(form, "maxTxtBox").Text = "-";
                FormHelper.Get<Button>(form, "saveBtn").PerformClick();

                Assert.Equal(new[] { "최대값과 최소값에 숫자를 입력하세요." }, helper.Messages);
                helper.Messages.Clear();

                // A maximum equal to the minimum is not above it, so saving gives the error,
                // leaves the stored maximum at "1" and keeps the dialog open.
                FormHelper.Get<TextBox>(form, "maxTxtBox").Text = "0.2";
                FormHelper.Get<TextBox>(form, "minTxtBox").Text = "0.2";
                FormHelper.Get<Button>(form, "saveBtn").PerformClick();

                Assert.Equal(new[] { "최대값이 최소값 보다 작습니다.다시입력하세요." }, helper.Messages);
                Assert.Equal("1", ini.Read("Inspect", "maxValue"));
                Assert.True(form.Visible);

                // 0.8 is above 0.2, so both values are saved, "저장완료." is shown and the dialog is
                // disposed.
                FormHelper.Get<TextBox>(form, "maxTxtBox").Text = "0.8";
                FormHelper.Get<Button>(form, "saveBtn").PerformClick();

                Assert.Equal("저장완료.", helper.Messages.Last());
                Assert.Equal(0.8, double.Parse(ini.Read("Inspect", "maxValue")));
                Assert.Equal(0.2, double.Parse(ini.Read("Inspect", "minValue")));
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void ExcelExportWritesEachCellWhereTheGridHasIt()
        {
            using (new FormHelper())
            {
                DatatableForm table = TableWithThreeRows();
                string file = Path.Combine(Path.GetTempPath(), "QUADATOR_excel_test.xls");

                Utils.saveTableToExcel(table.result_dgview, file);

                // The header row comes first, then one line per grid row, each cell as the grid
                // holds it.
                Assert.Equal(new[] {
                    "참조번호\tVoltage(V)\tCurrent(A)\tTime(sec)",
                    "1\t5.000\t0.500\t0.000",
                    "2\t5.000\t0.250\t0.010",
                    "3\t5.000\t0.125\t0.020" }, File.ReadAllLines(file));
            }
        }

        [Fact]
        public void WordExportWritesEveryRow()
        {
            using (new FormHelper())
            {
                DatatableForm table = TableWithThreeRows();
                string file = Path.Combine(Path.GetTempPath(), "QUADATOR_word_test.doc");

                Utils.ExportAsWORD(table.result_dgview, file);

                string[] lines = File.ReadAllLines(file);
                // Four lines are the header plus three rows; each field is followed by a tab, the
                // last one included.
                Assert.Equal(4, lines.Length);
                Assert.Equal("3\t5.000\t0.125\t0.020\t", lines[3]);
            }
        }

        [Theory]
        [InlineData("WaitingExcelImage")]
        [InlineData("WaitingWordImage")]
        public void FailedExportClosesTheSplashAndShowsOnlyTheError(string export)
        {
            using (FormHelper helper = new FormHelper())
            {
                DatatableForm table = TableWithThreeRows();
                // The folder does not exist, so writing the file fails.
                string file = Path.Combine(Path.GetTempPath(), "no such folder", "export.xls");

                // Calls the form's private export method named by the test data, passing the file
                // path.
                FormHelper.Call(table, export, file);

                // The export error is the only message, and no ExportingSplash is left visible.
                Assert.Single(helper.Messages);
                Assert.StartsWith("Exception EXPORT: ", helper.Messages[0]);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ExportingSplash && f.Visible);
            }
        }
    }
}
