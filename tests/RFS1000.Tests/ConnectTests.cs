/*
 * Connects the form to the generator stub over LAN and over serial. The Setup lines preload the
 * stub first. After connecting, the unit's identity and settings must appear on screen, and
 * disconnecting must clear them. An address where nothing listens must read nothing, and losing
 * the unit must be reported before a new search starts.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RFS1000.Tests
{
    public class ConnectTests
    {
        /// <summary>
        /// Most expected values are the stub's defaults: serial 10042, firmware V2.85, revision 8
        /// for the default model, temperature 38 and supply 5.02. The calibration date 240315 is
        /// shown as year, month name and day. The title, frequencies, power, points, dwell, mode
        /// and reference come from Setup.
        /// </summary>
        static void AssertReadFromDevice(Ui ui)
        {
            Assert.Equal("Disconnect", ui.Text("buttonConnect"));
            Assert.Equal("Serial: 10042", ui.Text("DevSNBox"));
            Assert.Equal("Model: RFS-1420", ui.Text("DevModelBox"));
            Assert.Equal("FW ver.: V2.85", ui.Text("DevFWBox"));
            Assert.Equal("HW ver.: 8", ui.Text("DevHWRevBox"));
            Assert.Equal("Calibration Date: 2024  March  15", ui.Text("DevCalDateBox"));
            Assert.Equal("Internal Temp: 38°C", ui.Text("DevTempeBox"));
            Assert.Equal("Supply Voltage: 5.02Vdc", ui.Text("DevSupplyVoltBox"));
            Assert.Equal("RFS-1000 Series User Interface - Bench A", ui.Form.Text);
            Assert.Equal(2400.0, double.Parse(ui.Text("CWFreqBox")));
            // POWER -3.5 is stored by the stub with two decimals, so it reads back as -3.50.
            Assert.Equal("-3.50", ui.Text("CWPowLvlBox"));
            Assert.Equal(1500.0, double.Parse(ui.Text("SweepStartFreqBox")));
            Assert.Equal(1600.0, double.Parse(ui.Text("SweepStopFreqBox")));
            Assert.Equal("21", ui.Text("SweepPointsBox"));
            Assert.Equal("50", ui.Text("SweepDwellBox"));
            // INIT:CONT 1 appears as the Infinite sweep mode.
            Assert.Equal("Infinite", ui.Text("comboSweepMode"));
            // SYSREF EXT with no external reference attached reports MISSING, so the ext10 label
            // is marked and the lock message shows Missing REF.
            Assert.Equal(BorderStyle.FixedSingle, ui.Get<Label>("ext10RefBttn").BorderStyle);
            Assert.Equal("Missing REF", ui.Text("lockMssg"));
        }

        /// <summary>
        /// The sweep limits are given in HZ and the CW frequency in MHZ. The stub accepts both
        /// units.
        /// </summary>
        static readonly string[] Setup = { "*UNITNAME Bench A", "FREQ:CW 2400MHZ", "POWER -3.5", "FREQ:START 1500000000HZ",
            "FREQ:STOP 1600000000HZ", "SWE:POINTS 21", "SWE:DWELL 50", "INIT:CONT 1", "SYSREF EXT" };

        [Fact]
        public void ConnectOverLanReadsTheUnitAndDisconnectClearsTheScreen()
        {
            using (Ui ui = Ui.Connected(false, Setup))
            {
                AssertReadFromDevice(ui);
                ui.Press("buttonConnect");
                Assert.Equal("Connect", ui.Text("buttonConnect"));
                Assert.Equal("Serial: ", ui.Text("DevSNBox"));
                Assert.Equal("", ui.Text("CWFreqBox"));
                Assert.Equal("", ui.Text("SweepStartFreqBox"));
                Assert.False(ui.Get<TabPage>("CWTab").Enabled);
            }
        }

        [Fact]
        public void ConnectOverSerialReadsTheUnit()
        {
            using (Ui ui = Ui.Connected(true, Setup))
            {
                AssertReadFromDevice(ui);
                Assert.True(ui.Get<System.IO.Ports.SerialPort>("connectedPort").IsOpen);
            }
        }

        [Fact]
        public void ATypedAddressWhereNothingListensReadsNothingAndTheNextSearchStillFindsTheSerialUnit()
        {
            using (Ui ui = new Ui(serial: true))
            {
                int mark = ui.Mark;
                // Nothing listens at this loopback address, so nothing must reach the stub, and
                // the connect button and monitor timer must stay idle.
                ui.Get<ComboBox>("DeviceList").Text = "127.0.0.2";
                ui.Press("buttonConnect");
                Assert.Equal("Serial: ", ui.Text("DevSNBox"));
                Assert.Empty(ui.Since(mark));
                Assert.Equal("Connect", ui.Text("buttonConnect"));
                Assert.False(ui.Get<Timer>("timerMonitor").Enabled);
                ui.Press("buttonSearch");
                Assert.Contains(ui.Get<ComboBox>("DeviceList").Items.Cast<string>(), i => i.StartsWith(ui.SerialPath));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LosingTheUnitSaysSoAndSearchesAgain(bool serial)
        {
            using (Ui ui = new Ui(serial: serial))
            {
                ui.Connect(serial ? ui.SerialPath : "127.0.0.1");
                // The server is stopped to cut the link, and OK is given as the answer to the
                // message that follows.
                ui.Server.Stop();
                ui.Answer(DialogResult.OK);
                // Over LAN the loss shows at the next command, here switching RF on.
                if (!serial) ui.Press("rfONOFF");
                // Waits up to 15000 for the loss message, then for the device list to show that no
                // device is found.
                Assert.True(ui.Pump(() => ui.Said.Count > 0, 15000));
                Assert.Contains("Lost Connection to RFS-1420 SN: 10042", ui.Said[0]);
                Assert.True(ui.Pump(() => ui.Text("DeviceList") == "No Device Found", 15000));
            }
        }
    }
}
