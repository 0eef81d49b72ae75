/*
 * Shows a read-only dialog that describes one list entry. The constructor takes the entry from the
 * list item's Tag. describe builds the whole text in one StringBuilder, and fileDetails adds size
 * and timestamps for the listed file and, for a converted document, for its original too. A PDF is
 * opened in a Ghostscript rasterizer only to read its page count, and any other existing file is
 * loaded as an image to read its pixel size. A failure in either is written into the text rather
 * than thrown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ghostscript.NET.Rasterizer;

namespace PDF_Printer3
{
    /// <summary>
    /// What a list entry is: path, size, dates, and the page count of a PDF, the pixel size of an
    /// image or the original file of a converted document.
    /// </summary>
    public class FileInfo : Form
    {
        private TextBox textBox1;
        private Button buttonOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The item's Tag must hold a lista: a Tag of another type throws on the cast, and a null
        /// Tag throws when describe reads its file.
        /// </summary>
        public FileInfo(ListViewItem item)
        {
            InitializeComponent();
            textBox1.Text = describe((lista)item.Tag);
            // Select(0, 0) leaves the caret at the start with nothing selected, so the text is not
            // shown highlighted when the box gets focus.
            textBox1.Select(0, 0);
        }

        /// <summary>
        /// A missing file gets only its path and a warning line, with no size, dates or content
        /// check, but the converted-document section below still runs.
        /// </summary>
        private static string describe(lista l)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Plik: " + l.file);
            if (!File.Exists(l.file))
            {
                sb.AppendLine("Plik nie istnieje !!!");
            }
            else
            {
                fileDetails(sb, l.file);
                // The extension is upper-cased so .pdf and .PDF take the same branch; every other
                // extension is tried as an image, and a file that cannot be decoded lands in the
                // catch.
                string ext = Path.GetExtension(l.file).ToUpper();
                try
                {
                    if (ext == ".PDF")
                    {
                        // The rasterizer is used only for PageCount; a PDF that Ghostscript cannot
                        // open is reported by the catch below.
                        GhostscriptRasterizer r = new GhostscriptRasterizer();
                        r.Open(l.file);
                        sb.AppendLine("Liczba stron: " + r.PageCount);
                        r.Close();
                    }
                    else
                    {
                        // using disposes the image right after its width and height are read.
                        using (Image img = ADMIN.PROCKI.ImageFromFile(l.file))
                            sb.AppendLine("Rozmiar obrazu: " + img.Width + " x " + img.Height + " px");
                    }
                }
                catch (Exception ex)
                {
                    sb.AppendLine("Nie można odczytać pliku: " + ex.Message);
                }
            }
            // A converted document is listed as name.ext.pdf next to its original name.ext.
            if (l.isDOC && l.file.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                // Dropping the last four characters removes the .pdf suffix, so report.docx.pdf
                // gives report.docx.
                string org = l.file.Substring(0, l.file.Length - 4);
                sb.AppendLine();
                sb.AppendLine("Dokument skonwertowany do PDF z pliku: " + org);
                if (File.Exists(org)) fileDetails(sb, org);
                else sb.AppendLine("Plik oryginalny nie istnieje !!!");
            }
            return sb.ToString();
        }

        private static void fileDetails(StringBuilder sb, string file)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(file);
            // N0 groups thousands by the current culture, so 1234567 shows as 1,234,567 or 1 234
            // 567; both times are local.
            sb.AppendLine("Rozmiar: " + fi.Length.ToString("N0") + " B");
            sb.AppendLine("Utworzony: " + fi.CreationTime.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Zmodyfikowany: " + fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        private void FileInfo_Load(object sender, EventArgs e)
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
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(676, 230);
            this.textBox1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Location = new Point(588, 252);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 36);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FileInfo
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(700, 300);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 250);
            this.Name = "FileInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Informacje o pliku";
            this.Load += new System.EventHandler(this.FileInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
