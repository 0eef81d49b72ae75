// Stand-in for the maker's shared library (namespace ADMIN): settings (INIT), the INI config, the log,
// helper procedures (PROCKI), font sizes and message boxes. Only the members that the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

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
        public static void CheckTray(Form form) { }
        public static void Exit() { Exit(false); }
        public static void Exit(bool force) { UNLOAD(); Environment.Exit(0); }
        public static void UNLOAD() { Config.WriteConfig(); }
    }

    public static class Config
    {
        public static string FileName, ifBadFileName1, ifBadFileName2;
        public static string ReadValue(string section, string key) { return ReadValue(section, key, ""); }
        public static string ReadValue(string section, string key, string def) { throw new NotImplementedException(); }
        public static bool ReadBoolValue(string section, string key) { return ReadBoolValue(section, key, false); }
        public static bool ReadBoolValue(string section, string key, bool def) { throw new NotImplementedException(); }
        public static int ReadIntValue(string section, string key) { return ReadIntValue(section, key, 0); }
        public static int ReadIntValue(string section, string key, int def) { throw new NotImplementedException(); }
        public static string ReadMultiLineValue(string section, string key) { return ReadMultiLineValue(section, key, ""); }
        public static string ReadMultiLineValue(string section, string key, string def) { throw new NotImplementedException(); }
        public static void WriteValue(string section, string key, string value) { throw new NotImplementedException(); }
        public static void WriteValue(string section, string key, bool value) { throw new NotImplementedException(); }
        public static void WriteValue(string section, string key, int value) { throw new NotImplementedException(); }
        public static void WriteMultiLineValue(string section, string key, string value) { throw new NotImplementedException(); }
        public static void WriteConfig() { }
        public static string machine(string section) { throw new NotImplementedException(); }
        public static string CloneSectionToMachineNameFromOtherMachineOrSection(string section) { throw new NotImplementedException(); }
    }

    public static class Log
    {
        public enum Event { SESSION_START, APP_CLOSE, WindowOpen, WindowClose, showForm, hideForm }
        public static string logSubFolder;
        public static void Add(object sender, Event e) { }
        public static void AddException(Exception ex) { }
    }

    public static class PROCKI
    {
        public static string exePath { get { throw new NotImplementedException(); } }
        public static string exePathB { get { return addFolderSeparator(exePath); } }
        public static string tempPath { get { throw new NotImplementedException(); } }
        public static string addFolderSeparator(string path) { throw new NotImplementedException(); }
        public static string ObjectToXML(object o) { throw new NotImplementedException(); }
        public static string ObjectToXML(Type t, object o) { throw new NotImplementedException(); }
        public static object XmlToObject(Type t, string xml) { throw new NotImplementedException(); }
        public static string StringToNonPrintingChars(string s) { throw new NotImplementedException(); }
        public static string StringFromNonPrintingChars(string s) { throw new NotImplementedException(); }
        public static Image ImageFromFile(string file) { throw new NotImplementedException(); }
        public static Image ImageTo32Bit(Image img, PixelFormat format, bool dispose) { throw new NotImplementedException(); }
        public static void SaveImageAsPNG(Image img, string file) { throw new NotImplementedException(); }
        public static void SaveImageAsJPEG(Image img, string file, int quality) { throw new NotImplementedException(); }
        public static void ShowInExplorer(string path, bool isFile, bool isFolder) { }
        public static string[] Split(string s, string separator) { throw new NotImplementedException(); }
        public static string ConvDotToDecimalSep(string s) { throw new NotImplementedException(); }
        public static string removeAllBackSlashes(string s) { throw new NotImplementedException(); }
        public static string removeAllSlashes(string s) { throw new NotImplementedException(); }
        public static string removeAllSpaces(string s) { throw new NotImplementedException(); }
        public static string removeBadChars(string s) { throw new NotImplementedException(); }
        public static void loadFormSize(Form f) { }
        public static void saveFormSize(Form f) { }
        public static void loadFormSizeAndLog(Form f, Log.Event e) { }
        public static void saveFormSizeAndLog(Form f, Log.Event e) { }
        public static string decode(string s) { return s; }
    }

    public static class FontSizes
    {
        public static int textFontSize, gridFontSize, buttonFontSize, boxFontSize;
        public static void LOAD_DEFAULTS() { }
        public static void LOAD() { }
        public static void setFormFontSize(Form form, IContainer components) { }
        public static void setFormFontSize(Form form, IContainer components, bool a, bool b, bool c) { }
    }

    public static class MessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon); }
        public static void ShowError(Exception ex) { ShowError(ex.Message); }
        public static void ShowError(string text) { System.Windows.Forms.MessageBox.Show(text, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static void ShowWarning(string text) { System.Windows.Forms.MessageBox.Show(text, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }

    public enum FastQuestionResult { RESULT1, RESULT2, RESULT3 }
    public enum IloscPrzyciskow { _1 = 1, Dwa_przyciski = 2 }
    public enum ImageType { NoImage, Question_marks, Yellow_warning, Error, OPEN, ADMIN_Cancel, ADMIN_Sign }

    public static class FastQuestion
    {
        public static FastQuestionResult Show(string text, string title, ImageType image, IloscPrzyciskow buttons,
            ImageType image1, ImageType image2, ImageType image3, string text1, string text2, string text3)
        { throw new NotImplementedException(); }
        public static FastQuestionResult ShowQuestion(string text, string title, ImageType image, IloscPrzyciskow buttons,
            string text1, string text2, string text3)
        { return Show(text, title, image, buttons, ImageType.NoImage, ImageType.NoImage, ImageType.NoImage, text1, text2, text3); }
    }

    public class Splash : Form
    {
        public Splash(bool x) { }
    }

    public class ProgramConfig : Form
    {
        public ProgramConfig() : this(1, false) { }
        public ProgramConfig(int page, bool x) { }
    }

    public class AboutBox : Form
    {
        public static bool downloadUpdates;
        public static string downloadURL64, downloadURL32, upToSubFolder;
        public AboutBox(string programName, string url, bool x, string versionUrl, System.Reflection.Assembly assembly, bool is64) { }
    }
}

namespace ADMIN.Properties
{
    public static class Resources
    {
        public static Bitmap Very_Small_Symbol_Delete => new Bitmap(16, 16);
        public static Bitmap Very_Small_Symbol_Exclamati => new Bitmap(16, 16);
    }
}

namespace ADMIN.PRINT
{
    public static class printer
    {
        public static string Section = "PRINTER";
        public static string drukarka_nazwa;
        public static bool drukarka_default = true;
        public static string GetDefaultPrinterName() { return new System.Drawing.Printing.PrinterSettings().PrinterName; }
        public static void configurePrinter(System.Drawing.Printing.PrintDocument doc) { throw new NotImplementedException(); }
    }

    public class PRINTER_CONFIG : Form
    {
    }
}

namespace ADMIN.REGISTER
{
    public static class Licencja
    {
        public static bool sprawdzUmoweLicencyjna(string name, string version) { throw new NotImplementedException(); }
        /// <summary>Shows the agreement text (Pomoc menu), whether or not it was accepted.</summary>
        public static void ShowAgreement(string name, string version) { }
    }
}

namespace REGISTER
{
    public static class LICENCJE
    {
        public enum STATUS { UNLICENSED, DEMO, DEMO_ENDED, TrialActive, REGISTERED, REGISTER_ENDED, EXPIRED }
        public static string LIC_PROGRAM_NAME, LIC_PROGRAM_UID;
        public static bool ALLOW_DEMO;
        public static STATUS checkCurrentStat() { return ALLOW_DEMO ? STATUS.DEMO : STATUS.UNLICENSED; }
        public static void exitifNotRegister() { }
    }

    public class licenseChecker : Form
    {
        public licenseChecker(bool a) : this(a, false) { }
        public licenseChecker(bool a, bool b) { }
    }
}
