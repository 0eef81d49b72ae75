// Stand-in for the maker's shared library: printer settings (ADMIN.PRINT), the licence agreement
// (ADMIN.REGISTER) and the licence state (REGISTER). There is no key and nothing ever reports a
// registration: the program runs as DEMO (watermarked pages) when ALLOW_DEMO, else unlicensed.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ADMIN;

namespace ADMIN.PRINT
{
    /// <summary>The printer and margins, kept in Config.machine(Section).</summary>
    public static class printer
    {
        public static string Section = "PRINTER";
        public static string drukarka_nazwa
        {
            get { return Config.ReadValue(Config.machine(Section), "drukarka_nazwa", ""); }
            set { Config.WriteValue(Config.machine(Section), "drukarka_nazwa", value ?? ""); }
        }
        public static bool drukarka_default
        {
            get { return Config.ReadBoolValue(Config.machine(Section), "drukarka_default", true); }
            set { Config.WriteValue(Config.machine(Section), "drukarka_default", value); }
        }
        internal static int marginesy
        {
            get { return Config.ReadIntValue(Config.machine(Section), "marginesy", 20); }
            set { Config.WriteValue(Config.machine(Section), "marginesy", value); }
        }
        public static string GetDefaultPrinterName()
        {
            try { return new PrinterSettings().PrinterName ?? ""; }
            catch { return ""; }
        }
        public static void configurePrinter(PrintDocument doc)
        {
            string name = drukarka_nazwa;
            if (drukarka_default || string.IsNullOrEmpty(name)) name = GetDefaultPrinterName();
            if (!string.IsNullOrEmpty(name)) doc.PrinterSettings.PrinterName = name;
            int m = marginesy;
            doc.DefaultPageSettings.Margins = new Margins(m, m, m, m);
        }
    }

    /// <summary>Printer configuration: printer, "use the default printer", margins.</summary>
    public class PRINTER_CONFIG : Form
    {
        private IContainer components = null;
        private Label label1;
        private ComboBox comboBoxPrinter;
        private CheckBox checkBoxDefault;
        private Label label2;
        private NumericUpDown numericUpDownMargins;
        private Button buttonOK;
        private Button buttonCancel;

        public PRINTER_CONFIG()
        {
            InitializeComponent();
            string def = printer.GetDefaultPrinterName(), name = printer.drukarka_nazwa;
            try { foreach (string s in PrinterSettings.InstalledPrinters) comboBoxPrinter.Items.Add(s); }
            catch (Exception ex) { Log.AddException(ex); }
            checkBoxDefault.Checked = printer.drukarka_default;
            int i = comboBoxPrinter.Items.IndexOf(checkBoxDefault.Checked || name == "" ? def : name);
            if (i < 0) i = comboBoxPrinter.Items.IndexOf(def);
            if (i < 0 && comboBoxPrinter.Items.Count > 0) i = 0;
            comboBoxPrinter.SelectedIndex = i;
            comboBoxPrinter.Enabled = !checkBoxDefault.Checked;
            numericUpDownMargins.Value = Math.Max(numericUpDownMargins.Minimum, Math.Min(numericUpDownMargins.Maximum, printer.marginesy));
        }

