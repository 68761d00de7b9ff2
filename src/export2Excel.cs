/*
 * Copies a WinForms ListView's column headers and cell texts into the first worksheet of a new
 * Excel workbook through Office interop, then makes Excel visible so the user sees the result. A
 * message box reports the record count or the error.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
namespace Extract
{
    public class export2Excel
    {
        
        public static void ReportFromListView(string reportName, ListView listView)
        {
            try
            {
                //Create ApplicationExcel Object
                Microsoft.Office.Interop.Excel.Application aExcelApp = new Microsoft.Office.Interop.Excel.Application();
                //Add Workbooks
                Workbook aBook = aExcelApp.Workbooks.Add(System.Reflection.Missing.Value);
                //Select Active Worksheet
                Worksheet aSheet;
                // Excel collections are 1-based, so index 1 is the first sheet of the new
                // workbook.
                aSheet = (Worksheet)aBook.Worksheets[1];

                try
                {
                   
                    //Set Worksheet Name
                    aSheet.Name = reportName;
                    //Setting Header Table
                    foreach (ColumnHeader aHeader in listView.Columns)
                    {
                        // Header row is sheet row 1, and Excel columns start at 1, so list column
                        // index 0 lands in column 1.
                        aSheet.Cells[1, aHeader.Index + 1] = aHeader.Text;
                    }
                    //Filling Data
                    for (int rowNo = 0; rowNo < listView.Items.Count; rowNo++)
                    {
                        // Item rowNo goes to sheet row rowNo + 2, below the header; for example,
                        // item 0 fills row 2. An item with fewer subitems than columns throws
                        // here, which ends the fill and leaves the rows written so far.
                        for (int colNo = 0; colNo < listView.Columns.Count; colNo++)
                        {
                            //Fill Values
                            aSheet.Cells[rowNo + 2, colNo + 1] = listView.Items[rowNo].SubItems[colNo].Text;
                        }
                    }
                    MessageBox.Show(string.Format("\t\t\tGood Job!!!\t\t\t\n\t\t {0} Records Exported Successfully..!!\t\t\n\t----------------------------------------------------------\t\n\tNorthwind Labs 2007", listView.Items.Count), System.Windows.Forms.Application.ProductName+ "Finish Exporting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // Errors during naming or filling are reported here, and the finally block
                    // still shows Excel.
                    MessageBox.Show("Error\n" + ex.Message);

                }
                finally
                {
                    // Runs even after a failed fill, so the partial sheet is still shown.
                    aExcelApp.ShowWindowsInTaskbar = false;
                    aExcelApp.Visible = true;
                }
            }
            catch (Exception  aEx)
            {
                // Reached when creating the Excel application, its workbook or the first sheet
                // fails, before anything is filled.
                MessageBox.Show(string.Format("Error Message!!!\t\n\tCannot Find Microsoft Office Plugin. Please Install Microsoft Office Excel\t\n\t{0}\t----------------------------------------------------------\t\n\tNorthwind Labs 2007", aEx.Message), System.Windows.Forms.Application.ProductName + "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        
    }
}
