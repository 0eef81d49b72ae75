// Stand-in for Ghostscript.NET: rasterizer, PNG device and version info, handing on to the gs program
// (Debian's ghostscript). Every page count and image comes from gs run on the file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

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

        /// <summary>Runs gs with the switches set; throws when gs fails or writes no output.</summary>
        public void Process()
        {
            var a = new List<string> { "-q", "-dNOPAUSE", "-dBATCH", "-dSAFER", "-sDEVICE=png16m" };
            if (GraphicsAlphaBits != 0) a.Add("-dGraphicsAlphaBits=" + (int)GraphicsAlphaBits);
            if (TextAlphaBits != 0) a.Add("-dTextAlphaBits=" + (int)TextAlphaBits);
            if (!BackgroundColor.IsEmpty) a.Add("-dBackgroundColor=16#" + (BackgroundColor.ToArgb() & 0xFFFFFF).ToString("X6"));
            if (ResolutionXY != null) a.Add("-r" + ResolutionXY.X + "x" + ResolutionXY.Y);
            if (Pdf.FirstPage > 0) a.Add("-dFirstPage=" + Pdf.FirstPage);
            if (Pdf.LastPage > 0) a.Add("-dLastPage=" + Pdf.LastPage);
            a.AddRange(CustomSwitches);
            a.Add("-sOutputFile=" + OutputPath);
            a.AddRange(InputFiles);
            // A stale file from an earlier run must not pass for this run's output.
            bool single = OutputPath.IndexOf('%') < 0;
            if (single && File.Exists(OutputPath)) File.Delete(OutputPath);
            Gs.Run(a);
            if (single && (!File.Exists(OutputPath) || new FileInfo(OutputPath).Length == 0))
                throw new GhostscriptException("Ghostscript nie utworzył pliku " + OutputPath);
        }
    }

    public class GhostscriptException : Exception
    {
        public GhostscriptException(string message) : base(message) { }
    }

    public class GhostscriptVersionInfo
    {
        public Version Version;
        public static bool IsGhostscriptInstalled
        {
            get { try { return GetLastInstalledVersion() != null; } catch { return false; } }
        }
        public static GhostscriptVersionInfo GetLastInstalledVersion()
        {
            string v = Gs.Run(new[] { "--version" }).Trim();
            return new GhostscriptVersionInfo { Version = new Version(v) };
        }
    }

    /// <summary>Starts gs with each argument quoted (survives spaces), returns its standard output.</summary>
    internal static class Gs
    {
        public static string Run(IEnumerable<string> args)
        {
            Rasterizer.GhostscriptRasterizer.RestoreHeld();
            var sb = new StringBuilder();
            foreach (string s in args) sb.Append(sb.Length > 0 ? " " : "").Append(Quote(s));
            var psi = new ProcessStartInfo("gs", sb.ToString())
            {
                UseShellExecute = false, CreateNoWindow = true,
                RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                string o = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new GhostscriptException("Ghostscript zakończył się błędem " + p.ExitCode + ": " + (err.Result + o).Trim());
                return o;
            }
        }

        // Backslashes are doubled only before a quote or the closing quote, so both the Windows rules
        // and Mono's shell-like splitting give back the argument unchanged.
        static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            int bs = 0;
            foreach (char c in s)
            {
                if (c == '\\') { bs++; continue; }
                if (c == '"') { sb.Append('\\', bs * 2 + 1).Append('"'); bs = 0; continue; }
                sb.Append('\\', bs).Append(c);
                bs = 0;
            }
            return sb.Append('\\', bs * 2).Append('"').ToString();
        }
    }
}

// FormMain.Export.cs imports this namespace; nothing in it is called.
namespace Ghostscript.NET.Processor { internal static class NamespaceMarker { } }

namespace Ghostscript.NET.Rasterizer
{
    public class GhostscriptRasterizer : IDisposable
    {
        // Files held open by rasterizers. On Windows a held file can't be deleted (FormMain relies on
        // that: clearTEMPS leaves the previewed TMP.PDF); Mono deletes it anyway, so a held file that
        // was deleted is written back from the open stream before gs runs and on Close.
        static readonly List<GhostscriptRasterizer> held = new List<GhostscriptRasterizer>();
        FileStream stream;
        string path;
        int pageCount;

        internal static void RestoreHeld()
        {
            lock (held)
                foreach (var r in held)
                    if (!File.Exists(r.path))
                        try
                        {
                            r.stream.Position = 0;
                            using (var f = File.Create(r.path)) r.stream.CopyTo(f);
                        }
                        catch { }
        }

        public int PageCount => pageCount;

        /// <summary>Keeps the file open (no FileShare.Delete) until Close; the page count comes from gs.</summary>
        public void Open(string path)
        {
            Close();
            var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                string o = Gs.Run(new[] { "-q", "-dNODISPLAY", "-dNOSAFER", "-sGsInputFile=" + path, "-c",
                    "GsInputFile (r) file runpdfbegin pdfpagecount = quit" });
                int n = 0;
                foreach (string line in o.Split('\n'))
                    if (int.TryParse(line.Trim(), out int v)) n = v;
                if (n < 1) throw new GhostscriptException("Ghostscript nie odczytał stron pliku " + path);
                stream = fs;
                this.path = path;
                pageCount = n;
                lock (held) held.Add(this);
            }
            catch
            {
                fs.Dispose();
                throw;
            }
        }

        /// <summary>The page rendered by gs at dpi, loaded from memory (no file kept open).</summary>
        public Image GetPage(int dpi, int page)
        {
            if (stream == null) throw new InvalidOperationException("Rasteryzator nie ma otwartego pliku");
            string png = Path.Combine(Path.GetTempPath(), "gsras-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                var dev = new GhostscriptPngDevice(GhostscriptPngDeviceType.Png16)
                {
                    GraphicsAlphaBits = GhostscriptImageDeviceAlphaBits.V_4,
                    TextAlphaBits = GhostscriptImageDeviceAlphaBits.V_4,
                    ResolutionXY = new GhostscriptImageDeviceResolution(dpi, dpi),
                    OutputPath = png
                };
                dev.Pdf.FirstPage = dev.Pdf.LastPage = page;
                dev.InputFiles.Add(path);
                dev.Process();
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(png)));
            }
            finally
            {
                try { File.Delete(png); } catch { }
            }
        }

        public void Close()
        {
            if (stream == null) return;
            RestoreHeld();
            lock (held) held.Remove(this);
            stream.Dispose();
            stream = null;
            path = null;
            pageCount = 0;
        }

        public void Dispose() { Close(); }
    }
}
