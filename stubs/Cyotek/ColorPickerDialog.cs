// Stand-in for Cyotek.Windows.Forms.ColorPickerDialog: a colour picker on WinForms' own controls
// (R, G, B, A fields, a preview, the standard ColorDialog, OK/Cancel).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    /// <summary>
    /// Only RGBA number fields, a preview and the standard ColorDialog are offered here, whereas
    /// the Cyotek dialog also has its own colour wheel, colour grid, hex entry and screen colour
    /// picker.
    /// </summary>
    public class ColorPickerDialog : Form
    {
        private NumericUpDown numericR, numericG, numericB, numericA;
        private Label labelR, labelG, labelB, labelA;
        private Panel panelPreview;
        private Button buttonMore, buttonOK, buttonCancel;
        private bool setting, showAlpha = true;

        public ColorPickerDialog()
        {
            InitializeComponent();
            Color = Color.Black;
        }

        public Color Color
        {
            get { return Color.FromArgb((int)numericA.Value, (int)numericR.Value, (int)numericG.Value, (int)numericB.Value); }
            set
            {
                setting = true;
                numericA.Value = value.A;
                numericR.Value = value.R;
                numericG.Value = value.G;
                numericB.Value = value.B;
                setting = false;
                numeric_ValueChanged(null, null);
            }
        }

        public bool ShowAlphaChannel
        {
            get { return showAlpha; }
            set { showAlpha = numericA.Visible = labelA.Visible = value; }
        }

        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            if (setting) return;
            // The preview shows the colour as it lies over white.
            Color c = Color;
            int a = ShowAlphaChannel ? c.A : 255;
            panelPreview.BackColor = Color.FromArgb(255 - (255 - c.R) * a / 255, 255 - (255 - c.G) * a / 255, 255 - (255 - c.B) * a / 255);
        }

        private void buttonMore_Click(object sender, EventArgs e)
        {
            using (var d = new ColorDialog { Color = Color.FromArgb(255, Color), FullOpen = true })
            {
                // The standard dialog has no alpha; the alpha chosen here is kept.
                if (d.ShowDialog(this) == DialogResult.OK)
                    Color = Color.FromArgb((int)numericA.Value, d.Color);
            }
        }

        private void InitializeComponent()
        {
            this.labelR = new Label();
            this.labelG = new Label();
            this.labelB = new Label();
            this.labelA = new Label();
            this.numericR = new NumericUpDown();
            this.numericG = new NumericUpDown();
            this.numericB = new NumericUpDown();
            this.numericA = new NumericUpDown();
            this.panelPreview = new Panel();
            this.buttonMore = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { labelR, labelG, labelB, labelA };
            NumericUpDown[] nums = { numericR, numericG, numericB, numericA };
            string[] texts = { "Czerwony (R):", "Zielony (G):", "Niebieski (B):", "Przezroczystość (A):" };
            for (int i = 0; i < 4; i++)
            {
                labels[i].Location = new Point(12, 16 + i * 30);
                labels[i].Size = new Size(130, 20);
                labels[i].Text = texts[i];
                nums[i].Location = new Point(145, 14 + i * 30);
                nums[i].Size = new Size(70, 20);
                nums[i].Maximum = 255;
                nums[i].TabIndex = i;
                nums[i].ValueChanged += new EventHandler(this.numeric_ValueChanged);
                this.Controls.Add(labels[i]);
                this.Controls.Add(nums[i]);
            }
            // panelPreview
            this.panelPreview.BorderStyle = BorderStyle.FixedSingle;
            this.panelPreview.Location = new Point(230, 14);
            this.panelPreview.Size = new Size(80, 80);
            // buttonMore
            this.buttonMore.Location = new Point(230, 100);
            this.buttonMore.Size = new Size(80, 26);
            this.buttonMore.TabIndex = 4;
            this.buttonMore.Text = "Paleta...";
            this.buttonMore.Click += new EventHandler(this.buttonMore_Click);
            // buttonOK
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(144, 140);
            this.buttonOK.Size = new Size(80, 26);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            // buttonCancel
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(230, 140);
            this.buttonCancel.Size = new Size(80, 26);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Anuluj";
            // ColorPickerDialog
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 178);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wybierz kolor";
            this.ResumeLayout(false);
        }
    }
}
