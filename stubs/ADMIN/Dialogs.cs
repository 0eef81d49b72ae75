// Stand-in for the maker's shared library (namespace ADMIN): its dialogs FastQuestion, Splash, ProgramConfig
// and AboutBox, on WinForms' own controls.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ADMIN
{
    /// <summary>FastQuestion's dialog: buttons right to left, button 1 always, button 2 with Dwa_przyciski,
    /// button 3 with Dwa_przyciski and a text3. No close box: the answer is always a button.</summary>
    public class FastQuestionForm : Form
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label label1;
        private Button button1;
        private Button button2;
        private Button button3;
        public FastQuestionResult Result = FastQuestionResult.RESULT1;

        public FastQuestionForm(string text, string title, ImageType image, IloscPrzyciskow buttons, string text1, string text2, string text3)
        {
            InitializeComponent();
            this.Text = title;
            label1.Text = text;
            button1.Text = text1;
            button2.Text = text2;
            button3.Text = text3;
            bool show2 = buttons == IloscPrzyciskow.Dwa_przyciski, show3 = show2 && !string.IsNullOrEmpty(text3);
            button2.Visible = show2;
            button3.Visible = show3;
            Icon icon = image == ImageType.Question_marks ? SystemIcons.Question
                : image == ImageType.Yellow_warning || image == ImageType.ADMIN_Sign ? SystemIcons.Warning
                : image == ImageType.Error ? SystemIcons.Error : null;
            if (icon != null) pictureBox1.Image = icon.ToBitmap();
            else { pictureBox1.Visible = false; label1.Left = 12; }
            Arrange(show2 ? show3 ? 3 : 2 : 1, icon != null);
        }

        /// <summary>Sizes the window to the text and places the visible buttons from the right.</summary>
        private void Arrange(int count, bool image)
        {
            Button[] buttons = { button1, button2, button3 };
            int buttonsWidth = 0;
            for (int i = 0; i < count; i++)
            {
                Button b = buttons[i];
                b.Size = new Size(Math.Max(90, TextRenderer.MeasureText(b.Text ?? "", b.Font).Width + 24), Math.Max(27, b.Font.Height + 12));
                buttonsWidth += b.Width + 6;
            }
            Size t = TextRenderer.MeasureText(label1.Text ?? "", label1.Font, new Size(560, int.MaxValue), TextFormatFlags.WordBreak);
            label1.Size = new Size(t.Width + 8, t.Height + 4);
            int w = Math.Max(Math.Max(label1.Right + 12, buttonsWidth + 18), 280);
            int top = Math.Max(label1.Bottom, image ? pictureBox1.Bottom : 0) + 16;
            this.ClientSize = new Size(w, top + button1.Height + 12);
            int x = w - 12;
            for (int i = 0; i < count; i++) { x -= buttons[i].Width; buttons[i].Location = new Point(x, top); x -= 6; }
        }

        private void button_Click(object sender, EventArgs e)
        {
            Result = (FastQuestionResult)((Button)sender).Tag;
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.label1.AutoSize = false;
            this.label1.Location = new Point(56, 12);
            this.button1.Tag = FastQuestionResult.RESULT1;
            this.button1.TabIndex = 0;
            this.button1.Click += new System.EventHandler(this.button_Click);
            this.button2.Tag = FastQuestionResult.RESULT2;
            this.button2.TabIndex = 1;
            this.button2.Click += new System.EventHandler(this.button_Click);
            this.button3.Tag = FastQuestionResult.RESULT3;
            this.button3.TabIndex = 2;
            this.button3.Click += new System.EventHandler(this.button_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FastQuestionForm";
            this.ResumeLayout(false);
        }
    }

    /// <summary>Start screen with the INIT.splash* texts; closes itself after 1.5 s.</summary>
    public class Splash : Form
    {
        private IContainer components = null;
        private Label labelHeader;
        private Label labelProgramName;
        private Label labelInfo;
        private Label labelCopyright;
        private Timer timer1;

        public Splash(bool x)
        {
            InitializeComponent();
            labelHeader.Text = INIT.splashHeader;
            labelProgramName.Text = INIT.splashProgramName;
            labelInfo.Text = INIT.splashAdditionalInfo;
            labelCopyright.Text = INIT.splashCopyright;
        }

        private void Splash_Load(object sender, EventArgs e) { timer1.Start(); }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            this.Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelHeader = new Label();
            this.labelProgramName = new Label();
            this.labelInfo = new Label();
            this.labelCopyright = new Label();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.labelHeader.Location = new Point(10, 15);
            this.labelHeader.Size = new Size(460, 25);
            this.labelHeader.TextAlign = ContentAlignment.MiddleCenter;
            this.labelProgramName.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F, FontStyle.Bold);
            this.labelProgramName.Location = new Point(10, 50);
            this.labelProgramName.Size = new Size(460, 55);
            this.labelProgramName.TextAlign = ContentAlignment.MiddleCenter;
            this.labelInfo.Location = new Point(10, 115);
            this.labelInfo.Size = new Size(460, 60);
            this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.labelCopyright.Location = new Point(10, 185);
            this.labelCopyright.Size = new Size(460, 25);
            this.labelCopyright.TextAlign = ContentAlignment.MiddleCenter;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 220);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.labelProgramName);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelCopyright);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Splash";
            this.Load += new System.EventHandler(this.Splash_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>Program settings: page 1 "Ogólne" (saving window sizes), page 2 "Folder tymczasowy"
    /// (PROCKI.tempPath). Section "ProgramConfig".</summary>
    public class ProgramConfig : Form
    {
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private CheckBox checkBoxSaveFormSize;
        private Label label1;
        private TextBox textBoxTemp;
        private Button buttonBrowse;
        private Button buttonDefault;
        private Button buttonOK;
        private Button buttonCancel;
        const string Section = "ProgramConfig";

        public ProgramConfig() : this(1, false) { }
        public ProgramConfig(int page, bool x)
        {
            InitializeComponent();
            tabControl1.SelectedIndex = Math.Max(0, Math.Min(tabControl1.TabCount - 1, page - 1));
            checkBoxSaveFormSize.Checked = Config.ReadBoolValue(Section, "saveFormSize", true);
            textBoxTemp.Text = PROCKI.tempPath;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var d = new FolderBrowserDialog())
            {
                d.SelectedPath = textBoxTemp.Text;
                if (d.ShowDialog(this) == DialogResult.OK) textBoxTemp.Text = d.SelectedPath;
            }
        }

        private void buttonDefault_Click(object sender, EventArgs e) { textBoxTemp.Text = PROCKI.defaultTempPath; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string t = textBoxTemp.Text.Trim();
            if (t == "") t = PROCKI.defaultTempPath;
            try { Directory.CreateDirectory(t); }
            catch (Exception ex)
            {
                MessageBox.ShowWarning("Nie można utworzyć folderu tymczasowego:\r\n" + t + "\r\n" + ex.Message);
                tabControl1.SelectedIndex = 1;
                return;
            }
            Config.WriteValue(Section, "tempPath", t == PROCKI.defaultTempPath ? "" : t);
            Config.WriteValue(Section, "saveFormSize", checkBoxSaveFormSize.Checked);
            INIT.AllowSaveFormSize = checkBoxSaveFormSize.Checked;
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
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.checkBoxSaveFormSize = new CheckBox();
            this.label1 = new Label();
            this.textBoxTemp = new TextBox();
            this.buttonBrowse = new Button();
            this.buttonDefault = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Size = new Size(460, 150);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.Controls.Add(this.checkBoxSaveFormSize);
            this.tabPage1.Text = "Ogólne";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.checkBoxSaveFormSize.AutoSize = true;
            this.checkBoxSaveFormSize.Location = new Point(15, 20);
            this.checkBoxSaveFormSize.TabIndex = 0;
            this.checkBoxSaveFormSize.Text = "Zapamiętuj rozmiary okien";
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.textBoxTemp);
            this.tabPage2.Controls.Add(this.buttonBrowse);
            this.tabPage2.Controls.Add(this.buttonDefault);
            this.tabPage2.Text = "Folder tymczasowy";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Folder tymczasowy programu (bez spacji i znaków specjalnych):";
            this.textBoxTemp.Location = new Point(15, 40);
            this.textBoxTemp.Size = new Size(380, 20);
            this.textBoxTemp.TabIndex = 0;
            this.buttonBrowse.Location = new Point(400, 38);
            this.buttonBrowse.Size = new Size(40, 24);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            this.buttonDefault.Location = new Point(15, 72);
            this.buttonDefault.Size = new Size(120, 26);
            this.buttonDefault.TabIndex = 2;
            this.buttonDefault.Text = "Domyślny";
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            this.buttonOK.Location = new Point(316, 172);
            this.buttonOK.Size = new Size(75, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(397, 172);
            this.buttonCancel.Size = new Size(75, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Anuluj";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 210);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja programu";
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>Program name, version of the given assembly and the program's URL. Downloads nothing
    /// (no update server here), so it never returns Yes.</summary>
    public class AboutBox : Form
    {
        public static bool downloadUpdates;
        public static string downloadURL64, downloadURL32, upToSubFolder;
        private IContainer components = null;
        private Label labelName;
        private Label labelVersion;
        private Label labelCopyright;
        private LinkLabel linkLabelUrl;
        private Button buttonOK;

        public AboutBox(string programName, string url, bool x, string versionUrl, System.Reflection.Assembly assembly, bool is64)
        {
            InitializeComponent();
            labelName.Text = programName;
            labelVersion.Text = "Wersja: " + assembly.GetName().Version + (is64 ? " (x64)" : "");
            labelCopyright.Text = INIT.splashCopyright;
            linkLabelUrl.Text = url;
        }

        private void linkLabelUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try { Process.Start(linkLabelUrl.Text); }
            catch (Exception ex) { Log.AddException(ex); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.linkLabelUrl = new LinkLabel();
            this.buttonOK = new Button();
            this.SuspendLayout();
            this.labelName.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F, FontStyle.Bold);
            this.labelName.Location = new Point(12, 15);
            this.labelName.Size = new Size(360, 25);
            this.labelVersion.Location = new Point(12, 50);
            this.labelVersion.Size = new Size(360, 20);
            this.labelCopyright.Location = new Point(12, 75);
            this.labelCopyright.Size = new Size(360, 20);
            this.linkLabelUrl.Location = new Point(12, 100);
            this.linkLabelUrl.Size = new Size(360, 20);
            this.linkLabelUrl.TabIndex = 1;
            this.linkLabelUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelUrl_LinkClicked);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(297, 130);
            this.buttonOK.Size = new Size(75, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 168);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.linkLabelUrl);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "O programie";
            this.ResumeLayout(false);
        }
    }
}
