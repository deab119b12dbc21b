/*
 * Drives the device tab of the main form over a connected session and checks both what the form
 * shows and what the Generator received or now holds. Most tests take ui.Mark just before an
 * action so that ui.Since(mark) covers only what followed it. Dialog answers are queued with
 * ui.Answer before the press that raises the dialog. Strings passed to Ui.Connected set the unit's
 * state before the form reads it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DeviceStub;
using Xunit;

namespace RFS1000.Tests
{
    public class DeviceTabTests
    {
        /// <summary>
        /// Names are capped at fifteen characters. "Bench B" has seven and reaches the unit, the
        /// window caption and the label. "A name too long!" has sixteen, so its save sends no
        /// *UNITNAME and the unit keeps the first name.
        /// </summary>
        [Fact]
        public void ACustomNameIsSavedAndShownButNotOneOverFifteenCharacters()
        {
            using (Ui ui = Ui.Connected())
            {
                ui.Press("DevSetName");
                Assert.True(ui.Get<TextBox>("DevAlias").Visible);
                ui.Get<TextBox>("DevAlias").Text = "Bench B";
                ui.Press("deviceNameSaveBttn");
                ui.Settle();
                Assert.Equal("Bench B", ui.Dev.UnitName);
                Assert.Equal("RFS-1000 Series User Interface - Bench B", ui.Form.Text);
                Assert.Equal("Bench B", ui.Text("DevSetName"));

                // The mark restricts the check below to the second, over-long save.
                int mark = ui.Mark;
                ui.Press("DevSetName");
                ui.Get<TextBox>("DevAlias").Text = "A name too long!";
                ui.Press("deviceNameSaveBttn");
                Assert.DoesNotContain(ui.Since(mark), c => c.StartsWith("*UNITNAME "));
                Assert.Equal("Bench B", ui.Dev.UnitName);
            }
        }

        /// <summary>
        /// The box starts unticked because the unit began with CALTEMP OFF, and each click flips
        /// both the box and the unit's stored state.
        /// </summary>
        [Fact]
        public void TemperatureCompensationShowsAndSetsTheUnitsState()
        {
            using (Ui ui = Ui.Connected(false, "CALTEMP OFF"))
            {
                CheckBox box = ui.Get<CheckBox>("checkBoxTempCal");
                Assert.False(box.Checked);
                ui.Click("checkBoxTempCal");
                Assert.True(box.Checked);
                Assert.Equal("ON", ui.Holds("CALTEMP"));
                ui.Click("checkBoxTempCal");
                Assert.Equal("OFF", ui.Holds("CALTEMP"));
            }
        }

        [Fact]
        public void SpurModeIsShownWithoutEchoAndSavedOnlyOnYes()
        {
            using (Ui ui = Ui.Connected(false, "SPURMODE 2"))
            {
                ComboBox box = ui.Get<ComboBox>("comboBoxSpurMode");
                Assert.Equal(2, box.SelectedIndex);
                // Since(0) spans the whole session, so a single SPURMODE 2 means only the setup
                // sent it; showing the unit's mode in the box sent nothing back.
                Assert.Equal(1, ui.Since(0).Count(c => c == "SPURMODE 2"));

                int mark = ui.Mark;
                // The answer is queued before the index changes because the change itself asks
                // whether to save: Yes sends *SAVESTATE after the new mode, and No sends the mode
                // alone.
                ui.Answer(DialogResult.Yes);
                box.SelectedIndex = 1;
                Assert.Equal(new[] { "SPURMODE 1", "*SAVESTATE" }, ui.Since(mark));

                mark = ui.Mark;
                ui.Answer(DialogResult.No);
                box.SelectedIndex = 0;
                Assert.Equal(new[] { "SPURMODE 0" }, ui.Since(mark));
            }
        }

        [Fact]
        public void SavedDefaultsComeBackAfterReset()
        {
            using (Ui ui = Ui.Connected(false, "FREQ:CW 3000MHZ"))
            {
                ui.Answer(DialogResult.Yes);
                ui.Press("saveDefaultBttn");
                Assert.Contains("*SAVESTATE", ui.Since(0));
                // These commands go straight to the Generator rather than through the form, and
                // *RST then restores the 3000 MHz saved as the default, held in hertz.
                ui.Dev.Handle("FREQ:CW 5000MHZ");
                ui.Dev.Handle("*RST");
                Assert.Equal("3000000000", ui.Holds("FREQ:CW"));
            }
        }

        [Fact]
        public void ErrorsAreReadAndAnErrorRereadsTheReference()
        {
            using (Ui ui = Ui.Connected())
            {
                StatusStrip strip = ui.Get<StatusStrip>("statusStrip1");
                Color plain = strip.BackColor;
                int mark = ui.Mark;
                ui.Press("buttonErrors");
                Assert.Equal(new[] { "SYST:ERR?" }, ui.Since(mark));
                Assert.True(strip.BackColor == plain || strip.BackColor.IsEmpty);

                // An unknown header makes the unit queue an error. Reading it also rereads the
                // reference and its status, and keeps the reported code and text in
                // lastErrorMessage.
                ui.Dev.Handle("NOT:A:COMMAND");
                mark = ui.Mark;
                ui.Press("buttonErrors");
                Assert.Equal(new[] { "SYST:ERR?", "SYSREF?", "SYSREF STATUS?" }, ui.Since(mark));
                Assert.Equal("-113,Undefined header", ui.Get<string>("lastErrorMessage"));
            }
        }

        [Fact]
        public void TheCommandBoxSendsValidCommands()
        {
            using (Ui ui = Ui.Connected())
            {
                ComboBox box = ui.Get<ComboBox>("DeviceCommand");
                box.Text = "OUTP:STAT ON";
                ui.Key("DeviceCommand", Keys.Return);
                Assert.Equal("ON", ui.Holds("OUTP:STAT"));
                Assert.Equal("", box.Text);
                box.Text = "VERNIER 2";
                ui.Press("buttonSendCom");
                Assert.Equal("2", ui.Holds("VERNIER"));

                int mark = ui.Mark;
                // A one-character command and a 32-character command both fall outside the lengths
                // the box accepts, so neither is sent.
                foreach (string tooShortOrLong in new[] { "X", "FREQ:CW 1000000000HZ;POWER 1.00;" })
                {
                    box.Text = tooShortOrLong;
                    ui.Press("buttonSendCom");
                }
                Assert.Empty(ui.Since(mark));
            }
        }

        [Fact]
        public void ResetFromTheCommandBoxResetsTheUnitAndTheScreen()
        {
            using (Ui ui = Ui.Connected(false, "FREQ:CW 3000MHZ", "*SAVESTATE", "FREQ:CW 4000MHZ"))
            {
                ui.Get<ComboBox>("DeviceCommand").Text = "*RST";
                ui.Answer(DialogResult.OK);
                ui.Press("buttonSendCom");
                Assert.Equal("3000000000", ui.Holds("FREQ:CW"));
                // The reset also drops the session: exactly one dialog reports the lost
                // connection, the button reads Connect again, the CW field is cleared and the LAN
                // unit is listed.
                Assert.Contains("Lost Connection", ui.Said.Single());
                Assert.Equal("Connect", ui.Text("buttonConnect"));
                Assert.Equal("", ui.Text("CWFreqBox"));
                Assert.Equal("127.0.0.1  Model:RFS-1420  SN:10042", ui.Text("DeviceList"));
            }
        }

        [Fact]
        public void HealthIsReadOnClickAndABadSupplyTurnsRed()
        {
            using (Ui ui = Ui.Connected())
            {
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                ui.Dev.TemperatureC = 51;
                ui.Raise("DevTempeBox", "OnMouseClick", click);
                Assert.Equal("Internal Temp: 51°C", ui.Text("DevTempeBox"));
                // 5.60 and 4.40 lie 0.6 V either side of 5.00. Both turn the label red, and 5.00
                // clears the red.
                ui.Dev.SupplyVolts = "5.60";
                ui.Raise("DevSupplyVoltBox", "OnMouseClick", click);
                Assert.Equal("Supply Voltage: 5.60Vdc", ui.Text("DevSupplyVoltBox"));
                Assert.Equal(Color.Red, ui.Get<Label>("DevSupplyVoltBox").BackColor);
                ui.Dev.SupplyVolts = "4.40";
                ui.Raise("DevSupplyVoltBox", "OnMouseClick", click);
                Assert.Equal(Color.Red, ui.Get<Label>("DevSupplyVoltBox").BackColor);
                ui.Dev.SupplyVolts = "5.00";
                ui.Raise("DevSupplyVoltBox", "OnMouseClick", click);
                Assert.NotEqual(Color.Red, ui.Get<Label>("DevSupplyVoltBox").BackColor);
            }
        }

        [Fact]
        public void OverSerialTheMonitorPollsHealthButNotDuringASweep()
        {
            Generator dev = new Generator { OvenCold = true };
            using (Ui ui = new Ui(serial: true, dev: dev))
            {
                ui.Connect(ui.SerialPath);
                int mark = ui.Mark;
                // Over serial the monitor polls on its own, and its first round is voltage,
                // temperature, the reference cold check, then errors.
                ui.Pump(() => ui.Since(mark).Contains("*ERR?"), 3000);
                Assert.Equal(new[] { "*SYSVOLTS?", "*TEMPC?", "SYSREF COLD?", "*ERR?" }, ui.Since(mark).Take(4));

                // Setting SweepisON makes the form behave as if sweeping. The 300 wait, with a
                // condition that never holds, lets a poll already under way finish before the new
                // mark.
                ui.Set("SweepisON", true);
                ui.Pump(() => false, 300);
                mark = ui.Mark;
                // While sweeping, the monitor still reaches *ERR? but skips voltage and
                // temperature.
                Assert.True(ui.Pump(() => ui.Since(mark).Contains("*ERR?"), 3000));
                Assert.DoesNotContain("*SYSVOLTS?", ui.Since(mark));
                Assert.DoesNotContain("*TEMPC?", ui.Since(mark));
            }
        }
    }
}
