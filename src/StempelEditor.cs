/*
 * The form keeps one STEMPEL design in stm and mirrors it into the controls. pokazProjekt
 * refreshes the title, element list, background panel, text panel and preview. Each control edit
 * writes back through zastosujTlo or zastosujTekst, which rebuild the list and redraw the preview.
 * The loading flag is raised while code fills the controls, so their change events do not push
 * half-filled values into the design. File commands go through pytajOZapis, which prompts only
 * when stm.isDirty is set. zapisz falls back to zapiszJako while no file name is known, and
 * zapiszJako calls zapisz again once a name is chosen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ADMIN;
using MessageBox = ADMIN.MessageBox;
using PDF_Printer3.STEMPLE;

namespace PDF_Printer3
{
    /// <summary>
    /// Editor of a .stm stamp design (STEMPEL): the background (element 0, TLO: an image file or a
    /// plain colour of a given size) and the text elements. The preview is rendered by
    /// stempelGenerator2 from the design saved to a temporary file.
    /// </summary>
    public class StempelEditor : Form
    {
        private System.ComponentModel.IContainer components = null;
        private STEMPEL stm;
        /// <summary>
        /// Empty means the design has no file yet, so zapisz asks for one and the title shows
        /// "nowy".
        /// </summary>
        private string fileName = "";
        /// <summary>
        /// True while controls are filled from the design; TloChanged, TekstChanged and the list's
        /// selection handler return early while it is set.
        /// </summary>
        private bool loading = false;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem plikToolStripMenuItem;
        private ToolStripMenuItem nowyToolStripMenuItem;
        private ToolStripMenuItem otworzToolStripMenuItem;
        private ToolStripMenuItem zapiszToolStripMenuItem;
        private ToolStripMenuItem zapiszJakoToolStripMenuItem;
        private ToolStripMenuItem zamknijToolStripMenuItem;
        private GroupBox groupBoxTlo;
        private RadioButton radioButtonObraz;
        private RadioButton radioButtonKolor;
        private TextBox textBoxTlo;
        private Button buttonTloPlik;
        private Label labelRozmiar;
        private NumericUpDown numericTloW;
        private NumericUpDown numericTloH;
        private Button buttonTloKolor;
        private Label label1;
        private ListBox listBox1;
        private Button buttonDodaj;
        private Button buttonKopiuj;
        private Button buttonUsun;
        private GroupBox groupBoxTekst;
        private TextBox textBoxTekst;
        private Label labelX;
        private NumericUpDown numericX;
        private Label labelY;
        private NumericUpDown numericY;
        private CheckBox checkBoxCenterX;
        private CheckBox checkBoxCenterY;
        private Button buttonCzcionka;
        private Button buttonKolor;
        private Button buttonKolorObrysu;
        private CheckBox checkBoxObrys;
        private Label labelGrubosc;
        private NumericUpDown numericStroke;
        private PictureBox pictureBox1;
        private Label labelPodglad;
        private Button buttonZamknij;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialogTlo;
        private FontDialog fontDialog1;

        public StempelEditor(string fileName)
        {
            // InitializeComponent must run before either branch, because both fill the controls.
            InitializeComponent();
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                wczytaj(fileName);
            else
                nowy();
        }

        private void StempelEditor_Load(object sender, EventArgs e)
        {
            FontSizes.setFormFontSize(this, this.components, false, false, false);
            Log.Add(this, Log.Event.showForm);
        }

        private void StempelEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A cancelled prompt or failed save keeps the form open; otherwise the preview bitmap
            // this form created is released.
            if (!pytajOZapis())
            {
                e.Cancel = true;
                return;
            }
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = null;
        }

        // NOWY PROJEKT: białe tło 400x200
        private void nowy()
        {
            stm = new STEMPEL();
            // Element 0 of type TLO is the background; centerX set means plain colour, with x and
            // y holding width and height.
            stempelek tlo = new stempelek(0, elType.TLO, "kolor 400x200");
            tlo.centerX = true;
            tlo.x = 400;
            tlo.y = 200;
            tlo.setForeColor(Color.White);
            stm.setTlo(tlo);
            // Cleared after setTlo so an untouched new design never triggers the save prompt.
            stm.isDirty = false;
            fileName = "";
            pokazProjekt();
        }

        private bool wczytaj(string file)
        {
            // Loaded into a fresh object and assigned to stm only on success, so a failed load
            // leaves fileName and the controls unchanged.
            var s = new STEMPEL();
            if (!s.LOAD(file))
            {
                MessageBox.ShowError("Nie można wczytać pliku stempla:\r\n" + file);
                return false;
            }
            s.initList();
            stm = s;
            fileName = file;
            pokazProjekt();
            return true;
        }

        private bool zapisz()
        {
            // Without a name this goes to zapiszJako, which sets fileName and calls back here, so
            // a confirmed dialog ends in exactly one save.
            if (string.IsNullOrEmpty(fileName))
                return zapiszJako();
            if (!stm.SAVE(fileName))
            {
                MessageBox.ShowError("Nie można zapisać pliku stempla:\r\n" + fileName);
                return false;
            }
            pokazTytul();
            return true;
        }

        private bool zapiszJako()
        {
            // Cancelling the dialog returns false and leaves fileName as it was.
            if (!string.IsNullOrEmpty(fileName))
                saveFileDialog1.FileName = Path.GetFileName(fileName);
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return false;
            fileName = saveFileDialog1.FileName;
            return zapisz();
        }

        /// <summary>
        /// Asks about unsaved changes; false means the user cancelled (or saving failed).
        /// </summary>
        private bool pytajOZapis()
        {
            if (stm == null || !stm.isDirty) return true;
            // RESULT1 ("Zapisz") passes through the save's outcome, RESULT2 ("Nie zapisuj")
            // discards the changes, and any other answer counts as cancel.
            var q = FastQuestion.ShowQuestion("Projekt stempla został zmieniony.\r\nCzy zapisać zmiany?", "Edytor stempli",
                ImageType.Question_marks, IloscPrzyciskow.Dwa_przyciski, "Zapisz", "Nie zapisuj", "Anuluj");
            if (q == FastQuestionResult.RESULT1) return zapisz();
            return q == FastQuestionResult.RESULT2;
        }

        private void pokazTytul()
        {
            Text = "Edytor stempli - " + (string.IsNullOrEmpty(fileName) ? "nowy" : Path.GetFileName(fileName));
        }

        private void pokazProjekt()
        {
            pokazTytul();
            // Selects the first element, normally the background, or nothing when the design has
            // no elements.
            fillList(stm.elementy.Count > 0 ? 0 : -1);
            pokazTlo();
            odswiezPodglad();
        }

        private void fillList(int idx)
        {
            loading = true;
            listBox1.Items.Clear();
            foreach (var el in stm.elementy)
                listBox1.Items.Add(el.ToString());
            // Out-of-range indices are clamped to the last item, e.g. 3 items and idx 5 select
            // index 2; with no items this gives -1, clearing the selection.
            if (idx >= listBox1.Items.Count) idx = listBox1.Items.Count - 1;
            listBox1.SelectedIndex = idx;
            loading = false;
            // Called explicitly because loading suppressed the selection event while the list was
            // refilled.
            pokazTekst();
        }

        private stempelek tloElement()
        {
            // The background is recognised only at index 0; anywhere else this returns null.
            return (stm.elementy.Count > 0 && stm.elementy[0].typ == elType.TLO) ? stm.elementy[0] : null;
        }

        private stempelek wybranyTekst()
        {
            int i = listBox1.SelectedIndex;
            // Null for the background or for no selection, which disables the text panel and the
            // copy and delete buttons.
            if (i < 0 || i >= stm.elementy.Count || stm.elementy[i].typ != elType.TEKST) return null;
            return stm.elementy[i];
        }

        private void pokazTlo()
        {
            loading = true;
            var t = tloElement();
            if (t != null)
            {
                // centerX doubles as the colour/image switch; in image mode text holds the file
                // path.
                radioButtonKolor.Checked = t.centerX;
                radioButtonObraz.Checked = !t.centerX;
                textBoxTlo.Text = t.centerX ? "" : t.text;
                // Clamped because NumericUpDown throws when Value is set outside Minimum..Maximum;
                // a stored width of 0 shows as 1.
                numericTloW.Value = Math.Max(numericTloW.Minimum, Math.Min(numericTloW.Maximum, t.x));
                numericTloH.Value = Math.Max(numericTloH.Minimum, Math.Min(numericTloH.Maximum, t.y));
                kolorPrzycisku(buttonTloKolor, t.getForeColor());
            }
            // Outside the if, so the enabled states follow the radio buttons even when there is no
            // background.
            textBoxTlo.Enabled = buttonTloPlik.Enabled = radioButtonObraz.Checked;
            buttonTloKolor.Enabled = radioButtonKolor.Checked;
            loading = false;
        }

        private void pokazTekst()
        {
            var s = wybranyTekst();
            groupBoxTekst.Enabled = s != null;
            buttonKopiuj.Enabled = s != null;
            buttonUsun.Enabled = s != null;
            if (s == null) return;
            loading = true;
            textBoxTekst.Text = s.text;
            numericX.Value = Math.Max(numericX.Minimum, Math.Min(numericX.Maximum, s.x));
            numericY.Value = Math.Max(numericY.Minimum, Math.Min(numericY.Maximum, s.y));
            checkBoxCenterX.Checked = s.centerX;
            checkBoxCenterY.Checked = s.centerY;
            checkBoxObrys.Checked = s.addOutline;
            numericStroke.Value = Math.Max(numericStroke.Minimum, Math.Min(numericStroke.Maximum, s.stroke));
            // The button caption shows the current font, e.g. "Arial, 12 pt".
            buttonCzcionka.Text = s.getFont().Name + ", " + s.getFont().SizeInPoints + " pt";
            kolorPrzycisku(buttonKolor, s.getForeColor());
            kolorPrzycisku(buttonKolorObrysu, s.getOutlineColor());
            loading = false;
        }

        /// <summary>
        /// Sets the background from the controls: a plain colour (centerX, x/y = size) or an image
        /// file (text = path), as stempelGenerator2.generateTLO reads it.
        /// </summary>
        private void zastosujTlo()
        {
            // A new TLO element is built on every change; only the colour is carried over from the
            // old one, white when there was none.
            var old = tloElement();
            stempelek t = new stempelek(0, elType.TLO);
            t.centerX = radioButtonKolor.Checked;
            t.x = (int)numericTloW.Value;
            t.y = (int)numericTloH.Value;
            t._foreColor = old != null ? old._foreColor : Color.White.ToArgb();
            // In colour mode the text is regenerated from the size, e.g. 400 and 200 give "kolor
            // 400x200".
            t.text = t.centerX ? "kolor " + t.x + "x" + t.y : textBoxTlo.Text;
            int idx = listBox1.SelectedIndex;
            // When a background appears ahead of existing elements, they shift down one place, so
            // the selection index is raised by one to stay on the same element.
            bool inserted = old == null && stm.elementy.Count > 0;
            stm.setTlo(t);
            fillList(inserted ? idx + 1 : idx);
            odswiezPodglad();
        }

        /// <summary>
        /// Writes the controls into the selected text element (the list's own object, so centerY,
        /// addOutline and stroke, which insertOrUpdate does not copy, are kept) and stores it.
        /// </summary>
        private void zastosujTekst()
        {
            var s = wybranyTekst();
            if (s == null) return;
            s.text = textBoxTekst.Text;
            s.x = (int)numericX.Value;
            s.y = (int)numericY.Value;
            s.centerX = checkBoxCenterX.Checked;
            s.centerY = checkBoxCenterY.Checked;
            s.addOutline = checkBoxObrys.Checked;
            s.stroke = (int)numericStroke.Value;
            stm.insertOrUpdate(s);
            // Reselects the element using its ID as its list index.
            fillList(s.ID);
            odswiezPodglad();
        }

        private void dodaj(stempelek s)
        {
            // Reset to -1 so a clone is not stored over the element it was copied from; the newly
            // added element is then selected at the end of the list.
            s.ID = -1;
            stm.insertOrUpdate(s);
            fillList(stm.elementy.Count - 1);
            odswiezPodglad();
        }

        /// <summary>
        /// Renders the current design through stempelGenerator2 from a temporary copy of it; the
        /// design's isDirty is kept.
        /// </summary>
        private void odswiezPodglad()
        {
            // Stays null if anything below throws, so the preview then shows "brak".
            Image im = null;
            try
            {
                Directory.CreateDirectory(PROCKI.tempPath);
                // generuj takes a file path, so the unsaved design is written to a fixed temporary
                // file on each refresh.
                string tmp = Path.Combine(PROCKI.tempPath, "stempelEditor.stm");
                bool dirty = stm.isDirty;
                stm.SAVE(tmp);
                // Restores the flag SAVE may have changed, so a preview never counts as saving the
                // user's file.
                stm.isDirty = dirty;
                im = new stempelGenerator2().generuj(tmp);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // The new image is installed before the old one is disposed, so the PictureBox never
            // holds a disposed image.
            var old = pictureBox1.Image;
            pictureBox1.Image = im;
            if (old != null) old.Dispose();
            labelPodglad.Text = im != null ? "Podgląd: " + im.Width + " x " + im.Height + " px" : "Podgląd: brak";
        }

        private void nowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pytajOZapis()) nowy();
        }

        private void otworzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the prompt or the file dialog keeps the current design.
            if (!pytajOZapis()) return;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                wczytaj(openFileDialog1.FileName);
        }

        private void zapiszToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zapisz();
        }

        private void zapiszJakoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zapiszJako();
        }

        private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TloChanged(object sender, EventArgs e)
        {
            // Shared by both radio buttons, the path box and the size fields.
            if (loading || stm == null) return;
            // Enabled states are refreshed before the unchecked-radio return, so they stay in step
            // with every event.
            textBoxTlo.Enabled = buttonTloPlik.Enabled = radioButtonObraz.Checked;
            buttonTloKolor.Enabled = radioButtonKolor.Checked;
            // A radio button that is being unchecked also fires; only the checked one applies.
            if (sender is RadioButton rb && !rb.Checked) return;
            zastosujTlo();
        }

        private void buttonTloPlik_Click(object sender, EventArgs e)
        {
            if (openFileDialogTlo.ShowDialog(this) == DialogResult.OK)
                textBoxTlo.Text = openFileDialogTlo.FileName;
        }

        private void buttonTloKolor_Click(object sender, EventArgs e)
        {
            var t = tloElement();
            if (t == null) return;
            Color c = colorDialog(t.getForeColor());
            // Compared as ARGB, so a cancelled picker (which returns the old colour) or the same
            // colour does nothing.
            if (c.ToArgb() == t._foreColor) return;
            // Set on the current element because zastosujTlo copies the colour from it into the
            // rebuilt background.
            t.setForeColor(c);
            kolorPrzycisku(buttonTloKolor, c);
            zastosujTlo();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading) return;
            pokazTekst();
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            // New text elements start at (10, 10) with placeholder text and are selected after
            // adding.
            var s = new stempelek(-1, elType.TEKST, "Tekst");
            s.x = 10;
            s.y = 10;
            dodaj(s);
        }

        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            var s = wybranyTekst();
            if (s != null) dodaj(s.Clone());
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            var s = wybranyTekst();
            if (s == null) return;
            // Taken before removal; fillList clamps it, so deleting the last element selects the
            // new last one.
            int idx = listBox1.SelectedIndex;
            stm.elementy.Remove(s);
            stm.enumerateList();
            // Set by hand because this removal goes straight to elementy instead of through
            // insertOrUpdate.
            stm.isDirty = true;
            fillList(idx);
            odswiezPodglad();
        }

        private void TekstChanged(object sender, EventArgs e)
        {
            if (loading || stm == null) return;
            // Runs on every keystroke, spin or tick, each time rewriting the element and
            // regenerating the preview.
            zastosujTekst();
        }

        private void buttonCzcionka_Click(object sender, EventArgs e)
        {
            var s = wybranyTekst();
            if (s == null) return;
            fontDialog1.Font = s.getFont();
            if (fontDialog1.ShowDialog(this) != DialogResult.OK) return;
            s.setFont(fontDialog1.Font);
            // zastosujTekst also rereads the other controls, so the new font is stored together
            // with them.
            zastosujTekst();
        }

        private void buttonKolor_Click(object sender, EventArgs e)
        {
            var s = wybranyTekst();
            if (s == null) return;
            // One handler serves both colour buttons, told apart by sender; the ARGB values taken
            // before the dialog let an unchanged colour skip the update.
            int fc = s._foreColor, oc = s._outlineColor;
            if (sender == buttonKolor)
                s.setForeColor(colorDialog(s.getForeColor()));
            else
                s.setOutlineColor(colorDialog(s.getOutlineColor()));
            if (fc != s._foreColor || oc != s._outlineColor)
                zastosujTekst();
        }

        // The button shows the colour (opaque) with its text in the inverse colour.
        private static void kolorPrzycisku(Button b, Color c)
        {
            // Alpha is forced to 255 so a translucent colour still gives a readable button.
            b.BackColor = Color.FromArgb(255, c);
            // Each RGB channel is inverted, e.g. (255, 200, 0) gets text colour (0, 55, 255).
            b.ForeColor = Color.FromArgb((byte)~c.R, (byte)~c.G, (byte)~c.B);
        }

        private Color colorDialog(Color col)
        {
            // Returns the colour passed in when cancelled, which the callers use to detect no
            // change; the alpha channel is offered so translucent colours can be chosen.
            using (Cyotek.Windows.Forms.ColorPickerDialog dlg = new Cyotek.Windows.Forms.ColorPickerDialog())
            {
                dlg.Color = col;
                dlg.ShowAlphaChannel = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    return dlg.Color;
            }
            return col;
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
        /// <summary>
        /// Background controls are wired to TloChanged and text controls to TekstChanged; the
        /// numeric ranges set here are the bounds pokazTlo and pokazTekst clamp to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.plikToolStripMenuItem = new ToolStripMenuItem();
            this.nowyToolStripMenuItem = new ToolStripMenuItem();
            this.otworzToolStripMenuItem = new ToolStripMenuItem();
            this.zapiszToolStripMenuItem = new ToolStripMenuItem();
            this.zapiszJakoToolStripMenuItem = new ToolStripMenuItem();
            this.zamknijToolStripMenuItem = new ToolStripMenuItem();
            this.groupBoxTlo = new GroupBox();
            this.radioButtonObraz = new RadioButton();
            this.radioButtonKolor = new RadioButton();
            this.textBoxTlo = new TextBox();
            this.buttonTloPlik = new Button();
            this.labelRozmiar = new Label();
            this.numericTloW = new NumericUpDown();
            this.numericTloH = new NumericUpDown();
            this.buttonTloKolor = new Button();
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.buttonDodaj = new Button();
            this.buttonKopiuj = new Button();
            this.buttonUsun = new Button();
            this.groupBoxTekst = new GroupBox();
            this.textBoxTekst = new TextBox();
            this.labelX = new Label();
            this.numericX = new NumericUpDown();
            this.labelY = new Label();
            this.numericY = new NumericUpDown();
            this.checkBoxCenterX = new CheckBox();
            this.checkBoxCenterY = new CheckBox();
            this.buttonCzcionka = new Button();
            this.buttonKolor = new Button();
            this.buttonKolorObrysu = new Button();
            this.checkBoxObrys = new CheckBox();
            this.labelGrubosc = new Label();
            this.numericStroke = new NumericUpDown();
            this.pictureBox1 = new PictureBox();
            this.labelPodglad = new Label();
            this.buttonZamknij = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialogTlo = new OpenFileDialog();
            this.fontDialog1 = new FontDialog();
            this.menuStrip1.SuspendLayout();
            this.groupBoxTlo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTloW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTloH)).BeginInit();
            this.groupBoxTekst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.plikToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.nowyToolStripMenuItem, this.otworzToolStripMenuItem, this.zapiszToolStripMenuItem,
            this.zapiszJakoToolStripMenuItem, new ToolStripSeparator(), this.zamknijToolStripMenuItem});
            this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            this.plikToolStripMenuItem.Text = "Plik";
            // 
            // nowyToolStripMenuItem
            // 
            this.nowyToolStripMenuItem.Name = "nowyToolStripMenuItem";
            this.nowyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.nowyToolStripMenuItem.Text = "Nowy";
            this.nowyToolStripMenuItem.Click += new EventHandler(this.nowyToolStripMenuItem_Click);
            // 
            // otworzToolStripMenuItem
            // 
            this.otworzToolStripMenuItem.Name = "otworzToolStripMenuItem";
            this.otworzToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.otworzToolStripMenuItem.Text = "Otwórz...";
            this.otworzToolStripMenuItem.Click += new EventHandler(this.otworzToolStripMenuItem_Click);
            // 
            // zapiszToolStripMenuItem
            // 
            this.zapiszToolStripMenuItem.Name = "zapiszToolStripMenuItem";
            this.zapiszToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.zapiszToolStripMenuItem.Text = "Zapisz";
            this.zapiszToolStripMenuItem.Click += new EventHandler(this.zapiszToolStripMenuItem_Click);
            // 
            // zapiszJakoToolStripMenuItem
            // 
            this.zapiszJakoToolStripMenuItem.Name = "zapiszJakoToolStripMenuItem";
            this.zapiszJakoToolStripMenuItem.Text = "Zapisz jako...";
            this.zapiszJakoToolStripMenuItem.Click += new EventHandler(this.zapiszJakoToolStripMenuItem_Click);
            // 
            // zamknijToolStripMenuItem
            // 
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.Text = "Zamknij";
            this.zamknijToolStripMenuItem.Click += new EventHandler(this.zamknijToolStripMenuItem_Click);
            // 
            // groupBoxTlo
            // 
            this.groupBoxTlo.Controls.Add(this.radioButtonObraz);
            this.groupBoxTlo.Controls.Add(this.textBoxTlo);
            this.groupBoxTlo.Controls.Add(this.buttonTloPlik);
            this.groupBoxTlo.Controls.Add(this.radioButtonKolor);
            this.groupBoxTlo.Controls.Add(this.buttonTloKolor);
            this.groupBoxTlo.Controls.Add(this.labelRozmiar);
            this.groupBoxTlo.Controls.Add(this.numericTloW);
            this.groupBoxTlo.Controls.Add(this.numericTloH);
            this.groupBoxTlo.Location = new Point(12, 32);
            this.groupBoxTlo.Name = "groupBoxTlo";
            this.groupBoxTlo.Size = new Size(420, 120);
            this.groupBoxTlo.TabIndex = 1;
            this.groupBoxTlo.TabStop = false;
            this.groupBoxTlo.Text = "Tło";
            // 
            // radioButtonObraz
            // 
            this.radioButtonObraz.AutoSize = true;
            this.radioButtonObraz.Location = new Point(10, 22);
            this.radioButtonObraz.Name = "radioButtonObraz";
            this.radioButtonObraz.TabIndex = 0;
            this.radioButtonObraz.Text = "Obraz z pliku:";
            this.radioButtonObraz.CheckedChanged += new EventHandler(this.TloChanged);
            // 
            // textBoxTlo
            // 
            this.textBoxTlo.Location = new Point(130, 20);
            this.textBoxTlo.Name = "textBoxTlo";
            this.textBoxTlo.Size = new Size(240, 23);
            this.textBoxTlo.TabIndex = 1;
            this.textBoxTlo.TextChanged += new EventHandler(this.TloChanged);
            // 
            // buttonTloPlik
            // 
            this.buttonTloPlik.Location = new Point(374, 19);
            this.buttonTloPlik.Name = "buttonTloPlik";
            this.buttonTloPlik.Size = new Size(36, 25);
            this.buttonTloPlik.TabIndex = 2;
            this.buttonTloPlik.Text = "...";
            this.buttonTloPlik.Click += new EventHandler(this.buttonTloPlik_Click);
            // 
            // radioButtonKolor
            // 
            this.radioButtonKolor.AutoSize = true;
            this.radioButtonKolor.Location = new Point(10, 54);
            this.radioButtonKolor.Name = "radioButtonKolor";
            this.radioButtonKolor.TabIndex = 3;
            this.radioButtonKolor.Text = "Jednolity kolor";
            this.radioButtonKolor.CheckedChanged += new EventHandler(this.TloChanged);
            // 
            // buttonTloKolor
            // 
            this.buttonTloKolor.Location = new Point(130, 51);
            this.buttonTloKolor.Name = "buttonTloKolor";
            this.buttonTloKolor.Size = new Size(100, 25);
            this.buttonTloKolor.TabIndex = 4;
            this.buttonTloKolor.Text = "Kolor tła";
            this.buttonTloKolor.Click += new EventHandler(this.buttonTloKolor_Click);
            // 
            // labelRozmiar
            // 
            this.labelRozmiar.AutoSize = true;
            this.labelRozmiar.Location = new Point(10, 88);
            this.labelRozmiar.Name = "labelRozmiar";
            this.labelRozmiar.TabIndex = 5;
            this.labelRozmiar.Text = "Rozmiar (px):";
            // 
            // numericTloW
            // 
            this.numericTloW.Location = new Point(130, 86);
            this.numericTloW.Maximum = 10000;
            this.numericTloW.Minimum = 1;
            this.numericTloW.Name = "numericTloW";
            this.numericTloW.Size = new Size(80, 23);
            this.numericTloW.TabIndex = 6;
            this.numericTloW.Value = 400;
            this.numericTloW.ValueChanged += new EventHandler(this.TloChanged);
            // 
            // numericTloH
            // 
            this.numericTloH.Location = new Point(220, 86);
            this.numericTloH.Maximum = 10000;
            this.numericTloH.Minimum = 1;
            this.numericTloH.Name = "numericTloH";
            this.numericTloH.Size = new Size(80, 23);
            this.numericTloH.TabIndex = 7;
            this.numericTloH.Value = 200;
            this.numericTloH.ValueChanged += new EventHandler(this.TloChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 160);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Elementy stempla:";
            // 
            // listBox1
            // 
            this.listBox1.Location = new Point(12, 180);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(320, 124);
            this.listBox1.TabIndex = 3;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.Location = new Point(340, 180);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new Size(92, 28);
            this.buttonDodaj.TabIndex = 4;
            this.buttonDodaj.Text = "Dodaj";
            this.buttonDodaj.Click += new EventHandler(this.buttonDodaj_Click);
            // 
            // buttonKopiuj
            // 
            this.buttonKopiuj.Location = new Point(340, 214);
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Size = new Size(92, 28);
            this.buttonKopiuj.TabIndex = 5;
            this.buttonKopiuj.Text = "Kopiuj";
            this.buttonKopiuj.Click += new EventHandler(this.buttonKopiuj_Click);
            // 
            // buttonUsun
            // 
            this.buttonUsun.Location = new Point(340, 248);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new Size(92, 28);
            this.buttonUsun.TabIndex = 6;
            this.buttonUsun.Text = "Usuń";
            this.buttonUsun.Click += new EventHandler(this.buttonUsun_Click);
            // 
            // groupBoxTekst
            // 
            this.groupBoxTekst.Controls.Add(this.textBoxTekst);
            this.groupBoxTekst.Controls.Add(this.labelX);
            this.groupBoxTekst.Controls.Add(this.numericX);
            this.groupBoxTekst.Controls.Add(this.labelY);
            this.groupBoxTekst.Controls.Add(this.numericY);
            this.groupBoxTekst.Controls.Add(this.checkBoxCenterX);
            this.groupBoxTekst.Controls.Add(this.checkBoxCenterY);
            this.groupBoxTekst.Controls.Add(this.buttonCzcionka);
            this.groupBoxTekst.Controls.Add(this.buttonKolor);
            this.groupBoxTekst.Controls.Add(this.buttonKolorObrysu);
            this.groupBoxTekst.Controls.Add(this.checkBoxObrys);
            this.groupBoxTekst.Controls.Add(this.labelGrubosc);
            this.groupBoxTekst.Controls.Add(this.numericStroke);
            this.groupBoxTekst.Location = new Point(12, 312);
            this.groupBoxTekst.Name = "groupBoxTekst";
            this.groupBoxTekst.Size = new Size(420, 250);
            this.groupBoxTekst.TabIndex = 7;
            this.groupBoxTekst.TabStop = false;
            this.groupBoxTekst.Text = "Tekst";
            // 
            // textBoxTekst
            // 
            this.textBoxTekst.AcceptsReturn = true;
            this.textBoxTekst.Location = new Point(10, 22);
            this.textBoxTekst.Multiline = true;
            this.textBoxTekst.Name = "textBoxTekst";
            this.textBoxTekst.ScrollBars = ScrollBars.Vertical;
            this.textBoxTekst.Size = new Size(400, 64);
            this.textBoxTekst.TabIndex = 0;
            this.textBoxTekst.TextChanged += new EventHandler(this.TekstChanged);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new Point(10, 98);
            this.labelX.Name = "labelX";
            this.labelX.TabIndex = 1;
            this.labelX.Text = "X:";
            // 
            // numericX
            // 
            this.numericX.Location = new Point(34, 96);
            this.numericX.Maximum = 10000;
            this.numericX.Minimum = -10000;
            this.numericX.Name = "numericX";
            this.numericX.Size = new Size(70, 23);
            this.numericX.TabIndex = 2;
            this.numericX.ValueChanged += new EventHandler(this.TekstChanged);
            // 
            // checkBoxCenterX
            // 
            this.checkBoxCenterX.AutoSize = true;
            this.checkBoxCenterX.Location = new Point(114, 97);
            this.checkBoxCenterX.Name = "checkBoxCenterX";
            this.checkBoxCenterX.TabIndex = 3;
            this.checkBoxCenterX.Text = "Wyśrodkuj w poziomie";
            this.checkBoxCenterX.CheckedChanged += new EventHandler(this.TekstChanged);
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new Point(10, 130);
            this.labelY.Name = "labelY";
            this.labelY.TabIndex = 4;
            this.labelY.Text = "Y:";
            // 
            // numericY
            // 
            this.numericY.Location = new Point(34, 128);
            this.numericY.Maximum = 10000;
            this.numericY.Minimum = -10000;
            this.numericY.Name = "numericY";
            this.numericY.Size = new Size(70, 23);
            this.numericY.TabIndex = 5;
            this.numericY.ValueChanged += new EventHandler(this.TekstChanged);
            // 
            // checkBoxCenterY
            // 
            this.checkBoxCenterY.AutoSize = true;
            this.checkBoxCenterY.Location = new Point(114, 129);
            this.checkBoxCenterY.Name = "checkBoxCenterY";
            this.checkBoxCenterY.TabIndex = 6;
            this.checkBoxCenterY.Text = "Wyśrodkuj w pionie";
            this.checkBoxCenterY.CheckedChanged += new EventHandler(this.TekstChanged);
            // 
            // buttonCzcionka
            // 
            this.buttonCzcionka.Location = new Point(10, 162);
            this.buttonCzcionka.Name = "buttonCzcionka";
            this.buttonCzcionka.Size = new Size(180, 28);
            this.buttonCzcionka.TabIndex = 7;
            this.buttonCzcionka.Text = "Czcionka";
            this.buttonCzcionka.Click += new EventHandler(this.buttonCzcionka_Click);
            // 
            // buttonKolor
            // 
            this.buttonKolor.Location = new Point(200, 162);
            this.buttonKolor.Name = "buttonKolor";
            this.buttonKolor.Size = new Size(100, 28);
            this.buttonKolor.TabIndex = 8;
            this.buttonKolor.Text = "Kolor";
            this.buttonKolor.Click += new EventHandler(this.buttonKolor_Click);
            // 
            // buttonKolorObrysu
            // 
            this.buttonKolorObrysu.Location = new Point(310, 162);
            this.buttonKolorObrysu.Name = "buttonKolorObrysu";
            this.buttonKolorObrysu.Size = new Size(100, 28);
            this.buttonKolorObrysu.TabIndex = 9;
            this.buttonKolorObrysu.Text = "Kolor obrysu";
            this.buttonKolorObrysu.Click += new EventHandler(this.buttonKolor_Click);
            // 
            // checkBoxObrys
            // 
            this.checkBoxObrys.AutoSize = true;
            this.checkBoxObrys.Location = new Point(10, 204);
            this.checkBoxObrys.Name = "checkBoxObrys";
            this.checkBoxObrys.TabIndex = 10;
            this.checkBoxObrys.Text = "Obrys";
            this.checkBoxObrys.CheckedChanged += new EventHandler(this.TekstChanged);
            // 
            // labelGrubosc
            // 
            this.labelGrubosc.AutoSize = true;
            this.labelGrubosc.Location = new Point(114, 206);
            this.labelGrubosc.Name = "labelGrubosc";
            this.labelGrubosc.TabIndex = 11;
            this.labelGrubosc.Text = "Grubość obrysu:";
            // 
            // numericStroke
            // 
            this.numericStroke.Location = new Point(240, 204);
            this.numericStroke.Maximum = 100;
            this.numericStroke.Name = "numericStroke";
            this.numericStroke.Size = new Size(60, 23);
            this.numericStroke.TabIndex = 12;
            this.numericStroke.ValueChanged += new EventHandler(this.TekstChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackColor = Color.DarkGray;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(444, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(444, 480);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // labelPodglad
            // 
            this.labelPodglad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelPodglad.AutoSize = true;
            this.labelPodglad.Location = new Point(444, 530);
            this.labelPodglad.Name = "labelPodglad";
            this.labelPodglad.TabIndex = 9;
            this.labelPodglad.Text = "Podgląd";
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonZamknij.Location = new Point(768, 530);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new Size(120, 32);
            this.buttonZamknij.TabIndex = 10;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.Click += new EventHandler(this.buttonZamknij_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Projekt stempla (*.stm)|*.stm";
            this.openFileDialog1.Title = "Otwórz projekt stempla";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "stm";
            this.saveFileDialog1.Filter = "Projekt stempla (*.stm)|*.stm";
            this.saveFileDialog1.Title = "Zapisz projekt stempla";
            // 
            // openFileDialogTlo
            // 
            this.openFileDialogTlo.Filter = "Obrazy (*.png;*.jpg;*.jpeg;*.bmp)|*.png;*.jpg;*.jpeg;*.bmp";
            this.openFileDialogTlo.Title = "Obraz tła";
            // 
            // StempelEditor
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(900, 574);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBoxTlo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.buttonDodaj);
            this.Controls.Add(this.buttonKopiuj);
            this.Controls.Add(this.buttonUsun);
            this.Controls.Add(this.groupBoxTekst);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelPodglad);
            this.Controls.Add(this.buttonZamknij);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new Size(916, 612);
            this.Name = "StempelEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edytor stempli";
            this.FormClosing += new FormClosingEventHandler(this.StempelEditor_FormClosing);
            this.Load += new EventHandler(this.StempelEditor_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxTlo.ResumeLayout(false);
            this.groupBoxTlo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTloW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTloH)).EndInit();
            this.groupBoxTekst.ResumeLayout(false);
            this.groupBoxTekst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
