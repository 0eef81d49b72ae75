/*
 * Builds a stamp design in StempelEditor, saves it, and reopens it. It checks that the stored
 * elements and every rendering path give the same pixels. It also checks how the editor handles
 * unsaved work, the default stamp font, and where the static stempel settings place a rendered
 * stamp in the Podgląd_stempli preview, both as given and mirrored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDF_Printer3;
using PDF_Printer3.STEMPLE;
using Xunit;

public class StempelTests
{
    /// <summary>
    /// The casts throw if either image is not a Bitmap. Sizes are compared before the loops so that
    /// GetPixel on the second image stays in range.
    /// </summary>
    static void AssertSameImage(Image a, Image b)
    {
        var x = (Bitmap)a; var y = (Bitmap)b;
        Assert.Equal(x.Size, y.Size);
        for (int i = 0; i < x.Width; i++)
            for (int j = 0; j < x.Height; j++)
                Assert.Equal(x.GetPixel(i, j).ToArgb(), y.GetPixel(i, j).ToArgb());
    }

    [Fact]
    public void EditorDesignSavedAndLoadedBackRendersTheSame()
    {
        string file = Path.Combine(TestApp.Dir("stm"), "projekt.stm");
        var ed = new StempelEditor("");
        // Background: a plain colour of 300x150 chosen through the colour picker.
        TestApp.Get<NumericUpDown>(ed, "numericTloW").Value = 300;
        TestApp.Get<NumericUpDown>(ed, "numericTloH").Value = 150;
        // The dialog reply is registered before the click that opens the dialog, so this order
        // must stay.
        TestApp.Answer<Cyotek.Windows.Forms.ColorPickerDialog>(d => { d.Color = Color.FromArgb(255, 250, 240, 200); d.DialogResult = DialogResult.OK; });
        TestApp.Call(ed, "buttonTloKolor_Click", ed, EventArgs.Empty);
        // Two texts: the second a copy of the first, moved down, centred and outlined.
        TestApp.Call(ed, "buttonDodaj_Click", ed, EventArgs.Empty);
        TestApp.Get<TextBox>(ed, "textBoxTekst").Text = "ZATWIERDZONO\r\ndnia";
        TestApp.Get<NumericUpDown>(ed, "numericX").Value = 12;
        // Everything set after the copy goes to the copy, which is why back[2] has the outline and
        // back[1] does not.
        TestApp.Call(ed, "buttonKopiuj_Click", ed, EventArgs.Empty);
        TestApp.Get<NumericUpDown>(ed, "numericY").Value = 90;
        TestApp.Get<CheckBox>(ed, "checkBoxCenterX").Checked = true;
        TestApp.Get<CheckBox>(ed, "checkBoxObrys").Checked = true;
        TestApp.Get<NumericUpDown>(ed, "numericStroke").Value = 5;
        var stm = TestApp.Get<STEMPEL>(ed, "stm");
        Assert.True(stm.isDirty);
        // The preview is cloned so that later redraws of the picture box cannot change the
        // reference image.
        Image before = (Image)TestApp.Get<PictureBox>(ed, "pictureBox1").Image.Clone();

        TestApp.Set(ed, "fileName", file);
        Assert.True((bool)TestApp.Call(ed, "zapisz"));
        Assert.False(stm.isDirty);
        ed.Dispose();

        var ed2 = new StempelEditor(file);
        var back = TestApp.Get<STEMPEL>(ed2, "stm").elementy;
        // The three elements are the background at index 0 followed by the two texts in the order
        // they were added.
        Assert.Equal(3, back.Count);
        Assert.Equal(elType.TLO, back[0].typ);
        Assert.True(back[0].centerX);
        Assert.Equal("ZATWIERDZONO\r\ndnia", back[2].text);
        Assert.True(back[2].addOutline && back[2].centerX && !back[1].addOutline);
        Assert.Equal(5, back[2].stroke);

        // Three renderings must match the preview taken before saving, pixel for pixel: the
        // generator, the static file loader and the reopened editor.
        Image gen = new stempelGenerator2().generuj(file);
        Image fromFile = STEMPEL.StempelFromFile(file);
        Assert.Equal(new Size(300, 150), gen.Size);
        AssertSameImage(before, gen);
        AssertSameImage(gen, fromFile);
        AssertSameImage(gen, TestApp.Get<PictureBox>(ed2, "pictureBox1").Image);
        // The texts are drawn: not every pixel is the background colour.
        bool ink = false;
        // The loops stop at the first pixel that differs from the background colour.
        for (int i = 0; i < 300 && !ink; i++)
            for (int j = 0; j < 150 && !ink; j++)
                ink = ((Bitmap)gen).GetPixel(i, j).ToArgb() != Color.FromArgb(255, 250, 240, 200).ToArgb();
        Assert.True(ink);

        // Unsaved work asks before a new design replaces it; "Anuluj" keeps it.
        TestApp.Call(ed2, "buttonDodaj_Click", ed2, EventArgs.Empty);
        TestApp.Answer<ADMIN.FastQuestionForm>(q => TestApp.Get<Button>(q, "button3").PerformClick());
        TestApp.Call(ed2, "nowyToolStripMenuItem_Click", ed2, EventArgs.Empty);
        // A count of four is the three loaded elements plus the one just added, so the new design
        // did not replace them.
        Assert.Equal(4, TestApp.Get<STEMPEL>(ed2, "stm").elementy.Count);
        // The flag is cleared before Dispose because the added element was never saved.
        TestApp.Get<STEMPEL>(ed2, "stm").isDirty = false;
        ed2.Dispose();
    }

    /// <summary>Columns of the top quarter of the page holding non-white pixels (the DEMO text lies lower).</summary>
    internal static (int min, int max) InkColumns(Bitmap b)
    {
        // With no ink, max stays at -1 and min stays at int.MaxValue. The mirrored check relies on
        // max >= 0 to tell that something was found.
        int min = int.MaxValue, max = -1;
        for (int x = 0; x < b.Width; x++)
            for (int y = 0; y < b.Height / 4; y += 2)
            {
                Color c = b.GetPixel(x, y);
                // A pixel counts as ink when any channel is below 240, and the column loop stops
                // at its first hit.
                if (c.R < 240 || c.G < 240 || c.B < 240) { min = Math.Min(min, x); max = Math.Max(max, x); break; }
            }
        return (min, max);
    }

    [Fact]
    public void DefaultStampTextIs18PointBoldUnderThePolishCulture()
    {
        // FontConverter reads "Arial; 18pt; style=Bold" with the culture's list separator: the program runs under
        // pl-PL (README, .ci/run); under the invariant culture this gives 8 pt regular.
        using (Font font = stempelek.fontFromString(new stempelListElement().textFont))
        {
            Assert.Equal(18, font.Size);
            Assert.True(font.Bold);
        }
    }

    [Fact]
    public void PreviewPutsTopRightStampRightAndMirroredLeft()
    {
        string png = TestApp.MakeImage(Path.Combine(TestApp.Dir("stp"), "stamp.png"), 200, 100);
        // The static settings are saved as a tuple and restored in the finally block, so other
        // tests see them unchanged.
        var old = (stempel.stempelList, stempel.useStempel, stempel.mmW, stempel.mmH);
        try
        {
            // A plain red text, and a horizontal margin of 0 beside a vertical one of 40.
            stempel.stempelList = new List<stempelListElement> { new stempelListElement { stempelFileName = png,
                stempelLocation = StempelLocation.topRight, text = "ODEBRANO", adStroke = false, textColor = Color.Red.ToArgb(),
                margPoziomy = 0, margPionowy = 40 } };
            stempel.useStempel = true;
            stempel.mmW = 190;
            stempel.mmH = 277;
            // renderStemple fills stempelImageList; index 0 belongs to the single list element. A
            // pixel counts as red when R > 200 and G < 60.
            Assert.True(stempel.renderStemple());
            var stamp = (Bitmap)stempel.stempelImageList[0];
            bool red = false;
            for (int x = 0; x < stamp.Width && !red; x++)
                for (int y = 0; y < stamp.Height && !red; y++)
                    red = stamp.GetPixel(x, y).R > 200 && stamp.GetPixel(x, y).G < 60;
            Assert.True(red, "the text is drawn in its colour");

            var f = new Podgląd_stempli();
            f.Show();
            // DoEvents lets the shown form handle its pending messages before its picture is read.
            Application.DoEvents();
            var pb = TestApp.Get<PictureBox>(f, "pictureBox1");
            var page = (Bitmap)pb.Image;
            // The page is taller than it is wide because mmW 190 is less than mmH 277.
            Assert.True(page.Height > page.Width);
            var ink = InkColumns(page);
            // With a horizontal margin of 0, the ink should lie wholly in the right half and reach
            // within 2 pixels of the right edge.
            Assert.True(ink.min > page.Width / 2 && ink.max >= page.Width - 2, "stamp at the right edge: " + ink);

            // The image is read again straight after checking the box, so the test relies on the
            // redraw happening at once.
            TestApp.Get<CheckBox>(f, "checkBoxParzysta").Checked = true;
            page = (Bitmap)pb.Image;
            ink = InkColumns(page);
            Assert.True(ink.max >= 0 && ink.max < page.Width / 2, "mirrored stamp at the left: " + ink);
            TestApp.Close(f);
        }
        finally
        {
            (stempel.stempelList, stempel.useStempel, stempel.mmW, stempel.mmH) = old;
            // Rendering runs again so that stempelImageList matches the restored settings.
            stempel.renderStemple();
        }
    }
}
