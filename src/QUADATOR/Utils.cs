/*
 * Static helpers shared across the application: number formatters that pick an SI-prefix scale
 * from a value's decimal exponent, a message-pumping delay, get/set pairs over static logging and
 * scale state, and grid exports to tab-separated text or an Excel workbook. The formatters take p
 * = floor(log10|d|), and three of them shift it by the shared unitlevel. Most bands record their
 * scale in Currentscale through setScaleEnum, so getScaleEnum afterwards returns the scale of the
 * last formatted value that set one. All state lives in public static fields, so every form reads
 * and changes the same values. The Excel export drives Excel through COM and hands each object it
 * obtained to releaseObject once the workbook is saved and closed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace QUADATOR
{
    class Utils
    {
        /// <summary>
        /// Shared logging settings, read and written through the get/set pairs below; these
        /// initializers are the values before any setter runs.
        /// </summary>
        public static LOGGING_STARTCONDITION logStartCondition = LOGGING_STARTCONDITION.BUTTON_START;
        public static LOGGING_INTERVALCONDITION logIntervalCondition = LOGGING_INTERVALCONDITION.MININUM;
        public static LOGGING_STOPCONDITION logStopCondition = LOGGING_STOPCONDITION.BUTTON_STOP;
        /// <summary>
        /// Holds the scale picked by the last formatter call that set one. The cases from 15 up and
        /// from -16 down in the scaling formatters leave it unchanged.
        /// </summary>
        public static ESCALEENUM Currentscale = ESCALEENUM.ZEROPOINT;

        public static uint sampleCount = 0;
        /// <summary>
        /// Added to the floored decade exponent in the unit-returning formatters and in the
        /// one-argument ToEngineeringNotation, which shifts the band a value falls into. With
        /// unitlevel 3, a value of 5 gives p = 3 instead of 0.
        /// </summary>
        public static int unitlevel = 0;
        public static uint trailCount = 0;
        public static bool powerOn = false;
        public static bool isRS232 = false;

        public static bool startLoggingTimer = false;
        public static bool startLoggingTimer_list = false;
        public static bool measureLoggingTimer_list = false;
        public static bool isFirstStartTimerFlag = false;
        
        /// <summary>
        /// Picks a scale for a voltage-style value. p is the floored decade of |d| plus unitlevel,
        /// and each band of three decades maps to one prefix; d is divided or multiplied by that
        /// band's power of ten. Example: 1234.5 with unitlevel 0 gives log10 ≈ 3.09, p = 3, scale
        /// KILO and eunit "k". It returns "001.23", because "0##.#0" prints at least three integer
        /// digits and exactly two decimals.
        /// </summary>
        public static string ToEngineeringNotation(double d, out string eunit) {
            double result = Math.Log10(Math.Abs(d));
            int p = ( (int)Math.Floor(result) ) + unitlevel;

            // With unitlevel 0, a non-negative p means |d| ≥ 1; every p from 24 up falls to the
            // default "Y" case.
            if(p >= 0) {
                switch(p) {
                    case 0:
                    case 1:
                    case 2:
                        setScaleEnum(ESCALEENUM.ZEROPOINT);
                        eunit="V";
                        return d.ToString("0##.#0");
                    case 3:
                    case 4:
                    case 5:
                        setScaleEnum(ESCALEENUM.KILO);
                        eunit="k";
                        return ( d/1000 ).ToString("0##.#0");
                    case 6:
                    case 7:
                    case 8:
                        setScaleEnum(ESCALEENUM.MEGA);
                        eunit="M";
                        return ( d/1000000 ).ToString("0##.#0");
                    case 9:
                    case 10:
                    case 11:
                        setScaleEnum(ESCALEENUM.GIGA);
                        eunit="G";
                        return ( d/1000000000 ).ToString("0##.#0");
                    case 12:
                    case 13:
                    case 14:
                        setScaleEnum(ESCALEENUM.TERA);
                        eunit="T";
                        return ( d/1000000000000 ).ToString("0##.#0");
                    case 15:
                    case 16:
                    case 17:
                        eunit = "P";
                        return ( d/1000000000000000 ).ToString("0##.###0");
                    case 18:
                    case 19:
                    case 20:
                        eunit = "E";
                        return ( d/1000000000000000000 ).ToString("0##.#0");
                    case 21:
                    case 22:
                    case 23:
                        eunit = "Z";
                        return ( d/1000000000000000000000D ).ToString("0##.#0");
                    default:
                    eunit = "Y";
                        return ( d/1000000000000000000000000D ).ToString("0##.#0");
                }
            }else {
                // With unitlevel 0, a negative p covers |d| < 1. For example, 0.0042 gives log10 ≈
                // -2.38, p = -3, scale MILLI, eunit "mV" and 4.2 printed as "004.20".
                switch(p) {
                    case -3:
                    case -2:
                    case -1:
                        setScaleEnum(ESCALEENUM.MILLI);
                        eunit="mV";
                        return ( d*1000 ).ToString("0##.#0");
                    case -6:
                    case -5:
                    case -4:
                        setScaleEnum(ESCALEENUM.MICRO);
                        eunit="μV";
                        return ( d*1000*1000 ).ToString("0##.#0");
                    case -9:
                    case -8:
                    case -7:
                        setScaleEnum(ESCALEENUM.NANO);
                        eunit="nV";
                        return ( d*1000000000 ).ToString("0##.#0");
                    case -12:
                    case -11:
                    case -10:
                        setScaleEnum(ESCALEENUM.PICO);
                        eunit="V";
                        return ( d*1000000000000 ).ToString("0##.#0");
                    case -15:
                    case -14:
                    case -13:
                        setScaleEnum(ESCALEENUM.FEMTO);
                        eunit="f";
                        return ( d*1000000000000000 ).ToString("0##.#0");
                    case -18:
                    case -17:
                    case -16:
                    eunit= "V";
                        return (d*1000000000000000000).ToString("0##.#0");
                    case -21:
                    case -20:
                    case -19:
                    eunit="V";
                        return ( d*1000000000000000000000D ).ToString("0##.#0");
                    default:
                    eunit = "V";
                        return ( d*1000000000000000 ).ToString("0##.#0");
                }
            }
        }

        
        
        /// <summary>
        /// Same banding as the voltage version, but with ampere units. It differs in the 0–2 band,
        /// whose format carries a literal '+' so 1.5 prints "+001.50", and in the suffixes of the
        /// small-value bands.
        /// </summary>
        public static string ToEngineeringNotation_A(double d, out string eunit) {
            double result = Math.Log10(Math.Abs(d));
            int p = ( (int)Math.Floor(result) ) + unitlevel;
            

            if(p >= 0) {
                switch(p) {
                    case 0:
                    case 1:
                    case 2:
                        setScaleEnum(ESCALEENUM.ZEROPOINT);
                        eunit="A";
                        return d.ToString("+0##.#0");
                    case 3:
                    case 4:
                    case 5:
                        setScaleEnum(ESCALEENUM.KILO);
                        eunit="k";
                        return ( d/1000 ).ToString("0##.#0");
                    case 6:
                    case 7:
                    case 8:
                        setScaleEnum(ESCALEENUM.MEGA);
                        eunit="M";
                        return ( d/1000000 ).ToString("0##.#0");
                    case 9:
                    case 10:
                    case 11:
                        setScaleEnum(ESCALEENUM.GIGA);
                        eunit="G";
                        return ( d/1000000000 ).ToString("0##.#0");
                    case 12:
                    case 13:
                    case 14:
                        setScaleEnum(ESCALEENUM.TERA);
                        eunit="T";
                        return ( d/1000000000000 ).ToString("0##.#0");
                    case 15:
                    case 16:
                    case 17:
                        eunit = "P";
                        return ( d/1000000000000000 ).ToString("0##.#0");
                    case 18:
                    case 19:
                    case 20:
                        eunit = "E";
                        return ( d/1000000000000000000 ).ToString("0##.#0");
                    case 21:
                    case 22:
                    case 23:
                        eunit = "Z";
                        return ( d/1000000000000000000000D ).ToString("0##.#0");
                    default:
                    eunit = "Y";
                        return ( d/1000000000000000000000000D ).ToString("0##.#0");
                }
            }else {
                switch(p) {
                    case -3:
                    case -2:
                    case -1:
                        setScaleEnum(ESCALEENUM.MILLI);
                        eunit="mA";
                        return ( d*1000 ).ToString("0##.#0");
                    case -6:
                    case -5:
                    case -4:
                        setScaleEnum(ESCALEENUM.MICRO);
                        eunit="μA";
                        return ( d*1000*1000 ).ToString("0##.#0");
                    case -9:
                    case -8:
                    case -7:
                        setScaleEnum(ESCALEENUM.NANO);
                        eunit="nA";
                        return ( d*1000000000 ).ToString("0##.#0");
                    case -12:
                    case -11:
                    case -10:
                        setScaleEnum(ESCALEENUM.PICO);
                        eunit="p";
                        return ( d*1000000000000 ).ToString("0##.#0");
                    case -15:
                    case -14:
                    case -13:
                        setScaleEnum(ESCALEENUM.FEMTO);
                        eunit="f";
                        return ( d*1000000000000000 ).ToString("0##.#0");
                    case -18:
                    case -17:
                    case -16:
                    eunit= "a";
                        return (d*1000000000000000000).ToString("0##.#0");
                    case -21:
                    case -20:
                    case -19:
                    eunit="z";
                        return ( d*1000000000000000000000D ).ToString("0##.#0");
                    default:
                    eunit = "A";
                        return ( d*1000000000000000 ).ToString("0##.#0");
                }
            }
        }
        
        
        
        
        /// <summary>
        /// Formats a positive value as a whole-number mantissa and an exponent that is a multiple
        /// of three. For 12345: log10 ≈ 4.09, exp = floor(4.09/3)·3 = 3 and mantis 12.345, giving
        /// "12e3" because "##0" rounds the decimals away.
        /// </summary>
        public static string ToEngineering(double value) {
            int exp = (int)(Math.Floor(Math.Log10(value) / 3.0) * 3.0);
            double mantis = value * Math.Pow(10, -exp);
            // Rescales when the mantissa lands at 1000 or above, moving to the next multiple of
            // three.
            if (mantis >= 1000)
            {
                mantis /= 1000.0;
                exp += 3;
            }
            return string.Format("{0:##0}e{1}", mantis, exp);
        }
        
        /// <summary>
        /// Every branch applies the same "#0.##0" format to the unscaled d, so the result ignores p
        /// and unitlevel. For example, 3.14159 prints "3.142": at least one integer digit and
        /// exactly three decimals. Unlike the overload with eunit, it leaves Currentscale alone.
        /// </summary>
        public static string ToEngineeringNotation(double d){
            double result = Math.Log10(Math.Abs(d));
            int p = ( (int)Math.Floor(result) )+unitlevel;
            
            if(p >= 0){
                switch(p){
                    case 0:
                    case 1:
                    case 2:
                        return d.ToString("#0.##0");
                    case 3:
                    case 4:
                    case 5:
                        return d.ToString("#0.##0");
                    case 6:
                    case 7:
                    case 8:
                        return d.ToString("#0.##0");
                    case 9:
                    case 10:
                    case 11:
                        return d.ToString("#0.##0");
                    case 12:
                    case 13:
                    case 14:
                        return d.ToString("#0.##0");
                    default:
                        return d.ToString("#0.##0");
                }
            }else{
                switch(p){
                    case -3:
                    case -2:
                    case -1:
                        return d.ToString("#0.##0");
                    case -6:
                    case -5:
                    case -4:
                        return d.ToString("#0.##0");
                    case -9:
                    case -8:
                    case -7:
                        return d.ToString("#0.##0");;
                    case -12:
                    case -11:
                    case -10:
                        return d.ToString("#0.##0");;
                    case -15:
                    case -14:
                    case -13:
                        return d.ToString("#0.##0");;
                    default:
                        return d.ToString("#0.##0");
                } 
            }
        } 
        
        /// <summary>
        /// Scales d like the unit-returning formatters but returns only the number, choosing the
        /// band from floor(log10|d|) alone without unitlevel. Values with |d| ≥ 1 are divided down
        /// and values between 0 and 1 are multiplied up. For example, 2500 gives KILO and "2.50",
        /// since "##.#0" forces no integer digit.
        /// </summary>
        public static string ToEngineeringNotationWithoutUnit(double d){
            double result = Math.Log10(Math.Abs(d));
            if( Math.Abs(d) >= 1){
            switch( (int)Math.Floor(result) ) {
                    case 0:
                    case 1:
                    case 2:
                        setScaleEnum(ESCALEENUM.ZEROPOINT);
                        // The 0–2, milli and micro bands use "0#.#0", which keeps at least two
                        // integer digits: 7 prints "07.00".
                        return d.ToString("0#.#0");
                    case 3:
                    case 4:
                    case 5:
                        setScaleEnum(ESCALEENUM.KILO);
                        return ( d/1000 ).ToString("##.#0");
                    case 6:
                    case 7:
                    case 8:
                        setScaleEnum(ESCALEENUM.MEGA);
                        return ( d/1000000 ).ToString("##.#0");
                    case 9:
                    case 10:
                    case 11:
                        setScaleEnum(ESCALEENUM.GIGA);
                        return ( d/1000000000 ).ToString("##.#0");
                    case 12:
                    case 13:
                    case 14:
                        setScaleEnum(ESCALEENUM.TERA);
                        return ( d/1000000000000 ).ToString("##.#0");
                    case 15:
                    case 16:
                    case 17:
                        return ( d/1000000000000000 ).ToString("##.#0");
                    case 18:
                    case 19:
                    case 20:
                        return ( d/1000000000000000000 ).ToString("##.#0");
                    case 21:
                    case 22:
                    case 23:
                        return ( d/1000000000000000000000D ).ToString("##.#0");
                    default:
                        return ( d/1000000000000000000000000D ).ToString("##.#0");
                }
            }else if(Math.Abs(d) > 0){
            switch( (int)Math.Floor(result) ) {
                    case -3:
                    case -2:
                    case -1:
                        setScaleEnum(ESCALEENUM.MILLI);
                        return ( d*1000 ).ToString("0#.#0");
                    case -6:
                    case -5:
                    case -4:
                        setScaleEnum(ESCALEENUM.MICRO);
                        return ( d*1000*1000 ).ToString("0#.#0");
                    case -9:
                    case -8:
                    case -7:
                        setScaleEnum(ESCALEENUM.NANO);
                        return ( d*1000000000 ).ToString("##.#0");;
                    case -12:
                    case -11:
                    case -10:
                        setScaleEnum(ESCALEENUM.PICO);
                        return ( d*1000000000000 ).ToString("##.#0");;
                    case -15:
                    case -14:
                    case -13:
                        setScaleEnum(ESCALEENUM.FEMTO);
                        return ( d*1000000000000000 ).ToString("##.#0");;
                    case -18:
                    case -17:
                    case -16:
                        return ( d*1000000000000000000 ).ToString("##.#0");;
                    case -21:
                    case -20:
                    case -19:
                        return ( d*1000000000000000000000D ).ToString("##.#0");;
                    default:
                        return ( d).ToString("##.#0");;
            } 
            }
            // Reached when d is 0 or NaN, where neither branch condition holds.
            return "00.00";
        }
        
        /// <summary>
        /// Waits about MS milliseconds by spinning while calling Application.DoEvents. Queued
        /// window messages, user clicks included, are therefore handled during the wait. It returns
        /// the time at which the wait ended.
        /// </summary>
        public static DateTime Delay( int MS){
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            // The loop runs while now ≤ deadline, so MS = 0 still pumps messages at least once. A
            // negative MS puts the deadline in the past and returns at once.
            while( AfterWards >= ThisMoment){
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }

            return DateTime.Now;
        }
        
        /// <summary>
        /// Plain setter/getter pairs over the public static fields above; they add no checks, so
        /// assigning the fields directly has the same effect.
        /// </summary>
        public static void setLoggingStartCondition(LOGGING_STARTCONDITION condi){
            logStartCondition = condi;
        } 
        public static LOGGING_STARTCONDITION getLoggingStartCondition(){
            return logStartCondition;
        } 
        
        public static void setLoggingStopCondition(LOGGING_STOPCONDITION condi){
            logStopCondition = condi;
        } 
        public static LOGGING_STOPCONDITION getLoggingStopCondition(){
            return logStopCondition;
        } 
        
        public static void setLoggingIntervalCondition(LOGGING_INTERVALCONDITION condi){
            logIntervalCondition = condi;
        } 
        public static LOGGING_INTERVALCONDITION getLoggingIntervalCondition(){
            return logIntervalCondition;
        } 
        
        public static void setScaleEnum(ESCALEENUM scale){
            Currentscale = scale;
        } 
        public static ESCALEENUM getScaleEnum(){
            return Currentscale;
        } 
        
        /// <summary>
        /// Writes the grid as tab-separated text: a header line, then one line per row. Each field
        /// is followed by a tab and each line ends with CRLF. FileMode.Create replaces any existing
        /// file.
        /// </summary>
        public static void ExportAsWORD(DataGridView dgv, string filename) {
            string stOutput = "";
            // Export titles:
            string sHeaders = "";

            for(int j = 0; j < dgv.Columns.Count; j++)
                sHeaders = sHeaders + dgv.Columns[j].HeaderText + "\t";
            stOutput += sHeaders + "\r\n";
            // Export data.
            for(int i = 0; i < dgv.RowCount; i++) {
                string stLine = "";
                for(int j = 0; j < dgv.Rows[i].Cells.Count; j++)
                    stLine = stLine + Convert.ToString(dgv.Rows[i].Cells[j].Value) + "\t";
                stOutput += stLine + "\r\n";
            }

            // Encoding.Default on .NET Framework is the system ANSI code page. Characters it cannot
            // represent are replaced.
            Encoding encoding = Encoding.Default;
            byte[] output = encoding.GetBytes(stOutput);
            FileStream fs = new FileStream(filename, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            w.Write(output, 0, output.Length);

            w.Flush();
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Writes the grid into a new Excel workbook, the header texts in the first row and each
        /// row below it, fits the columns and saves the workbook as filename.
        /// </summary>
        public static void saveTableToExcel(DataGridView dgv, string filename) {
            // Starts Excel by its COM ProgID through late binding, so Excel must be installed; the
            // new workbook's active sheet receives all cells.
            Excel._Application xlApp = (Excel._Application)Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");
            Excel._Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel._Worksheet xlWorkSheet = (Excel._Worksheet)xlWorkBook.ActiveSheet;
            Excel.Range xlCells = xlWorkSheet.Cells;

            for(int j = 0; j < dgv.Columns.Count; j++)
                xlCells[1, j + 1] = dgv.Columns[j].HeaderText;
            for(int i = 0; i < dgv.RowCount; i++) {
                for(int j = 0; j < dgv.Rows[i].Cells.Count; j++)
                    xlCells[i + 2, j + 1] = Convert.ToString(dgv.Rows[i].Cells[j].Value);
            }
            xlCells.Columns.AutoFit();

            // Close(false) discards further changes so no save prompt appears. Quit then ends the
            // Excel instance before the COM references are released in the reverse order they were
            // obtained.
            xlWorkBook.SaveAs(filename);
            xlWorkBook.Close(false);
            xlApp.Quit();

            releaseObject(xlCells);
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);
        }

        /// <summary>
        /// Releases one COM wrapper with Marshal.ReleaseComObject. A failure is shown in a message
        /// box rather than thrown, and GC.Collect runs in finally after every call, whether the
        /// release succeeded or not.
        /// </summary>
        public static void releaseObject(object obj) {
            try {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch(Exception ex) {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object" + ex.ToString());
            }
            finally {
                GC.Collect();
            }
        }
    }
}
