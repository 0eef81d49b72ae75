/*
 * Turns a saved stamp element file into a bitmap: generuj resolves the name and loads a STEMPEL.
 * generateTLO then builds the background from the first element, and render draws every TEKST
 * element over a copy of it. The fields carry state between these steps, so generateTLO must run
 * before render.
 */
using ADMIN;
using PDF_Printer3.STEMPLE;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PDF_Printer3.STEMPLE
{
    public class stempelGenerator2
    {
        Image image;
        Image background;
        STEMPEL stempel;

        /// <summary>
        /// Each call starts from a fresh copy of background; TEKST elements are drawn in list
        /// order, so later ones paint over earlier ones.
        /// </summary>
        public Image render(bool HQ = true)
        {
            image = new Bitmap(background);
            Graphics g = Graphics.FromImage(image);
            if (HQ)
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            }

            foreach (var element in stempel.elementy)
            {

                if (element.typ == elType.TEKST)
                {
                    // The default is written into the element itself, not only used for this
                    // drawing.
                    if (string.IsNullOrEmpty(element._font))
                        element._font = "Arial:12:0";

                    var font = element.getFont();
                    var fc = element.getForeColor();
                    var oc = element.getOutlineColor();
                    int x = element.x, y = element.y;
                    // Centring overrides each axis separately: text 120 px wide on a 400 px image
                    // gets x = 140, while y stays element.y unless centerY is set.
                    if (element.centerX || element.centerY)
                    {
                        SizeF sf = g.MeasureString(element.text, font);
                        if (element.centerX)
                            x = (int)((image.Width - sf.Width) / 2);
                        if (element.centerY)
                            y = (int)((image.Height - sf.Height) / 2);
                    }


                    var fill = new SolidBrush(fc);
                    if (!element.addOutline)
                    {
                        g.DrawString(element.text, font, fill, x, y);
                    }
                    else
                    {
                        var grPath = new GraphicsPath();
                        var format = new StringFormat();
                        // AddString wants the em size in pixels, so points are converted with the
                        // vertical DPI: 12 pt at 96 DPI gives 16 px.
                        grPath.AddString(element.text, font.FontFamily, (int)font.Style, g.DpiY * font.Size / 72, new Point(x, y), format);
                        Pen pen = new Pen(oc, element.stroke);
                        pen.LineJoin = LineJoin.Round;

                        // Stroking first and filling over it leaves only the outer half of the pen
                        // width visible around the glyphs.
                        g.DrawPath(pen, grPath);
                        g.FillPath(fill, grPath);
                        grPath.Dispose(); format.Dispose(); pen.Dispose();
                    }
                    fill.Dispose();
                    font.Dispose();
                }
            }

            g.Dispose();
            return image;
        }

        public void generateTLO()
        {
            try
            {
                // With no elements nothing is assigned and background keeps its previous value,
                // null on a new generator.
                if (stempel != null && stempel.elementy != null && stempel.elementy.Count > 0)
                {
                    var tlo = stempel.elementy[0];
                    // On the background element centerX selects a plain fill of x by y pixels in
                    // the foreground colour; otherwise text holds the image path.
                    if (tlo.centerX)
                    {
                        background = new Bitmap(tlo.x, tlo.y);
                        var g = Graphics.FromImage(background);
                        g.FillRectangle(new SolidBrush(tlo.getForeColor()), 0, 0, background.Width, background.Height);
                        g.Dispose();
                    }
                    else
                    {
                        string fileName = tlo.text;
                        if (!File.Exists(fileName)) // względna ścieżka 
                            fileName = Path.Combine(PROCKI.exePath, "STEMPLE", Path.GetFileName(tlo.text));

                        if (File.Exists(fileName))
                        {
                            background = (Bitmap)PROCKI.ImageTo32Bit(PROCKI.ImageFromFile(fileName), PixelFormat.Format32bppArgb, false);
                        }
                        else
                        {
                            // Without an image file the backdrop is semi-transparent white of at
                            // least 16 by 16 pixels, and the clamped size is written back into the
                            // element.
                            if (tlo.x < 16) tlo.x = 16;
                            if (tlo.y < 16) tlo.y = 16;

                            background = new Bitmap(tlo.x, tlo.y);
                            var g = Graphics.FromImage(background);
                            g.FillRectangle(new SolidBrush(Color.FromArgb(200, 255, 255, 255)), 0, 0, background.Width, background.Height);
                            g.Dispose();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
                // Any failure still leaves a 300 by 300 backdrop for render to copy.
                background = new Bitmap(300, 300);
                var g = Graphics.FromImage(background);
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 255, 255, 255)), 0, 0, background.Width, background.Height);
                g.Dispose();
            }
        }

        public Image generuj(string fileName)
        {
            fileName = STEMPEL.findFileName(fileName);
            stempel = new STEMPEL();
            // A file that cannot be loaded yields null, which StempelFromFile passes on.
            if (stempel.LOAD(fileName))
            {
                generateTLO();
                return render();
            }

            return null;
        }
    }

}
