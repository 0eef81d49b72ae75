using System.Windows.Forms;
namespace PDF_Printer3
{
    public class StempelEditor : Form
    {
        public StempelEditor(string fileName) { }
    }
}
