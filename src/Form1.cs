/*
 * Main window of a desktop controller for RF signal generator units. It finds units on serial
 * ports and through a UDP broadcast, talks to the chosen one with newline-ended text commands, and
 * mirrors the unit's settings in the form's controls. searchAndLoad probes every serial port and
 * then every UDP responder with *IDN? through getDeviceInfo, and addDevices lists only those whose
 * identity matches. sendCmd is the single path to a unit: globalIsTCPlink picks connectedPort or
 * myGlobalTCPclient, and any I/O failure runs lostComm, which resets the app and closes both
 * links. A Ctrl+F3 hotkey is registered once the window handle exists and is released on closing;
 * it toggles a hidden service tab after a key prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace RFS1000
{
    public partial class Form1 : Form
    {
        //CREATE A WIN32 ROUNDED EDGED CORNER RECTANGLE
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        /// <summary>
        /// The constructor builds the table of supported models, forces en-US culture on the UI
        /// thread and then runs a full device search, so construction blocks for as long as the
        /// serial and UDP probes take.
        /// </summary>
        public Form1()
        {
            //THIS ALLOWS THE APP TO DETECT KEY BOARD PRESSES
            this.KeyPreview = true;
            if (debugMode)
            {
                // In debug mode the window gets a fixed larger size, and further down debugCommBox
                // is shown; sendCmd prepends each command, and each query with its reply, to that
                // box.
                this.Width = 1572;
                this.Height = 880;
            }
            InitializeComponent();

            //THIS ALLOWS THE APP TO DETECT KEY BOARD PRESSES
            this.KeyPreview = true;

            if (debugMode) debugCommBox.Visible = true;

            //DEFINE THE PROPERTIES OF ALL SUPPORTED DEVICES
            int i = 0;
            // Each StockDevice holds the limits of one model; matchDevice later picks the entry
            // whose name and revision range fit the connected unit.
            allDevices = new StockDevice[3];
            //deviceName, revSupportMin, revSupportMax,powLvlStepBoxMaxIncrement,tempLimit,HaltTemp,HaltTemp3,AmpOff2GHz,freqMin,freqMax,freqMaxH,powMin21,powMin25,powMin2,sweepPointTest,powMax,powMax21,powMax25,powMax2,refOutPow,minRBWvalue,minVBWvalue,SET_WARN_HIGH,SET_WARN_HI
            allDevices[i++] = new StockDevice("RFS-1220", 6, 100, 10, 6000, 13500, 24500, 0, 50, 150, 23000, -45, -45, -26, 0, 15, 15, 15, 0, 0.25f, 0.5f, 70, 45);
            allDevices[i++] = new StockDevice("RFS-1420", 8, 100, 100, 15000, 20000, 25000, 42000, 100, 150, 39000, -25, -25, -25,  -15, 15, 15, 15, 15, 0.5f, 0.5f, 70, 45);


            //SET APPLICATION CULTURE INFO - AS SOME PCs USE A COMMA FOR THOUSANDS SEPARATOR!
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");


            // The search runs only after the culture is set, so later float parsing such as the
            // firmware version in getDeviceInfo, and month names in getMyDateString, follow en-US
            // rules.
            searchAndLoad();

            currentYear.Text = "Copyright Solbeno Zenvotor Corp 2024 - " + DateTime.Now.Year.ToString();
        }

        //OVERRIDE TO CREATE THE APP´S HOTKEYS
        protected override void OnHandleCreated(EventArgs e)
        {
            // RegisterHotKey needs a window handle, so it is called here rather than in the
            // constructor. Modifier 2 is the Win32 Control flag, so the hotkey is Ctrl+F3, and
            // being a system-wide hotkey it reaches this window while the app runs.
            base.OnHandleCreated(e);
            RegisterHotKey(this.Handle, HOTKEY_ID, 2, (uint)Keys.F3);
        }

        //HANDLE THE HOTKEY THAT SHOWS OR HIDES THE SERVICE PAGE
        protected override void WndProc(ref Message m)
        {
            const int WM_HOTKEY = 0x0312;
            // WM_HOTKEY carries the registered id in WParam, so only HOTKEY_ID is acted on; every
            // other message goes straight to the base handler below.
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == HOTKEY_ID)
            {
                // The prompt only appears while a unit is connected, judged from the connect
                // button's caption rather than from isConnected.
                if (buttonConnect.Text == "Disconnect")
                {
                    promptBox keyPrompt = new promptBox("Key:", "Prompt");
                    keyPrompt.StartPosition = FormStartPosition.CenterParent;
                    if (keyPrompt.ShowDialog() == DialogResult.OK)
                    {
                        string enteredKey = keyPrompt.value2;
                        // A matching key adds hiddenPage and selects it; any other accepted entry
                        // removes the page, so a wrong key also hides a page shown earlier.
                        // Cancelling the dialog leaves the tabs as they are.
                        if (enteredKey == "SERVICE_KEY_PLACEHOLDER")
                        {
                            tabControl.TabPages.Add(hiddenPage);
                            tabControl.SelectedTab = hiddenPage;
                        }
                        else
                        {
                            tabControl.TabPages.Remove(hiddenPage);
                        }
                    }
                }
            }
            // Every message, including a handled hotkey, is still passed on to the base window
            // procedure.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Shared between testTCPconnection and TCP_myCallBack: the callback stores a connect
        /// failure here, and the waiting caller rethrows it. Being static, it is overwritten by
        /// each new attempt.
        /// </summary>
        private static Exception socketexception;

        //OVERRIDE TO HANDLE THE RELEASE OF HOTKEYS
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The hotkey is released while the handle still exists, before the base closing logic
            // runs.
            UnregisterHotKey(this.Handle, HOTKEY_ID);
            base.OnFormClosing(e);
        }

        // DEFINE THE HOT KEYS
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        // DELETE THE HOT KEYS
        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// The same id ties together RegisterHotKey in OnHandleCreated, UnregisterHotKey in
        /// OnFormClosing and the WParam check in WndProc.
        /// </summary>
        public const int HOTKEY_ID = 9000;//DON'T FORGET TO REALEASE THE UNUSED KEY KEY
        /// <summary>
        /// Field initializers run before the constructor body, so this value is already in effect
        /// when the constructor tests debugMode ahead of InitializeComponent.
        /// </summary>
        private bool debugMode = false; //THIS CAN BE SET EXCEPTIONALLY TO 'TRUE"

        //VARIABLES TO CONTROL 1ST-GEN / STANDARD RDC's
        private bool multiStageReferenceDetected = true;

        //BASIC RFGENERATOR CONTROLS
        private TabPage hiddenPage;
        /// <summary>
        /// connectedPort is the serial link and myGlobalTCPclient the LAN link; isConnected tests
        /// whichever one globalIsTCPlink selects, and killPort and killTcpConnection set them back
        /// to null.
        /// </summary>
        private System.IO.Ports.SerialPort connectedPort = null;
        private TcpClient myGlobalTCPclient = null;

        //INITIALIZATION VARIABLES
        bool online = false;

        //APP STATE VARIABLES
        bool MHzBoxDynamicDecimal = false;
        int lastBand = -1;

        //NEW VARIABLES
        int globalTries = 0;
        bool globalRFPowerValid = true;
        int globalFreqMin = 0; int globalFreqMax = 0;
        decimal globalPowerLimitMin = -19; decimal globalPowerLimitMax = 9;
        decimal globalPowerOffsetCurrent = 0; //SET OFFSET TO ZERO ON STARTUP
        decimal globalPowerLevel = 0;
        int globalUnitSerial = 0;
        float globalDeviceFirmware = 0.0f;
        int globalBandNumber = 0;
        /// <summary>
        /// BNCID is matched against the brand field of *IDN?: getDeviceInfo requires the brand to
        /// contain it, while addDevices requires the brand to equal it or one other fixed brand
        /// string.
        /// </summary>
        int globalTemperatureC = 0; const string BNCID = "Solbeno Zenvotor";
        double globalLastFrequency = 0d;
        bool globalLastOvenCold = true; //ASSUME THE OVEN IS COLD!
        /// <summary>
        /// globalIsTCPlink chooses the transport in sendCmd, pause and isConnected. getCOMPorts
        /// sets it false, and getIPAdds sets it true for its probes and back to false at the end.
        /// </summary>
        bool globalIsTCPlink = false;
        bool globalGetTempEnabled = true;
        int DAT_warningLevel = -40;
        int DAT_warningLevelHigh = 15;
        bool voltSensorLoaded = true;
        /// <summary>
        /// pause multiplies its argument by this on a LAN link and by COMMAND_DELAY_TIME on serial,
        /// so pause(1) is 100 ms over TCP and 35 ms over serial.
        /// </summary>
        const int COMMAND_DELAY_TIME_LAN = 100;
        const int COMMAND_DELAY_LISTADD = 5;
        const int SYSTEM_MODE_LIST = 1; //LIST MODE
        const int SYSTEM_MODE_SCAN = 2; //SCAN MODE
        string lastErrorMessage = "0";
        bool errorScanningEnabled = true;
        /// <summary>
        /// initializing is true while readDeviceSettings refills the controls and is cleared at its
        /// end.
        /// </summary>
        bool initializing = true;
        const int UDP_XPORT_PORT = 30718;
        /// <summary>
        /// While getinfoOnly is true, getDeviceInfo reads only the identity fields and skips the
        /// revision query and device matching; both search loops set it around each probe.
        /// </summary>
        bool getinfoOnly = false;
        bool globalSweepingIsActiveCH1 = false;
        bool globalSweepingIsActiveCH2 = false;
        int globalSelectedChannel = 0;
        int globalSystemMode = 0;

        //SWEEP VARIABLES
        int sweepPoints = 2; const byte SWEEP_PLLDWELL = 5;
        int sweepDwell = 100; const int SWEEP_DWELL_MS_MAX = 10000;
        long sweepStartHz = 1000000000;
        long sweepStopHz = 2000000000;
        int sweepContinuous = 0;
        string sweepDirection;
        string sweepDir;

        //DEVICE DEFINITION VARIABLES
        int globalDeviceIndex = 0;
        StockDevice[] allDevices;
        StockDevice myDevice;
        /// <summary>
        /// These lists run parallel to each other, and matchDevice stores a model's index in
        /// deviceSupportList into globalDeviceIndex. That is not the index in allDevices: the first
        /// name here is the second entry of allDevices.
        /// </summary>
        string[] deviceSupportList = { "RFS-1420", "RFS-1220" };
        int[] deviceMinFreqList = { 100, 20 };
        int[] deviceMaxFreqList = { 40000, 22000 };
        int[] deviceMinPowerList = { -50, -45 };
        int[] deviceMaxPowerList = { 17, 15 };
        float[] deviceStepSizeList = { 0.25f, 0.25f };
        int SWEEP_POINTS_MAX = 100000;
        int globalSweepIndex = 0;

        //COMMUNICATION VARIABLES
        const int RFGENBAUD = 115200;
        const string connectionMSG_LAN = " This control software is network enabled and will search\r\n the LOCAL INTRANET for Ethernet enabled products.\r\n Make sure your network supports DHCP and that this machine is on the same subnet as the device!";
        const string connectionMSG_LAN2 = " Connected to USB";
        const string BADCOMMANDRESPONSE = "[BADCOMMAND]";        
        const int POWER_DERATE_LIMIT_FREQ1 = 20000;
        const int POWER_DERATE_LIMIT_FREQ2 = 37000;
        const int POWER_DERATE_LIMIT_FREQ3 = 38000;
        const int POWER_DERATE_LIMIT_FREQ4 = 39000;
        const int COMMAND_DELAY_TIME = 35;
        /// <summary>
        /// Serial ReadTimeout in milliseconds, set by testPort; a silent port makes ReadLine in
        /// sendCmd throw after 3.5 s, which ends in lostComm.
        /// </summary>
        const int SERIAL_TIMEOUT = 3500;
        const int LAN_TIMEOUT = 2500;
        const int STATUSBARCOUNT = 90; //UNITS ARE miliseconds
        
        //PRODUCT BRANDING THE DEVICE CASE LOGO
        string GARNOTIXBrand;
        /// <summary>
        /// Identity fields filled from the comma-separated *IDN? reply (brand, model, serial,
        /// firmware), plus hardware revision and calibration date for a matched unit. getDeviceInfo
        /// clears the first four before each probe, and addDevices reads them afterwards.
        /// </summary>
        string GARNOTIXModel;
        string GARNOTIXSerial;
        string BNCFWVer;
        string BNCHWVer;
        string GARNOTIXCalDate;

        bool RFisON = false;
        bool SweepisON = false;
        bool searchingDev = false;

        //FORM CONTROLS
        private IContainer components = null;
        private TextBox CWFreqBox;
        private ComboBox DeviceList;
        private TextBox RefLockStatusBox;
        private ToolTip toolTip1;
        private ComboBox DeviceCommand;
        private Button buttonSendCom;
        private Label label15;
        private Button buttonSearch;
        private Label labelAttenuator;
        private TextBox DevAlias;
        private Button deviceNameSaveBttn;
        private TrackBar trackBarVernier;
        private GroupBox groupBox1;
        private Label labelTrackbarV;
        private Label label8;
        private StatusStrip statusStrip1;
        private Button CWFreqDOWNBttn;
        private Button CWFreqUPBttn;
        private Label labelXBand;
        private ComboBox comboBoxRef;
        private Button buttonRef;
        private System.Windows.Forms.Timer timerMonitor;
        private Label labelStep;
        private TextBox CWStepSizeBox;
        private Label labelVersion;
        private GroupBox groupBoxInfo;
        private Button buttonErrors;
        private CheckBox checkBoxTempCal;
        private Label labelOvenCold;
        private GroupBox CWPhaseGroup;
        private NumericUpDown CWPhaseAdjBox;
        private CheckBox checkBoxPhaseMode;
        private Label labelOffset;
        private NumericUpDown CWPowCorrBox;
        private Button buttonPowerPlus;
        private Button buttonPowerMinus;
        private TextBox CWPowLvlBox;
        private Label label1;
        private NumericUpDown CWPowLvlStepBox;
        private Label labelPS;
        private TextBox CWPhaseStepAdjBox;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem1;
        private ToolStripMenuItem deviceInfoToolStripMenuItem;
        private TabControl tabControl;
        private TabPage devTab;
        private Label label2;
        private TabPage CWTab;
        private TabPage sweepTab;
        private TabPage refTab;
        private Label label12;
        private Label label11;
        private Label label10;
        private GroupBox cwPowGroup;
        private Label label5;
        private Label label6;
        private Label label7;
        private GroupBox cwFreqGroup;
        private Label label3;
        private Label label4;
        private GroupBox refInGroup;
        private Label label13;
        private Label lockMssg;
        private Label label16;
        private Label label14;
        private TextBox unitInfoBox;
        private GroupBox devInfoGroup;
        private Label DevFWBox;
        private Label DevSNBox;
        private Label DevModelBox;
        private Label DevTempeBox;
        private Label DevSupplyVoltBox;
        private Label DevHWRevBox;
        private Label DevCalDateBox;
        private GroupBox devHealthGroup;
        private Label label24;
        private TextBox SweepStopFreqBox;
        private TextBox SweepStartFreqBox;
        private Label label28;
        private Label label27;
        private TextBox textBox3;
        private TextBox SweepDwellBox;
        private TextBox SweepPointsBox;
        private Label label26;
        private Label label25;
        private System.Windows.Forms.Timer timerSweepReset;
        private TextBox sweepFreqList;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private ComboBox comboSweepMode;
        private Label label35;
        private ToolStripMenuItem hELPToolStripMenuItem;
        private ColorDialog colorDialog1;
        private ProgressBar sweepProgressBar;
        private GroupBox devMode;
        private ComboBox comboBoxSpurMode;
        private Button saveDefaultBttn;
        private Label sweWarmingWarn;
        private Button saveRAMBttn;
        private Button saveScanBttn;
        private TabPage aboutTab;
        private PictureBox logoBox;
        private Label label41;
        private Label label40;
        private Label label39;
        private Button gainAccess;
        private Label currVer;
        private Label label38;
        private Button rfONOFF;
        private Button sweepRFONOFF;
        private Button sweepToggleBttn;
        private Button DevSetName;
        private Button visitRFS1000;
        private Button contactSupport;
        private Label label42;
        private Label currentYear;
        private Button clearList;
        private Button sendList;
        private Button loadList;
        private TextBox listCountBox;
        private Label label44;
        private Label freeRunBttn;
        private Label ext100RefBttn;
        private Label ext10RefBttn;
        private Label internalRefBttn;
        private Label autoDetectBttn;
        private Label label9;
        private ComboBox extTrigParam;
        private CheckBox statusRFOCB;
        private CheckBox cwLastFreqOpt;
        private TabControl sweepTypeTab;
        private TabPage freqSweepTab;
        private TabPage listSweepTab;
        private Button buttonVernier;
        private Button softTrigBttn;
        private TextBox debugCommBox;
        internal Button buttonConnect;
        private Label clkErr;
        private TabPage servTab;
        private TextBox currCalDate;
        private Label label18;
        private Label label17;
        private Button updateDeviceBttn;
        private DateTimePicker dateTimePicker;
        private TextBox currSerial;
        private Label label19;
        private CheckBox newSNChecked;
        private Button factoryReset;
        private CheckBox disableLAN;




        /// <summary>
        /// Probes serial ports first, then, after a short pause, runs the UDP search; both append
        /// to DeviceList through addDevices. online is forced true for the whole search because
        /// sendCmd returns an empty string while it is false, and it is set back to false at the
        /// end.
        /// </summary>
        private void searchAndLoad()
        {
            searchingDev = true;
            Cursor.Current = Cursors.WaitCursor;
            online = true; //SET ONLINE STATE TO TRUE TO ALLOW FUNCTIONS TO ACT...
            DeviceList.Items.Clear();
            DeviceList.Text = "";

            getCOMPorts();
            // getCOMPorts has just set globalIsTCPlink false, so pause(2) here waits 70 ms.
            pause(2);
            getIPAdds();

            //OFFER CHOICES OF PRODUCTS FOUND
            Cursor.Current = Cursors.Arrow;
            if (DeviceList.Items.Count > 0)
            {
                toggleBttns(true);
                DeviceList.SelectedIndex = 0;
                buttonConnect.Enabled = true;
                DeviceList.Enabled = true;
                buttonSearch.Enabled = true;
            }
            else
            {
                toggleBttns(false);
                DeviceList.Text = "No Device Found";
                buttonConnect.Enabled = false;
            }

            // Whichever branch ran, the last entry ends up selected: with three entries the index
            // becomes 2, overriding the 0 set above. With no entries it becomes -1, which clears
            // the selection.
            DeviceList.SelectedIndex = DeviceList.Items.Count - 1;  //0 INDEX-BASED
            online = false;
            searchingDev = false;
        }

        /// <summary>
        /// Wraps testTCPconnection, which either returns a connected client or throws. On any
        /// failure the field is set to null and false is returned, so callers can test the result
        /// or isConnected instead of catching.
        /// </summary>
        public bool openTcpConnection(string serverIP)
        {
            try
            {
                myGlobalTCPclient = testTCPconnection(serverIP);
                if (myGlobalTCPclient != null) return true;
            }
            catch (Exception ex)
            {
                myGlobalTCPclient = null;
            }
            return false;
        }

        public void killTcpConnection()
        {
            if (myGlobalTCPclient != null)
            {
                // The stream is closed before the client, while the socket is still connected:
                // GetStream throws on a dropped link. The field is nulled so isConnected reports
                // false for a LAN link.
                if (myGlobalTCPclient.Connected)
                {
                    NetworkStream myStream = myGlobalTCPclient.GetStream();
                    myStream.Close();
                }
                myGlobalTCPclient.Close();
                myGlobalTCPclient = null;
            }
        }


        /// <summary>
        /// Accepts any text that IPAddress.TryParse accepts, IPv4 or IPv6; the parsed address
        /// itself is discarded.
        /// </summary>
        private bool isIPaddress(string userText)
        {
            IPAddress ipAddress = null;
            if (IPAddress.TryParse(userText, out ipAddress)) return true;
            else return false;
        }


        /// <summary>
        /// Starts an asynchronous connect to TCP port 10001 and waits up to 2000 ms on
        /// TimeoutObject, which TCP_myCallBack sets. It returns the connected client, throws the
        /// exception the callback saved, or throws a TimeoutException. socketexception,
        /// IsConnectionSuccessful and TimeoutObject are static, so only one attempt may be in
        /// flight at a time.
        /// </summary>
        public static TcpClient testTCPconnection(String serverIP)
        {
            // Initialize the reset event Object 
            TimeoutObject.Reset();
            // Clear the Exception Object No Exception       
            socketexception = null;
            Int32 port = 10001;
             // Create TcpClient 
            TcpClient TCP_Socket = new TcpClient();
            // Asynchronously tries to establish a Connection 
            IAsyncResult asyncresult = TCP_Socket.BeginConnect(serverIP, port, new AsyncCallback(TCP_myCallBack), TCP_Socket);
            // Wait for Specified Time either to Throw or Proceed if Connection Fails
            if (TimeoutObject.WaitOne(2000, false))
            {
                // Send and receive timeouts of 5 ms are set on the client here; sendCmd sets its
                // own 5000 ms ReadTimeout on the stream before each use.
                if (IsConnectionSuccessful) { TCP_Socket.SendTimeout = 5; TCP_Socket.ReceiveTimeout = 5;  return TCP_Socket; }//RETURN A LIVE CONNECTION
                else
                {
                    // Connection Failed, Throw Exception for Parent Thread
                    TCP_Socket.Close();
                    throw socketexception;
                }
            }
            else
            {
                // The socket is closed before throwing. A callback that still runs later finds it
                // closed and leaves the wait object alone.
                TCP_Socket.Close();
                throw new TimeoutException("TimeOut Exception");
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread. It must always release a waiting caller, so Set is done
        /// in finally.
        /// </summary>
        private static void TCP_myCallBack(IAsyncResult asyncresult)
        {
            // Create an Instance of TcpClient from AsyncState Property
            TcpClient TCP_Socket = asyncresult.AsyncState as TcpClient;
            // A socket already closed by the timeout path has no Client. Nobody waits for it any
            // more, so the shared flag and wait object are left to the next attempt.
            if (TCP_Socket.Client == null) return;
            try
            {
                // Reset Connection State to False
                IsConnectionSuccessful = false;

                // EndConnect throws when the connect failed, so reaching the next line means the
                // socket is connected.
                if (TCP_Socket.Client != null)
                {
                    // Sucess, End the Async Connection Request
                    TCP_Socket.EndConnect(asyncresult);
                    IsConnectionSuccessful = true;
                }

            }
            catch (Exception exc)
            {
                // Exception Occured, Connection Failed and Save the Raised Exception
                IsConnectionSuccessful = false;
                socketexception = exc;
            }
            finally
            {
                // Set the Timeout Object State
                TimeoutObject.Set();
            }
        }


        /********************|device communication|********************/
        private string sendCmd(string SCPICmd)  //this simplifies the serial code for the device response...
        {
            // Sends one command and reads one reply only when the command ends in '?'. Over TCP
            // the text plus "\n" goes out as ASCII and a single Read takes up to 2048 bytes; over
            // serial, WriteLine and ReadLine are used. Replies have CR and LF removed. Commands
            // without '?' and every failure return an empty string, and a failure also runs
            // lostComm, which tears down both links.
            if (online)
            {
                // In debug mode set commands are logged here; queries are logged further down
                // together with their reply, newest line first.
                if (debugMode && !SCPICmd.EndsWith("?")) debugCommBox.Text = (SCPICmd + "\r\n" + debugCommBox.Text);

                if (globalIsTCPlink)
                {
                    try
                    {
                        TcpClient mySocket = myGlobalTCPclient;
                        string outMessage = String.Empty;
                        try
                        {
                            Byte[] bufferString = System.Text.Encoding.ASCII.GetBytes(SCPICmd + "\n");
                            NetworkStream myStream = mySocket.GetStream();
                            myStream.ReadTimeout = 5000;
                            myStream.Write(bufferString, 0, bufferString.Length);

                            if (SCPICmd.EndsWith("?"))  //READ RESPONSE
                            {
                                // pause(1) is 100 ms on this path. The single Read then takes
                                // whatever has arrived, up to 2048 bytes.
                                pause(1); //SEEMS NECESSARY TO PREVENT DATA COLLISION...
                                bufferString = new byte[2048];
                                int bytesReceived = myStream.Read(bufferString, 0, bufferString.Length);
                                outMessage = System.Text.Encoding.ASCII.GetString(bufferString, 0, bytesReceived);
                                // A reply of one character is returned as is, so a lone "\n" is
                                // not stripped; longer replies lose every CR and LF.
                                if (outMessage.Length > 1) outMessage = outMessage.Replace("\r", "").Replace("\n", "");
                                if (debugMode) debugCommBox.Text = (SCPICmd + " >> " + outMessage + "\r\n" + debugCommBox.Text);

                                return outMessage;
                            }
                        }
                        catch (Exception f)
                        {
                            lostComm();
                        }
                    }
                    catch (Exception f)
                    {
                        lostComm();
                    }
                    return "";
                }
                else  //SERIAL COM
                {
                    try
                    {
                        // WriteLine appends the port's NewLine, which is "\n" unless changed.
                        connectedPort.WriteLine(SCPICmd);

                        //GET RESPONSE (IF EXPECTED)
                        if (SCPICmd.EndsWith("?"))
                        {
                            pause(1);
                            // ReadLine waits up to the ReadTimeout set in testPort and throws on
                            // timeout; the catch below then runs lostComm.
                            string reply = connectedPort.ReadLine().Replace("\r", "").Replace("\n", "");
                            if (debugMode) debugCommBox.Text = (SCPICmd + " >> " + reply + "\r\n" + debugCommBox.Text);
                            return reply;
                        }
                    }
                    catch (Exception f)
                    {
                        lostComm();
                    }
                    return "";
                }
            }
            else return "";
        }

        /// <summary>
        /// The app is reset first, then both links are closed and the monitor timer is stopped.
        /// Both close methods do nothing on a null link, so this works whichever transport was
        /// active.
        /// </summary>
        private void lostComm()
        {
            lostDeviceResetApp();
            killPort();
            killTcpConnection();
            timerMonitor.Enabled = false;
        }


        /// <summary>
        /// Blocks the calling thread for pauseTime times the current link's command delay: pause(2)
        /// is 200 ms over LAN and 70 ms over serial.
        /// </summary>
        private void pause(int pauseTime)
        {
            //THREAD THE CODE IF YOU NEED ASYNC EVENTS TO HAPPEN DURING PAUSE
            if (globalIsTCPlink)
            {
                System.Threading.Thread.Sleep(COMMAND_DELAY_TIME_LAN * pauseTime);
            }
            else
            {
                System.Threading.Thread.Sleep(COMMAND_DELAY_TIME * pauseTime);
            }
        }


        /// <summary>
        /// Sends a fixed 4-byte UDP query to UDP_XPORT_PORT and polls up to 20 times at 100 ms,
        /// about 2 seconds, for a first reply. Each buffered reply's sender address is then
        /// connected over TCP, probed with getDeviceInfo and passed to addDevices. The receive loop
        /// ends as soon as Available reaches zero, so only replies already buffered at that point
        /// are handled.
        /// </summary>
        private void getIPAdds()
        {
            // Set before any probe so that sendCmd, pause and isConnected use the TCP client
            // during the search.
            globalIsTCPlink = true;
            
            System.String myIPAddress = "";
            
            //USE THE XPORT PROPRIETARY PROTOCOL
            UdpClient udpSearch = new UdpClient();
            // A failed send, receive or probe, such as with no network, ends the search with
            // what was found so far.
            try
            {
                // The query goes to the DiscoveryAddress setting, by default the broadcast address,
                // so only units on the local subnet can answer.
                IPEndPoint ipEndLocal = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.DiscoveryAddress), UDP_XPORT_PORT); 
                Byte[] xport_search = {0,0,0,0xF6}; //RETURN A "SU" PACKET
                udpSearch.Send(xport_search, xport_search.Length, ipEndLocal);
                IPEndPoint ipEnd = new IPEndPoint(IPAddress.Any, 0);
            
                //BASIC TIMEOUT FUNCTION
                int localCounter = 0;
                while (udpSearch.Available == 0 && localCounter++ < 20)
                { System.Threading.Thread.Sleep(COMMAND_DELAY_TIME_LAN); }

                while (udpSearch.Available > 0)
                {
                    // The datagram's content is discarded; only the sender's address is used.
                    udpSearch.Receive(ref ipEnd);
                    myIPAddress = ipEnd.Address.ToString();
                    // The previous client is closed before the next responder is connected, so the
                    // search holds one TCP link at a time.
                    killTcpConnection(); //CLOSE IT IF IT EXISTS...
                    openTcpConnection(myIPAddress);
                    getinfoOnly = true;
                    getDeviceInfo();
                    getinfoOnly = false;
                    addDevices(myIPAddress);
                }
            }
            catch (Exception e) { }
            
            //RESET THE TCP_IP LINK TO "FALSE"
            globalIsTCPlink = false;
            udpSearch.Close();
        }

        /// <summary>
        /// Lists a probed unit only when its model is non-empty and starts with the expected model
        /// prefix, and its brand equals one of the two accepted brand strings. The entry is the
        /// port name or IP address followed by model and serial, e.g. "COM3  Model:&lt;model&gt;
        /// SN:1234".
        /// </summary>
        private void addDevices(string port)
        {
            if (GARNOTIXModel!=""
                && GARNOTIXModel!=null
                && (GARNOTIXModel.StartsWith("RFS-1") && (GARNOTIXBrand == "GARNOTIX" || GARNOTIXBrand == BNCID)))
            {
                string portModel = "  Model:" + GARNOTIXModel + "  SN:" + GARNOTIXSerial;
                DeviceList.Items.Add(port + portModel);
            }
        }

        private void getCOMPorts()
        {
            // Serial probes go over the serial link, whatever link was used last.
            globalIsTCPlink = false;

            // Port names containing "ttyS" are skipped; every other port is opened by testPort and
            // probed once with getinfoOnly set.
            string[] AvailablePorts = System.IO.Ports.SerialPort.GetPortNames();

            //LOOP THROUGH AVAILABLE PORTS AND FIND ONE THAT IS CONNECTED TO
            //A WORKING DEVICE - OPERATING PORT
            for (int i = 0; i < AvailablePorts.Length; i++)
            {
                if (!AvailablePorts[i].Contains("ttyS"))
                {
                    getinfoOnly = true;
                    connectedPort = testPort(AvailablePorts[i]);
                    getDeviceInfo();
                    addDevices(AvailablePorts[i]);
                    getinfoOnly = false;
                }
                // Closing after each probe keeps at most one serial port open during the search.
                if (connectedPort != null) connectedPort.Close();
            }

        }

        /// <summary>
        /// Close, Dispose and null: afterwards isConnected reports false on a serial link, and a
        /// repeated call does nothing.
        /// </summary>
        private void killPort()
        {
            if (connectedPort != null)
            {
                connectedPort.Close();
                connectedPort.Dispose();
                connectedPort = null;
            }
        }

        /// <summary>
        /// Returns an open port with SERIAL_TIMEOUT as its ReadTimeout, or null when Open throws,
        /// for example when the port is absent or already in use.
        /// </summary>
        private SerialPort testPort(string portName)
        {
            SerialPort testPort = new SerialPort(portName, RFGENBAUD,
            Parity.None, 8, StopBits.One);
            if (!testPort.IsOpen)
            {
                try
                {
                    testPort.Open(); testPort.ReadTimeout = SERIAL_TIMEOUT; 
                }
                catch (Exception e) { testPort=null; }//INVALID BAUD RATE (O. USB N.C.)
            }
            return testPort; 
        }

        /// <summary>
        /// Reports only whether the link object for the current transport exists, not whether the
        /// unit still answers.
        /// </summary>
        private bool isConnected()
        {
            if (!globalIsTCPlink)
            {
                return (connectedPort != null);
            }
            else
            {
                return (myGlobalTCPclient != null);
            }
        }

       
        /// <summary>
        /// Only the exact reply "0" counts as single; any other reply, including the empty string
        /// from a failed query, shows Infinite and returns true.
        /// </summary>
        private bool getSweepContinuousReps()
        {
            string result = sendCmd("INIT:CONT?");
            if (result.Equals("0"))
            {
                comboSweepMode.Text = "Single";
                return false;
            }
            else
            {
                comboSweepMode.Text = "Infinite";
                return true;
            }
        }

        /// <summary>
        /// sweepDirection keeps the raw reply, and "DOWN" swaps the texts of the start and stop
        /// boxes. readDeviceSettings calls this after filling both boxes, so that order must be
        /// kept.
        /// </summary>
        private void getSweepDirections()
        {
            try
            {
                sweepDirection = sendCmd("LIST:DIR?");
            }
            catch (Exception ex) { }

            if (sweepDirection == "DOWN")
            {
                string temp = SweepStartFreqBox.Text;
                SweepStartFreqBox.Text = SweepStopFreqBox.Text;
                SweepStopFreqBox.Text = temp;
            }
        }

        /// <summary>
        /// The reply is shown as received, with no parsing or range check; an empty reply empties
        /// the box.
        /// </summary>
        private void getSweepDwellTime()
        {
            try
            {
                SweepDwellBox.Text = sendCmd("SWE:DWELL?");
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// As with the dwell time, the raw reply goes straight into the box.
        /// </summary>
        private void getSweepPoints()
        {
            try
            {
                SweepPointsBox.Text = sendCmd("SWE:POINTS?");
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The reply is in hertz with an optional "HZ" suffix: "1500000000HZ" becomes 1500000000,
        /// then 1500.0 MHz before formatFreq. Replies of two characters or fewer, such as an empty
        /// one after a failure, leave the box unchanged; a longer reply that does not parse shows 0
        /// MHz.
        /// </summary>
        private void getSweepStartFreq()
        {
            long myFrequencyInHertz = 0; double newFreq = 0;
            try
            {
                string myResponse = sendCmd("FREQ:START?");
                if (myResponse.Length > 2)
                {
                    myResponse = myResponse.Replace("HZ", "");
                    Int64.TryParse(myResponse, out myFrequencyInHertz);
                    newFreq = myFrequencyInHertz / 1000000.0;
                    SweepStartFreqBox.Text = formatFreq(newFreq);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same parsing as getSweepStartFreq, applied to the stop frequency.
        /// </summary>
        private void getSweepStopFreq()
        {
            long myFrequencyInHertz = 0; double newFreq = 0;
            try
            {
                string myResponse = sendCmd("FREQ:STOP?");
                if (myResponse.Length > 2)
                {
                    myResponse = myResponse.Replace("HZ", "");
                    Int64.TryParse(myResponse, out myFrequencyInHertz);
                    newFreq = myFrequencyInHertz / 1000000.0;
                    SweepStopFreqBox.Text = formatFreq(newFreq);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Picks the first allDevices entry whose name equals the model and whose inclusive
        /// revSupportMin to revSupportMax range contains the revision. "Rev 8" and "REV 8" both
        /// become 8, and text that does not parse becomes 0. On a match it sets myDevice,
        /// globalDeviceIndex and the detected revision; otherwise it returns false and changes
        /// nothing.
        /// </summary>
        private bool matchDevice(string myName, string myRev)
        {
            //TRY TO MATCH KNOWN DEVICE TYPES
            int i = 0; int myRevDetected = 0;
            for (; i < allDevices.Length; i++)
            {
                if (myName.Equals(allDevices[i].deviceName))
                {
                    Int32.TryParse(myRev.Replace("Rev ", "").Replace("REV ", ""), out myRevDetected);
                    if (myRevDetected >= allDevices[i].revSupportMin && myRevDetected <= allDevices[i].revSupportMax)
                    {
                        myDevice = allDevices[i];
                        globalDeviceIndex = Array.IndexOf(deviceSupportList, myName);
                        myDevice.revDetected = myRevDetected;
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// The reply is read as YYMMDD: "20" is put in front of the first two digits to form the
        /// year, the next two give the month and the last two the day. The result is year, full
        /// en-US month name and two-digit day, separated by two spaces. Replies of five characters
        /// or fewer, or containing "BAD", give "----".
        /// </summary>
        private string getMyDateString()
        {
            string results = sendCmd("*DATE?");
            if (results.Length > 5 && !results.Contains("BAD"))
            {
                int year=0;
                Int32.TryParse("20" + results.Substring(0, 2), out year);
                int month = 0;
                Int32.TryParse(results.Substring(2, 2), out month);
                int day = 0;
                Int32.TryParse(results.Substring(4, 2), out day);
                DateTime myDate = new DateTime(year,month,day);
                results = year.ToString() + "  " + myDate.ToString("MMMM") + "  " + day.ToString("00");
            }
            else
            {results = "----";}
            // CR and LF are replaced by NUL characters rather than removed, so the length stays
            // the same.
            return results.Replace('\r', '\0').Replace('\n', '\0');
        }

        /// <summary>
        /// Queries *IDN? and splits the reply on commas into brand, model, serial and firmware; a
        /// reply with fewer than four fields throws on the indexing and ends in the catch. A reply
        /// of ten characters or fewer sets nothing and returns false. Only exactly four fields with
        /// the model prefix and BNCID count; otherwise both links are closed. During a search a
        /// valid unit returns false but keeps its link open, and addDevices decides from the
        /// identity fields.
        /// </summary>
        private bool getDeviceInfo()
        {
            //IDN
            System.Threading.Thread.Sleep(COMMAND_DELAY_TIME); //PAUSE BEFORE SENDING ADDITIONAL QUERIES
            try
            {
                // Clear the identity fields before every probe so that a port or address giving no
                // usable reply leaves GARNOTIXModel null and addDevices skips it, instead of
                // listing the previous device again.
                GARNOTIXBrand = null;
                GARNOTIXModel = null;
                GARNOTIXSerial = null;
                BNCFWVer = null;
                string myResult = sendCmd("*IDN?");

                if (myResult.Length > 10)
                {
                    string[] strList = myResult.Split(',');

                    GARNOTIXBrand = strList[0];
                    GARNOTIXModel = strList[1];
                    GARNOTIXSerial = strList[2];
                    BNCFWVer = strList[3];
                    if (strList.Length == 4 && strList[1].Contains("RFS-1") && strList[0].Contains(BNCID))
                    {
                        if (!getinfoOnly)
                        {
                            // Outside a search the revision is queried and matched; a unit that
                            // matches no entry has both links closed.
                            string myRev = sendCmd("*REV?");
                            if (matchDevice(strList[1], myRev))
                            {
                                Int32.TryParse(strList[2], out globalUnitSerial);
                                string myDeviceCalDate = getMyDateString();

                                // Substring(1) drops the first character of the firmware field
                                // before parsing, e.g. "v1.23" gives 1.23. Only when this parse
                                // succeeds are the revision and date stored and true returned.
                                if (float.TryParse(strList[3].Substring(1), out globalDeviceFirmware))
                                {
                                    BNCHWVer = myDevice.revDetected.ToString();
                                    GARNOTIXCalDate = myDeviceCalDate;
                                    return true;
                                }
                            }
                            else
                            {
                                killPort(); killTcpConnection();
                            }
                        }
                    }
                    else //CLOSE OUT THE PORT - WITH ERROR...
                    {
                        killPort(); killTcpConnection();
                    }
                }//TRY TO READ IN RETURNED VERION - COULD BE AN ERROR...
            }
            catch (Exception ex)
            {

                // Any exception here also stops timerMonitor, so a failed probe leaves no
                // monitoring running.
                killPort(); killTcpConnection();
                timerMonitor.Enabled = false;
                return false;
            }
            return false;
        }





        /// <summary>
        /// Copies the identity fields into the device tab labels; the service tab's serial and
        /// calibration boxes get the raw values, and the date picker is reset to the current time.
        /// </summary>
        private void updateDeviceTabDisplay()
        {
            DevSNBox.Text = "Serial: " + GARNOTIXSerial;
            currSerial.Text = GARNOTIXSerial;
            DevModelBox.Text = "Model: " + GARNOTIXModel;
            DevFWBox.Text = "FW ver.: " + BNCFWVer;
            DevHWRevBox.Text = "HW ver.: " + BNCHWVer;
            DevCalDateBox.Text = "Calibration Date: " + GARNOTIXCalDate;
            currCalDate.Text = GARNOTIXCalDate.ToString();

            dateTimePicker.Value = DateTime.Now;
        }

        /// <summary>
        /// Enables the controls and reads every setting back from the unit while initializing is
        /// set, then starts timerMonitor and clears initializing. Each getter issues its own query
        /// through sendCmd, so the refresh is a long chain of blocking round trips.
        /// </summary>
        private void readDeviceSettings()
        {
            initializing = true;
            DeviceCommand.Enabled = true;
            buttonSendCom.Enabled = true;
            trackBarVernier.Enabled = true;
            deviceNameSaveBttn.Enabled = true;
            DevAlias.Enabled = true;
            buttonRef.Enabled = true;
            comboBoxRef.Enabled = true;
            globalGetTempEnabled = true;
            saveDefaultBttn.Enabled = true;
            CWPowLvlStepBox.Enabled = true;
            CWStepSizeBox.Enabled = true;
            buttonErrors.Enabled = true;
            voltSensorLoaded = true;
            requestDeviceVernier();
            requestPhaseShiftMode();
            updateDeviceTabDisplay();
            //FORCE AN INITIAL OVEN CHECK
            if (globalLastOvenCold) getOvenStatus();
            getMyUSBvoltage();
            getMyTemperature();
            getTempCalStatus();
            getUnitNameString();
            getSpurModeStatus();
            getCurrFreqRange();
            //FOR MODELS WITHOUT TEMPERATURE SENSORS
            if (myDevice.tempLimit == 0) { globalGetTempEnabled = false; DevTempeBox.Visible = false; }

            //CONTINUOUS WAVE COMMAND CONTROLS
            CWFreqBox.Enabled = true;
            getCurrFreq();
            CWFreqDOWNBttn.Enabled = true;
            CWFreqUPBttn.Enabled = true;
            
            CWPowCorrBox.Enabled = true;//POWER CORRECTION
            CWPowLvlBox.Enabled = true;
            buttonPowerPlus.Enabled = true;
            buttonPowerMinus.Enabled = true;
            getCurrPower();
            requestUnitPowerRange();

            getCurrPhase();
            toggleRFBttnColors(RFStatus());

            getSweepStartFreq();
            getSweepStopFreq();
            getSweepPoints();
            getSweepContinuousReps();
            getSweepDwellTime(); //RESTORE THE CURRENT RUNNING STATE OF THE UNIT

            // The sweep start and stop boxes were filled just above, which getSweepDirections
            // relies on when it swaps them.
            getSweepDirections();
            getSweepType();
            getTriggerSetting();
            getENDRFO();
            toggleSweepBttnColors(sweepStatus());
            
            RefLockStatusBox.Enabled = true;
            getUnitRefStatus();
            DevSetName.Visible = true;
            // timerMonitor starts only after all queries; lostComm and a failed getDeviceInfo stop
            // it again.
            timerMonitor.Enabled = true;
            initializing = false;
        }

        /// <summary>
        /// The box is checked only when the reply is exactly "OFF"; any other reply, including an
        /// empty one, leaves it clear.
        /// </summary>
        private void getENDRFO()
        {
            statusRFOCB.Checked = false;
            string reply = sendCmd("SWE:ENDRFO?");
            if (reply == "OFF") statusRFOCB.Checked = true;
        }

        /// <summary>
        /// Maps the pair of replies to a list index: OFF with 0 gives 0, OFF with 1 gives 1, SWEEP
        /// with 0 gives 2, SWEEP with 1 gives 3, SWEEP with 2 gives 4. Any other pair, such as
        /// empty replies after a failure, leaves the selection as it was.
        /// </summary>
        private void getTriggerSetting()
        {
            string trigReply = sendCmd("TRIG?");
            string modeReply = sendCmd("INIT:STEPMODE?");
            if (trigReply == "OFF" && modeReply == "0") extTrigParam.SelectedIndex = 0;
            if (trigReply == "OFF" && modeReply == "1") extTrigParam.SelectedIndex = 1;
            if (trigReply == "SWEEP" && modeReply == "0") extTrigParam.SelectedIndex = 2;
            if (trigReply == "SWEEP" && modeReply == "1") extTrigParam.SelectedIndex = 3;
            if (trigReply == "SWEEP" && modeReply == "2") extTrigParam.SelectedIndex = 4;
        }

        /// <summary>
        /// "SCAN" or "OFF" selects the frequency sweep tab and scan mode; every other reply,
        /// including an empty one, selects the list tab and list mode.
        /// </summary>
        private void getSweepType()
        {
            string reply = sendCmd("SWE:MODE?");
            if (reply == "SCAN" || reply == "OFF")
                {
                    sweepTypeTab.SelectedIndex = 0;
                    globalSystemMode = SYSTEM_MODE_SCAN;
                }
            else
                {
                    sweepTypeTab.SelectedIndex = 1;
                    globalSystemMode = SYSTEM_MODE_LIST;
                }
        }
    }
}
