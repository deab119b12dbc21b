using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace RFS1000
{
    public partial class Form1 : Form
    {
        // *** RFS START *** //

        //power max, is based on device model. if RFS-1420
        private void requestUnitPowerRange()
        {
            decimal powerTempDec;
            powerTempDec = 0;
            if (isConnected())
            {
                string powerResponse;
                powerResponse = sendCmd("POWER:MAX?");
                if (!powerResponse.Contains("BAD"))
                {
                    decimal.TryParse(powerResponse, out powerTempDec);
                    // Only a maximum in (5, 30] dBm is accepted. It is copied, truncated to int,
                    // into all four band maxima, so later band setups that read bandN_powerMax get
                    // the device value.
                    if (powerTempDec > 5 && powerTempDec <= 30)
                    {
                        powerLevel_setLimitMax(powerTempDec);
                        //update all bands
                        myDevice.band1_powerMax = (int)powerTempDec;
                        myDevice.band2_powerMax = (int)powerTempDec;
                        myDevice.band3_powerMax = (int)powerTempDec;
                        myDevice.band4_powerMax = (int)powerTempDec;
                    }

                    // The minimum is only read when the maximum reply had no "BAD". If this reply
                    // does not parse, TryParse leaves 0, which lies inside the accepted -90..0
                    // range.
                    powerResponse = sendCmd("POWER:MIN?");
                    decimal.TryParse(powerResponse, out powerTempDec);
                    if (powerTempDec >= -90 && powerTempDec <= 0)
                        powerLevel_setLimitMin(powerTempDec);
                }
            }
        }

        private void powerLevel_setLimitMin(decimal myLimit)
        {
            globalPowerLimitMin = myLimit;
        }
        private decimal powerLevel_getLimitMin() { return globalPowerLimitMin; }
        private void powerLevel_setLimitMax(decimal myLimit) { globalPowerLimitMax = myLimit; }
        private decimal powerLevel_getLimitMax() { return globalPowerLimitMax; }
        private void powerLevel_setStep(decimal myStep)
        {
            // The step is never set below the box Minimum, which acts as the step limit.
            if (myStep < powerLevel_getStepLimit()) myStep = powerLevel_getStepLimit();
            CWPowLvlStepBox.Value = myStep;
        }
        private decimal powerLevel_getStep() { return CWPowLvlStepBox.Value; }
        private decimal powerLevel_getStepLimit() { return CWPowLvlStepBox.Minimum; }
        private void powerLevel_setStepLimit(float myLimit)
        {
            //modify the current step size value if it's now invalid.
            if ((float)powerLevel_getStep() < myLimit)
            {
                // Value is raised before Minimum is changed, because NumericUpDown throws if Value
                // lies below Minimum.
                CWPowLvlStepBox.Value = (decimal)myLimit;
            }
            CWPowLvlStepBox.Minimum = (decimal)myLimit;
            CWPowLvlStepBox.Increment = (decimal)myLimit;
            //update step size, and modulo step size allowable.
            if (powerLevel_getStep() > CWPowLvlStepBox.Increment)
            {
                // A step that is not a multiple of the new increment is lowered to the multiple
                // below it. For example, a limit of 0.5 and a step of 1.25 give 1.25 % 0.5 = 0.25,
                // so the step becomes 1.00.
                if ((powerLevel_getStep() % CWPowLvlStepBox.Increment) != 0)
                {
                    powerLevel_setStep(powerLevel_getStep() - (powerLevel_getStep() % CWPowLvlStepBox.Increment));
                }
            }
        }

        private decimal powerLevel_getOffset() { return globalPowerOffsetCurrent; }
        private void powerLevel_setOffset(decimal powerOffset) { globalPowerOffsetCurrent = powerOffset; }
        /// <summary>
        /// Both directions round to 2 decimal places so that values pass cleanly between the
        /// display and the stored level.
        /// </summary>
        private decimal powerLevel_insertOffset(decimal levelOnly) { return Math.Round(levelOnly + powerLevel_getOffset(), 2); }
        private decimal powerLevel_removeOffset(decimal levelWithOffset) { return Math.Round(levelWithOffset - powerLevel_getOffset(),2); }

        //Updates global power level and applies internal limit checking, but doesn't check for MAX/MIN case since the textbox might not have numeric values still.
        private void powerLevel_setValue(decimal myValue)
        {
            // Clamps to the current limits. The MAX/MIN keywords are not handled here, only
            // numbers.
            if (myValue > powerLevel_getLimitMax())
            {
                myValue = powerLevel_getLimitMax();
            }
            else if (myValue < powerLevel_getLimitMin())
            {
                myValue = powerLevel_getLimitMin();
            }
            globalPowerLevel = myValue;
        }

        //returns the current power level in global data without checking the User's input text box.
        //Useful for stepping functions, and if a command failed we need to reset the display letters.
        private decimal powerLevel_getValue() { return globalPowerLevel; }
        //writes current power level from global data to user's text box. For after power has changed.
        private void powerLevel_updateDisplay() { CWPowLvlBox.Text = powerLevel_insertOffset(powerLevel_getValue()).ToString("0.00"); }
        //Parses user's power level from text box, with offset removed.
        //Returns false if either no numeric value, or the power level does not pass the modulo check against the power step limit.
        //If the parameter is set to true, then the power will also update the current global value.
        private bool powerLevel_parseValue(bool saveToGlobal)
        {
            decimal tmpPower;
            if (decimal.TryParse(CWPowLvlBox.Text, out tmpPower))
            {
                // The text box shows the level with the offset added, so the offset must come off
                // before rounding and the step check. With an offset of -10, a box reading of
                // -5.00 means a level of 5.
                tmpPower = powerLevel_removeOffset(tmpPower); //remove the offset to our tmpPower prior to modulo check.
                // The next steps round the offset-free level to whole or half dB: a fraction above
                // 0.5 goes away from zero to the next integer, a fraction below 0.5 is dropped,
                // and exactly 0.5 is kept. For example 2.6 becomes 3, 2.4 becomes 2, 2.5 stays 2.5
                // and -3.7 becomes -4.
                int integerPart = (int)tmpPower; //round towards zero to nearest integer
                decimal fractionPart = tmpPower - integerPart; //subtract the integer difference, now we have the decimal portion only -> mirrors modulo math.
                if (Math.Abs(fractionPart) > 0.5m)
                {
                    fractionPart = 1;
                    if (tmpPower < 0)
                        fractionPart = -1;
                }
                //*** modulo math done using integer type, this just gets the integer, get the rounded portion, add them together in the end. **//

                if (Math.Abs(fractionPart) < 0.5m) //if we dont need to drop to 0.5
                    fractionPart = 0;

                tmpPower = integerPart + fractionPart; //add the rounded integer to the rounded portion

                //the following math mirrors the modulo math performed by the RFS-1000 for step size, but its scaled up to avoid decimal math on user's machine.                

                decimal modulo_check = (tmpPower * 1000) % (this.powerLevel_getStepLimit() * 1000); //performs modulo math on scaled up values, and performs modulo math
                if (modulo_check == 0) // if we're modulo dividable by current step limit
                {
                    if (saveToGlobal)
                    {
                        powerLevel_setValue(tmpPower); //internally save valid power levle to global data
                    }
                    return true; //we're good
                }
                //otherwise fail.
            }
            return false; //fails if either not numeric, or failed to pass the modulo check.
        }        

        //Steps Power level, with modulo check, and Max Limit bounded.
        private void powerLevel_stepNow(int myPolarity)
        {
            // The box is parsed first, so a level the user typed becomes the base for the step. A
            // box that fails the parse or the step check does nothing.
            if (powerLevel_parseValue(true))
            {
                decimal tmpPower = powerLevel_getValue();
                if (myPolarity > 0)
                {
                    powerLevel_setValue(tmpPower + powerLevel_getStep());
                }
                else
                {
                    powerLevel_setValue(tmpPower - powerLevel_getStep());
                }
                // Once the level is clamped at a limit, a step leaves it unchanged, and then
                // neither the display nor the device is touched.
                if (tmpPower != powerLevel_getValue())
                {
                    powerLevel_updateDisplay();
                    powerLevel_sendNow(); //send the command to the device.
                }
            }
        }

        private void powerLevel_sendNow()
        {
            // The level is sent without the display offset, always with two decimal places.
            string tmpCmd = "POWER " + powerLevel_getValue().ToString("0.00");
            sendCmd(tmpCmd);
        }

        //Reads the power level from the device, saves it to global data with limit checking and updates the display.
        private void getCurrPower()
        {
            if (isConnected())
            {
                try
                {
                    decimal tempDecimal;

                    string response = sendCmd("POWER?");
                    response = response.Replace("dBm", "");
                    if (response.Length > 1)
                    {
                        // A reply that does not parse leaves 0, which is then clamped to the
                        // limits like any other value.
                        decimal.TryParse(response, out tempDecimal);
                        powerLevel_setValue(tempDecimal); //directly save to global
                        powerLevel_updateDisplay();
                    }
                }
                catch (Exception eek)
                {

                }
            }
        }
        private void powerLevel_isVisible(bool isVisible)
        {
            CWPowLvlBox.Visible = isVisible;
            buttonPowerPlus.Visible = isVisible;
            buttonPowerMinus.Visible = isVisible;
        }
        //RFS-1420 is the only model which uses this function
        private void requestDeviceVernier()
        {
            int tVernier = 0;

            string response = "";
            if (isConnected())
            {
                try
                {
                    response = sendCmd("VERNIER?");
                    if (response.Length > 0 && Int32.TryParse(response, out tVernier))
                    {
                        // TrackBar throws if the value lies outside its range, and the catch below
                        // absorbs that.
                        trackBarVernier.Value = tVernier;
                        if (tVernier != 0)
                        {
                            globalRFPowerValid = false;
                        }
                        else
                        {
                            globalRFPowerValid = true;
                        }
                    }

                }
                catch (Exception eek)
                {

                }
            }
        }

        private void vernierChange(object sender, EventArgs e)//drag bar changes value
        {
            sendVernierValue(trackBarVernier.Value);
        }
        private void sendVernierValue(float myPower)//send serial command
        {
            string cmd = "VERNIER " + ((int)myPower).ToString();
            buttonVernier.Text = Convert.ToString(myPower);
            sendCmd(cmd);
            // The pause comes after the vernier command. A non-zero vernier marks the calibrated
            // power reading as not valid.
            pause(1);
            if (myPower != 0)
            {
                globalRFPowerValid = false;
            }
            else
            {
                globalRFPowerValid = true;
            }
        }

        private void requestPhaseShiftMode()
        {
            if (isConnected())
            {
                string response = sendCmd("PHASE:MODE?");
                if (response.Equals("ON"))
                {
                    CWPhaseGroup.Visible = true;
                    CWPhaseGroup.Enabled = true;
                    CWPhaseAdjBox.Enabled = true;
                    checkBoxPhaseMode.Checked = true;
                    CWPhaseStepAdjBox.Enabled = true;
                    getCurrPhase();
                }
                else if (response.Equals("OFF"))
                {
                    CWPhaseGroup.Visible = true;
                    CWPhaseGroup.Enabled = true;
                    CWPhaseAdjBox.Enabled = false;
                    CWPhaseStepAdjBox.Enabled = false;
                    checkBoxPhaseMode.Checked = false;
                }
                else
                {
                    CWPhaseGroup.Visible = false;
                    CWPhaseGroup.Enabled = false;
                }
            }
        }

        //updates phase box vlaue without triggering the control changed function
        private void setPhaseShiftValue(int myPhase)
        {
            // NumericUpDown throws if Value lies outside Minimum..Maximum. Enabled is put back to
            // its previous state rather than forced on.
            bool oldState = CWPhaseAdjBox.Enabled;
            // The value is wrapped only once. For example, 370 becomes 10, -400 becomes -40, and
            // 730 becomes 370.
            if (myPhase > 360)
                myPhase = myPhase - 360;
            if (myPhase < -360)
                myPhase = myPhase + 360;
            CWPhaseAdjBox.Enabled = false;
            CWPhaseAdjBox.Value = myPhase;
            CWPhaseAdjBox.Enabled = oldState;
        }

        private void getCurrPhase()
        {
            if (isConnected())
            {
                string response = sendCmd("PHASE?");
                Int32 retInt;
                // A reply that does not parse leaves 0, so the box shows 0.
                Int32.TryParse(response, out retInt);
                setPhaseShiftValue(retInt);
            }
        }

        private void updatePhaseAdjBox(string newValue)
        {
            double phase = (double)CWPhaseAdjBox.Increment;
            byte level;
            // byte.TryParse rejects negatives and anything above 255. Only steps from 1 to 180
            // degrees are taken.
            if (byte.TryParse(newValue, out level) && level > 0 && level <= 180)
            {
                CWPhaseAdjBox.Increment = level;
                CWPhaseAdjBox.Focus();
            }
            else
            {

                // When the input is rejected, the step box is reset to the increment still in use.
                CWPhaseStepAdjBox.Text = phase.ToString();
            }
        }

        //RFS-1420, V2.85, etc,
        private void getUnitRefStatus()
        {
            // The lock status is only read when the mode reply is one of the known modes.
            if (getUnitRefModePLL()) //will only update this box on success.
            {
                pause(1);
                getUnitRefStatusPLL(); //reads current lock status of the unit from pll.
            }
        }
        private bool getUnitRefModePLL()
        {
            pause(1);
            try
            {
                string status = sendCmd("SYSREF?");
                // Only the matching button gets a border here. No border is cleared, and "OFF"
                // maps to the 100 MHz external button.
                switch (status)
                {
                    case "AUTO":
                        autoDetectBttn.BorderStyle = BorderStyle.FixedSingle;
                        break;
                    case "FREE":
                        freeRunBttn.BorderStyle = BorderStyle.FixedSingle;
                        break;
                    case "INT":
                        internalRefBttn.BorderStyle = BorderStyle.FixedSingle;
                        break;
                    case "EXT":
                        ext10RefBttn.BorderStyle = BorderStyle.FixedSingle;
                        break;
                    case "OFF":
                        ext100RefBttn.BorderStyle = BorderStyle.FixedSingle;
                        break;
                    // An unknown reply returns false without changing any button.
                    default:
                        return false;
                }

            }
            catch (Exception eek)
            {
                MessageBox.Show("REF Status Error: " + eek.Message);
                return false;
            }

            return true;
        }
        private void getUnitRefStatusPLL()
        {
            string status = sendCmd("SYSREF STATUS?");
            switch (status)//RFS-1420, V2.85, etc,
            {
                case "INTLOCK":
                    this.lockMssg.Text = "Locked (INT)";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Green;
                    this.clkErr.Visible = false;
                    break;
                case "EXTLOCK":
                    this.lockMssg.Text = "Locked (EXT)";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Green;
                    this.clkErr.Visible = false;
                    break;
                case "MISSING":
                    this.lockMssg.Text = "Missing REF";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Red;
                    this.clkErr.Visible = false;
                    break;
                case "CONFLICT":
                    this.lockMssg.Text = "Ref Conflict!";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Red;
                    this.clkErr.Visible = false;
                    break;
                case "FREE"://That's not an error!
                    this.lockMssg.Text = "Free Running";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Yellow;
                    this.clkErr.Visible = false;
                    break;
                case "UNLOCKED":
                    this.lockMssg.Text = "No Lock!";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Red;
                    this.clkErr.Visible = true;
                    break;
                case "DIRECT100":
                    this.lockMssg.Text = "Direct 100MHz";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.LightGreen;
                    this.clkErr.Visible = false;
                    break;
                case "MALFUNC":
                    this.lockMssg.Text = "Malfunction!";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Red;
                    this.clkErr.Visible = true;
                    break;
                case "OVENCOLD":
                    this.lockMssg.Text = "Warming Up!";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.LightBlue;
                    this.clkErr.Visible = false;
                    break;
                default:
                    this.lockMssg.Text = "Unknown Error...";
                    this.RefLockStatusBox.BackColor = System.Drawing.Color.Purple;
                    this.clkErr.Visible = true;
                    break;
            }
        }

        private void coldOven(bool state)
        {
            this.labelOvenCold.Visible = state;
            this.sweWarmingWarn.Visible = state;
            globalLastOvenCold = state; //so that the timed check knows where we're at.
        }

        private void getOvenStatus()
        {
            if (labelOvenCold.Enabled)
            {
                string response = sendCmd("SYSREF COLD?");
                // Any reply other than "1", including an empty one, is treated as a warm oven.
                switch (response)
                {
                    case "1":
                        coldOven(true);
                        break;
                    case "0":
                        coldOven(false);
                        break;
                    default:
                        coldOven(false);
                        break;
                }
                //double check status if we have different conditions.
                if (this.RefLockStatusBox.Text.Contains("Cold") && globalTemperatureC < 45)
                {
                    getUnitRefStatusPLL();
                }
            }
        }

        //checks if current unit supports range adjustment for power such as RFS-1420 switching between Vernier modes.
        private void powerRangeAdjuster(double myNewFreq)
        {
            // The thresholds are in MHz. Every branch does the same re-query, so the else-if chain
            // only makes sure the range is read once when any of the four POWER_DERATE_LIMIT_FREQ
            // boundaries is crossed. It compares against globalLastFrequency, so it must run
            // before that field is updated to the new frequency.
            if (globalLastFrequency <= POWER_DERATE_LIMIT_FREQ1 && myNewFreq > POWER_DERATE_LIMIT_FREQ1) //case where we are LO to HI
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency > POWER_DERATE_LIMIT_FREQ1 && myNewFreq <= POWER_DERATE_LIMIT_FREQ1) //HI to LOW
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency <= POWER_DERATE_LIMIT_FREQ2 && myNewFreq > POWER_DERATE_LIMIT_FREQ2) //case where we are hitting the lower bounrdy of vernier V0.
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency > POWER_DERATE_LIMIT_FREQ2 && myNewFreq <= POWER_DERATE_LIMIT_FREQ2) //case where we are passing from V0 to V-1 range.
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency <= POWER_DERATE_LIMIT_FREQ3 && myNewFreq > POWER_DERATE_LIMIT_FREQ3) //case where we are passiong V-1 to V0 again
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency > POWER_DERATE_LIMIT_FREQ3 && myNewFreq <= POWER_DERATE_LIMIT_FREQ3) //case where we are passing V0 to V1.
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency <= POWER_DERATE_LIMIT_FREQ4 && myNewFreq > POWER_DERATE_LIMIT_FREQ4) //case where we are going V1 to V0 again.
            {
                requestUnitPowerRange();
            }
            else if (globalLastFrequency > POWER_DERATE_LIMIT_FREQ4 && myNewFreq <= POWER_DERATE_LIMIT_FREQ4) //case where we are going V0 to V-1 again.
            {
                requestUnitPowerRange();
            }
        }

        private void autoDetectBand(double freqMHz)
        {            
            // A band maximum of 0 means the band is absent. The bands are tested from the top
            // down. For example, with band1 at 6000 MHz, band2 at 20000 MHz and band3 at 0, 15000
            // MHz gives band 2 and 25000 MHz also gives band 2.
            if (freqMHz > myDevice.band3_freqMax && myDevice.band3_freqMax != 0)
            {
                globalBandNumber = 4;
            }
            else if (freqMHz > myDevice.band2_freqMax && myDevice.band2_freqMax != 0)
            {
                globalBandNumber = 3;
            }
            else if (freqMHz > myDevice.band1_freqMax && myDevice.band1_freqMax != 0)
            {
                globalBandNumber = 2;
            }
            else
                globalBandNumber = 1; //first band now, default if there's something wrong okay?            
        }

        private int getDeviceMaxFreq()
        {
            // Returns the highest non-zero band maximum, or 0 when the device has no band limits.
            if (myDevice.band4_freqMax > 0)
            {
                return myDevice.band4_freqMax;
            }
            else if (myDevice.band3_freqMax > 0)
            {
                return myDevice.band3_freqMax;
            }
            else if (myDevice.band2_freqMax > 0)
            {
                return myDevice.band2_freqMax;
            }
            else if (myDevice.band1_freqMax > 0) 
            {
                return myDevice.band1_freqMax;
            }
            else
                return 0;
        }

        //Check if current band isn't the same as new band, then update Global Variable and processes operations based on new device. RFS-1420 vs. X-2000
        private void bandInit()
        {
            // Limits and controls are only rebuilt when the band actually changes. lastBand is
            // updated first, so repeated calls for the same band do nothing.
            if (globalBandNumber != lastBand)
            {
                lastBand = globalBandNumber;
                if (myDevice.deviceName.Equals("RFS-1420"))
                {
                    initBandRFS1420();
                }
                else
                    initBandDefaultRFS();
            }
        }

        private void initBandDefaultRFS()
        {
            if (globalBandNumber == 3)
            {
                this.powerLevel_isVisible(true);
                labelAttenuator.Visible = true;
                this.powerLevel_setLimitMin(this.myDevice.band2_powerMin);
                this.powerLevel_setLimitMax(this.myDevice.band1_powerMax);
                this.powerLevel_setStepLimit(this.myDevice.band2_powerStep);
            }
            else if (globalBandNumber == 2)
            {
                this.powerLevel_isVisible(true);
                labelAttenuator.Visible = true;
                this.powerLevel_setLimitMin(this.myDevice.band2_powerMin);
                this.powerLevel_setLimitMax(this.myDevice.band1_powerMax);
                this.powerLevel_setStepLimit(this.myDevice.band2_powerStep);
            }
            else if (globalBandNumber == 1)
            {
                this.powerLevel_isVisible(true);
                labelAttenuator.Visible = true;
                this.powerLevel_setLimitMin(this.myDevice.band1_powerMin);
                this.powerLevel_setLimitMax(this.myDevice.band1_powerMax);
                this.powerLevel_setStepLimit(this.myDevice.band1_powerStep);
            }
        }
        private void initBandRFS1420()
        {
            //settings based on RFS-1420?
            this.trackBarVernier.Enabled = true;
            this.labelTrackbarV.Enabled = true;

            this.powerLevel_isVisible(true);
            this.powerLevel_setStepLimit(this.myDevice.band1_powerStep);
            toolTip1.SetToolTip(this.CWPowLvlBox, "Calibrated power output level in dBm!");
            trackBarVernier.Visible = true;
            labelTrackbarV.Visible = true;

            // This runs before the band-specific limits below, because it rewrites
            // band1_powerMax..band4_powerMax that those limits read.
            requestUnitPowerRange();

            if (globalBandNumber == 4)
            {
                // Band 4 takes its own maximum and the band 2 step, so setStepLimit is called a
                // second time after the band 1 step above.
                this.powerLevel_setLimitMax(this.myDevice.band4_powerMax);
                this.powerLevel_setStepLimit(this.myDevice.band2_powerStep);
                DAT_warningLevel = myDevice.band4_powerMin + 3;
                DAT_warningLevelHigh = 13;
                getCurrPower();
                labelXBand.Text = "40GHz Port";
            }
            else if (globalBandNumber < 4)
            {
                this.powerLevel_setLimitMax(this.myDevice.band1_powerMax);
                DAT_warningLevel = myDevice.band2_powerMin + 2;
                DAT_warningLevelHigh = 13;
                labelXBand.Text = "22GHz Port";
            }
        }

        //RFS-1000, expects frequency in MHZ
        private void sendFreq(double MHzValue)
        {
            this.CWFreqBox.BackColor = (Color.White);
            string tmpString = "FREQ:CW " + MHzValue.ToString() + "MHZ";
            sendCmd(tmpString); //send command to device to change frequency.
        }

        private double verifyFrequency(string freqValue)
        {
            toolTip1.SetToolTip(this.CWFreqBox, ""); //clear the tooltip out, and set it only when we have a warning message.

            double testFreq;
            // Zero passes even when it lies below globalFreqMin. Callers treat any negative result
            // as rejected.
            if (double.TryParse(freqValue, out testFreq) && ((testFreq <= this.globalFreqMax && testFreq >= this.globalFreqMin) || testFreq == 0)) //need to allow zero for init ^^
            {
                if (testFreq > this.myDevice.freqWarningMax)
                {
                    //User messages handled by power warnings function.
                }
                else if ((testFreq < this.myDevice.freqWarningMin))
                {
                }
                else if (this.checkBoxPhaseMode.Checked == true && testFreq < this.myDevice.freqMinPhaseShift) //must go after other conditional checks to use them.
                {
                }
                return (testFreq);
            }
            else
            {
                return -1; //negative value tells the caller it's out of bounds.
            }
        }

        private string formatFreq(double myMHz)
        {
            string myFormat = "00.000000"; //6 decimals default for under 187.5MHz
            // With dynamic decimals on, the places drop as the frequency rises: above 1500 MHz
            // there are 3, above 187.5 MHz there are 4, otherwise 5. For example, 2400 gives
            // "2400.000". With dynamic decimals off, 6 places are always used.
            if (MHzBoxDynamicDecimal)
            {
                if (myMHz > 1500)
                {
                    myFormat = "00.000";
                }
                else if (myMHz > 187.5)
                {
                    myFormat = "00.0000";
                }
                else
                    myFormat = "00.00000";
            }
            return myMHz.ToString(myFormat);
        }

        //Get current frequency from device, update textbox, and detect the band it belongs to.
        private void getCurrFreq()
        {
            long Hz = 0;
            double MHz = 0;
            try
            {
                string response = sendCmd("FREQ:CW?");
                if (response != null && response.Length > 2)
                {
                    response = response.Replace("HZ", "");
                    Int64.TryParse(response, out Hz);
                    // The device answers in Hz with a "HZ" suffix. For example, 2450000000 gives
                    // 2450 MHz. A reply that does not parse leaves Hz at 0.
                    MHz = Hz / 1000000.0;
                    this.CWFreqBox.Text = formatFreq(MHz);
                    // This is stored before band detection so that later crossing checks in
                    // powerRangeAdjuster start from the device frequency.
                    globalLastFrequency = MHz;
                    autoDetectBand(MHz);
                    bandInit();
                }
            }
            catch (Exception eek)
            {

            }
        }

        //Get all Frequency Ranges supported by the device. ie. Alpha and Fixed Kit have different ranges.
        private void getCurrFreqRange()
        {
            //mandatory bands come from user database, device can only lower them, not raise them.
            globalFreqMin = this.myDevice.band1_freqMin;
            globalFreqMax = this.getDeviceMaxFreq();


            string response = sendCmd("FREQ:MIN?");
                response = response.Replace("HZ", "");
                Int64 Hz;
                if (Int64.TryParse(response, out Hz) && Hz > 0)
                {
                    // Integer division truncates to whole MHz. For example, 9999999 Hz gives 9
                    // MHz.
                    Hz = Hz / 1000000;
                    globalFreqMin = (int)Hz;
                }
            // This gives a short gap between the two range queries.
            Thread.Sleep(50);
            response = sendCmd("FREQ:MAX?");
                response = response.Replace("HZ", "");
                Int64 Hz2;
                if (Int64.TryParse(response, out Hz2) && Hz2 > 0)
                {
                    Hz2 = Hz2 / 1000000;
                    globalFreqMax = (int)Hz2;
                }
        }

        private void checkAndSendFreq()
        {
            double freq;
            if ((freq = verifyFrequency(this.CWFreqBox.Text)) >= 0) //negative results if out of range.
            {
                this.sendFreq(freq);
                this.autoDetectBand(freq);
                bandInit();
                // This has to come after band detection and before globalLastFrequency is
                // overwritten, because the crossing test compares the old and new frequencies.
                this.powerRangeAdjuster(freq); //action on a few different changes possible and can't differentiate vs. band only.
                // Stored last so that powerRangeAdjuster above still sees the previous frequency.
                this.globalLastFrequency = freq;
                this.setPhaseShiftValue(0);
            }
            else
            {
                CWFreqBox.Text = ""; //set the value to empty.
            }
        }

        //passes back the stepsize value from the dropdown box
        private double GetFreqStepSize()
        {
            double stepSize = 1.0;
            if (double.TryParse(this.CWStepSizeBox.Text, out stepSize))
            {
                return stepSize;
            }
            else
                return 1.0; //default
        }

        private void sendCustomCommand()
        {
            string myCommand = this.DeviceCommand.Text;
            string serResponse = "";
            if (isConnected())
            {
                // Commands must be 2 to 31 characters long.
                if (myCommand.Length > 1 && myCommand.Length < 32)
                {
                    if (myCommand.Equals("SYST:DBG?")) //huge response...
                    {
                        serResponse = sendCmd(myCommand);
                    }
                    else if (myCommand.Equals("*RST"))
                    {
                        sendCmd(myCommand);
                        this.DeviceCommand.Text = "";
                        // After *RST the connection is torn down and the screen re-initialized.
                        this.lostDeviceResetApp();
                    }
                    else
                    {
                        // Only serial links get the shorter 250 ms read timeout for one-off
                        // commands, and SERIAL_TIMEOUT is restored afterwards.
                        if (!globalIsTCPlink) connectedPort.ReadTimeout = 250;
                        serResponse = sendCmd(myCommand);
                        this.DeviceCommand.Text = "";
                        if (!globalIsTCPlink) connectedPort.ReadTimeout = SERIAL_TIMEOUT;
                    }
                }
            }
        }

        private void getMyTemperature()
        {
            // Temperature is not polled while a sweep runs. The same rule holds for the voltage
            // poll below.
            if (!SweepisON)
            {
                if (this.globalGetTempEnabled && isConnected()) //only if we've confirmed the command already.
                {
                    try
                    {
                        string response = sendCmd("*TEMPC?");
                        if (int.TryParse(response, out globalTemperatureC))
                        {
                            this.DevTempeBox.Text = "Internal Temp: " + response + "°C";
                        }
                        else //bad response
                        {
                            // An unparseable temperature reply turns off temperature polling for
                            // the rest of the session unless globalGetTempEnabled is set again.
                            globalGetTempEnabled = false; //abort it.
                        }
                    }
                    catch (Exception eek)
                    {

                    }
                }
            }
        }

        private void getTempCalStatus()
        {
            string response = sendCmd("CALTEMP?");

            this.checkBoxTempCal.Enabled = true; //if command worked, then it's okay.
            if (response.Equals("ON"))
            {
                this.checkBoxTempCal.Visible = true;
                this.checkBoxTempCal.Checked = true;
            }
            else if (response.Equals("OFF"))
            {
                this.checkBoxTempCal.Visible = true;
                this.checkBoxTempCal.Checked = false;
            }
            else
                this.checkBoxTempCal.Visible = false;
        }
        private void changeTempCalStatus(bool isEnabled)
        {
            if (isEnabled)
            {
                this.sendCmd("CALTEMP ON");
            }
            else
            {
                this.sendCmd("CALTEMP OFF");
            }

        }

        private void getSpurModeStatus()
        {
            string spurResponse = this.sendCmd("SPURMODE?");
            if (spurResponse.Contains("BAD") || spurResponse.Length == 0)
            {
                comboBoxSpurMode.Visible = false;
                comboBoxSpurMode.Enabled = false;
            }
            else //parse the response.
            {
                int tempMode = 0;
                // Only the first character is read as the mode index. Enabled is cleared while
                // SelectedIndex is set so that setSpurMode, which the SelectedIndexChanged handler
                // calls, sends nothing back to the device.
                if (int.TryParse(spurResponse.Substring(0, 1), out tempMode))
                {
                    //if we get this response, then we change to behave normally.
                    comboBoxSpurMode.Enabled = false;
                    // SelectedIndex throws if the device reports a mode beyond the combo box
                    // items.
                    comboBoxSpurMode.SelectedIndex = tempMode;
                    comboBoxSpurMode.Enabled = true;
                    comboBoxSpurMode.Visible = true;

                }
            }
        }
        private void setSpurMode(int myMode)
        {
            // Nothing is sent while the combo box is disabled. getSpurModeStatus uses this to load
            // the device mode without echoing it back.
            if (this.isConnected() && comboBoxSpurMode.Enabled)
            {
                this.sendCmd("SPURMODE " + myMode.ToString());
                pause(1);
            }
        }
        private void comboBoxSpurMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setSpurMode(comboBoxSpurMode.SelectedIndex);
            // The save prompt is skipped while initializing.
            if (!initializing)
            {
                DialogResult choice = MessageBox.Show("Save all current device settings to non-volatile memory as boot-up defaults?", "Save Settings?", MessageBoxButtons.YesNo);
                if (choice == DialogResult.Yes) this.sendCmd("*SAVESTATE");
            }
        }

        private void getMyUSBvoltage()
        {
            if (!SweepisON)
            {
                if (voltSensorLoaded && isConnected())
                {
                    try
                    {
                        string response = sendCmd("*SYSVOLTS?");
                        float volts = 0;
                        if (float.TryParse(response, out volts))
                        {
                            this.DevSupplyVoltBox.Text = "Supply Voltage: " + response + "Vdc";
                            voltageBoxColor(volts);
                        }
                        else
                        {
                            this.DevSupplyVoltBox.Text = "Supply Voltage: -.--Vdc";
                        }
                    }
                    catch (Exception eek)
                    {

                    }
                }
            }
        }

        //function to change color of Voltage Box
        private void voltageBoxColor(float myVoltage)
        {
            DevSupplyVoltBox.BackColor = Color.Empty;
            // The box turns red outside 4.45 to 5.45 V, and the default colour is used otherwise.
            if (myVoltage > 5.45f || myVoltage < 4.45f)
                DevSupplyVoltBox.BackColor = Color.Red;
        }







        private bool RFStatus()
        {
            string response = sendCmd("OUTP:STAT?");
            // Both the text form and the numeric form of "on" count as RF enabled.
            if (response.Equals("ON") || response.Equals("1"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void getUnitNameString()
        {
            try
            {
                string devName = sendCmd("*UNITNAME?");
                // CR and LF are replaced with '\0' characters, not removed. The title bar below
                // uses the raw reply.
                this.DevAlias.Text = (devName.Replace('\r', '\0')).Replace('\n', '\0');

                // The comparison uses the cleaned text, so a BAD reply that carries a line ending
                // will not match.
                if (DevAlias.Text.Equals(BADCOMMANDRESPONSE))
                {
                    this.DevAlias.Enabled = false;
                    this.deviceNameSaveBttn.Enabled = false;
                }

                if (devName.Length > 1)
                {
                    this.Text = "RFS-1000 Series User Interface - " + devName; //mods title bar of window.
                    this.DevSetName.Text = devName;
                }
                else
                {
                    this.Text = "RFS-1000 Series User Interface"; //default title bar
                    this.DevSetName.Text = "Set Custom Name"; //blank
                }
            }
            catch (Exception eek)
            {

            }
        }

        private void getMyErrors(bool manualMode)
        {
            // In C# the | operator binds tighter than &&, so a connection is always required and
            // either flag then allows the query.
            if (isConnected() && this.errorScanningEnabled | manualMode)
            {
                string cmd = "*ERR?";
                if (manualMode)
                    cmd = "SYST:ERR?"; //return full text error instead of just error code.
                string errResponse = sendCmd(cmd);
                if (errResponse.Equals("0") || errResponse.Equals("0,No error"))
                {
                    // The status bar colour is only reset when the "no error" reply differs from
                    // the last reply seen.
                    if (!errResponse.Equals(this.lastErrorMessage)) //if we've already seen this, then don't break the status bar.
                    {
                        this.statusStrip1.BackColor = System.Drawing.Color.Empty;
                    }
                }
                else if (errResponse.Contains(BADCOMMANDRESPONSE))
                {
                    // A device that rejects the error query stops being polled until
                    // errorScanningEnabled is set again.
                    this.errorScanningEnabled = false;
                }
                else
                {
                    //if we're locking the reference, then give it more time
                    if (!errResponse.Equals(this.lastErrorMessage))
                        this.getUnitRefStatus();
                }
                // The last reply is always stored, including the BAD reply, so the comparisons
                // above are against the previous poll.
                this.lastErrorMessage = errResponse;
            }
        }

        //
        // *** END RFS *** //
        //

        private void Form1_Load(object sender, EventArgs e)
        {
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            currVer.Text += ver.FileVersion;

            this.CenterToScreen();
            // This is set before initializeScreen so that handlers fired by resetting controls,
            // such as the spur mode save prompt, can see that the form is initializing.
            initializing = true;
            initializeScreen();
        }

        //clears the screen and sets to default values.
        private void initializeScreen()
        {
            timerMonitor.Enabled = false;
            devInfoGroup.Enabled = false;
            devHealthGroup.Enabled = false;
            devMode.Enabled = false;
            DevSetName.Enabled = false;

            CWTab.Enabled = false;

            this.buttonConnect.Text = "Connect"; //shouldn't need to clear this, but just in case

            //clear textboxes
            this.DevAlias.Text = "";
            this.DevSNBox.Text = "Serial: ";
            this.DevModelBox.Text = "Model: ";
            this.DevFWBox.Text = "FW ver.: ";
            this.DevHWRevBox.Text = "HW ver.: ";
            this.DevCalDateBox.Text = "Calibration Date: ";
            this.DevTempeBox.Text = "Internal Temp: --°C";
            this.DevSupplyVoltBox.Text = "Supply Voltage: -.--Vdc"; //default
            this.DevSupplyVoltBox.BackColor = SystemColors.ButtonFace;
            this.CWFreqBox.Text = "";
            this.CWStepSizeBox.Text = "1.0";
            this.CWPowLvlBox.Text = "";
            CWPhaseStepAdjBox.Text = "10";
            CWPhaseAdjBox.Value = 10;
            //set all buttons to off color
            toggleRFBttnColors(false);

            //clear sweep textboxes
            this.SweepStartFreqBox.Text = "";
            this.SweepStopFreqBox.Text = "";
            this.SweepDwellBox.Text = "";
            this.SweepPointsBox.Text = "";


            // custom dev name hides
            this.DevSetName.Visible = false;
            this.deviceNameSaveBttn.Visible = false;
            this.DevAlias.Visible = false;

            toggleBttns(false);

            toggleRFBttnColors(false);

            toggleSweepBttnColors(false);


            //*** Dat Hiding hide update.
            hiddenPage = this.tabControl.TabPages["servTab"]; //selects global value so it doesnt carry on after destruction.
            try
            {
                this.tabControl.TabPages.Remove(hiddenPage); //crashes if unable to remove it soemhow.
            }
            catch (Exception eek)
            {

            }
        }

        //toggle buttons so the user can't use the device when it's disconnected
        private void toggleBttns(bool state)
        {
            //General GUI elements
            this.buttonSearch.Enabled = !state;
            this.DeviceList.Enabled = !state;
            sweepTab.Enabled = state;
            refInGroup.Enabled = state;
            cwFreqGroup.Enabled = state;
            cwPowGroup.Enabled = state;
            CWPhaseGroup.Enabled = state;
            this.checkBoxTempCal.Visible = state; //just hide it, we need the "state" user variable later
            this.rfONOFF.Enabled = state;
            this.sweepRFONOFF.Enabled = state;
            this.sweepToggleBttn.Enabled = state;
            this.devInfoGroup.Enabled = state;
            this.devHealthGroup.Enabled = state;
            this.devMode.Enabled = state;
            this.DevSetName.Enabled = state;
            this.DevSetName.Visible = state;
            this.lockMssg.Visible = state;
            this.factoryReset.Visible = state;
            if (!state)
                this.Text = "RFS - 1000 Series User Interface";
        }

        private void lostDeviceResetApp()
        {
            timerMonitor.Enabled = false;
            // Both the serial port and the TCP link are closed, whichever one is in use.
            killPort(); //kills serial port, or TCP socket.
            killTcpConnection();//kill IP sockets explicitly -> disconnect or discovery connect loss.
            // The lost-connection message and the re-search only run when not already initializing
            // or searching. This stops a reset from looping back into itself.
            if (!initializing && !searchingDev)
            {
                MessageBox.Show("Lost Connection to " + GARNOTIXModel + " SN: " + GARNOTIXSerial, "RFS-1000", MessageBoxButtons.OK);
                initializing = true;
                initializeScreen();
                this.searchAndLoad();
            }
            this.DeviceCommand.Enabled = false; //disable this every time we go into init(), because it relies on if(isConnected()) to enable it OK.
            RefLockStatusBox.Text = "";
        }
        private void dumbDelay() //appends a clear function call to clear the textboxes after delay is up, dummy function call from Async Task
        {
            // The pause comes before loading the default reference and reading its lock status.
            pause(2); //sleep 2 seconds, just to let the 50 MHz reference settle.
            defaultRef(); //load default system conditions from Custom.cfg or defaults.h
            getUnitRefStatus(); //display the current lock status on the PLL and Reference.
        }




        /*
        // *** Sweeping Functions
        */


        private long verifySweepFrequency(string freqValue)
        {
            double testFreq = 0;
            if (double.TryParse(freqValue, out testFreq) && (testFreq <= this.deviceMaxFreqList[this.globalDeviceIndex] 
                && testFreq >= this.deviceMinFreqList[this.globalDeviceIndex]))
            {
            }
            else
                if ((freqValue.Length == 0)) 
            {
                //* empty is okay here.
                testFreq = 0;
            }
            else
            {
                //caller to indicate it's invalid.
                testFreq = 0;
            }
            // The MHz input is converted to Hz. For example, 1.5 gives 1500000. Empty, unparseable
            // and out-of-range input all give 0, which sweepCalculate rejects.
            return (long)(testFreq * 1000000);
        }

        //dwell time in milliseconds
        private int verifySweepDwell()
        {
            int dwellTime = 0;
            // Dwell is in milliseconds, from 5 up to SWEEP_DWELL_MS_MAX. Anything else gives 0.
            if (int.TryParse(SweepDwellBox.Text, out dwellTime) && (dwellTime >= 5 && dwellTime <= SWEEP_DWELL_MS_MAX))
            {
            }
            else
            if ((SweepDwellBox.Text.Length == 0))
            {
                //empty is okay
                dwellTime = 0;
            }
            else
            {
                //calling caller to indicate invalid value.
                dwellTime = 0;
            }
            return dwellTime;
        }

        //test for an integer between 2 and the maximum number of sweep points.
        private int verifySweepPoints()
        {
            int testPoints = 0;
            // A sweep needs at least 2 points. Out-of-range and empty input give 0.
            if (int.TryParse(SweepPointsBox.Text, out testPoints) && testPoints > 1 && testPoints <= SWEEP_POINTS_MAX)
            {
                return testPoints;
            }
            else
            {
                if ((SweepPointsBox.Text.Length == 0))
                {
                    //empty is okay
                    testPoints = 0;
                }
                else
                {
                    //calling caller to indicate invalid value.
                    testPoints = 0;
                }
                return 0;
            }
        }

        //tests against the enumerated mode, watch for change to the combo box indexes: Single, Continuous
        private int verifySweepMode()
        {
            // Items other than "Single" and "Infinite" give -1.
            int swMode = -1;
            if (comboSweepMode.SelectedItem.ToString().Equals("Single"))
            {
                swMode = 0;
            }
            else if (comboSweepMode.SelectedItem.ToString().Equals("Infinite"))
            {
                swMode = 1;
            }
            return swMode;
        }

        private bool getSweepingIsActive()
        {
            // Channel 0 is treated as channel 1.
            if ((globalSelectedChannel == 1) || (globalSelectedChannel == 0))
            {
                return globalSweepingIsActiveCH1;
            }
            else if (globalSelectedChannel == 2)
            {
                return globalSweepingIsActiveCH2;
            }
            else return false;
        }

        private void setSweepingIsActive(bool isActive)
        {
            if ((globalSelectedChannel == 1) || (globalSelectedChannel == 0))
            {
                globalSweepingIsActiveCH1 = isActive;
            }
            else if (globalSelectedChannel == 2)
            {
                globalSweepingIsActiveCH2 = isActive;
            }
        }
        //prepares data for sweep, then updates the time estimate.
        private bool sweepCalculate()
        {
            bool isGoodSweep = true;
            this.sweepDwell = verifySweepDwell();
            this.sweepContinuous = this.comboSweepMode.SelectedIndex;
            // Scan mode needs every field valid. List mode only updates the estimate, and any
            // other mode returns true.
            if (this.globalSystemMode == SYSTEM_MODE_SCAN)
            {
                this.sweepStartHz = this.verifySweepFrequency(this.SweepStartFreqBox.Text);
                this.sweepStopHz = this.verifySweepFrequency(this.SweepStopFreqBox.Text);
                this.sweepPoints = this.verifySweepPoints();

                if ((this.sweepStartHz > 0 && this.sweepStopHz > 0 && this.sweepPoints > 1 &&
                    this.sweepDwell >= 5 && this.sweepContinuous >= 0))
                {
                    this.sweepTimeEstimate();
                }
                else
                {
                    isGoodSweep = false;
                }
            }
            if (this.globalSystemMode == SYSTEM_MODE_LIST)
            {
                this.sweepTimeEstimate();
            }
            return isGoodSweep;
        }






        private void stopSweepingNow()
        {
            sweepStop();
            sweAndRFToggle(false);
            pause(5);
            toggleSweepBttnColors(sweepStatus());
            pause(5);
            toggleRFBttnColors(RFStatus());
            timerSweepReset.Enabled = false;
            sweAndRFToggle(true);
        }

        private void sweepReset(object sender, EventArgs e)
        {
            // A continuous sweep, or a single sweep without an external trigger, is always stopped
            // on this tick. Other sweeps are only stopped once the device reports the sweep has
            // ended.
            if (this.sweepContinuous == 1 || (this.sweepContinuous == 0 && this.extTrigParam.SelectedIndex == 0)) stopSweepingNow();
            if (!sweepStatus()) stopSweepingNow(); //stops if bad boolean, or the sweep has stopped.
        }

        //used to disable sweep and rf buttons until these operations complete.
        private void sweAndRFToggle(bool stat)
        {
            sweepRFONOFF.Enabled = stat;
            rfONOFF.Enabled = stat;
        }

        private void sweepStart()
        {
            // INIT:IMM is skipped for external trigger indexes 1 and 2, but the active flag is
            // still set so polling continues.
            if (this.extTrigParam.SelectedIndex != 1 && this.extTrigParam.SelectedIndex != 2) this.sendCmd("INIT:IMM"); //not supported by all devices.
            setSweepingIsActive(true); //set the local CH1 flag regardless of extrig mode. This is to polls for external trigger if the boolean helper is still active..
            if (this.sweepContinuous == 0 && this.extTrigParam.SelectedIndex == 0)
            {
                // The reset timer is only armed for a single sweep without an external trigger. It
                // fires 500 ms after the estimated sweep time.
                this.timerSweepReset.Interval = (this.sweepTimeEstimate() + 500); //adds a guard time
                this.timerSweepReset.Enabled = true;
            }
        }
    }
}
