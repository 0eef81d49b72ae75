/*
 * Shows a titled text, or lines joined into one, in a resizable read-only box without word wrap
 * that OK, Enter or Esc closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_Printer3
{
    /// <summary>
    /// Shows lines or a text (check lists, logs) in a large read-only box.
    /// </summary>
    public class LogForm : Form
    {
        private TextBox textBox1;
        private Button buttonOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lines are joined with \r\n, the break a multiline TextBox shows as a new line.
        /// </summary>
        public LogForm(string title, List<string> lines) : this(title, string.Join("\r\n", lines)) { }

        public LogForm(string title, string text)
        {
            InitializeComponent();
            Text = title;
            textBox1.Text = text;
            // Puts the caret at the start with nothing selected.
            textBox1.Select(0, 0);
        }

        private void LogForm_Load(object sender, EventArgs e)
        {
            ADMIN.FontSizes.setFormFontSize(this, components);
        }

        private void buttonOK_Click(object sender, EventArgs e)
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
            this.textBox1 = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Size = new Size(876, 520);
            this.textBox1.TabIndex = 0;
            this.textBox1.WordWrap = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Location = new Point(788, 542);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 36);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // LogForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(900, 590);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 300);
            this.Name = "LogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.LogForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
