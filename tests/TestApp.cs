using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PDF_Printer3;

/// <summary>
/// Starts the program as its start command does (FormMain shown, so FormMain_Load runs) and reaches its
/// private handlers. The licence agreement is accepted beforehand: the licence check itself runs.
/// </summary>
static class TestApp
{
    public static string Dir(string name)
    {
        string d = Path.Combine(Path.GetTempPath(), "pdfp3-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));
        Directory.CreateDirectory(d);
        return d;
    }

    public static FormMain Start()
    {
        ADMIN.INIT.UNLOAD();
        string cfg = Path.Combine(ADMIN.PROCKI.exePath, "CONFIGS");
        if (Directory.Exists(cfg)) Directory.Delete(cfg, true);
        File.Delete(Path.Combine(ADMIN.PROCKI.exePath, "listState.lst"));
        ADMIN.Config.FileName = "CONFIGS\\Config_PdfPrinter3.ini";
        // The agreement as the user accepted it before (Licencja keeps it in this section and key).
        ADMIN.Config.WriteValue("UmowaLicencyjna", "PDF Printer_1", true);
        FormMain.section = "PdfPrinter3";
        ADMIN.Config.WriteConfig();
        var f = new FormMain();
        f.Show();
        Application.DoEvents();
        return f;
    }

    public static void Close(Form f)
    {
        f.Close();
        Application.DoEvents();
    }

    public static object Call(object target, string method, params object[] args)
    {
        Type t = target as Type ?? target.GetType();
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        var m = Array.IndexOf(args, null) < 0 ? t.GetMethod(method, all, null, Array.ConvertAll(args, a => a.GetType()), null) : null;
        m = m ?? t.GetMethod(method, all);
        try { return m.Invoke(target is Type ? null : target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    public static T Get<T>(object target, string field)
    {
        Type t = target as Type ?? target.GetType();
        var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        return (T)f.GetValue(target is Type ? null : target);
    }

    public static void Set(object target, string field, object value)
    {
        Type t = target as Type ?? target.GetType();
        t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .SetValue(target is Type ? null : target, value);
    }

    /// <summary>When the next modal form of type T opens, runs answer on it (e.g. a button's PerformClick).</summary>
    public static void Answer<T>(Action<T> answer) where T : Form
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is T t && f.Visible)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(t);
                    return;
                }
        };
        timer.Start();
    }

    /// <summary>Runs the message loop until done() or the time runs out.</summary>
    public static bool WaitFor(Func<bool> done, int ms = 20000)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        return done();
    }

    /// <summary>A PDF of the given number of A4 pages, each with its number, written by gs.</summary>
    public static string MakePdf(string path, int pages)
    {
        string ps = "/Helvetica findfont 72 scalefont setfont ";
        for (int i = 1; i <= pages; i++) ps += "<< /PageSize [595 842] >> setpagedevice 200 400 moveto (" + i + ") show showpage ";
        var p = Process.Start(new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=pdfwrite -sOutputFile=\"" + path + "\" -c \"" + ps + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return path;
    }

    public static string MakeImage(string path, int w, int h)
    {
        using (var b = new Bitmap(w, h))
        {
            using (var g = Graphics.FromImage(b)) g.Clear(Color.LightBlue);
            b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }
        return path;
    }

    /// <summary>Pages in a PDF, counted by gs.</summary>
    public static int PdfPages(string path)
    {
        var p = Process.Start(new ProcessStartInfo("gs", "-q -dNODISPLAY -dNOSAFER -c \"(" + path + ") (r) file runpdfbegin pdfpagecount = quit\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        string o = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return int.Parse(o.Trim());
    }
}
