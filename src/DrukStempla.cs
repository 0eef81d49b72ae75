/*
 * Prints one stamp page, rendered by Podgląd_stempli.renderStrona, as many times as the copies
 * field asks, or shows it in a print preview. Load sets up the printer and margins. If that fails,
 * both Preview and Print are disabled. Every print or preview run fires BeginPrint, PrintPage and
 * EndPrint. BeginPrint renders the page once and resets the copy counter, PrintPage draws the same
 * image for each copy, and EndPrint frees it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ADMIN;
using MessageBox = ADMIN.MessageBox;
using PDF_Printer3.STEMPLE;

namespace PDF_Printer3
{
    /// <summary>
    /// Prints the stamps alone: blank pages rendered by stempel.render (as Podgląd_stempli shows
    /// them), one page per copy, on the printer configured by ADMIN.PRINT.printer.
    /// </summary>
    public class DrukStempla : Form
    {
        /// <summary>
        /// The fixed resolution at which the stamp page is rendered for every job.
        /// </summary>
        private const int DPI = 200;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// strona lives for one job only: BeginPrint creates it, every copy reuses it, and EndPrint
        /// disposes it.
        /// </summary>
        private Image strona;
        private int wydrukowano;

        private Label labelDrukarka;
        private Label labelKopie;
        private NumericUpDown numericKopie;
        private Button buttonPodglad;
        private Button buttonDrukuj;
        private Button buttonZamknij;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;

        public DrukStempla()
        {
            InitializeComponent();
        }

        private void DrukStempla_Load(object sender, EventArgs e)
        {
            FontSizes.setFormFontSize(this, this.components, false, false, false);
            Log.Add(this, Log.Event.showForm);
            try
            {
                ADMIN.PRINT.printer.configurePrinter(printDocument1);
                // The margins come from stempel.marginesy, the same source DRUKUJ2.start uses for
                // its pages.
                int m = stempel.marginesy;
                printDocument1.DefaultPageSettings.Margins = new Margins(m, m, m, m);
                labelDrukarka.Text = "Drukarka: " + printDocument1.PrinterSettings.PrinterName;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                labelDrukarka.Text = "Drukarka: brak (" + ex.Message + ")";
                // Without a configured printer, neither preview nor printing can run, so both
                // buttons stay off.
                buttonDrukuj.Enabled = buttonPodglad.Enabled = false;
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            wydrukowano = 0;
            // Any image left from a run that never reached EndPrint is disposed before a new one
            // is rendered.
            if (strona != null) strona.Dispose();
            strona = Podgląd_stempli.renderStrona(DPI, false, false);
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(strona, e.MarginBounds);
            wydrukowano++;
            // Example: with 3 copies the first two pages set HasMorePages, and after the third 3 <
            // 3 is false, which ends the job. The minimum of 1 on the field means at least one
            // page always prints.
            e.HasMorePages = wydrukowano < (int)numericKopie.Value;
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (strona != null) strona.Dispose();
            strona = null;
        }

        private void buttonPodglad_Click(object sender, EventArgs e)
        {
            // Mono's preview leaves its own controller on the document; the old one is put back so
            // "Drukuj" prints afterwards.
            var pc = printDocument1.PrintController;
            try
            {
                // The preview runs the full BeginPrint, PrintPage and EndPrint cycle, so it
                // renders its own image and counts its own copies.
                printPreviewDialog1.Document = printDocument1;
                printPreviewDialog1.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowError(ex);
            }
            finally
            {
                printDocument1.PrintController = pc;
            }
        }

        private void buttonDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                // Print fires the same event cycle, so a preview run earlier never leaves a stale
                // counter or image behind.
                printDocument1.Print();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowError(ex);
            }
        }

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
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
            this.labelDrukarka = new Label();
            this.labelKopie = new Label();
            this.numericKopie = new NumericUpDown();
            this.buttonPodglad = new Button();
            this.buttonDrukuj = new Button();
            this.buttonZamknij = new Button();
            this.printDocument1 = new PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericKopie)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDrukarka
            // 
            this.labelDrukarka.AutoSize = true;
            this.labelDrukarka.Location = new Point(12, 15);
            this.labelDrukarka.Name = "labelDrukarka";
            this.labelDrukarka.TabIndex = 0;
            this.labelDrukarka.Text = "Drukarka:";
            // 
            // labelKopie
            // 
            this.labelKopie.AutoSize = true;
            this.labelKopie.Location = new Point(12, 50);
            this.labelKopie.Name = "labelKopie";
            this.labelKopie.TabIndex = 1;
            this.labelKopie.Text = "Liczba kopii:";
            // 
            // numericKopie
            // 
            this.numericKopie.Location = new Point(130, 48);
            this.numericKopie.Maximum = 999;
            this.numericKopie.Minimum = 1;
            this.numericKopie.Name = "numericKopie";
            this.numericKopie.Size = new Size(80, 23);
            this.numericKopie.TabIndex = 2;
            this.numericKopie.Value = 1;
            // 
            // buttonPodglad
            // 
            this.buttonPodglad.Location = new Point(12, 92);
            this.buttonPodglad.Name = "buttonPodglad";
            this.buttonPodglad.Size = new Size(110, 32);
            this.buttonPodglad.TabIndex = 3;
            this.buttonPodglad.Text = "Podgląd";
            this.buttonPodglad.Click += new EventHandler(this.buttonPodglad_Click);
            // 
            // buttonDrukuj
            // 
            this.buttonDrukuj.Location = new Point(132, 92);
            this.buttonDrukuj.Name = "buttonDrukuj";
            this.buttonDrukuj.Size = new Size(110, 32);
            this.buttonDrukuj.TabIndex = 4;
            this.buttonDrukuj.Text = "Drukuj";
            this.buttonDrukuj.Click += new EventHandler(this.buttonDrukuj_Click);
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.DialogResult = DialogResult.Cancel;
            this.buttonZamknij.Location = new Point(252, 92);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new Size(110, 32);
            this.buttonZamknij.TabIndex = 5;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.Click += new EventHandler(this.buttonZamknij_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "Stemple";
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.ClientSize = new Size(800, 700);
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Text = "Podgląd wydruku stempli";
            // 
            // DrukStempla
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new Size(376, 140);
            this.Controls.Add(this.labelDrukarka);
            this.Controls.Add(this.labelKopie);
            this.Controls.Add(this.numericKopie);
            this.Controls.Add(this.buttonPodglad);
            this.Controls.Add(this.buttonDrukuj);
            this.Controls.Add(this.buttonZamknij);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrukStempla";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Drukuj stemple";
            this.Load += new EventHandler(this.DrukStempla_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericKopie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
