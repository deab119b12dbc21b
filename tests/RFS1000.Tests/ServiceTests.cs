/*
 * Checks the hidden service and factory pages, the About tab and the menu commands. The service
 * key prompt is reached by handing the form's WndProc a message carrying Form1.HOTKEY_ID. Whether
 * the page is revealed is judged by servTab being among the tab control's pages, and the count of
 * ui.Said tells how many dialogs a step raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RFS1000.Tests
{
    public class ServiceTests
    {
        /// <summary>
        /// WndProc is protected on Form, so the message is delivered by name through ui.Call
        /// instead of through the message loop.
        /// </summary>
        static void Hotkey(Ui ui)
        {
            Message hotkey = Message.Create(ui.Form.Handle, 0x0312, (IntPtr)Form1.HOTKEY_ID, IntPtr.Zero);
            ui.Call("WndProc", hotkey);
        }

        static bool ServiceShown(Ui ui)
        {
            return ui.Get<TabControl>("tabControl").TabPages.Contains(ui.Get<TabPage>("servTab"));
        }

        [Fact]
        public void TheServicePageStaysBehindItsKey()
        {
            using (Ui ui = Ui.Connected())
            {
                ui.Answer(DialogResult.Cancel);
                Hotkey(ui);
                Assert.Single(ui.Said);
                Assert.False(ServiceShown(ui));

                // The page is added by hand first so that the wrong key can be seen to hide it
                // again. The answer callback types into the prompt's single text box before OK.
                ui.Get<TabControl>("tabControl").TabPages.Add(ui.Get<TabPage>("servTab"));
                ui.Answer(DialogResult.OK, d => d.Controls.OfType<TextBox>().Single().Text = "not the key");
                Hotkey(ui);
                Assert.Equal(2, ui.Said.Count);
                Assert.False(ServiceShown(ui));

                // Here buttonConnect ends the session, and the hotkey then raises no prompt: after
                // waiting 300, only two dialogs have still been shown.
                ui.Press("buttonConnect");
                using (ui.Answer(DialogResult.Cancel))
                {
                    Hotkey(ui);
                    ui.Pump(() => false, 300);
                }
                Assert.Equal(2, ui.Said.Count);
            }
        }

        [Fact]
        public void TheServicePageBurnsDateAndSerialResetsAndSwitchesLan()
        {
            using (Ui ui = Ui.Connected())
            {
                // The burn writes the picker's date as a two-digit year, month and day, shows it
                // on the device tab with the month spelled out, and returns to devTab. The serial
                // is burned only while newSNChecked is ticked.
                ui.Get<TabControl>("tabControl").TabPages.Add(ui.Get<TabPage>("hiddenPage"));
                ui.Get<DateTimePicker>("dateTimePicker").Value = new DateTime(2025, 6, 7);
                int mark = ui.Mark;
                ui.Press("updateDeviceBttn");
                Assert.Contains("DSI-BURNDATE 250607", ui.Since(mark));
                Assert.DoesNotContain(ui.Since(mark), c => c.StartsWith("DSI-BURNSERIAL"));
                Assert.Equal("Calibration Date: 2025  June  07", ui.Text("DevCalDateBox"));
                Assert.Same(ui.Get<TabPage>("devTab"), ui.Get<TabControl>("tabControl").SelectedTab);

                // The mark is not retaken, so Since(mark) here also includes the first burn.
                ui.Get<CheckBox>("newSNChecked").Checked = true;
                ui.Get<TextBox>("currSerial").Text = "55555";
                ui.Press("updateDeviceBttn");
                Assert.Contains("DSI-BURNSERIAL 55555", ui.Since(mark));
                Assert.Equal("Serial: 55555", ui.Text("DevSNBox"));

                ui.Press("factoryReset");
                Assert.Equal("*CLEANSTATE", ui.Since(mark).Last());
                // Ticking disableLAN turns LAN off on the unit, and unticking it sends *LAN ON.
                ui.Get<CheckBox>("disableLAN").Checked = true;
                ui.Settle();
                Assert.False(ui.Dev.LanEnabled);
                ui.Get<CheckBox>("disableLAN").Checked = false;
                Assert.Equal("*LAN ON", ui.Since(mark).Last());
            }
        }

        [Fact]
        public void TheAboutTabShowsVersionAndYear()
        {
            using (Ui ui = new Ui(device: false))
            {
                Assert.EndsWith(System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Form1).Assembly.Location).FileVersion, ui.Text("currVer"));
                Assert.Equal("Copyright Solbeno Zenvotor Corp 2024 - " + DateTime.Now.Year, ui.Text("currentYear"));
            }
        }

        [Fact]
        public void TheMenuConnectsOnlyWhenConnectIsOnAndSelectsTabsAndExits()
        {
            using (Ui ui = new Ui(device: false))
            {
                // With no device the connect item leaves the button at Connect; with a device the
                // same item connects, which fills the serial label.
                ui.Get<ToolStripMenuItem>("connectToolStripMenuItem1").PerformClick();
                Assert.Equal("Connect", ui.Text("buttonConnect"));
            }
            using (Ui ui = new Ui())
            {
                TabControl tabs = ui.Get<TabControl>("tabControl");
                ui.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
                Assert.Same(ui.Get<TabPage>("aboutTab"), tabs.SelectedTab);
                ui.Get<ToolStripMenuItem>("connectToolStripMenuItem1").PerformClick();
                Assert.Equal("Serial: 10042", ui.Text("DevSNBox"));
                ui.Get<ToolStripMenuItem>("deviceInfoToolStripMenuItem").PerformClick();
                Assert.Same(ui.Get<TabPage>("devTab"), tabs.SelectedTab);
                ui.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.True(ui.Form.IsDisposed || !ui.Form.Visible);
            }
        }
    }
}
