// Stand-in for Microsoft Excel, a host program that cannot run here. CreateObject("Excel.Application")
// finds this class by its ProgId under Mono. It keeps what the program writes into each cell and, on
// SaveAs, writes the cells to the file as tab-separated lines, row by row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    /// <summary>
    /// Quit does nothing in this stub, whereas Excel's Quit ends the Excel application.
    /// </summary>
    [ProgId("Excel.Application")]
    public class ExcelApplication : Excel._Application
    {
        private ExcelWorkbooks workbooks = new ExcelWorkbooks();

        public Excel.Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public void Quit()
        {
        }
    }

    public class ExcelWorkbooks : Excel.Workbooks
    {
        public Excel._Workbook Add(object Template)
        {
            return new ExcelWorkbook();
        }
    }

    public class ExcelWorkbook : Excel._Workbook
    {
        private ExcelWorksheet sheet = new ExcelWorksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        /// <summary>
        /// SaveAs writes the cells as UTF-8 tab-separated text whatever the file name, whereas
        /// Excel saves a workbook in the format the call selects.
        /// </summary>
        public void SaveAs(object Filename)
        {
            File.WriteAllText(Convert.ToString(Filename), sheet.cells.ToText(), Encoding.UTF8);
        }

        public void Close(object SaveChanges)
        {
        }
    }

    public class ExcelWorksheet : Excel._Worksheet
    {
        internal ExcelRange cells = new ExcelRange();

        public Excel.Range Cells
        {
            get { return cells; }
        }
    }

    /// <summary>
    /// The whole sheet's cells, indexed from 1 as in Excel.
    /// </summary>
    public class ExcelRange : Excel.Range
    {
        private SortedDictionary<int, SortedDictionary<int, object>> rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        /// <summary>
        /// AutoFit changes nothing here and just returns true, whereas Excel widens or narrows the
        /// columns to fit their contents.
        /// </summary>
        public object AutoFit()
        {
            return true;
        }

        public Excel.Range Columns
        {
            get { return this; }
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                SortedDictionary<int, object> row;
                object value = null;
                if (rows.TryGetValue(Convert.ToInt32(RowIndex), out row))
                {
                    row.TryGetValue(Convert.ToInt32(ColumnIndex), out value);
                }
                return value;
            }
            set
            {
                int rowIndex = Convert.ToInt32(RowIndex);
                if (!rows.ContainsKey(rowIndex))
                {
                    rows[rowIndex] = new SortedDictionary<int, object>();
                }
                rows[rowIndex][Convert.ToInt32(ColumnIndex)] = value;
            }
        }

        internal string ToText()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in rows)
            {
                string[] fields = new string[row.Value.Keys.Max()];
                foreach (KeyValuePair<int, object> cell in row.Value)
                {
                    fields[cell.Key - 1] = Convert.ToString(cell.Value);
                }
                text.Append(String.Join("\t", fields)).Append("\r\n");
            }
            return text.ToString();
        }
    }
}
