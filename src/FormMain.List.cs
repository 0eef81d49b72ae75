/*
 * Manages the main form's file list, where each ListView item carries a lista record in its Tag.
 * Files come from the file dialog, a folder, a folder tree or a drag and drop, and each one goes
 * through addToList. Office documents are first converted to PDF by an external converter in
 * docConverter, so the list holds the PDF path. The flags ignoreAll, addAll and
 * doConvertReplaceAll are reset at the start of each load and keep the user's "for all" answers
 * until the next load. The inList flag blocks list handlers while a bulk change is under way. The
 * same list feeds printing, the stamped page preview, duplicate removal, check toggling and the
 * status label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using ADMIN;
using ADMIN.PRINT;
using PDF_Printer3.STEMPLE;
using Ghostscript.NET.Rasterizer;
using REGISTER;
using MessageBox = ADMIN.MessageBox;

namespace PDF_Printer3
{
    public partial class FormMain : Form
    {
        #region Konfiguracja
        private void konfiguracjaDrukarkiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new PRINTER_CONFIG().ShowDialog();
            // After the printer dialog closes, the margin is read again from the printer's machine
            // section, with the current value as the default, and the page size is recomputed from
            // it.
            stempel.marginesy = Config.ReadIntValue(Config.machine(printer.Section), "marginesy", stempel.marginesy);
            getPageSize();
        }
        private void konfiguracjaProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ProgramConfig().ShowDialog();

        }
        private void stempelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ret is set when the stamp dialog is cancelled or throws. In that case the stamps are
            // loaded and rendered again from the stored configuration, so the in-memory stamps
            // match what is saved.
            bool ret = false;
            try
            {


                // On OK the new stamp settings are applied and the preview is refreshed through
                // the same path as a click on the list.
                if (new KonfigDruku().ShowDialog() == DialogResult.OK)
                {
                    konfigStempla();
                    listView1_Click(null, null);
                }
                else
                    ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.ShowError(ex);
                ret = true;
            }

            if (ret)
            {
                stempel.loadStemple();
                stempel.renderStemple();
            }

            // The scan stops at the first item with addInactiveStempels set, because one such item
            // is enough to show the warning.
            if (listView1.Items.Count > 0)
            {
                bool inactive = false;
                foreach (ListViewItem l in listView1.Items)
                {
                    if ((l.Tag as lista).addInactiveStempels)
                    {
                        inactive = true;
                        break;
                    }
                }

                if (inactive)
                {
                    var q = FastQuestion.ShowQuestion("Po konfiguracji sprawdzono że, niektóre elementy listy\r\nmają ustawione dodawanie nieaktywnych stempli.\r\n\r\nSprawdź poprawność zaznaczonych opcji stempli\r\nw poszczególnych dokumentach !!!", "Uwaga", ImageType.Yellow_warning, IloscPrzyciskow.Dwa_przyciski, "OK. Sprawdzę.", "Usuń niestandardowe wybory (bedą tylko aktywne stemple)", "Anuluj");
                    // The second button resets all four per-item stamp overrides on every item, so
                    // each document falls back to the active stamps only. The other buttons leave
                    // the items unchanged.
                    if (q == FastQuestionResult.RESULT2)
                    {
                        foreach (ListViewItem item in listView1.Items)
                        {
                            lista p = item.Tag as lista;
                            p.addInactiveStempels = false;
                            p.addFirstStempel = false;
                            p.addLastStempel = false;
                            p.hideActiveStempel = false;
                        }
                    }
                }
            }
        }
        #endregion

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config.WriteValue(section, "autoSort", sortujAutomatycznieToolStripMenuItem.Checked);
            Config.WriteValue(section, "sortOnlyFileName", lista.sortOnlyFileName);
            Config.WriteValue(section, "zapisujIOtwierajStanListy", zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.Checked);

            // When list saving is on, the lista records are collected in list order, serialized to
            // XML and written to listState.lst under PROCKI.exePathB.
            if (zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.Checked)
            {
                List<lista> l = new List<lista>();
                foreach (ListViewItem item in listView1.Items)
                {
                    l.Add(item.Tag as lista);
                }
                string t = PROCKI.ObjectToXML(l);
                File.WriteAllText(PROCKI.exePathB + "listState.lst", t);
            }

            if (!e.Cancel)
                Log.Add(this, Log.Event.APP_CLOSE);

            // The preview rasterizer is closed before the temp files are cleared. It reads TMP.PDF
            // from the temp folder (see dRUKUJToolStripMenuItem_Click).
            if (isRasterizerOpen) rasterizer.Close();
            clearTEMPS();
            PROCKI.saveFormSize(this);
            // Settings are written last, after the values above have been stored in Config.
            Config.WriteConfig();
            INIT.UNLOAD();
        }

        #region Drukuj
        public void dRUKUJToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing closes the preview rasterizer first and reopens it on TMP.PDF afterwards.
            // If closing throws, isRasterizerOpen is cleared, so the reopen further down is
            // skipped.
            clearTEMPS();
            try
            {
                try
                {
                    if (isRasterizerOpen) rasterizer.Close();
                }
                catch
                {
                    isRasterizerOpen = false;
                }

                if (listView1.Items.Count < 1)
                    MessageBox.ShowWarning("Lista jest pusta.\r\nNie ma nic do drukowania.");
                else
                {
                    // checkLicensed exits the application on failure. Returning here skips the
                    // print dialog.
                    if (!checkLicensed()) return;
                    int count = listView1.Items.Count;
                    int checked_ = 0;

                    // Only checked items are counted. The print dialog still receives the whole
                    // item collection.
                    if (count > 0)
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                            if (listView1.Items[i].Checked)
                                checked_++;
                    }

                    if (checked_ > 0)
                    {
                        // A Retry result from the print dialog opens the stamp configuration. This
                        // lets the user change stamps and then print again.
                        if (new DRUKUJ2(listView1.Items).ShowDialog() == DialogResult.Retry)
                            stempelToolStripMenuItem_Click(null, null);
                    }
                    else
                        MessageBox.ShowWarning("Nie wybrano żadnego elementu z listy");
                }
            }
            catch (Exception exc)
            {
                MessageBox.ShowError(exc);
            }
            try
            {
                // The rasterizer is reopened only if it was open before and both steps above kept
                // the flag set. A failure here clears the flag.
                if (isRasterizerOpen) rasterizer.Open(PROCKI.addFolderSeparator(TMPfolder) + "TMP.PDF");
            }
            catch
            {
                isRasterizerOpen = false;
            }
            

            clearTEMPS();
        }
        #endregion

        #region Ładowanie plików do listy

        private bool checkLicensed()
        {
            // Two conditions must hold to continue: the license dialog returns Yes, and the
            // current status is neither UNLICENSED nor EXPIRED. Otherwise the application exits
            // and false is returned, so the caller stops.
            if (new licenseChecker(true).ShowDialog() != DialogResult.Yes)
            {
                INIT.Exit();
                return false;
            }

            LICENCJE.STATUS status = LICENCJE.checkCurrentStat();
            // The demo label tracks the status on every check, so it also hides again once a demo
            // becomes licensed.
            labelDemo.Visible = status == LICENCJE.STATUS.DEMO;

            if (status == LICENCJE.STATUS.UNLICENSED || status == LICENCJE.STATUS.EXPIRED)
            {
                INIT.Exit();
                return false;
            }
            return true;
        }

        #region załaduj pliki
        private void załadujPlikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.Enabled = false;
            label5.Visible = true;
            Application.DoEvents();
            try
            {
                doConvertReplaceAll = false;
                
                openFileDialog1.InitialDirectory = Config.ReadValue(section, "fileDir");

                // The filter is built from the enabled file types. For example, with PDF and
                // graphics enabled it becomes "Pliki
                // programu|*.pdf;*.jpg;*.jpeg;*.png;*.bmp|Wszystkie pliki|*.*". docsExtensions is
                // appended as is, so it has to be in the same semicolon-separated pattern form.
                string filter = "Pliki programu|";
                bool any=false;

                if (usePDF)
                {
                    filter += "*.pdf";
                    any = true;
                }

                if (useGRAPHICS)
                {
                    if (any) filter += ";";
                    filter += "*.jpg;*.jpeg;*.png;*.bmp";
                    any = true;
                }

                if (useDOCS)
                {
                    if (any) filter += ";";
                    filter += docsExtensions;
                    any = true;
                }

                // With no type enabled, only the all-files entry is left.
                if (any)
                    filter += "|Wszystkie pliki|*.*";
                else
                    filter = "Wszystkie pliki|*.*";
                    
                openFileDialog1.Filter = filter;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The "for all" answers are cleared for each dialog session, so they cover
                    // only the files picked this time.
                    ignoreAll = false;
                    addAll = false;
                    string fileStr = "";

                    // With several files selected, the first one's folder is remembered. An abort
                    // from addToList restores the UI and returns at once, which skips saving the
                    // folder, sorting and the status update.
                    if (openFileDialog1.FileNames.Length > 1)
                    {
                        fileStr = openFileDialog1.FileNames[0];
                        foreach (string f in openFileDialog1.FileNames)
                        {
                            if (!addToList(f)) { listView1.Enabled = true; label5.Visible = false; return; }
                        }
                    }
                    else
                    {
                        if (!addToList(openFileDialog1.FileName)) { listView1.Enabled = true; label5.Visible = false; return; }
                        fileStr = openFileDialog1.FileName;
                    }

                    Config.WriteValue(section, "fileDir", Path.GetDirectoryName(fileStr));
                    lastOpenFolder = Path.GetDirectoryName(fileStr);
                    if (sortujAutomatycznieToolStripMenuItem.Checked) sort();
                }
               
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            listStatus();
            listView1.Enabled = true;
            label5.Visible = false;
        }


        bool addToList(string s, bool PDF = false)
        {
            // Returns false only to abort the whole load: either a document conversion produced no
            // file, or the user picked the abort option on a duplicate. PDF is true when the
            // caller is scanning PDFs after documents in a folder.
            bool DOC = false;

            if (useDOCS)
            {
                // The extension check is case-insensitive because both sides are upper-cased.
                string ext = Path.GetExtension(s).ToUpper();
                if (docsExtensions.ToUpper().IndexOf(ext) > 0)
                {
                    // From here on s is the path of the converted PDF, so the list item and the
                    // duplicate check use that path. docConverter returns "" when nothing was
                    // produced, and File.Exists("") is false, so the load aborts.
                    s = docConverter(s);
                    if (!File.Exists(s))
                        return false;
                    DOC = true;
                }
            }

            bool exists = false;
            bool PDFbesideDOC = false;
            if (listView1.Items.Count > 0)
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    lista l = (lista)listView1.Items[i].Tag;
                    // Paths are compared case-insensitively, which fits Windows paths.
                    if (l.file.ToUpper() == s.ToUpper())
                    {
                        exists = true;
                        // A PDF found during a folder scan whose path is already held by a
                        // converted document is the output of that conversion. It is flagged so it
                        // is skipped without asking.
                        if (l.isDOC && PDF) PDFbesideDOC = true; 
                        break;
                    }
                }
            }

            if (exists)
            {
                // Codes: -200 aborts, -100 skips this and every later duplicate, -1 skips this
                // one, 1 adds this one, 100 adds this and every later duplicate. PDFbesideDOC is
                // assigned last, so it wins over both "for all" flags.
                int p = 0;
                if (ignoreAll) p = -100;
                if (addAll) p = 100;
                if (PDFbesideDOC) p = -1;

                if (p==0)
                {
                    // The dialog is shown again until the user picks an option, so closing it
                    // without a choice does not count as an answer.
                    ASK a = new ASK(s);
                    while (a.selectedOption == 0)
                        a.ShowDialog();
                    p = a.selectedOption;
                    a.Dispose();
                }

                switch (p)
                {
                    case -200:
                        return false;
                    case -100:
                        // The duplicate that sets ignoreAll is itself skipped too, as with -1.
                        ignoreAll = true;
                        break;
                    case -1:
                        break;
                    case 1:
                        listView1.Items.Add(lista.getFromFile(s, DOC));
                        break;
                    case 100:
                        addAll = true;
                        listView1.Items.Add(lista.getFromFile(s, DOC));
                        break;
                }
            }

            // A file that is not a duplicate is always added, whatever the flags are.
            if (!exists)
                listView1.Items.Add(lista.getFromFile(s, DOC));
           
            return true;
        }
      


        string docConverter(string s)
        {
            // The label text is saved first and restored after the conversion, because the label
            // shows a wait message in the meantime.
            string labelText = label2.Text;

            string docExt = Path.GetExtension(s);

            string folder = Path.GetDirectoryName(s);

            string name = Path.GetFileNameWithoutExtension(s);

            label2.Text = "Proszę czekać\r\nKonwertuję plik\r\n"+name+docExt+"\r\n do PDF ...";
            showPanel1();
            showLabelkonwersja();
            // The converter writes name.pdf into its working folder: the temp folder, so that a PDF of
            // the same name beside the document is neither overwritten nor taken as the output.
            string tmp = PROCKI.addFolderSeparator(TMPfolderGlobal);
            // A leftover name.pdf in the temp folder is removed first. Otherwise the existence
            // check below could take an old file for this conversion's output.
            File.Delete(tmp + name + ".pdf");
            // The converter is started with libreParams and the quoted document path. WaitForExit
            // blocks the UI thread until the conversion ends.
            ProcessStartInfo p = new ProcessStartInfo(librePath, libreParams+" \""+s+"\"");
            p.RedirectStandardOutput = true;
            p.UseShellExecute = false;
            p.CreateNoWindow = true;
            p.WorkingDirectory = tmp;
            Process pr = new Process() { StartInfo = p };
            pr.Start();
            pr.WaitForExit();
            pr.Dispose();
            folder = PROCKI.addFolderSeparator(folder);

            label2.Text = labelText;
            panel1.Visible = false;
            // The output name.pdf is moved beside the document under a name that keeps the original
            // extension, e.g. "raport.docx" becomes "raport.pdf" and then "raport.docx.pdf". A PDF
            // with the same base name in the folder is not overwritten.
            string pdfPath = folder + name + docExt + ".pdf";
            string convertedPath = tmp + name + ".pdf";

            // A missing output means the conversion failed. The empty string returned in that case
            // makes addToList abort.
            if (File.Exists(convertedPath))
            {
                if (File.Exists(pdfPath))
                {
                    // An existing PDF is removed without asking when overwriting is configured, or
                    // when the user already chose "yes for all" in this load session.
                    if (docsOverwrite || doConvertReplaceAll)
                        File.Delete(pdfPath);
                    else
                    {
                        var q = FastQuestion.ShowQuestion("Czy chcesz zastąpić istniejący plik " + pdfPath, "Uwaga !!!", ImageType.Yellow_warning, IloscPrzyciskow.Dwa_przyciski, "TAK", "TAK DLA WSZYSTKICH", "NIE");
                        if (q == FastQuestionResult.RESULT1)
                            File.Delete(pdfPath);
                        // "Yes for all" sets doConvertReplaceAll, so later conflicts in the same
                        // load are overwritten without a prompt. Each load handler resets it.
                        if (q == FastQuestionResult.RESULT2)
                        {
                            File.Delete(pdfPath);
                            doConvertReplaceAll = true;
                        }

                        // Answering no keeps the existing file and returns it in place of the new
                        // output.
                        if (q == FastQuestionResult.RESULT3)
                            return pdfPath;
                    }
                }

                // The move takes the converted file out of the temp folder, so the next conversion
                // of a file with the same base name starts clean.
                File.Move(convertedPath, pdfPath);
                Thread.Sleep(100);
                return pdfPath;
            }
            else
                return "";
        }
        #endregion

        #region załaduj folder
        private void załadujFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.Enabled = false;
            label5.Visible = true;
            Application.DoEvents();
            try
            {
                // Scans only the chosen folder, not its subfolders. The folder is remembered under
                // the "fldr" key, and the config is written at once.
                showPanel1();
                doConvertReplaceAll = false;
                folderBrowserDialog1.SelectedPath = Config.ReadValue(section, "fldr");

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    ignoreAll = false;
                    addAll = false;
                    zFolderu(folderBrowserDialog1.SelectedPath);
                    if (sortujAutomatycznieToolStripMenuItem.Checked) sort();
                    Config.WriteValue(section, "fldr", folderBrowserDialog1.SelectedPath);
                    lastOpenFolder = folderBrowserDialog1.SelectedPath;
                    Config.WriteConfig();
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            listStatus();
            panel1.Visible = false;
            listView1.Enabled = true;
            label5.Visible = false;
        }
        private void zFolderu(string selectedPath, string ext, bool PDF = false)
        {
            try
            {
                // The pattern is matched against the top level of selectedPath only. Recursion is
                // handled by recurrency.
                string[] files = Directory.GetFiles(selectedPath, ext);
                if ((files != null) && (files.Length > 0))
                {
                    foreach (string s2 in files)
                    {
                        // An abort ends only this extension's pass. The other extensions and
                        // subfolders are still scanned. A file that fails is logged and skipped.
                        try
                        {
                            if (!addToList(s2, PDF))
                                return;
                        }
                        catch (Exception ex) { Log.AddException(ex); }
                    }
                }
            }
            catch (Exception ex) { Log.AddException(ex); }
        }
        private void zFolderu(string selectedPath)
        {
            try
            {
                // Documents are converted only when both document and PDF support are on. The
                // document pass runs before the PDF pass, and the PDF pass has PDF set to true. As
                // a result, PDFs that conversion has just placed beside the documents are
                // recognised and skipped rather than added twice.
                if (useDOCS && usePDF)
                {
                    // docsExtensions is split at semicolons into search patterns such as "*.doc",
                    // and each pattern gets its own pass.
                    string[] s = PROCKI.Split(docsExtensions, ";");

                    foreach (string ext in s)
                        zFolderu(selectedPath, ext);
                }

                if (usePDF) zFolderu(selectedPath, "*.pdf", true);
                // Each graphics extension is a separate pattern and a separate pass.
                if (useGRAPHICS)
                {
                    zFolderu(selectedPath, "*.jpg");
                    zFolderu(selectedPath, "*.jpeg");
                    zFolderu(selectedPath, "*.png");
                    zFolderu(selectedPath, "*.bmp");
                }
                
            }
            catch { }
        }

        private void załadujFolderIPodfolderyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.Enabled = false;
            label5.Visible = true;
            Application.DoEvents();
            
            try
            {
                // Same flow as the single-folder load, but the whole tree is scanned through
                // recurrency, and the folder is remembered under "fldr2".
                showPanel1();
                doConvertReplaceAll = false;
                folderBrowserDialog1.SelectedPath = Config.ReadValue(section, "fldr2");
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    ignoreAll = false;
                    addAll = false;
                    recurrency(folderBrowserDialog1.SelectedPath);
                    if (sortujAutomatycznieToolStripMenuItem.Checked) sort();
                    Config.WriteValue(section, "fldr2", folderBrowserDialog1.SelectedPath);
                    lastOpenFolder = folderBrowserDialog1.SelectedPath;
                    Config.WriteConfig();
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            listStatus();
            panel1.Visible = false;
            listView1.Enabled = true;
            label5.Visible = false;
        }
        private void sort()
        {
            try
            {
                // The lista records are copied out, sorted with NumericComparer, and then the list
                // is cleared and rebuilt. Each item is recreated from its stored path, check
                // state, document flag, flip and stamp options, so those settings survive the
                // sort.
                ArrayList als = new ArrayList();
                foreach (ListViewItem l in listView1.Items)
                    als.Add((lista)l.Tag);

                NumericComparer nc = new NumericComparer();
                als.Sort(nc);

                
                wyczyscListe();
                foreach (lista l in als)
                {
                    listView1.Items.Add(lista.getFromFile(l.file, l.check, l.isDOC, l.flip, l.addInactiveStempels, l.addFirstStempel, l.addLastStempel, l.hideActiveStempel));
                }
                
            }
            catch
            {

            }
            // The status label is updated even when sorting threw, because the exception is
            // swallowed above.
            listStatus();
        }

        private void recurrency(string selectedPath)
        {
            try
            {
                // Depth-first: the current folder's files are added before any subfolder is
                // entered. If reading the subfolders throws, only that folder's subtree is
                // skipped. The exception is swallowed, so the caller's loop goes on.
                zFolderu(selectedPath);

                string[] dirs = Directory.GetDirectories(selectedPath);
                if ((dirs != null))
                {
                    if (dirs.Length > 0)
                    {
                        foreach (string folder in dirs)
                            recurrency(folder);
                    }
                }
            }
            catch { }
        }

        #endregion

        #endregion

        #region menu listy plików


        private void wyczyśćListęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // inList makes the clear run only once at a time and blocks other list handlers while
            // it runs.
            if (inList) return;
            inList = true;
            try
            {
                
                // backup is called before the items are removed.
                backup();
                wyczyscListe();
                hideLabelkonwersja();
                // The flag is cleared before Close, so the rasterizer counts as closed even if
                // Close throws into the empty catch.
                isRasterizerOpen = false;
                rasterizer.Close();
            }
            catch
            {
            }
            inList = false;
            listStatus();
        }

        private void hideLabelkonwersja()
        {
            labelKonwersja.Visible = false;
            // With the conversion label hidden, the list grows down over the label's area.
            // showLabelkonwersja shrinks the list so it ends at the label's top edge.
            listView1.Height = labelKonwersja.Top + labelKonwersja.Height;
        }

        private void showLabelkonwersja()
        {
            labelKonwersja.Visible = true;
            listView1.Height = labelKonwersja.Top;
        }

        private void usuńBiezToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            try
            {
                if ((listView1.SelectedItems != null) && (listView1.SelectedItems.Count>0))
                {
                    backup();



                    // Only the first selected item is removed. Its index is read before the
                    // selection is cleared, because clearing empties SelectedItems. The count
                    // check guards against an index that is no longer valid.
                    int i = listView1.SelectedItems[0].Index;
                    listView1.SelectedItems.Clear();
                    if (listView1.Items.Count > i)
                        listView1.Items.RemoveAt(i);
                    isRasterizerOpen = false;

                    
                    
                    // The preview is closed and the page list is emptied, since they belonged to
                    // the removed item.
                    rasterizer.Close();
                    
                    bindingSource1.Clear();
                }
                
            }
            catch
            {

            }
            listStatus();
            // The preview controls are disabled even when nothing was removed, until another item
            // is picked.
            checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = false;
        }

        private void InfoBieżącyElementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            try
            {
                if ((listView1.SelectedItems != null) && (listView1.SelectedItems.Count > 0))
                {
                    // FileInfo here takes the list item itself and is shown as a dialog.
                    FileInfo f = new FileInfo(listView1.SelectedItems[0]);
                    f.ShowDialog();
                }
            }
            catch
            {

            }
        }

        private void podgądToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((listView1.SelectedItems != null) && (listView1.SelectedItems.Count > 0))
                {
                    lista l = (lista)listView1.SelectedItems[0].Tag;
                    // A plain file is opened with its default application through the shell.
                    if (!l.isDOC)
                    {
                        Process.Start(l.file);
                    }
                    else
                    {
                        string folder = Path.GetDirectoryName(l.file);
                        // A converted document is stored as its PDF path, for example
                        // folder\raport.docx.pdf. Taking the name without its extension gives
                        // "raport.docx", so folder plus that name opens the original document.
                        string original = Path.GetFileNameWithoutExtension(l.file);

                        var q = FastQuestion.Show("Czy chesz podejrzeć oryginał czy skonwertowany PDF ?","UWAGA !!!",
                            ImageType.Question_marks, IloscPrzyciskow.Dwa_przyciski, ImageType.OPEN, ImageType.OPEN, ImageType.ADMIN_Cancel,"Podejrzyj PDF","Podejrzyj oryginał","Anuluj");
                        if (q == FastQuestionResult.RESULT1)
                            Process.Start(l.file);
                        if (q == FastQuestionResult.RESULT2)
                        {
                            Process.Start(PROCKI.addFolderSeparator(folder) + original);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        #endregion


        #region Drag&Drop
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and they are shown as a copy. Other data leaves the
            // effect at none.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy; 
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
            // A drop is a new load session, so the "for all" answers are reset.
            ignoreAll = addAll = doConvertReplaceAll = false;

            foreach (string file in s)
            {
                FileAttributes attr = System.IO.File.GetAttributes(file);

                // Dropped folders are scanned with their subfolders through recurrency.
                if (attr.HasFlag(FileAttributes.Directory))
                {
                    recurrency(file);
                }
                else
                {
                    // The extension is upper-cased and stripped of its dot, so "Raport.pdf" gives
                    // "PDF". This filter does not depend on the usePDF and useGRAPHICS settings.
                    // An abort from addToList ends the whole drop before the sort.
                    string ext=Path.GetExtension(file).ToUpper().Replace(".", "");
                    if (ext == "PDF" || ext == "JPG" || ext == "JPEG" || ext == "PNG" || ext == "BMP" || docsExtensions.ToUpper().IndexOf(ext)>0)
                    if (!addToList(file)) return; 
                }
            }
            // The dropped items are always sorted, whatever the auto-sort option says.
            sort();
        }
        #endregion

        #region podgląd

        private void okienkoPodgląduToolStripMenuItem_Click(object sender, EventArgs e)
        {
            okienkoPodgląduToolStripMenuItem.Checked = !okienkoPodgląduToolStripMenuItem.Checked;
            if (okienkoPodgląduToolStripMenuItem.Checked)
            {
                splitContainer1.Panel2Collapsed = false;
                pictureBox1.Visible = true;
            }
            else
            {
                splitContainer1.Panel2Collapsed = true;
                pictureBox1.Visible = false;
            }

            // Showing the pane renders the current page again. The preview controls stay enabled
            // only while the pane is visible, and timer1 adjusts the list column to the new width.
            bindingSource1_PositionChanged(null, null);
            checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = pictureBox1.Visible;
            timer1.Start();
        }
        #endregion

        #region Wybór elementu z listy i pobranie strony do podglądu
        private void listView1_Click(object sender, EventArgs e)
        {
            if (inList) return;
            // The click does no loading itself. It sets inList, which blocks other list handlers
            // while set, shows the loading label, disables the preview controls and leaves the
            // loading to timerLoadPreview's tick.
            inList = true;
            labelPreviewLoading.Visible = true;

            checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = false;

            timerLoadPreview.Start();
        }

        /// <summary>
        /// Decides whether inactive stamps are drawn on this page. For a PDF, "first" applies to
        /// page 1 and "last" to the page equal to the binding count. The binding holds one entry
        /// per page. A single image is both first and last, so either box applies. page is the
        /// rendered page; 0 means the previewed one.
        /// </summary>
        private Image render(Image image, int mmW, int mmH, int resDpi, bool HQ, bool parity, int page = 0)
        {
            // addIn starts from the "all inactive stamps" box. The first and last boxes can only
            // turn it on, never off.
            bool addIn = checkBoxStempelAddInactive.Checked;
            bool hide = checkBoxHideActive.Checked;
            if (!addIn)
            {
                if (ext == "PDF")
                {
                    // Example: with five pages in bindingSource1 and only "last" checked, page 5
                    // gets the inactive stamps and pages 1 to 4 do not. With "first" checked, only
                    // page 1 passes the pg < 2 test.
                    int pg = page > 0 ? page : (int)bindingSource1.Current;
                    if (checkBoxStempelFirst.Checked && pg < 2)
                        addIn = true;

                    if (checkBoxStempelLast.Checked && pg == bindingSource1.Count)
                        addIn = true;
                }
                else
                {
                    addIn = checkBoxStempelFirst.Checked || checkBoxStempelLast.Checked;
                }
            }

            // The flip box, the inactive and hide choices and the parity flag are all passed to
            // stempel.render, which draws the stamps onto the image.
            return stempel.render(image, mmW, mmH, resDpi, HQ, checkBoxFlip.Checked, addIn,hide,parity);
        }

        public Image getPage(string pdf, string png, int dpi, int page)
        {
            try
            {
                // Ghostscript's png16 device renders a single page: FirstPage and LastPage are
                // both set to page, which counts from 1 here. It uses white background and 2-bit
                // anti-aliasing for text and graphics, at dpi in both directions.
                Ghostscript.NET.GhostscriptPngDevice dev = new Ghostscript.NET.GhostscriptPngDevice(Ghostscript.NET.GhostscriptPngDeviceType.Png16)
                {
                    GraphicsAlphaBits = Ghostscript.NET.GhostscriptImageDeviceAlphaBits.V_2,
                    TextAlphaBits = Ghostscript.NET.GhostscriptImageDeviceAlphaBits.V_2,
                    BackgroundColor = Color.White
                };
                dev.ResolutionXY = 
                        new Ghostscript.NET.GhostscriptImageDeviceResolution(dpi, dpi);

                dev.InputFiles.Add(pdf);
                dev.Pdf.FirstPage = page;
                dev.Pdf.LastPage = page;

                dev.CustomSwitches.Add("-dDOINTERPOLATE");
                dev.OutputPath = png;
                dev.Process();

                // The PNG is read into memory and decoded from a MemoryStream rather than from the
                // file. The returned image then does not lock the file on disk, and the stream has
                // to stay alive as long as the image.
                MemoryStream ms = new MemoryStream(File.ReadAllBytes(png));
                return Image.FromStream(ms);
            }
            catch (Exception)
            {

                // On any failure the temp files are cleared and null is returned, so callers have
                // to handle a missing page.
                clearTEMPS();
            }
            return null;
        }

        private void bindingSource1_PositionChanged(object sender, EventArgs e)
        {
            // Skipped while mainCheckBoxesSet is true, so bulk checkbox updates do not trigger a
            // render for each change.
            if (mainCheckBoxesSet) return;

            labelPreviewLoading.Visible = true;
            Application.DoEvents();
            checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = true;
            try
            {
                if ((isRasterizerOpen) && (pictureBox1.Visible))
                {
                    if (bindingSource1.Current != null)
                    {
                        // The binding's current item is a page number. The page is rendered only
                        // when it lies between 1 and the rasterizer's PageCount.
                        int page = (int)bindingSource1.Current;

                        if ((page > 0) && (rasterizer.PageCount >= page))
                        {
                            Image old = pictureBox1.Image;
                            // The preview is rendered at 96 dpi, converted to 32-bit ARGB and
                            // stamped in preview quality (HQ false). In a double-sided preview,
                            // even pages are passed as the other side, so page 4 gets parity true
                            // and page 3 gets false.
                            pictureBox1.Image = render(PROCKI.ImageTo32Bit(rasterizer.GetPage(96, page), PixelFormat.Format32bppArgb, true),
                                stempel.mmW, stempel.mmH, 96, false, previewIsDoubleSide && page%2==0);
                            // The old image is disposed only after the new one is shown, so the
                            // picture box never displays a disposed image.
                            if (old != null) old.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                pictureBox1.Image = null;
                // On error a placeholder image is shown and the preview controls are disabled.
                pictureBox1.Image = Properties.Resources.no_image_av;
                checkBoxFlip.Enabled = buttonSave.Enabled = panelStemple.Enabled = false;
            }
            labelPreviewLoading.Visible = false;
        }

        #endregion

        #region Usuń duplikaty

        private void usuńDuplikatyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            if (listView1.Items.Count > 1)
            {
                inList = true;
                // Keeps the first occurrence of each path (compared case-insensitively) and
                // removes the later ones. After a removal, i steps back so the item that moved
                // into that slot is checked too. Example: A, a, B, A becomes A, B.
                for (int a = 0; a < listView1.Items.Count - 1; a++)
                {
                    string s = ((lista)listView1.Items[a].Tag).file.ToUpper();


                    for (int i = a + 1; i < listView1.Items.Count; i++)
                    {
                        if (((lista)listView1.Items[i].Tag).file.ToUpper() == s )
                        {
                            listView1.Items.RemoveAt(i);
                            i--;
                        }

                        // Both break checks stop the loops once the last index has been compared.
                        // The counts shrink as items are removed.
                        if (i >= listView1.Items.Count - 1)
                            break;

                    }

                    if (a >= listView1.Items.Count - 2)
                        break;
                }
                inList = false;
                listStatus();
            }

        }
        #endregion

        #region Zaznacz / Odznacz

        private void zaznaczWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;

            if (listView1.Items.Count > 0)
            {
                // While inList is set, listView1_ItemChecked ignores each change, so the status is
                // updated once at the end instead of once per item.
                inList = true;

                for (int a = 0; a < listView1.Items.Count;a++ )
                {
                    listView1.Items[a].Checked = true;
                }

                inList = false;
                listStatus();
            }
        }

        private void odznaczWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;

            if (listView1.Items.Count > 0)
            {
                inList = true;

                // Same pattern as zaznaczWszystko: every item is unchecked under inList, then the
                // status is updated once.
                for (int a = 0; a < listView1.Items.Count; a++)
                {
                    listView1.Items[a].Checked = false;
                }

                inList = false;
                listStatus();
            }
        }

        private void zamieńZaznaczenieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;

            if (listView1.Items.Count > 0)
            {
                inList = true;

                for (int a = 0; a < listView1.Items.Count; a++)
                {
                    // Inverts each item's check state under inList, for example 3 of 10 checked
                    // becomes 7 of 10.
                    listView1.Items[a].Checked = !listView1.Items[a].Checked;
                }

                inList = false;
                listStatus();
            }
        }

        #endregion

        #region label i jego status
        private void listStatus()
        {
            // c counts the checked items and l the total. For example, 3 checked out of 10 gives
            // "Zaznaczono 3 z 10".
            int l = listView1.Items.Count;
            int c = 0;

            if (l > 0)
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                    if (listView1.Items[i].Checked)
                        c++;
            }
            label1.Text = "Zaznaczono " + c.ToString() + " z " + l.ToString();
        }
        #endregion

        #region poprawka pojawiania się paska bocznego listy
        private void listView1_Resize(object sender, EventArgs e)
        {
            // The single column is set to the list width minus scroll, and it is set both through
            // columnHeader1 and through Columns[0].
            columnHeader1.Width = listView1.Width - scroll;
            listView1.Columns[0].Width = listView1.Width - scroll;
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Bulk changes set inList, so only single changes made by the user update the status
            // here. timer1 then refreshes the column width.
            if (inList) return;
            listStatus();
            timer1.Start();
        }

        /// <summary>
        /// Over two ticks the column is first narrowed by 20 and then restored. This makes the list
        /// view recompute its horizontal scroll bar. resizeTicks counts the ticks and is reset when the
        /// timer stops.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The first tick narrows the column and the second restores it. A later Start
            // therefore begins again from the narrowing step.
            resizeTicks++;
            if (resizeTicks < 2)
            {
                columnHeader1.Width = listView1.Width -scroll - 20;
                listView1.Columns[0].Width = listView1.Width - scroll - 20;
            }
            else
            {
                resizeTicks = 0;
                timer1.Stop();
                columnHeader1.Width = listView1.Width - scroll;
                listView1.Columns[0].Width = listView1.Width - scroll;
            }
        }

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // Every size change of the form restarts the column width fix.
            timer1.Start();
        }
        
        #endregion

        #region kilkanie prawym na pictureBox i wywołanie context menu

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The save menu opens at the cursor only when the preview is visible and holds an
            // image with a positive width.
            if (pictureBox1.Visible)
                if (pictureBox1.Image != null)
                    if (pictureBox1.Image.Width > 0)
                        contextMenuStrip2.Show(Cursor.Position);
        }

        #endregion

        #region Zapisanie stron do PNG i JPG
        private void bieżącaStronaDoPNG_Click(object sender, EventArgs e)
        {
            // The flag chooses the format: false saves the current page as PNG, true as JPG.
            stronaDoJPG_PNG(false);
        }

        private void bieżącaStronaDoJPGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stronaDoJPG_PNG(true);
        }

        private void wszystkieStronyDoJPGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The all-pages variants take the same flag: true gives JPG, false gives PNG.
            stronyDoPNG_JPG(true);
        }

        private void wszystkieStronyDoPNG_Click(object sender, EventArgs e)
        {
            stronyDoPNG_JPG(false);
        }

        #endregion
    }
}
