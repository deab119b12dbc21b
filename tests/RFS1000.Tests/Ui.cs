using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFS1000.Tests
{
    /// <summary>
    /// Starts the program as its own start does (a shown Form1), optionally with the stand-in
    /// generator running, and reaches Form1's private members by name.
    /// </summary>
    sealed class Ui : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Form1 Form;
        public readonly Generator Dev;
        public readonly DeviceServer Server;
        public readonly string SerialPath;
        /// <summary>Texts of the message boxes that Answer closed.</summary>
        public readonly List<string> Said = new List<string>();

        public Ui(bool device = true, bool serial = false, Generator dev = null)
        {
            // Discovery goes to this machine only, never to the broadcast address.
            Type settings = typeof(Form1).Assembly.GetType("RFS1000.Properties.Settings");
            object defaults = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("Item", new[] { typeof(string) }).SetValue(defaults, "127.0.0.1", new object[] { "DiscoveryAddress" });
            if (device)
            {
                Dev = dev ?? new Generator();
                if (serial) SerialPath = Enumerable.Range(0, 100).Select(n => "/dev/ttyUSB" + n).First(p => !File.Exists(p));
                Server = new DeviceServer(Dev, SerialPath);
                Server.Start();
            }
            try
            {
                Form = new Form1();
                Form.Show();
                Application.DoEvents();
            }
            catch
            {
                if (Server != null) Server.Stop();
                throw;
            }
        }

        /// <summary>The program connected over LAN (or serial) to a stand-in given these commands first.</summary>
        public static Ui Connected(bool serial = false, params string[] setup)
        {
            Generator dev = new Generator();
            foreach (string cmd in setup) dev.Handle(cmd);
            Ui ui = new Ui(serial: serial, dev: dev);
            ui.Connect(serial ? ui.SerialPath : "127.0.0.1");
            return ui;
        }

        public T Get<T>(string name) { return (T)typeof(Form1).GetField(name, Any).GetValue(Form); }

        public void Set(string name, object value) { typeof(Form1).GetField(name, Any).SetValue(Form, value); }

        public object Call(string name, params object[] args)
        {
            try { return typeof(Form1).GetMethod(name, Any).Invoke(Form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Raises an event of a control through its protected On... method.</summary>
        public void Raise(string control, string on, EventArgs e)
        {
            Control c = Get<Control>(control);
            c.GetType().GetMethod(on, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public void Click(string control) { Raise(control, "OnClick", EventArgs.Empty); }

        /// <summary>Clicks a button as a user does: its tab is brought to the front first.</summary>
        public void Press(string button)
        {
            Button b = Get<Button>(button);
            for (Control c = b; c.Parent != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            b.PerformClick();
        }

        public void Key(string control, Keys key, string on = "OnKeyUp") { Raise(control, on, new KeyEventArgs(key)); }

        public string Text(string control) { return Get<Control>(control).Text; }

        /// <summary>Connects to the first listed unit whose entry starts with the given text.</summary>
        public void Connect(string entry = "127.0.0.1")
        {
            ComboBox list = Get<ComboBox>("DeviceList");
            list.SelectedItem = list.Items.Cast<string>().First(i => i.StartsWith(entry));
            Press("buttonConnect");
        }

        /// <summary>Closes the next modal dialog (a MessageBox or prompt) with the given result,
        /// from a timer that the dialog's own loop runs.</summary>
        public System.Windows.Forms.Timer Answer(DialogResult result, Action<Form> fill = null, int times = 1)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.DialogResult == DialogResult.None);
                if (dialog == null) return;
                if (--times == 0) timer.Stop();
                Said.Add(string.Join("|", dialog.GetType().GetFields(Any).Select(f => f.GetValue(dialog) as string).Where(t => t != null)));
                if (fill != null) fill(dialog);
                dialog.DialogResult = result;
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the message loop until the condition holds or the time runs out.</summary>
        public bool Pump(Func<bool> until, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>Waits until the stand-in has heard nothing new for a moment: what the program
        /// wrote without waiting for a reply has then been handled.</summary>
        public void Settle()
        {
            int seen = -1;
            for (int i = 0; i < 40 && seen != Heard; i++)
            {
                seen = Heard;
                Thread.Sleep(150);
            }
        }

        /// <summary>The commands the stand-in received since the given count.</summary>
        public List<string> Since(int mark)
        {
            Settle();
            lock (Dev.Gate) return Dev.Received.Skip(mark).ToList();
        }

        /// <summary>What the stand-in holds for a setting, once it has handled what was sent.</summary>
        public string Holds(string key)
        {
            Settle();
            return Dev[key];
        }

        int Heard { get { lock (Dev.Gate) return Dev.Received.Count; } }

        /// <summary>How many commands the stand-in has handled, once it has handled what was sent.</summary>
        public int Mark { get { Settle(); return Heard; } }

        public void Dispose()
        {
            Form.Dispose();
            if (Server != null) Server.Stop();
        }
    }
}
