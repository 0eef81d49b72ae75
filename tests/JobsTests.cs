/*
 * Runs FormMain's other menu commands through their handlers: element info, file check, stamp
 * printing, print configuration and font size. Each test queues the dialog's answer with
 * TestApp.Answer. While a blocking step runs, an AnswerAll timer confirms every FastQuestion and
 * closes every message box, recording their titles. The assertions on those titles check exactly
 * which prompts appeared. Printed stamps are counted by the pages of new files in the ~/PDF folder
 * written by the cups-pdf queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_Printer3;
using PDF_Printer3.FILES;
using PDF_Printer3.STEMPLE;
using Xunit;

/// <summary>Element info, file check, stamp printing, print/stamp configuration and font sizes, through FormMain.</summary>
public class JobsTests
{
    static void Click(Form d, string button) => TestApp.Get<Button>(d, button).PerformClick();

    /// <summary>While it runs: every FastQuestion is answered with button 1 ("Tak"), every message box is closed.</summary>
    static Timer AnswerAll(List<string> seen)
    {
        // Checking Visible skips forms that are already hidden, so a closed question is not
        // clicked again on the next tick.
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // The open forms are copied first because answering one closes it while OpenForms is
            // being enumerated.
            foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                if (m.Visible && m is ADMIN.FastQuestionForm) { seen.Add(m.Text); Click(m, "button1"); }
                else if (m.Visible && m.GetType().Name == "MessageBoxForm") { seen.Add(m.Text); m.Close(); }
        };
        t.Start();
        return t;
    }

    [Fact]
    public void ElementInfoShowsPageCountOfSelectedPdf()
    {
        string pdf = TestApp.MakePdf(Path.Combine(TestApp.Dir("info"), "trzy.pdf"), 3);
        FormMain f = TestApp.Start();
        TestApp.Call(f, "addToList", pdf, false);
        f.listView1.Items[0].Selected = true;
        Assert.True(TestApp.WaitFor(() => !TestApp.Get<bool>(f, "inList") && !TestApp.Get<Label>(f, "labelPreviewLoading").Visible));
        string text = null;
        // Qualified because System.IO.FileInfo is also in scope.
        TestApp.Answer<PDF_Printer3.FileInfo>(d => { text = TestApp.Get<TextBox>(d, "textBox1").Text; Click(d, "buttonOK"); });
        TestApp.Call(f, "InfoBieżącyElementToolStripMenuItem_Click", f, EventArgs.Empty);
        Assert.Contains("Plik: " + pdf, text);
        Assert.Contains("Liczba stron: 3", text);
        TestApp.Close(f);
    }

    [Fact]
    public void CheckFilesOffersPrintingForGoodPdfAndPutsJunkOnErrorList()
    {
        string dir = TestApp.Dir("check");
        string good = TestApp.MakePdf(Path.Combine(dir, "dobry.pdf"), 2), bad = Path.Combine(dir, "zly.pdf");
        File.WriteAllText(bad, "to nie jest PDF, tylko śmieci");
        FormMain f = TestApp.Start();
        // Stamps on, as KonfigDruku stores them (with stamps off the check ends with a warning).
        ADMIN.Config.WriteValue(FormMain.section, "useStempel", true);
        TestApp.Call(f, "addToList", good, false);
        // Previewed, as a user's list usually is: the preview keeps its copy of the PDF open during the check.
        f.listView1.Items[0].Selected = true;
        Assert.True(TestApp.WaitFor(() => !TestApp.Get<bool>(f, "inList") && !TestApp.Get<Label>(f, "labelPreviewLoading").Visible));
        List<string> ok = null, err = null, seen = new List<string>();
        string log = null;
        bool print = false;
        // Runs one whole check and keeps the OK list, the error list, the log and whether the
        // print button was shown.
        void check()
        {
            TestApp.Answer<checkListFiles>(c =>
            {
                var t = AnswerAll(seen);
                Click(c, "buttonStart");
                t.Dispose();
                // Copied so that the results outlive the dialog after it closes.
                ok = TestApp.Get<List<string>>(c, "okList").ToList();
                err = TestApp.Get<List<string>>(c, "errorList").ToList();
                log = TestApp.Get<TextBox>(c, "textBox1").Text;
                print = TestApp.Get<Button>(c, "buttonPrint").Visible;
                c.Close();
            });
            TestApp.Call(f, "sprawdzanieToolStripMenuItem_Click", f, EventArgs.Empty);
        }

        // The default temp folder (a local /tmp path) passes the folder check: nothing is asked.
        check();
        Assert.Empty(seen);
        Assert.Empty(err);
        Assert.Contains("Można drukować", log);
        Assert.True(print);

        TestApp.Call(f, "addToList", bad, false);
        check();
        Assert.Single(ok);
        Assert.Contains("dobry.pdf", ok[0]);
        // The good file's entry lists each page's status: "1:ok,2:ok" for two pages.
        Assert.Contains("1:ok,2:ok", ok[0]);
        Assert.Contains(err, x => x.Contains("zly.pdf"));
        Assert.DoesNotContain(err, x => x.Contains("dobry.pdf"));
        // One bad file on the error list is enough to hide the print button.
        Assert.False(print);
        TestApp.Close(f);
    }

    [Fact]
    public void PrintStampsMakesOnePagePerCopy()
    {
        string outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        var before = Directory.Exists(outDir) ? Directory.GetFiles(outDir) : new string[0];
        FormMain f = TestApp.Start();
        var seen = new List<string>();
        TestApp.Answer<DrukStempla>(d =>
        {
            var t = AnswerAll(seen);
            // Two copies; one page per copy gives the 2-page file waited for below.
            TestApp.Get<NumericUpDown>(d, "numericKopie").Value = 2;
            Click(d, "buttonDrukuj");
            t.Dispose();
            Click(d, "buttonZamknij");
        });
        TestApp.Call(f, "drukujStempleToolStripMenuItem_Click", f, EventArgs.Empty);
        // Printing stamps raises no question and no message box.
        Assert.Empty(seen);

        Func<string[]> printed = () => Directory.Exists(outDir) ? Directory.GetFiles(outDir).Except(before).ToArray() : new string[0];
        Func<string, int> pages = p => { try { return TestApp.PdfPages(p); } catch { return 0; } };
        TestApp.WaitFor(() => printed().Any(p => pages(p) == 2), 60000);
        Assert.Contains(2, printed().Select(pages));
        TestApp.Close(f);
    }

    [Fact]
    public void PrintConfigAddsStampAndStoresDpi()
    {
        FormMain f = TestApp.Start();
        int stamps = stempel.stempelList.Count;
        // FormMain starts with exactly one stamp on the list.
        Assert.Equal(1, stamps);
        bool stayedOpen = false;
        Exception error = null;
        var seen = new List<string>();
        TestApp.Answer<KonfigDruku>(k =>
        {
            // The stamp list is on the second tab: the user switches to it, adds, and back for the DPI.
            var tabs = TestApp.Get<TabControl>(k, "tabControl1");
            tabs.SelectedIndex = 1;
            // button15 adds a stamp entry to the list.
            Click(k, "button15");
            // The new entry without an image file, shown on the page, has no stamp image to save as PNG.
            TestApp.Get<ListBox>(k, "listBox1").SelectedIndex = stamps;
            var file = TestApp.Get<TextBox>(k, "textBox1");
            string stampFile = file.Text;
            file.Text = "";
            // The preview dialog opened by button9 is closed as soon as it appears.
            TestApp.Answer<Podgląd_stempli>(p => p.Close());
            Click(k, "button9");
            // Answers the save dialog that button3 opens for the PNG file.
            var save = FormMainTests.AnswerFileDialog(TestApp.Get<SaveFileDialog>(k, "saveFileDialog1"), Path.Combine(TestApp.Dir("png"), "stempel.png"));
            var t = AnswerAll(seen);
            // Any exception from the PNG save is kept and checked after the dialog closes.
            try { Click(k, "button3"); } catch (Exception e) { error = e; }
            t.Dispose();
            save.Dispose();
            // Restores the file name before OK, so the entry is stored with it.
            file.Text = stampFile;
            tabs.SelectedIndex = 0;
            TestApp.Get<NumericUpDown>(k, "numericUpDownDPI").Value = 250;
            Click(k, "buttonOK");
            // A dialog still visible after OK means OK was refused, and it is closed here.
            if (k.Visible) { stayedOpen = true; k.Close(); }
        });
        TestApp.Call(f, "stempelToolStripMenuItem_Click", f, EventArgs.Empty);
        Assert.Null(error);
        // The save raises exactly one message box, titled "Uwaga".
        Assert.Equal(new[] { "Uwaga" }, seen);
        Assert.False(stayedOpen);
        Assert.Equal(250, ADMIN.Config.ReadIntValue(FormMain.section, "dpi", 0));
        Assert.Equal(stamps + 1, stempel.stempelList.Count);
        TestApp.Close(f);
    }

    [Fact]
    public void ChosenFontSizeIsUsedAfterRestart()
    {
        FormMain f = TestApp.Start();
        var small = TestApp.Get<ToolStripMenuItem>(f, "małeToolStripMenuItem");
        var seen = new List<string>();
        var t = AnswerAll(seen);
        // The sender is the menu item of the chosen size; the handler then shows one message
        // titled "Wielkość czcionek".
        TestApp.Call(f, "wielkośćCzcionekToolStripMenuItem_Click", small, EventArgs.Empty);
        t.Dispose();
        Assert.Equal(new[] { "Wielkość czcionek" }, seen);
        TestApp.Close(f);

        // The restart as TestApp.Start does it, keeping the config folder.
        ADMIN.INIT.UNLOAD();
        FormMain.section = "PdfPrinter3";
        // A new FormMain reads the stored font size from the config while it loads.
        f = new FormMain();
        f.Show();
        Application.DoEvents();
        // The small size means a text font size of 8, and only its menu item is checked.
        Assert.Equal(8, ADMIN.FontSizes.textFontSize);
        Assert.True(TestApp.Get<ToolStripMenuItem>(f, "małeToolStripMenuItem").Checked);
        Assert.False(TestApp.Get<ToolStripMenuItem>(f, "dużeToolStripMenuItem").Checked);
        TestApp.Close(f);
    }
}
