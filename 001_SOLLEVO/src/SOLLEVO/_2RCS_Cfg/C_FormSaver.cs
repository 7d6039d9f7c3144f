/*
 * Persists form bounds with no cached state. SaveForm re-reads every stored line, replaces its
 * form's entry and rewrites the whole file, while RestoreForm re-reads the file and applies one
 * entry. Forms are matched by Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Keeps each form's position and size between runs, one line "Name=X;Y;Width;Height" per form
    /// in forms.txt beside the program.
    /// </summary>
    public static class C_FormSaver
    {
        static string FileName { get { return Path.Combine(Application.StartupPath, "forms.txt"); } }

        static Dictionary<string, string> Load()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // Each line is split at its first '=', so "Main=10;20;300;200" gives key "Main". Lines
            // with no '=', or starting with one, are skipped, and a later duplicate name wins.
            if (File.Exists(FileName))
                foreach (string s in File.ReadAllLines(FileName))
                    if (s.IndexOf('=') > 0) d[s.Substring(0, s.IndexOf('='))] = s.Substring(s.IndexOf('=') + 1);
            return d;
        }

        public static void SaveForm(Form f)
        {
            // A minimized or maximized form keeps the bounds it had before.
            if (f.WindowState != FormWindowState.Normal) return;
            Dictionary<string, string> d = Load();
            d[f.Name] = f.Left + ";" + f.Top + ";" + f.Width + ";" + f.Height;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in d) lines.Add(p.Key + "=" + p.Value);
            // Write errors are dropped, so the bounds simply go unsaved.
            try { File.WriteAllLines(FileName, lines.ToArray()); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        public static void RestoreForm(Form f)
        {
            string s;
            if (!Load().TryGetValue(f.Name, out s)) return;
            string[] v = s.Split(';');
            if (v.Length != 4) return;
            // Manual start position keeps the restored location from being replaced when the form
            // is shown.
            f.StartPosition = FormStartPosition.Manual;
            f.SetBounds(int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]), int.Parse(v[3]));
        }
    }
}
