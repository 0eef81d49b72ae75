/*
 * Asks what to do with a file that is already on the list, and returns the answer as a number. The
 * constructor puts the file path into a read-only box. Each of the five buttons holds its answer
 * code in its Tag. A click stores that code in selectedOption and closes the form, so the caller
 * reads the field once the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_Printer3
{
    /// <summary>
    /// Asked when a file is already on the list. selectedOption: -200 stop loading, -100 skip this
    /// and all later duplicates, -1 skip this one, 1 add it, 100 add this and all later duplicates;
    /// 0 while unanswered (the caller shows the dialog again).
    /// </summary>
    public class ASK : Form
    {
        /// <summary>
        /// Only button_Click assigns this field, so closing the window by its title-bar box leaves
        /// it at 0.
        /// </summary>
        public int selectedOption = 0;
        private Label label1;
        private TextBox textBoxFile;
        private Button buttonStop;
        private Button buttonSkipAll;
        private Button buttonSkip;
        private Button buttonAdd;
        private Button buttonAddAll;
        private System.ComponentModel.IContainer components = null;

        public ASK(string file)
        {
            InitializeComponent();
            // This must come after InitializeComponent, because textBoxFile exists only once that
            // call has run.
            textBoxFile.Text = file;
        }

        private void ASK_Load(object sender, EventArgs e)
        {
            ADMIN.FontSizes.setFormFontSize(this, components);
        }

        // Each button carries its answer code in Tag.
        private void button_Click(object sender, EventArgs e)
        {
            // The unboxing cast works because InitializeComponent sets every Tag to an int; a Tag
            // of any other type would throw InvalidCastException here.
            selectedOption = (int)((Button)sender).Tag;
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
            this.label1 = new Label();
            this.textBoxFile = new TextBox();
            this.buttonStop = new Button();
            this.buttonSkipAll = new Button();
            this.buttonSkip = new Button();
            this.buttonAdd = new Button();
            this.buttonAddAll = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Ten plik jest już na liście:";
            this.label1.TabIndex = 0;
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new Point(12, 36);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.Size = new Size(776, 23);
            this.textBoxFile.TabIndex = 1;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new Point(12, 76);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new Size(148, 48);
            this.buttonStop.TabIndex = 2;
            this.buttonStop.Tag = -200;
            this.buttonStop.Text = "Przerwij ładowanie";
            this.buttonStop.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonSkipAll
            // 
            this.buttonSkipAll.Location = new Point(169, 76);
            this.buttonSkipAll.Name = "buttonSkipAll";
            this.buttonSkipAll.Size = new Size(148, 48);
            this.buttonSkipAll.TabIndex = 3;
            this.buttonSkipAll.Tag = -100;
            this.buttonSkipAll.Text = "Pomiń wszystkie duplikaty";
            this.buttonSkipAll.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonSkip
            // 
            this.buttonSkip.Location = new Point(326, 76);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.Size = new Size(148, 48);
            this.buttonSkip.TabIndex = 4;
            this.buttonSkip.Tag = -1;
            this.buttonSkip.Text = "Pomiń";
            this.buttonSkip.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(483, 76);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(148, 48);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Tag = 1;
            this.buttonAdd.Text = "Dodaj";
            this.buttonAdd.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Location = new Point(640, 76);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new Size(148, 48);
            this.buttonAddAll.TabIndex = 6;
            this.buttonAddAll.Tag = 100;
            this.buttonAddAll.Text = "Dodaj wszystkie duplikaty";
            this.buttonAddAll.Click += new System.EventHandler(this.button_Click);
            // 
            // ASK
            // 
            this.ClientSize = new Size(800, 136);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonSkipAll);
            this.Controls.Add(this.buttonSkip);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonAddAll);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ASK";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Duplikat";
            this.Load += new System.EventHandler(this.ASK_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
