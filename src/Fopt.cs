using System.Windows.Forms;
namespace PDF_Printer3
{
    public class Fopt : Form
    {
        public Fopt() { }
    }
}
