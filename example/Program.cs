/*
 * Loads tab-separated standard input into a ListView, with the first line as headings and later
 * lines as rows, and exports it as a report named by the first argument.
 */
using System;
using System.Windows.Forms;
namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            ListView listView = new ListView();
            foreach (string heading in Console.ReadLine().Split('\t'))
                listView.Columns.Add(heading);
            string line;
            while ((line = Console.ReadLine()) != null)
                listView.Items.Add(new ListViewItem(line.Split('\t')));
            Extract.export2Excel.ReportFromListView(args[0], listView);
        }
    }
}
