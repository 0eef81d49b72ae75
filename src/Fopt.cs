/*
 * Edits the file-type and document-conversion settings kept in one config section. Fopt_Load fills
 * the controls from the stored values, buttonBrowse_Click picks the converter executable, and
 * buttonOK_Click writes every control back and saves the config before it closes with OK. Cancel
 * closes without writing, so edits made in the dialog persist only through OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ADMIN;

namespace PDF_Printer3
{
    /// <summary>
    /// File options: which file types load and how office documents are converted to PDF. Edits
    /// the "fileOptions" section that FormMain.LoadFileTypesOptions reads; written only on OK.
    /// </summary>
    public class Fopt : Form
    {
        /// <summary>
        /// Every key read and written here lives in this section, so values stored under any other
        /// section name are not seen by this dialog.
        /// </summary>
        private const string section = "fileOptions";
        /// <summary>
        /// Shown when the stored parameter string is empty or only spaces; because OK writes the
        /// box back, this default is stored after the first OK.
        /// </summary>
        private const string defaultLibreParams = "--headless --convert-to pdf";
        private CheckBox checkBoxPDF;
        private CheckBox checkBoxGraphics;
        private CheckBox checkBoxDOCS;
        private CheckBox checkBoxOverwrite;
        private Label label1;
        private TextBox textBoxLibrePath;
        private Button buttonBrowse;
        private Label label2;
        private TextBox textBoxLibreParams;
        private Label label3;
        private TextBox textBoxExtensions;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public Fopt()
        {
            InitializeComponent();
        }

        private void Fopt_Load(object sender, EventArgs e)
        {
            ADMIN.FontSizes.setFormFontSize(this, components);
            // Defaults as in FormMain.LoadFileTypesOptions.
            checkBoxPDF.Checked = Config.ReadBoolValue(section, "usePDF", true);
            checkBoxGraphics.Checked = Config.ReadBoolValue(section, "useGraphics", true);
            checkBoxDOCS.Checked = Config.ReadBoolValue(section, "useDOCS", false);
            checkBoxOverwrite.Checked = Config.ReadBoolValue(section, "docsOVERWRITE", true);
            // Values are trimmed on load, so stray spaces in the config never reach the boxes and
            // are not written back on OK.
            textBoxLibrePath.Text = Config.ReadValue(section, "librePATH", "").Trim();
            textBoxLibreParams.Text = Config.ReadValue(section, "libreParams", "").Trim();
            if (textBoxLibreParams.Text == "") textBoxLibreParams.Text = defaultLibreParams;
            textBoxExtensions.Text = Config.ReadValue(section, "docExtensions", FormMain.defaultDocsExtensions).Trim();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The browse dialog starts in the folder of the current path: a file gives its
            // directory, a folder is used as it is, and any other text leaves the dialog's own
            // start folder.
            string p = textBoxLibrePath.Text.Trim();
            if (File.Exists(p)) openFileDialog1.InitialDirectory = Path.GetDirectoryName(p);
            else if (Directory.Exists(p)) openFileDialog1.InitialDirectory = p;
            // Cancelling the file dialog keeps whatever path was already typed.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                textBoxLibrePath.Text = openFileDialog1.FileName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // All seven keys are written whether changed or not, so the stored state always
            // matches the dialog after OK.
            Config.WriteValue(section, "usePDF", checkBoxPDF.Checked);
            Config.WriteValue(section, "useGraphics", checkBoxGraphics.Checked);
            Config.WriteValue(section, "useDOCS", checkBoxDOCS.Checked);
            Config.WriteValue(section, "docsOVERWRITE", checkBoxOverwrite.Checked);
            Config.WriteValue(section, "librePATH", textBoxLibrePath.Text.Trim());
            Config.WriteValue(section, "libreParams", textBoxLibreParams.Text.Trim());
            Config.WriteValue(section, "docExtensions", textBoxExtensions.Text.Trim());
            // WriteConfig follows all the writes, so the settings are saved together in one step.
            Config.WriteConfig();
            // Setting DialogResult lets a ShowDialog caller tell OK from Cancel and act on the new
            // settings only after OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, so every edit made since Load is dropped; Esc also runs this
            // handler because buttonCancel is the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxPDF = new CheckBox();
            this.checkBoxGraphics = new CheckBox();
            this.checkBoxDOCS = new CheckBox();
            this.checkBoxOverwrite = new CheckBox();
            this.label1 = new Label();
            this.textBoxLibrePath = new TextBox();
            this.buttonBrowse = new Button();
            this.label2 = new Label();
            this.textBoxLibreParams = new TextBox();
            this.label3 = new Label();
            this.textBoxExtensions = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // checkBoxPDF
            // 
            this.checkBoxPDF.AutoSize = true;
            this.checkBoxPDF.Location = new Point(12, 12);
            this.checkBoxPDF.Name = "checkBoxPDF";
            this.checkBoxPDF.TabIndex = 0;
            this.checkBoxPDF.Text = "Pliki PDF";
            // 
            // checkBoxGraphics
            // 
            this.checkBoxGraphics.AutoSize = true;
            this.checkBoxGraphics.Location = new Point(12, 40);
            this.checkBoxGraphics.Name = "checkBoxGraphics";
            this.checkBoxGraphics.TabIndex = 1;
            this.checkBoxGraphics.Text = "Pliki graficzne (jpg, jpeg, png, bmp)";
            // 
            // checkBoxDOCS
            // 
            this.checkBoxDOCS.AutoSize = true;
            this.checkBoxDOCS.Location = new Point(12, 68);
            this.checkBoxDOCS.Name = "checkBoxDOCS";
            this.checkBoxDOCS.TabIndex = 2;
            this.checkBoxDOCS.Text = "Dokumenty biurowe (konwersja do PDF programem LibreOffice)";
            // 
            // checkBoxOverwrite
            // 
            this.checkBoxOverwrite.AutoSize = true;
            this.checkBoxOverwrite.Location = new Point(32, 96);
            this.checkBoxOverwrite.Name = "checkBoxOverwrite";
            this.checkBoxOverwrite.TabIndex = 3;
            this.checkBoxOverwrite.Text = "Zastępuj bez pytania istniejące pliki PDF po konwersji";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 132);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Program LibreOffice (soffice lub jego folder):";
            // 
            // textBoxLibrePath
            // 
            this.textBoxLibrePath.Location = new Point(12, 154);
            this.textBoxLibrePath.Name = "textBoxLibrePath";
            this.textBoxLibrePath.Size = new Size(520, 23);
            this.textBoxLibrePath.TabIndex = 5;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new Point(540, 152);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(48, 27);
            this.buttonBrowse.TabIndex = 6;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 188);
            this.label2.Name = "label2";
            this.label2.TabIndex = 7;
            this.label2.Text = "Parametry konwersji:";
            // 
            // textBoxLibreParams
            // 
            this.textBoxLibreParams.Location = new Point(12, 210);
            this.textBoxLibreParams.Name = "textBoxLibreParams";
            this.textBoxLibreParams.Size = new Size(576, 23);
            this.textBoxLibreParams.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 244);
            this.label3.Name = "label3";
            this.label3.TabIndex = 9;
            this.label3.Text = "Rozszerzenia dokumentów (rozdzielone średnikiem):";
            // 
            // textBoxExtensions
            // 
            this.textBoxExtensions.Location = new Point(12, 266);
            this.textBoxExtensions.Name = "textBoxExtensions";
            this.textBoxExtensions.Size = new Size(576, 23);
            this.textBoxExtensions.TabIndex = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(378, 306);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 36);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(488, 306);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 36);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "soffice|soffice;soffice.exe|Wszystkie pliki|*.*";
            this.openFileDialog1.Title = "Wskaż program soffice (LibreOffice)";
            // 
            // Fopt
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(600, 354);
            this.Controls.Add(this.checkBoxPDF);
            this.Controls.Add(this.checkBoxGraphics);
            this.Controls.Add(this.checkBoxDOCS);
            this.Controls.Add(this.checkBoxOverwrite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxLibrePath);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxLibreParams);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxExtensions);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fopt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Opcje plików";
            this.Load += new System.EventHandler(this.Fopt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
