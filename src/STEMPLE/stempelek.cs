/*
 * Describes one stamp part, text or background, with position, centring, outline, ARGB-integer
 * colours and a string font, so the element serializes to XML as plain fields. The colour and font
 * accessors convert these stored forms to and from System.Drawing objects, and fontFromString
 * always returns some font.
 */
using ADMIN;
using System;
using System.Drawing;

namespace PDF_Printer3.STEMPLE
{
    // Jeden element robiący stempel
    // np. tło, tekst, itp
    public class stempelek
    {
        /// <summary>
        /// -1 marks an element not yet numbered; STEMPEL.enumerateList sets it to the list index.
        /// </summary>
        public int ID = -1;

        /// <summary>
        /// For TLO elements text is the background image path and centerX selects a plain fill of x
        /// by y pixels, as read by generateTLO.
        /// </summary>
        public elType typ = elType.TEKST;

        public string text;
        public bool centerX = false;
        public bool centerY = false;
        public int x;
        public int y;
        public bool addOutline = false;
        public int stroke = 2;

        public int _foreColor = Color.FromArgb(255, 0, 0, 0).ToArgb();
        /// <summary>
        /// ARGB 0 is fully transparent, so outlines stay invisible until a colour is set.
        /// </summary>
        public int _outlineColor = Color.FromArgb(0).ToArgb();

        public Color getForeColor()
        {
            return Color.FromArgb(_foreColor);
        }

        public void setForeColor(Color c)
        {
            _foreColor = c.ToArgb();
        }

        public Color getOutlineColor()
        {
            return Color.FromArgb(_outlineColor);
        }

        public void setOutlineColor(Color c)
        {
            _outlineColor = c.ToArgb();
        }

        /// <summary>
        /// name:size:style, with style the integer FontStyle value.
        /// </summary>
        public string _font = "Arial:12:0";

        public Font getFont()
        {
            return fontFromString(_font);
        }

        /// <summary>
        /// Tries three forms in turn; an empty string or failure of all three gives Arial 16 pt
        /// Regular.
        /// </summary>
        public static Font fontFromString(string _font)
        {
            try
            {
                if (!string.IsNullOrEmpty(_font))
                {
                    string[] tab = _font.Split(':');
                    int i;
                    float f;
                    // Arial:12:1 gives Arial 12 pt Bold; the size is cast to int, so fractions are
                    // dropped.
                    if (tab.Length == 3 && int.TryParse(tab[2], out i) && float.TryParse(tab[1], out f))
                    {
                        return new Font(tab[0], (int)f, (FontStyle)i);
                    }
                    else
                    {
                        try
                        {
                            FontConverter _fc = new FontConverter();
                            // The FontConverter form, e.g. Arial; 18pt; style=Bold, parsed after
                            // ConvDotToDecimalSep; the rebuilt Font has its size truncated to an
                            // int.
                            Font cf = _fc.ConvertFromString(PROCKI.ConvDotToDecimalSep(_font)) as Font;
                            return new Font(cf.FontFamily, (int)cf.Size, cf.Style);
                        }
                        catch
                        {
                            try
                            {
                                // Last resort: name defaults to Arial, an unparsable size to 16,
                                // and the style combines each of bold, italic, underline and
                                // strikeout found in the third part, ignoring case.
                                string[] tab2 = _font.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                if (tab2 != null)
                                {
                                    string fontName = "Arial";
                                    if (tab2.Length > 0)
                                        fontName = tab2[0];

                                    float fontSize = 16;
                                    if (tab2.Length > 1)
                                        if (!float.TryParse(PROCKI.ConvDotToDecimalSep(tab2[1]), out fontSize))
                                            fontSize = 16;

                                    FontStyle fontStyle = FontStyle.Regular;
                                    if (tab2.Length > 2)
                                    {
                                        var style = tab2[2].ToLower();
                                        if (style.IndexOf("bold") > -1) fontStyle |= FontStyle.Bold;
                                        if (style.IndexOf("italic") > -1) fontStyle |= FontStyle.Italic;
                                        if (style.IndexOf("underline") > -1) fontStyle |= FontStyle.Underline;
                                        if (style.IndexOf("strikeout") > -1) fontStyle |= FontStyle.Strikeout;
                                    }

                                    return new Font(fontName, fontSize, fontStyle, GraphicsUnit.Point);
                                }
                            }
                            catch(Exception ex)
                            {
                                Log.AddException(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            return new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        /// setFont therefore stores fonts in the FontConverter form, not name:size:style.
        /// </summary>
        public static string fontToString(Font value)
        {
            FontConverter fc = new FontConverter();
            return fc.ConvertToString(value);
        }


        public void setFont(Font value)
        {
            _font = fontToString(value);
        }

        public stempelek()
        {
            ID = -1;
            typ = elType.TEKST;
        }

        /// <summary>
        /// ID stays -1 from the field initializer.
        /// </summary>
        public stempelek(elType TYP)
        {
            typ = TYP;
        }

        public stempelek(int ID, elType TYP)
        {
            typ = TYP;
            this.ID = ID;
        }

        public stempelek(int ID, elType TYP, string text)
        {
            typ = TYP;
            this.ID = ID;
            this.text = text;
        }

        public override string ToString()
        {
            if (text != null)
            {
                // Backgrounds show as [TŁO] plus the bare file name; null text gives an empty
                // string.
                return (typ == elType.TEKST) ? text : "[TŁO] " + System.IO.Path.GetFileName(text);
            }
            return "";
        }

        public stempelek Clone()
        {
            // The copy always has ID -1 and type TEKST, so STEMPEL.insertOrUpdate appends it as a
            // new element.
            stempelek obj = new stempelek(-1, elType.TEKST, text);
            obj.addOutline = addOutline;
            obj.centerX = centerX;
            obj.centerY = centerY;
            obj.stroke = stroke;
            obj.x = x;
            obj.y = y;
            obj._font = _font;
            obj._foreColor = _foreColor;
            obj._outlineColor = _outlineColor;
            obj.text = text;

            return obj;
        }
    }
}
