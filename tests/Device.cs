using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SOLLEVO._2RCS_Cfg;
using SOLLEVO._2RCS_DB;

namespace SOLLEVO.Tests
{
    /// <summary>
    /// The device stand-in (stubs/Registrar) on a free localhost port, with 001's connection pointed at it
    /// the way its Ethernet settings do.
    /// </summary>
    static class Device
    {
        static Process proc;
        public static int Port;

        static Device() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop(); }

        /// <summary>Starts a new stand-in (an empty EEPROM, or the given image file; drivers as "device:code") in place of the last one.</summary>
        public static void Start(string eeprom = null, string drivers = "")
        {
            Stop();
            // the main window's start reads settings.xml into data.*: it runs first, as in the program
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(data).Assembly.GetType("SOLLEVO._2RCS_Cfg.mainForm").TypeHandle);
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            proc = Process.Start(new ProcessStartInfo("mono", "RegistrarStandIn.exe " + Port + (eeprom != null ? " \"" + eeprom + "\" " : " ") + drivers)
                { WorkingDirectory = Application.StartupPath, UseShellExecute = false, RedirectStandardOutput = true });
            proc.BeginOutputReadLine(); // its log of the commands isn't wanted in the test output
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", Port).Close(); break; } catch (SocketException) { }
            data.channal = "eth";
            data.ip = "127.0.0.1";
            data.ethernetPort = Port.ToString();
        }

        /// <summary>Device dev's driver of the given code in the database (found or made), to pair with the stand-in's "dev:cod".</summary>
        internal static LDevices Driver(DBMClass dbc, int dev, int cod, string name)
        {
            var d = (Devices)dbc.Get_Collection(typeof(Devices)).Lookup(dev) ?? new Devices(dbc._MainSession) { Id = dev, Name = "Dev" + dev };
            var ld = dbc.Get_Collection(typeof(LDevices)).Cast<LDevices>().FirstOrDefault(x => x.Id_Dev != null && x.Id_Dev.Id == dev && x.Cod == cod)
                ?? new LDevices(dbc._MainSession) { Id = dbc.Get_MaxId(typeof(LDevices)) + 1, Id_Dev = d, Cod = cod, Name = name };
            dbc.Commit();
            return ld;
        }

        public static void Stop()
        {
            if (proc != null && !proc.HasExited) { proc.Kill(); proc.WaitForExit(); }
            proc = null;
        }
    }
}
