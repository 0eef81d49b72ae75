/*
 * A Windows Forms dialog edits the print settings and the list of stamp definitions. On load it
 * fills the printer list from the installed printers and reads the options, DPI, JPEG quality and
 * render quality from the config section named by FormMain.section. It then lists the elements of
 * stempel.stempelList. The stamp tab edits one list element at a time. saveIDX copies the detail
 * controls into the element at oldIDX, and loadIDX copies an element back into the controls, so
 * each action that changes the list first calls saveIDX(oldIDX). generatePictureBox redraws the
 * preview from the loaded stamp image plus optional text. OK saves and renders the stamps, and
 * only when rendering succeeds does it write the settings and close with DialogResult.OK.
 */
using System;
using static System.Linq.Enumerable;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using ADMIN;
using PRINT = ADMIN.PRINT;
using MessageBox = ADMIN.MessageBox;
using PDF_Printer3.Properties;
using Ghostscript.NET;
using PDF_Printer3.STEMPLE;
using System.Drawing.Drawing2D;

namespace PDF_Printer3
{
    public class KonfigDruku : Form
    {
        /// <summary>
        /// Config section used by every read and write here. KonfigDruku_Load replaces this initial
        /// value with FormMain.section.
        /// </summary>
        String section = "Stempel";
        /// <summary>
        /// System default printer name, read once on load. It is used again whenever the
        /// default-printer box is ticked, and matched against the combo entries by exact string.
        /// </summary>
        private string strDefaultPrinter;
        /// <summary>
        /// Stamp text font. loadIDX sets it from the element and the font dialog replaces it.
        /// saveIDX writes it back only when it is not null.
        /// </summary>
        private Font myFont;
        /// <summary>
        /// Text fill colour, stored in the element as an ARGB int through ToArgb and
        /// Color.FromArgb.
        /// </summary>
        private Color fillColor;
        /// <summary>
        /// Text outline colour. It is used only when the outline box (checkBox4) is ticked.
        /// </summary>
        private Color outlineColor;
        /// <summary>
        /// Error texts collected during load and on failed OK, each ending in a line break.
        /// Clicking labelERR shows them all.
        /// </summary>
        private string exMessage;
        private Button button1;
        private Label label1;
        private TextBox textBox1;
        private Button buttonOK;
        private Button buttonCancel;
        private CheckBox checkBox1;

        private RadioButton TL;
        private RadioButton TM;
        private RadioButton TR;
        private RadioButton MR;
        private RadioButton MM;
        private RadioButton ML;
        private RadioButton BR;
        private RadioButton BM;
        private RadioButton BL;
        private CheckBox checkBox2;
        private Label labelM1;
        private Label labelM2;
        private PictureBox pictureBox1;
        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// generatePictureBox never draws on this image. It draws on a clone, so every redraw
        /// starts again from the clean file image.
        /// </summary>
        private Image img = null;  //obraz stempla
        private Label label5;
        private Label label6;
        private Label label7;
        private CheckBox checkBox7;

        private ComboBox comboBox1;
        private RadioButton radioButtonLowQ;
        private RadioButton radioButtonHighQ;
        private RadioButton radioButtonMedQ;
        private Label labelM3;
        private Label label10;
        private CheckBox checkBox3;
        private TextBox textBox6;
        private Button button2;
        private Label label11;
        private CheckBox checkBox4;
        private Label label12;
        private NumericUpDown TX;
        private Label label13;
        private Label label14;
        private NumericUpDown TY;
        private FontDialog fontDialog1;
        private NumericUpDown TStroke;
        private NumericUpDown MPoz;
        private NumericUpDown MPion;
        private NumericUpDown MStempelSzer;
        private ColorDialog colorDialog1;
        private Button button5;
        private CheckBox checkBox5;
        private CheckBox checkBox13;
        private Button button3;
        private SaveFileDialog saveFileDialog1;
        private Label label16;
        private CheckBox checkBox14;

        private RadioButton Print;
        private RadioButton NoPrintSave;
        private Button button6;
        private Button button7;
        private GroupBox panel7;
        private GroupBox groupBox1;
        private Panel panel6;
        private CheckBox checkBoxJPG;
        private ToolTip toolTip1;
        private NumericUpDown numericUpDownJpegQ;
        private Button buttonHelp;
        private ToolTip toolTip2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panelStempelDetails;
        private ListBox listBox1;
        private Panel panelListaStempli;
        private Button button9;
        private Button button10;
        private Button button12;
        private Button button11;
        private Label label8;
        private Button button13;
        private Button button15;
        private Label labelErr2;
        private Panel panel2;
        private Button buttonKolorTekstu;
        private CheckBox checkBox6;
        private Label label15;
        private Button button14;
        private Label labelNoFileExists;
        private CheckBox checkBoxActive;
        /// <summary>
        /// Index of the list element whose values are shown in the detail controls. -1 means none,
        /// and saveIDX then does nothing. Callers reset it to -1 whenever the list is rebuilt, so
        /// values are not written into an element that moved into that slot.
        /// </summary>
        private int oldIDX = -1;
        private Panel panel1;
        private CheckBox checkBoxPrevIsDoubleSided;
        private Button button16;
        private CheckBox checkBoxStempelMirror;
        private CheckBox checkBoxDrukV3Separator;
        private CheckBox checkBoxDrukV3SeparatorStempluj;
        private CheckBox checkBoxDrukV3SeparatorNumeruj;
        private Label labelERR;
        private Label label4;
        private Label label3;
        private Label label2;
        private NumericUpDown numericUpDownDPI;
        private Label labelDPIwarning;
        private Label labelJPEGQwarning;
        private Button button4;
        /// <summary>
        /// Owns the two tooltips so that Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// tabToOpen picks the starting tab. 0 is the printer tab and 1 is the stamp tab.
        /// </summary>
        public KonfigDruku( int tabToOpen = 0)
        {
            InitializeComponent();
            tabControl1.SelectedIndex = tabToOpen;
        }


        /// <summary>
        /// Nothing is written to config here. Values that saveIDX already copied into
        /// stempel.stempelList stay in that in-memory list.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The order matters. The printer list and saved settings are applied while loading is
        /// true, and loading is cleared only at the end.
        /// </summary>
        private void KonfigDruku_Load(object sender, EventArgs e)
        {

            // Applies the program-wide font size to the form before the sizes are used by toRight
            // below.
            ADMIN.FontSizes.setFormFontSize(this, this.components, false, false, false);
            Log.Add(this, Log.Event.showForm);


            // Must be set before any Config read below, because all of them use this section.
            section = FormMain.section;
            // Only the last installed Ghostscript version is shown. Without one, the label turns
            // into a red warning.
            if (GhostscriptVersionInfo.IsGhostscriptInstalled)
            { label16.Text = "Ghostscript ver.:" + GhostscriptVersionInfo.GetLastInstalledVersion().Version.ToString(); }
            else
            {
                label16.Text = "Zainstaluj ghostscript !!!";
                label16.ForeColor = Color.Red;
            }

            // The current size becomes the minimum before the saved size is restored, so a stored
            // smaller size cannot shrink the form below it.
            this.MinimumSize = this.Size;
            PROCKI.loadFormSize(this);

            strDefaultPrinter = ADMIN.PRINT.printer.GetDefaultPrinterName();
            checkBox7.Checked = PRINT.printer.drukarka_default;
            // The printer can be picked by hand only when the default printer is not used.
            comboBox1.Enabled = !checkBox7.Checked;


            // Right-aligns the three margin labels to their numeric boxes after the font scaling
            // above.
            toRight(labelM1, MPoz);
            toRight(labelM2, MPion);
            toRight(labelM3, MStempelSzer);


            // The default printer is preselected while filling when the default is wanted or no
            // name was saved. A saved name is applied after the loop.
            foreach (String s in PrinterSettings.InstalledPrinters)
            {
                comboBox1.Items.Add(s);
                if (PRINT.printer.drukarka_default || String.IsNullOrEmpty(PRINT.printer.drukarka_nazwa))
                    if (s == strDefaultPrinter)
                    {
                        comboBox1.SelectedIndex = comboBox1.Items.IndexOf(s);
                    }
            }
            // IndexOf gives -1 when the saved printer is no longer installed. The check below then
            // falls back to the first entry. Without a saved name the default chosen above stays.
            if (!ADMIN.PRINT.printer.drukarka_default && !String.IsNullOrEmpty(ADMIN.PRINT.printer.drukarka_nazwa))
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf(ADMIN.PRINT.printer.drukarka_nazwa);



            if (comboBox1.SelectedIndex < 0) comboBox1.SelectedIndex = 0;


            // An exception from any config read or from fillList is logged and shown through
            // labelERR. Values read before the failure stay, and the rest keep their designer
            // defaults.
            try
            {
                section = FormMain.section;
                // Each read passes the control's current designer value as the fallback, so a
                // missing key changes nothing.
                checkBoxPrevIsDoubleSided.Checked = Config.ReadBoolValue(section, "previewDoubleSided", checkBoxPrevIsDoubleSided.Checked);
                checkBox13.Checked = ADMIN.Config.ReadBoolValue(section, "numerujStrony", checkBox13.Checked);
                checkBox1.Checked = ADMIN.Config.ReadBoolValue(section, "useStempel", checkBox1.Checked);
                checkBox2.Checked = ADMIN.Config.ReadBoolValue(section, "rotateBitmaps", checkBox2.Checked);
                checkBox14.Checked = ADMIN.Config.ReadBoolValue(section, "stempelAfterRotate", checkBox14.Checked);
                checkBoxStempelMirror.Checked = Config.ReadBoolValue(section, "stempelMirror", checkBoxStempelMirror.Checked);

                // NumericUpDown throws when set outside its 100..1200 range. That exception lands
                // in the catch below and stops the remaining reads.
                numericUpDownDPI.Value = ADMIN.Config.ReadIntValue(section, "dpi", (int)numericUpDownDPI.Value);
                NoPrintSave.Checked = ADMIN.Config.ReadBoolValue(section, "onlyPNG", NoPrintSave.Checked);
                checkBoxDrukV3Separator.Checked = ADMIN.Config.ReadBoolValue(section, "drukV2separator", checkBoxDrukV3Separator.Checked);
                checkBoxDrukV3SeparatorNumeruj.Checked = ADMIN.Config.ReadBoolValue(section, "drukV2separatorNumeruj", checkBoxDrukV3SeparatorNumeruj.Checked);
                checkBoxDrukV3SeparatorStempluj.Checked = ADMIN.Config.ReadBoolValue(section, "drukV2separatorStempluj", checkBoxDrukV3SeparatorStempluj.Checked);

                checkBoxJPG.Checked = ADMIN.Config.ReadBoolValue(section, "PDFnaJPG", checkBoxJPG.Checked);
                // The designer range here is 20..100, so a stored value outside it also ends in
                // the catch.
                numericUpDownJpegQ.Value = ADMIN.Config.ReadIntValue(section, "jpgQ", (int)numericUpDownJpegQ.Value);

                // 1 selects low, 2 selects medium and any other value selects high. The fallback
                // is 2. Because loading is still true, these radios do not overwrite the DPI read
                // above.
                int q = ADMIN.Config.ReadIntValue(section, "rQ", 2);
                if (q == 1) radioButtonLowQ.Checked = true;
                else if (q == 2) radioButtonMedQ.Checked = true;
                else radioButtonHighQ.Checked = true;

                // Saving to a file and choosing a printer exclude each other. The JPEG options
                // work only in save mode and the printer panel only in print mode.
                panel6.Enabled = NoPrintSave.Checked;
                panel2.Enabled = !panel6.Enabled;

                // The stamp list can be edited only while stamping is switched on.
                panelListaStempli.Enabled = checkBox1.Checked;

                fillList();
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                labelERR.Visible = true;
                exMessage += ex.Message + "\r\n";
            }

            // From here on, changing a quality radio rewrites the DPI box with its preset.
            loading = false;

        }


