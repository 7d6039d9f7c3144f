using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;
using Xunit;

namespace SOLLEVO.Tests
{
    /// <summary>Jobs of the configurator (001), run from its own start.</summary>
    [Collection("db")]
    public class CfgTests
    {
        /// <summary>Starts 001 from bin/ as 004 does.</summary>
        static Process Start(string args)
        {
            var psi = new ProcessStartInfo("mono", "SOLLEVO.2RCS_Cfg.exe " + args) { WorkingDirectory = Application.StartupPath, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        /// <summary>Whether a window shows the text within the time: Mono names the window of each control after
        /// its text, so xdotool finds what is on the screen (it is given Latin text: Cyrillic in its arguments
        /// doesn't reach it from a Mono process).</summary>
        static bool Shown(string name, int seconds = 60)
        {
            for (int i = 0; i < seconds * 2; i++, Thread.Sleep(500))
            {
                var x = Process.Start(new ProcessStartInfo("xdotool", "search --name \"" + name + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                string found = x.StandardOutput.ReadToEnd();
                x.WaitForExit();
                if (found.Trim().Length > 0) return true;
            }
            return false;
        }

        [Fact]
        public void StartOpensTheVersionForTheUserAndListsItsRegistrars()
        {
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1, 11, 12);
            var point = new RefPoint(dbc._MainSession) { Id_Parent = 0, Name = "Point " + v.Id };
            foreach (Regs r in v.RegsCollection) { r.Id_Point = point; dbc.Create_Rout(r, 1, true); }
            dbc.Commit();

            Process p = Start("PVersId=" + v.Id + " UserName=Аргоадмин");
            try
            {
                Assert.True(Shown(v.Id_Proj.Name + ", "));
                Assert.True(Shown(point.Name));
                Assert.False(p.HasExited);
            }
            finally { if (!p.HasExited) p.Kill(); }
        }

        [Fact]
        public void StartRefusesAnUnknownUser()
        {
            DBMClass dbc = MProTests.Db();
            Proj_Versions v = MProTests.Project(dbc, 1, 13);
            Process p = Start("PVersId=" + v.Id + " UserName=Никто");
            try
            {
                // the refusal "Ошибка в аутенификации." is a message box whose text Mono draws itself: found by its OK button
                Assert.True(Shown("^OK$"));
                Assert.False(Shown(v.Id_Proj.Name, 1));
                Process.Start(new ProcessStartInfo("xdotool", "search --name ^OK$ mousemove --window %1 5 5 click 1") { UseShellExecute = false }).WaitForExit();
                Assert.True(p.WaitForExit(20000));
                Assert.Equal(0, p.ExitCode); // closed after the message, not ended by a fault
            }
            finally { if (!p.HasExited) p.Kill(); }
        }
    }
}
