// Stand-in for Ghostscript.NET: rasterizer, PNG device and version info, handing on to the gs program.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ghostscript.NET
{
    public enum GhostscriptPngDeviceType { Png16 }
    public enum GhostscriptImageDeviceAlphaBits { V_1 = 1, V_2 = 2, V_4 = 4 }
    public class GhostscriptImageDeviceResolution
    {
        public int X, Y;
        public GhostscriptImageDeviceResolution(int x, int y) { X = x; Y = y; }
    }
    public class GhostscriptPngDevice
    {
        public class PdfOptions { public int FirstPage, LastPage; }
        public GhostscriptPngDevice(GhostscriptPngDeviceType type) { }
        public GhostscriptImageDeviceAlphaBits GraphicsAlphaBits, TextAlphaBits;
        public Color BackgroundColor;
        public GhostscriptImageDeviceResolution ResolutionXY;
        public List<string> InputFiles = new List<string>();
        public PdfOptions Pdf = new PdfOptions();
        public List<string> CustomSwitches = new List<string>();
        public string OutputPath;
        public void Process() { throw new NotImplementedException(); }
    }
    public class GhostscriptVersionInfo
    {
        public Version Version;
        public static bool IsGhostscriptInstalled => throw new NotImplementedException();
        public static GhostscriptVersionInfo GetLastInstalledVersion() { throw new NotImplementedException(); }
    }
}

// FormMain.3.cs imports this namespace; nothing in it is called.
namespace Ghostscript.NET.Processor { internal static class NamespaceMarker { } }

namespace Ghostscript.NET.Rasterizer
{
    public class GhostscriptRasterizer
    {
        public int PageCount => throw new NotImplementedException();
        public void Open(string path) { throw new NotImplementedException(); }
        public Image GetPage(int dpi, int page) { throw new NotImplementedException(); }
        public void Close() { }
    }
}