        /// <summary>
        /// Rebuilds the list as "Stempel 1".."Stempel n", one entry per element and numbered from
        /// 1. The list starts with no selection, so checkEnabled then disables the detail panel.
        /// </summary>
        private void fillList()
        {
            listBox1.Items.Clear();
            for (int i = 0; i < stempel.stempelList.Count; i++)
            {
                listBox1.Items.Add("Stempel " + (i + 1).ToString());
            }
            checkEnabled();
        }


        /// <summary>
        /// With the designer sizes, a box at Left 228 and a label 218 wide give the label Left 228
        /// - 218 - 5 = 5.
        /// </summary>
        private void toRight(Label label, NumericUpDown nr)
        {
            label.Left = nr.Left - label.Width - 5;

        }



        /// <summary>
        /// Writes every print option to the config section, then the printer choice, and flushes
        /// everything with WriteConfig. A printer must be selected in comboBox1, because its item
        /// is read by index.
        /// </summary>
        private void save()
        {
            ADMIN.Config.WriteValue(section, "dpi", (int)numericUpDownDPI.Value);
            ADMIN.Config.WriteValue(section, "previewDoubleSided", checkBoxPrevIsDoubleSided.Checked);
            ADMIN.Config.WriteValue(section, "stempelMirror", checkBoxStempelMirror.Checked);

            ADMIN.Config.WriteValue(section, "PDFnaJPG", checkBoxJPG.Checked);
            ADMIN.Config.WriteValue(section, "jpgQ", (int)numericUpDownJpegQ.Value);

            ADMIN.Config.WriteValue(section, "useStempel", checkBox1.Checked);
            ADMIN.Config.WriteValue(section, "rotateBitmaps", checkBox2.Checked);
            ADMIN.Config.WriteValue(section, "stempelAfterRotate", checkBox14.Checked);
            ADMIN.Config.WriteValue(section, "onlyPNG", NoPrintSave.Checked);
            ADMIN.Config.WriteValue(section, "numerujStrony", checkBox13.Checked);
            ADMIN.Config.WriteValue(section, "drukV2separator", checkBoxDrukV3Separator.Checked);
            ADMIN.Config.WriteValue(section, "drukV2separatorNumeruj", checkBoxDrukV3SeparatorNumeruj.Checked);
            ADMIN.Config.WriteValue(section, "drukV2separatorStempluj", checkBoxDrukV3SeparatorStempluj.Checked);
            // The reverse of the mapping on load: low is 1, medium is 2 and high is 3.
            int q = 3;
            if (radioButtonLowQ.Checked) q = 1;
            else if (radioButtonMedQ.Checked) q = 2;
            ADMIN.Config.WriteValue(section, "rQ", q);


            // The combo name is stored even in default mode. Load uses it only when
            // drukarka_default is false.
            ADMIN.PRINT.printer.drukarka_nazwa = comboBox1.Items[comboBox1.SelectedIndex].ToString();
            ADMIN.PRINT.printer.drukarka_default = checkBox7.Checked;

            ADMIN.Config.WriteConfig();

        }

        /// <summary>
        /// saveIDX runs first so that the edits still in the controls reach the list before the
        /// stamps are saved and rendered. saveStemple runs before the render check, so the stamps
        /// are saved even when rendering fails. On failure the dialog stays open and the error
        /// label appears.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            saveIDX(oldIDX);

