/*
 * Keeps a capped, newest-first list of used stamp texts in the config as XML and lets the user
 * pick one of them. AddOrUpdate and the dialog both read the list through load. norm gives stored
 * and incoming texts the same line ends, so equality checks match. The list box mirrors the texts
 * list index for index, and OK copies the chosen entry into RV before closing with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ADMIN;

namespace PDF_Printer3
{
    /// <summary>
    /// Stamp texts used before, kept in the config newest first. The dialog picks one into RV.
    /// </summary>
    public class LastTexts : Form
    {
        /// <summary>
        /// Written only by buttonOK_Click, just before the dialog closes with OK.
        /// </summary>
        public static string RV = "";
        private const string section = "LastTexts";
        private const int maxTexts = 30;
        private List<string> texts;
        private ListBox listBox1;
        private TextBox textBoxPreview;
        private Button buttonOK;
        private Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        // Line ends are kept as \r\n whatever the stored XML gives back, so equal texts compare equal.
        private static string norm(string s)
        {
            // Collapsing \r\n first keeps the last step from doubling a carriage return:
            // "a\r\nb\rc" becomes "a\nb\nc", then "a\r\nb\r\nc".
            return s.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// An empty or blank stored value gives an empty list. Any failure is logged, and the
        /// entries read before it are returned. Blank entries are dropped and the rest normalised.
        /// </summary>
        private static List<string> load()
        {
            List<string> l = new List<string>();
            try
            {
                string xml = Config.ReadMultiLineValue(section, "texts", "");
                if (!String.IsNullOrWhiteSpace(xml))
                    foreach (string s in (List<string>)PROCKI.XmlToObject(typeof(List<string>), xml))
                        if (!String.IsNullOrWhiteSpace(s)) l.Add(norm(s));
            }
            catch (Exception ex) { Log.AddException(ex); }
            return l;
        }

        /// <summary>
        /// Puts text first in the stored list, dropping its older copy; empty text is not kept.
        /// </summary>
        public static void AddOrUpdate(string text)
        {
            if (String.IsNullOrWhiteSpace(text)) return;
            text = norm(text);
            List<string> l = load();
            // List.Remove drops only the first equal entry, so with the Insert below a reused text
            // moves to the front instead of appearing twice.
            l.Remove(text);
            l.Insert(0, text);
            // With 31 entries after the insert, RemoveRange(30, 1) drops the single oldest text.
            if (l.Count > maxTexts) l.RemoveRange(maxTexts, l.Count - maxTexts);
            Config.WriteMultiLineValue(section, "texts", PROCKI.ObjectToXML(typeof(List<string>), l));
        }

        public LastTexts(string current)
        {
            InitializeComponent();
            texts = load();
            // Each text becomes one row, with its line breaks shown as " | ". Rows keep the order
            // of texts, so a row index is also an index into texts.
            foreach (string s in texts) listBox1.Items.Add(s.Replace("\r\n", " | "));
            // IndexOf gives -1 when the current text isn't stored, which leaves nothing selected.
            // Setting the index fires SelectedIndexChanged, which fills the preview.
            listBox1.SelectedIndex = texts.IndexOf(norm(current ?? ""));
            buttonOK.Enabled = listBox1.SelectedIndex >= 0;
        }

        private void LastTexts_Load(object sender, EventArgs e)
        {
            ADMIN.FontSizes.setFormFontSize(this, components);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = listBox1.SelectedIndex;
            textBoxPreview.Text = i >= 0 ? texts[i] : "";
            buttonOK.Enabled = i >= 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0) return;
            RV = texts[listBox1.SelectedIndex];
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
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
            this.listBox1 = new ListBox();
            this.textBoxPreview = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.Location = new Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(576, 250);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxPreview
            // 
            this.textBoxPreview.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxPreview.Location = new Point(12, 272);
            this.textBoxPreview.Multiline = true;
            this.textBoxPreview.Name = "textBoxPreview";
            this.textBoxPreview.ReadOnly = true;
            this.textBoxPreview.ScrollBars = ScrollBars.Vertical;
            this.textBoxPreview.Size = new Size(576, 90);
            this.textBoxPreview.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Location = new Point(378, 372);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 36);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Location = new Point(488, 372);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 36);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // LastTexts
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(600, 420);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBoxPreview);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 300);
            this.Name = "LastTexts";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ostatnio używane teksty";
            this.Load += new System.EventHandler(this.LastTexts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
