/*
 * Keeps the program-wide stamp settings and their prepared images in static state and puts stamps
 * onto printed page bitmaps. loadStemple and saveStemple move the settings and three flags to and
 * from the configuration section. renderStemple builds one image per setting, overlaying the
 * optional caption. render scales a page onto a white canvas sized in millimetres and draws the
 * stamps with addStempel or addStempelRot. stempelList and stempelImageList are parallel by index,
 * so renderStemple has to run after any change to stempelList and before render.
 */
using ADMIN;
using PDF_Printer3.STEMPLE;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PDF_Printer3.STEMPLE
{
    /// <summary>
    /// One stamp's settings, serialized as part of a list to XML: the image or .STM file,
    /// placement, size as a page percentage and an optional caption.
    /// </summary>
    public class stempelListElement
    {
        public string stempelFileName;

        public StempelLocation stempelLocation = StempelLocation.topRight;
        /// <summary>
        /// Gaps from the page edges, scaled by mmC in addStempel; margPoziomy is the horizontal gap
        /// and margPionowy the vertical one.
        /// </summary>
        public int margPoziomy = 2;
        public int margPionowy = 2;
        /// <summary>
        /// Percentage of the page's shorter side that the stamp's width (portrait) or height
        /// (landscape) is scaled to.
        /// </summary>
        public int maxStempelWidth = 25;
        public bool adText = true;
        public bool adStroke = true;
        public int strokeSize = 4;
        public bool cenrPoziomoText = true;
        public bool cenrPionowoText = true;
        public string text = "  Przykładowy tekst\r\ndodawany do stempla";
        /// <summary>
        /// Caption position in pixels on the stamp image, used for each axis whose centring flag is
        /// off.
        /// </summary>
        public int X = 0;
        public int Y = 103;
        /// <summary>
        /// Parsed by stempelek.fontFromString, which accepts this FontConverter form as well as
        /// name:size:style.
        /// </summary>
        public string textFont = "Arial; 18pt; style=Bold";
        public int textColor = Color.FromName("Black").ToArgb();
        public int textOutlineColor = Color.FromName("White").ToArgb();
        public bool isActive = true;

        public stempelListElement()
        {
            // Deserialization runs this constructor and then overwrites the path with the stored
            // value.
            stempelFileName = Path.Combine(PROCKI.exePath, "STEMPLE", "3 pusty pojedynczy.png");
        }
    }

    public class stempel
    {
        /// <summary>
        /// Slot c holds the rendered image for stempelList[c], or null when it could not be made;
        /// the drawing methods index both lists with the same c.
        /// </summary>
        public static List<stempelListElement> stempelList;
        public static List<Image> stempelImageList;

        /// <summary>
        /// False until loadStemple reads them, passing true as the default for each key.
        /// </summary>
        public static bool useStempel = false;
        public static bool rotateBitmaps = false;
        public static bool stempelAfterRotate = false;

        /// <summary>
        /// Missing lists are created without touching existing ones; clear also disposes every
        /// image and empties the settings list.
        /// </summary>
        public static void initLists(bool clear = false)
        {
            if (stempelImageList == null)
                stempelImageList = new List<Image>();
            
            if (stempelList == null)
                stempelList = new List<stempelListElement>();

            if (clear)
            {
                clearImages();
                stempelList.Clear();
            }
        }

        public static void clearImages()
        {
            initLists();
            if (stempelImageList.Count > 0)
            {
                int c = 0;
                // Each image is disposed and its slot nulled; a throwing Dispose is ignored so the
                // rest are still released.
                while (c < stempelImageList.Count)
                {
                    try
                    {
                        if (stempelImageList[c] != null)
                            stempelImageList[c].Dispose();
                    }
                    catch
                    {
                    }
                    stempelImageList[c] = null;
                    c++;
                }
                stempelImageList.Clear();
            }
        }

        /// <summary>
        /// Załaduj stemple z pliku ustawień
        /// </summary>
        /// <returns></returns>
        public static bool loadStemple()
        {
            try
            {
                initLists();

                string xml = "";

                useStempel = Config.ReadBoolValue(FormMain.section, "useStempel", true);
                rotateBitmaps = Config.ReadBoolValue(FormMain.section, "rotateBitmaps", true);
                stempelAfterRotate = Config.ReadBoolValue(FormMain.section, "stempelAfterRotate", true);

                // When the configured list is empty, default.stmxml under exePathB is tried, and
                // any error reading it leaves xml empty.
                xml = Config.ReadMultiLineValue(FormMain.section, "stempelList", xml);

                if (string.IsNullOrEmpty(xml))
                {
                    try
                    {
                        var fileN = PROCKI.exePathB + "default.stmxml";
                        if (File.Exists(fileN))
                            xml = File.ReadAllText(fileN);
                    }
                    catch { }
                }

                // True only when XML was found and deserialized; the list is replaced wholesale,
                // so existing images no longer line up with it until renderStemple runs again.
                if (!string.IsNullOrWhiteSpace(xml))
                {
                    stempelList = (List<stempelListElement>)PROCKI.XmlToObject(typeof(List<stempelListElement>), xml);
                    if (stempelList.Count > 0)
                        for (int c = 0; c < stempelList.Count; c++)
                        {
                            // The three strings are stored in StringFromNonPrintingChars form and
                            // converted back here; saveStemple, stempletoXML and XMLtostemple
                            // apply the same pair.
                            stempelList[c].text = PROCKI.StringToNonPrintingChars(stempelList[c].text);
                            stempelList[c].stempelFileName = PROCKI.StringToNonPrintingChars(stempelList[c].stempelFileName);
                            stempelList[c].textFont = PROCKI.StringToNonPrintingChars(stempelList[c].textFont);
                        }
                    return true;
                }
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            return false;
        }

        /// <summary>
        /// Generuj obrazy stempli z listy stempelek
        /// </summary>
        /// <returns></returns>
        public static bool renderStemple()
        {
            try
            {
                initLists();
                // One entry is added per setting in order, so the image list ends up exactly as
                // long as stempelList.
                clearImages();
                bool itsOK = true;
                foreach (var stp in stempelList)
                {
                    Image imStp = STEMPEL.StempelFromFile(stp.stempelFileName);

                    if (imStp != null)
                    {
                        if (stp.adText)
                        {
                            Graphics g = Graphics.FromImage(imStp);

                            g.CompositingQuality = CompositingQuality.HighQuality;
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                            int x = stp.X, y = stp.Y;
                            Font fnt = stempelek.fontFromString(stp.textFont);
                            float Fx = -1, Fy = -1;
                            // Text is measured only when an axis is centred; otherwise Fx and Fy
                            // stay -1 and are not read.
                            if (stp.cenrPoziomoText || stp.cenrPionowoText)
                            {
                                var sf = g.MeasureString(stp.text, fnt);
                                Fx = sf.Width;
                                Fy = sf.Height;
                            }

                            if (stp.cenrPoziomoText) //wyśrodkowanie tekstu na stemplu
                            {
                                // The cast comes before the division, so this is integer division:
                                // a 400 px image and 150.7 px text give (int)249.3 = 249, then
                                // 124.
                                x = (int)(imStp.Width - Fx) / 2;
                            }

                            if (stp.cenrPionowoText)
                            {
                                y = (int)(imStp.Height - Fy) / 2;
                            }

                            if (!stp.adStroke)
                                using (var textBrush = new SolidBrush(Color.FromArgb(stp.textColor)))
                                    g.DrawString(stp.text, fnt, textBrush, x, y);
                            else
                            {
                                var GP = new GraphicsPath();
                                var format = new StringFormat();
                                // As in stempelGenerator2.render: points become pixels via DpiY /
                                // 72, and the path is stroked with round joins, then filled.
                                GP.AddString(stp.text, fnt.FontFamily, (int)fnt.Style, g.DpiY * fnt.Size / 72, new Point(x, y), format);
                                var pen = new Pen(Color.FromArgb(stp.textOutlineColor), stp.strokeSize);
                                pen.LineJoin = LineJoin.Round;
                                var brush = new SolidBrush(Color.FromArgb(stp.textColor));

                                g.DrawPath(pen, GP);
                                g.FillPath(brush, GP);
                                GP.Dispose(); format.Dispose(); pen.Dispose(); brush.Dispose();
                            }
                            fnt.Dispose();
                            g.Dispose();
                        }
                        stempelImageList.Add(imStp);
                    }
                    else
                    {
                        itsOK = false;
                        // The null placeholder keeps stamp c matched with setting c; the result is
                        // then false.
                        stempelImageList.Add(null);
                    }
                }
                // checkStempelImages fails for an empty settings list, so with no stamps the
                // result is false.
                itsOK = itsOK && checkStempelImages();

                return itsOK;

            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            return false;
        }
        /// <summary>
        /// Sprawdź czy obrazy stempli są załadowane i czy nie ma jakiś nieistniejących plików
        /// </summary>
        /// <returns></returns>
        public static bool checkStempelImages()
        {
            initLists();
            // Requires at least one setting and no null entry in stempelImageList; the two lengths
            // are not compared.
            if (stempelList != null && stempelList.Count > 0)
            {
                foreach (var im in stempelImageList)
                    if (im == null) return false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Zapisz stemple z listy stempelList do pliku "ustawień" pdf printera.
        /// </summary>
        /// <returns></returns>
        public static bool saveStemple()
        {
            try
            {
                initLists();
                // The three flags are written first, then the list as multi-line XML, with strings
                // in stored form only while serializing.
                if (stempelList.Count > 0)
                    for (int c = 0; c < stempelList.Count; c++)
                    {
                        stempelList[c].text = PROCKI.StringFromNonPrintingChars(stempelList[c].text);
                        stempelList[c].stempelFileName = PROCKI.StringFromNonPrintingChars(stempelList[c].stempelFileName);
                        stempelList[c].textFont = PROCKI.StringFromNonPrintingChars(stempelList[c].textFont);
                    }

                Config.WriteValue(FormMain.section, "useStempel", useStempel);
                Config.WriteValue(FormMain.section, "rotateBitmaps", rotateBitmaps);
                Config.WriteValue(FormMain.section, "stempelAfterRotate", stempelAfterRotate);
                var xml = PROCKI.ObjectToXML(typeof(List<stempelListElement>), stempelList);
                Config.WriteMultiLineValue(FormMain.section, "stempelList", xml);

                if (stempelList.Count > 0)
                    for (int c = 0; c < stempelList.Count; c++)
                    {
                        stempelList[c].text = PROCKI.StringToNonPrintingChars(stempelList[c].text);
                        stempelList[c].stempelFileName = PROCKI.StringToNonPrintingChars(stempelList[c].stempelFileName);
                        stempelList[c].textFont = PROCKI.StringToNonPrintingChars(stempelList[c].textFont);
                    }

                return true;
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            return false;
        }

        public static float screenDpi = 96;//96.008786 (mierzone linijką)
        public static int marginesy = 20;

        /// <summary>
        /// Static page size in millimetres read by addStempel and addStempelRot to scale margins;
        /// starts at 0, and render's same-named parameters do not assign it.
        /// </summary>
        public static int mmW = 0, mmH = 0;

        

        /// <summary>
        /// Draws each selected stamp turned 270 degrees onto a page that render itself turned 270
        /// degrees. The stamp keeps its orientation relative to the original landscape page. In
        /// this frame the drawn width is the scaled height Y and the drawn height the scaled width
        /// X.
        /// </summary>
        public static void addStempelRot(Graphics g, int bW, int bH, bool mirror, bool additional, bool hideActive)
        {
            if (!useStempel) return;
            if (stempelList == null || stempelList.Count == 0) return;
            if (stempelImageList == null || stempelImageList.Count == 0) return;

            // stempelImageList[c] is read for each c of stempelList, so the image list must be at
            // least as long; renderStemple keeps them equal.
            for (int c = 0; c < stempelList.Count; c++)
            {
                var sl = stempelList[c];
                // additional also draws inactive stamps; hideActive then drops the active ones, so
                // both together draw only the inactive stamps.
                bool use = sl.isActive | additional;
                if (hideActive) if (sl.isActive) use = false;
                if (use)
                {
                    if (stempelImageList[c] != null)
                    {
                        // Rotating a copy leaves the shared image upright for later pages; the
                        // copy is disposed after drawing.
                        Bitmap stemp = new Bitmap(stempelImageList[c]);
                        stemp.RotateFlip(RotateFlipType.Rotate270FlipNone);

                        // mmC is bitmap pixels per pixel of a screenDpi rendering of an mmW-wide
                        // page: 210 mm at 96 DPI gives resW 793, so a 1653 px bitmap gives mmC ≈
                        // 2.08 and a margin of 2 becomes 4 px.
                        float resW = (int)(mmW / 25.4 * screenDpi);
                        float mmC = bW / resW;

                        int margT = (int)(sl.margPionowy * mmC);
                        int margL = (int)(sl.margPoziomy * mmC);
                        
                        // ==================
                        //ResizeStempel
                        double ratioX = 1f;
                        int W = bW;
                        int H = bH;
                        int X = stempelImageList[c].Width;
                        int Y = stempelImageList[c].Height;
                        // The stamp keeps its aspect ratio: with W 1653 and 25 %, the target is
                        // 413.25, so an 800 x 600 image gets ratio 1.936 and becomes 413 x 309.
                        if (W < H) // portret
                        {
                            double marginWS = W * ((double)sl.maxStempelWidth / 100);
                            ratioX = X / marginWS;
                            X = (int)(X / ratioX);
                            Y = (int)(Y / ratioX);
                        }
                        else //landscape
                        {
                            double marginHS = H * ((double)sl.maxStempelWidth / 100);
                            ratioX = Y / marginHS;
                            X = (int)(X / ratioX);
                            Y = (int)(Y / ratioX);
                        }

                        int posX = W - X - margL;
                        int posY = margT;

                        var location = sl.stempelLocation;
                        // Only left and right are swapped; centre locations stay, and the swap
                        // happens before positions are computed.
                        if (mirror)
                        {
                            switch (location)
                            {
                                case StempelLocation.topRight:      location = StempelLocation.topLeft; break;
                                case StempelLocation.middleRight:   location = StempelLocation.middleLeft; break;
                                case StempelLocation.bottomRight:   location = StempelLocation.bottomLeft; break;
                                case StempelLocation.topLeft:       location = StempelLocation.topRight; break;
                                case StempelLocation.middleLeft:    location = StempelLocation.middleRight; break;
                                case StempelLocation.bottomLeft:    location = StempelLocation.bottomRight; break;
                            }
                        }

                        // In the rotated frame left locations sit at the right edge and right
                        // locations at the left edge, with margT as the gap; top, middle and
                        // bottom move along the vertical axis using margL and the height X.
                        switch (location)
                        {
                            case StempelLocation.topLeft:
                            case StempelLocation.middleLeft:
                            case StempelLocation.bottomLeft:
                                posX = W - Y - margT;
                                break;
                            case StempelLocation.topRight:
                            case StempelLocation.middleRight:
                            case StempelLocation.bottomRight:
                                posX = margT;
                                break;
                            case StempelLocation.topCenter:
                            case StempelLocation.middleCenter:
                            case StempelLocation.bottomCenter:
                                posX = (W - Y) / 2;
                                break;
                        }

                        switch (location)
                        {
                            case StempelLocation.topLeft:
                            case StempelLocation.topCenter:
                            case StempelLocation.topRight:
                                posY = margL;
                                break;

                            case StempelLocation.middleLeft:
                            case StempelLocation.middleCenter:
                            case StempelLocation.middleRight:
                                posY = (H - X) / 2;
                                break;

                            case StempelLocation.bottomLeft:
                            case StempelLocation.bottomCenter:
                            case StempelLocation.bottomRight:
                                posY = H - X - margL;
                                break;
                        }

                        // Width and height are passed as Y and X because the copy was rotated.
                        g.DrawImage(stemp, posX, posY, Y, X);
                        stemp.Dispose();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Draws each selected stamp unrotated at its configured location, scaled as in
        /// addStempelRot, with X and Y as drawn width and height.
        /// </summary>
        public static void addStempel(Graphics g, int bW, int bH, bool mirror, bool additional, bool hideActive)
        {
            if (!useStempel) return;
            if (stempelList == null || stempelList.Count == 0) return;
            if (stempelImageList == null || stempelImageList.Count == 0) return;

            for (int c = 0; c < stempelList.Count; c++)
            {
                var sl = stempelList[c];
                bool use = sl.isActive | additional;
                if (hideActive) if (sl.isActive) use = false;
                if (use)
                {
                    if (stempelImageList[c] != null)
                    {
                        float resW = (int)(mmW / 25.4 * screenDpi);
                        float mmC = bW / resW;

                        int margT = (int)(sl.margPionowy * mmC);
                        int margL = (int)(sl.margPoziomy * mmC);

                        // ==================
                        //ResizeStempel
                        double ratioX = 1f;
                        int W = bW;
                        int H = bH;
                        int X = stempelImageList[c].Width;
                        int Y = stempelImageList[c].Height;
                        if (W < H) // portret
                        {
                            double marginWS = W * ((double)sl.maxStempelWidth / 100);
                            ratioX = X / marginWS;
                            X = (int)(X / ratioX);
                            Y = (int)(Y / ratioX);
                        }
                        else //landscape
                        {
                            double marginHS = H * ((double)sl.maxStempelWidth / 100);
                            ratioX = Y / marginHS;
                            X = (int)(X / ratioX);
                            Y = (int)(Y / ratioX);
                        }

                        // Top-right is the starting position, kept for any location the switches
                        // below do not list.
                        int posX = W - X - margL;
                        int posY = margT;

                        var location = sl.stempelLocation;
                        if (mirror)
                        {
                            switch (location)
                            {
                                case StempelLocation.topRight:      location = StempelLocation.topLeft; break;
                                case StempelLocation.middleRight:   location = StempelLocation.middleLeft; break;
                                case StempelLocation.bottomRight:   location = StempelLocation.bottomLeft; break;
                                case StempelLocation.topLeft:       location = StempelLocation.topRight; break;
                                case StempelLocation.middleLeft:    location = StempelLocation.middleRight; break;
                                case StempelLocation.bottomLeft:    location = StempelLocation.bottomRight; break;
                            }
                        }

                        switch(location)
                        {
                            case StempelLocation.topRight:
                            case StempelLocation.middleRight:
                            case StempelLocation.bottomRight:
                                // Both sides use the horizontal margin as the gap from their edge.
                                posX = W - X - margL;
                                break;
                            case StempelLocation.topCenter:
                            case StempelLocation.middleCenter:
                            case StempelLocation.bottomCenter:
                                posX = (W - X) / 2;
                                break;
                            case StempelLocation.topLeft:
                            case StempelLocation.middleLeft:
                            case StempelLocation.bottomLeft:
                                posX = margL;
                                break;
                        }

                        switch (location)
                        {
                            case StempelLocation.topLeft:
                            case StempelLocation.topCenter:
                            case StempelLocation.topRight:
                                posY = margT;
                                break;
                            
                            case StempelLocation.middleLeft:
                            case StempelLocation.middleCenter:
                            case StempelLocation.middleRight:
                                // Middle locations centre vertically: H 2338 and a 309 px stamp
                                // give (2338 - 309) / 2 = 1014.
                                posY = (H - Y) / 2;
                                break;
                            
                            case StempelLocation.bottomLeft:
                            case StempelLocation.bottomCenter:
                            case StempelLocation.bottomRight:
                                posY = H - Y - margT;
                                break;
                        }

                        // The shared image is drawn directly, scaled to X by Y, so it is not
                        // disposed here.
                        g.DrawImage(stempelImageList[c], posX, posY, X, Y);
                    }
                }
            }
        }

        /// <summary>
        /// Fits a page image onto a new white canvas sized from millimetres at resDpi, with 0
        /// meaning 200, and top-aligns it before stamping. RotateFlip changes the caller's image in
        /// place, and parity is passed on as the mirror flag.
        /// </summary>
        public static Image render(Image image, int mmW, int mmH, int resDpi, bool HQ, bool flip, bool additional, bool hideActive, bool parity)
        {
            bool rotated = false;
            if (resDpi == 0) resDpi = 200;
            // przeliczenie wymiarów strony w mm na piaksele przy określonej rozdzielczości obrazu
            int W = (int)(mmW / 25.4 * resDpi);
            // 210 x 297 mm at 200 DPI gives 1653 x 2338 px.
            int H = (int)(mmH / 25.4 * resDpi);

            // alokacja pamięci na nowy bitmap
            Bitmap input = new Bitmap(W, H, PixelFormat.Format32bppArgb);

            //jak jest landscape to obracamy obrazek
            if (rotateBitmaps && image.Width > image.Height)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                // Recorded so the stamp step can choose between addStempel and addStempelRot.
                rotated = true;
            }

            if (flip)
            {
                // A 180-degree turn applied after, and independent of, the optional rotation.
                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }

            Graphics g = Graphics.FromImage(input);
            if (HQ)
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
            }

            g.FillRectangle(Brushes.White, 0, 0, input.Width, input.Height);
            double ratio = (double)image.Width / image.Height;

            // dopasowanie obrazu do kanwy z zachowaniem proporcji
            int X = W;
            // Fitting starts at full width and falls back to full height on overflow: ratio 0.8 on
            // 1653 x 2338 gives 1653 x 2066, while ratio 0.5 first gives 3306 high, then 1169 x
            // 2338.
            int Y = Convert.ToInt32(X / ratio);
            if (Y > H)
            {
                Y = H;
                X = Convert.ToInt32(Y * ratio);
            }
            if (X > W) X = W;

            // Centred horizontally: X 1169 on width 1653 gives x0 = 242.
            int x0 = (input.Width - X) / 2;
            int y0 = 0;

            g.DrawImage(image, x0, y0, X, Y);

            xC45.cHxC45tA(input, 3);

            if (useStempel)
            {
                // For a rotated page, stempelAfterRotate places stamps in the upright frame of the
                // output; otherwise addStempelRot places them relative to the original landscape
                // layout.
                if (rotated)
                {
                    if (stempelAfterRotate)
                        addStempel(g, input.Width, input.Height, parity, additional, hideActive);
                    else
                        addStempelRot(g, input.Width, input.Height, parity, additional, hideActive);
                }
                else
                {
                    addStempel(g, input.Width, input.Height, parity, additional, hideActive);
                }
            }

            g.Dispose();
            return input;
        }
        // XML
        public static string stempletoXML()
        {
            string xml = "";
            if (stempelList.Count > 0)
                for (int c = 0; c < stempelList.Count; c++)
                {
                    stempelList[c].text = PROCKI.StringFromNonPrintingChars(stempelList[c].text);
                    stempelList[c].stempelFileName = PROCKI.StringFromNonPrintingChars(stempelList[c].stempelFileName);
                    stempelList[c].textFont = PROCKI.StringFromNonPrintingChars(stempelList[c].textFont);
                }

            xml = PROCKI.ObjectToXML(typeof(List<stempelListElement>), stempelList);

            if (stempelList.Count > 0)
                for (int c = 0; c < stempelList.Count; c++)
                {
                    stempelList[c].text = PROCKI.StringToNonPrintingChars(stempelList[c].text);
                    stempelList[c].stempelFileName = PROCKI.StringToNonPrintingChars(stempelList[c].stempelFileName);
                    stempelList[c].textFont = PROCKI.StringToNonPrintingChars(stempelList[c].textFont);
                }
            return xml;
        }
        /// <summary>
        /// Like loadStemple, this replaces stempelList without rebuilding stempelImageList.
        /// </summary>
        public static void XMLtostemple(string XML)
        {
            stempelList = (List<stempelListElement>)PROCKI.XmlToObject(typeof(List<stempelListElement>), XML);
            if (stempelList.Count > 0)
                for (int c = 0; c < stempelList.Count; c++)
                {
                    stempelList[c].text = PROCKI.StringToNonPrintingChars(stempelList[c].text);
                    stempelList[c].stempelFileName = PROCKI.StringToNonPrintingChars(stempelList[c].stempelFileName);
                    stempelList[c].textFont = PROCKI.StringToNonPrintingChars(stempelList[c].textFont);
                }
        }
    }
}
