/*
 * Exports the previewed document as images or PDFs, and handles the list, menu and helper actions
 * of the main form. The image and PDF exports ask for a target through saveFileDialog1, rasterize
 * PDF pages with getPage, pass them through render with the stempel size and the DPI from the
 * config section, and write PNG or JPEG through PROCKI. PDF output goes one step further: doJob
 * writes and runs a generated batch file that calls convert.exe, which testConvertExe restores if
 * needed, or an external PDF/A converter on the rendered images. The exports share panel1 as a
 * busy indicator, and they share fixed temp names: TEMPUS.* for single pages and zero-padded
 * numbered images for all pages. The rest moves listView1 items, saves the list with its stamps,
 * keeps up to six recent list files in the menu, and handles the Ghostscript, about, license and
 * options menus.
 */
using ADMIN;
using Ghostscript.NET;
using Ghostscript.NET.Processor;
using Ghostscript.NET.Rasterizer;
using PDF_Printer3.STEMPLE;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using static PDF_Printer3.STEMPLE.stempel;

namespace PDF_Printer3
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Saves the page shown in the preview as one PNG or JPEG file. isJpg only preselects the
        /// JPG filter and picks which remembered folder, save1JPG or save1PNG, opens and is
        /// updated. Nothing happens unless pictureBox1 is visible.
        /// </summary>
        private void stronaDoJPG_PNG(bool isJpg = false)
        {
            //strona do PNG JPG
            try
            {
                if (pictureBox1.Visible)
                {
                    saveFileDialog1.Filter = "Pliki PNG|*.png|Pliki JPG|*.jpg";
                    if (isJpg)
                    {
                        saveFileDialog1.FilterIndex = 2;
                        saveFileDialog1.InitialDirectory = ADMIN.Config.ReadValue(section, "save1JPG");
                    }
                    else
                    {
                        saveFileDialog1.FilterIndex = 0;
                        saveFileDialog1.InitialDirectory = ADMIN.Config.ReadValue(section, "save1PNG");
                    }
                    // The dialog proposes the selected list entry's name without its extension.
                    // With no selection, the previous FileName stays in the dialog.
                    if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
                    {
                        lista z = (lista)listView1.SelectedItems[0].Tag;
                        saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(z.file);
                    }
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // JPEG quality comes from the config and is 70 when unset.
                        int q = Config.ReadIntValue(section, "jpgQ", 70);
                        // showPanel1 pumps messages so panel1 is painted before the slow rendering
                        // blocks the UI thread. The last line of the method hides it again,
                        // whether or not an exception was caught.
                        showPanel1();
                        clearTEMPS();
                        string tmpFolder = PROCKI.addFolderSeparator(TMPfolderGlobal);
                        string tmpPdf = tmpFolder + "TEMPUS.PDF";
                        string tmpImage = tmpFolder + "TEMPUS.PNG";
                        // The open file is copied to TEMPUS.PDF, overwriting any earlier copy, and
                        // that copy is what getPage receives.
                        System.IO.File.Copy(file, tmpPdf, true);
                        string fsave = saveFileDialog1.FileName;
                        // A name without a .jpg or .png ending gets one from the filter: index 0
                        // or 1 gives .png and index 2 gives .jpg. For example, "scan" with the JPG
                        // filter becomes "scan.jpg", while "scan.png" is kept even when isJpg is
                        // true and is then written as PNG.
                        if ((!fsave.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase)) && (!fsave.EndsWith(".png", StringComparison.OrdinalIgnoreCase)))
                        {
                            if (saveFileDialog1.FilterIndex < 2)
                                fsave = fsave + ".png";
                            else
                                fsave = fsave + ".jpg";
                        }
                        // The format is chosen from the final name, so the bytes match its extension.
                        string saveExt = System.IO.Path.GetExtension(fsave).ToUpper();
                        if (isJpg)
                        {
                            // Only the folder is remembered, under the key that matches isJpg
                            // rather than the format actually saved.
                            Config.WriteValue(section, "save1JPG", System.IO.Path.GetDirectoryName(fsave));
                        }
                        else
                            Config.WriteValue(section, "save1PNG", System.IO.Path.GetDirectoryName(fsave));
                        Config.WriteConfig();
                        // bindingSource1.Current holds the current page number. The PDF branch
                        // runs only when that number lies in 1..PageCount.
                        int p = (int)bindingSource1.Current;
                        int dpi = Config.ReadIntValue(section, "dpi", 300);
                        if (p > 0 && rasterizer.PageCount >= p)
                        {
                            // render gets stempel.mmW, stempel.mmH, the DPI and a flag that is
                            // true only for even pages in double-sided preview. For example, page
                            // 4 gives true and page 3 gives false.
                            Image obr = render(getPage(tmpPdf, tmpImage, dpi, p), stempel.mmW, stempel.mmH, dpi, true, previewIsDoubleSide && p % 2 == 0);
                            if (saveExt.Equals(".JPG"))//JPG
                            {
                                PROCKI.SaveImageAsJPEG(obr, fsave, q);
                            }
                            else
                                PROCKI.SaveImageAsPNG(obr, fsave);
                        }
                        else
                        {
                            // Otherwise the open file is loaded directly as an image, converted to
                            // 32-bit ARGB, and rendered without the even-page flag.
                            Image obr = PROCKI.ImageFromFile(file);
                            obr = render(PROCKI.ImageTo32Bit(obr, System.Drawing.Imaging.PixelFormat.Format32bppArgb, true), stempel.mmW, stempel.mmH, dpi, true, false);
                            if (saveExt.Equals(".JPG"))//JPG
                            {
                                PROCKI.SaveImageAsJPEG(obr, fsave, q);
                            }
                            else
                                PROCKI.SaveImageAsPNG(obr, fsave);
                        }
                        PROCKI.ShowInExplorer(fsave, true,false);
                    }
                }
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                ADMIN.MessageBox.ShowError(ex);
            }
            panel1.Visible = false;
        }

        /// <summary>
        /// Saves every page of the open PDF as numbered images next to the chosen name. It runs
        /// only when ext is "PDF" and the preview is visible; otherwise it does nothing. The
        /// remembered folders use the saveAllJPG and saveAllPNG keys.
        /// </summary>
        private void stronyDoPNG_JPG(bool isJpg)
        {
            //stronY
            try
            {
                if (ext == "PDF")
                {
                    if (pictureBox1.Visible)
                    {
                        saveFileDialog1.Filter = "Pliki PNG|*.png|Pliki JPG|*.jpg";
                        if (isJpg)
                        {
                            saveFileDialog1.FilterIndex = 2;
                            saveFileDialog1.InitialDirectory = Config.ReadValue(section, "saveAllJPG");
                        }
                        else
                        {
                            saveFileDialog1.FilterIndex = 0;
                            saveFileDialog1.InitialDirectory = Config.ReadValue(section, "saveAllPNG");
                        }
                        if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
                        {
                            lista z = (lista)listView1.SelectedItems[0].Tag;
                            saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(z.file);
                        }
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            int q = Config.ReadIntValue(section, "jpgQ", 70);
                            showPanel1();
                            clearTEMPS();
                            string tmpFolder = PROCKI.addFolderSeparator(TMPfolderGlobal);
                            string tmpPdf = tmpFolder + "TEMPUS.PDF";
                            string tmpImage = tmpFolder + "TEMPUS.PNG";
                            System.IO.File.Copy(file, tmpPdf, true);
                            string fsave = saveFileDialog1.FileName;
                            if ((!fsave.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase)) && (!fsave.EndsWith(".png", StringComparison.OrdinalIgnoreCase)))
                            {
                                if (saveFileDialog1.FilterIndex < 2)
                                    fsave = fsave + ".png";
                                else
                                    fsave = fsave + ".jpg";
                            }
                            // The format is chosen from the final name, as for a single page.
                            string saveExt = System.IO.Path.GetExtension(fsave).ToUpper();
                            if (isJpg)
                                Config.WriteValue(section, "saveAllJPG", System.IO.Path.GetDirectoryName(fsave));
                            else
                                Config.WriteValue(section, "saveAllPNG", System.IO.Path.GetDirectoryName(fsave));
                            Config.WriteConfig();
                            int dpi = Config.ReadIntValue(section, "dpi", 300);
                            // digits is the width of the largest page number, so padded names sort
                            // in page order. With 120 pages, digits is 3 and page 7 becomes "007".
                            int digits = rasterizer.PageCount.ToString().Length;
                            // The base path drops the chosen extension. For example,
                            // "D:\out\scan.jpg" leads to files such as "D:\out\scan007.jpg".
                            string fname = PROCKI.addFolderSeparator(System.IO.Path.GetDirectoryName(fsave)) + System.IO.Path.GetFileNameWithoutExtension(fsave);
                            for (int p = 1; p <= rasterizer.PageCount; p++)
                            {
                                Image page = getPage(tmpPdf, tmpImage, dpi, p);
                                // Unlike the single-page export, render also receives the page
                                // number here.
                                Image obr = render(page, stempel.mmW, stempel.mmH, dpi, true, previewIsDoubleSide && p % 2 == 0, p);
                                string number = p.ToString();
                                while (number.Length < digits)
                                    number = "0" + number;
                                if (saveExt.Equals(".JPG"))//JPG
                                {
                                    PROCKI.SaveImageAsJPEG(obr, fname + number + ".jpg", q);
                                }
                                else
                                    PROCKI.SaveImageAsPNG(obr, fname + number + ".png");
                                // Both bitmaps are disposed on each pass, so memory does not grow
                                // with the page count.
                                page.Dispose();
                                obr.Dispose();
                            }
                            // Explorer opens on the output folder rather than on a single file.
                            PROCKI.ShowInExplorer(System.IO.Path.GetDirectoryName(fsave),false,true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                ADMIN.MessageBox.ShowError(ex);
            }
            panel1.Visible = false;
        }

        /// <summary>
        /// Turns one rendered image into a PDF at fName. The image is saved to tmpFile in the
        /// chosen format, then a batch script runs the converter on it and copies the result. The
        /// script names TEMPUS.JPG or TEMPUS.PNG, so tmpFile must be that file in the temp folder,
        /// as biezacaDoPDF passes it.
        /// </summary>
        private void imgToPDF(Image img, string fName, string tmpFile, bool isJpg)
        {
            int q = Config.ReadIntValue(section, "jpgQ", 70);

            if (isJpg)
                PROCKI.SaveImageAsJPEG(img, tmpFile, q);
            else
                PROCKI.SaveImageAsPNG(img, tmpFile);
            // By default the script calls convert by its bare name; it is resolved in the temp
            // folder after the script has copied convert.exe there.
            string convertCommand = "\r\n\"convert\" ";
            string C2PDF = ADMIN.PROCKI.exePathB + "CONVERT_TO_PDF\\convert_to_PDF.exe";
            string pathPrefix = "";
            // When the PDF/A option is on and the external converter exists, the converter is
            // called instead, and full temp paths (pathPrefix) are used in place of names relative to
            // the cd target.
            if (PDF_A4 && System.IO.File.Exists(C2PDF))
            {
                pathPrefix = PROCKI.addFolderSeparator(System.IO.Path.GetDirectoryName(tmpFile));
                convertCommand = "\r\n\"" + C2PDF + "\" ";
            }
            // Makes sure convert.exe exists in the program folder before the script tries to copy
            // it.
            testConvertExe();

            string tmpFolder = PROCKI.addFolderSeparator(TMPfolderGlobal);
            string quotedExePath = "\"" + ADMIN.PROCKI.exePathB;
            // The script switches drive using the first two characters of the temp path, because
            // cd alone does not change the current drive. For example, "D:\Temp" yields a "D:"
            // line followed by "cd D:\Temp". The script then copies convert.exe and magic.xml next
            // to the temp files.
            string script = " @echo off\r\n @echo off\r\ncls\r\n\r\necho(\r\necho ===========================\r\necho Tworzenie PDFA\r\n" + TMPfolderGlobal[0].ToString() + TMPfolderGlobal[1].ToString() + "\r\ncd " + TMPfolderGlobal + "\r\n\r\ncopy " + quotedExePath + "convert.exe\" convert.exe\r\ncopy " +
                quotedExePath + "magic.xml\" magic.xml\r\n";
            if (isJpg)
                script = script + convertCommand + "\"" + pathPrefix + "TEMPUS.JPG\" \"" + pathPrefix + "TEMPUS2.pdf\"\r\n";
            else
                script = script + convertCommand + "\"" + pathPrefix + "TEMPUS.PNG\" \"" + pathPrefix + "TEMPUS2.pdf\"\r\n";
            // The PDF is copied to fName with each % doubled by escapeBat. Then del tempus*.*
            // removes TEMPUS.PDF, the image and TEMPUS2.pdf, since cmd matches file names
            // case-insensitively.
            script = script + "\r\ncopy TEMPUS2.pdf \"" + escapeBat(fName) + "\"\r\n\r\ndel tempus*.*         \r\necho(\r\necho ===========================\r\necho KONIEC \r\n\r\n\r\n";
            string job = tmpFolder + "job.bat";
            doJob(script, job);
        }

        /// <summary>
        /// Doubles each % so that cmd does not read parts of a file name as variables inside a
        /// batch file. For example, "50%off.pdf" becomes "50%%off.pdf". A null input is returned as
        /// null.
        /// </summary>
        private static string escapeBat(string s)
        {
            return s == null ? s : s.Replace("%", "%%");
        }

        /// <summary>
        /// Makes sure convert.exe exists in the program folder. When it is missing and no
        /// convert.ex_ copy exists, con.bin is read as base64, written out as convert.zip and
        /// extracted into PROCKI.exePath, and a resulting convert.exe is copied to convert.ex_. A
        /// convert.exe that is still missing is then restored from convert.ex_. Errors are only
        /// logged, with no message, and the caller continues.
        /// </summary>
        public static void testConvertExe()
        {
            try
            {
                if (!System.IO.File.Exists(ADMIN.PROCKI.exePathB + "convert.exe"))
                {
                    if (!System.IO.File.Exists(ADMIN.PROCKI.exePathB + "convert.ex_") && System.IO.File.Exists(ADMIN.PROCKI.exePathB + "con.bin"))
                    {
                        string base64 = System.IO.File.ReadAllText(ADMIN.PROCKI.exePathB + "con.bin");
                        byte[] zip = Convert.FromBase64String(base64);
                        string zfn = ADMIN.PROCKI.exePathB + "convert.zip";
                        System.IO.File.WriteAllBytes(zfn, zip);
                        // ZipFile.ExtractToDirectory throws when an entry's file already exists in
                        // the target folder, and that case ends in the catch below.
                        ZipFile.ExtractToDirectory(zfn, ADMIN.PROCKI.exePath);
                        if (System.IO.File.Exists(ADMIN.PROCKI.exePathB + "convert.exe"))
                        {
                            System.IO.File.Copy(ADMIN.PROCKI.exePathB + "convert.exe", ADMIN.PROCKI.exePathB + "convert.ex_");
                        }
                    }
                    if (System.IO.File.Exists(ADMIN.PROCKI.exePathB + "convert.ex_") && !System.IO.File.Exists(ADMIN.PROCKI.exePathB + "convert.exe"))
                    {
                        System.IO.File.Copy(ADMIN.PROCKI.exePathB + "convert.ex_", ADMIN.PROCKI.exePathB + "convert.exe");
                    }
                }
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
            }
        }

        /// <summary>
        /// Writes the script to jobBAT and runs it, waiting until it exits, so the caller's next
        /// steps see the finished output. This blocks the UI thread for the whole conversion.
        /// </summary>
        private void doJob(string job, string jobBAT)
        {
            // Unless UTF_8 is set, the batch is encoded in the OEM code page of the system default
            // locale, the code page cmd reads batch files with by default, so non-ASCII paths
            // reach cmd correctly.
            int lcid = DRUKUJ2.GetSystemDefaultLCID();
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(lcid);
            int codePage = ci.TextInfo.OEMCodePage;
            if (UTF_8)
            {
                // File.WriteAllText without an encoding argument writes UTF-8 with no byte order
                // mark.
                System.IO.File.WriteAllText(jobBAT, job);
            }
            else
            {
                Encoding oem = Encoding.GetEncoding(codePage);
                Encoding utf8 = Encoding.UTF8;
                byte[] source = utf8.GetBytes(job);

                // Encoding.Convert turns characters that have no OEM mapping into the encoding's
                // replacement character, so such characters do not reach the script unchanged.
                byte[] destination = Encoding.Convert(utf8, oem, source);
                if (System.IO.File.Exists(jobBAT)) System.IO.File.Delete(jobBAT);
                System.IO.File.WriteAllBytes(jobBAT, destination);
            }
            using (System.Diagnostics.Process pr = System.Diagnostics.Process.Start(jobBAT)) pr.WaitForExit();
        }

        /// <summary>
        /// Centres panel1 in its parent and shows it, and Application.DoEvents lets it paint before
        /// the caller's long synchronous work starts. For example, a parent 600 pixels high and a
        /// panel 100 high give a Top of 250.
        /// </summary>
        private void showPanel1()
        {
            panel1.Top = (panel1.Parent.ClientRectangle.Height - panel1.Height) / 2;
            panel1.Left = (panel1.Parent.ClientRectangle.Width - panel1.Width) / 2;
            panel1.Visible = true;
            Application.DoEvents();
        }
        private void bieżącastronaDoPDF_Click(object sender, EventArgs e)
        {
            biezacaDoPDF(false);
        }

        private void bieżącaStronaDoPDFJPG_Click(object sender, EventArgs e)
        {
            biezacaDoPDF(true);
        }

        /// <summary>
        /// Exports the current page as a one-page PDF. In JPG mode the page image goes through JPEG
        /// before conversion, otherwise through PNG. A network temp folder stops the export before
        /// any dialog appears.
        /// </summary>
        private void biezacaDoPDF(bool isJpg)
        {
            if (netPath(TMPfolder))
                return;
            //strona do PDF
            try
            {
                saveFileDialog1.Filter = "Pliki PDF|*.pdf|Wszystkie pliki|*.*";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.InitialDirectory = Config.ReadValue(section, "save1PDF");
                if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
                {
                    lista z = (lista)listView1.SelectedItems[0].Tag;
                    saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(z.file);
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    showPanel1();
                    clearTEMPS();
                    string tmpFolder = PROCKI.addFolderSeparator(TMPfolderGlobal);
                    string tmpPdf = tmpFolder + "TEMPUS.PDF";
                    string tmpImage = tmpFolder + "TEMPUS.PNG";
                    // In JPG mode the intermediate image is TEMPUS.JPG. imgToPDF writes to tmpImage
                    // and names the same file in the batch.
                    if (isJpg)
                        tmpImage = tmpFolder + "TEMPUS.JPG";

                    System.IO.File.Copy(file, tmpPdf, true);
                    string fsave = saveFileDialog1.FileName;
                    // ".pdf" is appended unless the name already ends with it in any letter case,
                    // so "scan" becomes "scan.pdf".
                    if (!fsave.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)) fsave = fsave + ".pdf";
                    Config.WriteValue(section, "save1PDF", System.IO.Path.GetDirectoryName(fsave));
                    Config.WriteConfig();
                    // For an open PDF the page is rendered as in the image export. For other
                    // files, the image already in pictureBox1 is converted as it is, without
                    // render.
                    if (ext == "PDF" && isRasterizerOpen)
                    {
                        if (pictureBox1.Visible)
                        {
                            int p = (int)bindingSource1.Current;
                            if (p > 0)
                            {
                                if (rasterizer.PageCount >= p)
                                {
                                    int dpi = Config.ReadIntValue(section, "dpi", 300);
                                    Image obr = render(getPage(tmpPdf, tmpImage, dpi, p), stempel.mmW, stempel.mmH, dpi, true, previewIsDoubleSide && p % 2 == 0);
                                    imgToPDF(obr, fsave,tmpImage,isJpg);
                                }
                            }
                        }
                    }
                    else
                        if (pictureBox1.Visible)
                    {
                        imgToPDF(pictureBox1.Image, fsave, tmpImage, isJpg);
                    }
                    PROCKI.ShowInExplorer(fsave,true,false);
                }
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                ADMIN.MessageBox.ShowError(ex);
            }
            panel1.Visible = false;
        }

        /// <summary>
        /// Returns true and shows a warning when path starts with two backslashes, as a UNC path
        /// such as "\\host\share\tmp" does, and callers then return at once. Other paths give
        /// false. The batch scripts take a drive from the first two characters and cd into the
        /// folder, which cmd cannot do for such a path.
        /// </summary>
        private bool netPath(string path)
        {
            if (path.StartsWith(@"\\"))
            {
                ADMIN.MessageBox.ShowWarning("Katalog tymczasowy jest w lokalizacji sieciowej.\r\nTymczasowe katalogi sieciowe nie są obsługiwane !!!");
                return true;
            }
            else
                return false;
        }
        private void wszstkieStronyDoPDF_Click(object sender, EventArgs e)
        {
            stronyDoPDF(false);
        }
        private void wszstkieStronyDoPDFJPGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stronyDoPDF(true);
        }


        /// <summary>
        /// Exports all pages into one PDF. Each page is rendered and saved as a zero-padded
        /// numbered image in TMPfolder, and joinPagesToPDF then merges them. It runs only for a PDF
        /// with a visible preview and a local temp folder.
        /// </summary>
        private void stronyDoPDF(bool isJpg=false)
        {
            if (netPath(TMPfolder))
                return;
            //wszystkie strony do PDF
            try
            {
                if (ext == "PDF")
                {
                    if (pictureBox1.Visible)
                    {
                        saveFileDialog1.Filter = "Pliki PDF|*.pdf|Wszystkie pliki|*.*";
                        saveFileDialog1.InitialDirectory = Config.ReadValue(section, "saveAllPDF");
                        saveFileDialog1.FilterIndex = 0;
                        if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
                        {
                            lista z = (lista)listView1.SelectedItems[0].Tag;
                            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(z.file);
                        }
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            int q = Config.ReadIntValue(section, "jpgQ", 70);
                            showPanel1();
                            clearTEMPS();
                            string fsave = saveFileDialog1.FileName;
                            if (!fsave.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)) fsave += ".pdf";
                            Config.WriteValue(section, "saveAllPDF", Path.GetDirectoryName(fsave));
                            Config.WriteConfig();
                            int dpi = Config.ReadIntValue(section, "dpi", 300);
                            // Zero padding keeps name order equal to page order for the wildcard
                            // in joinPagesToPDF. Without padding, "10.png" would sort before
                            // "2.png".
                            int digits = rasterizer.PageCount.ToString().Length;
                            string tmpFolder = PROCKI.addFolderSeparator(TMPfolder);
                            for (int p = 1; p <= rasterizer.PageCount; p++)
                            {
                                // Here getPage receives TMP.PDF and TMP.PNG in TMPfolder rather
                                // than the TEMPUS names used by the other exports.
                                Image page = getPage(tmpFolder + "TMP.PDF", tmpFolder + "TMP.PNG", dpi, p);
                                Image obr = render(page, stempel.mmW, stempel.mmH, dpi, true, previewIsDoubleSide && p % 2 == 0, p);

                                string number = p.ToString();
                                while (number.Length < digits)
                                    number = "0" + number;
                                if (isJpg)
                                    PROCKI.SaveImageAsJPEG(obr, tmpFolder + number + ".jpg", q);
                                else
                                    PROCKI.SaveImageAsPNG(obr, tmpFolder + number + ".png");
                                page.Dispose();
                                obr.Dispose();
                            }
                            joinPagesToPDF(TMPfolder, isJpg, fsave);
                            PROCKI.ShowInExplorer(fsave,true,false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                ADMIN.MessageBox.ShowError(ex);
            }
            panel1.Visible = false;
        }

        /// <summary>
        /// Writes job.bat in TMPfolder, which joins the page images there (*.png or *.jpg, in name order)
        /// into fsave with convert, and runs it. Shared by stronyDoPDF and DRUKUJ2.
        /// </summary>
        internal void joinPagesToPDF(string TMPfolder, bool isJpg, string fsave)
        {
            string tmpFolder = PROCKI.addFolderSeparator(TMPfolder);
            string convertCommand = "\r\n\"convert\" ";
            string C2PDF = ADMIN.PROCKI.exePathB + "CONVERT_TO_PDF\\convert_to_PDF.exe";
            string pathPrefix = "";
            // As in imgToPDF, the PDF/A option combined with an existing external converter
            // replaces convert and puts tmpFolder in front of the file names.
            if (PDF_A4 && System.IO.File.Exists(C2PDF))
            {
                pathPrefix = tmpFolder;
                convertCommand = "\r\n\"" + C2PDF + "\" ";
            }
            string quotedExePath = "\"" + ADMIN.PROCKI.exePathB;
            // The drive switch and copies work as in imgToPDF. TMP.PNG and TEMP.PNG are deleted
            // first, so that the *.png wildcard matches only the numbered page images.
            string script = " @echo off\r\n @echo off\r\ncls\r\n\r\necho(\r\necho ===========================\r\necho Tworzenie PDFA\r\n" + TMPfolder[0].ToString() + TMPfolder[1].ToString() + "\r\ncd " + TMPfolder + "\r\n\r\ncopy " + quotedExePath + "convert.exe\" convert.exe\r\ncopy " +
                quotedExePath + "magic.xml\" magic.xml\r\ndel TMP.PNG\r\ndel TEMP.PNG\r\n";
            // Without the external converter, pathPrefix is empty, so the wildcard and
            // TEMP.pdf resolve against the folder that the earlier cd moved into.
            if (isJpg)
                script = script + convertCommand + "\"" + pathPrefix + "*.jpg\" \"" + pathPrefix + "TEMP.pdf\"\r\n";
            else
                script = script + convertCommand + "\"" + pathPrefix + "*.png\" \"" + pathPrefix + "TEMP.pdf\"\r\n";
            // The result is copied to fsave and TEMP.PDF is removed. The numbered page images stay
            // in TMPfolder after the script ends.
            script = script + "\r\ncopy temp.pdf \"" + escapeBat(fsave) + "\"\r\n\r\ndel TEMP.PDF\r\necho(\r\necho ===========================\r\necho KONIEC \r\n\r\n\r\n";
            string job = tmpFolder + "job.bat";
            doJob(script, job);
        }

       

        private void drukujStempleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearTEMPS();

            try
            {
                new DrukStempla().ShowDialog();
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                ADMIN.MessageBox.ShowError(ex);
            }
            // Temp files are cleared both before and after the stamp printing dialog. Errors from
            // that dialog are logged and shown.
            clearTEMPS();
        }

        /// <summary>
        /// Shows the re-convert item only for document entries. With no selection, the item's
        /// visibility is left as it was.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
            {
                lista z = (lista)listView1.SelectedItems[0].Tag;
                konwertujPonownieDoPDFToolStripMenuItem.Visible = z.isDOC;
            }
        }

        private void doGóryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            moveItem(moveDirs.up);
        }

        private void wDółToolStripMenuItem_Click(object sender, EventArgs e)
        {
            moveItem(moveDirs.down);
        }

        private void naKoniecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            moveItem(moveDirs.end);
        }

        private void naPoczątekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            moveItem(moveDirs.home);
        }

        /// <summary>
        /// inList blocks re-entry while an item is being moved, and zapiszListę also returns early
        /// while it is set. Ctrl with Up, Down, Home or End moves the selected item, and the key is
        /// then marked as handled.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (inList) return;
            inList = true;
            if (e.Control)
            {
                if (e.KeyCode == Keys.Up)
                {
                    moveItem(moveDirs.up);
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Down)
                {
                    moveItem(moveDirs.down);
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Home)
                {
                    moveItem(moveDirs.home);
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.End)
                {
                    moveItem(moveDirs.end);
                    e.Handled = true;
                }
            }
                inList = false;
        }

        /// <summary>
        /// Moves only the first selected item, with bounds checks so the top item cannot go up and
        /// the bottom item cannot go down. Nothing happens when no item is selected.
        /// </summary>
        private void moveItem(moveDirs move)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listView1.SelectedItems[0];
                int currentIndex = selectedItem.Index;
                switch (move)
                {
                    case moveDirs.up:
                        if (currentIndex > 0) SwapItems(currentIndex, currentIndex - 1);
                        break;
                    case moveDirs.down:
                        if (currentIndex < listView1.Items.Count - 1) SwapItems(currentIndex, currentIndex + 1);
                        break;
                    case moveDirs.end:
                        if (currentIndex < listView1.Items.Count - 1) MoveItemToPosition(currentIndex, listView1.Items.Count - 1);
                        break;
                    case moveDirs.home:
                        if (currentIndex > 0) MoveItemToPosition(currentIndex, 0);
                        break;

                }

            }
        }
        /// <summary>
        /// Returns the number of whole rows that fit in listView1's client area, based on the first
        /// item's height. For example, 340 pixels with 17-pixel rows gives 20. An empty list or a
        /// zero row height returns 0 instead of dividing by zero.
        /// </summary>
        private int GetVisibleItemCount()
        {
            int itemHeight = listView1.Items.Count > 0 ? listView1.Items[0].Bounds.Height : 0;
            if (itemHeight == 0)
                return 0;
            int visibleCount = listView1.ClientSize.Height / itemHeight;
            return visibleCount;
        }

        /// <summary>
        /// Removes the item at index1 and inserts a clone at index2, which swaps neighbours. For
        /// A,B,C with (2,1), removing C leaves A,B, and inserting at 1 gives A,C,B. The moved item
        /// is then selected, focused and scrolled into view.
        /// </summary>
        private void SwapItems(int index1, int index2)
        {
            ListViewItem item1 = listView1.Items[index1];
            ListViewItem newItem1 = (ListViewItem)item1.Clone();
            listView1.Items.RemoveAt(index1);
            listView1.Items.Insert(index2, newItem1);
            listView1.Items[index2].Selected = true;
            listView1.Items[index2].Focused = true;
            listView1.EnsureVisible(index2);
        }
        /// <summary>
        /// Uses the same remove-and-insert as SwapItems, for any target position. For the end case,
        /// newPosition is Count-1 before removal, which equals the count of the shortened list, so
        /// the item is appended. With 5 items, index 1 goes to position 4 and ends up last.
        /// </summary>
        private void MoveItemToPosition(int currentIndex, int newPosition)
        {
            ListViewItem item = listView1.Items[currentIndex];
            ListViewItem newItem = (ListViewItem)item.Clone();
            listView1.Items.RemoveAt(currentIndex);
            listView1.Items.Insert(newPosition, newItem);
            listView1.Items[newPosition].Selected = true;
            listView1.Items[newPosition].Focused = true;
            listView1.EnsureVisible(newPosition);
        }

        /// <summary>
        /// When Ghostscript is not installed, this starts the installer matching the process
        /// bitness, taken from the folder above the program folder if present there, or else opens
        /// its download address. When Ghostscript is installed, it compares the menu item's text
        /// with a fixed version label and warns on any other value.
        /// </summary>
        private void GHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GhostscriptVersionInfo.IsGhostscriptInstalled)
            {
                try
                {
                    string installer= "gs926aw32.exe";
                    // Environment.Is64BitProcess chooses the 64-bit installer name, so a 32-bit
                    // process on 64-bit Windows still gets the 32-bit installer.
                    if (Environment.Is64BitProcess)
                        installer= "gs926aw64.exe";
                    string installerPath = PROCKI.addFolderSeparator(Directory.GetParent(PROCKI.exePath).ToString()) + installer;
                    if (System.IO.File.Exists(installerPath))
                        System.Diagnostics.Process.Start(installerPath);
                    else
                        System.Diagnostics.Process.Start("https://github.com/ArtifexSoftware/ghostpdl-downloads/releases/download/gs926/" + installer);

                }
                catch (Exception ex)
                {
                    ADMIN.Log.AddException(ex);
                    ADMIN.MessageBox.ShowError(ex);
                }
            }
            else
            {
                string s = gHToolStripMenuItem.Text;
                if (gHToolStripMenuItem.Text != "Gh. ver.:9.26")
                {
                    ADMIN.MessageBox.ShowWarning("Zainstalowana wersja GhostScript jest inna niż 9.26\r\nOdinstaluj istniejąca werjsę i zainstaluj 9.26.\r\nZ inną wersją GhostScript program nie będzie działał poprawnie");
                }
                else
                    ADMIN.MessageBox.Show("Zainstalowana wersja GhostScript " + s + " jest poprawna", "GhostScript", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Clears the temp files when the main form closes.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            clearTEMPS();
        }

        /// <summary>
        /// Sets AboutBox's static update settings before showing it, and a Yes result closes the
        /// main form.
        /// </summary>
        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox.downloadUpdates = true;

            AboutBox.downloadURL64 = AboutBox.downloadURL32 = "https://vendor.example/download/pdf_printer_upd.zip";


            AboutBox.upToSubFolder = "1";
            if (new AboutBox("PDF PRINTER", "https://vendor.example", true, "https://vendor.example/download/ver/pdf_printer.ver", System.Reflection.Assembly.GetExecutingAssembly(),Environment.Is64BitProcess).ShowDialog() == DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// File-type options are reloaded after the dialog closes, whatever its result.
        /// </summary>
        private void opcjePlikówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
                new Fopt().ShowDialog();
                LoadFileTypesOptions();
        }

        /// <summary>
        /// Re-converts the selected document entry. docConverter gets the entry's folder plus its
        /// name without extension, so "D:\in\report.docx" becomes "D:\in\report". listView1_Click
        /// then refreshes the preview.
        /// </summary>
        private void konwertujPonownieDoPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
            {
                lista z = (lista)listView1.SelectedItems[0].Tag;
                if (z.isDOC)
                {
                    string folder = Path.GetDirectoryName(z.file);
                    string name = Path.GetFileNameWithoutExtension(z.file);
                    docConverter(PROCKI.addFolderSeparator(folder) + name);
                    listView1_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Re-converts every document entry in list order, without refreshing the preview
        /// afterwards.
        /// </summary>
        private void konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {

                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    lista z = (lista)listView1.Items[i].Tag;
                    if (z.isDOC)
                    {
                        string folder = Path.GetDirectoryName(z.file);
                        string name = Path.GetFileNameWithoutExtension(z.file);
                        docConverter(PROCKI.addFolderSeparator(folder) + name);
                    }
                }
            }
        }



        /// <summary>
        /// The two auto-sort menu items mirror each other's Checked state.
        /// </summary>
        private void sortujAutomatycznieToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            sortujAutomatycznieToolStripMenuItem.Checked = sortujAutomatycznieToolStripMenuItem2.Checked;
        }

        private void sortujAutomatycznieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sortujAutomatycznieToolStripMenuItem2.Checked = sortujAutomatycznieToolStripMenuItem.Checked;
        }

        private void sortujterazToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sort();
        }

        /// <summary>
        /// Works as a two-way choice with the next handler. It only sets lista.sortOnlyFileName for
        /// later sorts and does not re-sort now.
        /// </summary>
        private void poSamejNazwiePlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            poSamejNazwiePlikuToolStripMenuItem.Checked = true;
            poNazwieIFolderzeToolStripMenuItem.Checked = false;
            lista.sortOnlyFileName = true;
        }

        private void poNazwieIFolderzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            poSamejNazwiePlikuToolStripMenuItem.Checked = false;
            poNazwieIFolderzeToolStripMenuItem.Checked = true;
            lista.sortOnlyFileName = false;
        }

        /// <summary>
        /// An Abort result from the license dialog opens the About dialog.
        /// </summary>
        private void licencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
           if (new REGISTER.licenseChecker(false,true).ShowDialog()== DialogResult.Abort)
                oProgramieToolStripMenuItem_Click(null, null);
        }

     

        /// <summary>
        /// Shows contextMenuStrip3 at the cursor's screen position.
        /// </summary>
        private void labelKonwersja_Click(object sender, EventArgs e)
        {
            contextMenuStrip3.Show(MousePosition.X, MousePosition.Y);
        }

        /// <summary>
        /// Saves the list to a .list text file containing the XML of every item's Tag, the marker
        /// line "[!!STEMPEL!!]", and then the stamps' XML from stempel.stempletoXML. The dialog
        /// starts from the last saved list when that file still exists, and otherwise from the
        /// remembered listaDir folder. It does nothing while inList is set or when the list is
        /// empty.
        /// </summary>
        private void zapiszListęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inList) return;
            try
            {
                if (listView1.Items.Count > 0)
                {
                    if (!string.IsNullOrEmpty(lastFileName) && File.Exists(lastFileName))
                    {
                        saveFileDialog1.FileName = lastFileName;
                    }
                    else
                        saveFileDialog1.InitialDirectory= ADMIN.Config.ReadValue(section, "listaDir");

                    saveFileDialog1.Filter = "Pliki Listy|*.list";
                    saveFileDialog1.FilterIndex = 1;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen name becomes lastFileName and goes to the front of the recent
                        // list.
                        lastFileName = saveFileDialog1.FileName;
                        addToLastListFiles(lastFileName);
                        List<lista> l = new List<lista>();
                        foreach (ListViewItem i in listView1.Items)
                        {
                            l.Add(i.Tag as lista);
                        }
                        string s = PROCKI.ObjectToXML(l) + "\r\n[!!STEMPEL!!]\r\n" + STEMPLE.stempel.stempletoXML();
                        File.WriteAllText(lastFileName, s);
                        Config.WriteValue(section, "listaDir", Path.GetDirectoryName(lastFileName));
                    }
                }
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                ADMIN.MessageBox.ShowError(ex);
            }
        }

        /// <summary>
        /// saveMenuList and fillMenuList run even when the name was already listed, so a reorder
        /// done by jestNaLiscie is stored and shown.
        /// </summary>
        private void addToLastListFiles(string fileName)
        {
            if (!jestNaLiscie(fileName))
            {
                // Index 0 is the most recent name, as jestNaLiscie keeps it. Once six names are held,
                // the last (oldest) is dropped and the new name goes to the front.
                if (lastListFiles.Count >= 6) lastListFiles.RemoveAt(lastListFiles.Count - 1);
                lastListFiles.Insert(0, fileName);
            }
            saveMenuList();
            fillMenuList();
        }

        /// <summary>
        /// Searches without regard to case, and x ends at the last matching index. A match below
        /// the top is moved to index 0 with the new spelling, and the method returns whether any
        /// match was found. For example, [a, b, c] with "B" gives x = 1, the list becomes [B, a,
        /// c], and the result is true.
        /// </summary>
        private bool jestNaLiscie(string fileName)
        {
            int x = -1;
            for (int i = 0; i < lastListFiles.Count; i++)
            {
                if (lastListFiles[i].Equals(fileName, StringComparison.OrdinalIgnoreCase))
                    x = i;

            }
            if (x > 0)
            {
                lastListFiles.RemoveAt(x);
                lastListFiles.Insert(0, fileName);
            }
            return x > -1;
        }

        /// <summary>
        /// Rebuilds the recent-list menu after clearMenuList, numbering entries from 1 in list
        /// order.
        /// </summary>
        private void fillMenuList()
        {

            clearMenuList();
       
            for (int i = 0; i < lastListFiles.Count; i++)
            {
                fillElement(i + 1, lastListFiles[i]);
            }
        }

        /// <summary>
        /// Fills one of six fixed menu items. The text is the position plus the name without
        /// extension, such as "2. orders", and Tag holds the full path. Positions outside 1 to 6
        /// are ignored.
        /// </summary>
        private void fillElement(int position, string fileName)
        {
            string txt = System.IO.Path.GetFileNameWithoutExtension(fileName);
            switch (position)
            {
                case 1:
                    toolStripMenuItemList1.Enabled = true;
                    toolStripMenuItemList1.Text = position + ". " + txt;
                    toolStripMenuItemList1.Tag = fileName;
                    break;
                case 2:
                    toolStripMenuItemList2.Enabled = true;
                    toolStripMenuItemList2.Text = position + ". " + txt;
                    toolStripMenuItemList2.Tag = fileName;
                    break;
                case 3:
                    toolStripMenuItemList3.Enabled = true;
                    toolStripMenuItemList3.Text = position + ". " + txt;
                    toolStripMenuItemList3.Tag = fileName;
                    break;
                case 4:
                    toolStripMenuItemList4.Enabled = true;
                    toolStripMenuItemList4.Text = position + ". " + txt;
                    toolStripMenuItemList4.Tag = fileName;
                    break;
                case 5:
                    toolStripMenuItemList5.Enabled = true;
                    toolStripMenuItemList5.Text = position + ". " + txt;
                    toolStripMenuItemList5.Tag = fileName;
                    break;
                case 6:
                    toolStripMenuItemList6.Enabled = true;
                    toolStripMenuItemList6.Text = position + ". " + txt;
                    toolStripMenuItemList6.Tag = fileName;
                    break;
            }
        }

        /// <summary>
        /// Stores the recent list as XML in a multi-line config value under the lastListFiles key.
        /// </summary>
        private void saveMenuList()
        {
            Config.WriteMultiLineValue(section, "lastListFiles", ADMIN.PROCKI.ObjectToXML(lastListFiles));
        }
    }
}
