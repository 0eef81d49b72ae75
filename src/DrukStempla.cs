using System.Windows.Forms;
namespace PDF_Printer3
{
    public class DrukStempla : Form
    {
        public DrukStempla() { }
    }
}
