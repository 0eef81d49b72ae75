/*
 * Draws a centered text mark over an image whenever the licence status is anything other than an
 * active trial, and gives a random yes or no answer for the same status. The text comes from
 * ADMIN.PROCKI.decode and is scaled to 90 percent of the target width. Both drawing overloads
 * share the same layout. The Bitmap overload creates and disposes its own Graphics, while the
 * other draws on a Graphics and a size supplied by the caller.
 */
using System;
using System.Drawing;

public class xC45
{
    public static bool prnTcHxC45tA()
    {
        if (REGISTER.LICENCJE.checkCurrentStat() == REGISTER.LICENCJE.STATUS.TrialActive) return true;
        Random r1 = new Random((int)DateTime.Now.Ticks);
        // Outside an active trial the result is false only when the random number is a multiple of
        // 8. That is 32 of the 256 values, or about one call in eight; for example, 40 gives false
        // and 41 gives true.
        if ((r1.Next(256) % 8) != 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public static void cHxC45tA(Graphics g, int w, int h, int rQ)
    {
        if (REGISTER.LICENCJE.checkCurrentStat() == REGISTER.LICENCJE.STATUS.TrialActive) return;
        String text = ADMIN.PROCKI.decode("5245564e54773d3d");
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        System.Drawing.Font f = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold);
        SizeF size = g.MeasureString(text, f);
        // The text is measured at 24 points and the font is grown or shrunk in proportion. For
        // example, text 200 wide with w = 1000 gives scale 4.5 and a 108-point font.
        float scale = w * 0.90F / size.Width;
        f = new System.Drawing.Font("Arial", 24F * scale, System.Drawing.FontStyle.Bold);
        size = g.MeasureString(text, f);
        float x = (w - size.Width) / 2;
        float y = (h - size.Height) / 2;
        if (rQ == 3)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // AddString takes its size in pixels, so the point size is converted using the
            // vertical DPI divided by 72.
            gp.AddString(text, f.FontFamily, (int)f.Style, g.DpiY * f.Size / 72, new PointF(x, y), new StringFormat());
            // When rQ is 3, the outline and fill are both drawn at alpha 96 out of 255, so the
            // mark stays see-through. The outline is red, and its width grows with the scale.
            System.Drawing.Pen p = new Pen(new System.Drawing.SolidBrush(Color.FromArgb(96, 255, 1, 1)), 2F * scale);
            p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            g.DrawPath(p, gp);
            g.DrawString(text, f, new System.Drawing.SolidBrush(Color.FromArgb(96, 1, 1, 1)), x, y);
        }
        else
        {
            // Any other rQ value draws the text once in solid black, with no outline or
            // transparency.
            g.DrawString(text, f, System.Drawing.Brushes.Black, x, y);
        }
    }
    public static void cHxC45tA(System.Drawing.Bitmap image, int rQ)
    {
        if (REGISTER.LICENCJE.checkCurrentStat() == REGISTER.LICENCJE.STATUS.TrialActive) return;
        String text = ADMIN.PROCKI.decode("5245564e54773d3d");
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        System.Drawing.Font f = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold);
        SizeF size = g.MeasureString(text, f);
        float scale = image.Width * 0.90F / size.Width;
        f = new System.Drawing.Font("Arial", 24F * scale, System.Drawing.FontStyle.Bold);
        size = g.MeasureString(text, f);
        float x = (image.Width - size.Width) / 2;
        float y = (image.Height - size.Height) / 2;
        if (rQ == 3)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddString(text, f.FontFamily, (int)f.Style, g.DpiY * f.Size / 72, new PointF(x, y), new StringFormat());
            System.Drawing.Pen p = new Pen(new System.Drawing.SolidBrush(Color.FromArgb(96, 255, 1, 1)), 2F * scale);
            p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            g.DrawPath(p, gp);
            g.DrawString(text, f, new System.Drawing.SolidBrush(Color.FromArgb(96, 1, 1, 1)), x, y);
        }
        else
        {
            g.DrawString(text, f, System.Drawing.Brushes.Black, x, y);
        }
        g.Dispose();
    }
}
