// Stand-in for an RFS-1000 series RF signal generator (RFS-1420 by default, RFS-1220 by option).
// It keeps the generator's state and answers its text commands, one command a line: a command
// ending in "?" is a query and gets one reply line, any other command changes the state and gets
// no reply. An unknown command feeds the error queue; an unknown query answers [BADCOMMAND].
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DeviceStub
{
    public class Generator
    {
        public string Brand = "Solbeno Zenvotor";
        public readonly string Model;
        public string Serial = "10042";
        public string Firmware = "V2.85";
        public int Revision;
        public string CalDate = "240315";
        public string UnitName = "";
        public bool LanEnabled = true;
        public int TemperatureC = 38;
        public string SupplyVolts = "5.02";
        public bool OvenCold = false;
        /// <summary>The external reference attached, in MHz: 0 (none), 10 or 100.</summary>
        public int ExternalRefMHz = 0;

        public readonly List<string> Received = new List<string>();
        /// <summary>Where each command received is written.</summary>
        public TextWriter Log = TextWriter.Null;
        public readonly object Gate = new object();

        readonly long minHz, maxHz;
        readonly int powerMin;
        Dictionary<string, string> settings, saved;
        readonly List<long> list = new List<long>();
        readonly Queue<string> errors = new Queue<string>();
        bool sweepRunning;
        DateTime sweepStarted;
        int stepIndex;

        public Generator(string model = "RFS-1420")
        {
            Model = model;
            bool small = model == "RFS-1220";
            Revision = small ? 6 : 8;
            minHz = small ? 20000000L : 100000000L;
            maxHz = small ? 22000000000L : 40000000000L;
            powerMin = small ? -45 : -25;
            settings = Factory();
            saved = Factory();
        }

        static Dictionary<string, string> Factory()
        {
            return new Dictionary<string, string>
            {
                { "FREQ:CW", "1000000000" }, { "POWER", "0.00" }, { "VERNIER", "0" }, { "PHASE", "0" },
                { "PHASE:MODE", "OFF" }, { "OUTP:STAT", "OFF" }, { "CALTEMP", "ON" }, { "SPURMODE", "0" },
                { "SYSREF", "INT" }, { "FREQ:START", "1000000000" }, { "FREQ:STOP", "2000000000" },
                { "SWE:POINTS", "11" }, { "SWE:DWELL", "100" }, { "INIT:CONT", "0" }, { "LIST:DIR", "UP" },
                { "SWE:MODE", "OFF" }, { "TRIG", "OFF" }, { "INIT:STEPMODE", "0" }, { "SWE:ENDRFO", "ON" },
            };
        }

        /// <summary>The value a setting holds now, as its query reports it without unit.</summary>
        public string this[string key] { get { lock (Gate) return settings[key]; } }

        public int ListCount { get { lock (Gate) return list.Count; } }

        /// <summary>Takes one command line; returns the reply line, or null for a command.</summary>
        public string Handle(string line)
        {
            line = line.Trim();
            lock (Gate)
            {
                Received.Add(line);
                Log.WriteLine(line);
                if (line.EndsWith("?"))
                {
                    string reply = Query(line.Substring(0, line.Length - 1).Trim().ToUpperInvariant());
                    if (reply == null)
                    {
                        errors.Enqueue("-113,Undefined header");
                        reply = "[BADCOMMAND]";
                    }
                    return reply;
                }
                int space = line.IndexOf(' ');
                string header = space < 0 ? line : line.Substring(0, space);
                string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
                string error = Command(header.ToUpperInvariant(), arg);
                if (error != null) errors.Enqueue(error);
                return null;
            }
        }

        string Query(string header)
        {
            switch (header)
            {
                case "*IDN": return Brand + "," + Model + "," + Serial + "," + Firmware;
                case "*REV": return "Rev " + Revision;
                case "*DATE": return CalDate;
                case "*PING": return "PONG!";
                case "*TEMPC": return TemperatureC.ToString();
                case "*SYSVOLTS": return SupplyVolts;
                case "*UNITNAME": return UnitName;
                case "*ERR": return errors.Count == 0 ? "0" : errors.Dequeue().Split(',')[0];
                case "SYST:ERR": return errors.Count == 0 ? "0,No error" : errors.Dequeue();
                case "SYST:DBG": return string.Join(";", settings.Select(s => s.Key + "=" + s.Value));
                case "FREQ:CW":
                case "FREQ:START":
                case "FREQ:STOP": return settings[header] + "HZ";
                case "FREQ:MIN": return minHz + "HZ";
                case "FREQ:MAX": return maxHz + "HZ";
                case "POWER:MIN": return powerMin.ToString();
                case "POWER:MAX": return PowerMax().ToString();
                case "SYSREF STATUS": return RefStatus();
                case "SYSREF COLD": return OvenCold ? "1" : "0";
                case "SWE:INDEX": return SweepIndex().ToString();
                case "LIST:SIZE": return list.Count.ToString();
                case "LIST": return string.Join(",", list.Select(hz => hz + "HZ"));
            }
            string value;
            return settings.TryGetValue(header, out value) ? value : null;
        }

        /// <summary>Carries out a command; returns the error it queues, or null.</summary>
        string Command(string header, string arg)
        {
            string value;
            switch (header)
            {
                case "*UNITNAME": UnitName = arg; return null;
                case "*LAN": if (OneOf(arg, "ON", "OFF") == null) return Range(); LanEnabled = arg == "ON"; return null;
                case "*SAVESTATE": saved = new Dictionary<string, string>(settings); return null;
                case "*CLEANSTATE": settings = Factory(); saved = Factory(); list.Clear(); sweepRunning = false; return null;
                case "*RST": settings = new Dictionary<string, string>(saved); sweepRunning = false; return null;
                case "DSI-BURNDATE": if (Int(arg, 0, 991231) == null || arg.Length != 6) return Range(); CalDate = arg; return null;
                case "DSI-BURNSERIAL": if (Int(arg, 1, int.MaxValue) == null) return Range(); Serial = arg; return null;
                case "TRIG:OFF": settings["TRIG"] = "OFF"; return null;
                case "TRIG:SWEEP": settings["TRIG"] = "SWEEP"; return null;
                case "INIT:IMM": Trigger(); return null;
                case "ABORT": sweepRunning = false; return null;
                case "SWE:RESET": sweepRunning = false; stepIndex = 0; return null;
                case "LIST:CLEAR": list.Clear(); return null;
                case "LIST:ADD":
                    value = Hertz(arg);
                    if (value == null) return Range();
                    list.Add(long.Parse(value));
                    return null;
                case "FREQ:CW":
                case "FREQ:START":
                case "FREQ:STOP": value = Hertz(arg); break;
                case "POWER": value = Power(arg); break;
                case "VERNIER": value = Int(arg, -5, 5); break;
                case "PHASE": value = Int(arg, 0, 360); break;
                case "PHASE:MODE":
                case "OUTP:STAT":
                case "CALTEMP":
                case "SWE:ENDRFO": value = OneOf(arg == "1" ? "ON" : arg == "0" ? "OFF" : arg, "ON", "OFF"); break;
                case "SPURMODE": value = Int(arg, 0, 2); break;
                case "SYSREF": value = OneOf(arg, "AUTO", "FREE", "INT", "EXT", "OFF"); break;
                case "SWE:POINTS": value = Int(arg, 2, 100000); break;
                case "SWE:DWELL": value = Int(arg, 5, 10000); break;
                case "INIT:CONT": value = Int(arg, 0, 1); break;
                case "INIT:STEPMODE": value = Int(arg, 0, 2); break;
                case "LIST:DIR": value = OneOf(arg, "UP", "DOWN"); break;
                case "SWE:MODE":
                    value = OneOf(arg, "SCAN", "LIST", "OFF");
                    if (value == "OFF") sweepRunning = false;
                    break;
                default: return "-113,Undefined header";
            }
            if (value == null) return Range();
            settings[header] = value;
            return null;
        }

        static string Range() { return "-222,Data out of range"; }

        static string OneOf(string value, params string[] allowed)
        {
            value = value.ToUpperInvariant();
            return allowed.Contains(value) ? value : null;
        }

        static string Int(string value, long min, long max)
        {
            long n;
            return long.TryParse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n) && n >= min && n <= max ? n.ToString() : null;
        }

        /// <summary>A frequency given in MHZ, or in HZ (the default), as whole Hz inside the range.</summary>
        string Hertz(string arg)
        {
            string text = arg.ToUpperInvariant();
            double scale = 1;
            if (text.EndsWith("MHZ")) { scale = 1e6; text = text.Substring(0, text.Length - 3); }
            else if (text.EndsWith("HZ")) text = text.Substring(0, text.Length - 2);
            double number;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return null;
            long hz = (long)Math.Round(number * scale);
            return hz >= minHz && hz <= maxHz ? hz.ToString() : null;
        }

        string Power(string arg)
        {
            decimal level;
            if (!decimal.TryParse(arg.Replace("dBm", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out level)) return null;
            return level >= powerMin && level <= PowerMax() ? level.ToString("0.00", CultureInfo.InvariantCulture) : null;
        }

        /// <summary>The highest level at the present frequency: less above 20 GHz on the RFS-1420.</summary>
        int PowerMax()
        {
            return Model == "RFS-1420" && long.Parse(settings["FREQ:CW"]) > 20000000000L ? 10 : 15;
        }

        string RefStatus()
        {
            switch (settings["SYSREF"])
            {
                case "FREE": return "FREE";
                case "EXT": return ExternalRefMHz == 10 ? "EXTLOCK" : "MISSING";
                case "OFF": return ExternalRefMHz == 100 ? "DIRECT100" : "MISSING";
                case "AUTO": return ExternalRefMHz == 10 ? "EXTLOCK" : "INTLOCK";
                default: return OvenCold ? "OVENCOLD" : "INTLOCK";
            }
        }

        int SweepPoints()
        {
            return settings["SWE:MODE"] == "LIST" ? list.Count : int.Parse(settings["SWE:POINTS"]);
        }

        /// <summary>INIT:IMM starts a timed sweep, or in a step mode moves on by one point.</summary>
        void Trigger()
        {
            if (settings["SWE:MODE"] == "OFF") return;
            if (settings["INIT:STEPMODE"] != "0")
            {
                if (!sweepRunning) stepIndex = 0;
                stepIndex = Math.Min(stepIndex + 1, SweepPoints());
            }
            sweepStarted = DateTime.Now;
            sweepRunning = true;
        }

        /// <summary>The point a sweep has reached: one more each dwell time, or each trigger in a step mode.</summary>
        int SweepIndex()
        {
            if (!sweepRunning) return 0;
            if (settings["INIT:STEPMODE"] != "0") return stepIndex;
            int points = Math.Max(1, SweepPoints());
            int reached = (int)((DateTime.Now - sweepStarted).TotalMilliseconds / int.Parse(settings["SWE:DWELL"]));
            if (settings["INIT:CONT"] == "1") return reached % points;
            return Math.Min(reached, points);
        }
    }
}
