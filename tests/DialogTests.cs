/*
 * Drives FormMain and its dialogs from xUnit through TestApp: each dialog's answer is queued with
 * TestApp.Answer before the call that opens it, and the outcome is read from the list view's lista
 * tags or from private fields. The first test walks one duplicate file through every ASK reply:
 * skip all, closing without a reply, add and stop. The second checks the LastTexts history after a
 * config unload. The third shows that office documents are converted and listed only when Fopt
 * turns useDOCS on with an existing soffice path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_Printer3;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// Returns the lista tags in display order, so the tests can count entries by file rather than
    /// by row text.
    /// </summary>
    static List<lista> Items(FormMain f) =>
        TestApp.Get<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => (lista)i.Tag).ToList();

    static void Click(Form d, string button) => TestApp.Get<Button>(d, button).PerformClick();

    [Fact]
    public void DuplicateSkipAllAddsNothingMoreAndAddAddsTheCopy()
    {
        FormMain f = TestApp.Start();
        string pdf = TestApp.MakePdf(Path.Combine(TestApp.Dir("ask"), "a.pdf"), 1);
        // A fresh file is added with no question asked; every later add of the same path is a
        // duplicate.
        Assert.True((bool)TestApp.Call(f, "addToList", pdf, false));

        TestApp.Answer<ASK>(a => Click(a, "buttonSkipAll"));
        // Answered "skip all", addToList still reports true, yet the list keeps its one entry.
        Assert.True((bool)TestApp.Call(f, "addToList", pdf, false));
        // "skip all" is remembered: no dialog is answered here and nothing is added.
        Assert.True((bool)TestApp.Call(f, "addToList", pdf, false));
        Assert.Single(Items(f));

        // Clears the remembered "skip all" so the next duplicate asks again.
        TestApp.Set(f, "ignoreAll", false);
        // Closed without an answer, the dialog comes back; the second time it is answered "add".
        TestApp.Answer<ASK>(a => { TestApp.Answer<ASK>(b => Click(b, "buttonAdd")); a.Close(); });
        Assert.True((bool)TestApp.Call(f, "addToList", pdf, false));
        // The original and the one copy added after the reopened dialog.
        Assert.Equal(2, Items(f).Count(l => l.file == pdf));

        TestApp.Answer<ASK>(a => Click(a, "buttonStop"));
        // "Stop" is the only reply that makes addToList return false, and the list stays at two
        // entries.
        Assert.False((bool)TestApp.Call(f, "addToList", pdf, false));
        Assert.Equal(2, Items(f).Count);
        TestApp.Close(f);
    }

    [Fact]
    public void LastTextsKeepNewestFirstWithoutDuplicatesAcrossReload()
    {
        FormMain f = TestApp.Start();
        // Starting and closing FormMain first readies the config that the static LastTexts calls
        // write to.
        TestApp.Close(f);
        LastTexts.AddOrUpdate("Kopia");
        LastTexts.AddOrUpdate("Zatwierdzono\r\ndnia");
        // Expected history after these four calls: the blank text is not kept, and the second
        // "Kopia" moves to the front instead of being stored twice, giving "Kopia", then the
        // two-line text.
        LastTexts.AddOrUpdate("  ");
        LastTexts.AddOrUpdate("Kopia");
        // Unloading forces the new dialog to read the history back from storage rather than from
        // memory.
        ADMIN.INIT.UNLOAD();

        var d = new LastTexts("Zatwierdzono\r\ndnia");
        Assert.Equal(new[] { "Kopia", "Zatwierdzono\r\ndnia" }, TestApp.Get<List<string>>(d, "texts"));
        TestApp.Answer<LastTexts>(x => Click(x, "buttonOK"));
        Assert.Equal(DialogResult.OK, d.ShowDialog());
        // RV holds the text passed to the constructor even though "Kopia" heads the list, so OK
        // returns the preselected entry, not the first one.
        Assert.Equal("Zatwierdzono\r\ndnia", LastTexts.RV);
        d.Dispose();
    }

    /// <summary>
    /// Queues the Fopt answer and then opens it through the menu handler, which shows Fopt modally
    /// and applies its fields on OK.
    /// </summary>
    static void SetOptions(FormMain f, bool docs, string libre)
    {
        TestApp.Answer<Fopt>(d =>
        {
            TestApp.Get<CheckBox>(d, "checkBoxDOCS").Checked = docs;
            TestApp.Get<TextBox>(d, "textBoxLibrePath").Text = libre;
            Click(d, "buttonOK");
        });
        TestApp.Call(f, "opcjePlikówToolStripMenuItem_Click", f, EventArgs.Empty);
    }

    [Fact]
    public void OfficeDocumentLoadsOnlyWithUseDocsAndAnExistingSoffice()
    {
        FormMain f = TestApp.Start();
        string dir = TestApp.Dir("fopt");
        string rtf = Path.Combine(dir, "notatka.rtf");
        File.WriteAllText(rtf, @"{\rtf1\ansi Notatka testowa\par}");
        TestApp.MakePdf(Path.Combine(dir, "a.pdf"), 1);

        SetOptions(f, false, "/usr/bin/soffice");
        // With the checkbox off, useDOCS stays false whatever the path.
        Assert.False(TestApp.Get<bool>(f, "useDOCS"));
        SetOptions(f, true, Path.Combine(dir, "brak", "soffice"));
        // A soffice path that does not exist also leaves useDOCS false.
        Assert.False(TestApp.Get<bool>(f, "useDOCS"));
        TestApp.Call(f, "zFolderu", dir);
        // Without conversion the .rtf file is left out and only a.pdf is listed.
        Assert.Equal(new[] { "a.pdf" }, Items(f).Select(l => Path.GetFileName(l.file)));

        TestApp.Get<ListView>(f, "listView1").Items.Clear();
        // The user's own notatka.pdf beside the document is neither overwritten nor taken as the output.
        string own = TestApp.MakePdf(Path.Combine(dir, "notatka.pdf"), 3);
        SetOptions(f, true, "/usr/bin/soffice");
        Assert.True(TestApp.Get<bool>(f, "useDOCS"));
        TestApp.Call(f, "zFolderu", dir);
        // The converted notatka.rtf.pdf comes first; the *.pdf pass skips it as the document's output.
        Assert.Equal("notatka.rtf.pdf", Path.GetFileName(Items(f)[0].file));
        Assert.Equal(new[] { "a.pdf", "notatka.pdf" }, Items(f).Skip(1).Select(l => Path.GetFileName(l.file)).OrderBy(n => n));
        Assert.True(Items(f)[0].isDOC);
        Assert.Equal(1, TestApp.PdfPages(rtf + ".pdf"));
        Assert.Equal(3, TestApp.PdfPages(own));
        TestApp.Close(f);
    }
}
