// Stand-in for the links of an RFS-1000 series generator: it answers the UDP discovery probe on
// 127.0.0.1:30718, serves the text commands on TCP 127.0.0.1:10001, connection after connection,
// and, when given a path such as /dev/ttyUSB0, serves them on a pseudo-terminal linked there, as a
// USB serial port would.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DeviceStub
{
    public class DeviceServer : IDisposable
    {
        public const int TcpPort = 10001;
        public const int DiscoveryPort = 30718;

        public readonly Generator Device;
        readonly string serialPath;
        UdpClient discovery;
        TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        int master = -1, slave = -1;
        volatile bool running;

        public DeviceServer(Generator device, string serialPath = null)
        {
            Device = device;
            this.serialPath = serialPath;
        }

        public void Start()
        {
            running = true;
            discovery = new UdpClient();
            discovery.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            discovery.Client.Bind(new IPEndPoint(IPAddress.Loopback, DiscoveryPort));
            listener = new TcpListener(IPAddress.Loopback, TcpPort);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Run(AnswerDiscovery);
            Run(AcceptClients);
            if (serialPath != null) OpenSerial();
        }

        static void Run(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        void AnswerDiscovery()
        {
            try
            {
                while (running)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    discovery.Receive(ref sender);
                    byte[] answer = { 0, 0, 0, 0xF7 };
                    discovery.Send(answer, answer.Length, sender);
                }
            }
            catch (Exception) { }
        }

        void AcceptClients()
        {
            try
            {
                while (running)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    Run(() => Serve(client));
                }
            }
            catch (Exception) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[4096];
                StringBuilder pending = new StringBuilder();
                int count;
                while (running && (count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (byte[] reply in Lines(pending, buffer, count))
                        stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { }
            client.Close();
            lock (clients) clients.Remove(client);
        }

        /// <summary>Adds what arrived to the pending text and answers each whole line in it.</summary>
        IEnumerable<byte[]> Lines(StringBuilder pending, byte[] buffer, int count)
        {
            pending.Append(Encoding.ASCII.GetString(buffer, 0, count));
            string text = pending.ToString();
            int end;
            while ((end = text.IndexOf('\n')) >= 0)
            {
                string line = text.Substring(0, end).Replace("\r", "");
                text = text.Substring(end + 1);
                if (line.Trim().Length == 0) continue;
                string reply = Device.Handle(line);
                if (reply != null) yield return Encoding.ASCII.GetBytes(reply + "\n");
            }
            pending.Clear().Append(text);
        }

        // The pseudo-terminal: the program opens the slave side through the link, this side reads
        // and writes the master. The slave is held open here so that it outlives the program's
        // closes and reopens.
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(ref PollFd fds, UIntPtr count, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);

        struct PollFd { public int fd; public short events; public short revents; }

        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

        void OpenSerial()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new InvalidOperationException("no pseudo-terminal: " + Marshal.GetLastWin32Error());
            string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(slaveName, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            unlink(serialPath);
            if (symlink(slaveName, serialPath) != 0)
                throw new InvalidOperationException("cannot link " + serialPath + ": " + Marshal.GetLastWin32Error());
            Run(ServeSerial);
        }

        void ServeSerial()
        {
            byte[] buffer = new byte[4096];
            StringBuilder pending = new StringBuilder();
            PollFd ready = new PollFd { fd = master, events = POLLIN };
            while (running)
            {
                ready.revents = 0;
                if (poll(ref ready, (UIntPtr)1, 100) <= 0 || (ready.revents & POLLIN) == 0) continue;
                int count = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (count <= 0) continue;
                foreach (byte[] reply in Lines(pending, buffer, count))
                    write(master, reply, (IntPtr)reply.Length);
            }
        }

        public void Stop()
        {
            if (!running) return;
            running = false;
            discovery.Close();
            listener.Stop();
            lock (clients) foreach (TcpClient client in clients) client.Close();
            if (serialPath != null)
            {
                unlink(serialPath);
                Thread.Sleep(150);
                close(slave);
                close(master);
            }
        }

        public void Dispose() { Stop(); }
    }
}
