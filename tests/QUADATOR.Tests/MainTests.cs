using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADATOR.Tests
{
    public class MainTests
    {
        private static Main ConnectedMain(string address)
        {
            Main main = new Main();
            main.Show();
            FormHelper.Get<TextBox>(main, "addressTxtBox").Text = address;
            FormHelper.Get<Button>(main, "connectBtn").PerformClick();
            return main;
        }

        /// <summary>
        /// Selects stopping after a sample count, sets the count and starts the run.
        /// </summary>
        private static void RunSamples(Main main, int count)
        {
            FormHelper.Get<RadioButton>(main, "stopSampleRadio").Checked = true;
            FormHelper.Get<NumericUpDown>(main, "sampleNumeric").Value = count;
            FormHelper.Get<Button>(main, "startBtn").PerformClick();
        }

        [Fact]
        public void SampleCountRunFillsTheRowsTheInstrumentGave()
        {
            using (FormHelper helper = new FormHelper())
            {
                Main main = ConnectedMain("GPIB0::5::INSTR");
                DatatableForm table = FormHelper.Get<DatatableForm>(main, "dataTableForm");

                Assert.StartsWith("VISA stand-in", FormHelper.Get<Label>(main, "idnValueLbl").Text);
                RunSamples(main, 3);

                DataGridView grid = table.result_dgview;
                Assert.Equal(3, grid.RowCount);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(i + 1, grid.Rows[i].Cells[0].Value);
                    Assert.Equal("5.000", grid.Rows[i].Cells[1].Value);
                    Assert.Equal("0.500", grid.Rows[i].Cells[2].Value);
                }
                Assert.Equal("3", table.goal_lbl.Text);
                Assert.Equal("3", table.countValueLbl.Text);
                Assert.StartsWith("측정샘플링수: 3\r\n", FormHelper.Get<Label>(table, "InfoLabel").Text);
                Assert.Equal("mA", FormHelper.Get<Label>(main, "currUnitLbl").Text);
                Assert.True(table.excelBtn.Enabled && table.wordBtn.Enabled);
                Assert.Empty(helper.Messages);
            }
        }

        [Fact]
        public void JudgementMarksPassAndFailBySavedRange()
        {
            using (new FormHelper())
            {
                INIFiles ini = new INIFiles();
                ini.Write("Inspect", "maxValue", "1");
                ini.Write("Inspect", "minValue", "0.1");
                // The loads are used in turn, one per current reading, giving 0.5, 5 and 0.05 A.
                // Against the saved range of 0.1 to 1, that is one value inside, one above and one
                // below: PASS, FAIL, FAIL. The variable is read when the session opens, so it must
                // be set before connecting, and it is cleared afterward so later tests get the
                // default load.
                Environment.SetEnvironmentVariable("VISA_STANDIN_OHMS", "10,1,100");
                try
                {
                    Main main = ConnectedMain("GPIB0::5::INSTR");
                    DatatableForm table = FormHelper.Get<DatatableForm>(main, "dataTableForm");
                    table.checkPassFailBox.Checked = true;
                    RunSamples(main, 3);

                    Assert.Equal(new object[] { "PASS", "FAIL", "FAIL" }, table.result_dgview.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["value"].Value));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("VISA_STANDIN_OHMS", null);
                }
            }
        }

        [Fact]
        public void TimeStopRunEndsAfterItsSeconds()
        {
            using (new FormHelper())
            {
                Main main = ConnectedMain("GPIB0::5::INSTR");
                DatatableForm table = FormHelper.Get<DatatableForm>(main, "dataTableForm");
                FormHelper.Get<RadioButton>(main, "timeIntervalRadio").Checked = true;
                // For a one-second run at interval 300, the test expects 3 or 4 rows, and a run
                // lasting between 1 and 2 seconds.
                FormHelper.Get<NumericUpDown>(main, "intervalNumeric").Value = 300;
                FormHelper.Get<RadioButton>(main, "stopTimeRadio").Checked = true;
                FormHelper.Get<NumericUpDown>(main, "stopTimeNumeric").Value = 1;

                DateTime started = DateTime.Now;
                FormHelper.Get<Button>(main, "startBtn").PerformClick();

                Assert.InRange((DateTime.Now - started).TotalSeconds, 1.0, 2.0);
                Assert.InRange(table.result_dgview.RowCount, 3, 4);
                // A run that stops by time has no target count, so the goal label shows ∞.
                Assert.Equal("∞", table.goal_lbl.Text);
            }
        }

        [Fact]
        public void WrongAddressEndsInTheErrorNotInARun()
        {
            using (FormHelper helper = new FormHelper())
            {
                // Opening the wrong address fails. The test expects exactly one message naming the
                // address, the pass/fail box still disabled, and no rows added by a later start.
                Main main = ConnectedMain("GPIB0::9::INSTR");
                DatatableForm table = FormHelper.Get<DatatableForm>(main, "dataTableForm");

                Assert.Single(helper.Messages);
                Assert.Contains("GPIB0::9::INSTR", helper.Messages[0]);
                Assert.False(table.checkPassFailBox.Enabled);

                RunSamples(main, 3);
                Assert.Equal(0, table.result_dgview.RowCount);
            }
        }
    }
}
