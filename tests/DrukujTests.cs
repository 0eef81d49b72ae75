/*
 * Prints through FormMain's print command, which opens DRUKUJ2. Each test writes its print
 * settings to ADMIN.Config, fills the list, queues an answer that starts the run, and reads the
 * progress label once the run returns. Real output is checked by waiting for a new PDF with the
 * expected page count in ~/PDF. A timer closes the message boxes raised while a modal run blocks.
 * The save mode is checked through the numbered PNG pages and the job.bat left in
 * FormMain.TMPfolder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_Printer3;
using Xunit;

/// <summary>Print (DRUKUJ2) through FormMain's Drukuj command: the printer is the CUPS queue of cups-pdf.</summary>
public class DrukujTests
{
    /// <summary>
    /// Builds a list of a 3-page PDF, a 2-page PDF, one image and a 1-page PDF. The low dpi keeps
    /// rendering small; the separator and page-numbering settings give the totals the tests expect.
    /// </summary>
    static FormMain StartWithDocs(string dir, bool onlyPNG)
    {
        var f = TestApp.Start();
        ADMIN.Config.WriteValue(FormMain.section, "dpi", 60);
        ADMIN.Config.WriteValue(FormMain.section, "drukV2separator", true);
        ADMIN.Config.WriteValue(FormMain.section, "numerujStrony", true);
        ADMIN.Config.WriteValue(FormMain.section, "onlyPNG", onlyPNG);
        ADMIN.Config.WriteValue(FormMain.section, "PDFnaJPG", false);
        TestApp.Call(f, "addToList", TestApp.MakePdf(Path.Combine(dir, "a 3.pdf"), 3), false);
        TestApp.Call(f, "addToList", TestApp.MakePdf(Path.Combine(dir, "b2.pdf"), 2), false);
        TestApp.Call(f, "addToList", TestApp.MakeImage(Path.Combine(dir, "c.png"), 300, 400), false);
        TestApp.Call(f, "addToList", TestApp.MakePdf(Path.Combine(dir, "d.pdf"), 1), false);
        // The last one is unchecked: it must not be printed.
        TestApp.Get<ListView>(f, "listView1").Items[3].Checked = false;
        return f;
    }

    /// <summary>While it runs, every message box is closed and its title noted.</summary>
    static Timer CloseMessages(Action<string> seen)
    {
        // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal dialog or
        // message box runs its own message loop.
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // The open forms are copied first because closing one changes Application.OpenForms
            // while it is being enumerated.
            foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                if (m.GetType().Name == "MessageBoxForm") { seen(m.Text); m.Close(); }
        };
        t.Start();
        return t;
    }

    static int Pages(string pdf)
    {
        // A file that cannot yet be read counts as 0 pages, so WaitFor keeps polling while
        // cups-pdf is still writing it.
        try { return TestApp.PdfPages(pdf); } catch { return 0; }
    }

    [Fact]
    public void PrintsCheckedDocumentsWithSeparatorAfterOddOnes()
    {
        string outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        // A snapshot taken before the run, so only files that appear afterwards count.
        var before = Directory.Exists(outDir) ? Directory.GetFiles(outDir) : new string[0];
        var f = StartWithDocs(TestApp.Dir("druk"), false);
        string status = null;
        TestApp.Answer<DRUKUJ2>(d =>
        {
            TestApp.Get<Button>(d, "buttonStart").PerformClick();
            status = TestApp.Get<Label>(d, "labelProgress").Text;
            d.Close();
        });
        // The call returns only after the queued answer has closed DRUKUJ2, so status is already
        // set here.
        f.dRUKUJToolStripMenuItem_Click(null, EventArgs.Empty);
        Assert.StartsWith("Zakończono", status);

        // cups-pdf writes the job into ~/PDF a few seconds later: 3+1, 2, 1+1 pages. (Other jobs may
        // land there too, so any new file with the right count passes.)
        Func<string[]> printed = () => Directory.Exists(outDir) ? Directory.GetFiles(outDir).Except(before).ToArray() : new string[0];
        // Waits at most 60 s; whether it timed out is decided by the next assertion.
        TestApp.WaitFor(() => printed().Any(p => Pages(p) == 8), 60000);
        Assert.Contains(8, printed().Select(Pages));
        TestApp.Close(f);
    }

    [Fact]
    public void UnreadableImageIsReportedAndTheOtherDocumentsPrint()
    {
        string dir = TestApp.Dir("druk-obraz");
        var f = TestApp.Start();
        ADMIN.Config.WriteValue(FormMain.section, "dpi", 60);
        ADMIN.Config.WriteValue(FormMain.section, "drukV2separator", false);
        ADMIN.Config.WriteValue(FormMain.section, "onlyPNG", false);
        string junk = Path.Combine(dir, "b.png");
        // A .png whose content is text, so it cannot be read as an image.
        File.WriteAllText(junk, "to nie jest obraz");
        TestApp.Call(f, "addToList", TestApp.MakePdf(Path.Combine(dir, "a.pdf"), 2), false);
        TestApp.Call(f, "addToList", junk, false);
        TestApp.Call(f, "addToList", TestApp.MakePdf(Path.Combine(dir, "c.pdf"), 1), false);
        string[] counts = null;
        string status = null;
        TestApp.Answer<DRUKUJ2>(d =>
        {
            // The page-count column is read before the run starts; the junk file shows "błąd
            // odczytu" instead of a number.
            counts = TestApp.Get<ListView>(d, "listViewDocs").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
            // Message boxes about the unreadable image are closed without being recorded.
            var t = CloseMessages(m => { });
            TestApp.Get<Button>(d, "buttonStart").PerformClick();
            t.Dispose();
            status = TestApp.Get<Label>(d, "labelProgress").Text;
            d.Close();
        });
        f.dRUKUJToolStripMenuItem_Click(null, EventArgs.Empty);
        Assert.Equal(new[] { "2", "błąd odczytu", "1" }, counts);
        // With the separator off the total is 2 + 1 = 3, and the unreadable image adds nothing to
        // it.
        Assert.Equal("Zakończono. Wysłano do drukarki stron: 3 z 3", status);
        TestApp.Close(f);
    }

    [Fact]
    public void SaveModeWritesPagesAndJobThatJoinsThem()
    {
        string dir = TestApp.Dir("druk-zapis");
        // onlyPNG on: the run writes PNG pages instead of sending a job to the printer.
        var f = StartWithDocs(dir, true);
        // The first document is previewed; the run must leave its TMP.PDF for the preview.
        f.listView1.Items[0].Selected = true;
        Assert.True(TestApp.WaitFor(() => !TestApp.Get<bool>(f, "inList") && !TestApp.Get<Label>(f, "labelPreviewLoading").Visible));
        string target = Path.Combine(dir, "razem.pdf");
        string[] saved = null;
        string job = null, error = null;
        TestApp.Answer<DRUKUJ2>(d =>
        {
            // job.bat needs Windows' cmd: its failure reaches the user as an error message.
            var t = CloseMessages(m => error = m);
            // Calling start with a target file saves rather than prints.
            TestApp.Call(d, "start", target);
            t.Dispose();
            // Eight pages, numbered 1 to 8: 3+1, 2 and 1+1 with separators and page numbers on;
            // the unchecked document is left out.
            saved = Directory.GetFiles(FormMain.TMPfolder, "*.png").Select(Path.GetFileName).OrderBy(x => x).ToArray();
            string bat = Path.Combine(FormMain.TMPfolder, "job.bat");
            job = File.Exists(bat) ? File.ReadAllText(bat) : null;
            d.Close();
        });
        f.dRUKUJToolStripMenuItem_Click(null, EventArgs.Empty);

        Assert.Equal(new[] { "1.png", "2.png", "3.png", "4.png", "5.png", "6.png", "7.png", "8.png" }, saved);
        Assert.Contains("\"convert\" \"*.png\" \"TEMP.pdf\"", job);
        Assert.Contains("copy temp.pdf \"" + target + "\"", job);
        // The only message box seen is titled "Błąd", and the target file is not created.
        Assert.Equal("Błąd", error);
        Assert.False(File.Exists(target));

        // ">" in the preview shows page 2.
        var pb = TestApp.Get<PictureBox>(f, "pictureBox1");
        Image page1 = pb.Image;
        TestApp.Get<BindingSource>(f, "bindingSource1").MoveNext();
        // After the run the preview's rasterizer is still open, so paging the preview still works.
        Assert.True(TestApp.Get<bool>(f, "isRasterizerOpen"));
        Assert.NotSame(page1, pb.Image);
        TestApp.Close(f);
    }
}
