// Stand-in for the maker's shared library (namespace ADMIN): settings (INIT), the INI config, the log,
// helper procedures (PROCKI), font sizes and message boxes. Only the members that the program calls.
// Config and Log are in Config.cs, the dialogs in Dialogs.cs and PrintRegister.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ADMIN
{
    public static class INIT
    {
        public static int MinPassLength;
        public static bool AllowSaveFormSize, USELogs, USEConfig, RunWithWindows, disablePremamentToTray, RunMinimizedToTray,
            MinimizeToTray, IsConfigEncrypted, AllowConfigNotEncrypted, CatchCriticalException, autoClose, customMessageBoxes,
            messageBoxesToLog, disablePremamentUseDB, UseDB, DBCheckAuthority, AllowRememberMe, preventMultiRuns;
        public static int WaitAfterRun, autoCloseTime, stepsSpeed;
        public static string defaultDBName, splashHeader, splashProgramName, splashAdditionalInfo, splashCopyright;
        public static void CheckTray(Form form) { } // no tray icon on this platform
        public static void Exit() { Exit(false); }
        public static void Exit(bool force) { UNLOAD(); Environment.Exit(0); }
        /// <summary>Saves the config and drops its cache (the next access reads the file again).</summary>
        public static void UNLOAD() { Config.Unload(); }
    }

    public static class PROCKI
    {
        static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        public static string exePath { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, '/'); } }
        public static string exePathB { get { return addFolderSeparator(exePath); } }
        /// <summary>ProgramConfig's temp folder, else PDF_Printer3 under the system temp folder.</summary>
        public static string tempPath
        {
            get
            {
                string t = Config.ReadValue("ProgramConfig", "tempPath", "");
                return string.IsNullOrWhiteSpace(t) ? defaultTempPath : t;
            }
        }
        internal static string defaultTempPath { get { return Path.Combine(Path.GetTempPath(), "PDF_Printer3"); } }
        public static string addFolderSeparator(string path)
        {
            if (string.IsNullOrEmpty(path) || path.EndsWith(Path.DirectorySeparatorChar.ToString())) return path;
            return path + Path.DirectorySeparatorChar;
        }

        static XmlSerializer Serializer(Type t)
        {
            lock (serializers)
            {
                XmlSerializer s;
                if (!serializers.TryGetValue(t, out s)) serializers[t] = s = new XmlSerializer(t);
                return s;
            }
        }
        public static string ObjectToXML(object o) { return ObjectToXML(o.GetType(), o); }
        public static string ObjectToXML(Type t, object o)
        {
            using (var w = new StringWriter()) { Serializer(t).Serialize(w, o); return w.ToString(); }
        }
        public static object XmlToObject(Type t, string xml)
        {
            using (var r = new StringReader(xml)) return Serializer(t).Deserialize(r);
        }

        /// <summary>Turns the escapes of StringFromNonPrintingChars back into CR, LF and tab.</summary>
        public static string StringToNonPrintingChars(string s)
        {
            return s == null ? null : s.Replace("#13;", "\r").Replace("#10;", "\n").Replace("#9;", "\t");
        }
        /// <summary>Turns CR, LF and tab into printable escapes (kept intact by XML and INI files).</summary>
        public static string StringFromNonPrintingChars(string s)
        {
            return s == null ? null : s.Replace("\r", "#13;").Replace("\n", "#10;").Replace("\t", "#9;");
        }

        /// <summary>Loads an image without keeping the file locked; null when the file is no image.</summary>
        public static Image ImageFromFile(string file)
        {
            try { return Image.FromStream(new MemoryStream(File.ReadAllBytes(file))); }
            catch { return null; }
        }
        public static Image ImageTo32Bit(Image img, PixelFormat format, bool dispose)
        {
            if (img == null) return null;
            var b = new Bitmap(img.Width, img.Height, format);
            if (img.HorizontalResolution > 0 && img.VerticalResolution > 0) b.SetResolution(img.HorizontalResolution, img.VerticalResolution);
            using (Graphics g = Graphics.FromImage(b)) g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
            if (dispose) img.Dispose();
            return b;
        }
        public static void SaveImageAsPNG(Image img, string file) { img.Save(file, ImageFormat.Png); }
        public static void SaveImageAsJPEG(Image img, string file, int quality)
        {
            foreach (ImageCodecInfo c in ImageCodecInfo.GetImageEncoders())
                if (c.FormatID == ImageFormat.Jpeg.Guid)
                {
                    using (var p = new EncoderParameters(1))
                    {
                        p.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                        img.Save(file, c, p);
                    }
                    return;
                }
            img.Save(file, ImageFormat.Jpeg);
        }
        /// <summary>Opens the folder (the file's folder for a file) with xdg-open where it exists.</summary>
        public static void ShowInExplorer(string path, bool isFile, bool isFolder)
        {
            try
            {
                string folder = isFile ? Path.GetDirectoryName(path) : path;
                foreach (string d in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                    if (d != "" && File.Exists(Path.Combine(d, "xdg-open")))
                    {
                        Process.Start(new ProcessStartInfo(Path.Combine(d, "xdg-open"), "\"" + folder + "\"") { UseShellExecute = false });
                        return;
                    }
            }
            catch (Exception ex) { Log.AddException(ex); }
        }
        public static string[] Split(string s, string separator)
        {
            return (s ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }
        public static string ConvDotToDecimalSep(string s)
        {
            return s == null ? null : s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
        public static string removeAllBackSlashes(string s) { return s?.Replace("\\", ""); }
        public static string removeAllSlashes(string s) { return s?.Replace("/", ""); }
        public static string removeAllSpaces(string s) { return s?.Replace(" ", ""); }
        /// <summary>Keeps only ASCII letters, digits, '.' and '-'.</summary>
        public static string removeBadChars(string s)
        {
            if (s == null) return null;
            var sb = new StringBuilder();
            foreach (char c in s)
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-') sb.Append(c);
            return sb.ToString();
        }

        // Window sizes: section "FormSize", key = form name, value "width;height;state".
        static bool saveSizes { get { return INIT.AllowSaveFormSize && Config.ReadBoolValue("ProgramConfig", "saveFormSize", true); } }
        static string sizeKey(Form f) { return string.IsNullOrEmpty(f.Name) ? f.GetType().Name : f.Name; }
        public static void loadFormSize(Form f)
        {
            if (!saveSizes) return;
            string[] v = Config.ReadValue("FormSize", sizeKey(f), "").Split(';');
            int w, h, s;
            if (v.Length < 3 || !int.TryParse(v[0], out w) || !int.TryParse(v[1], out h) || !int.TryParse(v[2], out s) || w <= 0 || h <= 0) return;
            f.Size = new Size(Math.Max(w, f.MinimumSize.Width), Math.Max(h, f.MinimumSize.Height));
            if (s == (int)FormWindowState.Maximized) f.WindowState = FormWindowState.Maximized;
        }
        public static void saveFormSize(Form f)
        {
            if (!saveSizes) return;
            Size size = f.WindowState == FormWindowState.Normal ? f.Size : f.RestoreBounds.Size;
            if (size.Width <= 0 || size.Height <= 0) return;
            int s = f.WindowState == FormWindowState.Maximized ? (int)FormWindowState.Maximized : (int)FormWindowState.Normal;
            Config.WriteValue("FormSize", sizeKey(f), size.Width + ";" + size.Height + ";" + s);
        }
        public static void loadFormSizeAndLog(Form f, Log.Event e) { Log.Add(f, e); loadFormSize(f); }
        public static void saveFormSizeAndLog(Form f, Log.Event e) { Log.Add(f, e); saveFormSize(f); }
        /// <summary>No decoder exists here (DEVELOPERS.md): the argument comes back unchanged.</summary>
        public static string decode(string s) { return s; }
    }

    public static class FontSizes
    {
        public static int textFontSize, gridFontSize, buttonFontSize, boxFontSize;
        static int defText, defGrid, defButton, defBox;
        const string Section = "FontSizes";

        public static void LOAD_DEFAULTS()
        {
            defText = textFontSize; defGrid = gridFontSize; defButton = buttonFontSize; defBox = boxFontSize;
        }
        public static void LOAD()
        {
            textFontSize = Config.ReadIntValue(Section, "textFontSize", defText);
            gridFontSize = Config.ReadIntValue(Section, "gridFontSize", defGrid);
            buttonFontSize = Config.ReadIntValue(Section, "buttonFontSize", defButton);
            boxFontSize = Config.ReadIntValue(Section, "boxFontSize", defBox);
        }
        public static void setFormFontSize(Form form, IContainer components) { setFormFontSize(form, components, false, false, false); }
        public static void setFormFontSize(Form form, IContainer components, bool a, bool b, bool c)
        {
            foreach (Control x in form.Controls) setFont(x);
            if (components != null)
                foreach (IComponent x in components.Components)
                    if (x is ContextMenuStrip) setFont((Control)x);
        }
        static void setFont(Control x)
        {
            int size = x is ButtonBase ? buttonFontSize
                : x is DataGridView || x is ListView ? gridFontSize
                : x is TextBoxBase || x is ComboBox || x is ListBox || x is UpDownBase ? boxFontSize
                : textFontSize;
            if ("FontSize-1".Equals(x.Tag)) size--;
            if (size > 0 && !(x is ContainerControl cc && cc.AutoScaleMode == AutoScaleMode.Font) && x.Font.Size != size) x.Font = new Font(x.Font.FontFamily, size, x.Font.Style);
            foreach (Control y in x.Controls) setFont(y);
        }
    }

    public static class MessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (INIT.messageBoxesToLog) Log.Write("MessageBox " + caption + ": " + text);
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        }
        public static void ShowError(Exception ex) { ShowError(ex.Message); }
        public static void ShowError(string text) { Show(text, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static void ShowWarning(string text) { Show(text, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }

    public enum FastQuestionResult { RESULT1, RESULT2, RESULT3 }
    public enum IloscPrzyciskow { _1 = 1, Dwa_przyciski = 2 }
    public enum ImageType { NoImage, Question_marks, Yellow_warning, Error, OPEN, ADMIN_Cancel, ADMIN_Sign }

    /// <summary>A question with up to three buttons laid out right to left (button 1 is the rightmost);
    /// the result names the button pressed. Button images are left out.</summary>
    public static class FastQuestion
    {
        public static FastQuestionResult Show(string text, string title, ImageType image, IloscPrzyciskow buttons,
            ImageType image1, ImageType image2, ImageType image3, string text1, string text2, string text3)
        {
            using (var f = new FastQuestionForm(text, title, image, buttons, text1, text2, text3))
            {
                f.ShowDialog();
                return f.Result;
            }
        }
        public static FastQuestionResult ShowQuestion(string text, string title, ImageType image, IloscPrzyciskow buttons,
            string text1, string text2, string text3)
        { return Show(text, title, image, buttons, ImageType.NoImage, ImageType.NoImage, ImageType.NoImage, text1, text2, text3); }
    }
}

namespace ADMIN.Properties
{
    public static class Resources
    {
        /// <summary>
        /// Both properties here return a new blank 16 by 16 bitmap on every access, where a
        /// generated resources class returns the picture stored in the library's resources.
        /// </summary>
        public static Bitmap Very_Small_Symbol_Delete => new Bitmap(16, 16);
        public static Bitmap Very_Small_Symbol_Exclamati => new Bitmap(16, 16);
    }
}
