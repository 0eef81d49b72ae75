using System.Windows.Forms;
namespace PDF_Printer3
{
    public class Podgląd_stempli : Form
    {
        public Podgląd_stempli() { }
    }
}
