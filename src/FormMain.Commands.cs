/*
 * Holds the main form's list and menu commands: undo of list changes, loading of saved and
 * restored lists, per-entry preview and stamp options, display settings and help. List-changing
 * commands share the inList flag as a re-entrancy guard. Each one returns at once while the flag
 * is set, sets it, does its work inside a try, then clears it and calls listStatus. The preview
 * path starts with a timer tick that reads the selected entry's lista, fills the check boxes under
 * mainCheckBoxesSet so their handlers don't write back, and renders through renderPreview. backup
 * copies each entry before a destructive change so the undo item can restore it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ADMIN;
using PDF_Printer3.STEMPLE;
using MessageBox = ADMIN.MessageBox;

namespace PDF_Printer3
{
    public partial class FormMain : Form
    {
        /// <summary>The program's config section (resolved per machine in FormMain_Load).</summary>
        public static string section = "PdfPrinter3";
        /// <summary>Office documents converted to PDF; the default of the docExtensions setting.</summary>
        internal const string defaultDocsExtensions = "*.doc;*.docx;*.odt;*.rtf;*.xls;*.xlsx;*.ods";
        private string docsExtensions = defaultDocsExtensions;
        private string lastOpenFolder = "";
        private const string vendorURL = "https://vendor.example";

        #region lista: kopia, cofnięcie, czyszczenie

        /// <summary>Keeps a copy of the entries so that undo can restore the list as it is now.</summary>
        private void backup()
        {
            // bList is cleared first, so undo reaches back only one step: each backup replaces the
            // previous one.
            bList.Clear();
            foreach (ListViewItem i in listView1.Items)
            {
                lista l = (lista)i.Tag;
                // Each entry is copied into a new lista, so later edits to an entry's options
                // don't alter the backup; the check state is taken from the list item, not from
                // the entry.
                bList.Add(new lista { file = l.file, check = i.Checked, isDOC = l.isDOC, flip = l.flip, addInactiveStempels = l.addInactiveStempels,
                    addFirstStempel = l.addFirstStempel, addLastStempel = l.addLastStempel, hideActiveStempel = l.hideActiveStempel });
            }
            cofnijUsunięcieToolStripMenuItem.Enabled = true;
        }

        private void wyczyscListe()
        {
            listView1.Items.Clear();
        }

        /// <summary>Adds entries to the list; the conversion label follows whether any is a converted document.</summary>
        private void addEntries(List<lista> entries)
        {
            bool hasDoc = false;
            foreach (lista l in entries)
            {
                // hasDoc turns true if any entry is a converted document, so two PDFs and one
                // document show the conversion label, while an empty list hides it.
                listView1.Items.Add(lista.getFromFile(l.file, l.check, l.isDOC, l.flip, l.addInactiveStempels, l.addFirstStempel, l.addLastStempel, l.hideActiveStempel));
                hasDoc |= l.isDOC;
            }
            if (hasDoc) showLabelkonwersja();
            else hideLabelkonwersja();
        }

        /// <summary>The preview of a removed or replaced entry is closed and its controls disabled.</summary>
        private void closePreview()
        {
            // The flag is cleared before Close, so it is already false if Close throws and the
            // caller's catch logs the error.
            isRasterizerOpen = false;
            rasterizer.Close();
            bindingSource1.Clear();
            pictureBox1.Image = null;
            checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = false;
        }

        private void cofnijUsunięcieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // While another list command or the preview loader holds inList, the click is ignored
            // rather than queued.
            if (inList) return;
            inList = true;
            try
            {
                // The whole list is replaced by bList and undo disables itself; bList is left as
                // it is.
                wyczyscListe();
                closePreview();
                addEntries(bList);
                cofnijUsunięcieToolStripMenuItem.Enabled = false;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // inList is cleared and listStatus runs even when the catch has logged an error.
            inList = false;
            listStatus();
        }

        private void usuńZaznaczenieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            inList = true;
            try
            {
                backup();
                // Removing from the last index down keeps lower indices valid: removing item 3 of
                // 0..4 doesn't shift items 0 to 2, which are still to be checked.
                for (int i = listView1.Items.Count - 1; i >= 0; i--)
                    if (listView1.Items[i].Checked) listView1.Items.RemoveAt(i);
                // The preview is closed even when the entry it showed was kept.
                closePreview();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            inList = false;
            listStatus();
        }

        /// <summary>Keeps the entry's check state in step with its list item, so sort, undo and the saved lists keep it.</summary>
        private void listView1_ItemCheckedStore(object sender, ItemCheckedEventArgs e)
        {
            // The pattern match skips items whose Tag is not a lista.
            if (e.Item.Tag is lista l) l.check = e.Item.Checked;
        }

        #endregion

        #region zapisane listy

        private void loadMenuList()
        {
            try
            {
                // The recent-list paths are stored as XML of a List<string>; blank text or a null
                // result gives an empty list, and a parse exception is logged and also gives an
                // empty list.
                string x = Config.ReadMultiLineValue(section, "lastListFiles", "");
                lastListFiles = string.IsNullOrWhiteSpace(x) ? new List<string>() : (List<string>)PROCKI.XmlToObject(typeof(List<string>), x) ?? new List<string>();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                lastListFiles = new List<string>();
            }
            // The restore item is enabled only when listState.lst exists under PROCKI.exePathB.
            przywróćListęToolStripMenuItem.Enabled = File.Exists(PROCKI.exePathB + "listState.lst");
        }

        private void clearMenuList()
        {
            // All six recent-list slots become disabled, numbered placeholders with no path in
            // Tag; toolStripMenuItemList_Click ignores a slot without a Tag.
            ToolStripMenuItem[] items = { toolStripMenuItemList1, toolStripMenuItemList2, toolStripMenuItemList3, toolStripMenuItemList4, toolStripMenuItemList5, toolStripMenuItemList6 };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Enabled = false;
                items[i].Text = (i + 1) + ". ---";
                items[i].Tag = null;
            }
        }

        private void załadujListęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            openFileDialog1.Filter = "Pliki Listy|*.list";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.FileName = "";
            // The dialog starts in the folder of the last loaded list, which loadList stores as
            // listaDir.
            openFileDialog1.InitialDirectory = Config.ReadValue(section, "listaDir");
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                loadList(openFileDialog1.FileName);
        }

        private void toolStripMenuItemList_Click(object sender, EventArgs e)
        {
            // The slot's Tag holds the list path; a path that no longer exists gives a warning
            // instead of an exception.
            string fn = (sender as ToolStripMenuItem)?.Tag as string;
            if (string.IsNullOrEmpty(fn)) return;
            if (File.Exists(fn)) loadList(fn);
            else MessageBox.ShowWarning("Nie znaleziono pliku listy:\r\n" + fn);
        }

        /// <summary>
        /// Replaces the list with a saved .list file (list XML, the marker line, stamp XML): entries whose files exist,
        /// with their options, and the stamps, which become the current stamp configuration.
        /// </summary>
        private void loadList(string fileName)
        {
            if (inList) return;
            inList = true;
            try
            {
                // A file without the marker line splits into a single part, and then only the list
                // is loaded and the stamps stay as they are.
                string[] parts = File.ReadAllText(fileName).Split(new[] { "\r\n[!!STEMPEL!!]\r\n" }, StringSplitOptions.None);
                List<lista> tmpList = (List<lista>)PROCKI.XmlToObject(typeof(List<lista>), parts[0]);
                // A null result is taken as not being a list file; the current list is untouched
                // because backup and clearing come after this check.
                if (tmpList == null)
                    MessageBox.ShowWarning("Plik\r\n" + fileName + "\r\nnie jest prawidłowym plikiem listy.");
                else
                {
                    backup();
                    wyczyscListe();
                    closePreview();
                    // Entries whose files no longer exist are dropped silently, so a saved list of
                    // 5 with 2 deleted files loads 3 entries.
                    addEntries(tmpList.FindAll(l => File.Exists(l.file)));
                    if (parts.Length > 1 && !string.IsNullOrWhiteSpace(parts[1]))
                    {
                        // The loaded stamps replace the current configuration and are saved;
                        // label4 is shown when renderStemple returns false.
                        stempel.XMLtostemple(parts[1]);
                        stempel.saveStemple();
                        label4.Visible = !stempel.renderStemple();
                    }
                    // The file becomes the current list name, joins the recent lists, and its
                    // folder becomes the open dialog's next start.
                    lastFileName = fileName;
                    addToLastListFiles(fileName);
                    Config.WriteValue(section, "listaDir", Path.GetDirectoryName(fileName));
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowError(ex);
            }
            inList = false;
            listStatus();
        }

        private void przywróćListęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            inList = true;
            try
            {
                // backup runs first, so undo can bring back the list that the restored one
                // replaces.
                backup();
                wyczyscListe();
                closePreview();
                loadDefList();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            inList = false;
            listStatus();
        }

        #endregion

        #region element listy

        private lista selectedEntry()
        {
            // Only the first selected item is used; the result is null when nothing is selected or
            // its Tag is not a lista.
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
                return listView1.SelectedItems[0].Tag as lista;
            return null;
        }

        private void pokażWFolderzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lista l = selectedEntry();
            if (l != null) PROCKI.ShowInExplorer(l.file, true, false);
        }

        private void sprawdzanieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check dialog is given this form and is disposed by using once it closes.
            using (var check = new FILES.checkListFiles(this)) check.ShowDialog();
        }

        /// <summary>
        /// Ctrl+Up/Down/Home/End go straight to listView1_KeyDown. Mono's list would first move the selection with
        /// them, and the selection change (listView1_Click) sets inList, so KeyDown would move nothing.
        /// </summary>
        private void listView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
                e.IsInputKey = true;
        }

        #endregion

        #region podgląd

        /// <summary>
        /// The preview loader started by listView1_Click: the selected entry's options into the check boxes, then a PDF
        /// (copied to TEMPS/TMP.PDF, opened in the rasterizer, one binding entry per page) or an image is rendered.
        /// </summary>
        private void timerLoadPreview_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each start gives one load.
            timerLoadPreview.Stop();
            try
            {
                lista l = selectedEntry();
                if (l != null)
                {
                    file = l.file;
                    // ext is upper-cased and loses its dot, so report.Pdf gives PDF, the value
                    // renderPreview compares against.
                    ext = Path.GetExtension(file).ToUpper().Replace(".", "");
                    // The flag stays set while the boxes are filled, so their CheckedChanged
                    // handlers neither write back into the entry nor render before the page list
                    // exists.
                    mainCheckBoxesSet = true;
                    setStempelCheckBoxes(l);
                    checkBoxFlip.Checked = l.flip;
                    // The previously shown PDF stays open in the rasterizer until this point.
                    if (isRasterizerOpen) rasterizer.Close();
                    isRasterizerOpen = false;
                    List<int> pages = new List<int>();
                    if (ext == "PDF")
                    {
                        string tmp = PROCKI.addFolderSeparator(TMPfolder) + "TMP.PDF";
                        // The listed PDF is copied over TMP.PDF and the copy is opened, so the
                        // rasterizer holds the temporary file and not the listed one.
                        File.Copy(file, tmp, true);
                        rasterizer.Open(tmp);
                        isRasterizerOpen = true;
                        // Pages are numbered from 1, so a 3-page PDF gives 1, 2, 3, while an image
                        // always counts as a single page.
                        for (int p = 1; p <= rasterizer.PageCount; p++) pages.Add(p);
                    }
                    else
                        pages.Add(1);
                    bindingSource1.DataSource = pages;
                    mainCheckBoxesSet = false;
                    renderPreview();
                    checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                // Any failure, such as a failed copy or an unreadable file, shows the placeholder
                // image and disables the per-entry controls.
                pictureBox1.Image = Properties.Resources.no_image_av;
                checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = false;
            }
            mainCheckBoxesSet = false;
            labelPreviewLoading.Visible = false;
            // inList is cleared here even after an error, which ends the guard that was set when
            // the selection changed.
            inList = false;
        }

        /// <summary>A page number typed into the navigator is applied on Enter (Mono's BindingNavigator ignores it).</summary>
        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) bindingNavigatorPositionItem_Leave(sender, e);
        }

        /// <summary>Shows the typed page, kept within 1..page count; the box then shows the current page.</summary>
        private void bindingNavigatorPositionItem_Leave(object sender, EventArgs e)
        {
            // The typed number is clamped and made zero-based: 0 or less gives page 1, and 12 in a
            // 9-page document gives page 9; text that doesn't parse changes nothing.
            if (bindingSource1.Count > 0 && int.TryParse(bindingNavigatorPositionItem.Text, out int p))
                bindingSource1.Position = Math.Max(1, Math.Min(p, bindingSource1.Count)) - 1;
            // The box is rewritten with the real current page, which also replaces text that
            // didn't parse.
            bindingNavigatorPositionItem.Text = (bindingSource1.Position + 1).ToString();
        }

        /// <summary>Renders the current page again: a PDF page through bindingSource1_PositionChanged, an image from its file.</summary>
        private void renderPreview()
        {
            // For a PDF, the position handler renders the current page; an image is reloaded from
            // disk each time, and an image file that has gone missing leaves the old picture in
            // place.
            if (ext == "PDF")
                bindingSource1_PositionChanged(null, null);
            else if (File.Exists(file))
                pictureBox1.Image = render(PROCKI.ImageTo32Bit(PROCKI.ImageFromFile(file), PixelFormat.Format32bppArgb, true), stempel.mmW, stempel.mmH, 96, false, false);
        }

        private void setStempelCheckBoxes(lista l)
        {
            // The caller's flag is saved and restored, so a call from the preview loader, where it
            // is already true, leaves it true.
            bool set = mainCheckBoxesSet;
            mainCheckBoxesSet = true;
            checkBoxStempelAddInactive.Checked = l.addInactiveStempels;
            checkBoxStempelFirst.Checked = l.addFirstStempel;
            checkBoxStempelLast.Checked = l.addLastStempel;
            checkBoxHideActive.Checked = l.hideActiveStempel;
            mainCheckBoxesSet = set;
        }

        private void checkBoxStempel_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while the boxes are being filled from an entry, so loading an entry doesn't
            // copy its values back or render twice.
            if (mainCheckBoxesSet) return;
            lista l = selectedEntry();
            if (l != null)
            {
                l.addInactiveStempels = checkBoxStempelAddInactive.Checked;
                l.addFirstStempel = checkBoxStempelFirst.Checked;
                l.addLastStempel = checkBoxStempelLast.Checked;
                l.hideActiveStempel = checkBoxHideActive.Checked;
            }
            // Rendering runs even when no entry is selected; an error shows the placeholder
            // through safeRenderPreview.
            safeRenderPreview();
        }

        private void checkBoxFlip_CheckedChanged(object sender, EventArgs e)
        {
            if (mainCheckBoxesSet) return;
            lista l = selectedEntry();
            if (l != null) l.flip = checkBoxFlip.Checked;
            safeRenderPreview();
        }

        private void safeRenderPreview()
        {
            try
            {
                renderPreview();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                pictureBox1.Image = Properties.Resources.no_image_av;
            }
        }

        private void kopiujDoWszystkichDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The four box states are copied into every entry; flip is not copied.
            foreach (ListViewItem i in listView1.Items)
            {
                lista l = (lista)i.Tag;
                l.addInactiveStempels = checkBoxStempelAddInactive.Checked;
                l.addFirstStempel = checkBoxStempelFirst.Checked;
                l.addLastStempel = checkBoxStempelLast.Checked;
                l.hideActiveStempel = checkBoxHideActive.Checked;
            }
        }

        private void ustawDomyślneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lista l = selectedEntry();
            if (l != null) resetStempelOptions(l);
            // The boxes are set from a fresh lista rather than from the entry, so they change even
            // when nothing is selected.
            setStempelCheckBoxes(new lista());
            safeRenderPreview();
        }

        private void ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem i in listView1.Items)
                resetStempelOptions((lista)i.Tag);
            setStempelCheckBoxes(new lista());
            safeRenderPreview();
        }

        private static void resetStempelOptions(lista l)
        {
            // Only the four stamp options are cleared; flip is kept.
            l.addInactiveStempels = l.addFirstStempel = l.addLastStempel = l.hideActiveStempel = false;
        }

        #endregion

        #region Konfiguracja

        private void edytorStempliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The editor is modal, so the stamps are rendered again only after it closes.
            new StempelEditor("").ShowDialog();
            // A stamp may use an edited design, so the stamp images are made again.
            label4.Visible = !stempel.renderStemple();
        }

        private void wyświetlajDymkiPodowiedziToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wyświetlajDymkiPodowiedziToolStripMenuItem.Checked = !wyświetlajDymkiPodowiedziToolStripMenuItem.Checked;
            // toolTip1.Active follows the new check mark, and that value is what gets stored.
            toolTip1.Active = wyświetlajDymkiPodowiedziToolStripMenuItem.Checked;
            Config.WriteValue(section, "dymkiPodpowiedzi", toolTip1.Active);
        }

        /// <summary>
        /// The size (the item's Tag) is stored where ADMIN.FontSizes.LOAD reads it at the next start. The box size is
        /// left to FormMain_Load's rule (11 with large fonts, else the text size).
        /// </summary>
        private void wielkośćCzcionekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Tag must hold a boxed int; a Tag of any other type throws on the unboxing cast.
            int size = (int)item.Tag;
            foreach (ToolStripItem i in wiekośćCzionekToolStripMenuItem.DropDownItems)
                if (i is ToolStripMenuItem m) m.Checked = m == item;
            // The one chosen size is written to all three font keys and saved at once.
            Config.WriteValue("FontSizes", "textFontSize", size);
            Config.WriteValue("FontSizes", "gridFontSize", size);
            Config.WriteValue("FontSizes", "buttonFontSize", size);
            Config.WriteConfig();
            MessageBox.Show("Nowa wielkość czcionek zostanie użyta po ponownym uruchomieniu programu.", "Wielkość czcionek", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void wersjaDlaDużychCzcionek125150ItpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is toggled, stored and saved at once; the running form is not laid out
            // again here.
            bigFonts = !bigFonts;
            wersjaDlaDużychCzcionek125150ItpToolStripMenuItem.Checked = bigFonts;
            Config.WriteValue(section, "bigFonts", bigFonts);
            Config.WriteConfig();
            MessageBox.Show("Zmiana zostanie użyta po ponownym uruchomieniu programu.", "Wersja dla dużych czcionek", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Pomoc

        private void umowaLicencyjnaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ADMIN.REGISTER.Licencja.ShowAgreement("PDF Printer", "1");
        }

        private void stronaProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to start is logged and shown as a warning that contains the address.
                Process.Start(vendorURL);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowWarning("Nie można otworzyć strony\r\n" + vendorURL);
            }
        }

        private void wyświetlFolderProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PROCKI.ShowInExplorer(PROCKI.exePath, false, true);
        }

        /// <summary>PDFCutter is a separate program, looked for beside the program folder and then inside it.</summary>
        private void edytujWPDFCutterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string exe = PROCKI.addFolderSeparator(Directory.GetParent(PROCKI.exePath).ToString()) + "PDFCutter.exe";
            // The second place looked in is under PROCKI.exePathB; if neither place has the file,
            // a warning is shown and nothing is started.
            if (!File.Exists(exe)) exe = PROCKI.exePathB + "PDFCutter.exe";
            if (!File.Exists(exe))
            {
                MessageBox.ShowWarning("Nie znaleziono programu PDFCutter.exe\r\nw folderze programu ani w folderze nadrzędnym.");
                return;
            }
            try
            {
                lista l = selectedEntry();
                // The selected file is passed in quotes so a path with spaces stays one argument;
                // with no selection, the program starts with no arguments.
                Process.Start(exe, l == null ? "" : "\"" + l.file + "\"");
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                MessageBox.ShowError(ex);
            }
        }

        #endregion
    }
}
