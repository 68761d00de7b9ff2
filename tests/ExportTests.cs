/*
 * Tests the ListView export by reading what the Excel stub prints to the console. Export fills the
 * ListView, captures console output and, while the export runs, closes every open form on a timer,
 * keeping their captions for the asserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Extract;
using Xunit;

public class ExportTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test sees only its own captions.
    /// </summary>
    List<string> captions = new List<string>();

    string Export(string reportName, string[] headings, params string[][] items)
    {
        ListView listView = new ListView();
        foreach (string heading in headings)
            listView.Columns.Add(heading);
        foreach (string[] item in items)
            listView.Items.Add(new ListViewItem(item));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // A Windows Forms timer ticks only while a message loop runs, so forms are closed only
        // while the export pumps messages.
        using (Timer timer = new Timer { Interval = 100, Enabled = true })
        {
            timer.Tick += (sender, e) =>
            {
                // ToList takes a copy first, because closing a form removes it from OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            export2Excel.ReportFromListView(reportName, listView);
        }
        return output.ToString();
    }

    [Fact]
    public void ExportsHeadingsAndItemsIntoNamedSheet()
    {
        string sheet = Export("Stock", new[] { "Fruit", "Price" }, new[] { "apple", "3" }, new[] { "pear", "4" });
        Assert.Equal("[Stock]\nFruit\tPrice\napple\t3\npear\t4\n", sheet);
        Assert.EndsWith("Finish Exporting", Assert.Single(captions));
    }

    [Fact]
    public void ShortItemShowsOnlyErrorAndPartialSheet()
    {
        string sheet = Export("Stock", new[] { "Fruit", "Price" }, new[] { "apple", "3" }, new[] { "pear" }, new[] { "fig", "5" });
        // The one-field pear row ends the sheet, so fig never reaches it.
        Assert.Equal("[Stock]\nFruit\tPrice\napple\t3\npear\n", sheet);
        Assert.Equal("", Assert.Single(captions));
    }
}
