/*
 * Drives the unit's sweep, list, CW frequency, phase, power, reference-clock and connection
 * controls from form events, sending each setting as a text command through sendCmd. A sweep is
 * started by toggleSweep: it puts the unit into list or scan mode, calls sweepCalculate, then
 * updateRAM parses the sweep boxes into the shared fields sweepStartHz, sweepStopHz, sweepPoints
 * and sweepDwell, and sweepSetSave sends them before sweepStart runs. SweepisON, globalSystemMode
 * and globalSweepIndex are shared with timerMonitor_Tick, which polls the unit and ends a manual
 * single sweep at its last point. The initializing flag stops change handlers from sending
 * commands while settings are loaded during connection. List entries are checked by parseFreq and
 * uploaded one LIST:ADD at a time, with a pause after each.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;

using System.IO.Ports;
using System.Threading;
using System.Diagnostics;

namespace RFS1000
{
    public partial class Form1 : Form
    {
        #region SWEEP

        /// <summary>
        /// Turns the unit's sweep off in three commands (mode off, abort, reset) and then records
        /// locally that no sweep is active. toggleSweep clears SweepisON itself before calling
        /// this.
        /// </summary>
        private void sweepStop()
        {
            sendCmd("SWE:MODE OFF");
            sendCmd("ABORT");
            sendCmd("SWE:RESET");
            setSweepingIsActive(false);
        }

        /// <summary>
        /// Returns an estimated sweep time in milliseconds: the dwell per point plus 4 ms of
        /// settling per point. For example, 100 points with a 10 ms dwell give 1.0 s plus 0.4 s,
        /// and 1400 is returned.
        /// </summary>
        private int sweepTimeEstimate()
        {
            float totalTime = (sweepPoints * sweepDwell) * 0.001f; // from ms to s
            float deadTime = (sweepPoints * 0.004f); // Estimated PLL settle time

            return (int)((totalTime + deadTime) * 1000);
        }
        #endregion

        #region KEYS
        /// <summary>
        /// Moves the CW frequency down one step on any key event it is wired to, because the key
        /// code is not checked. CWUp does the same upward.
        /// </summary>
        private void CWDown(object sender, KeyEventArgs e)
        {
            freqStepper(-1);
        }
        private void CWUp(object sender, KeyEventArgs e)
        {
            freqStepper(1);
        }
        #endregion

        /// <summary>
        /// True means a sweep is running. The sweep settings and the CW frequency, phase and power
        /// groups are locked, and the progress bar is shown in Marquee style, so it shows activity
        /// rather than progress. False reverses all of this.
        /// </summary>
        private void toggleSweepTab(Boolean stat)
        {
            extTrigParam.Enabled = !stat;
            SweepDwellBox.Enabled = !stat;
            comboSweepMode.Enabled = !stat;
            sweepProgressBar.Style = ProgressBarStyle.Marquee;
            sweepProgressBar.Visible = stat;
            sweepProgressBar.Enabled = stat;
            cwFreqGroup.Enabled = !stat;
            CWPhaseGroup.Enabled = !stat;
            cwPowGroup.Enabled = !stat;
        }

        /// <summary>
        /// Only list mode is checked. There the unit's point count in listCountBox must be above 1,
        /// and text that does not parse counts as 0 and fails. Every other mode passes.
        /// </summary>
        private Boolean listModeIsReady()
        {
            // Reads the count from listCountBox, not from the unit. requestUnitListCount is what
            // writes the unit's list size into that box.
            if (globalSystemMode == SYSTEM_MODE_LIST)
            {
                int i = 0;
                int.TryParse(listCountBox.Text, out i);
                if (i <= 1)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Recalculates the sweep values when the direction changes. The initializing guard keeps
        /// programmatic changes made while connecting from triggering a recalculation.
        /// </summary>
        private void sweepDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initializing) sweepCalculate();
        }

        /// <summary>
        /// Same as the direction handler, for the sweep mode combo.
        /// </summary>
        private void comboSweepMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initializing) sweepCalculate();
        }

        /// <summary>
        /// Checks the fields last parsed by updateRAM, not the text boxes. Both frequencies must be
        /// positive, there must be at least 2 points, the dwell must be at least 5 (milliseconds,
        /// going by sweepTimeEstimate), and the continuous flag must be non-negative.
        /// </summary>
        private Boolean sweepScanChecker()
        {
            return ((sweepStartHz > 0) &&
                (sweepStopHz > 0) &&
                (sweepPoints > 1) &&
                (sweepDwell >= 5) &&
                (sweepContinuous >= 0));

        }

        /// <summary>
        /// On the scan tab (index 0), the start and stop frequencies in Hz and the point count are
        /// validated and sent. For example, sweepStartHz 100000000 goes out as "FREQ:START
        /// 100000000HZ". A failed check shows a message and returns before anything else is sent.
        /// On the list tab these commands are skipped. The end-of-sweep RF setting is then sent in
        /// every remaining case, and dwell, direction and continuous mode only when their ranges
        /// hold. True is returned only when that last block is sent.
        /// </summary>
        private Boolean sweepSetSave()
        {
            if (sweepTypeTab.SelectedIndex == 0)
            {

                if (sweepScanChecker())
                {
                    sendCmd("FREQ:START " + sweepStartHz.ToString() + "HZ");
                    sendCmd("FREQ:STOP " + sweepStopHz.ToString() + "HZ");
                    sendCmd("SWE:POINTS " + sweepPoints.ToString());
                }
                else
                {
                    MessageBox.Show("Config Errors! Please Try Again");
                    return false;
                }
            }


            // A checked statusRFOCB sends ENDRFO OFF and an unchecked one sends ON, so the box's
            // state is the opposite of the command argument.
            if (statusRFOCB.Checked)
            {
                sendCmd("SWE:ENDRFO OFF");
            }
            else
            {
                sendCmd("SWE:ENDRFO ON");
            }


            // The dwell and continuous tests are repeated here so that the list tab, which never
            // called sweepScanChecker, is still held to them.
            if ((sweepDwell >= 5) && (sweepContinuous >= 0))
            {
                sendCmd("SWE:DWELL " + sweepDwell.ToString());
                sendCmd("LIST:DIR " + sweepDirection);
                sendCmd("INIT:CONT " + sweepContinuous.ToString());

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Turns the sweep boxes, entered in MHz, into Hz fields and then hands off to
        /// sweepSetSave. For example, a start of "2000" and a stop of "1000" become start
        /// 1000000000 and stop 2000000000 with direction DOWN, so start is never above stop when
        /// the values are sent.
        /// </summary>
        private Boolean updateRAM()
        {
            try
            {
                // The long cast drops fractional hertz. For example, 915.5 gives 915500000, and
                // 0.0000005 gives 0.
                sweepStartHz = (long)(System.Convert.ToDouble(SweepStartFreqBox.Text) * 1000000);
                sweepStopHz = (long)(System.Convert.ToDouble(SweepStopFreqBox.Text) * 1000000);
                // Equal start and stop count as an upward sweep.
                if (sweepStartHz > sweepStopHz)
                {
                    sweepDirection = "DOWN";

                    //Swap
                    long temp = sweepStartHz;
                    sweepStartHz = sweepStopHz;
                    sweepStopHz = temp;
                }
                else
                {
                    sweepDirection = "UP";
                }

                // Convert.ToInt16 throws on non-numeric text or values outside the Int16 range,
                // and Convert.ToDouble above on non-numeric text: nothing is sent and the user is
                // told. Counts below 1 are forced to 2.
                sweepPoints = System.Convert.ToInt16(SweepPointsBox.Text);
                if (sweepPoints < 1)
                    sweepPoints = 2;


                // The dwell is not range-checked here; sweepSetSave rejects values below 5.
                sweepDwell = System.Convert.ToInt16(SweepDwellBox.Text);
            }
            catch (Exception e)
            {
                MessageBox.Show("Config Errors! Please Try Again");
                return false;
            }

            // Reached only when every box has parsed, so sweepSetSave always works from values
            // taken from this call.
            return sweepSetSave();
        }
        /// <summary>
        /// Scan mode needs only valid scan values. Any other mode needs no sweep running and a ready
        /// list.
        /// </summary>
        private Boolean saveChecker()
        {

            if (globalSystemMode == SYSTEM_MODE_SCAN)
            {
                if (sweepScanChecker())
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                if ((!getSweepingIsActive()) && (listModeIsReady()))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Shows one RF state on both RF buttons, the CW-tab button and the sweep-tab button. Each
        /// button's text and colour show the state, and its tooltip names the action a click would
        /// take.
        /// </summary>
        private void toggleRFBttnColors(Boolean currStatus)
        {
            if (!currStatus)
            {
                rfONOFF.Text = "RF OFF";
                rfONOFF.BackColor = Color.Red;
                sweepRFONOFF.Text = "RF OFF";
                sweepRFONOFF.BackColor = Color.Red;
                toolTip1.SetToolTip(this.rfONOFF, "Enable RF");
                toolTip1.SetToolTip(this.sweepRFONOFF, "Enable RF");
            }
            else
            {
                rfONOFF.Text = "RF ON";
                rfONOFF.BackColor = Color.Chartreuse;
                sweepRFONOFF.Text = "RF ON";
                sweepRFONOFF.BackColor = Color.Chartreuse;
                toolTip1.SetToolTip(this.rfONOFF, "Disable RF");
                toolTip1.SetToolTip(this.sweepRFONOFF, "Disable RF");

            }
        }
        /// <summary>
        /// Asks the unit for its RF state and sends the opposite. Before switching on, the current
        /// CW frequency is sent, so the output starts at the box's frequency. The buttons are then
        /// recoloured from a fresh RFStatus query, not from the assumed new state. An exception
        /// skips the remaining steps and shows no message.
        /// </summary>
        private void toggleRF()
        {
            try
            {
                if (!RFStatus())
                {
                    checkAndSendFreq();
                    sendCmd("OUTP:STAT ON");
                }
                else
                {
                    sendCmd("OUTP:STAT OFF");
                }
                sweAndRFToggle(false);

                pause(5);


                toggleRFBttnColors(RFStatus());

                sweAndRFToggle(true);

            }
            catch (Exception e)
            {

            }

        }
        /// <summary>
        /// A reply of "OFF" or "0" means the sweep is off. Any other reply counts as on. SweepisON
        /// is updated to match and returned.
        /// </summary>
        private Boolean sweepStatus()
        {
            String mystring = sendCmd("SWE:MODE?");

            if ((mystring.Equals("OFF")) || (mystring.Equals("0")))
            {
                SweepisON = false;
            }
            else
            {
                SweepisON = true;
            }

            return SweepisON;
        }
        /// <summary>
        /// Reads the unit's list size into listCountBox and enables the sweep button only when the
        /// size is above 1. A reply that does not parse is shown as 0 and disables the button. An
        /// empty reply leaves the box and the button unchanged and returns 0.
        /// </summary>
        private int requestUnitListCount()
        {
            int returnVal = 0;
            try
            {
                string temp = sendCmd("LIST:SIZE?");
                if (temp.Length > 0)
                {

                    int.TryParse(temp, out returnVal);
                    listCountBox.Text = returnVal.ToString();

                    if (returnVal > 1)
                    {
                        sweepTimeEstimate();
                        sweepToggleBttn.Enabled = true;
                    }
                    else
                    {
                        sweepToggleBttn.Enabled = false;
                    }
                }
            }
            catch (Exception e) { }
            return returnVal;
        }
        /// <summary>
        /// Shows the unit's list text. An empty reply keeps whatever the box already holds.
        /// </summary>
        private void requestUnitList()
        {
            string listtemp = sendCmd("LIST?");
            if (listtemp.Length > 0)
            {
                sweepFreqList.Text = listtemp;
            }
        }
        /// <summary>
        /// Strips a unit suffix and scales the number: k, K, kHz or e3 by 1000; M, m, MHz or e6 by
        /// 1000000; G, g or GHz by 1000000000. A bare Hz, H or h is removed with a scale of 1. For
        /// example, "500kHz" loses the "k" in the first branch, leaving "500Hz". The last branch
        /// removes "Hz", and 500 × 1000 gives 500000.
        /// </summary>
        private long parseFreq(string myFreq)
        {
            long returnVal = -1, staticFreq = 1;
            double dLongFreq;
            if (myFreq.EndsWith("KHZ") || myFreq.EndsWith("K") || myFreq.EndsWith("KHz") || myFreq.EndsWith("kHz") || myFreq.EndsWith("khz") || myFreq.EndsWith("k")|| myFreq.EndsWith("e3"))
            {
                myFreq = myFreq.Replace("KHZ", "").Replace("K", "").Replace("KHz", "").Replace("khz", "").Replace("k", "").Replace("e3", "");
                staticFreq = 1000;
            }

            if (myFreq.EndsWith("MHZ") || myFreq.EndsWith("M") || myFreq.EndsWith("MHz") || myFreq.EndsWith("mhz") || myFreq.EndsWith("m") || myFreq.EndsWith("e6"))
            {
                myFreq = myFreq.Replace("MHZ", "").Replace("M", "").Replace("MHz", "").Replace("mhz", "").Replace("m", "").Replace("e6", "");
                staticFreq = 1000 * 1000;
            }

            if (myFreq.EndsWith("GHZ") || myFreq.EndsWith("G") || myFreq.EndsWith("GHz") || myFreq.EndsWith("ghz") || myFreq.EndsWith("g") || myFreq.EndsWith("e6"))
            {
                myFreq = myFreq.Replace("GHZ", "").Replace("G", "").Replace("GHz", "").Replace("ghz", "").Replace("g", "").Replace("e9", "");
                staticFreq = 1000 * 1000 * 1000;
            }

            if (myFreq.EndsWith("HZ") || myFreq.EndsWith("Hz") || myFreq.EndsWith("hz") || myFreq.EndsWith("H") || myFreq.EndsWith("h"))
            {
                myFreq = myFreq.Replace("HZ", "").Replace("Hz", "").Replace("hz", "").Replace("H", "").Replace("h", "");
            }

            // The rounded result is accepted if it is 0, or if its whole-MHz part lies within the
            // device's min and max list entries for globalDeviceIndex. The division is integer, so
            // 500000 Hz is compared as 0 MHz and 2400500000 Hz as 2400. Everything else returns
            // -1.
            if (double.TryParse(myFreq, out dLongFreq))
            {
                dLongFreq = dLongFreq * staticFreq;
                returnVal = (long)Math.Round(dLongFreq);
                if ((returnVal == 0) || (((returnVal / 1000000) <= deviceMaxFreqList[globalDeviceIndex]) && ((returnVal / 1000000) >= deviceMinFreqList[globalDeviceIndex])))
                {
                    return returnVal;
                }

            }

            return -1;
        }
        /// <summary>
        /// Text shorter than 3 characters returns false without sending anything. Otherwise CR, LF
        /// and spaces are removed, one trailing comma is dropped, and the text is split on commas.
        /// For example, "100M, 200M," becomes "100M" and "200M" and is sent as LIST:ADD 100000000HZ
        /// and LIST:ADD 200000000HZ. No LIST:CLEAR is sent here, so entries are appended to
        /// whatever the unit already holds.
        /// </summary>
        private Boolean scanListSavePoints()
        {
            Boolean returnVal = true;

            if (sweepFreqList.Text.Length >= 3)
            {
                returnVal = true;
                string mylist = sweepFreqList.Text;
                mylist = mylist.Replace("\r", "").Replace("\n", "").Replace(" ", "");
                if (mylist.EndsWith(","))
                {
                    mylist = mylist.Remove(mylist.Length - 1, 1);
                }

                char[] delimit = { ',' };
                string[] mylistsplit = mylist.Split(delimit);

                // Every item is checked before any is sent, and each bad item gets its own
                // message. For example, "1M,,2M" reports an invalid item #2 and nothing is
                // uploaded.
                for (int i = 0; i < mylistsplit.Length; i++)
                {

                    if ((mylistsplit[i].Length < 1) || (mylistsplit[i].Length > 15))
                    {
                        MessageBox.Show("Invalid Item #" + (i + 1).ToString() + ":  " + mylistsplit[i]);
                        returnVal = false;
                    }
                    else if (parseFreq(mylistsplit[i]) < 0)
                    {
                        MessageBox.Show("Bad Freq #" + (i + 1).ToString() + ":  " + mylistsplit[i]);
                        returnVal = false;
                    }
                }

                if (returnVal)
                {
                    // More than 100 items only triggers a warning; every item is still sent.
                    if (mylistsplit.Length > 100)
                    {
                        MessageBox.Show("Too many items! Some might be lost!");
                    }
                    // Each item is parsed again for sending. The pause after each LIST:ADD is 30
                    // ms over TCP and COMMAND_DELAY_LISTADD over serial.
                    for (int i = 0; i < mylistsplit.Length; i++)
                    {
                        sendCmd("LIST:ADD " + parseFreq(mylistsplit[i]).ToString() + "HZ");
                        if (globalIsTCPlink)
                        {
                            Thread.Sleep(30);
                        }
                        else
                        {
                            Thread.Sleep(COMMAND_DELAY_LISTADD);
                        }
                    }
                    return true;
                }

            }
            else
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Removes the border from all five reference-source buttons, so none is marked.
        /// </summary>
        private void defaultRef()
        {
            freeRunBttn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            internalRefBttn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ext10RefBttn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ext100RefBttn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            autoDetectBttn.BorderStyle = System.Windows.Forms.BorderStyle.None;

        }
        /// <summary>
        /// Each trigger choice maps to a trigger and step-mode pair: 0 is off with step mode 0, 1
        /// is off with step mode 1, 2 is sweep trigger with 0, 3 with 1, and 4 with 2. Other
        /// indexes send nothing. During initializing no command is sent, but the button text and
        /// the soft-trigger button's visibility are still updated. The soft-trigger button shows
        /// only for index 1.
        /// </summary>
        private void extTrigParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            softTrigBttn.Visible = false;
            sweepToggleBttn.Text = "SWEEP OFF";
            if (!initializing)
            {
                switch (extTrigParam.SelectedIndex)
                {
                    case 0:
                        sendCmd("TRIG:OFF");
                        sendCmd("INIT:STEPMODE 0");
                        break;
                    case 1:
                        sendCmd("TRIG:OFF");
                        sendCmd("INIT:STEPMODE 1");
                        break;
                    case 2:
                        sendCmd("TRIG:SWEEP");
                        sendCmd("INIT:STEPMODE 0");
                        break;
                    case 3:
                        sendCmd("TRIG:SWEEP");
                        sendCmd("INIT:STEPMODE 1");
                        break;
                    case 4:
                        sendCmd("TRIG:SWEEP");
                        sendCmd("INIT:STEPMODE 2");
                        break;
                }
            }
            if (extTrigParam.SelectedIndex == 1)
                softTrigBttn.Visible = true;
        }
        /// <summary>
        /// Besides the button itself, the end-of-sweep RF box and the last-frequency option are
        /// locked while sweeping. On stop, if the last-frequency option is checked, the current
        /// frequency is read back from the unit. The sweep tab controls are then set by
        /// toggleSweepTab.
        /// </summary>
        private void toggleSweepBttnColors(Boolean currStatus)
        {
            if (!currStatus)
            {
                sweepToggleBttn.Text = "SWEEP OFF";
                sweepToggleBttn.BackColor = Color.Red;
                statusRFOCB.Enabled = true; //re-enable CW tab logic
                cwLastFreqOpt.Enabled = true;
                if (cwLastFreqOpt.Checked)
                    getCurrFreq();
                toolTip1.SetToolTip(this.sweepToggleBttn, "Start Sweep");
            }
            else
            {
                sweepToggleBttn.Text = "SWEEP ON";
                sweepToggleBttn.BackColor = Color.Chartreuse;
                statusRFOCB.Enabled = false; //Lock CW tab logic
                cwLastFreqOpt.Enabled = false;
                toolTip1.SetToolTip(this.sweepToggleBttn, "Stop Sweep");
            }
            toggleSweepTab(currStatus);
        }

        /// <summary>
        /// SweepisON is flipped first. Stopping sends the stop commands. Starting on tab 1 selects
        /// list mode, loads the unit's list and count into the boxes and forces direction UP, and a
        /// count of 0 disables the start button. Any other tab selects scan mode.
        /// </summary>
        private void toggleSweep()
        {
            if (SweepisON)
            {
                SweepisON = false;
                sweepStop();
            }
            else
            {
                SweepisON = true;

                if (sweepTypeTab.SelectedIndex == 1)
                {
                    globalSystemMode = SYSTEM_MODE_LIST;
                    sendCmd("SWE:MODE LIST");
                    requestUnitList();
                    requestUnitListCount();
                    sweepDirection = "UP";

                    sweepToggleBttn.Enabled = true;
                    if (Convert.ToInt16(listCountBox.Text) == 0)
                        sweepToggleBttn.Enabled = false;

                    listModeIsReady();
                }
                else
                {
                    globalSystemMode = SYSTEM_MODE_SCAN;
                    sweepToggleBttn.Enabled = true;
                    sendCmd("SWE:MODE SCAN");
                }

                // In manual step mode the index tracking used by timerMonitor_Tick restarts at 0,
                // so an index from an earlier sweep cannot end this one.
                if (extTrigParam.SelectedIndex == 1)
                    globalSweepIndex = 0;

                // The order is: values recalculated, then updateRAM parses the boxes and sends the
                // sweep settings, and only then is the sweep started, when those were accepted and
                // a list sweep has a list. Otherwise it stays off.
                sweepCalculate();

                Boolean accepted = updateRAM();
                getSweepingIsActive();
                if (accepted && listModeIsReady())
                    sweepStart();
                else
                    SweepisON = false;
            }
            // The RF buttons first follow the queried RF status. In trigger modes 1 and 2 they are
            // then overwritten with the sweep state.
            toggleSweepBttnColors(SweepisON);
            toggleRFBttnColors(RFStatus());

            if ((extTrigParam.SelectedIndex == 1) || (extTrigParam.SelectedIndex == 2)) //sweep manual and external mode worker
                toggleRFBttnColors(SweepisON);

        }
        /// <summary>
        /// Adds one step, signed by myPolarity, to the CW box value. A result below band1_freqMin
        /// or above getDeviceMaxFreq() falls back to the original value. The box is reformatted
        /// either way, but a frequency is sent only when the value changed, so stepping past a
        /// limit sends nothing. Text that does not parse is left untouched.
        /// </summary>
        private void freqStepper(int myPolarity)
        {
            double myfreq = 0.0;
            if (double.TryParse((CWFreqBox.Text), out myfreq))
            {
                double orgFreq = myfreq;
                myfreq += (GetFreqStepSize() * myPolarity);


                if (myfreq < myDevice.band1_freqMin)
                {
                    myfreq = orgFreq;
                }
                else if (myfreq > getDeviceMaxFreq())
                {
                    myfreq = orgFreq;
                }

                CWFreqBox.Text = formatFreq(myfreq);
                if (myfreq != orgFreq)
                    checkAndSendFreq();
            }
        }

        /// <summary>
        /// Over serial only: a closed port resets the app through lostDeviceResetApp. Otherwise the
        /// tick polls voltage, temperature, oven status (only while the last reading was cold) and
        /// the error queue with popups off. TCP links skip this polling.
        /// </summary>
        private void timerMonitor_Tick(object sender, EventArgs e)
        {

            if (!globalIsTCPlink)
            {
                if (!connectedPort.IsOpen)
                {
                    lostDeviceResetApp();
                }
                else
                {
                    getMyUSBvoltage();
                    getMyTemperature();
                    if (globalLastOvenCold)
                        getOvenStatus();
                    getMyErrors(false);
                }
            }

            // During a Single-mode sweep, the unit's sweep index is read. A failed read leaves 0.
            if (SweepisON)
            {
                if (comboSweepMode.Text == "Single")
                {
                    int mysweepindex = 0;
                    try { 
                    mysweepindex = Convert.ToInt32(sendCmd("SWE:INDEX?"));
                    } catch (Exception e1) { }
                    // In manual step mode the sweep is stopped when the index reaches the point
                    // count or drops below the last index seen. Otherwise the index is remembered.
                    // For example, with 10 points an index of 10 stops the sweep, and so does a
                    // drop from 7 to 2.
                    if (extTrigParam.SelectedIndex == 1)
                        if ((mysweepindex == Convert.ToInt32(SweepPointsBox.Text)) || (mysweepindex < globalSweepIndex))
                            stopSweepingNow();
                        else
                            globalSweepIndex = mysweepindex;
                }
            }



        }

        #region OnReturn/EnterKey


        /// <summary>
        /// Enter sends the custom command.
        /// </summary>
        private void DeviceCommand_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                sendCustomCommand();
        }

        /// <summary>
        /// Enter is suppressed, so the box neither beeps nor inserts text. The power is sent and
        /// displayed only when the value parses, and focus then moves to the parent so the box is
        /// left. Up and Down step the power and keep focus in the box.
        /// </summary>
        private void CWPowLvlBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                if (powerLevel_parseValue(true))
                {
                    powerLevel_sendNow();
                    powerLevel_updateDisplay();
                    CWPowLvlBox.Parent.Focus();
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                powerLevel_stepNow(1);
                CWPowLvlBox.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                powerLevel_stepNow(-1);
                CWPowLvlBox.Focus();

            }
        }

        /// <summary>
        /// On Enter, text that does not parse becomes 0, is shown formatted as 0, and
        /// checkAndSendFreq is still called. Up and Down step the frequency like the arrow buttons.
        /// </summary>
        private void CWFreqBox_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                double myfreq = 0;
                double.TryParse(CWFreqBox.Text, out myfreq);
                CWFreqBox.Text = formatFreq(myfreq);
                checkAndSendFreq();
            }
            else if (e.KeyCode == Keys.Up)
            {
                freqStepper(1);
                CWFreqBox.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                freqStepper(-1);
                CWFreqBox.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Enter passes the step box's raw text to updatePhaseAdjBox.
        /// </summary>
        private void CWPhaseStepAdjBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                updatePhaseAdjBox(this.CWPhaseStepAdjBox.Text);


        }

        /// <summary>
        /// Enter resends the current phase even if it has not changed, then waits
        /// COMMAND_DELAY_TIME_LAN. Unlike the ValueChanged handler, there is no wrapping and no
        /// Enabled check here.
        /// </summary>
        private void CWPhaseAdjBox_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                String statCmd = "PHASE " + ((NumericUpDown)sender).Value.ToString();
                sendCmd(statCmd);
                System.Threading.Thread.Sleep(COMMAND_DELAY_TIME_LAN);
            }
        }

        private void CWPhaseAdjBox_ValueChanged(object sender, EventArgs e)
        {
            // Values above 360 or below 0 are moved by one full turn and written back to the box,
            // which raises this handler again for the wrapped value. For example, 370 becomes 10
            // and -15 becomes 345. PHASE goes out only for values within 0..360, and only while
            // the control is enabled.
            Double localvalue = (Double)((NumericUpDown)sender).Value;

            if (localvalue > 360)
            {
                localvalue -= 360;
                CWPhaseAdjBox.Value = (decimal)localvalue;
            }
            else if (localvalue < 0)
            {
                localvalue += 360;
                CWPhaseAdjBox.Value = (decimal)localvalue;
            }
            else
            {
                String statCmd = "PHASE " + localvalue.ToString();
                if (((NumericUpDown)sender).Enabled)
                {
                    sendCmd(statCmd);
                    System.Threading.Thread.Sleep(COMMAND_DELAY_TIME_LAN);
                }


                // Values here lie within 0..360, so "degree" is used for any value below 2, such
                // as 0, 1 or 1.5.
                label12.Text = "degrees";
                if (Math.Abs(CWPhaseAdjBox.Value) < 2)
                {
                    label12.Text = "degree";
                }
            }
        }

        /// <summary>
        /// Sends the control's value times 1000000 as FREQ:CW, with no initializing or Enabled
        /// check. Decimal multiplication keeps the scale, so 2.5 goes out as 2500000.0.
        /// </summary>
        private void cwPowAdj_ValueChanged(object sender, EventArgs e)
        {

            String statCmd = "FREQ:CW " + (((NumericUpDown)sender).Value * 1000000).ToString();
            sendCmd(statCmd);
            System.Threading.Thread.Sleep(COMMAND_DELAY_TIME_LAN);


        }

        /// <summary>
        /// Sends the value as PHASE, only while the control is enabled, and waits
        /// COMMAND_DELAY_TIME_LAN. There is no wrapping to 0..360 here.
        /// </summary>
        private void FreqBox_ValueChanged(object sender, EventArgs e)
        {
            String statCmd = "PHASE " + ((NumericUpDown)sender).Value.ToString();
            if (((NumericUpDown)sender).Enabled)
            {
                sendCmd(statCmd);
                System.Threading.Thread.Sleep(COMMAND_DELAY_TIME_LAN);
            }
        }

        /// <summary>
        /// The offset is stored first so the refreshed display includes it.
        /// </summary>
        private void CWPowCorrBox_ValueChanged(object sender, EventArgs e)
        {
            powerLevel_setOffset(((NumericUpDown)sender).Value);
            powerLevel_updateDisplay();
        }

        /// <summary>
        /// Start, stop and point-count edits each recalculate the sweep values unless a connection
        /// is loading settings.
        /// </summary>
        private void SweepStartFreqBox_TextChanged(object sender, EventArgs e)
        {
            if (!initializing) sweepCalculate();
        }

        private void SweepStopFreqBox_TextChanged(object sender, EventArgs e)
        {
            if (!initializing) sweepCalculate();
        }

        private void SweepPointsBox_TextChanged(object sender, EventArgs e)
        {
            if (!initializing) sweepCalculate();
        }

        /// <summary>
        /// Turns the CW box gray once its text is edited outside initialization. This handler never
        /// restores the colour.
        /// </summary>
        private void CWFreqBox_TextChanged(object sender, EventArgs e)
        {
            if (!initializing)
                CWFreqBox.BackColor = Color.Gray;
        }

        /// <summary>
        /// A step of 10E-6 or less, 2000 or more, or text that does not parse is reset to "1.0".
        /// Setting Text raises this handler again, which then accepts 1.0. For example, 0.000005 is
        /// reset and 1999.9 is kept.
        /// </summary>
        private void CWStepSizeBox_TextChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                double parsestep = 0.0;
                if (double.TryParse(this.CWStepSizeBox.Text, out parsestep))
                {
                    if ((parsestep <= 10E-6) || (parsestep >= 2000))
                        this.CWStepSizeBox.Text = "1.0";
                }
                else
                {
                    this.CWStepSizeBox.Text = "1.0";
                }

                double.TryParse(this.CWStepSizeBox.Text, out parsestep);
            } 
        }


        #region REF CLK
        /// <summary>
        /// Parses and sends the sweep settings. Errors reach the user through updateRAM's message
        /// boxes.
        /// </summary>
        private void saveScanBttn_Click(object sender, EventArgs e)
        {
            updateRAM();
        }

        /// <summary>
        /// Each reference-clock handler sends one SYSREF argument and then waits through dumbDelay.
        /// The external 100 MHz handler sends OFF.
        /// </summary>
        private void autoDet_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF AUTO");
            dumbDelay();
        }

        private void freeRun_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF FREE");
            dumbDelay();
        }

        private void intTCXO_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF INT");
            dumbDelay();
        }

        private void ext10MHz_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF EXT");
            dumbDelay();
        }

        private void ext100MHz_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF OFF");
            dumbDelay();
        }
        #endregion


        /// <summary>
        /// Shows errors with a popup, unlike the timer's silent poll.
        /// </summary>
        private void buttonErrors_Click(object sender, EventArgs e)
        {
            getMyErrors(true);
        }



        /// <summary>
        /// Asks for confirmation and then only stores the unit's state. Unlike saveRAMBttn_Click,
        /// no sweep settings are sent first.
        /// </summary>
        private void saveDefaultBttn_Click(object sender, EventArgs e)
        {
            DialogResult result;

            // Displays the MessageBox.

            result = MessageBox.Show("Save all current device settings to non-volatile memory as boot-up defaults?", "Save Settings?", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                sendCmd("*SAVESTATE");
            }

        }

        private void checkBoxTempCal_Click(object sender, EventArgs e)
        {
            changeTempCalStatus(((CheckBox)sender).Checked);
        }

        /// <summary>
        /// Clicking the voltage or temperature box refreshes that reading at once. The timer polls
        /// them only on serial links.
        /// </summary>
        private void DevSupplyVoltBox_MouseClick(object sender, MouseEventArgs e)
        {
            getMyUSBvoltage();
        }

        private void DevTempeBox_MouseClick(object sender, MouseEventArgs e)
        {
            getMyTemperature();
        }

        /// <summary>
        /// A name longer than 15 characters is not sent, but the display still switches back and
        /// the name is re-read from the unit, so the unchanged name is shown.
        /// </summary>
        private void deviceNameSaveBttn_Click(object sender, EventArgs e)
        {
            if (!(DevAlias.Text.Length > 15))
            {
                string statCmd = "*UNITNAME " + DevAlias.Text;
                sendCmd(statCmd);
            }
            DevSetName.Visible = true;
            DevAlias.Visible = false;
            deviceNameSaveBttn.Visible = false;
            getUnitNameString();
        }

        /// <summary>
        /// Gated by saveChecker. sweepSetSave then resends the fields last parsed by updateRAM, not
        /// the current box text, and the state is saved only if those are accepted.
        /// </summary>
        private void saveRAMBttn_Click(object sender, EventArgs e)
        {
            if (saveChecker())
            {
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show("Save all current settings to non-volatile memory as boot-up defaults?", "Save Settings?", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    if (sweepSetSave())
                        sendCmd("*SAVESTATE");
                }
            }
        }

        private void sweepToggleBttn_Click(object sender, EventArgs e)
        {
            toggleSweep();
        }

        private void CWFreqUPBttn_Click(object sender, EventArgs e)
        {
            freqStepper(1);
        }

        private void CWFreqDOWNBttn_Click(object sender, EventArgs e)
        {
            freqStepper(-1);
        }

        private void buttonSetFreq_Click(object sender, EventArgs e)
        {
            checkAndSendFreq();

        }

        private void buttonSendCom_Click(object sender, EventArgs e)
        {
            sendCustomCommand();
           
        }

        /// <summary>
        /// The button text chooses between connect and disconnect. initializing stays true
        /// throughout, so change handlers fired while settings load send nothing. The first
        /// space-separated token of DeviceList is used as the IP address or port name.
        /// </summary>
        private void ConnectBttn_Click(object sender, EventArgs e)
        {
            initializing = true;
            // Set so the monitor timer polls oven status until a reading says it is no longer
            // cold.
            globalLastOvenCold = true;
            if (buttonConnect.Text == "Connect")
            {
                Cursor.Current = Cursors.Hand;
                CWTab.Enabled = true;
                online = true;

                // Set only once the unit's settings have been read over a working link.
                Boolean linked = false;
                char[] delimiter = { ' ' };
                String[] connParam = DeviceList.Text.Split(delimiter);


                if (isIPaddress(connParam[0]))
                {

                    globalIsTCPlink = true;
                    // Any earlier TCP connection is closed before a new one is opened.
                    killTcpConnection();
                    if (openTcpConnection(connParam[0]))
                    {

                        String pingResponse = sendCmd("*PING?");

                        // One retry after pause(1) allows for a slow first reply.
                        if (!(pingResponse.Equals("PONG!")))
                        {
                            pause(1);
                            pingResponse = sendCmd("*PING?");
                        }

                        if (pingResponse.Equals("PONG!"))
                        {
                            if (getDeviceInfo())
                            {
                                readDeviceSettings();
                                linked = true;
                            }
                        }
                    }
                }
                else if (DeviceList.Text.StartsWith("COM") || DeviceList.Text.StartsWith("TTY") || DeviceList.Text.StartsWith("/dev/tty"))
                {
                    // The serial branch is picked by the prefix of the whole DeviceList text:
                    // COMn, TTY or a /dev/tty path. For any other text, neither branch runs.
                    globalIsTCPlink = false;
                    // Any earlier serial port is closed before testPort opens the named one.
                    killPort();
                    
                    connectedPort = testPort(connParam[0]);
                    if (getDeviceInfo())
                    {
                        readDeviceSettings();
                        linked = true;
                    }
                    else
                    {
                        killPort();
                    }
                }

                Cursor.Current = Cursors.Arrow;
                if (linked)
                {
                    // Only a verified link switches the button to Disconnect, enables the controls
                    // and starts the monitor timer.
                    buttonConnect.Text = "Disconnect";
                    toggleBttns(true);
                    timerMonitor.Enabled = true;
                }
                else
                {
                    // No working link: it is closed again and the screen stays disconnected.
                    online = false;
                    killPort();
                    killTcpConnection();
                    initializeScreen();
                }

            }
            else
            {
                // Disconnecting clears online, closes the serial port and resets the screen.
                online = false;
                killPort();
                initializeScreen();
            }
            initializing = false;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            searchAndLoad();
        }

        /// <summary>
        /// Both RF buttons run the same toggle, and toggleRF recolours both of them.
        /// </summary>
        private void rfONOFF_Click(object sender, EventArgs e)
        {
            toggleRF();
        }

        private void sweepRFONOFF_Click(object sender, EventArgs e)
        {
            toggleRF();

        }

        /// <summary>
        /// Turning phase mode on enables it on the unit, zeroes the phase, unlocks the phase boxes
        /// and rechecks the CW frequency text. Turning it off disables it, locks the phase box,
        /// zeroes the phase and then locks the step box. pause(2) follows either way.
        /// </summary>
        private void checkBoxPhaseMode_Click(object sender, EventArgs e)
        {

            if (((CheckBox)sender).Checked)
            {
                sendCmd("PHASE:MODE ON");
                setPhaseShiftValue(0);
                CWPhaseAdjBox.Enabled = true;
                CWPhaseStepAdjBox.Enabled = true;
                verifyFrequency(CWFreqBox.Text);
            }
            else
            {
                sendCmd("PHASE:MODE OFF");
                CWPhaseAdjBox.Enabled = false;
                setPhaseShiftValue(0);

                CWPhaseStepAdjBox.Enabled = false;
            }
            pause(2);
        }

        /// <summary>
        /// Clears the box, empties the unit's list and re-enters list mode. The count is then
        /// re-read, which writes listCountBox, and the sweep button is disabled whatever that count
        /// is.
        /// </summary>
        private void clearList_Click(object sender, EventArgs e)
        {
            this.sweepFreqList.Text = "";
            this.sweepFreqList.Update();
            sendCmd("LIST:CLEAR");
            pause(1);
            sendCmd("SWE:MODE LIST"); //Force List mode to reload list from memory
            pause(2);
            requestUnitListCount();
            this.sweepToggleBttn.Enabled = false;
        }

        /// <summary>
        /// The box is cleared first, so an empty reply from the unit leaves it empty.
        /// </summary>
        private void loadList_Click(object sender, EventArgs e)
        {
            this.sweepFreqList.Text = "";
            requestUnitList();
            this.sweepFreqList.Update();
        }

        /// <summary>
        /// The sweep button is enabled only after an upload and a count above 1. listModeIsReady
        /// passes automatically outside list mode. A failed upload colours the button Tomato, and
        /// nothing here changes it back.
        /// </summary>
        private void sendList_Click(object sender, EventArgs e)
        {
            if (scanListSavePoints())
            {
                if (requestUnitListCount() > 1)
                {
                    if (listModeIsReady())
                        sweepToggleBttn.Enabled = true;
                }
            }
            else
            {
                this.sendList.BackColor = Color.Tomato;
            }
        }

        /// <summary>
        /// These handlers send the same SYSREF arguments as the REF CLK handlers above, for the
        /// other set of reference buttons.
        /// </summary>
        private void autoDetectBttn_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF AUTO");
            dumbDelay();
        }

        private void ext100RefBttn_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF OFF");
            dumbDelay();
        }

        private void ext10RefBttn_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF EXT");
            dumbDelay();
        }

        private void internalRefBttn_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF INT");
            dumbDelay();
        }

        private void freeRunBttn_Click(object sender, EventArgs e)
        {
            sendCmd("SYSREF FREE");
            dumbDelay();
        }

        /// <summary>
        /// Fires one immediate trigger, only while a sweep is on. The button is visible only in
        /// trigger mode 1.
        /// </summary>
        private void softTrigBttn_Click(object sender, EventArgs e)
        {
            if (SweepisON)
                sendCmd("INIT:IMM");
        }

        /// <summary>
        /// Swaps the name label for the edit box and save button. deviceNameSaveBttn_Click swaps
        /// them back.
        /// </summary>
        private void DevSetName_Click(object sender, EventArgs e)
        {
            DevSetName.Visible = false;
            DevAlias.Visible = true;
            deviceNameSaveBttn.Visible = true;
        }

        /// <summary>
        /// The picker text must match "yyyy MMMM d" in the current culture (four-digit year, full
        /// month name, day). It is sent as six digits: two-digit year, month and day. The serial
        /// number is sent only when its box is checked. The device info is then re-read, the device
        /// tab refreshed and shown.
        /// </summary>
        private void updateDeviceBttn_Click(object sender, EventArgs e)
        {

            DateTime myTime = DateTime.ParseExact(dateTimePicker.Text, "yyyy MMMM d", null);

            String timeString = myTime.ToString("yyMMdd");

            sendCmd("DSI-BURNDATE " + timeString);
            dumbDelay();

             if (newSNChecked.Checked)
                 sendCmd("DSI-BURNSERIAL " + currSerial.Text.Trim());
             dumbDelay();


            getDeviceInfo();
            updateDeviceTabDisplay();
            tabControl.SelectedTab = devTab;
        }

        /// <summary>
        /// Every check change refills currSerial from GARNOTIXSerial, discarding any edit. The box
        /// is editable only while checked.
        /// </summary>
        private void newSNChecked_CheckedChanged(object sender, EventArgs e)
        {
            currSerial.Text = GARNOTIXSerial;
            currSerial.ReadOnly = !newSNChecked.Checked;
        }

        /// <summary>
        /// Sends the reset command at once, without a confirmation prompt.
        /// </summary>
        private void factoryReset_Click(object sender, EventArgs e)
        {
            sendCmd("*CLEANSTATE");
        }

        /// <summary>
        /// Checked sends *LAN OFF, and unchecked sends *LAN ON.
        /// </summary>
        private void disableLAN_CheckedChanged(object sender, EventArgs e)
        {
            string mychoice;
            if (disableLAN.Checked)
            {
                mychoice = "OFF";
            }
            else
            {
                mychoice = "ON";
            }

            sendCmd("*LAN " + mychoice);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// Goes through the connect button so the menu uses the same connect and disconnect logic.
        /// </summary>
        private void connectToolStripMenuItem1_Click(object sender, EventArgs e) { buttonConnect.PerformClick(); }

        private void deviceInfoToolStripMenuItem_Click(object sender, EventArgs e) { tabControl.SelectedTab = devTab; }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) { tabControl.SelectedTab = aboutTab; }

        /// <summary>
        /// Steps the power up one step; the minus button steps it down.
        /// </summary>
        private void buttonPowerPlus_Click(object sender, EventArgs e)
        {
            powerLevel_stepNow(1);
        }

        private void buttonPowerMinus_Click(object sender, EventArgs e)
        {
            powerLevel_stepNow(-1);
        }

        /// <summary>
        /// Each of these three handlers opens a web page with Process.Start.
        /// </summary>
        private void gainAccess_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/downloads/");
        }

        private void contactSupport_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/contact");
        }

        private void visitRFS1000_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/rfs-1000-01-42-ghz");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
