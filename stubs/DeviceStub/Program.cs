// Stand-in for an RFS-1000 series RF signal generator, run on its own:
//   mono DeviceStub.exe [--model RFS-1220] [--serial /dev/ttyUSB0]
// It serves LAN on 127.0.0.1 and, with --serial, a pseudo-terminal linked at that path, and
// writes each command it receives to standard output. It ends on Ctrl+C or SIGTERM.
using System;
using Mono.Unix;
using Mono.Unix.Native;

namespace DeviceStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            string model = "RFS-1420", serial = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--model") model = args[i + 1];
                else if (args[i] == "--serial") serial = args[i + 1];
            }
            DeviceServer server = new DeviceServer(new Generator(model) { Log = Console.Out }, serial);
            server.Start();
            Console.WriteLine("Stand-in " + model + " on 127.0.0.1" + (serial != null ? " and " + serial : ""));
            UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
            server.Stop();
        }
    }
}
