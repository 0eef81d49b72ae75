using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PDF_Printer3
{
    public partial class FormMain : Form
    {
        public static string section = "PdfPrinter3";
        private string docsExtensions = "*.doc;*.docx;*.odt;*.rtf;*.xls;*.xlsx;*.ods";
        private string lastOpenFolder = "";

        private void backup() { }
        private void wyczyscListe() { listView1.Items.Clear(); }
        private void loadMenuList() { }
        private void clearMenuList() { }
    }
}
