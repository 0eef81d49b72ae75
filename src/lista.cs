using System;
using System.IO;
using System.Windows.Forms;

namespace PDF_Printer3
{
    /// <summary>
    /// One entry of the file list: the file, its check state and its per-document stamp options.
    /// Serialized to XML for list files and the saved list state.
    /// </summary>
    public class lista
    {
        public static bool sortOnlyFileName = false;

        public string file;
        public bool check = true;
        public bool isDOC;
        public bool flip;
        public bool addInactiveStempels;
        public bool addFirstStempel;
        public bool addLastStempel;
        public bool hideActiveStempel;

        public static ListViewItem getFromFile(string file, bool isDOC)
        {
            return getFromFile(file, true, isDOC, false, false, false, false, false);
        }

        public static ListViewItem getFromFile(string file, bool check, bool isDOC, bool flip, bool addInactiveStempels,
            bool addFirstStempel, bool addLastStempel, bool hideActiveStempel)
        {
            lista l = new lista { file = file, check = check, isDOC = isDOC, flip = flip, addInactiveStempels = addInactiveStempels,
                addFirstStempel = addFirstStempel, addLastStempel = addLastStempel, hideActiveStempel = hideActiveStempel };
            ListViewItem item = new ListViewItem(file) { Tag = l, Checked = check, ToolTipText = file };
            return item;
        }

        /// <summary>
        /// The sort key: the file name alone, or the folder and the name.
        /// </summary>
        public override string ToString()
        {
            return sortOnlyFileName ? Path.GetFileName(file) : file;
        }
    }
}
