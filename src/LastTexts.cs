using System.Windows.Forms;
namespace PDF_Printer3
{
    public class LastTexts : Form
    {
        public static string RV = "";
        public static void AddOrUpdate(string text) { }
        public LastTexts(string current) { }
    }
}
