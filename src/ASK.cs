using System.Windows.Forms;
namespace PDF_Printer3
{
    public class ASK : Form
    {
        public int selectedOption = 0;
        public ASK(string file) { }
    }
}
