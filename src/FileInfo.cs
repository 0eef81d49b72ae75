using System.Windows.Forms;
namespace PDF_Printer3
{
    public class FileInfo : Form
    {
        public FileInfo(ListViewItem item) { }
    }
}
