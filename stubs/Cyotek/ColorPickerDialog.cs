// Stand-in for Cyotek.Windows.Forms.ColorPickerDialog: a colour picker on WinForms' own controls.
using System.Drawing;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public class ColorPickerDialog : Form
    {
        public Color Color { get; set; }
        public bool ShowAlphaChannel { get; set; }
    }
}
