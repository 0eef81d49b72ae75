/*
 * Exercises FormMain's list, saved lists, preview and page export by calling its private handlers
 * through TestApp.Call and reflection. Files arrive through a simulated drop. Mono's modal file
 * dialogs are answered by a timer that writes a name into the dialog's private fields and presses
 * its button. Select waits until the background preview load has finished, since the preview and
 * stamp checkboxes read the selected entry only after that. The preview's BindingSource holds page
 * numbers, so moving through it changes the shown page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDF_Printer3;
using PDF_Printer3.STEMPLE;
using Xunit;

/// <summary>FormMain's list, saved lists, preview and page export, driven through its handlers.</summary>
public class FormMainTests
{
    static ListView List(FormMain f) { return f.listView1; }
    /// <summary>
    /// File names taken from each item's lista tag, in display order.
    /// </summary>
    static string[] Names(FormMain f) { return f.listView1.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(((lista)i.Tag).file)).ToArray(); }

    static void Drop(FormMain f, params string[] files)
    {
        var data = new DataObject(DataFormats.FileDrop, files);
        // Calls the drop handler directly with FileDrop data, no key state and a zero position,
        // just as a drop from a file manager delivers it.
        TestApp.Call(f, "listView1_DragDrop", f.listView1, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    /// <summary>Answers a file dialog (Mono's own form) with the given name, as typed by the user.</summary>
    internal static Timer AnswerFileDialog(FileDialog d, string name)
    {
        // Polls every 100 ms because ShowDialog blocks the caller; each tick waits until the
        // dialog's private form exists and is visible.
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            var form = (Form)typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            if (form == null || !form.Visible) return;
            // Stopped before the button is clicked, so the name is typed and confirmed exactly
            // once.
            t.Stop();
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Text = name;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).PerformClick();
        };
        t.Start();
        return t;
    }

    static void Select(FormMain f, int i)
    {
        // Selecting an item starts the preview load; the wait ends when inList is false and the
        // loading label is hidden.
        f.listView1.Items[i].Selected = true;
        Assert.True(TestApp.WaitFor(() => !TestApp.Get<bool>(f, "inList") && !TestApp.Get<Label>(f, "labelPreviewLoading").Visible));
    }

    [Fact]
    public void DragDropAddsFilesAndAsksAboutADuplicate()
    {
        string d = TestApp.Dir("drop");
        string pdf = TestApp.MakePdf(Path.Combine(d, "a.pdf"), 1), png = TestApp.MakeImage(Path.Combine(d, "b.png"), 50, 70);
        FormMain f = TestApp.Start();
        Drop(f, pdf, png);
        Assert.Equal(new[] { "a.pdf", "b.png" }, Names(f));

        int asked = 0;
        // A selectedOption of -1 adds nothing, while 1 adds the copy, as the following assertions
        // show.
        TestApp.Answer<ASK>(a => { asked++; a.selectedOption = -1; a.Close(); });
        Drop(f, pdf);
        Assert.Equal(2, List(f).Items.Count);
        TestApp.Answer<ASK>(a => { asked++; a.selectedOption = 1; a.Close(); });
        Drop(f, pdf);
        Assert.Equal(new[] { "a.pdf", "a.pdf", "b.png" }, Names(f));
        Assert.Equal(2, asked);
        // The status label counts checked items against all items: 3 of 3.
        Assert.Equal("Zaznaczono 3 z 3", TestApp.Get<Label>(f, "label1").Text);
        TestApp.Close(f);
    }

    [Fact]
    public void SortsInNaturalOrderKeepsChecksAndUndoesAClear()
    {
        string d = TestApp.Dir("sort");
        // Created out of order; a natural sort puts file10 after file2, while an ordinal sort
        // would give file1, file10, file2.
        foreach (string n in new[] { "file10.png", "file2.png", "file1.png" }) TestApp.MakeImage(Path.Combine(d, n), 20, 20);
        FormMain f = TestApp.Start();
        // Dropping a folder adds the files inside it.
        Drop(f, d);
        Assert.Equal(new[] { "file1.png", "file2.png", "file10.png" }, Names(f));

        List(f).Items[1].Checked = false;
        TestApp.Call(f, "sortujterazToolStripMenuItem_Click", null, null);
        // Sorting keeps each item's check state.
        Assert.False(List(f).Items[1].Checked);

        TestApp.Call(f, "wyczyśćListęToolStripMenuItem_Click", null, null);
        Assert.Empty(List(f).Items);
        // Undo brings back the cleared items in their order and with their check states.
        TestApp.Call(f, "cofnijUsunięcieToolStripMenuItem_Click", null, null);
        Assert.Equal(new[] { "file1.png", "file2.png", "file10.png" }, Names(f));
        Assert.False(List(f).Items[1].Checked);

        TestApp.Call(f, "usuńZaznaczenieToolStripMenuItem_Click", null, null);
        // Only the checked items are removed, so the unchecked file2 stays.
        Assert.Equal(new[] { "file2.png" }, Names(f));
        TestApp.Close(f);
    }

    [Fact]
    public void SavedListLoadsBackWithOptionsAndStamps()
    {
        string d = TestApp.Dir("list");
        string pdf = TestApp.MakePdf(Path.Combine(d, "a.pdf"), 1), png = TestApp.MakeImage(Path.Combine(d, "b.png"), 50, 70);
        string listFile = Path.Combine(d, "moja.list");
        FormMain f = TestApp.Start();
        Drop(f, pdf, png);
        ((lista)List(f).Items[0].Tag).addFirstStempel = true;
        ((lista)List(f).Items[1].Tag).flip = true;
        List(f).Items[1].Checked = false;
        // The stamp list is static and is saved in the list file together with the entries.
        stempel.stempelList = new List<stempelListElement> { new stempelListElement { text = "ODEBRANO" } };

        AnswerFileDialog(TestApp.Get<SaveFileDialog>(f, "saveFileDialog1"), listFile);
        TestApp.Call(f, "zapiszListęToolStripMenuItem_Click", null, null);
        Assert.True(File.Exists(listFile));

        TestApp.Call(f, "wyczyśćListęToolStripMenuItem_Click", null, null);
        // Emptied so the following assertion proves the stamp comes from the file.
        stempel.stempelList = new List<stempelListElement>();
        TestApp.Call(f, "loadList", listFile);
        Assert.Equal(new[] { "a.pdf", "b.png" }, Names(f));
        Assert.True(((lista)List(f).Items[0].Tag).addFirstStempel);
        Assert.True(((lista)List(f).Items[1].Tag).flip);
        Assert.False(List(f).Items[1].Checked);
        Assert.Equal("ODEBRANO", stempel.stempelList.Single().text);
        // The loaded list's path is stored on the first recent-lists menu item.
        Assert.Equal(listFile, TestApp.Get<ToolStripMenuItem>(f, "toolStripMenuItemList1").Tag);
        TestApp.Close(f);
    }

    [Fact]
    public void PreviewsPdfPagesAndImagesAndKeepsStampOptionsOnTheEntry()
    {
        string d = TestApp.Dir("preview");
        string pdf = TestApp.MakePdf(Path.Combine(d, "doc.pdf"), 3), png = TestApp.MakeImage(Path.Combine(d, "img.png"), 300, 400);
        FormMain f = TestApp.Start();
        Drop(f, pdf, png);
        var bs = TestApp.Get<BindingSource>(f, "bindingSource1");
        var pb = TestApp.Get<PictureBox>(f, "pictureBox1");

        Select(f, 0);
        // A 3-page PDF gives three positions, and the first one holds page number 1.
        Assert.Equal(3, bs.Count);
        Assert.Equal(1, bs.Current);
        Image page1 = pb.Image;
        Assert.NotNull(page1);
        bs.MoveNext();
        Assert.Equal(2, bs.Current);
        Assert.NotSame(page1, pb.Image);
        Assert.NotNull(pb.Image);

        TestApp.Get<CheckBox>(f, "checkBoxStempelFirst").Checked = true;
        // Ticking the checkbox writes straight into the selected entry's tag.
        Assert.True(((lista)List(f).Items[0].Tag).addFirstStempel);

        Select(f, 1);
        Assert.Single(bs);
        Assert.NotNull(pb.Image);
        // The checkbox follows each entry: the image has its own unset option, and the PDF's
        // option comes back when it is selected again.
        Assert.False(TestApp.Get<CheckBox>(f, "checkBoxStempelFirst").Checked);
        Select(f, 0);
        Assert.True(TestApp.Get<CheckBox>(f, "checkBoxStempelFirst").Checked);

        TestApp.Call(f, "kopiujDoWszystkichDokumentówToolStripMenuItem_Click", null, null);
        // Copies the selected entry's stamp options to every entry.
        Assert.True(((lista)List(f).Items[1].Tag).addFirstStempel);
        TestApp.Call(f, "ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem_Click", null, null);
        Assert.False(((lista)List(f).Items[0].Tag).addFirstStempel || ((lista)List(f).Items[1].Tag).addFirstStempel);
        TestApp.Close(f);
    }

    [Fact]
    public void ExportedPageFormatMatchesTheExtension()
    {
        string d = TestApp.Dir("export");
        string pdf = TestApp.MakePdf(Path.Combine(d, "doc.pdf"), 2);
        FormMain f = TestApp.Start();
        Drop(f, pdf);
        Select(f, 0);
        var dlg = TestApp.Get<SaveFileDialog>(f, "saveFileDialog1");
        // The name is left without an extension, so the export handler itself must add ".jpg" or
        // ".png".
        dlg.AddExtension = false;

        // Names typed without an extension: the JPG export must write JPEG bytes into "strona.jpg".
        AnswerFileDialog(dlg, Path.Combine(d, "strona"));
        // true exports JPG and false exports PNG; each file's actual format is then checked
        // against its extension.
        TestApp.Call(f, "stronaDoJPG_PNG", true);
        AnswerFileDialog(dlg, Path.Combine(d, "strona2"));
        TestApp.Call(f, "stronaDoJPG_PNG", false);
        using (var jpg = Image.FromFile(Path.Combine(d, "strona.jpg")))
            Assert.Equal(ImageFormat.Jpeg, jpg.RawFormat);
        using (var png = Image.FromFile(Path.Combine(d, "strona2.png")))
            Assert.Equal(ImageFormat.Png, png.RawFormat);
        TestApp.Close(f);
    }

    [Fact]
    public void AllPagesExportPutsFirstPageInactiveStampOnPageOneOnly()
    {
        string d = TestApp.Dir("export-all");
        string pdf = TestApp.MakePdf(Path.Combine(d, "doc.pdf"), 3);
        FormMain f = TestApp.Start();
        // A low dpi keeps each exported page small.
        ADMIN.Config.WriteValue(FormMain.section, "dpi", 30);
        stempel.stempelList = new List<stempelListElement> { new stempelListElement {
            // An inactive stamp with an image and no text; renderStemple must succeed before the
            // export can use it.
            stempelFileName = TestApp.MakeImage(Path.Combine(d, "stamp.png"), 200, 100), adText = false, isActive = false } };
        Assert.True(stempel.renderStemple());
        Drop(f, pdf);
        Select(f, 0);
        TestApp.Get<CheckBox>(f, "checkBoxStempelFirst").Checked = true;
        var dlg = TestApp.Get<SaveFileDialog>(f, "saveFileDialog1");
        dlg.AddExtension = false;
        // Whichever page is previewed, only page 1 gets the inactive stamp (top right, above the page's text).
        foreach (int previewed in new[] { 2, 1 })
        {
            // Position is zero-based, so page 2 is position 1.
            TestApp.Get<BindingSource>(f, "bindingSource1").Position = previewed - 1;
            // The typed name is a prefix: pages come out as p2_1.png, p2_2.png and so on.
            AnswerFileDialog(dlg, Path.Combine(d, "p" + previewed + "_"));
            TestApp.Call(f, "stronyDoPNG_JPG", false);
            for (int p = 1; p <= 3; p++)
                using (var page = new Bitmap(Path.Combine(d, "p" + previewed + "_" + p + ".png")))
                    Assert.Equal(p == 1, StempelTests.InkColumns(page).max >= 0);
        }
        TestApp.Close(f);
    }
}
