/*
 * Renders the checked list documents page by page and either prints them or saves the pages and
 * has FormMain join them into one PDF. Load reads the settings and counts the pages of each
 * document, which fixes the total and the number of separator pages. Start calls start, which
 * pulls pages lazily from the strony iterator. In print mode PrintPage consumes the pages one at a
 * time. In save mode zapisz writes them to the temp folder. The stop and running flags let the
 * Stop button and FormClosing break in between two pages, because progress pumps messages while
 * the work runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ADMIN;
using Ghostscript.NET.Rasterizer;
using PDF_Printer3.STEMPLE;
using MessageBox = ADMIN.MessageBox;

namespace PDF_Printer3
{
    /// <summary>
    /// Prints the checked documents of the list, page by page with stamps, page numbers and separator
    /// pages as configured in KonfigDruku, or (onlyPNG) saves the pages and joins them into one PDF.
    /// Retry means: open the stamp configuration.
    /// </summary>
    public class DRUKUJ2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ListView listViewDocs;
        private ColumnHeader columnHeaderFile;
        private ColumnHeader columnHeaderPages;
        private Label labelTarget;
        private Label labelProgress;
        private ProgressBar progressBar1;
        private Button buttonStart;
        private Button buttonStop;
        private Button buttonClose;
        private Button buttonStemple;
        private SaveFileDialog saveFileDialog1;
        private PrintDocument printDocument1;

        /// <summary>
        /// docs and pages are filled in the same order, one count per document, so pages[i] always
        /// belongs to docs[i].
        /// </summary>
        private readonly List<lista> docs = new List<lista>();
        private readonly List<int> pages = new List<int>();
        private FormMain main;
        /// <summary>
        /// total includes the separator pages; done counts the pages already printed or saved.
        /// </summary>
        private int dpi, rQ, jpgQ, total, done;
        private bool numeruj, separator, sepNumeruj, sepStempluj, mirror, onlyPNG, isJpg, stop, running;
        /// <summary>
        /// pageSource is the live strony enumerator. nextPage is the page already rendered ahead,
        /// so PrintPage knows whether another page follows.
        /// </summary>
        private IEnumerator<Image> pageSource;
        private Image nextPage;

        public static int GetSystemDefaultLCID() { return System.Globalization.CultureInfo.CurrentCulture.LCID; }

        public DRUKUJ2(ListView.ListViewItemCollection items)
        {
            InitializeComponent();
            foreach (ListViewItem item in items)
            {
                // main comes from the form that owns the first item's ListView; zapisz needs it to
                // join the pages.
                if (main == null) main = item.ListView?.FindForm() as FormMain;
                if (item.Checked) docs.Add(item.Tag as lista);
            }
        }

        private void DRUKUJ2_Load(object sender, EventArgs e)
        {
            FontSizes.setFormFontSize(this, this.components, false, false, false);
            Log.Add(this, Log.Event.showForm);
            // Defaults as KonfigDruku shows them before its first save.
            string section = FormMain.section;
            dpi = Config.ReadIntValue(section, "dpi", 200);
            rQ = Config.ReadIntValue(section, "rQ", 2);
            numeruj = Config.ReadBoolValue(section, "numerujStrony", true);
            separator = Config.ReadBoolValue(section, "drukV2separator", true);
            sepNumeruj = Config.ReadBoolValue(section, "drukV2separatorNumeruj", true);
            sepStempluj = Config.ReadBoolValue(section, "drukV2separatorStempluj", false);
            mirror = Config.ReadBoolValue(section, "stempelMirror", true);
            onlyPNG = Config.ReadBoolValue(section, "onlyPNG", false);
            isJpg = Config.ReadBoolValue(section, "PDFnaJPG", true);
            jpgQ = Config.ReadIntValue(section, "jpgQ", 90);

            // Page counts come from Ghostscript; a file it can't read, or an image that can't be read,
            // gets 0 pages and is skipped.
            total = 0;
            int separators = 0;
            foreach (lista l in docs)
            {
                // n starts at 1, so an image file always counts as one page; only a PDF gets its
                // count from the rasterizer.
                int n = 1;
                string txt;
                try
                {
                    if (isPDF(l))
                    {
                        var r = new GhostscriptRasterizer();
                        r.Open(l.file);
                        n = r.PageCount;
                        r.Close();
                    }
                    else
                        using (Image img = PROCKI.ImageFromFile(l.file))
                            if (img == null) throw new IOException("Nie można odczytać obrazu " + l.file);
                    txt = n.ToString();
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    n = 0;
                    txt = "błąd odczytu";
                }
                pages.Add(n);
                total += n;
                // A failed file has n = 0, which is even, so it never gets a separator. Example:
                // documents of 3, 4 and 1 pages give 2 separators and a total of 3 + 4 + 1 + 2 =
                // 10.
                if (separator && n % 2 == 1) separators++;
                listViewDocs.Items.Add(new ListViewItem(new[] { l.file, txt }));
            }
            total += separators;

            if (onlyPNG)
                labelTarget.Text = "Nie drukuj - zapis wszystkich stron do zbiorczego PDF (" + (isJpg ? "JPG" : "PNG") + ")";
            else
            {
                try
                {
                    // If the printer setup fails, only the label shows the error; start sets up
                    // the printer again before it prints.
                    ADMIN.PRINT.printer.configurePrinter(printDocument1);
                    labelTarget.Text = "Drukarka: " + printDocument1.PrinterSettings.PrinterName;
                }
                catch (Exception ex)
                {
                    labelTarget.Text = "Drukarka: błąd - " + ex.Message;
                }
            }
            labelProgress.Text = "Dokumentów: " + docs.Count + ", stron do wydruku: " + total +
                (separators > 0 ? " (w tym separatorów: " + separators + ")" : "");
        }

        private static bool isPDF(lista l)
        {
            return Path.GetExtension(l.file).ToUpper() == ".PDF";
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (onlyPNG)
            {
                saveFileDialog1.InitialDirectory = Config.ReadValue(FormMain.section, "saveAllPDF");
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
                string fsave = saveFileDialog1.FileName;
                // "raport" becomes "raport.pdf"; the folder chosen is stored under saveAllPDF for
                // the next time.
                if (!fsave.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)) fsave += ".pdf";
                Config.WriteValue(FormMain.section, "saveAllPDF", Path.GetDirectoryName(fsave));
                start(fsave);
            }
            else
                start(null);
        }

        /// <summary>Prints every page (pdf == null) or saves them and joins them into pdf.</summary>
        private void start(string pdf)
        {
            // running is set before any work starts, so that FormClosing refuses to close the form
            // from here on.
            running = true;
            stop = false;
            done = 0;
            buttonStart.Enabled = buttonClose.Enabled = buttonStemple.Enabled = false;
            buttonStop.Enabled = true;
            // Math.Max keeps Maximum at 1 or more when every file failed and total is 0.
            progressBar1.Maximum = Math.Max(1, total);
            progressBar1.Value = 0;
            // strony is an iterator, so nothing renders until MoveNext. Disposing it at the end
            // runs its finally block, which closes an open rasterizer even after a stop.
            pageSource = strony().GetEnumerator();
            try
            {
                if (pdf == null)
                {
                    ADMIN.PRINT.printer.configurePrinter(printDocument1);
                    int m = stempel.marginesy;
                    printDocument1.DefaultPageSettings.Margins = new Margins(m, m, m, m);
                    // StandardPrintController sends the pages without the status dialog that the
                    // default controller shows.
                    printDocument1.PrintController = new StandardPrintController();
                    // The first page is fetched before Print, so an empty list never starts a
                    // print job; after that, PrintPage draws nextPage and fetches the one after
                    // it.
                    nextPage = pageSource.MoveNext() ? pageSource.Current : null;
                    if (nextPage != null) printDocument1.Print();
                }
                else
                    zapisz(pdf);
                labelProgress.Text = (stop ? "Przerwano. " : "Zakończono. ") + (pdf == null ? "Wysłano do drukarki" : "Zapisano") +
                    " stron: " + done + " z " + total;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowError(ex);
                labelProgress.Text = "Błąd: " + ex.Message;
            }
            // This cleanup also runs after an exception, so a page rendered ahead but never drawn
            // is disposed here.
            pageSource.Dispose();
            nextPage?.Dispose();
            nextPage = null;
            running = false;
            buttonStart.Enabled = buttonClose.Enabled = buttonStemple.Enabled = true;
            buttonStop.Enabled = false;
        }

        private void zapisz(string pdf)
        {
            // The pages go to the temp folder under names that sort in print order; job.bat picks
            // them up with a wildcard, so only what that wildcard matches is cleared first (the
            // previewed TMP.PDF stays).
            string folder = PROCKI.addFolderSeparator(FormMain.TMPfolder);
            foreach (string f in Directory.GetFiles(folder, isJpg ? "*.jpg" : "*.png")) File.Delete(f);
            // The width pads the numbers so that sorting by name gives the print order: total 10
            // gives 01…10, total 120 gives 001…120.
            int width = total.ToString().Length;
            while (!stop && pageSource.MoveNext())
            {
                // strony hands over each page it yields; this using disposes the page once it is
                // saved.
                using (Image img = pageSource.Current)
                {
                    string name = folder + (done + 1).ToString().PadLeft(width, '0');
                    if (isJpg)
                        PROCKI.SaveImageAsJPEG(img, name + ".jpg", jpgQ);
                    else
                        PROCKI.SaveImageAsPNG(img, name + ".png");
                }
                progress();
            }
            // After a stop, the join is skipped and the pages saved so far stay in the temp
            // folder.
            if (stop) return;
            labelProgress.Text = "Łączenie stron do " + pdf + " ...";
            // DoEvents repaints the label before the join, which blocks until it ends.
            Application.DoEvents();
            main.joinPagesToPDF(FormMain.TMPfolder, isJpg, pdf);
            // The join is checked only by whether the output file exists.
            if (!File.Exists(pdf)) throw new IOException("Nie utworzono pliku " + pdf);
            PROCKI.ShowInExplorer(pdf, true, false);
        }

        private void progress()
        {
            done++;
            // Math.Min keeps Value within Maximum if done ever goes past total.
            progressBar1.Value = Math.Min(done, progressBar1.Maximum);
            labelProgress.Text = "Strona " + done + " z " + total;
            // Keeps the dialog painted and the Stop button clickable while pages render.
            Application.DoEvents();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The using disposes the page after drawing it. nextPage is then set to null, so the
            // cleanup in start never disposes it a second time.
            using (Image img = nextPage)
            {
                // rQ 1 selects nearest neighbour, 2 selects bilinear, and any other value selects
                // high-quality bicubic.
                e.Graphics.InterpolationMode = rQ == 1 ? InterpolationMode.NearestNeighbor
                    : rQ == 2 ? InterpolationMode.Bilinear : InterpolationMode.HighQualityBicubic;
                // DrawImage scales the page to fill the margin rectangle set in start.
                e.Graphics.DrawImage(img, e.MarginBounds);
            }
            nextPage = null;
            progress();
            // Stop ends the job after this page; the pages sent so far are printed.
            nextPage = !stop && pageSource.MoveNext() ? pageSource.Current : null;
            e.HasMorePages = nextPage != null;
        }

        /// <summary>
        /// Every page of every checked document in list order, stamped as FormMain.render decides
        /// (first/last page, inactive, hidden, flip), mirrored on even pages with stempelMirror,
        /// numbered with numerujStrony; after a document with an odd page count a separator page.
        /// </summary>
        private IEnumerable<Image> strony()
        {
            // nr counts pages across all documents, separators included; it drives both the
            // printed number and mirroring, which applies to even nr.
            int nr = 0;
            for (int d = 0; d < docs.Count; d++)
            {
                lista l = docs[d];
                int n = pages[d];
                // Documents whose count failed in Load (n = 0) are skipped.
                if (n < 1) continue;
                bool pdf = isPDF(l);
                GhostscriptRasterizer ras = null;
                try
                {
                    if (pdf)
                    {
                        ras = new GhostscriptRasterizer();
                        ras.Open(l.file);
                    }
                    for (int p = 1; p <= n; p++)
                    {
                        // A PDF is rasterized page by page at dpi; an image file is loaded and
                        // converted to 32-bit ARGB, and has only one page.
                        Image src = pdf ? ras.GetPage(dpi, p)
                            : PROCKI.ImageTo32Bit(PROCKI.ImageFromFile(l.file), PixelFormat.Format32bppArgb, true);
                        bool addIn = l.addInactiveStempels;
                        if (!addIn)
                            addIn = pdf ? (l.addFirstStempel && p < 2) || (l.addLastStempel && p == n)
                                : l.addFirstStempel || l.addLastStempel;
                        nr++;
                        // The yield sits inside try, so the finally block closes the rasterizer
                        // both at the end of the document and when the consumer disposes the
                        // enumerator early.
                        yield return strona(src, l.flip, addIn, l.hideActiveStempel, nr, numeruj);
                    }
                }
                finally
                {
                    ras?.Close();
                }
                if (separator && n % 2 == 1)
                {
                    nr++;
                    // A blank sheet; without its stamp option the active stamps are hidden.
                    Bitmap blank = new Bitmap(Math.Max(1, stempel.mmW), Math.Max(1, stempel.mmH));
                    using (Graphics g = Graphics.FromImage(blank)) g.Clear(Color.White);
                    yield return strona(blank, false, false, !sepStempluj, nr, sepNumeruj);
                }
            }
        }

        private Image strona(Image src, bool flip, bool addIn, bool hide, int nr, bool number)
        {
            // src is disposed right after render, so the image render returns must be a separate
            // object that the caller now owns.
            Image img = stempel.render(src, stempel.mmW, stempel.mmH, dpi, rQ > 1, flip, addIn, hide, mirror && nr % 2 == 0);
            src.Dispose();
            if (number)
            {
                using (Graphics g = Graphics.FromImage(img))
                using (Font f = new Font("Arial", 10F * dpi / 72F, GraphicsUnit.Pixel))
                {
                    string s = nr.ToString();
                    SizeF sz = g.MeasureString(s, f);
                    // The number is centred across the width and sits dpi / 8 pixels above the
                    // bottom edge; integer division gives 25 px at 200 dpi.
                    g.DrawString(s, f, Brushes.Black, (img.Width - sz.Width) / 2, img.Height - sz.Height - dpi / 8);
                }
            }
            return img;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // The flag is checked only between pages, because progress pumps messages after each
            // page.
            stop = true;
        }

        private void buttonStemple_Click(object sender, EventArgs e)
        {
            // Retry tells the caller to open the stamp configuration.
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DRUKUJ2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while pages render would pull the form away from the running loop.
            if (running) { stop = true; e.Cancel = true; return; }
            // This line is reached only when no job is running; a refused close must be repeated
            // once the loop has ended.
            Log.Add(this, Log.Event.hideForm);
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
            this.listViewDocs = new ListView();
            this.columnHeaderFile = new ColumnHeader();
            this.columnHeaderPages = new ColumnHeader();
            this.labelTarget = new Label();
            this.labelProgress = new Label();
            this.progressBar1 = new ProgressBar();
            this.buttonStart = new Button();
            this.buttonStop = new Button();
            this.buttonClose = new Button();
            this.buttonStemple = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.printDocument1 = new PrintDocument();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Zaznaczone dokumenty:";
            // 
            // listViewDocs
            // 
            this.listViewDocs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewDocs.Columns.AddRange(new ColumnHeader[] { this.columnHeaderFile, this.columnHeaderPages });
            this.listViewDocs.FullRowSelect = true;
            this.listViewDocs.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewDocs.Location = new Point(12, 32);
            this.listViewDocs.Name = "listViewDocs";
            this.listViewDocs.Size = new Size(660, 250);
            this.listViewDocs.TabIndex = 1;
            this.listViewDocs.View = View.Details;
            this.columnHeaderFile.Text = "Dokument";
            this.columnHeaderFile.Width = 540;
            this.columnHeaderPages.Text = "Stron";
            this.columnHeaderPages.Width = 100;
            // 
            // labelTarget
            // 
            this.labelTarget.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelTarget.Location = new Point(12, 292);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new Size(660, 20);
            this.labelTarget.TabIndex = 2;
            this.labelTarget.Text = "Drukarka:";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Location = new Point(12, 318);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(660, 20);
            this.progressBar1.TabIndex = 3;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelProgress.Location = new Point(12, 344);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(660, 20);
            this.labelProgress.TabIndex = 4;
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonStart.Location = new Point(12, 374);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new Size(120, 33);
            this.buttonStart.TabIndex = 5;
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new Point(138, 374);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new Size(120, 33);
            this.buttonStop.TabIndex = 6;
            this.buttonStop.Text = "Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonStemple
            // 
            this.buttonStemple.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonStemple.Location = new Point(264, 374);
            this.buttonStemple.Name = "buttonStemple";
            this.buttonStemple.Size = new Size(200, 33);
            this.buttonStemple.TabIndex = 7;
            this.buttonStemple.Text = "Konfiguracja stempli";
            this.buttonStemple.Click += new System.EventHandler(this.buttonStemple_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Location = new Point(552, 374);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(120, 33);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Zamknij";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Pliki PDF|*.pdf|Wszystkie pliki|*.*";
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "PDF Printer 3";
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // DRUKUJ2
            // 
            this.ClientSize = new Size(684, 419);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewDocs);
            this.Controls.Add(this.labelTarget);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStemple);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 300);
            this.Name = "DRUKUJ2";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Drukowanie";
            this.FormClosing += new FormClosingEventHandler(this.DRUKUJ2_FormClosing);
            this.Load += new System.EventHandler(this.DRUKUJ2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
