using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SOLLEVO.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens, in order, the way a person at the screen would.
    /// </summary>
    static class Ui
    {
        /// <summary>Runs the job; each modal window that opens gets the next answer. Returns the windows' texts.</summary>
        public static List<string> Run(Action job, params Action<Form>[] answers)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            var queue = new Queue<Action<Form>>(answers);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    var msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(f.Text + ": " + (msg != null ? msg.GetValue(f) : string.Join(" ", All(f).OfType<Label>().Select(l => l.Text))));
                    if (queue.Count > 0) queue.Dequeue()(f);
                    else f.Close();
                }
            };
            timer.Start();
            try { job(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>A field of a form or class, private ones included.</summary>
        public static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);

        /// <summary>Clicks the window's button whose text is given.</summary>
        public static Action<Form> Click(string text)
        {
            return f => All(f).OfType<IButtonControl>().First(b => ((Control)b).Text == text).PerformClick();
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }
    }
}
