// Stand-in for the maker's shared library (namespace ADMIN): the INI config and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ADMIN
{
    /// <summary>INI file at PROCKI.exePathB + FileName ('\' is a folder separator), kept in memory from the
    /// first access until INIT.UNLOAD. Values are stored escaped on one line.</summary>
    public static class Config
    {
        public static string FileName, ifBadFileName1, ifBadFileName2;
        static Dictionary<string, Dictionary<string, string>> data;
        static string path;
        static readonly object sync = new object();

        public static string ReadValue(string section, string key) { return ReadValue(section, key, ""); }
        public static string ReadValue(string section, string key, string def)
        {
            lock (sync)
            {
                Dictionary<string, string> s = Section(section, false);
                string v;
                return s != null && s.TryGetValue(key ?? "", out v) ? v : def;
            }
        }
        public static bool ReadBoolValue(string section, string key) { return ReadBoolValue(section, key, false); }
        public static bool ReadBoolValue(string section, string key, bool def)
        {
            string v = ReadValue(section, key, null);
            bool b;
            if (v == null) return def;
            if (bool.TryParse(v.Trim(), out b)) return b;
            if (v.Trim() == "1") return true;
            if (v.Trim() == "0") return false;
            return def;
        }
        public static int ReadIntValue(string section, string key) { return ReadIntValue(section, key, 0); }
        public static int ReadIntValue(string section, string key, int def)
        {
            int i;
            return int.TryParse(ReadValue(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : def;
        }
        public static string ReadMultiLineValue(string section, string key) { return ReadMultiLineValue(section, key, ""); }
        public static string ReadMultiLineValue(string section, string key, string def) { return ReadValue(section, key, def); }
        public static void WriteValue(string section, string key, string value)
        {
            lock (sync) Section(section, true)[key ?? ""] = value ?? "";
        }
        public static void WriteValue(string section, string key, bool value) { WriteValue(section, key, value ? "True" : "False"); }
        public static void WriteValue(string section, string key, int value) { WriteValue(section, key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void WriteMultiLineValue(string section, string key, string value) { WriteValue(section, key, value); }

        /// <summary>Saves the file (nothing to do when it was not loaded).</summary>
        public static void WriteConfig()
        {
            lock (sync)
            {
                if (data == null || path == null) return;
                var sb = new StringBuilder();
                foreach (var s in data)
                {
                    sb.Append('[').Append(s.Key).Append(']').AppendLine();
                    foreach (var kv in s.Value) sb.Append(kv.Key).Append('=').Append(Escape(kv.Value)).AppendLine();
                    sb.AppendLine();
                }
                try { File.WriteAllText(path, sb.ToString(), Encoding.UTF8); }
                catch (Exception ex) { Log.AddException(ex); }
            }
        }

        /// <summary>Saves and drops the cache: the next access reads the file again.</summary>
        internal static void Unload()
        {
            lock (sync) { WriteConfig(); data = null; path = null; }
        }

        public static string machine(string section) { return section + "_" + Environment.MachineName; }

        /// <summary>When this machine's section is empty, fills it from the section itself or from the
        /// section of another machine.</summary>
        public static string CloneSectionToMachineNameFromOtherMachineOrSection(string section)
        {
            lock (sync)
            {
                string m = machine(section);
                Dictionary<string, string> own = Section(m, false), from = Section(section, false);
                if (own != null && own.Count > 0) return section;
                if (from == null || from.Count == 0)
                {
                    from = null;
                    foreach (var s in data)
                        if (s.Value.Count > 0 && s.Key.StartsWith(section + "_", StringComparison.OrdinalIgnoreCase)
                            && !string.Equals(s.Key, m, StringComparison.OrdinalIgnoreCase)) { from = s.Value; break; }
                }
                if (from != null)
                {
                    own = Section(m, true);
                    foreach (var kv in from) own[kv.Key] = kv.Value;
                }
                return section;
            }
        }

        static Dictionary<string, string> Section(string name, bool create)
        {
            if (data == null) Load();
            Dictionary<string, string> s;
            if (!data.TryGetValue(name ?? "", out s) && create)
                data[name ?? ""] = s = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return s;
        }

        static void Load()
        {
            data = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            path = null;
            foreach (string n in new[] { FileName, ifBadFileName1, ifBadFileName2, "Config.ini" })
            {
                if (string.IsNullOrEmpty(n)) continue;
                string p = PROCKI.exePathB + n.Replace('\\', Path.DirectorySeparatorChar);
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(p));
                    using (new FileStream(p, FileMode.OpenOrCreate, FileAccess.ReadWrite)) { }
                    path = p;
                    break;
                }
                catch { }
            }
            if (path == null) return;
            try
            {
                Dictionary<string, string> s = null;
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string t = line.Trim();
                    if (t.StartsWith("[") && t.EndsWith("]")) { s = Section(t.Substring(1, t.Length - 2), true); continue; }
                    int i = line.IndexOf('=');
                    if (s != null && i > 0) s[line.Substring(0, i)] = Unescape(line.Substring(i + 1));
                }
            }
            catch (Exception ex) { Log.AddException(ex); }
        }

        static string Escape(string v)
        {
            return v.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static string Unescape(string v)
        {
            var sb = new StringBuilder(v.Length);
            for (int i = 0; i < v.Length; i++)
            {
                if (v[i] != '\\' || i == v.Length - 1) { sb.Append(v[i]); continue; }
                char c = v[++i];
                sb.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c);
            }
            return sb.ToString();
        }
    }

    public static class Log
    {
        public enum Event { SESSION_START, APP_CLOSE, WindowOpen, WindowClose, showForm, hideForm }
        public static string logSubFolder;
        static readonly object sync = new object();

        public static void Add(object sender, Event e) { Write(e + " " + (sender == null ? "" : sender.GetType().Name)); }
        public static void AddException(Exception ex) { Write("EXCEPTION " + ex); }

        /// <summary>Appends a dated line to PROCKI.exePathB + logSubFolder + "/yyyy-MM-dd.log" when INIT.USELogs.</summary>
        internal static void Write(string text)
        {
            if (!INIT.USELogs) return;
            try
            {
                lock (sync)
                {
                    string dir = PROCKI.exePathB + (logSubFolder ?? "LOGS").Replace('\\', Path.DirectorySeparatorChar);
                    Directory.CreateDirectory(dir);
                    DateTime now = DateTime.Now;
                    File.AppendAllText(Path.Combine(dir, now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".log"),
                        now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
                }
            }
            catch { }
        }
    }
}