            STEMPLE.stempel.saveStemple();
            if (STEMPLE.stempel.renderStemple())
            {
                save();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                labelERR.Visible = true;
                exMessage += "Błąd w stemplach !!!\r\n";
            }
        }
        /// <summary>
        /// Picks a stamp image file. The dialog starts in the folder of the current path if that
        /// folder exists, otherwise in the STEMPLE folder beside the program. Any failure,
        /// including an unreadable image, ends in the error message, and the preview is refreshed
        /// afterwards in both cases.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)//wybierz stempel
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(textBox1.Text))//jest nazwa pliku stempla z zapamiętanego pliku configu stempli *.stm lub bezpośrednio
                {
                    string dir = System.IO.Path.GetDirectoryName(textBox1.Text);
                    if (System.IO.Directory.Exists(dir))//jest poprzedni folder stempli
                        openFileDialog1.InitialDirectory = dir;
                    else
                        openFileDialog1.InitialDirectory = PROCKI.exePathB + "STEMPLE";
                }
                else
                    openFileDialog1.InitialDirectory = PROCKI.exePathB + "STEMPLE";

                openFileDialog1.Filter = "Pliki graficzne|*.jpg;*.png;*.bmp;*.stm|Wszystkie pliki|*.*";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The image is loaded before textBox1 is changed. A file that fails to load
                    // therefore leaves the previous path in place.
                    img = STEMPEL.StempelFromFile(openFileDialog1.FileName);
                    generatePictureBox();
                    textBox1.Text = openFileDialog1.FileName;
                }
            }
            catch
            {
                MessageBox.ShowError("To nie jest poprawny plik graficzny.");
            }
            SomeDataChanged(null, null);
        }

        /// <summary>
        /// The hide event is logged only when closing is not cancelled, but the window size is
        /// saved either way.
        /// </summary>
        private void KonfigDruku_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel) ADMIN.Log.Add(this, Log.Event.hideForm);
            PROCKI.saveFormSize(this);
        }

        /// <summary>
        /// Ticking the box moves the selection back to the system default printer. When that
        /// printer is not in the list, the first entry is selected.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            comboBox1.Enabled = !checkBox7.Checked;

            if (checkBox7.Checked)
            {
                // Falls back to the first entry, as on load, if the default printer is not in the list.
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf(strDefaultPrinter);
                if (comboBox1.SelectedIndex < 0) comboBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The preview is redrawn even when the dialog is cancelled. In that case myFont stays as
        /// it was.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = myFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK) myFont = fontDialog1.Font;
            generatePictureBox();
        }

        /// <summary>
        /// Draws text over the stamp only when an image is loaded and the add-text box (checkBox3)
        /// is ticked. Otherwise the plain image is shown. The result is drawn on a clone, so the
        /// loaded image stays clean for the next redraw. Any exception is logged and the previous
        /// preview stays.
        /// </summary>
        private void generatePictureBox()
        {
            try
            {
                if (img != null && checkBox3.Checked)
                {
                    Image im = (Image)img.Clone();
                    Graphics g = Graphics.FromImage(im);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    // TX and TY give the text position in image pixels, up to 9999. Each centring
                    // option below replaces one of them.
                    int x = (int)TX.Value;
                    int y = (int)TY.Value;
                    // The text is measured only when it has to be centred. w and h stay -1
                    // otherwise and are not used.
                    float w = -1, h = -1;
                    if (checkBox5.Checked || checkBox6.Checked)
                    {
                        SizeF s = g.MeasureString(textBox6.Text, myFont);
                        w = s.Width; h = s.Height;
                    }

                    if (checkBox5.Checked)
                    {
                        // The cast applies before the division. For an image 400 wide and text 150
                        // wide, x = (int)(250f) / 2 = 125.
                        x = (int)(im.Width - w) / 2;
                    }
                    if (checkBox6.Checked)
                    {
                        y = (int)(im.Height - h) / 2;
                    }

                    if (!checkBox4.Checked)//rysuj zwykły
                    {
                        using (Brush textBrush = new SolidBrush(fillColor))
                            g.DrawString(textBox6.Text, myFont, textBrush, x, y);
                    }
                    else //rysuj obrysowany
                    {
                        GraphicsPath gp = new GraphicsPath();
                        // The font size is in points and AddString expects pixels, so it is scaled
                        // by DPI/72. For example, 12 pt at 96 dpi gives 16 px.
                        gp.AddString(textBox6.Text, myFont.FontFamily, (int)myFont.Style, g.DpiY * myFont.Size / 72, new Point(x, y), new StringFormat());
                        // The stroke width comes from TStroke, 0..999, cut to a whole number.
                        // Round joins avoid spikes at sharp glyph corners.
                        Pen pen = new Pen(outlineColor, (int)TStroke.Value);
                        pen.LineJoin = LineJoin.Round;
                        Brush br = new SolidBrush(fillColor);

                        // The outline is drawn first and the fill is painted over it, so only the
                        // outer half of the stroke stays visible.
                        g.DrawPath(pen, gp);
                        g.FillPath(br, gp);
                        gp.Dispose(); pen.Dispose(); br.Dispose();
                    }

                    g.Dispose();
                    // The clone of the previous redraw is released; the loaded image itself is kept.
                    if (pictureBox1.Image != null && pictureBox1.Image != img) pictureBox1.Image.Dispose();
                    pictureBox1.Image = im;

                }
                else
                    pictureBox1.Image = img;
            }
            catch (Exception ex) { Log.AddException(ex); }
        }

        /// <summary>
        /// A shared handler for the text, position, stroke and option controls. It is skipped while
        /// loadIDX sets those controls one by one, and loadIDX then draws once itself.
        /// </summary>
        private void SomeDataChanged(object sender, EventArgs e)
        {
            if (!idxLoading) generatePictureBox();
        }

        /// <summary>
        /// Returns the picked colour, or the given colour when the dialog is cancelled. The alpha
        /// channel is offered, so colours can be translucent.
        /// </summary>
        private Color colorDialog(Color col)
        {
            using (Cyotek.Windows.Forms.ColorPickerDialog dlg = new Cyotek.Windows.Forms.ColorPickerDialog())
            {
                dlg.Color = col;
                dlg.ShowAlphaChannel = true;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return dlg.Color;
                }
            }
            return col;
        }

        /// <summary>
        /// Picks the outline colour and recolours both colour buttons. Here each label colour is
        /// the bitwise inverse of its channels. For example, (200,30,30) gives (55,225,225). This
        /// differs from the black/white rule used in loadIDX.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            outlineColor = colorDialog(outlineColor);
            buttonKolorTekstu.BackColor = fillColor;
            button5.BackColor = outlineColor;
            buttonKolorTekstu.ForeColor =Color.FromArgb((byte)~fillColor.R,(byte)~fillColor.G, (byte)~fillColor.B);
            button5.ForeColor = Color.FromArgb((byte)~outlineColor.R, (byte)~outlineColor.G, (byte)~outlineColor.B);
            generatePictureBox();
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The checkbox value is read only in save, so nothing happens on change.
        /// </summary>
        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves whatever the preview shows, including the drawn text. With no stamp file this is
        /// the placeholder image set by loadIDX. The last chosen path is remembered under
        /// "saveStempel".
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) { MessageBox.ShowWarning("Brak obrazu stempla do zapisania."); return; }
            saveFileDialog1.FileName = ADMIN.Config.ReadValue(section, "saveStempel", "");
            saveFileDialog1.Filter = "*.png|*.png";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ADMIN.Config.WriteValue(section, "saveStempel", saveFileDialog1.FileName);
                pictureBox1.Image.Save(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Both radios of the pair (Print and NoPrintSave) are wired here, so the panels follow
        /// either change.
        /// </summary>
        private void NoPrintSave_CheckedChanged(object sender, EventArgs e)
        {
            panel6.Enabled = NoPrintSave.Checked;
            panel2.Enabled = !panel6.Enabled;
        }

        /// <summary>
        /// The chosen text comes back through the static LastTexts.RV. Setting textBox6 triggers a
        /// preview redraw through SomeDataChanged.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            LastTexts lt = new LastTexts(textBox6.Text);

            if (lt.ShowDialog() == DialogResult.OK)
            {
                textBox6.Text = LastTexts.RV;
            }
        }

        /// <summary>
        /// The current controls are saved first. The editor opens the .stm file when textBox1 names
        /// an existing one, otherwise it opens empty. Afterwards the same element is loaded again,
        /// so a changed stamp file is read anew.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            oldIDX = listBox1.SelectedIndex;
            saveIDX(oldIDX);
            if (System.IO.File.Exists(textBox1.Text) &&
                   textBox1.Text.ToUpper().EndsWith(".STM"))
            {
                StempelEditor stempelEditor = new StempelEditor(textBox1.Text);
                stempelEditor.ShowDialog();
            }
            else
                new StempelEditor("").ShowDialog();
            generatePictureBox();
            loadIDX(oldIDX);
        }

        private void checkBoxWszystkoDo1PNG_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches the detail tooltips (toolTip1), which the designer starts inactive. The
        /// button's own tooltip (toolTip2) stays active. The colours show the current state: navy
        /// when on and dark grey when off.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            toolTip1.Active = !toolTip1.Active;

            if (toolTip1.Active)
            {
                buttonHelp.BackColor = Color.Navy;
                buttonHelp.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 0, 222);
                buttonHelp.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 0, 32);
            }
            else
            {
                buttonHelp.BackColor = Color.FromArgb(32, 32, 32);
                buttonHelp.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 64, 64);
                buttonHelp.FlatAppearance.MouseDownBackColor = Color.Gray;
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void toolTip2_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Shows all the errors collected in exMessage in one message.
        /// </summary>
        private void labelERR_Click(object sender, EventArgs e)
        {
            MessageBox.ShowError(exMessage);
        }






        #region Nowe z zakładki stemple
        /// <summary>
        /// Unticking keeps the list and its settings. It only blocks editing them here.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            panelListaStempli.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// Saves the controls into the element that was shown, then loads the newly selected one,
        /// and only then updates oldIDX. With any other order, one element's values would be
        /// written into the other.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveIDX(oldIDX);
            loadIDX(listBox1.SelectedIndex);
            oldIDX = listBox1.SelectedIndex;
        }

        /// <summary>
        /// Fills the detail controls from one element. idxLoading stops the control handlers from
        /// redrawing on each change. An index out of range only disables the detail panel.
        /// </summary>
        private void loadIDX(int selectedIndex)
        {
            idxLoading = true;
            if (selectedIndex > -1 && selectedIndex < stempel.stempelList.Count)
            {
                panelStempelDetails.Enabled = true;
                stempelListElement ste = stempel.stempelList[selectedIndex];

                checkBoxActive.Checked = ste.isActive;

                // The resolved file name is stored back into the element, so a later save keeps
                // it.
                ste.stempelFileName = STEMPEL.findFileName(ste.stempelFileName);
                textBox1.Text = ste.stempelFileName;
                MPoz.Value = ste.margPoziomy;
                MPion.Value = ste.margPionowy;
                MStempelSzer.Value = ste.maxStempelWidth;

                checkBox3.Checked = ste.adText;
                checkBox4.Checked = ste.adStroke;
                checkBox5.Checked = ste.cenrPoziomoText;
                checkBox6.Checked = ste.cenrPionowoText;
                textBox6.Text = ste.text;
                TStroke.Value = ste.strokeSize;
                TX.Value = ste.X;
                TY.Value = ste.Y;
                myFont = stempelek.fontFromString(ste.textFont);
                fillColor = Color.FromArgb(ste.textColor);
                outlineColor = Color.FromArgb(ste.textOutlineColor);
                buttonKolorTekstu.BackColor = fillColor;
                button5.BackColor = outlineColor;
                //Zmiana kolorów na przeciwny jeżeli kolor bardzo podobny
                byte GtextC = (byte)((fillColor.R + fillColor.G + fillColor.B) / 3);
                byte GouC = (byte)((outlineColor.R + outlineColor.G + outlineColor.B) / 3);
                if (GtextC < 128) GtextC = 255; else if(GtextC >= 128) GtextC = 0;
                if (GouC < 128) GouC = 255; else if (GouC >= 128) GouC = 0;
                buttonKolorTekstu.ForeColor = Color.FromArgb(GtextC, GtextC, GtextC);
                button5.ForeColor = Color.FromArgb(GouC, GouC, GouC);

                // A value outside these nine cases leaves the current radio as it is, and saveIDX
                // then stores that radio's location.
                switch (ste.stempelLocation)
                {
                    case StempelLocation.topLeft: TL.Checked = true; break;
                    case StempelLocation.topCenter: TM.Checked = true; break;
                    case StempelLocation.topRight: TR.Checked = true; break;

                    case StempelLocation.middleLeft: ML.Checked = true; break;
                    case StempelLocation.middleCenter: MM.Checked = true; break;
                    case StempelLocation.middleRight: MR.Checked = true; break;

                    case StempelLocation.bottomLeft: BL.Checked = true; break;
                    case StempelLocation.bottomCenter: BM.Checked = true; break;
                    case StempelLocation.bottomRight: BR.Checked = true; break;

                }
                string loc= ADMIN.Config.ReadValue(section, "stempelLocation", "TR");

                // A blank path skips the disk check. A path to a missing file is treated like a
                // blank one.
                bool haveFile = !string.IsNullOrWhiteSpace(textBox1.Text);
                if (haveFile) haveFile = File.Exists(textBox1.Text);
                if (haveFile)
                {
                    // generatePictureBox is called directly here, so it runs even though
                    // idxLoading blocks SomeDataChanged.
                    img = STEMPEL.StempelFromFile(textBox1.Text);
                    generatePictureBox();
                }
                else
                {
                    // With no file, only a placeholder is shown and no stamp image is kept.
                    img = null;
                    pictureBox1.Image = Resources.no_image_av;
                }
            }
            else
            {
                panelStempelDetails.Enabled = false;
            }
            // Decides the final panel state from the list selection, which overrides the enabling
            // done above.
            checkEnabled();
            idxLoading = false;
        }

        /// <summary>
        /// Copies the detail controls into the element at the given index. An index outside the
        /// list only disables the panel. As a side effect it reloads img from the file in textBox1
        /// and redraws the preview.
        /// </summary>
        private void saveIDX(int selectedIndex)
        {
            if (selectedIndex > -1 && selectedIndex < stempel.stempelList.Count)
            {
                panelStempelDetails.Enabled = true;
                stempelListElement ste = stempel.stempelList[selectedIndex];

                ste.isActive=checkBoxActive.Checked;

                ste.stempelFileName = textBox1.Text;
                ste.margPoziomy = (int)MPoz.Value;
                ste.margPionowy = (int)MPion.Value;
                ste.maxStempelWidth = (int)MStempelSzer.Value;
                ste.adText = checkBox3.Checked;
                ste.adStroke = checkBox4.Checked;
                ste.cenrPoziomoText = checkBox5.Checked;
                ste.cenrPionowoText = checkBox6.Checked;
                // The text is also added to the list of recent texts offered by button6.
                ste.text = textBox6.Text; LastTexts.AddOrUpdate(textBox6.Text);
                ste.strokeSize = (int)TStroke.Value;
                ste.X = (int)TX.Value;
                ste.Y = (int)TY.Value;
                // A null font (none loaded and none picked) keeps the element's stored font
                // string.
                if (myFont != null)
                    ste.textFont = stempelek.fontToString(myFont);
                ste.textColor = fillColor.ToArgb();
                ste.textOutlineColor = outlineColor.ToArgb();

                // All nine checks run and the last checked radio wins. The radios share one group
                // box, so only one can be checked.
                if (TL.Checked) ste.stempelLocation = StempelLocation.topLeft;
                if (TM.Checked) ste.stempelLocation = StempelLocation.topCenter;
                if (TR.Checked) ste.stempelLocation = StempelLocation.topRight;

                if (ML.Checked) ste.stempelLocation = StempelLocation.middleLeft;
                if (MM.Checked) ste.stempelLocation = StempelLocation.middleCenter;
                if (MR.Checked) ste.stempelLocation = StempelLocation.middleRight;

                if (BL.Checked) ste.stempelLocation = StempelLocation.bottomLeft;
                if (BM.Checked) ste.stempelLocation = StempelLocation.bottomCenter;
                if (BR.Checked) ste.stempelLocation = StempelLocation.bottomRight;

                bool haveFile = !string.IsNullOrWhiteSpace(textBox1.Text);
                if (haveFile) haveFile = File.Exists(textBox1.Text);
                if (haveFile)
                {
                    img = STEMPEL.StempelFromFile(textBox1.Text);
                    generatePictureBox();
                }
                else
                {
                    img = null;
                    generatePictureBox();
                }
            }
            else
            {
                panelStempelDetails.Enabled = false;
            }

        }


        /// <summary>
        /// Saves the current controls, then appends an element with default values. The rebuilt
        /// list has no selection.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            saveIDX(oldIDX);
            stempel.stempelList.Add(new stempelListElement());
            fillList();
            checkEnabled();
        }

        /// <summary>
        /// Saves the current controls and renders the stamps before the page preview opens, so the
        /// preview shows the latest values. The render result is not checked here.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            saveIDX(oldIDX);

            stempel.renderStemple();
            new Podgląd_stempli().ShowDialog();
        }

        /// <summary>
        /// After saving, oldIDX is reset before the removal. Otherwise the deleted element's values
        /// would later be saved into the element that shifts into its slot. For example, after
        /// deleting index 1 of 3, the former index 2 becomes 1.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > -1)
            {
                saveIDX(oldIDX);
                oldIDX = -1;
                stempel.stempelList.RemoveAt(listBox1.SelectedIndex);
                listBox1.Items.Clear();
                fillList();
                checkEnabled();
            }
        }

        /// <summary>
        /// The detail panel is enabled exactly when a list entry is selected.
        /// </summary>
        private void checkEnabled()
        {
            panelStempelDetails.Enabled = listBox1.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Copies every field one by one into a new element at the end of the list. A field added
        /// to stempelListElement needs its own line here. oldIDX is reset before the new entry is
        /// selected, so that selection change saves nothing and only loads the copy.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > -1)
            {
                saveIDX(oldIDX);
                stempelListElement ste = stempel.stempelList[listBox1.SelectedIndex];
                stempel.stempelList.Add(new stempelListElement());
                stempelListElement stem = stempel.stempelList[stempel.stempelList.Count - 1];
                stem.isActive = ste.isActive;
                stem.adStroke = ste.adStroke;
                stem.adText = ste.adText;
                stem.margPionowy = ste.margPionowy;
                stem.margPoziomy = ste.margPoziomy;
                stem.maxStempelWidth = ste.maxStempelWidth;
                stem.cenrPoziomoText = ste.cenrPoziomoText;
                stem.cenrPionowoText = ste.cenrPionowoText;
                stem.stempelFileName = ste.stempelFileName;
                stem.stempelLocation = ste.stempelLocation;
                stem.strokeSize = ste.strokeSize;
                stem.text = ste.text;
                stem.textFont = ste.textFont;
                stem.textColor = ste.textColor;
                stem.textOutlineColor = ste.textOutlineColor;
                stem.X = ste.X;
                stem.Y = ste.Y;
                oldIDX = -1;
                fillList();
                listBox1.SelectedIndex = stempel.stempelList.Count - 1;
            }
            checkEnabled();
        }

        /// <summary>
        /// Saves the current controls and exports the whole list as XML. The last path is
        /// remembered under "exportStemple" and offered again.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            saveIDX(oldIDX);
            string filename = ADMIN.Config.ReadValue(section, "exportStemple", "");
            if (!String.IsNullOrEmpty(filename))
            {
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(filename);
                saveFileDialog1.FileName = Path.GetFileName(filename);
            }
            saveFileDialog1.Filter = "*.stmxml|*.stmxml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ADMIN.Config.WriteValue(section, "exportStemple", saveFileDialog1.FileName);
                System.IO.File.WriteAllText(saveFileDialog1.FileName, stempel.stempletoXML());
            }

            checkEnabled();
        }

        /// <summary>
        /// Imports stamps from XML, remembering the path under "importStemple". A blank file is
        /// skipped, but the list is still rebuilt with oldIDX reset, because the imported list may
        /// differ in length and order.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            saveIDX(oldIDX);
            string filename = ADMIN.Config.ReadValue(section, "importStemple", "");
            if (!String.IsNullOrEmpty(filename))
            {
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(filename);
                openFileDialog1.FileName = Path.GetFileName(filename);
            }
            openFileDialog1.Filter = "*.stmxml|*.stmxml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ADMIN.Config.WriteValue(section, "importStemple", openFileDialog1.FileName);
                string txt = System.IO.File.ReadAllText(openFileDialog1.FileName);
                if (!string.IsNullOrWhiteSpace(txt))
                {
                    stempel.XMLtostemple(txt);
                }
                oldIDX = -1;
                fillList();
            }
            checkEnabled();
        }

        /// <summary>
        /// The checks run left to right and stop at the first failure, which has already shown its
        /// own warning. The success message appears only when all three pass.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (checkDirs() && 
                checkTemps() &&
                checkFolders.checkWriteAccess())
            {
                MessageBox.Show("Folder roboczy programu:\r\n" + PROCKI.exePath+"\r\nOK !!!\r\n"+
                                "\r\nFolder tymczasowy programu:\r\n" + FormMain.TMPfolder + "\r\nOK !!!\r\n"+
                                "\r\n", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// On a path problem it shows a one-button warning and returns false. Otherwise it returns
        /// true.
        /// </summary>
        private bool checkDirs()
        {
            if (checkFolders.isMainPathError())
            {
                FastQuestion.ShowQuestion("Folder programu\r\n+" + PROCKI.exePath +
                                                "\r\nmoże zawierać nieprawidłowe znaki\r\ntakie jak spacje i znaki specjalne oraz litery regionalne jak ĄĘÆæÖ itp." +
                                                "\r\n\r\nInterpreter ghostscript może działać nieprawidłowo." +
                                                "\r\nZaleca się przeniesienie programu do innego folderu.", "UWAGA", ImageType.Error,
                                                 IloscPrzyciskow._1, "OK", "Nie", "Anuluj");
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// On a path problem it offers the program configuration, opened on its third page (index
        /// 2), when the first button is chosen. It returns false even when the user goes on to
        /// configure.
        /// </summary>
        private bool checkTemps()
        {
            if (checkFolders.isTMPPathError())
            {
                var res= FastQuestion.ShowQuestion("Folder tymczasowy programu:\r\n" + FormMain.TMPfolder +
                                                "\r\nmoże zawierać nieprawidłowe znaki\r\ntakie jak spacje i znaki specjalne oraz litery regionalne jak ĄĘÆæÖ itp." +
                                                "\r\nFolder nie może być też folderem sieciowym." +
                                                "\r\nInterpreter GhostScript może działać nieprawidłowo." +
                                                "\r\nZaleca się konfigurację manualną folderu tymczasowego." +
                                                "\r\n\r\nCzy chcesz uruchomić konfigurację?",
                                                  "Uwaga !!!", ImageType.Error,
                                                 IloscPrzyciskow.Dwa_przyciski, "Tak","Nie","Anuluj");
                if(res == FastQuestionResult.RESULT1)
                {
                    ADMIN.ProgramConfig programConfig = new ADMIN.ProgramConfig(2,false);
                    programConfig.ShowDialog();
                }
                return false;
            }
            else
                return true;
        }

        private void button16_Click(object sender, EventArgs e)
        {
            FormMain.clearTEMPS();
        }

        /// <summary>
        /// The warning label updates on every keystroke, and it also shows for an empty path.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            labelNoFileExists.Visible = !File.Exists(textBox1.Text);
        }
        #endregion


        /// <summary>
        /// Presets the DPI for the chosen quality: 300 for high, 200 for medium and 150 for low.
        /// The handler fires for both the radio being unchecked and the one being checked, and only
        /// the checked one sets the value.
        /// </summary>
        private void radioButtonQuality_CheckedChanged(object sender, EventArgs e)
        {
            if (loading) return;
            if (radioButtonHighQ.Checked) numericUpDownDPI.Value = 300;
            if (radioButtonMedQ.Checked) numericUpDownDPI.Value = 200;
            if (radioButtonLowQ.Checked) numericUpDownDPI.Value = 150;
        }
        /// <summary>
        /// True until KonfigDruku_Load ends. This stops the quality radios, set from config, from
        /// overwriting the DPI that was read just before them.
        /// </summary>
        bool loading = true;
        /// <summary>
        /// True only while loadIDX fills the controls. SomeDataChanged skips redraws while it is
        /// set.
        /// </summary>
        bool idxLoading = false;
        /// <summary>
        /// The warning shows outside the suggested 150..300 range, for example at 100 or 350 dpi.
        /// </summary>
        private void numericUpDownDPI_ValueChanged(object sender, EventArgs e)
        {
            labelDPIwarning.Visible = numericUpDownDPI.Value < 150 || numericUpDownDPI.Value >300;
        }

        /// <summary>
        /// The warning shows for JPEG quality below 40, for example at 35.
        /// </summary>
        private void numericUpDownJpegQ_ValueChanged(object sender, EventArgs e)
        {
            labelJPEGQwarning.Visible = numericUpDownJpegQ.Value < 40;
        }

        /// <summary>
        /// Runs the selection handler again for the same entry. It saves the controls, then reloads
        /// the element and rereads its image file.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            listBox1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Picks the fill colour. Both buttons get black or white text chosen by average grey, as
        /// in loadIDX, and the preview is redrawn.
        /// </summary>
        private void buttonKolorTekstu_Click(object sender, EventArgs e)
        {
            fillColor = colorDialog(fillColor);
            buttonKolorTekstu.BackColor = fillColor;
            button5.BackColor = outlineColor;


            //Zmiana kolorów na przeciwny jeżeli kolor bardzo podobny
            byte GtextC = (byte)((fillColor.R + fillColor.G + fillColor.B) / 3);
            byte GouC = (byte)((outlineColor.R + outlineColor.G + outlineColor.B) / 3);
            if (GtextC < 128) GtextC = 255; else if (GtextC >= 128) GtextC = 0;
            if (GouC < 128) GouC = 255; else if (GouC >= 128) GouC = 0;
            buttonKolorTekstu.ForeColor = Color.FromArgb(GtextC, GtextC, GtextC);
            button5.ForeColor = Color.FromArgb(GouC, GouC, GouC);

            generatePictureBox();
        }

        /// <summary>
        /// Disposes the component container, which holds both tooltips, before the base disposal.
        /// </summary>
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
        /// Designer layout and event wiring. The centring and outline boxes redraw on Click, while
        /// the text, position and stroke controls redraw on value change. The margin and width
        /// boxes have no handler, so they do not affect the preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfigDruku));
            this.button1 = new Button();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.checkBox1 = new CheckBox();
            this.TL = new RadioButton();
            this.TM = new RadioButton();
            this.TR = new RadioButton();
            this.MR = new RadioButton();
            this.MM = new RadioButton();
            this.ML = new RadioButton();
            this.BR = new RadioButton();
            this.BM = new RadioButton();
            this.BL = new RadioButton();
            this.checkBox2 = new CheckBox();
            this.labelM1 = new Label();
            this.labelM2 = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.checkBox7 = new CheckBox();
            this.comboBox1 = new ComboBox();
            this.radioButtonHighQ = new RadioButton();
            this.radioButtonMedQ = new RadioButton();
            this.radioButtonLowQ = new RadioButton();
            this.labelM3 = new Label();
            this.label10 = new Label();
            this.checkBox3 = new CheckBox();
            this.textBox6 = new TextBox();
            this.button2 = new Button();
            this.label11 = new Label();
            this.checkBox4 = new CheckBox();
            this.label12 = new Label();
            this.TX = new NumericUpDown();
            this.label13 = new Label();
            this.label14 = new Label();
            this.TY = new NumericUpDown();
            this.fontDialog1 = new FontDialog();
            this.TStroke = new NumericUpDown();
            this.MPoz = new NumericUpDown();
            this.MPion = new NumericUpDown();
            this.MStempelSzer = new NumericUpDown();
            this.colorDialog1 = new ColorDialog();
            this.buttonKolorTekstu = new Button();
            this.button5 = new Button();
            this.checkBox5 = new CheckBox();
            this.checkBox13 = new CheckBox();
            this.button3 = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.label16 = new Label();
            this.checkBox14 = new CheckBox();
            this.Print = new RadioButton();
            this.NoPrintSave = new RadioButton();
            this.button6 = new Button();
            this.button7 = new Button();
            this.panel7 = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.labelDPIwarning = new Label();
            this.numericUpDownDPI = new NumericUpDown();
            this.panel6 = new Panel();
            this.labelJPEGQwarning = new Label();
            this.numericUpDownJpegQ = new NumericUpDown();
            this.checkBoxJPG = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.button11 = new Button();
            this.button13 = new Button();
            this.button15 = new Button();
            this.button9 = new Button();
            this.button10 = new Button();
            this.button12 = new Button();
            this.button14 = new Button();
            this.button16 = new Button();
            this.checkBoxStempelMirror = new CheckBox();
            this.checkBoxDrukV3Separator = new CheckBox();
            this.checkBoxDrukV3SeparatorStempluj = new CheckBox();
            this.checkBoxDrukV3SeparatorNumeruj = new CheckBox();
            this.listBox1 = new ListBox();
            this.checkBoxPrevIsDoubleSided = new CheckBox();
            this.toolTip2 = new ToolTip(this.components);
            this.buttonHelp = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.tabPage2 = new TabPage();
            this.panelListaStempli = new Panel();
            this.label8 = new Label();
            this.labelErr2 = new Label();
            this.panelStempelDetails = new Panel();
            this.button4 = new Button();
            this.checkBoxActive = new CheckBox();
            this.labelNoFileExists = new Label();
            this.checkBox6 = new CheckBox();
            this.label15 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.labelERR = new Label();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.TX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MStempelSzer)).BeginInit();
            this.panel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDPI)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJpegQ)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelListaStempli.SuspendLayout();
            this.panelStempelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.ForeColor = Color.FromArgb(64, 64, 64);
            this.button1.Location = new Point(830, 41);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 29);
            this.button1.TabIndex = 0;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(225, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Wybierz plik obrazu stempla:";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(18, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(791, 26);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOK.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonOK.ForeColor = Color.FromArgb(64, 64, 64);
            this.buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new Point(464, 711);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(139, 33);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonCancel.ForeColor = Color.FromArgb(64, 64, 64);
            this.buttonCancel.Location = new Point(674, 711);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(139, 33);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new Point(28, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(376, 24);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Dodawaj stempel do każdej drukowanej strony";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // TL
            // 
            this.TL.AutoSize = true;
            this.TL.Location = new Point(50, 25);
            this.TL.Name = "TL";
            this.TL.Size = new Size(17, 16);
            this.TL.TabIndex = 7;
            this.toolTip1.SetToolTip(this.TL, "Położenie stempla na stronie");
            this.TL.UseVisualStyleBackColor = true;
            // 
            // TM
            // 
            this.TM.AutoSize = true;
            this.TM.Location = new Point(72, 25);
            this.TM.Name = "TM";
            this.TM.Size = new Size(17, 16);
            this.TM.TabIndex = 8;
            this.toolTip1.SetToolTip(this.TM, "Położenie stempla na stronie");
            this.TM.UseVisualStyleBackColor = true;
            // 
            // TR
            // 
            this.TR.AutoSize = true;
            this.TR.Checked = true;
            this.TR.Location = new Point(95, 25);
            this.TR.Name = "TR";
            this.TR.Size = new Size(17, 16);
            this.TR.TabIndex = 9;
            this.TR.TabStop = true;
            this.toolTip1.SetToolTip(this.TR, "Położenie stempla na stronie");
            this.TR.UseVisualStyleBackColor = true;
            // 
            // MR
            // 
            this.MR.AutoSize = true;
            this.MR.Location = new Point(95, 47);
            this.MR.Name = "MR";
            this.MR.Size = new Size(17, 16);
            this.MR.TabIndex = 12;
            this.toolTip1.SetToolTip(this.MR, "Położenie stempla na stronie");
            this.MR.UseVisualStyleBackColor = true;
            // 
            // MM
            // 
            this.MM.AutoSize = true;
            this.MM.Location = new Point(72, 47);
            this.MM.Name = "MM";
            this.MM.Size = new Size(17, 16);
            this.MM.TabIndex = 11;
            this.toolTip1.SetToolTip(this.MM, "Położenie stempla na stronie");
            this.MM.UseVisualStyleBackColor = true;
            // 
            // ML
            // 
            this.ML.AutoSize = true;
            this.ML.Location = new Point(49, 47);
            this.ML.Name = "ML";
            this.ML.Size = new Size(17, 16);
            this.ML.TabIndex = 10;
            this.toolTip1.SetToolTip(this.ML, "Położenie stempla na stronie");
            this.ML.UseVisualStyleBackColor = true;
            // 
            // BR
            // 
            this.BR.AutoSize = true;
            this.BR.Location = new Point(95, 69);
            this.BR.Name = "BR";
            this.BR.Size = new Size(17, 16);
            this.BR.TabIndex = 15;
            this.toolTip1.SetToolTip(this.BR, "Położenie stempla na stronie");
            this.BR.UseVisualStyleBackColor = true;
            // 
            // BM
            // 
            this.BM.AutoSize = true;
            this.BM.Location = new Point(73, 69);
            this.BM.Name = "BM";
            this.BM.Size = new Size(17, 16);
            this.BM.TabIndex = 14;
            this.toolTip1.SetToolTip(this.BM, "Położenie stempla na stronie");
            this.BM.UseVisualStyleBackColor = true;
            // 
            // BL
            // 
            this.BL.AutoSize = true;
            this.BL.Location = new Point(49, 69);
            this.BL.Name = "BL";
            this.BL.Size = new Size(17, 16);
            this.BL.TabIndex = 13;
            this.toolTip1.SetToolTip(this.BL, "Położenie stempla na stronie");
            this.BL.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = CheckState.Checked;
            this.checkBox2.Location = new Point(464, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(585, 44);
            this.checkBox2.TabIndex = 16;
            this.checkBox2.Text = "Obracaj strony automatycznie do orientacji pionowej wg proporcji.\r\nDomyślnie obrócenie strony wykonane będzie dopiero po dodaniu stempla.";
            this.toolTip1.SetToolTip(this.checkBox2, resources.GetString("checkBox2.ToolTip"));
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // labelM1
            // 
            this.labelM1.Location = new Point(4, 209);
            this.labelM1.Name = "labelM1";
            this.labelM1.Size = new Size(218, 26);
            this.labelM1.TabIndex = 19;
            this.labelM1.Text = "Margines w poziomie:";
            this.labelM1.TextAlign = ContentAlignment.TopRight;
            // 
            // labelM2
            // 
            this.labelM2.Location = new Point(4, 238);
            this.labelM2.Name = "labelM2";
            this.labelM2.Size = new Size(218, 26);
            this.labelM2.TabIndex = 20;
            this.labelM2.Text = "Margines w pionie:";
            this.labelM2.TextAlign = ContentAlignment.TopRight;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Pliki graficzne|*.jpg;*.png;*.bmp;*.stm|Wszystkie pliki|*.*";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(19, 124);
            this.label5.Name = "label5";
            this.label5.Size = new Size(208, 20);
            this.label5.TabIndex = 24;
            this.label5.Text = "Rozdzielczość renderingu:";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(349, 121);
            this.label6.Name = "label6";
            this.label6.Size = new Size(251, 20);
            this.label6.TabIndex = 26;
            this.label6.Text = "dpi. Sugerowany zakres 150-300";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(17, 7);
            this.label7.Name = "label7";
            this.label7.Size = new Size(82, 20);
            this.label7.TabIndex = 28;
            this.label7.Text = "Drukarka:";
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = CheckState.Checked;
            this.checkBox7.Location = new Point(21, 64);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new Size(213, 24);
            this.checkBox7.TabIndex = 282;
            this.checkBox7.Text = "Użyj drukarki domyślnej ";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new EventHandler(this.checkBox7_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(21, 30);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(544, 28);
            this.comboBox1.TabIndex = 281;
            // 
            // radioButtonHighQ
            // 
            this.radioButtonHighQ.AutoSize = true;
            this.radioButtonHighQ.Checked = true;
            this.radioButtonHighQ.Location = new Point(21, 76);
            this.radioButtonHighQ.Name = "radioButtonHighQ";
            this.radioButtonHighQ.Size = new Size(665, 24);
            this.radioButtonHighQ.TabIndex = 2;
            this.radioButtonHighQ.TabStop = true;
            this.radioButtonHighQ.Text = "Wysoka -  Rendering wysokiej jakości. Druk wysokiej jakości, jednak dużo wolniejszy.";
            this.toolTip1.SetToolTip(this.radioButtonHighQ, resources.GetString("radioButtonHighQ.ToolTip"));
            this.radioButtonHighQ.UseVisualStyleBackColor = true;
            this.radioButtonHighQ.CheckedChanged += new EventHandler(this.radioButtonQuality_CheckedChanged);
            // 
            // radioButtonMedQ
            // 
            this.radioButtonMedQ.AutoSize = true;
            this.radioButtonMedQ.Location = new Point(21, 49);
            this.radioButtonMedQ.Name = "radioButtonMedQ";
            this.radioButtonMedQ.Size = new Size(642, 24);
            this.radioButtonMedQ.TabIndex = 1;
            this.radioButtonMedQ.Text = "Średnia - Rendering średniej jakości i szybki druk. Zalecana do zwykłych drukarek.";
            this.toolTip1.SetToolTip(this.radioButtonMedQ, resources.GetString("radioButtonMedQ.ToolTip"));
            this.radioButtonMedQ.UseVisualStyleBackColor = true;
            this.radioButtonMedQ.CheckedChanged += new EventHandler(this.radioButtonQuality_CheckedChanged);
            // 
            // radioButtonLowQ
            // 
            this.radioButtonLowQ.AutoSize = true;
            this.radioButtonLowQ.Location = new Point(21, 22);
            this.radioButtonLowQ.Name = "radioButtonLowQ";
            this.radioButtonLowQ.Size = new Size(363, 24);
            this.radioButtonLowQ.TabIndex = 0;
            this.radioButtonLowQ.Text = "Niska - Uproszczony rendering i szybki druk.";
            this.toolTip1.SetToolTip(this.radioButtonLowQ, resources.GetString("radioButtonLowQ.ToolTip"));
            this.radioButtonLowQ.UseVisualStyleBackColor = true;
            this.radioButtonLowQ.CheckedChanged += new EventHandler(this.radioButtonQuality_CheckedChanged);
            // 
            // labelM3
            // 
            this.labelM3.Location = new Point(4, 267);
            this.labelM3.Name = "labelM3";
            this.labelM3.Size = new Size(221, 26);
            this.labelM3.TabIndex = 287;
            this.labelM3.Text = "Maks. szerokość stempla:";
            this.labelM3.TextAlign = ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(296, 210);
            this.label10.Name = "label10";
            this.label10.Size = new Size(24, 20);
            this.label10.TabIndex = 289;
            this.label10.Text = "%";
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = CheckState.Checked;
            this.checkBox3.Location = new Point(19, 362);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(203, 24);
            this.checkBox3.TabIndex = 290;
            this.checkBox3.Text = "Dodaj tekst do stempla";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.SomeDataChanged);
            // 
            // textBox6
            // 
            this.textBox6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox6.Location = new Point(37, 392);
            this.textBox6.Multiline = true;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(608, 64);
            this.textBox6.TabIndex = 291;
            this.textBox6.TextChanged += new EventHandler(this.SomeDataChanged);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.ForeColor = Color.FromArgb(64, 64, 64);
            this.button2.Location = new Point(789, 392);
            this.button2.Name = "button2";
            this.button2.Size = new Size(116, 35);
            this.button2.TabIndex = 292;
            this.button2.Text = "Czcionka";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(395, 471);
            this.label11.Name = "label11";
            this.label11.Size = new Size(85, 20);
            this.label11.TabIndex = 293;
            this.label11.Text = "położenie:";
            // 
            // checkBox4
            // 
            this.checkBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = CheckState.Checked;
            this.checkBox4.Location = new Point(52, 472);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(76, 24);
            this.checkBox4.TabIndex = 294;
            this.checkBox4.Text = "Obrys";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Click += new EventHandler(this.SomeDataChanged);
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(195, 472);
            this.label12.Name = "label12";
            this.label12.Size = new Size(26, 20);
            this.label12.TabIndex = 296;
            this.label12.Text = "px";
            // 
            // TX
            // 
            this.TX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.TX.Location = new Point(486, 468);
            this.TX.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.TX.Name = "TX";
            this.TX.Size = new Size(55, 26);
            this.TX.TabIndex = 297;
            this.TX.ValueChanged += new EventHandler(this.SomeDataChanged);
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(547, 472);
            this.label13.Name = "label13";
            this.label13.Size = new Size(20, 20);
            this.label13.TabIndex = 298;
            this.label13.Text = "X";
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(629, 472);
            this.label14.Name = "label14";
            this.label14.Size = new Size(19, 20);
            this.label14.TabIndex = 300;
            this.label14.Text = "Y";
            // 
            // TY
            // 
            this.TY.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.TY.Location = new Point(568, 468);
            this.TY.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.TY.Name = "TY";
            this.TY.Size = new Size(55, 26);
            this.TY.TabIndex = 299;
            this.TY.ValueChanged += new EventHandler(this.SomeDataChanged);
            // 
            // TStroke
            // 
            this.TStroke.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.TStroke.Location = new Point(134, 469);
            this.TStroke.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.TStroke.Name = "TStroke";
            this.TStroke.Size = new Size(55, 26);
            this.TStroke.TabIndex = 303;
            this.TStroke.ValueChanged += new EventHandler(this.SomeDataChanged);
            // 
            // MPoz
            // 
            this.MPoz.Location = new Point(228, 207);
            this.MPoz.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.MPoz.Name = "MPoz";
            this.MPoz.Size = new Size(65, 26);
            this.MPoz.TabIndex = 304;
            this.toolTip1.SetToolTip(this.MPoz, "Margines w % rozmiaru stempla  w poziomie");
            // 
            // MPion
            // 
            this.MPion.Location = new Point(228, 236);
            this.MPion.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.MPion.Name = "MPion";
            this.MPion.Size = new Size(65, 26);
            this.MPion.TabIndex = 305;
            this.toolTip1.SetToolTip(this.MPion, "Margines w % rozmiaru stempla  w pionie");
            // 
            // MStempelSzer
            // 
            this.MStempelSzer.Location = new Point(228, 266);
            this.MStempelSzer.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.MStempelSzer.Name = "MStempelSzer";
            this.MStempelSzer.Size = new Size(65, 26);
            this.MStempelSzer.TabIndex = 306;
            this.toolTip1.SetToolTip(this.MStempelSzer, "Maksymalna szerokosć stempla w % rozmiaru strony");
            // 
            // buttonKolorTekstu
            // 
            this.buttonKolorTekstu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonKolorTekstu.FlatStyle = FlatStyle.Flat;
            this.buttonKolorTekstu.Location = new Point(668, 392);
            this.buttonKolorTekstu.Name = "buttonKolorTekstu";
            this.buttonKolorTekstu.Size = new Size(115, 34);
            this.buttonKolorTekstu.TabIndex = 308;
            this.buttonKolorTekstu.Text = "Kolor tekstu";
            this.buttonKolorTekstu.TextAlign = ContentAlignment.TopCenter;
            this.buttonKolorTekstu.UseVisualStyleBackColor = true;
            this.buttonKolorTekstu.Click += new EventHandler(this.buttonKolorTekstu_Click);
            // 
            // button5
            // 
            this.button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(227, 467);
            this.button5.Name = "button5";
            this.button5.Size = new Size(153, 34);
            this.button5.TabIndex = 309;
            this.button5.Text = "Kolor obrysu";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // checkBox5
            // 
            this.checkBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new Point(227, 510);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(177, 24);
            this.checkBox5.TabIndex = 310;
            this.checkBox5.Text = "Wyśrodkuj poziomo";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.Click += new EventHandler(this.SomeDataChanged);
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = CheckState.Checked;
            this.checkBox13.Location = new Point(22, 158);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new Size(853, 24);
            this.checkBox13.TabIndex = 319;
            this.checkBox13.Text = "Numeruj strony.  Uwaga. Podgląd na stronie głównej programu zawsze będzie generowany bez numeru strony.";
            this.toolTip1.SetToolTip(this.checkBox13, resources.GetString("checkBox13.ToolTip"));
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckedChanged += new EventHandler(this.checkBox13_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button3.ForeColor = Color.FromArgb(64, 64, 64);
            this.button3.Location = new Point(668, 492);
            this.button3.Name = "button3";
            this.button3.Size = new Size(237, 38);
            this.button3.TabIndex = 320;
            this.button3.Text = "Zapisz stempel w PNG";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.Button3_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "*.png|*.png";
            // 
            // label16
            // 
            this.label16.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(14, 717);
            this.label16.Name = "label16";
            this.label16.Size = new Size(101, 20);
            this.label16.TabIndex = 321;
            this.label16.Text = "Ghostscript:";
            this.label16.TextAlign = ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.label16, "Wersja zainstalowanego interpretera dla plików PDF");
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = CheckState.Checked;
            this.checkBox14.Location = new Point(464, 53);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new Size(409, 24);
            this.checkBox14.TabIndex = 322;
            this.checkBox14.Text = "Stempel i numerację wykonaj dopiero po obróceniu";
            this.toolTip1.SetToolTip(this.checkBox14, "Standartowo stempel i numer strony dodawane są przed odwróceniem strony \r\nczęsto jednak lepiej jest aby stempel był dodany po jej obróceniu. \r\nTu możemy to wybrać.");
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // Print
            // 
            this.Print.AutoSize = true;
            this.Print.Checked = true;
            this.Print.Location = new Point(15, 6);
            this.Print.Name = "Print";
            this.Print.Size = new Size(178, 24);
            this.Print.TabIndex = 325;
            this.Print.TabStop = true;
            this.Print.Text = "Wydruk na drukarkę";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.CheckedChanged += new EventHandler(this.NoPrintSave_CheckedChanged);
            // 
            // NoPrintSave
            // 
            this.NoPrintSave.AutoSize = true;
            this.NoPrintSave.Location = new Point(619, 6);
            this.NoPrintSave.Name = "NoPrintSave";
            this.NoPrintSave.Size = new Size(393, 24);
            this.NoPrintSave.TabIndex = 326;
            this.NoPrintSave.Text = "Nie drukuj - zapisz wszystko do zbiorczego PDF";
            this.toolTip1.SetToolTip(this.NoPrintSave, resources.GetString("NoPrintSave.ToolTip"));
            this.NoPrintSave.UseVisualStyleBackColor = true;
            this.NoPrintSave.CheckedChanged += new EventHandler(this.NoPrintSave_CheckedChanged);
            // 
            // button6
            // 
            this.button6.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button6.ForeColor = Color.FromArgb(64, 64, 64);
            this.button6.Location = new Point(668, 432);
            this.button6.Name = "button6";
            this.button6.Size = new Size(237, 35);
            this.button6.TabIndex = 327;
            this.button6.Text = "Poprzednie teksty";
            this.toolTip1.SetToolTip(this.button6, "Można wybrac jeden z wcześnuiej zapisanych tekstów");
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button7.ForeColor = Color.FromArgb(64, 64, 64);
            this.button7.Location = new Point(953, 46);
            this.button7.Name = "button7";
            this.button7.Size = new Size(233, 31);
            this.button7.TabIndex = 328;
            this.button7.Text = "Edytor stempli";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.TL);
            this.panel7.Controls.Add(this.TM);
            this.panel7.Controls.Add(this.BR);
            this.panel7.Controls.Add(this.TR);
            this.panel7.Controls.Add(this.BM);
            this.panel7.Controls.Add(this.ML);
            this.panel7.Controls.Add(this.BL);
            this.panel7.Controls.Add(this.MM);
            this.panel7.Controls.Add(this.MR);
            this.panel7.ForeColor = Color.FromArgb(224, 224, 225);
            this.panel7.Location = new Point(89, 104);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(186, 97);
            this.panel7.TabIndex = 329;
            this.panel7.TabStop = false;
            this.panel7.Text = "Położenie na stronie:";
            this.toolTip1.SetToolTip(this.panel7, "Położenie stempla na stronie");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.BackColor = Color.FromArgb(64, 64, 64);
            this.groupBox1.Controls.Add(this.labelDPIwarning);
            this.groupBox1.Controls.Add(this.numericUpDownDPI);
            this.groupBox1.Controls.Add(this.radioButtonHighQ);
            this.groupBox1.Controls.Add(this.radioButtonLowQ);
            this.groupBox1.Controls.Add(this.radioButtonMedQ);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.ForeColor = Color.FromArgb(224, 224, 225);
            this.groupBox1.Location = new Point(15, 354);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1176, 162);
            this.groupBox1.TabIndex = 330;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Jakość:";
            // 
            // labelDPIwarning
            // 
            this.labelDPIwarning.AutoSize = true;
            this.labelDPIwarning.ForeColor = Color.FromArgb(255, 255, 192);
            this.labelDPIwarning.Location = new Point(623, 121);
            this.labelDPIwarning.Name = "labelDPIwarning";
            this.labelDPIwarning.Size = new Size(357, 20);
            this.labelDPIwarning.TabIndex = 322;
            this.labelDPIwarning.Text = "* sprawdź czy rozdzielczość  jest odpowiednia";
            this.toolTip1.SetToolTip(this.labelDPIwarning, "Monit pojawia sie gdy rozdzielczość jest spoza zakresu 150-300 dpi \r\nWartości spoza zakresu 150-300 mogą pogorszyć jakość wydruków lub bardzo spowolnić działanie programu.");
            this.labelDPIwarning.Visible = false;
            // 
            // numericUpDownDPI
            // 
            this.numericUpDownDPI.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownDPI.Location = new Point(244, 115);
            this.numericUpDownDPI.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.numericUpDownDPI.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownDPI.Name = "numericUpDownDPI";
            this.numericUpDownDPI.Size = new Size(94, 26);
            this.numericUpDownDPI.TabIndex = 321;
            this.toolTip1.SetToolTip(this.numericUpDownDPI, resources.GetString("numericUpDownDPI.ToolTip"));
            this.numericUpDownDPI.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownDPI.ValueChanged += new EventHandler(this.numericUpDownDPI_ValueChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labelJPEGQwarning);
            this.panel6.Controls.Add(this.numericUpDownJpegQ);
            this.panel6.Controls.Add(this.checkBoxJPG);
            this.panel6.Location = new Point(619, 37);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(576, 96);
            this.panel6.TabIndex = 323;
            // 
            // labelJPEGQwarning
            // 
            this.labelJPEGQwarning.AutoSize = true;
            this.labelJPEGQwarning.ForeColor = Color.FromArgb(255, 255, 192);
            this.labelJPEGQwarning.Location = new Point(54, 38);
            this.labelJPEGQwarning.Name = "labelJPEGQwarning";
            this.labelJPEGQwarning.Size = new Size(373, 20);
            this.labelJPEGQwarning.TabIndex = 323;
            this.labelJPEGQwarning.Text = "* sprawdź czy jakość kompresji jest odpowiednia";
            this.toolTip1.SetToolTip(this.labelJPEGQwarning, "Monit pojawia sie gdy rozdzielczość jest spoza zakresu 150-300 dpi \r\nWartości spoza zakresu 150-300 mogą pogorszyć jakość wydruków lub bardzo spowolnić działanie programu.");
            this.labelJPEGQwarning.Visible = false;
            // 
            // numericUpDownJpegQ
            // 
            this.numericUpDownJpegQ.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownJpegQ.Location = new Point(432, 6);
            this.numericUpDownJpegQ.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownJpegQ.Name = "numericUpDownJpegQ";
            this.numericUpDownJpegQ.Size = new Size(69, 26);
            this.numericUpDownJpegQ.TabIndex = 320;
            this.toolTip1.SetToolTip(this.numericUpDownJpegQ, "Jakość pliku JPG\r\n100- najwyższa jakość największy plik\r\n70 - bardzo dobra jakość\r\n60 - dobra jakość\r\n50 - średnia jakość\r\n40 i mniej - słaba jakość\r\n");
            this.numericUpDownJpegQ.Value = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDownJpegQ.ValueChanged += new EventHandler(this.numericUpDownJpegQ_ValueChanged);
            // 
            // checkBoxJPG
            // 
            this.checkBoxJPG.AutoSize = true;
            this.checkBoxJPG.Checked = true;
            this.checkBoxJPG.CheckState = CheckState.Checked;
            this.checkBoxJPG.Location = new Point(37, 7);
            this.checkBoxJPG.Name = "checkBoxJPG";
            this.checkBoxJPG.Size = new Size(364, 24);
            this.checkBoxJPG.TabIndex = 319;
            this.checkBoxJPG.Text = "Kompresja stron JPG zamiast PNG. Jakość:";
            this.toolTip1.SetToolTip(this.checkBoxJPG, resources.GetString("checkBoxJPG.ToolTip"));
            this.checkBoxJPG.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.Active = false;
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info:";
            this.toolTip1.Popup += new PopupEventHandler(this.toolTip1_Popup);
            // 
            // button11
            // 
            this.button11.ForeColor = Color.FromArgb(64, 64, 64);
            this.button11.Location = new Point(7, 72);
            this.button11.Name = "button11";
            this.button11.Size = new Size(86, 31);
            this.button11.TabIndex = 337;
            this.button11.Text = "Powiel";
            this.toolTip1.SetToolTip(this.button11, "Powiel zaznaczony element. (Utwórz jego kopię)");
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new EventHandler(this.button11_Click);
            // 
            // button13
            // 
            this.button13.ForeColor = Color.FromArgb(64, 64, 64);
            this.button13.Location = new Point(153, 38);
            this.button13.Name = "button13";
            this.button13.Size = new Size(95, 31);
            this.button13.TabIndex = 334;
            this.button13.Text = "Usuń";
            this.toolTip1.SetToolTip(this.button13, "Usuń wybrany element");
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new EventHandler(this.button13_Click);
            // 
            // button15
            // 
            this.button15.ForeColor = Color.FromArgb(64, 64, 64);
            this.button15.Location = new Point(7, 35);
            this.button15.Name = "button15";
            this.button15.Size = new Size(86, 31);
            this.button15.TabIndex = 332;
            this.button15.Text = "Dodaj";
            this.toolTip1.SetToolTip(this.button15, "Dodaj tekst do stempla");
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new EventHandler(this.button15_Click);
            // 
            // button9
            // 
            this.button9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button9.ForeColor = Color.FromArgb(64, 64, 64);
            this.button9.Location = new Point(7, 484);
            this.button9.Name = "button9";
            this.button9.Size = new Size(241, 31);
            this.button9.TabIndex = 342;
            this.button9.Text = "Podgląd stempli na stronie";
            this.toolTip1.SetToolTip(this.button9, "Podgląd stempli na stronie)");
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button10.ForeColor = Color.FromArgb(64, 64, 64);
            this.button10.Location = new Point(7, 524);
            this.button10.Name = "button10";
            this.button10.Size = new Size(94, 31);
            this.button10.TabIndex = 343;
            this.button10.Text = "Eksport";
            this.toolTip1.SetToolTip(this.button10, "Eksport stempli do pliku");
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new EventHandler(this.button10_Click);
            // 
            // button12
            // 
            this.button12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button12.ForeColor = Color.FromArgb(64, 64, 64);
            this.button12.Location = new Point(154, 524);
            this.button12.Name = "button12";
            this.button12.Size = new Size(94, 31);
            this.button12.TabIndex = 344;
            this.button12.Text = "Import";
            this.toolTip1.SetToolTip(this.button12, "Import stempli z zapisanego pliku");
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new EventHandler(this.button12_Click);
            // 
            // button14
            // 
            this.button14.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button14.ForeColor = Color.FromArgb(0, 0, 192);
            this.button14.Location = new Point(887, 537);
            this.button14.Name = "button14";
            this.button14.Size = new Size(304, 36);
            this.button14.TabIndex = 334;
            this.button14.Text = "Sprawdź foldery";
            this.toolTip1.SetToolTip(this.button14, "Sprawdza poprawność folderów programu.\r\nGhostscript może działać nieprawidłowo przy niektórych nazwach folderów !!!");
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new EventHandler(this.button14_Click);
            // 
            // button16
            // 
            this.button16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button16.ForeColor = Color.FromArgb(0, 0, 192);
            this.button16.Location = new Point(887, 591);
            this.button16.Name = "button16";
            this.button16.Size = new Size(304, 36);
            this.button16.TabIndex = 335;
            this.button16.Text = "Wyczyść foldery tymczasowe";
            this.toolTip1.SetToolTip(this.button16, "Sprawdza poprawność folderów programu.\r\nGhostscript może działać nieprawidłowo przy niektórych nazwach folderów !!!");
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new EventHandler(this.button16_Click);
            // 
            // checkBoxStempelMirror
            // 
            this.checkBoxStempelMirror.AutoSize = true;
            this.checkBoxStempelMirror.Checked = true;
            this.checkBoxStempelMirror.CheckState = CheckState.Checked;
            this.checkBoxStempelMirror.Location = new Point(22, 188);
            this.checkBoxStempelMirror.Name = "checkBoxStempelMirror";
            this.checkBoxStempelMirror.Size = new Size(798, 24);
            this.checkBoxStempelMirror.TabIndex = 5;
            this.checkBoxStempelMirror.Text = "Przy wydruku dwustronnym przesuwaj stemple  (z prawej na lewą i na odwrót) na parzystych stronach ";
            this.toolTip1.SetToolTip(this.checkBoxStempelMirror, resources.GetString("checkBoxStempelMirror.ToolTip"));
            this.checkBoxStempelMirror.UseVisualStyleBackColor = true;
            // 
            // checkBoxDrukV3Separator
            // 
            this.checkBoxDrukV3Separator.AutoSize = true;
            this.checkBoxDrukV3Separator.Checked = true;
            this.checkBoxDrukV3Separator.CheckState = CheckState.Checked;
            this.checkBoxDrukV3Separator.Location = new Point(22, 254);
            this.checkBoxDrukV3Separator.Name = "checkBoxDrukV3Separator";
            this.checkBoxDrukV3Separator.Size = new Size(1070, 24);
            this.checkBoxDrukV3Separator.TabIndex = 2;
            this.checkBoxDrukV3Separator.Text = "Dodaj stronę separatora dla dokumentów o nieparzystej ilosci stron. Funkcja przydatna dla druku dwustronnego do oddzielenia dokumentów";
            this.toolTip1.SetToolTip(this.checkBoxDrukV3Separator, resources.GetString("checkBoxDrukV3Separator.ToolTip"));
            this.checkBoxDrukV3Separator.UseVisualStyleBackColor = true;
            // 
            // checkBoxDrukV3SeparatorStempluj
            // 
            this.checkBoxDrukV3SeparatorStempluj.AutoSize = true;
            this.checkBoxDrukV3SeparatorStempluj.Location = new Point(45, 314);
            this.checkBoxDrukV3SeparatorStempluj.Name = "checkBoxDrukV3SeparatorStempluj";
            this.checkBoxDrukV3SeparatorStempluj.Size = new Size(308, 24);
            this.checkBoxDrukV3SeparatorStempluj.TabIndex = 4;
            this.checkBoxDrukV3SeparatorStempluj.Text = "Drukuj stemple na stronie separatora";
            this.toolTip1.SetToolTip(this.checkBoxDrukV3SeparatorStempluj, "Drukuje stemple na stronie separatora");
            this.checkBoxDrukV3SeparatorStempluj.UseVisualStyleBackColor = true;
            // 
            // checkBoxDrukV3SeparatorNumeruj
            // 
            this.checkBoxDrukV3SeparatorNumeruj.AutoSize = true;
            this.checkBoxDrukV3SeparatorNumeruj.Checked = true;
            this.checkBoxDrukV3SeparatorNumeruj.CheckState = CheckState.Checked;
            this.checkBoxDrukV3SeparatorNumeruj.Location = new Point(45, 284);
            this.checkBoxDrukV3SeparatorNumeruj.Name = "checkBoxDrukV3SeparatorNumeruj";
            this.checkBoxDrukV3SeparatorNumeruj.Size = new Size(914, 24);
            this.checkBoxDrukV3SeparatorNumeruj.TabIndex = 3;
            this.checkBoxDrukV3SeparatorNumeruj.Text = "Drukuj numer strony na stronie separatora. Strona separatrora niezależnie od zaznaczenia jest wliczana do numeracji.";
            this.toolTip1.SetToolTip(this.checkBoxDrukV3SeparatorNumeruj, "Drukuj numer strony na stronie separatora. Strona separatrora niezależnie od zaznaczenia jest wliczana do numeracji.");
            this.checkBoxDrukV3SeparatorNumeruj.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBox1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.listBox1.IntegralHeight = false;
            this.listBox1.ItemHeight = 20;
            this.listBox1.Location = new Point(7, 109);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(241, 365);
            this.listBox1.TabIndex = 333;
            this.toolTip1.SetToolTip(this.listBox1, "Lista stempli");
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // checkBoxPrevIsDoubleSided
            // 
            this.checkBoxPrevIsDoubleSided.AutoSize = true;
            this.checkBoxPrevIsDoubleSided.Checked = true;
            this.checkBoxPrevIsDoubleSided.CheckState = CheckState.Checked;
            this.checkBoxPrevIsDoubleSided.Location = new Point(45, 218);
            this.checkBoxPrevIsDoubleSided.Name = "checkBoxPrevIsDoubleSided";
            this.checkBoxPrevIsDoubleSided.Size = new Size(666, 24);
            this.checkBoxPrevIsDoubleSided.TabIndex = 338;
            this.checkBoxPrevIsDoubleSided.Text = "Traktuj podgląd jak wydruk dwustronny i przesuwaj stemple wg zaznaczenia powyżej.";
            this.toolTip1.SetToolTip(this.checkBoxPrevIsDoubleSided, "Drukuje stemple na stronie separatora");
            this.checkBoxPrevIsDoubleSided.UseVisualStyleBackColor = true;
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 15000;
            this.toolTip2.InitialDelay = 100;
            this.toolTip2.ReshowDelay = 100;
            this.toolTip2.ShowAlways = true;
            this.toolTip2.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip2.ToolTipTitle = "Info:";
            this.toolTip2.Popup += new PopupEventHandler(this.toolTip2_Popup);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonHelp.BackgroundImage = Resources.very_small_Symbol_Help;
            this.buttonHelp.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonHelp.FlatAppearance.BorderColor = Color.Silver;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 64, 64);
            this.buttonHelp.FlatStyle = FlatStyle.Flat;
            this.buttonHelp.Location = new Point(1204, 6);
            this.buttonHelp.Margin = new Padding(2);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Padding = new Padding(2);
            this.buttonHelp.Size = new Size(31, 31);
            this.buttonHelp.TabIndex = 331;
            this.toolTip2.SetToolTip(this.buttonHelp, "Pokaż dymki podpowiedzi dla wybranych elementów.\r\nPo kliknięciu i włączeniu  będą widoczne podpowiedzi dla wybranych elementów w pojawiających się dymkach.\r\nPonowne kliknięcie wyłącza.");
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tabControl1.Location = new Point(14, 15);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1226, 687);
            this.tabControl1.TabIndex = 332;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.FromArgb(64, 64, 64);
            this.tabPage1.Controls.Add(this.checkBoxPrevIsDoubleSided);
            this.tabPage1.Controls.Add(this.checkBoxStempelMirror);
            this.tabPage1.Controls.Add(this.checkBoxDrukV3Separator);
            this.tabPage1.Controls.Add(this.button16);
            this.tabPage1.Controls.Add(this.checkBoxDrukV3SeparatorStempluj);
            this.tabPage1.Controls.Add(this.button14);
            this.tabPage1.Controls.Add(this.checkBoxDrukV3SeparatorNumeruj);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Controls.Add(this.checkBox13);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.Print);
            this.tabPage1.Controls.Add(this.NoPrintSave);
            this.tabPage1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tabPage1.Location = new Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1218, 649);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Drukarka   ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(255, 192, 192);
            this.label2.Location = new Point(20, 537);
            this.label2.Name = "label2";
            this.label2.Size = new Size(681, 80);
            this.label2.TabIndex = 333;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.checkBox7);
            this.panel2.ForeColor = Color.FromArgb(224, 224, 225);
            this.panel2.Location = new Point(15, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(580, 96);
            this.panel2.TabIndex = 331;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.FromArgb(64, 64, 64);
            this.tabPage2.Controls.Add(this.panelListaStempli);
            this.tabPage2.Controls.Add(this.checkBox1);
            this.tabPage2.Controls.Add(this.checkBox2);
            this.tabPage2.Controls.Add(this.button7);
            this.tabPage2.Controls.Add(this.checkBox14);
            this.tabPage2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tabPage2.Location = new Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(1218, 649);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Stemple";
            // 
            // panelListaStempli
            // 
            this.panelListaStempli.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelListaStempli.Controls.Add(this.button12);
            this.panelListaStempli.Controls.Add(this.button10);
            this.panelListaStempli.Controls.Add(this.button9);
            this.panelListaStempli.Controls.Add(this.label8);
            this.panelListaStempli.Controls.Add(this.button15);
            this.panelListaStempli.Controls.Add(this.labelErr2);
            this.panelListaStempli.Controls.Add(this.button13);
            this.panelListaStempli.Controls.Add(this.panelStempelDetails);
            this.panelListaStempli.Controls.Add(this.listBox1);
            this.panelListaStempli.Controls.Add(this.button11);
            this.panelListaStempli.Location = new Point(6, 83);
            this.panelListaStempli.Name = "panelListaStempli";
            this.panelListaStempli.Size = new Size(1213, 565);
            this.panelListaStempli.TabIndex = 342;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new Point(3, 1);
            this.label8.Name = "label8";
            this.label8.Size = new Size(124, 20);
            this.label8.TabIndex = 341;
            this.label8.Text = "Lista stempli:";
            // 
            // labelErr2
            // 
            this.labelErr2.AutoSize = true;
            this.labelErr2.ForeColor = Color.FromArgb(255, 128, 128);
            this.labelErr2.Location = new Point(108, 83);
            this.labelErr2.Name = "labelErr2";
            this.labelErr2.Size = new Size(136, 20);
            this.labelErr2.TabIndex = 340;
            this.labelErr2.Text = "*wybierz element";
            this.labelErr2.Visible = false;
            // 
            // panelStempelDetails
            // 
            this.panelStempelDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelStempelDetails.Controls.Add(this.button4);
            this.panelStempelDetails.Controls.Add(this.checkBoxActive);
            this.panelStempelDetails.Controls.Add(this.labelNoFileExists);
            this.panelStempelDetails.Controls.Add(this.checkBox6);
            this.panelStempelDetails.Controls.Add(this.label15);
            this.panelStempelDetails.Controls.Add(this.label4);
            this.panelStempelDetails.Controls.Add(this.label3);
            this.panelStempelDetails.Controls.Add(this.label1);
            this.panelStempelDetails.Controls.Add(this.buttonKolorTekstu);
            this.panelStempelDetails.Controls.Add(this.TX);
            this.panelStempelDetails.Controls.Add(this.label13);
            this.panelStempelDetails.Controls.Add(this.textBox1);
            this.panelStempelDetails.Controls.Add(this.label12);
            this.panelStempelDetails.Controls.Add(this.button1);
            this.panelStempelDetails.Controls.Add(this.TY);
            this.panelStempelDetails.Controls.Add(this.checkBox4);
            this.panelStempelDetails.Controls.Add(this.panel7);
            this.panelStempelDetails.Controls.Add(this.label14);
            this.panelStempelDetails.Controls.Add(this.label11);
            this.panelStempelDetails.Controls.Add(this.TStroke);
            this.panelStempelDetails.Controls.Add(this.button6);
            this.panelStempelDetails.Controls.Add(this.button2);
            this.panelStempelDetails.Controls.Add(this.labelM1);
            this.panelStempelDetails.Controls.Add(this.MPoz);
            this.panelStempelDetails.Controls.Add(this.textBox6);
            this.panelStempelDetails.Controls.Add(this.labelM2);
            this.panelStempelDetails.Controls.Add(this.MPion);
            this.panelStempelDetails.Controls.Add(this.pictureBox1);
            this.panelStempelDetails.Controls.Add(this.checkBox3);
            this.panelStempelDetails.Controls.Add(this.button3);
            this.panelStempelDetails.Controls.Add(this.MStempelSzer);
            this.panelStempelDetails.Controls.Add(this.label10);
            this.panelStempelDetails.Controls.Add(this.checkBox5);
            this.panelStempelDetails.Controls.Add(this.button5);
            this.panelStempelDetails.Controls.Add(this.labelM3);
            this.panelStempelDetails.Enabled = false;
            this.panelStempelDetails.Location = new Point(275, 18);
            this.panelStempelDetails.Name = "panelStempelDetails";
            this.panelStempelDetails.Size = new Size(921, 544);
            this.panelStempelDetails.TabIndex = 330;
            // 
            // button4
            // 
            this.button4.BackColor = Color.Silver;
            this.button4.BackgroundImage = Resources.refresh;
            this.button4.BackgroundImageLayout = ImageLayout.Zoom;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Location = new Point(20, 104);
            this.button4.Name = "button4";
            this.button4.Size = new Size(26, 26);
            this.button4.TabIndex = 343;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxActive.AutoSize = true;
            this.checkBoxActive.Checked = true;
            this.checkBoxActive.CheckState = CheckState.Checked;
            this.checkBoxActive.Location = new Point(17, 74);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new Size(156, 24);
            this.checkBoxActive.TabIndex = 342;
            this.checkBoxActive.Text = "Stempel aktywny";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // labelNoFileExists
            // 
            this.labelNoFileExists.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelNoFileExists.ForeColor = Color.FromArgb(255, 128, 128);
            this.labelNoFileExists.Location = new Point(647, 15);
            this.labelNoFileExists.Name = "labelNoFileExists";
            this.labelNoFileExists.Size = new Size(162, 20);
            this.labelNoFileExists.TabIndex = 341;
            this.labelNoFileExists.Text = "Plik nie istnieje";
            this.labelNoFileExists.TextAlign = ContentAlignment.TopRight;
            this.labelNoFileExists.Visible = false;
            // 
            // checkBox6
            // 
            this.checkBox6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new Point(446, 510);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(175, 24);
            this.checkBox6.TabIndex = 333;
            this.checkBox6.Text = "Wyśrodkuj pionowo";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.Click += new EventHandler(this.SomeDataChanged);
            // 
            // label15
            // 
            this.label15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new Point(17, 294);
            this.label15.Name = "label15";
            this.label15.Size = new Size(301, 56);
            this.label15.TabIndex = 332;
            this.label15.Text = "% marginesów określa procent\r\nrozmiaru stempla nie strony.\r\n% szerokosci dotyczy rozmiaru strony";
            this.label15.TextAlign = ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(296, 269);
            this.label4.Name = "label4";
            this.label4.Size = new Size(24, 20);
            this.label4.TabIndex = 331;
            this.label4.Text = "%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(296, 238);
            this.label3.Name = "label3";
            this.label3.Size = new Size(24, 20);
            this.label3.TabIndex = 330;
            this.label3.Text = "%";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Location = new Point(325, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(580, 310);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // labelERR
            // 
            this.labelERR.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelERR.AutoSize = true;
            this.labelERR.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labelERR.ForeColor = Color.FromArgb(255, 128, 128);
            this.labelERR.Location = new Point(1038, 717);
            this.labelERR.Name = "labelERR";
            this.labelERR.Size = new Size(202, 20);
            this.labelERR.TabIndex = 333;
            this.labelERR.Text = "WYSTĄPIŁY BŁĘDY !!!";
            this.labelERR.Visible = false;
            this.labelERR.Click += new EventHandler(this.labelERR_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(32, 32, 32);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.labelERR);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1254, 750);
            this.panel1.TabIndex = 334;
            // 
            // KonfigDruku
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1258, 754);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = Color.FromArgb(224, 224, 224);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(816, 677);
            this.Name = "KonfigDruku";
            this.Padding = new Padding(2);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Konfiguracja druku";
            this.FormClosing += new FormClosingEventHandler(this.KonfigDruku_FormClosing);
            this.Load += new EventHandler(this.KonfigDruku_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MStempelSzer)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDPI)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJpegQ)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelListaStempli.ResumeLayout(false);
            this.panelListaStempli.PerformLayout();
            this.panelStempelDetails.ResumeLayout(false);
            this.panelStempelDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
