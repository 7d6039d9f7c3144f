// Stand-in for the controller ("registrar") and its GSM modem, which can't be had here.
// Listens on a localhost TCP port and answers what 001 sends: frames as ProtocolRCC builds and
// checks them (1B 01/02 … CRC16 … 1B 00, unencrypted) and the modem's AT command lines, all
// computed from its own state: memories (EEPROM optionally kept in a file), clock, mode, databases,
// open routes and firmware loader. The text line "FAULT CRC", "FAULT MUTE", "FAULT ERR n"
// or "FAULT OFF" sets how the frames that follow are answered (to see 001 report a fault).
// Usage: mono RegistrarStandIn.exe <port> [eeprom-file] [device:code ...] (installed field device drivers)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Registrar
{
    class Err : Exception { public byte Code; public Err(int c) { Code = (byte)c; } }

    // Memory sizes that 0x20 reports, in 8 KB units: SRAM, I2C 1-4 (EEPROM), SPI1 1-4 (RAM), SPI2 1-3 (FLASH).
    static readonly ushort[] Vol = { 4, 16, 0, 0, 0, 16, 0, 0, 0, 64, 0, 0 };
    static readonly byte[] eeprom = new byte[Units(1, 4)], ram = new byte[Units(5, 4)], flash = new byte[Units(9, 3)], intram = new byte[Vol[0] * 8192];
    static string file, version = "RCC stand-in 1.0", newVersion;
    static TimeSpan clockShift;
    static byte mode;
    static bool loader;
    static int fwBlocks, badFrames;
    static readonly List<DateTime> starts = new List<DateTime> { DateTime.Now };
    static readonly List<byte[]> drivers = new List<byte[]> { new byte[] { 0xFF, 0xFF, 0x00 } }; // the registrar's own driver
    static readonly List<byte[]> debug = new List<byte[]>();
    static readonly HashSet<int> routes = new HashSet<int>();
    static string fault; // fault: null, "CRC" (answers with a wrong CRC16), "MUTE" (no answers), "ERR n" (error n)

    static int Units(int from, int n) { int s = 0; for (int i = from; i < from + n; i++) s += Vol[i]; return s * 8192; }
    static DateTime Now { get { return DateTime.Now + clockShift; } }
    static int U16(byte[] m, int i) { return m[i] | m[i + 1] << 8; }
    static int U32(byte[] m, int i) { return BitConverter.ToInt32(m, i); }
    static byte Bcd(int v) { return (byte)(v / 10 << 4 | v % 10); }
    static int Dec(byte b) { return (b >> 4) * 10 + (b & 15); }
    static byte[] Time(DateTime t) { return new[] { Bcd(t.Year - 2000), Bcd(t.Month), Bcd(t.Day), Bcd(t.Hour), Bcd(t.Minute), Bcd(t.Second) }; }

    static void Main(string[] a)
    {
        foreach (string x in a.Skip(1))
        {
            string[] p = x.Split(':');
            ushort dev; byte code;
            if (p.Length == 2 && ushort.TryParse(p[0], out dev) && byte.TryParse(p[1], out code)) drivers.Add(BitConverter.GetBytes(dev).Concat(new[] { code }).ToArray());
            else file = x;
        }
        if (file != null && File.Exists(file)) { byte[] b = File.ReadAllBytes(file); Array.Copy(b, eeprom, Math.Min(b.Length, eeprom.Length)); }
        TcpListener l = new TcpListener(IPAddress.Loopback, int.Parse(a[0]));
        l.Start();
        Console.WriteLine("Registrar stand-in on 127.0.0.1:" + a[0] + ", EEPROM " + eeprom.Length + " bytes" + (file != null ? " in " + file : ""));
        while (true)
        {
            TcpClient c = l.AcceptTcpClient();
            new Thread(() => Serve(c)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Bytes starting with 1B are a frame up to 1B 00; anything else is a text line (or "+++").</summary>
    static void Serve(TcpClient c)
    {
        NetworkStream s = c.GetStream();
        List<byte> buf = new List<byte>();
        int b;
        try
        {
            while ((b = s.ReadByte()) >= 0)
            {
                buf.Add((byte)b);
                if (buf[0] == 0x1B)
                {
                    if (buf.Count > 3 && buf[buf.Count - 2] == 0x1B && b == 0) { Send(s, Frame(buf.ToArray())); buf.Clear(); }
                    continue;
                }
                string t = Encoding.ASCII.GetString(buf.ToArray());
                if (!t.EndsWith("\r") && !t.EndsWith("\n") && t != "+++") continue;
                buf.Clear();
                if ((t = t.Trim()) == "") continue;
                string r;
                lock (eeprom) r = At(t);
                Console.WriteLine(t + " -> " + r.Replace("\r\n", " | "));
                Send(s, Encoding.ASCII.GetBytes(r + "\r\n"));
            }
        }
        catch (IOException) { }
        c.Close();
    }

    static void Send(Stream s, byte[] b) { if (b.Length > 0) s.Write(b, 0, b.Length); }

    /// <summary>GSM modem: the lines of ATcommand (data.cs); one reply block per line, no echo.</summary>
    static string At(string t)
    {
        if (t == "AT" || t == "+++") return "OK";
        if (t == "AT+CREG?") return "+CREG: 0,1\r\nOK";
        if (t == "AT+CSQ") return "+CSQ: 21,0\r\nOK";
        if (t == "AT+CSPN?") return "+CSPN: \"Stand-in\", 0\r\nOK";
        if (t.StartsWith("ATD")) return "CONNECT 9600";
        if (t == "ATH0") return "OK";
        if (t.StartsWith("FAULT ")) { fault = t == "FAULT OFF" ? null : t.Substring(6); return "OK"; } // fault of the frames that follow
        return "ERROR";
    }

    /// <summary>CRC16 as ProtocolRCC.CRC16_alg: init FFFF, poly A001, over bytes from index 2 on.</summary>
    static ushort Crc16(IList<byte> m, int from, int to)
    {
        ushort crc = 0xFFFF;
        for (int i = from; i < to; i++)
        {
            crc ^= m[i];
            for (int j = 0; j < 8; j++) crc = (ushort)((crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1);
        }
        return crc;
    }

    static byte Crc8(byte[] m, int n)
    {
        byte crc = 0;
        for (int i = 0; i < n; i++)
        {
            crc ^= m[i];
            for (int j = 0; j < 8; j++) crc = (byte)((crc & 1) != 0 ? crc >> 1 ^ 0x8C : crc >> 1);
        }
        return crc;
    }

    /// <summary>
    /// Unescapes (a 53 after 1B is dropped), checks the CRC and runs the command. Answers are
    /// 1B 01, abonent, net address (EEPROM 2), transaction code (+1 per further answer), error,
    /// 2-byte length, then 4 key bytes and the data when there are data.
    /// </summary>
    static byte[] Frame(byte[] f)
    {
        List<byte> u = new List<byte> { f[0], f[1] };
        for (int i = 2; i < f.Length; i++)
            if (i >= f.Length - 2 || f[i] != 0x53 || f[i - 1] != 0x1B) u.Add(f[i]);
        int n = u.Count;
        ushort crc = Crc16(u, 2, n - 4);
        if (n < 12 || u[n - 4] != (byte)crc || u[n - 3] != (byte)(crc >> 8)) { badFrames++; Console.WriteLine("bad frame dropped"); return new byte[0]; }
        byte tr = u[4], cmd = u[5];
        int len = u[6] | u[7] << 8;
        byte[] d = u.Skip(12).Take(Math.Max(0, len - 4)).ToArray();
        List<byte[]> answers;
        byte err = 0;
        lock (eeprom)
            try { answers = Do(cmd, d); }
            catch (Err e) { answers = new List<byte[]> { null }; err = e.Code; }
            catch (Exception) { answers = new List<byte[]> { null }; err = 2; }
        if (fault != null && fault.StartsWith("ERR ")) { answers = new List<byte[]> { null }; err = byte.Parse(fault.Substring(4)); }
        Console.WriteLine("cmd " + cmd.ToString("X2") + " (" + d.Length + " bytes) -> " + (err != 0 ? "error " + err : answers.Count + " answer(s)") + (fault != null ? ", fault " + fault : ""));
        if (f[1] == 0x02 || fault == "MUTE") return new byte[0];
        List<byte> o = new List<byte>();
        foreach (byte[] r in answers)
        {
            List<byte> p = new List<byte> { 0x1B, 0x01, u[2], eeprom[2], tr, err };
            int l = r == null ? 0 : r.Length + 4;
            p.Add((byte)l); p.Add((byte)(l >> 8));
            if (r != null) { p.AddRange(new byte[4]); p.AddRange(r); }
            crc = (ushort)(Crc16(p, 2, p.Count) ^ (fault == "CRC" ? 1 : 0));
            p.Add((byte)crc); p.Add((byte)(crc >> 8));
            o.Add(0x1B); o.Add(0x01);
            for (int i = 2; i < p.Count; i++)
            {
                o.Add(p[i]);
                if (p[i] == 0x1B && i + 1 < p.Count && (p[i + 1] <= 2 || p[i + 1] == 0x53)) o.Add(0x53);
            }
            o.Add(0x1B); o.Add(0x00);
            tr = (byte)(tr & 0x80 | (tr + 1) & 0x7F);
        }
        return o.ToArray();
    }

    static byte[] Mem(byte c)
    {
        switch (c) { case 0x21: case 0x24: return eeprom; case 0x22: case 0x3D: return ram; case 0x23: case 0x3E: return flash; default: return intram; }
    }

    /// <summary>Database idx of the configuration in EEPROM: {record length, record count, header length, its description's address}.</summary>
    static int[] Db(int idx)
    {
        if (idx >= U16(eeprom, 0x27)) throw new Err(2);
        int e = U32(eeprom, U32(eeprom, 0x3B) + 4 * idx);
        return new[] { U16(eeprom, e + 6), U16(eeprom, e + 8), eeprom[e + 10], e };
    }

    /// <summary>The memory that holds a database's records (memory type in the low half of its description's byte 1) and where they start.</summary>
    static byte[] Records(int[] db, out int at)
    {
        at = U32(eeprom, db[3] + 2);
        return Mem(new byte[] { 0, 0x3C, 0x22, 0x23, 0x21 }[eeprom[db[3] + 1] & 15]);
    }

    /// <summary>The state of database idx, 13 bytes at 13 * idx in RAM: type, UART/memory, 2 reserved, BCD time of the last record, current record, CRC8.</summary>
    static void Describe(int idx, int[] db, byte[] time, int cur)
    {
        byte[] x = new byte[] { eeprom[db[3]], eeprom[db[3] + 1], 0, 0 }.Concat(time).Concat(BitConverter.GetBytes((ushort)cur)).ToArray();
        Array.Copy(x.Concat(new[] { Crc8(x, 12) }).ToArray(), 0, ram, 13 * idx, 13);
    }

    /// <summary>The answers to one command, one array per answer frame (null: an answer without data).</summary>
    static List<byte[]> Do(byte c, byte[] d)
    {
        List<byte[]> r = new List<byte[]>();
        switch (c)
        {
            case 0x01: r.Add(Time(Now)); break;
            case 0x02: clockShift = new DateTime(2000 + Dec(d[0]), Dec(d[1]), Dec(d[2]), Dec(d[3]), Dec(d[4]), Dec(d[5])) - DateTime.Now; r.Add(null); break;
            case 0x03: r.Add(eeprom.Take(2).ToArray()); break; // serial number: main table offset 0
            case 0x0A: r.Add(Encoding.ASCII.GetBytes(loader ? "BTLDR " + version : version)); break;
            case 0x0C: case 0x0D: // statistics / tests: error counters (channel 1 protocol errors = frames dropped for CRC)
                byte[] errs = new byte[19];
                errs[9] = (byte)Math.Min(255, badFrames);
                if (c == 0x0C) r.Add(new byte[] { (byte)(errs.Any(e => e != 0) ? 1 : 0), 0 }.Concat(errs).ToArray());
                else { r.Add(null); r.Add(new byte[7].Concat(errs).ToArray()); }
                break;
            case 0x0E: // installed drivers: 2-byte count, then 3-byte records (unit, driver code); the next page is empty
                r.Add(BitConverter.GetBytes((short)(d[0] == 1 ? drivers.Count : 0)).Concat(d[0] == 1 ? drivers.SelectMany(x => x) : new byte[0]).ToArray());
                break;
            case 0x0F: { byte[] x = new byte[26]; x[0] = 25; r.Add(x); break; } // no driver failure recorded
            case 0x1F: r.Add(d[0] == 1 ? BitConverter.GetBytes((short)16) : d[0] == 2 ? BitConverter.GetBytes((short)debug.Count) : debug.SelectMany(x => x).ToArray()); break;
            case 0x20: r.Add(new[] { (byte)Vol[0] }.Concat(Vol.Skip(1).SelectMany(v => BitConverter.GetBytes(v))).ToArray()); break;
            case 0x21: case 0x22: case 0x23: case 0x3C: r.Add(Mem(c).Skip(U32(d, 0)).Take(U16(d, 4)).ToArray()); break;
            case 0x24: case 0x3D: case 0x3E: case 0x3F:
                Array.Copy(d, 4, Mem(c), U32(d, 0), d.Length - 4);
                if (c == 0x24 && file != null) File.WriteAllBytes(file, eeprom);
                r.Add(null);
                break;
            case 0x25: r.Add(BitConverter.GetBytes(intram.Length)); break; // free CPU RAM
            case 0x60: { int at; int[] db = Db(U16(d, 0)); r.Add(Records(db, out at).Skip(at + db[0] * U16(d, 2)).Take(U16(d, 6)).ToArray()); break; }
            case 0x61: r.Add(ram.Skip(13 * U16(d, 0) + 10).Take(2).Concat(BitConverter.GetBytes((ushort)Db(U16(d, 0))[1])).ToArray()); break;
            case 0x62: case 0x64: // new record / clear, for the databases whose bits are set (byte offset, bit mask)
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((d[2] >> bit & 1) == 0) continue;
                    int idx = U16(d, 0) * 8 + bit, at;
                    int[] db = Db(idx);
                    byte[] m = Records(db, out at);
                    if (c == 0x64) { Array.Clear(m, at, db[0] * db[1]); Describe(idx, db, new byte[6], 0); continue; }
                    bool any = ram.Skip(13 * idx + 4).Take(6).Any(b => b != 0); // a record was made since the base was cleared
                    int cur = any ? (U16(ram, 13 * idx + 10) + 1) % db[1] : 0;
                    byte[] rec = new byte[db[0]], time = Time(Now);
                    Array.Copy(time, rec, Math.Min(6, Math.Min(db[2], rec.Length - 1)));
                    rec[rec.Length - 1] = Crc8(rec, rec.Length - 1);
                    Array.Copy(rec, 0, m, at + db[0] * cur, db[0]);
                    Describe(idx, db, time, cur);
                }
                r.Add(null);
                break;
            case 0x63: r.Add(new[] { (byte)starts.Count }.Concat(starts.AsEnumerable().Reverse().SelectMany(t => BitConverter.GetBytes((uint)(t - new DateTime(2000, 1, 1)).TotalSeconds))).ToArray()); break;
            case 0x80: case 0x81: case 0x82: r.Add(null); r.Add(new byte[] { 0x01 }); break; // no field device behind the channels: "no link"
            case 0x83: case 0x84: // route open/close: channel, 2-byte route index; answer 2 = status, variant, frame
                int key = d[0] << 16 | U16(d, 1);
                bool ok = c == 0x83 ? routes.Add(key) || true : routes.Remove(key);
                r.Add(null);
                r.Add(new byte[] { (byte)(ok ? 0 : 3), c == 0x84 ? d[3] : (byte)0, 0 });
                break;
            case 0xA1: r.Add(null); break; // access
            case 0xA2: mode = d[0]; r.Add(null); break;
            case 0xA3: r.Add(new[] { mode }); break;
            case 0xA4: loader = true; r.Add(null); break;
            case 0xA5: loader = false; starts.Add(DateTime.Now); r.Add(null); break;
            case 0xA6: r.Add(null); break; // refresh: the configuration is taken anew
            case 0x88: if (!loader) throw new Err(3); newVersion = Encoding.ASCII.GetString(d); r.Add(null); break;
            case 0x85: if (!loader) throw new Err(3); Thread.Sleep(2000); fwBlocks = 0; r.Add(null); break; // flash erase takes a while
            case 0x86: if (!loader) throw new Err(3); fwBlocks++; r.Add(null); break;
            case 0x87: if (!loader || fwBlocks == 0) throw new Err(3); version = newVersion ?? version; loader = false; starts.Add(DateTime.Now); r.Add(null); break;
            case 0x89: loader = false; r.Add(null); break;
            case 0xAA: // grouped: count, pause, then per command a 2-byte length, the command and its data
                for (int i = 0, p = 2; i < d[0]; i++, p += 2 + U16(d, p)) r.AddRange(Do(d[p + 2], d.Skip(p + 3).Take(U16(d, p) - 1).ToArray()));
                break;
            default: throw new Err(1);
        }
        return r;
    }
}
