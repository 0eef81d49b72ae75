/*
 * Checks that the program and temporary folder paths hold no unwanted characters, and tests
 * whether both folders can be written to. The two path checks strip separators, colons and
 * underscores, then treat any further change made by ADMIN.PROCKI.removeBadChars as an error. The
 * temporary-folder check also fails on spaces or a network prefix. The parameterless
 * checkWriteAccess runs the path overload on both folders, warns the user about each failure and
 * offers the settings dialog for the temporary folder.
 */
using System;
using ADMIN;

namespace PDF_Printer3
{
    public class checkFolders
    {
        static public bool isMainPathError()
        {
            String Path = ADMIN.PROCKI.exePath;
            bool ret = false;
            if (!ret)
            {
                // Separators, colons and underscores are removed first, so they are allowed in the
                // path and only the remaining characters are compared.
                Path = ADMIN.PROCKI.removeAllSlashes(ADMIN.PROCKI.removeAllBackSlashes(Path)).Replace(":", "").Replace("_", "");
                string npath = ADMIN.PROCKI.removeBadChars(Path);
                // Any difference means the path held a character that removeBadChars strips, so
                // true signals an error.
                if (npath != Path) ret = true;
            }
            return ret;
        }
        static public bool isTMPPathError()
        {
            String Path = FormMain.TMPfolder;
            bool ret = false;
            // Spaces and a network path (\\server or //server) are rejected for the temporary
            // folder, but not for the program folder. A rooted Unix path is a local folder.
            if (Path.IndexOf(" ") > -1) ret = true;
            if (Path.StartsWith("\\\\") || Path.StartsWith("//")) ret = true;
            if (!ret)
            {
                Path = ADMIN.PROCKI.removeAllSpaces(ADMIN.PROCKI.removeAllSlashes(ADMIN.PROCKI.removeAllBackSlashes(Path))).Replace(":", "").Replace("_", "");
                string npath = ADMIN.PROCKI.removeBadChars(Path);
                if (npath != Path) ret = true;
            }
            return ret;
        }
        static public bool checkWriteAccess(string path)
        {
            bool ret = true;
            try
            {
                if (System.IO.Directory.Exists(path))
                {
                    // The probe is a file named test.file in the folder. An existing file of that
                    // name is deleted first, and the new one is removed again, so the folder is
                    // left without it.
                    String testFile = ADMIN.PROCKI.addFolderSeparator(path) + "test.file";
                    if (System.IO.File.Exists(testFile)) System.IO.File.Delete(testFile);
                    System.IO.File.WriteAllText(testFile, testFile);
                    // Success requires the file to exist after writing. A missing folder, a failed
                    // write or delete, or any exception gives false.
                    if (System.IO.File.Exists(testFile)) System.IO.File.Delete(testFile); else ret = false;
                }
                else ret = false;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        static public bool checkWriteAccess()
        {
            bool ret = true;
            // Both folders are always tested, so a failure here still leads on to the
            // temporary-folder check and its own message.
            if (!checkWriteAccess(ADMIN.PROCKI.exePath))
            {
                MessageBox.ShowWarning("Program nie ma dostepu do zapisu do folderu roboczego:\r\n" + ADMIN.PROCKI.exePath + "\r\n\r\nProgram może nie działać prawidłowo !!!\r\n\r\nZaleca się przeniesienie programu do innego folderu\r\nlub nadanie uprawnień do zapisu do folderu bieżacego");
                ret = false;
            }
            if (!checkWriteAccess(FormMain.TMPfolder))
            {
                // The result stays false even if the user opens the configuration and changes the
                // folder, because the folder is not tested again.
                ret = false;
                FastQuestionResult f = FastQuestion.Show("Program nie ma dostepu do zapisu do folderu tymczasowego programu:\r\n" + FormMain.TMPfolder + "\r\n\r\nProgram może nie działać prawidłowo!!!\r\nZaleca się zmianę folderu tymczasowego programu\r\nlub nadanie uprawnień do zapisu do folderu tymczasowego\r\n\r\n" +
                    "Czy chcesz uruchomić konfigurację aby zmienić folder tymczasowy?", "UWAGA!!!",
                    ImageType.Yellow_warning, IloscPrzyciskow.Dwa_przyciski, ImageType.Question_marks, ImageType.Yellow_warning, ImageType.NoImage, "Tak", "Nie", "");
                // The settings open only when the first button ("Tak") is pressed.
                if (f == FastQuestionResult.RESULT1)
                {
                    ADMIN.ProgramConfig frm = new ADMIN.ProgramConfig(2, false);
                    frm.ShowDialog();
                }
            }
            return ret;
        }
    }
}
