/*
 * Previews the configured stamps on an empty white page, redrawing whenever the orientation or
 * even-page option changes. renderStrona builds the page from stempel's static page size and
 * passes it to stempel.render. When no size is set, it fills in an A4-based one and always
 * restores the fields afterwards. pokaz puts the result into the picture box and disposes the
 * image it replaces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ADMIN;
using PDF_Printer3.STEMPLE;

namespace PDF_Printer3
{
    /// <summary>
    /// Shows the current stamps on a blank page of the configured size, rendered by stempel.render
    /// as a printed page is: portrait or landscape, normal or mirrored (even page) placement.
    /// </summary>
    public class Podgląd_stempli : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private RadioButton radioButtonPionowo;
        private RadioButton radioButtonPoziomo;
        private CheckBox checkBoxParzysta;
        private Label labelRozmiar;
        private Button buttonZamknij;

        public Podgląd_stempli()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A blank page with the stamps at resDpi. The page size is stempel.mmW x mmH, or A4 minus
        /// the margins when none is configured (set only for this render, as addStempel reads it).
        /// </summary>
        internal static Image renderStrona(int resDpi, bool landscape, bool parity)
        {
            // The static size is saved so the finally block restores it even when render throws,
            // leaving the configured value for other readers.
            int oldW = stempel.mmW, oldH = stempel.mmH;
            try
            {
                if (stempel.mmW <= 0 || stempel.mmH <= 0)
                {
                    // The doubled margin is taken off, and the result is scaled by 25.4/100 into
                    // whole millimetres, truncated.
                    stempel.mmW = (int)((826.7716535433073 - (stempel.marginesy * 2)) * 25.4 / 100);
                    stempel.mmH = (int)((1169.2913385826773 - (stempel.marginesy * 2)) * 25.4 / 100);
                }
                // Millimetres to pixels, truncated: 210 mm at 96 dpi gives 210 / 25.4 * 96 ≈
                // 793.7, so 793.
                int w = (int)(stempel.mmW / 25.4 * resDpi);
                int h = (int)(stempel.mmH / 25.4 * resDpi);
                // Landscape only swaps the bitmap's sides; render still receives mmW and mmH in
                // their stored order.
                Bitmap blank = landscape ? new Bitmap(h, w) : new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(blank))
                    g.Clear(Color.White);
                Image im = stempel.render(blank, stempel.mmW, stempel.mmH, resDpi, true, false, false, false, parity);
                blank.Dispose();
                return im;
            }
            finally
            {
                stempel.mmW = oldW;
                stempel.mmH = oldH;
            }
        }

        private void pokaz()
        {
            Image im = null;
            try
            {
                im = renderStrona(96, radioButtonPoziomo.Checked, checkBoxParzysta.Checked);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // The old image is disposed only after the picture box holds the new one. A failed
            // render leaves im null and clears the picture.
            var old = pictureBox1.Image;
            pictureBox1.Image = im;
            if (old != null) old.Dispose();
            // Runs after renderStrona has restored stempel.mmW, so the label shows the configured
            // size or says none is set.
            labelRozmiar.Text = "Strona: " + (stempel.mmW > 0 ? stempel.mmW + " x " + stempel.mmH + " mm" : "A4 (bez konfiguracji drukarki)");
        }

        private void Podgląd_stempli_Load(object sender, EventArgs e)
        {
            FontSizes.setFormFontSize(this, this.components, false, false, false);
            Log.Add(this, Log.Event.showForm);
            pokaz();
        }

        private void OptionChanged(object sender, EventArgs e)
        {
            // Switching orientation raises CheckedChanged on both radio buttons; skipping the one
            // being unchecked renders once per switch.
            if (sender is RadioButton rb && !rb.Checked) return;
            pokaz();
        }

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Podgląd_stempli_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Frees the last preview image, which pokaz will no longer replace.
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = null;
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
            this.pictureBox1 = new PictureBox();
            this.radioButtonPionowo = new RadioButton();
            this.radioButtonPoziomo = new RadioButton();
            this.checkBoxParzysta = new CheckBox();
            this.labelRozmiar = new Label();
            this.buttonZamknij = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackColor = Color.DarkGray;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(476, 620);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // radioButtonPionowo
            // 
            this.radioButtonPionowo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.radioButtonPionowo.AutoSize = true;
            this.radioButtonPionowo.Checked = true;
            this.radioButtonPionowo.Location = new Point(12, 642);
            this.radioButtonPionowo.Name = "radioButtonPionowo";
            this.radioButtonPionowo.TabIndex = 1;
            this.radioButtonPionowo.TabStop = true;
            this.radioButtonPionowo.Text = "Strona pionowa";
            this.radioButtonPionowo.CheckedChanged += new EventHandler(this.OptionChanged);
            // 
            // radioButtonPoziomo
            // 
            this.radioButtonPoziomo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.radioButtonPoziomo.AutoSize = true;
            this.radioButtonPoziomo.Location = new Point(150, 642);
            this.radioButtonPoziomo.Name = "radioButtonPoziomo";
            this.radioButtonPoziomo.TabIndex = 2;
            this.radioButtonPoziomo.Text = "Strona pozioma";
            this.radioButtonPoziomo.CheckedChanged += new EventHandler(this.OptionChanged);
            // 
            // checkBoxParzysta
            // 
            this.checkBoxParzysta.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxParzysta.AutoSize = true;
            this.checkBoxParzysta.Location = new Point(12, 670);
            this.checkBoxParzysta.Name = "checkBoxParzysta";
            this.checkBoxParzysta.TabIndex = 3;
            this.checkBoxParzysta.Text = "Strona parzysta (stemple w odbiciu lustrzanym)";
            this.checkBoxParzysta.CheckedChanged += new EventHandler(this.OptionChanged);
            // 
            // labelRozmiar
            // 
            this.labelRozmiar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelRozmiar.AutoSize = true;
            this.labelRozmiar.Location = new Point(12, 698);
            this.labelRozmiar.Name = "labelRozmiar";
            this.labelRozmiar.TabIndex = 4;
            this.labelRozmiar.Text = "Strona:";
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonZamknij.Location = new Point(368, 690);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new Size(120, 32);
            this.buttonZamknij.TabIndex = 5;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.Click += new EventHandler(this.buttonZamknij_Click);
            // 
            // Podgląd_stempli
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(500, 734);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radioButtonPionowo);
            this.Controls.Add(this.radioButtonPoziomo);
            this.Controls.Add(this.checkBoxParzysta);
            this.Controls.Add(this.labelRozmiar);
            this.Controls.Add(this.buttonZamknij);
            this.MinimumSize = new Size(400, 500);
            this.Name = "Podgląd_stempli";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podgląd stempli";
            this.FormClosed += new FormClosedEventHandler(this.Podgląd_stempli_FormClosed);
            this.Load += new EventHandler(this.Podgląd_stempli_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
