/*
 * Drives the CW tab of the form against the generator stub, or with no device. Each test types
 * into boxes, presses buttons or raises key, scroll and value events. It then checks three things:
 * the command lines that go out, the setting the stub holds afterwards, and what the form shows. A
 * test takes ui.Mark before a step and compares ui.Since(mark) after it, so only the lines that
 * step caused are checked. Some tests call the form's private methods or read its fields by name,
 * to test parsing, rounding and band rules in isolation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RFS1000.Tests
{
    public class CWTabTests
    {
        /// <summary>
        /// Sets the box text, then sends Return through the named key handler. The power box is
        /// driven through OnKeyDown, the other boxes through the default OnKeyUp.
        /// </summary>
        static void Enter(Ui ui, string box, string text, string on = "OnKeyUp")
        {
            ui.Get<Control>(box).Text = text;
            ui.Key(box, Keys.Return, on);
        }

        [Fact]
        public void AFrequencyInRangeIsSentAndOneOutsideIsCleared()
        {
            using (Ui ui = Ui.Connected())
            {
                int mark = ui.Mark;
                Enter(ui, "CWFreqBox", "2450.5");
                // The frequency is sent in MHz, while the stub keeps whole hertz: 2450.5 × 1e6 =
                // 2450500000.
                Assert.Equal("FREQ:CW 2450.5MHZ", ui.Since(mark).First());
                Assert.Equal("2450500000", ui.Holds("FREQ:CW"));

                mark = ui.Mark;
                // 40000.5 MHz is above the stub's 40 GHz top for the default model, so the box is
                // cleared and no line is sent.
                Enter(ui, "CWFreqBox", "40000.5");
                Assert.Equal("", ui.Text("CWFreqBox"));
                Assert.Empty(ui.Since(mark));
            }
        }

        [Fact]
        public void TheFrequencyStepsByTheStepSizeAndStopsAtTheRangesEnd()
        {
            using (Ui ui = Ui.Connected(false, "FREQ:CW 2000MHZ"))
            {
                ui.Get<TextBox>("CWStepSizeBox").Text = "10";
                int mark = ui.Mark;
                ui.Press("CWFreqUPBttn");
                ui.Key("CWFreqBox", Keys.Up);
                ui.Press("CWFreqDOWNBttn");
                ui.Key("CWFreqBox", Keys.Down);
                ui.Key("CWFreqBox", Keys.Down);
                // With a step of 10, two steps up from 2000 and three down give 2010, 2020, 2010,
                // 2000, 1990, so the buttons and the arrow keys step alike. Only FREQ:CW lines are
                // compared, because other lines may be sent between them.
                Assert.Equal(new[] { "FREQ:CW 2010MHZ", "FREQ:CW 2020MHZ", "FREQ:CW 2010MHZ", "FREQ:CW 2000MHZ", "FREQ:CW 1990MHZ" },
                    ui.Since(mark).Where(c => c.StartsWith("FREQ:CW ")));

                // From 105, a step down would reach 95, below the stub's 100 MHz floor, so the box
                // keeps 105 and nothing is sent.
                Enter(ui, "CWFreqBox", "105");
                mark = ui.Mark;
                ui.Press("CWFreqDOWNBttn");
                Assert.Equal(105.0, double.Parse(ui.Text("CWFreqBox")));
                Assert.Empty(ui.Since(mark));

                // A step size that doesn't parse, is zero or is too large is replaced by 1.0.
                foreach (string bad in new[] { "abc", "0", "2000" })
                {
                    ui.Get<TextBox>("CWStepSizeBox").Text = bad;
                    Assert.Equal("1.0", ui.Text("CWStepSizeBox"));
                }
            }
        }

        [Fact]
        public void CrossingTheBandEdgesRereadsThePowerRangeAndSetsTheBand()
        {
            using (Ui ui = Ui.Connected(false, "FREQ:CW 2400MHZ"))
            {
                // At 2400 MHz the stub's limits are -25 to 15, because PowerMax gives 15 at or
                // below 20 GHz.
                Assert.Equal(15m, ui.Get<decimal>("globalPowerLimitMax"));
                Assert.Equal(-25m, ui.Get<decimal>("globalPowerLimitMin"));
                int mark = ui.Mark;
                Enter(ui, "CWFreqBox", "25000");
                // The range is queried twice after the new frequency is sent. Above 20 GHz the
                // stub's maximum drops to 10.
                Assert.Equal(new[] { "FREQ:CW 25000MHZ", "POWER:MAX?", "POWER:MIN?", "POWER:MAX?", "POWER:MIN?" }, ui.Since(mark));
                Assert.Equal(10m, ui.Get<decimal>("globalPowerLimitMax"));
                Assert.Equal("22GHz Port", ui.Text("labelXBand"));

                Enter(ui, "CWFreqBox", "30000");
                Assert.Equal(4, ui.Get<int>("globalBandNumber"));
                Assert.Equal("40GHz Port", ui.Text("labelXBand"));

                mark = ui.Mark;
                // Moving from 30000 to 36000 triggers no range query, but going on to 37500 does,
                // so the test expects a band edge between those two.
                Enter(ui, "CWFreqBox", "36000");
                Assert.DoesNotContain("POWER:MAX?", ui.Since(mark));
                Enter(ui, "CWFreqBox", "37500");
                Assert.Contains("POWER:MAX?", ui.Since(mark));

                // Coming back to 2400 restores the 15 dBm top and band 1.
                Enter(ui, "CWFreqBox", "2400");
                Assert.Equal(15m, ui.Get<decimal>("globalPowerLimitMax"));
                Assert.Equal(1, ui.Get<int>("globalBandNumber"));
            }
        }

        [Fact]
        public void PowerIsSentRoundedWithoutTheOffsetAndSteppedWithinTheLimits()
        {
            using (Ui ui = Ui.Connected())
            {
                // A plain digit must not have its key press suppressed by the power box handler.
                KeyEventArgs digit = new KeyEventArgs(Keys.D5);
                ui.Raise("CWPowLvlBox", "OnKeyDown", digit);
                Assert.False(digit.SuppressKeyPress);
                int mark = ui.Mark;
                // -7.3 is sent and shown as -7.00.
                Enter(ui, "CWPowLvlBox", "-7.3", "OnKeyDown");
                Assert.Equal("-7.00", ui.Text("CWPowLvlBox"));
                ui.Get<NumericUpDown>("CWPowLvlStepBox").Value = 1;
                ui.Press("buttonPowerPlus");
                ui.Key("CWPowLvlBox", Keys.Up, "OnKeyDown");
                ui.Press("buttonPowerMinus");
                ui.Key("CWPowLvlBox", Keys.Down, "OnKeyDown");
                // From -7.00 with a step of 1, two steps up and two down give -6, -5, -6, -7, so
                // buttons and arrow keys behave the same.
                Assert.Equal(new[] { "POWER -7.00", "POWER -6.00", "POWER -5.00", "POWER -6.00", "POWER -7.00" }, ui.Since(mark));

                // 14.6 is sent as 15.00, the stub's top below 20 GHz, so a further step up is
                // refused and nothing is sent.
                Enter(ui, "CWPowLvlBox", "14.6", "OnKeyDown");
                Assert.Equal("15.00", ui.Holds("POWER"));
                mark = ui.Mark;
                ui.Press("buttonPowerPlus");
                Assert.Equal("15.00", ui.Text("CWPowLvlBox"));
                Assert.Empty(ui.Since(mark));

                // An offset of 2 changes only the shown level (15 + 2 = 17) and sends nothing.
                // Typing 5 afterwards sends 5 − 2 = 3.
                ui.Get<NumericUpDown>("CWPowCorrBox").Value = 2;
                Assert.Equal("17.00", ui.Text("CWPowLvlBox"));
                Assert.Empty(ui.Since(mark));
                Enter(ui, "CWPowLvlBox", "5", "OnKeyDown");
                Assert.Equal("3.00", ui.Holds("POWER"));
            }
        }

        [Fact]
        public void PowerLevelsRoundToHalfDecibelsOnTheStepGrid()
        {
            using (Ui ui = new Ui(device: false))
            {
                TextBox box = ui.Get<TextBox>("CWPowLvlBox");
                // Each pair gives the typed text and the level expected back: 2.6 to 3, 2.4 to 2,
                // 2.5 stays 2.5, -3.7 to -4.
                foreach (var pair in new[] { Tuple.Create("2.6", 3m), Tuple.Create("2.4", 2m), Tuple.Create("2.5", 2.5m), Tuple.Create("-3.7", -4m) })
                {
                    box.Text = pair.Item1;
                    Assert.True((bool)ui.Call("powerLevel_parseValue", true));
                    Assert.Equal(pair.Item2, ui.Get<decimal>("globalPowerLevel"));
                }
                // With no device, 12 still parses but is held at 9.
                box.Text = "12";
                Assert.True((bool)ui.Call("powerLevel_parseValue", true));
                Assert.Equal(9m, ui.Get<decimal>("globalPowerLevel"));
                // Text with no number fails to parse.
                box.Text = "dBm";
                Assert.False((bool)ui.Call("powerLevel_parseValue", false));

                // After the step limit is set to 1, 2.5 no longer parses.
                ui.Call("powerLevel_setStepLimit", 1f);
                box.Text = "2.5";
                Assert.False((bool)ui.Call("powerLevel_parseValue", false));
            }
        }

        [Fact]
        public void BandsAndFrequencyLimitsFollowTheModel()
        {
            using (Ui ui = new Ui(device: false))
            {
                // The model is set to the second entry of allDevices, and the band edges below are
                // those of that entry.
                ui.Set("myDevice", ui.Get<Array>("allDevices").GetValue(1));
                // 15000 is band 1 and 15000.5 band 2, so that edge belongs to the lower band.
                // Likewise 25000 is band 3 and 25000.5 band 4.
                foreach (var pair in new[] { Tuple.Create(15000.0, 1), Tuple.Create(15000.5, 2), Tuple.Create(20000.0, 2), Tuple.Create(25000.0, 3), Tuple.Create(25000.5, 4) })
                {
                    ui.Call("autoDetectBand", pair.Item1);
                    Assert.Equal(pair.Item2, ui.Get<int>("globalBandNumber"));
                }
                ui.Set("globalFreqMin", 100);
                ui.Set("globalFreqMax", 40000);
                // verifyFrequency returns the value when it is within the limits and -1 otherwise.
                // 0 comes back as 0, not -1, even though it is below the 100 MHz minimum.
                Assert.Equal(0.0, ui.Call("verifyFrequency", "0"));
                Assert.Equal(100.0, ui.Call("verifyFrequency", "100"));
                Assert.Equal(-1.0, ui.Call("verifyFrequency", "99.9"));
                Assert.Equal(-1.0, ui.Call("verifyFrequency", "40000.1"));
                Assert.Equal(-1.0, ui.Call("verifyFrequency", "fast"));
            }
        }

        [Fact]
        public void TheVernierIsShownAndSent()
        {
            // The stub is preset to VERNIER -2, and the bar must show that value after connecting.
            using (Ui ui = Ui.Connected(false, "VERNIER -2"))
            {
                TrackBar bar = ui.Get<TrackBar>("trackBarVernier");
                Assert.Equal(-2, bar.Value);
                bar.Value = 3;
                // Scroll is raised by hand because setting Value from code does not raise it in
                // WinForms.
                ui.Raise("trackBarVernier", "OnScroll", EventArgs.Empty);
                Assert.Equal("3", ui.Holds("VERNIER"));
                Assert.Equal("3", ui.Text("buttonVernier"));
            }
        }

        [Fact]
        public void PhaseModeEnablesThePhaseWhichWrapsAndStepsWithinLimits()
        {
            using (Ui ui = Ui.Connected())
            {
                NumericUpDown phase = ui.Get<NumericUpDown>("CWPhaseAdjBox");
                // The phase box stays disabled until phase mode is switched on.
                Assert.False(phase.Enabled);
                ui.Click("checkBoxPhaseMode");
                Assert.Equal("ON", ui.Holds("PHASE:MODE"));
                Assert.True(phase.Enabled);
                Assert.True(ui.Get<TextBox>("CWPhaseStepAdjBox").Enabled);

                phase.Value = 45;
                Assert.Equal("45", ui.Holds("PHASE"));
                // Values outside 0 to 360 wrap: 370 becomes 10 and -15 becomes 345, and the
                // wrapped value is what gets sent.
                phase.Value = 370;
                Assert.Equal(10m, phase.Value);
                Assert.Equal("10", ui.Holds("PHASE"));
                phase.Value = -15;
                Assert.Equal(345m, phase.Value);
                Assert.Equal("345", ui.Holds("PHASE"));

                // A valid step size becomes the phase box's Increment. 200 is refused, and the box
                // and the Increment keep 30.
                Enter(ui, "CWPhaseStepAdjBox", "30");
                Assert.Equal(30m, phase.Increment);
                Enter(ui, "CWPhaseStepAdjBox", "200");
                Assert.Equal("30", ui.Text("CWPhaseStepAdjBox"));
                Assert.Equal(30m, phase.Increment);

                ui.Click("checkBoxPhaseMode");
                Assert.Equal("OFF", ui.Holds("PHASE:MODE"));
                Assert.False(phase.Enabled);
            }
        }

        [Fact]
        public void BothRfButtonsSwitchTheOutputAndShowItsState()
        {
            using (Ui ui = Ui.Connected(false, "FREQ:CW 3000MHZ"))
            {
                int mark = ui.Mark;
                ui.Press("rfONOFF");
                // Switching on queries the state, resends the CW frequency, turns the output on
                // and queries again. POWER lines are left out of the comparison.
                Assert.Equal(new[] { "OUTP:STAT?", "FREQ:CW 3000MHZ", "OUTP:STAT ON", "OUTP:STAT?" }, ui.Since(mark).Where(c => !c.StartsWith("POWER")));
                Assert.Equal("RF ON", ui.Text("rfONOFF"));
                Assert.Equal("RF ON", ui.Text("sweepRFONOFF"));
                ui.Press("rfONOFF");
                Assert.Equal("OFF", ui.Holds("OUTP:STAT"));
                // The sweep tab's RF button switches the same output, and both buttons show the
                // same state.
                ui.Press("sweepRFONOFF");
                Assert.Equal("ON", ui.Holds("OUTP:STAT"));
                Assert.Equal("RF ON", ui.Text("rfONOFF"));
            }
        }

        [Fact]
        public void EachReferenceSourceIsSentMarkedAndItsLockShown()
        {
            using (Ui ui = Ui.Connected())
            {
                string[] labels = { "autoDetectBttn", "freeRunBttn", "internalRefBttn", "ext10RefBttn", "ext100RefBttn" };
                // The entries follow the order of labels. With no external reference attached, the
                // stub reports INTLOCK for AUTO and INT, FREE for FREE, and MISSING for EXT and
                // OFF.
                var expected = new[]
                {
                    Tuple.Create("AUTO", "Locked (INT)", Color.Green), Tuple.Create("FREE", "Free Running", Color.Yellow),
                    Tuple.Create("INT", "Locked (INT)", Color.Green), Tuple.Create("EXT", "Missing REF", Color.Red),
                    Tuple.Create("OFF", "Missing REF", Color.Red),
                };
                for (int i = 0; i < labels.Length; i++)
                {
                    ui.Click(labels[i]);
                    Assert.Equal(expected[i].Item1, ui.Holds("SYSREF"));
                    // Exactly one label, the one just clicked, may have the single-line border.
                    Assert.Equal(new[] { labels[i] }, labels.Where(l => ui.Get<Label>(l).BorderStyle == BorderStyle.FixedSingle));
                    Assert.Equal(expected[i].Item2, ui.Text("lockMssg"));
                    Assert.Equal(expected[i].Item3, ui.Get<TextBox>("RefLockStatusBox").BackColor);
                }
                // With a 10 MHz reference attached, the stub answers EXTLOCK under EXT.
                ui.Dev.ExternalRefMHz = 10;
                ui.Click("ext10RefBttn");
                Assert.Equal("Locked (EXT)", ui.Text("lockMssg"));
            }
        }
    }
}
