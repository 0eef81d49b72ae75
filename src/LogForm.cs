using System.Collections.Generic;
using System.Windows.Forms;
namespace PDF_Printer3
{
    public class LogForm : Form
    {
        public LogForm(string title, List<string> lines) { }
        public LogForm(string title, string text) { }
    }
}
