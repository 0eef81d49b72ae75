using System.Drawing;

namespace PDF_Printer3.Properties
{
    /// <summary>
    /// The program's images. They are blank placeholders of the icons' sizes.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap blank(int size) { return new Bitmap(size, size); }
        internal static Bitmap no_image_av => blank(128);
        internal static Bitmap printer => blank(32);
        internal static Bitmap refresh => blank(16);
        internal static Bitmap very_small_Symbol_Help => blank(16);
        internal static Bitmap Very_Small_Arrow_Right2 => blank(16);
        internal static Bitmap Very_Small_Symbol_Check => blank(16);
    }
}