        private void checkBoxDefault_CheckedChanged(object sender, EventArgs e) { comboBoxPrinter.Enabled = !checkBoxDefault.Checked; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxPrinter.SelectedIndex >= 0) printer.drukarka_nazwa = comboBoxPrinter.SelectedItem.ToString();
            printer.drukarka_default = checkBoxDefault.Checked;
            printer.marginesy = (int)numericUpDownMargins.Value;
            Config.WriteConfig();
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBoxPrinter = new ComboBox();
            this.checkBoxDefault = new CheckBox();
            this.label2 = new Label();
            this.numericUpDownMargins = new NumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            ((ISupportInitialize)(this.numericUpDownMargins)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Drukarka:";
            this.comboBoxPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrinter.Location = new Point(12, 35);
            this.comboBoxPrinter.Size = new Size(340, 21);
            this.comboBoxPrinter.TabIndex = 0;
            this.checkBoxDefault.AutoSize = true;
            this.checkBoxDefault.Location = new Point(12, 65);
            this.checkBoxDefault.TabIndex = 1;
            this.checkBoxDefault.Text = "Drukarka domyślna";
            this.checkBoxDefault.CheckedChanged += new System.EventHandler(this.checkBoxDefault_CheckedChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 100);
            this.label2.Text = "Marginesy (1/100 cala):";
            this.numericUpDownMargins.Location = new Point(180, 98);
            this.numericUpDownMargins.Maximum = 300;
            this.numericUpDownMargins.Size = new Size(70, 20);
            this.numericUpDownMargins.TabIndex = 2;
            this.buttonOK.Location = new Point(196, 135);
            this.buttonOK.Size = new Size(75, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(277, 135);
            this.buttonCancel.Size = new Size(75, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Anuluj";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 173);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPrinter);
            this.Controls.Add(this.checkBoxDefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownMargins);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PRINTER_CONFIG";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja drukarki";
            ((ISupportInitialize)(this.numericUpDownMargins)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace ADMIN.REGISTER
{
    /// <summary>The licence agreement, accepted once and kept in Config section "UmowaLicencyjna",
    /// key name + "_" + version.</summary>
    public static class Licencja
    {
        const string Section = "UmowaLicencyjna";

        public static bool sprawdzUmoweLicencyjna(string name, string version)
        {
            string key = name + "_" + version;
            if (Config.ReadBoolValue(Section, key, false)) return true;
            using (var f = new UmowaLicencyjna(name, version, true))
                if (f.ShowDialog() != DialogResult.Yes) return false;
            Config.WriteValue(Section, key, true);
            Config.WriteConfig();
            return true;
        }

        /// <summary>Shows the agreement text (Pomoc menu), whether or not it was accepted.</summary>
        public static void ShowAgreement(string name, string version)
        {
            using (var f = new UmowaLicencyjna(name, version, false)) f.ShowDialog();
        }
    }

    /// <summary>The agreement text with "Akceptuję" (Yes) / "Nie akceptuję" (No), or only OK.</summary>
    public class UmowaLicencyjna : Form
    {
        private IContainer components = null;
        private TextBox textBox1;
        private Button buttonAccept;
        private Button buttonDecline;

        public UmowaLicencyjna(string name, string version, bool ask)
        {
            InitializeComponent();
            textBox1.Text = "UMOWA LICENCYJNA PROGRAMU " + name + " (wersja " + version + ")\r\n\r\n" +
                "1. Program jest udostępniany w takim stanie, w jakim jest, bez jakichkolwiek gwarancji, " +
                "w tym gwarancji przydatności do określonego celu.\r\n\r\n" +
                "2. Autor nie odpowiada za szkody, utratę danych ani błędne wydruki wynikające z używania programu " +
                "lub z niemożności jego użycia. Użytkownik sprawdza wydruki przed ich wykorzystaniem.\r\n\r\n" +
                "3. Wersja DEMO może być używana bezpłatnie w celu zapoznania się z programem. " +
                "Wszystkie strony drukowane lub zapisywane w wersji DEMO są oznaczane znakiem wodnym.\r\n\r\n" +
                "4. Zabrania się modyfikowania programu, usuwania jego oznaczeń i znaku wodnego " +
                "oraz rozpowszechniania programu w zmienionej postaci.\r\n\r\n" +
                "5. Używanie programu oznacza akceptację niniejszej umowy.";
            if (!ask)
            {
                buttonAccept.Text = "OK";
                buttonAccept.DialogResult = DialogResult.OK;
                buttonDecline.Visible = false;
                this.CancelButton = buttonAccept;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.buttonAccept = new Button();
            this.buttonDecline = new Button();
            this.SuspendLayout();
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(460, 250);
            this.textBox1.TabStop = false;
            this.buttonAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonAccept.DialogResult = DialogResult.Yes;
            this.buttonAccept.Location = new Point(252, 272);
            this.buttonAccept.Size = new Size(105, 26);
            this.buttonAccept.TabIndex = 0;
            this.buttonAccept.Text = "Akceptuję";
            this.buttonDecline.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonDecline.DialogResult = DialogResult.No;
            this.buttonDecline.Location = new Point(367, 272);
            this.buttonDecline.Size = new Size(105, 26);
            this.buttonDecline.TabIndex = 1;
            this.buttonDecline.Text = "Nie akceptuję";
            this.CancelButton = this.buttonDecline;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 310);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonDecline);
            this.MinimizeBox = false;
            this.Name = "UmowaLicencyjna";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Umowa licencyjna";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace REGISTER
{
    public static class LICENCJE
    {
        public enum STATUS { UNLICENSED, DEMO, DEMO_ENDED, TrialActive, REGISTERED, REGISTER_ENDED, EXPIRED }
        public static string LIC_PROGRAM_NAME, LIC_PROGRAM_UID;
        public static bool ALLOW_DEMO;
        /// <summary>No key exists: DEMO when allowed, else unlicensed.</summary>
        public static STATUS checkCurrentStat() { return ALLOW_DEMO ? STATUS.DEMO : STATUS.UNLICENSED; }
        /// <summary>Ends the program when the status allows no use.</summary>
        public static void exitifNotRegister()
        {
            STATUS s = checkCurrentStat();
            if (s == STATUS.UNLICENSED || s == STATUS.DEMO_ENDED || s == STATUS.REGISTER_ENDED || s == STATUS.EXPIRED) INIT.Exit();
        }
    }

    /// <summary>Shows the licence state; ShowDialog returns Yes only for DEMO. No key entry, no registration.</summary>
    public class licenseChecker : Form
    {
        private IContainer components = null;
        private Label labelName;
        private Label labelState;
        private Button buttonOK;
        private readonly bool showState;

        public licenseChecker(bool a) : this(a, false) { }
        public licenseChecker(bool a, bool b)
        {
            showState = b;
            InitializeComponent();
            labelName.Text = LICENCJE.LIC_PROGRAM_NAME;
            labelState.Text = LICENCJE.checkCurrentStat() == LICENCJE.STATUS.DEMO
                ? "Wersja DEMO - strony są oznaczane znakiem wodnym" : "Brak licencji";
        }

        /// <summary>DEMO without showState: Yes without a window; otherwise shows the state first.</summary>
        public new DialogResult ShowDialog()
        {
            DialogResult r = LICENCJE.checkCurrentStat() == LICENCJE.STATUS.DEMO ? DialogResult.Yes : DialogResult.No;
            if (r != DialogResult.Yes || showState) base.ShowDialog();
            return r;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelState = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            this.labelName.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F, FontStyle.Bold);
            this.labelName.Location = new Point(12, 15);
            this.labelName.Size = new Size(360, 25);
            this.labelState.Location = new Point(12, 50);
            this.labelState.Size = new Size(360, 40);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(297, 100);
            this.buttonOK.Size = new Size(75, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 138);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "licenseChecker";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Licencja";
            this.ResumeLayout(false);
        }
    }
}
