using System.Windows.Forms;
namespace PDF_Printer3
{
    public class DRUKUJ2 : Form
    {
        public static int GetSystemDefaultLCID() { return System.Globalization.CultureInfo.CurrentCulture.LCID; }
        public DRUKUJ2(ListView.ListViewItemCollection items) { }
    }
}
