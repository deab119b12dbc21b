/*
 * Checks the sweep tab: how scan settings are checked and sent, how scan and list sweeps start and
 * stop, how trigger choices map to commands, and the ranges the frequency, points and dwell checks
 * accept. Fill enters the four scan fields in one call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DeviceStub;
using Xunit;

namespace RFS1000.Tests
{
    public class SweepTests
    {
        /// <summary>
        /// These are the non-query commands every sweep end sends, in this order, whether the sweep
        /// ended by itself or by the toggle.
        /// </summary>
        static readonly string[] Stop = { "SWE:MODE OFF", "ABORT", "SWE:RESET" };

        static void Fill(Ui ui, string start, string stop, string points, string dwell)
        {
            ui.Get<TextBox>("SweepDwellBox").Text = dwell;
            ui.Get<TextBox>("SweepStartFreqBox").Text = start;
            ui.Get<TextBox>("SweepStopFreqBox").Text = stop;
            ui.Get<TextBox>("SweepPointsBox").Text = points;
        }

        [Fact]
        public void ScanSettingsAreSentLowerFirstAndBadFieldsAreRefused()
        {
            using (Ui ui = Ui.Connected())
            {
                // Start 2000.5 MHz is above stop 1000 MHz, so the lower value goes out as
                // FREQ:START 1000000000HZ and the higher as 2000500000HZ. LIST:DIR DOWN keeps the
                // entered direction, and the ticked statusRFOCB sends SWE:ENDRFO OFF.
                Fill(ui, "2000.5", "1000", "5", "20");
                ui.Get<CheckBox>("statusRFOCB").Checked = true;
                int mark = ui.Mark;
                ui.Press("saveScanBttn");
                Assert.Equal(new[] { "FREQ:START 1000000000HZ", "FREQ:STOP 2000500000HZ", "SWE:POINTS 5", "SWE:ENDRFO OFF",
                    "SWE:DWELL 20", "LIST:DIR DOWN", "INIT:CONT 0" }, ui.Since(mark));

                // Points of 1 and dwell of 4 are each just below what the points and dwell checks
                // accept, so each save raises the config error and sends no frequency or points.
                foreach (string[] bad in new[] { new[] { "1", "20" }, new[] { "5", "4" } })
                {
                    Fill(ui, "1000", "2000", bad[0], bad[1]);
                    mark = ui.Mark;
                    ui.Answer(DialogResult.OK);
                    ui.Press("saveScanBttn");
                    Assert.Equal("Config Errors! Please Try Again", ui.Said.Last().Split('|')[0]);
                    Assert.DoesNotContain(ui.Since(mark), c => c.StartsWith("FREQ:") || c.StartsWith("SWE:POINTS"));
                }

                // A sweep with a refused field is not started, and an empty field is refused too.
                ui.Answer(DialogResult.OK);
                ui.Press("sweepToggleBttn");
                Assert.Equal("SWEEP OFF", ui.Text("sweepToggleBttn"));
                Assert.DoesNotContain("INIT:IMM", ui.Since(mark));
                Fill(ui, "", "2000", "5", "20");
                ui.Answer(DialogResult.OK);
                ui.Press("saveScanBttn");
                // There are four dialogs in all: the two refused saves, the refused sweep start
                // and the empty start field. mark still dates from the last refused save.
                Assert.Equal(4, ui.Said.Count);
                Assert.DoesNotContain(ui.Since(mark), c => c.StartsWith("FREQ:"));
            }
        }

        [Fact]
        public void AScanSweepRunsAndEndsByItselfOrWhenPressedAgain()
        {
            using (Ui ui = Ui.Connected(false, "FREQ:START 1000000000HZ", "FREQ:STOP 1100000000HZ", "SWE:POINTS 5", "SWE:DWELL 20"))
            {
                int mark = ui.Mark;
                ui.Press("sweepToggleBttn");
                Assert.Equal("SWEEP ON", ui.Text("sweepToggleBttn"));
                Assert.True(ui.Get<ProgressBar>("sweepProgressBar").Visible);
                Assert.False(ui.Get<GroupBox>("cwFreqGroup").Enabled);
                Assert.Equal("SWE:MODE SCAN", ui.Since(mark).First());
                Assert.Equal("INIT:IMM", ui.Since(mark).Last(c => !c.EndsWith("?")));

                mark = ui.Mark;
                Assert.True(ui.Pump(() => ui.Text("sweepToggleBttn") == "SWEEP OFF"));
                Assert.Equal(Stop, ui.Since(mark).Where(c => !c.EndsWith("?")).Take(3));
                Assert.True(ui.Get<GroupBox>("cwFreqGroup").Enabled);

                // At comboSweepMode index 1 the sweep has not ended by itself after 1000, so a
                // second press stops it and sends exactly Stop.
                ui.Get<ComboBox>("comboSweepMode").SelectedIndex = 1;
                ui.Press("sweepToggleBttn");
                ui.Pump(() => false, 1000);
                Assert.Equal("SWEEP ON", ui.Text("sweepToggleBttn"));
                mark = ui.Mark;
                ui.Press("sweepToggleBttn");
                Assert.Equal("SWEEP OFF", ui.Text("sweepToggleBttn"));
                Assert.Equal(Stop, ui.Since(mark).Where(c => !c.EndsWith("?")));
            }
        }

        [Fact]
        public void EachTriggerChoiceSendsItsPairAndTheUnitsPairIsShown()
        {
            using (Ui ui = Ui.Connected(false, "TRIG:SWEEP", "INIT:STEPMODE 2"))
            {
                ComboBox box = ui.Get<ComboBox>("extTrigParam");
                // The unit's TRIG:SWEEP with STEPMODE 2 shows as index 4, and each index sends its
                // own pair. The software trigger button shows only at index 1, which is TRIG:OFF
                // with STEPMODE 1.
                Assert.Equal(4, box.SelectedIndex);
                ui.Get<TabControl>("tabControl").SelectedTab = ui.Get<TabPage>("sweepTab");
                string[][] pairs = { new[] { "TRIG:OFF", "INIT:STEPMODE 0" }, new[] { "TRIG:OFF", "INIT:STEPMODE 1" },
                    new[] { "TRIG:SWEEP", "INIT:STEPMODE 0" }, new[] { "TRIG:SWEEP", "INIT:STEPMODE 1" }, new[] { "TRIG:SWEEP", "INIT:STEPMODE 2" } };
                for (int i = 0; i < pairs.Length; i++)
                {
                    int mark = ui.Mark;
                    box.SelectedIndex = i;
                    Assert.Equal(pairs[i], ui.Since(mark));
                    Assert.Equal(i == 1, ui.Get<Button>("softTrigBttn").Visible);
                }
            }
        }

        [Fact]
        public void TheSoftwareTriggerStepsASweepWhichStopsAtItsLastPoint()
        {
            using (Ui ui = Ui.Connected(false, "SWE:POINTS 3", "SWE:DWELL 20", "TRIG:OFF", "INIT:STEPMODE 1"))
            {
                Assert.Equal(1, ui.Get<ComboBox>("extTrigParam").SelectedIndex);
                int mark = ui.Mark;
                // The trigger sends nothing before a sweep, and starting this sweep sends no
                // INIT:IMM. The three presses send one INIT:IMM each for the three points, after
                // which the sweep reads SWE:INDEX?, sends ABORT and turns itself off.
                ui.Press("softTrigBttn");
                Assert.Empty(ui.Since(mark));

                ui.Press("sweepToggleBttn");
                Assert.DoesNotContain("INIT:IMM", ui.Since(mark));
                for (int i = 0; i < 3; i++) ui.Press("softTrigBttn");
                Assert.Equal(3, ui.Since(mark).Count(c => c == "INIT:IMM"));
                Assert.True(ui.Pump(() => ui.Text("sweepToggleBttn") == "SWEEP OFF", 4000));
                Assert.Contains("SWE:INDEX?", ui.Since(mark));
                Assert.Contains("ABORT", ui.Since(mark));
            }
        }

        [Fact]
        public void SweepSettingsSavedToMemoryOutliveAReset()
        {
            using (Ui ui = Ui.Connected())
            {
                Fill(ui, "1500", "1700", "7", "30");
                ui.Answer(DialogResult.Yes);
                ui.Press("saveRAMBttn");
                // Saved with Yes, the fields survive a changed start and a reset, with frequencies
                // held in hertz: 1500 MHz becomes 1500000000.
                Assert.Equal("*SAVESTATE", ui.Since(0).Last());
                ui.Dev.Handle("FREQ:START 1000000000HZ");
                ui.Dev.Handle("*RST");
                Assert.Equal("1500000000", ui.Dev["FREQ:START"]);
                Assert.Equal("1700000000", ui.Dev["FREQ:STOP"]);
                Assert.Equal("7", ui.Dev["SWE:POINTS"]);
                Assert.Equal("30", ui.Dev["SWE:DWELL"]);
            }
        }

        [Fact]
        public void AListIsSentCheckedLoadedAndCleared()
        {
            using (Ui ui = Ui.Connected())
            {
                TextBox list = ui.Get<TextBox>("sweepFreqList");
                list.Text = "1.5G, 2400M, 100000k, 3000000000Hz";
                int mark = ui.Mark;
                ui.Press("sendList");
                // Suffixes scale the value: 1.5G gives 1500000000, 2400M gives 2400000000, and
                // 100000k gives 100000000. A bare Hz value is kept, and LIST:SIZE? then sets the
                // count to 4.
                Assert.Equal(new[] { "LIST:ADD 1500000000HZ", "LIST:ADD 2400000000HZ", "LIST:ADD 100000000HZ", "LIST:ADD 3000000000HZ", "LIST:SIZE?" }, ui.Since(mark));
                Assert.Equal("4", ui.Text("listCountBox"));

                list.Text = "1G, abc, 50G";
                mark = ui.Mark;
                ui.Answer(DialogResult.OK, times: 2);
                ui.Press("sendList");
                // Items are numbered from 1, so abc is #2 and the out-of-range 50G is #3. One bad
                // item stops the whole list, the valid 1G included, and the send button turns
                // Tomato.
                Assert.Equal(new[] { "Bad Freq #2:  abc", "Bad Freq #3:  50G" }, ui.Said.Select(t => t.Split('|')[0]));
                Assert.Empty(ui.Since(mark));
                Assert.Equal(System.Drawing.Color.Tomato, ui.Get<Button>("sendList").BackColor);

                // The refused list never reached the unit, so loading shows the earlier four
                // frequencies joined by commas.
                ui.Press("loadList");
                Assert.Equal("1500000000HZ,2400000000HZ,100000000HZ,3000000000HZ", list.Text);
                ui.Press("clearList");
                Assert.Equal(0, ui.Dev.ListCount);
                Assert.Equal("0", ui.Text("listCountBox"));
            }
        }

        [Fact]
        public void AListSweepStartsWithTheUnitsListAndNotWithAnEmptyOne()
        {
            using (Ui ui = Ui.Connected(false, "LIST:ADD 1500000000HZ", "LIST:ADD 1600000000HZ", "LIST:ADD 1700000000HZ"))
            {
                ui.Get<TabControl>("sweepTypeTab").SelectedIndex = 1;
                int mark = ui.Mark;
                ui.Press("sweepToggleBttn");
                // Starting a list sweep reads the unit's list and size before INIT:IMM, so the
                // count box shows the three seeded entries.
                Assert.Equal(new[] { "SWE:MODE LIST", "LIST?", "LIST:SIZE?" }, ui.Since(mark).Take(3));
                Assert.Equal("INIT:IMM", ui.Since(mark).Last(c => !c.EndsWith("?")));
                Assert.Equal("LIST", ui.Dev["SWE:MODE"]);
                Assert.Equal("3", ui.Text("listCountBox"));
                Assert.True(ui.Get<Button>("sweepToggleBttn").Enabled);

                ui.Press("sweepToggleBttn");
                mark = ui.Mark;
                ui.Answer(DialogResult.Yes);
                ui.Press("saveRAMBttn");
                // In list mode the save sends no start, stop or points, only end RF, dwell,
                // direction and INIT:CONT 0 before *SAVESTATE.
                Assert.Equal(new[] { "SWE:ENDRFO ON", "SWE:DWELL 100", "LIST:DIR UP", "INIT:CONT 0", "*SAVESTATE" }, ui.Since(mark));
                // With the list cleared outside the form, starting reads a size of 0, so the sweep
                // stays off and the toggle is disabled.
                ui.Dev.Handle("LIST:CLEAR");
                ui.Press("sweepToggleBttn");
                Assert.Equal("SWEEP OFF", ui.Text("sweepToggleBttn"));
                Assert.Equal("0", ui.Text("listCountBox"));
                Assert.False(ui.Get<Button>("sweepToggleBttn").Enabled);
            }
        }

        [Fact]
        public void ListItemsAndSweepFieldsAreCheckedAgainstTheirRanges()
        {
            using (Ui ui = new Ui(device: false))
            {
                // parseFreq returns hertz, or -1 for a refusal: an unknown suffix such as X, or a
                // value outside the range in force without a device, which refuses 99M and 50G.
                // Because 0 parses to 0, 0 is not its refusal value.
                foreach (var pair in new[] { Tuple.Create("1.5G", 1500000000L), Tuple.Create("2.4GHz", 2400000000L), Tuple.Create("500MHZ", 500000000L),
                    Tuple.Create("250000KHz", 250000000L), Tuple.Create("0", 0L), Tuple.Create("50G", -1L), Tuple.Create("99M", -1L), Tuple.Create("1.5X", -1L) })
                    Assert.Equal(pair.Item2, ui.Call("parseFreq", pair.Item1));

                // verifySweepFrequency takes megahertz and returns 0 for a refusal. 100 gives
                // 100000000, while 40000.5 and 99 are out of range.
                Assert.Equal(100000000L, ui.Call("verifySweepFrequency", "100"));
                Assert.Equal(0L, ui.Call("verifySweepFrequency", "40000.5"));
                Assert.Equal(0L, ui.Call("verifySweepFrequency", "99"));
                TextBox points = ui.Get<TextBox>("SweepPointsBox"), dwell = ui.Get<TextBox>("SweepDwellBox");
                // Points are accepted from 2 to 100000 and dwell from 5 to 10000. Anything else,
                // text included, returns 0.
                foreach (var pair in new[] { Tuple.Create("1", 0), Tuple.Create("2", 2), Tuple.Create("100000", 100000), Tuple.Create("100001", 0), Tuple.Create("two", 0) })
                {
                    points.Text = pair.Item1;
                    Assert.Equal(pair.Item2, ui.Call("verifySweepPoints"));
                }
                foreach (var pair in new[] { Tuple.Create("4", 0), Tuple.Create("5", 5), Tuple.Create("10000", 10000), Tuple.Create("10001", 0) })
                {
                    dwell.Text = pair.Item1;
                    Assert.Equal(pair.Item2, ui.Call("verifySweepDwell"));
                }
            }
            // The connected model's own range applies: an RFS-1220 takes 20 to 22000 MHz.
            using (Ui ui = new Ui(dev: new Generator("RFS-1220")))
            {
                ui.Connect("127.0.0.1");
                // 50M passes here although 99M failed without a device, so the connected model's
                // lower limit is in force, and 23G lies above its top.
                Assert.Equal(50000000L, ui.Call("parseFreq", "50M"));
                Assert.Equal(-1L, ui.Call("parseFreq", "23G"));
            }
        }
    }
}
