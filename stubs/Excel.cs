// Stands in for Excel: keeps the values written and, when made visible, prints each sheet.
using System;
using System.Collections.Generic;
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public bool ShowWindowsInTaskbar;
        public bool Visible
        {
            set
            {
                if (!value) return;
                foreach (Workbook book in Workbooks.Books)
                {
                    Worksheet sheet = book.Worksheets.Sheet;
                    Console.WriteLine("[" + sheet.Name + "]");
                    foreach (List<object> row in sheet.Cells.Rows)
                        Console.WriteLine(string.Join("\t", row));
                }
            }
        }
    }

    public class Workbooks
    {
        public List<Workbook> Books = new List<Workbook>();
        /// <summary>
        /// Excel bases the new workbook on the template argument; this stub ignores it.
        /// </summary>
        public Workbook Add(object template)
        {
            Books.Add(new Workbook());
            return Books[Books.Count - 1];
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();
    }

    public class Sheets
    {
        public Worksheet Sheet = new Worksheet();
        public object this[int index]
        {
            // Only index 1 exists in this stub, while Excel workbooks can hold several sheets.
            get { return new[] { Sheet }[index - 1]; }
        }
    }

    public class Worksheet
    {
        public string Name;
        public Range Cells = new Range();
    }

    public class Range
    {
        public List<List<object>> Rows = new List<List<object>>();
        public object this[int row, int column]
        {
            set
            {
                while (Rows.Count < row) Rows.Add(new List<object>());
                while (Rows[row - 1].Count < column) Rows[row - 1].Add(null);
                Rows[row - 1][column - 1] = value;
            }
        }
    }
}
