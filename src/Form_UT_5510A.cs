/*
 * Drives a serial test panel for a device with four inputs and four outputs, using Modbus-style
 * frames checked by a CRC. The user picks port settings and opens sp. The buttons build 8- or
 * 10-byte frames in the shared TxBuf and send them through SendMessage, and sp_DataReceived copies
 * each reply into RxBuf and sets isRxFinish. A 100 ms timer, marshalled onto the UI thread, ties
 * it together: it counts silent ticks after a send, paces continuous input queries, hands finished
 * replies to ReadInputScan, follows each output write with a read-back of the output states, and
 * steps the device identification sequence. Flags such as isSend, isNoReturn, isRxFinish,
 * isVoutCtrl and isQueryVoutEN carry state between the handlers and the timer, so a request takes
 * effect only once the port is open and its reply is parsed on a later tick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Timers;


namespace UT_5510
{
    public partial class Form_UT_5510A : Form
    {

        /// <summary>
        /// Index into the eight-entry speed list (0 = 1200 up to 7 = 115200) that SerialPortReset
        /// uses while identifying, moved on after each unanswered round; once register 5001 is read
        /// it holds the device's value, which DisplayDeviceInfo reads as a speed index plus 8 for
        /// even parity.
        /// </summary>
        private byte BaudRate;
        /// <summary>
        /// Index chosen in cbxSetBaudRate, 0 to 7 in the same order as the speed list; SetBaudRate
        /// sends it unchanged.
        /// </summary>
        private byte BaudRateSet;
        /// <summary>
        /// Bit set of identification registers answered so far: 0x01 address, 0x02 baud rate, 0x04
        /// hardware type, 0x08 hardware version, 0x10 software version; 0x1F means all five.
        /// </summary>
        private byte IdentifyMark;
        /// <summary>
        /// Used directly as the index into every two-entry string array below, so it must stay 0 or
        /// 1.
        /// </summary>
        private byte LanguageType;  //0: Chinese 1:English

        /// <summary>
        /// Register the last identification query asked for; ReadInputScan decides from it where a
        /// function-3 value goes, and the output commands set it to 0 so such a reply is ignored.
        /// </summary>
        private ushort QueryRegAddr;

        /// <summary>
        /// Byte count of the reply now in RxBuf, 0 when the reply did not fit; TxLen is the length
        /// of the frame in TxBuf, 8 or 10.
        /// </summary>
        private int RxLen;
        private int TxLen;

        /// <summary>
        /// Counters of 100 ms timer ticks: TimeTickScan paces continuous queries, TimeTickSend
        /// counts ticks without a reply, TimeTickIdentity paces identification rounds.
        /// </summary>
        private Int32 TimeTickScan;
        private Int32 TimeTickSend;
        private Int32 TimeTickIdentity;

        /// <summary>
        /// Identification rounds run so far; the sequence ends when this reaches 10.
        /// </summary>
        private Int32 IdentifyTimeCount = 0;

        /// <summary>
        /// Tracks whether this form opened sp; sends, the timer and SerialPortReset all test this
        /// flag rather than the port itself.
        /// </summary>
        private bool isOpen;
        /// <summary>
        /// Set once SetPortSetting has copied the combo boxes into sp; cleared on close or on a
        /// failed open so the next open reads the boxes again.
        /// </summary>
        private bool isSetProperty;
        private bool isHexTx;
        /// <summary>
        /// True while continuous input scanning runs; the timer clears it when a reply is overdue.
        /// </summary>
        private bool isContinueScan;
        /// <summary>
        /// Set by sp_DataReceived once a reply sits in RxBuf; the timer clears it and parses the
        /// reply.
        /// </summary>
        private bool isRxFinish;

        /// <summary>
        /// Last output states from a read-back; each output button sends the opposite of its flag.
        /// </summary>
        private bool isOnVout0;
        private bool isOnVout1;
        private bool isOnVout2;
        private bool isOnVout3;

        /// <summary>
        /// The port that carries all traffic; its settings come from SetPortSetting or
        /// SerialPortReset.
        /// </summary>
        SerialPort sp = new SerialPort();
        /// <summary>
        /// Elapsed fires on a thread-pool thread every 100 ms, so timeout marshals its work onto
        /// the UI thread.
        /// </summary>
        System.Timers.Timer tmr = new System.Timers.Timer(100);

        /// <summary>
        /// Every frame builder overwrites TxBuf, so only one request can be built at a time; RxBuf
        /// holds the latest reply, and bytes past RxLen are left over from earlier replies.
        /// </summary>
        byte[] RxBuf = new byte[256];
        byte[] TxBuf = new byte[256];

        /// <summary>
        /// DeviceAddr goes into outgoing frames and must match the first byte of a reply;
        /// DeviceAddrSet is the new address btnSetAddr writes. Both run from 1 to 247.
        /// </summary>
        byte DeviceAddr = 1;
        byte DeviceAddrSet = 1;

        /// <summary>
        /// Identification results, each assembled from two reply bytes, high byte first, and shown
        /// in hex.
        /// </summary>
        UInt16 HardwareType = 1;
        UInt16 HardwareVer = 1;
        UInt16 SoftwareVer = 1;

        /// <summary>
        /// When true, received bytes are echoed in hex after an Rx: prefix; otherwise they are
        /// echoed as ASCII text.
        /// </summary>
        bool isHexRx = true;

        /// <summary>
        /// isIdentityEN runs the identification steps in the timer and suspends the no-reply
        /// timeout; isIdentitySuccess matters only to the DisplayDeviceInfo call that ends a run.
        /// </summary>
        bool isIdentityEN;
        bool isIdentitySuccess;
        /// <summary>
        /// isSend marks a request written but not yet answered or timed out; isNoReturn is set on
        /// each send and cleared by each reply, and the timer uses the pair to count silent ticks.
        /// </summary>
        bool isSend;
        bool isNoReturn;
        bool isQueryVinEN;
        /// <summary>
        /// Asks for a read of the output states (function 1) on the first tick with no request
        /// pending.
        /// </summary>
        bool isQueryVoutEN;
        /// <summary>
        /// Set after an output command; the next valid reply turns it into isQueryVoutEN, so the
        /// output states are read back.
        /// </summary>
        bool isVoutCtrl;


        /// <summary>
        /// Every string array below holds two entries and is indexed by LanguageType, so adding a
        /// language would need a third entry in each one.
        /// </summary>
        private string[] sAppName = { "UT-5510A测试软件V1.0", "UT-5510A Test Software V1.0" };
        private string[] sSerialPort = { "串口号：", "Serial Port:" };
        private string[] sBaudRate = { "波特率：", "BaudRate:" };
        private string[] sDataBits = { "数据位：", "Data Bits:" };
        private string[] sStopBits = { "停止位：", "Stop Bits:" };
        private string[] sParityBits = { "校验位：", "Parity Bits" };
        private string[] sOpenCom = { "打开串口", "Open" };
        private string[] sCloseCom = { "关闭串口", "Close" };
        private string[] sCurrentDeviceAddr = { "当前设备地址：", "Current Device Addr:" };
        private string[] sDeviceAddrSet = { "设备地址：", "Device Addr:" };
        private string[] sBaudRateSet = { "波特率：", "Baudrate:" };
        private string[] sWriteTo = { "写入", "Write" };
        private string[] sDeviceIdentify = { "设备识别", "Device Identify" };
        private string[] sInputStatus = { "I/O输入状态：", "I/O Input Status:" };
        private string[] sReadFrom = { "读取", "Read" };
        private string[] sContinueScan = { "连续", "Continue" };
        private string[] sLanguage = { "Language:", "语言：" };
        private string[] sOutputStatus = { "I/O输出控制：", "I/O Output Control:" };
        private string[] sOutputCtrl = { "输出", "Output" };
        private string[] sClear = { "清除", "Clear" };
        private string[] sErrorTips = { "错误提示", "Error" };
        private string[] sNotFoundSerialPort = { "找不到可用串口", "Can't find the available serial port!" };
        private string[] sSerialPortNotSetting = { "串口未设置", "Serial port is not set!" };
        private string[] sSerialPortInvaild = { "串口无效", "Invalid serial port!" };
        private string[] sDataCannotIdentify = { "数据无法识别", "Data cannot be identified!" };
        private string[] sDataReceiveError = { "数据接收出错", "Data reception error!" };
        private string[] sErrorWhenSend = { "发送数据时出错", "Error occured when send data!" };
        private string[] sErrorWhenClose = { "关闭串口时出错", "Error occured when close" };
        private string[] sNoDataReturn = { "下位机无响应", "No response!" };
        private string[] sDeviceIdentifyFail = { "设备识别失败", "Equipment identification failure!" };
        private string[] sSerialPortIsClosed = { "串口未打开", "A serial port is not open." };
        private string[] sDeviceIdentifing ={ "设备识别中......", "Reading the device information." };
        private string[] sSetting = { "设置", "Setting" }; 
 
        public Form_UT_5510A()
        {
            // InitializeComponent must run first, because ApplicationInit fills the combo boxes it
            // creates.
            InitializeComponent();
            ApplicationInit();
           
        }
     
        /// <summary>
        /// Relabels the controls from the string pairs for the current LanguageType; the open/close
        /// button text also depends on isOpen. Nothing happens before the form has a window handle,
        /// so until then the labels keep the texts loaded from resources.
        /// </summary>
        private void LanguageLoad()
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                // Invoke lets this run from any thread; when called on the UI thread the delegate
                // runs at once.
                this.Invoke((EventHandler)(delegate
                {
                    this.Text = sAppName[LanguageType];

                    lbeComPortNo.Text = sSerialPort[LanguageType];
                    lbeBaudRate.Text = sBaudRate[LanguageType];
                    lbeDataBits.Text = sDataBits[LanguageType];
                    lbeStopBits.Text = sStopBits[LanguageType];
                    lbeParityBits.Text = sParityBits[LanguageType];
                    lbeCurrentDeviceAddr.Text = sCurrentDeviceAddr[LanguageType];
                    lbeDeviceAddrSet.Text = sDeviceAddrSet[LanguageType];
                    lbeBaudRateSet.Text = sBaudRateSet[LanguageType];
                    lbeInputStatus.Text = sInputStatus[LanguageType];
                    lbeLanguage.Text = sLanguage[LanguageType];
                    lbeOutputCtrl.Text = sOutputStatus[LanguageType];
                    btnComCtrl.Text = isOpen ? sCloseCom[LanguageType] : sOpenCom[LanguageType];
                    btnSetAddr.Text = sWriteTo[LanguageType];
                    btnSetBaudRate.Text = sWriteTo[LanguageType];
                    btnInputScan.Text = sReadFrom[LanguageType];
                    btnVout0.Text = sOutputCtrl[LanguageType];
                    btnVout1.Text = sOutputCtrl[LanguageType];
                    btnVout2.Text = sOutputCtrl[LanguageType];
                    btnVout3.Text = sOutputCtrl[LanguageType];
                    btnClear.Text = sClear[LanguageType];
                    btnReadDevice.Text = sDeviceIdentify[LanguageType];
                    ckbContinueScan.Text = sContinueScan[LanguageType];
                    gSetting.Text = sSetting[LanguageType];


                }));
            }
        }

 
        /// <summary>
        /// Starts the tick timer and fills every combo box. Setting SelectedIndex here raises the
        /// SelectedIndexChanged handlers, but they do their work only once the window handle
        /// exists, which is why DeviceAddr, DeviceAddrSet, BaudRate and BaudRateSet are set
        /// directly to match the default selections.
        /// </summary>
        private void ApplicationInit() //应用程序初始化
        {

            tmr.Elapsed += new ElapsedEventHandler(timeout);
            tmr.AutoReset = true;
            // The timer runs from construction on; timeout tests IsHandleCreated and does nothing
            // until the form has a handle.
            tmr.Enabled = true;

            //添加设备地址的内容
            for (int i = 1; i <= 247; i++)
            {
                // Entries read 0x01 to 0xF7, so list index i stands for address i + 1, which the
                // SelectedIndexChanged handlers rely on.
                cbxDeviceAddr.Items.Add("0x" + i.ToString("X2"));
                cbxSetAddr.Items.Add("0x" + i.ToString("X2"));
            }
            cbxDeviceAddr.SelectedIndex = 0;
            cbxSetAddr.SelectedIndex = 0;
            DeviceAddr = 1;
            DeviceAddrSet = 1;


            //添加波特率设置的内容
            cbxBaudRate.Items.Add("1200");
            cbxBaudRate.Items.Add("2400");
            cbxBaudRate.Items.Add("4800");
            cbxBaudRate.Items.Add("9600");
            cbxBaudRate.Items.Add("19200");
            cbxBaudRate.Items.Add("38400");
            cbxBaudRate.Items.Add("57600");
            cbxBaudRate.Items.Add("115200");

            // Index 3 is 9600; BaudRate mirrors it, so identification starts probing at that
            // speed.
            cbxBaudRate.SelectedIndex = 3;
            BaudRate = 3;

            // Same order as cbxBaudRate, as the speed table in SerialPortReset and as the switch
            // in DisplayDeviceInfo; SetBaudRate sends the index itself, not the speed.
            cbxSetBaudRate.Items.Add("1200");
            cbxSetBaudRate.Items.Add("2400");
            cbxSetBaudRate.Items.Add("4800");
            cbxSetBaudRate.Items.Add("9600");
            cbxSetBaudRate.Items.Add("19200");
            cbxSetBaudRate.Items.Add("38400");
            cbxSetBaudRate.Items.Add("57600");
            cbxSetBaudRate.Items.Add("115200");

            cbxSetBaudRate.SelectedIndex = 3;
            BaudRateSet = 3;

            //添加数据位的内容
            cbxDataBits.Items.Add("8");
            cbxDataBits.Items.Add("7");
            cbxDataBits.Items.Add("6");
            cbxDataBits.Items.Add("5");
            cbxDataBits.SelectedIndex = 0;

            //添加停止位的内容
            cbxStopBits.Items.Add("1");
            cbxStopBits.Items.Add("1.5");
            cbxStopBits.Items.Add("2");
            cbxStopBits.SelectedIndex = 0;

            //添加校验的内容
            cbxParity.Items.Add("NONE");
            cbxParity.Items.Add("ODD");
            cbxParity.Items.Add("EVEN");
            cbxParity.SelectedIndex = 0;

            //添加语言的内容
            cbxLanguage.Items.Add("简体中文");
            cbxLanguage.Items.Add("English");
            // This selection does not reach LanguageLoad, because the handle does not exist yet.
            cbxLanguage.SelectedIndex = 0;

            try
            {
                string[] AvailablePortNames = SerialPort.GetPortNames(); //获取可用串口名
                Array.Sort(AvailablePortNames);                          //串口名列表排序
                cbxComPort.Items.AddRange(AvailablePortNames);             //添加至列表
                // With no ports found the list is empty, so setting index 0 throws
                // ArgumentOutOfRangeException, which the catch turns into the not-found message.
                cbxComPort.SelectedIndex = 0;                              //默认显示第1个串口
            }
            catch
            {
                MessageBox.Show(sNotFoundSerialPort[LanguageType], sErrorTips[LanguageType]);
            }
            

        }

        /// <summary>
        /// Returns false if any of the five port combo boxes shows no text; with the DropDownList
        /// style that means nothing is selected.
        /// </summary>
        private bool CheckPortSetting() //检测串口是否设置
        {
            if (cbxComPort.Text.Trim() == "") return false;
            if (cbxBaudRate.Text.Trim() == "") return false;
            if (cbxStopBits.Text.Trim() == "") return false;
            if (cbxDataBits.Text.Trim() == "") return false;
            if (cbxParity.Text.Trim() == "") return false;

            return true;
        }

        /// <summary>
        /// Copies the five combo box choices into sp. It must run before sp.Open, and
        /// btnComPortCtrl_Click calls it only while isSetProperty is false.
        /// </summary>
        private void SetPortSetting() //设置串口的参数
        {
            sp.PortName = cbxComPort.Text.Trim();//串口名

            sp.BaudRate = Convert.ToInt32(cbxBaudRate.Text.Trim());   //波特率

            // Parsing with the invariant culture keeps 1.5 readable where the decimal separator is
            // a comma; 1.5 is exactly representable as a float, so the equality tests are exact.
            float f = Convert.ToSingle(cbxStopBits.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture); //停止位
            if (f == 1.5)
            {
                sp.StopBits = StopBits.OnePointFive;
            }
            else if (f == 2)
            {
                sp.StopBits = StopBits.Two;
            }
            else
            {
                sp.StopBits = StopBits.One;
            }

            sp.DataBits = Convert.ToInt16(cbxDataBits.Text.Trim());  //数据位

            // These strings must match the items added in ApplicationInit; any other text falls
            // back to no parity.
            string s = cbxParity.Text.Trim();            //校验位
            if (s.CompareTo("ODD") == 0)
            {
                sp.Parity = Parity.Odd;
            }
            else if (s.CompareTo("EVEN") == 0)
            {
                sp.Parity = Parity.Even;
            }
            else
            {
                sp.Parity = Parity.None;
            }

            // -1 is SerialPort.InfiniteTimeout, so a Read would block until data arrives;
            // sp_DataReceived reads only the count BytesToRead reports.
            sp.ReadTimeout = -1;   //设置超时读取时间
            sp.RtsEnable = false;

            // Mono's SerialPort does not implement this setter and throws; there the timer reads.
            if (Type.GetType("Mono.Runtime") == null) sp.ReceivedBytesThreshold = 1;

        }
        
        /// <summary>
        /// Reopens sp at the speed at position index in the table, with 8 data bits, one stop bit,
        /// and no parity for type 0 or even parity for any other type; for example, index 3 with
        /// type 0 gives 9600,8,N,1. The timer calls it with type 0 on each unanswered
        /// identification round. An exception, such as a port that cannot be opened, shows its
        /// message and leaves isOpen false.
        /// </summary>
        private void SerialPortReset(byte index,byte type)
        {
            int[] baudrate = { 1200, 2400, 4800, 9600, 19200, 38400, 57600,115200 };
            try
            {
                if (isOpen)
                {
                    sp.Close();
                    // Unsubscribing here means the reopen below ends with a single DataReceived
                    // subscription.
                    sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                    isOpen = false;
                }
                if (this.IsHandleCreated)//当句柄已经被创建时执行
                {
                    // The timer already calls from the UI thread, where Invoke runs the delegate
                    // straight away.
                    this.Invoke((EventHandler)(delegate
                    {
                        sp.PortName = cbxComPort.Text.Trim();//串口名

                    }));
                }

                // index must be 0 to 7 to fall inside the table.
                sp.BaudRate = baudrate[index];
                sp.DataBits = 8;
                sp.StopBits = System.IO.Ports.StopBits.One;
                if (type == 0)
                {
                    sp.Parity = Parity.None;
                }
                else
                {
                    sp.Parity = Parity.Even;
                }

                if (!isOpen)
                {
                    sp.Open();
                    sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                    isOpen = true;
                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, sErrorTips[LanguageType]);
            }

        }

        /// <summary>
        /// Runs on a serial-port thread when bytes arrive, or from the timer under Mono. It treats
        /// whatever is buffered as one reply frame, hands it to the timer through RxBuf, RxLen and
        /// isRxFinish, and echoes it to the log.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e) //串口接收
        {
            // 单片机速率太慢，PC端计算机速率很快。一口气发送10ms，接收时需要增加延时保证接收稳定
            // 接收端波特率越低，需要的延时越长
            Thread.Sleep(200);
            try
            {
                String RecvDataText = null;

                // Only bytes already in the buffer are read. The copy into RxBuf and RxLen is left
                // for the timer to parse once isRxFinish is set; a burst too long for RxBuf leaves
                // RxLen at 0, which the parser reports as unidentifiable.
                Byte[] ReceiveData = new Byte[sp.BytesToRead];
                // Example: an 8-byte reply makes ReceiveData 8 bytes long and sets RxLen to 8.
                sp.Read(ReceiveData, 0, ReceiveData.Length);
                
                RxLen = 0;
                if (ReceiveData.Length <= RxBuf.Length)
                {
                    for (int i = 0; i < ReceiveData.Length; i++)
                    {
                        RxBuf[i] = ReceiveData[i];
                    }
                    RxLen = ReceiveData.Length;
                }

                // Set only after RxBuf and RxLen are filled; clearing isNoReturn tells the timer's
                // silent-tick counter that a reply came.
                isRxFinish = true;
                isNoReturn = false;
                // BeginInvoke, so this thread never waits on the UI thread, which may be closing
                // the port and waiting for this handler to end.
                if (this.IsHandleCreated)//当句柄已经被创建时执行
                {
                    this.BeginInvoke((EventHandler)(delegate
                    {
                        // The echo text is built on the UI thread from the local ReceiveData
                        // array, which is not reused, so the closure sees the whole frame.
                        if (!isHexRx)//不选中
                        {
                            RecvDataText = Encoding.ASCII.GetString(ReceiveData);
                        }
                        else
                        {
                            RecvDataText = "Rx:";
                            for (int i = 0; i < ReceiveData.Length; i++)
                            {
                                RecvDataText += ReceiveData[i].ToString("X2");
                                RecvDataText += " ";
                            }
                            RecvDataText += "\r\n";
                        }
                        tbxDisplay.Text += RecvDataText; //显示数据
                        tbxDisplay.Focus();            //设置光标的位置到文本尾
                        tbxDisplay.Select(tbxDisplay.TextLength, 0);//设置光标的位置到文本尾
                        tbxDisplay.ScrollToCaret();      //滚动到光标处
                    }));
                }

                // Any bytes that arrived after the read are dropped, so the next event starts from
                // a fresh frame.
                sp.DiscardInBuffer();//清空接收缓冲区
            }
            catch (Exception)
            {
                // This message box is raised from the receive thread, not the UI thread.
                MessageBox.Show(sDataReceiveError[LanguageType], sErrorTips[LanguageType]);
            }

        }
        /// <summary>
        /// Toggles the port. Opening checks and applies the settings, subscribes sp_DataReceived
        /// and locks the settings boxes so they cannot drift from sp while it is open. Closing
        /// undoes each step and clears isSetProperty, so the next open reads the boxes again.
        /// </summary>
        private void btnComPortCtrl_Click(object sender, EventArgs e) //串口打开关闭
        {
            if (isOpen == false)
            {
                if (!CheckPortSetting()) //串口相关属性设置检测
                {
                    MessageBox.Show(sSerialPortNotSetting[LanguageType], sErrorTips[LanguageType]);
                    return;
                }

                if (isSetProperty == false)  //是否已设置好属性，没有则设置串口
                {
                    SetPortSetting();
                    isSetProperty = true;
                }
                try
                {
                    sp.Open();   //打开串口
                    // The handler is added only after Open succeeds and removed on close, so
                    // repeated open/close cycles keep one subscription.
                    sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                    isOpen = true;
                    if (this.IsHandleCreated)//当句柄已经被创建时执行
                    {
                        this.Invoke((EventHandler)(delegate
                        {
                            btnComCtrl.Text = sCloseCom[LanguageType];
                            picComStatus.Image = global::UT_5510A.Properties.Resources.ON;
                        }));
                    }

                    cbxComPort.Enabled = false;
                    cbxBaudRate.Enabled = false;
                    cbxStopBits.Enabled = false;
                    cbxDataBits.Enabled = false;
                    cbxParity.Enabled = false;
                }
                catch (Exception)
                {
                    // Clearing isSetProperty makes the next attempt reapply the settings, so
                    // another port can be picked.
                    isSetProperty = false;
                    isOpen = false;
                    MessageBox.Show(sSerialPortInvaild[LanguageType], sErrorTips[LanguageType]);
                }

            }
            else
            {
                try
                {
                    //打开时点击，则关闭串口
                    sp.Close();
                    sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                    isOpen = false;
                    isSetProperty = false;
                    if (this.IsHandleCreated)//当句柄已经被创建时执行
                    {
                        this.Invoke((EventHandler)(delegate
                        {
                            btnComCtrl.Text = sOpenCom[LanguageType];
                            picComStatus.Image = global::UT_5510A.Properties.Resources.OFF;
                        }));
                    }

                    cbxComPort.Enabled = true;
                    cbxBaudRate.Enabled = true;
                    cbxStopBits.Enabled = true;
                    cbxDataBits.Enabled = true;
                    cbxParity.Enabled = true;
                }
                catch (Exception)
                {
                    MessageBox.Show(sErrorWhenClose[LanguageType], sErrorTips[LanguageType]);
                }
            }
        }
        /// <summary>
        /// Clears only the traffic log; no communication state changes.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) //清除按钮
        {
            tbxDisplay.Text = "";
        }
        /// <summary>
        /// Flips isHexRx, which decides how sp_DataReceived echoes replies.
        /// </summary>
        private void ckbHexRx_CheckedChanged(object sender, EventArgs e) //是否按十六进制接收
        {
            if (isHexRx==false)//不选中
            {
                isHexRx = true;
            }
            else
            {
                isHexRx = false;
            }
        }
        private void ckbHexTx_CheckedChanged(object sender, EventArgs e) //按十六进制发送
        {
            if (isHexTx == false)//不選中
            {
                isHexTx = true;
            }
            else
            {
                isHexTx = false;
            }
        }

        /// <summary>
        /// Starts or stops continuous input scanning. While it runs, the buttons that send other
        /// requests or close the port are disabled, since the timer keeps writing query frames into
        /// the shared TxBuf. With the port closed, only the error message appears and
        /// isContinueScan keeps its value.
        /// </summary>
        private void ckbContinueScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                this.Invoke((EventHandler)(delegate
                {
                    if (isOpen == true)
                    {
                        if (ckbContinueScan.Checked == false)
                        {
                            isContinueScan = false;
                            btnComCtrl.Enabled = true;
                            btnVout0.Enabled = true;
                            btnVout1.Enabled = true;
                            btnVout2.Enabled = true;
                            btnVout3.Enabled = true;
                            btnSetAddr.Enabled = true;
                            btnSetBaudRate.Enabled = true;
                            btnReadDevice.Enabled = true;
                            btnOutputAll.Enabled = true;
                        }
                        else
                        {
                            isContinueScan = true;
                            btnComCtrl.Enabled = false;
                            btnVout0.Enabled = false;
                            btnVout1.Enabled = false;
                            btnVout2.Enabled = false;
                            btnVout3.Enabled = false;
                            btnSetAddr.Enabled = false;
                            btnSetBaudRate.Enabled = false;
                            btnReadDevice.Enabled = false;
                            btnOutputAll.Enabled = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show(sSerialPortIsClosed[LanguageType], sErrorTips[LanguageType]);
                    }

                }));
            }
        }

        //ModbusCRC16 - modbus CRC错误校验
        private UInt16 ModbusCRC16(byte[] str, int len)
        {
            // Modbus CRC-16 over the first len bytes: start at 0xFFFF, XOR in each byte, then take
            // eight shift steps, XORing 0xA001 whenever the bit shifted out is 1.
            UInt16 CRCFull = 0xFFFF;
            UInt16 temp = 0;
            int i;

            for (i = 0; i < len; i++)
            {
                temp = (UInt16)(str[i] & 0xFF);

                CRCFull = (UInt16)(CRCFull ^ temp);
                for (int j = 0; j < 8; j++)
                {
                    if ((CRCFull & 0x0001) != 0)
                    {
                        CRCFull = (UInt16)(CRCFull >> 1);
                        CRCFull = (UInt16)(CRCFull ^ 0xA001);
                    }
                    else
                        CRCFull = (UInt16)(CRCFull >> 1);
                }

            }

            // The two bytes are swapped before returning, so the result's high byte is the CRC's
            // low byte, the one sent first; callers put crc >> 8 first, and ReadInputScan reads
            // the last two bytes high first. Example: a register value of 0x0A84 is returned as
            // 0x840A and sent as 84 then 0A.
            temp = (byte)(CRCFull & 0x00FF);
            CRCFull = (UInt16)(CRCFull >> 8);
            CRCFull = (UInt16)(CRCFull | (temp << 8));

            return CRCFull;

        }

        private void btnInputScan_Click(object sender, EventArgs e)    //输入状态扫描
        {
            // Reads the four inputs with function 2; SendQuery sends nothing while a continuous
            // scan sits between its sends.
            SendQuery(2);
        }

        /// <summary>
        /// Appends the first len bytes in hex after a Tx: prefix and scrolls the log to the end; it
        /// touches controls, so it must run on the UI thread.
        /// </summary>
        private void UpdisplayTxText(byte[] str,int len)
        {
            string TextBuf = null;
            TextBuf += "Tx:";
            for (int i = 0; i < len; i++)
            {
                TextBuf += str[i].ToString("X2");
                TextBuf += " ";
            }

            TextBuf += "\r\n";
            tbxDisplay.Text += TextBuf; //显示数据
            tbxDisplay.Focus();            //设置光标的位置到文本尾
            tbxDisplay.Select(tbxDisplay.TextLength, 0);//设置光标的位置到文本尾
            tbxDisplay.ScrollToCaret();      //滚动到光标处
        }
        /// <summary>
        /// Writes the frame and arms the reply tracking: isSend and isNoReturn make the timer count
        /// silent ticks until a reply clears isNoReturn. The echo prints TxBuf and TxLen, which
        /// every caller here also passes as the arguments.
        /// </summary>
        private void SendMessage(byte[] str, int len)
        {
            if (isOpen)
            {
                try
                {
                    sp.Write(str, 0, len);                
                    isSend = true;
                    isNoReturn = true;
                    if (this.IsHandleCreated)//当句柄已经被创建时执行
                    {
                        this.Invoke((EventHandler)(delegate
                        {
                            UpdisplayTxText(TxBuf, TxLen);
                        }));
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(sErrorWhenSend[LanguageType], sErrorTips[LanguageType]);
                }
            }
            else
            {
                MessageBox.Show(sSerialPortIsClosed[LanguageType], sErrorTips[LanguageType]);
            }
        }
        /// <summary>
        /// Builds an 8-byte read of four items starting at address 0 with the given function code
        /// (1 for outputs, 2 for inputs). It sends only when TimeTickScan is 0: outside scanning
        /// the timer holds the counter at 0, and during scanning the counter returns to 0 once
        /// every 11 ticks.
        /// </summary>
        private void SendQuery(byte func)                //状态查询
        {
            UInt16 crc = 0;
            if (TimeTickScan == 0)
            {
                TxBuf[0] = DeviceAddr;                   //设备地址
                TxBuf[1] = func;                         //功能码
                TxBuf[2] = 0;   TxBuf[3] = 0;            //寄存器地址
                TxBuf[4] = 0;   TxBuf[5] = 4;            //读寄存器个数
                crc = ModbusCRC16(TxBuf, 6);            //校验码
                TxBuf[6] = (byte)(crc >> 8);            // 低位在前
                TxBuf[7] = (byte)(crc & 0xFF);          // 高位在后

                TxLen = 8;                              //发送数据长度
                SendMessage(TxBuf, TxLen);         //发送数据
            }
        }

        //输出状态控制
        private void SendOutputCtrl(byte ch,byte status)        
        {
            // Function 5 frame for a single output: ch is the output number 0 to 3, and status
            // goes into the high byte of the value, so 0xFF gives 0xFF00 (on) and 0x00 gives
            // 0x0000 (off).
            UInt16 crc = 0;

            TxBuf[0] = DeviceAddr;                   //设备地址
            TxBuf[1] = 0x05;                         //功能码
            TxBuf[2] = 0;   TxBuf[3] = ch;           //寄存器地址
            TxBuf[4] = status;  TxBuf[5] = 0;            //输出值
            crc = ModbusCRC16(TxBuf, 6);            //校验码
            TxBuf[6] = (byte)(crc >> 8);            // 低位在前
            TxBuf[7] = (byte)(crc & 0xFF);          // 高位在后

            TxLen = 8;                              //发送数据长度
            SendMessage(TxBuf, TxLen);         //发送数据

        }
        private void SendOutputCtrlMutil(byte ch, byte status)
        {
            // Function 15 frame of 10 bytes that writes ch outputs from address 0 using one data
            // byte, in which bit n sets output n. Example: ch 4 with status 0x0F switches all four
            // on; 0x00 switches them off.
            UInt16 crc = 0;

            TxBuf[0] = DeviceAddr;                   //设备地址
            TxBuf[1] = 0x0F;                         //功能码
            TxBuf[2] = 0; TxBuf[3] = 0;           //寄存器地址
            TxBuf[4] = 0; TxBuf[5] = ch;            //输出个数
            TxBuf[6] = 0x01; TxBuf[7] = status;         //数据长度及输出值
            crc = ModbusCRC16(TxBuf, 8);            //校验码
            TxBuf[8] = (byte)(crc >> 8);            // 低位在前
            TxBuf[9] = (byte)(crc & 0xFF);          // 高位在后

            TxLen = 10;                              //发送数据长度
            SendMessage(TxBuf, TxLen);         //发送数据

        }
       
        private void SetDeviceAddr(byte addr)        
        {
            // Function 6 write of addr to register 0x1388 (5000, the register identification reads
            // the address from), sent to the current DeviceAddr. ReadInputScan accepts only
            // replies whose first byte equals DeviceAddr, so if the device takes the new address,
            // cbxDeviceAddr has to be set to it.
            UInt16 crc = 0;

            TxBuf[0] = DeviceAddr;                   //设备地址
            TxBuf[1] = 0x06;                         //功能码
            TxBuf[2] = 0x13; TxBuf[3] = 0x88;           //寄存器地址
            TxBuf[4] = 0x00; TxBuf[5] = addr;        //待设置设备地址
            crc = ModbusCRC16(TxBuf, 6);            //校验码
            TxBuf[6] = (byte)(crc >> 8);            // 低位在前
            TxBuf[7] = (byte)(crc & 0xFF);          // 高位在后

            TxLen = 8;                              //发送数据长度
            SendMessage(TxBuf, TxLen);         //发送数据

        }
        private void SetBaudRate(byte baudrate)        
        {
            // Function 6 write of a speed index 0 to 7 to register 0x1389 (5001). sp keeps its
            // current speed, so if the device changes speed, the port has to be reopened at the
            // new rate or found again by identification.
            UInt16 crc = 0;

            TxBuf[0] = DeviceAddr;                   //设备地址
            TxBuf[1] = 0x06;                         //功能码
            TxBuf[2] = 0x13; TxBuf[3] = 0x89;        //寄存器地址
            TxBuf[4] = 0x00; TxBuf[5] = baudrate;    //数据
            crc = ModbusCRC16(TxBuf, 6);            //校验码
            TxBuf[6] = (byte)(crc >> 8);            // 低位在前
            TxBuf[7] = (byte)(crc & 0xFF);          // 高位在后

            TxLen = 8;                              //发送数据长度
            SendMessage(TxBuf, TxLen);         //发送数据

        }

        /// <summary>
        /// Parses the reply in RxBuf on the UI thread. It needs more than 4 bytes and a matching
        /// CRC, otherwise it shows the cannot-identify error. A valid frame first turns a pending
        /// isVoutCtrl into a read-back request; then, if the address byte equals DeviceAddr, it
        /// updates the display or the identification fields according to the function code.
        /// </summary>
        private void ReadInputScan()
        {
            ushort rxcrc;
            ushort crc = 0;

            if (RxLen > 4)
            {
                // The CRC covers all but the last two bytes, which are combined high byte first to
                // match the swapped value ModbusCRC16 returns.
                crc = ModbusCRC16(RxBuf, RxLen - 2);
                rxcrc = RxBuf[RxLen - 2];
                rxcrc <<= 8;
                rxcrc |= RxBuf[RxLen - 1];
                if (rxcrc == crc)
                {
                    if (isVoutCtrl)
                    {
                        isVoutCtrl = false;
                        isQueryVoutEN = true;
                    }

                    // A valid frame from any other address is dropped without a message.
                    if (RxBuf[0] == DeviceAddr)
                    {
                        switch (RxBuf[1])
                        {
                            // Bits 0 to 3 of the first data byte RxBuf[3] give outputs 0 to 3; for
                            // example, 0x05 shows outputs 0 and 2 ON and outputs 1 and 3 OFF. The
                            // isOnVout flags set here decide what the output buttons send next.
                            case 1://线圈状态--
                                {
                                    if ((RxBuf[3] & 0x01) != 0)
                                    {
                                        lbeVout0Status.Text = "ON";
                                        picVout0.Image = global::UT_5510A.Properties.Resources.ON;
                                        isOnVout0 = true;
                                    }
                                    else
                                    {
                                        lbeVout0Status.Text = "OFF";
                                        picVout0.Image = global::UT_5510A.Properties.Resources.OFF;
                                        isOnVout0 = false;
                                    }
                                    if ((RxBuf[3] & 0x02) != 0)
                                    {
                                        lbeVout1Status.Text = "ON";
                                        picVout1.Image = global::UT_5510A.Properties.Resources.ON;
                                        isOnVout1 = true;
                                    }
                                    else
                                    {
                                        lbeVout1Status.Text = "OFF";
                                        picVout1.Image = global::UT_5510A.Properties.Resources.OFF;
                                        isOnVout1 = false;
                                    }
                                    if ((RxBuf[3] & 0x04) != 0)
                                    {
                                        lbeVout2Status.Text = "ON";
                                        picVout2.Image = global::UT_5510A.Properties.Resources.ON;
                                        isOnVout2 = true;
                                    }
                                    else
                                    {
                                        lbeVout2Status.Text = "OFF";
                                        picVout2.Image = global::UT_5510A.Properties.Resources.OFF;
                                        isOnVout2 = false;
                                    }
                                    if ((RxBuf[3] & 0x08) != 0)
                                    {
                                        lbeVout3Status.Text = "ON";
                                        picVout3.Image = global::UT_5510A.Properties.Resources.ON;
                                        isOnVout3 = true;
                                    }
                                    else
                                    {
                                        lbeVout3Status.Text = "OFF";
                                        picVout3.Image = global::UT_5510A.Properties.Resources.OFF;
                                        isOnVout3 = false;
                                    }



                                }; break;
                            // Same bit layout for the four inputs; only the display changes.
                            case 2://离散量输入
                                {
                                    if ((RxBuf[3] & 0x01) != 0)
                                    {
                                        lbeVin0Status.Text = "ON";
                                        picVin0.Image = global::UT_5510A.Properties.Resources.ON;
                                    }
                                    else
                                    {
                                        lbeVin0Status.Text = "OFF";
                                        picVin0.Image = global::UT_5510A.Properties.Resources.OFF;
                                    }
                                    if ((RxBuf[3] & 0x02) != 0)
                                    {
                                        lbeVin1Status.Text = "ON";
                                        picVin1.Image = global::UT_5510A.Properties.Resources.ON;
                                    }
                                    else
                                    {
                                        lbeVin1Status.Text = "OFF";
                                        picVin1.Image = global::UT_5510A.Properties.Resources.OFF;
                                    }
                                    if ((RxBuf[3] & 0x04) != 0)
                                    {
                                        lbeVin2Status.Text = "ON";
                                        picVin2.Image = global::UT_5510A.Properties.Resources.ON;
                                    }
                                    else
                                    {
                                        lbeVin2Status.Text = "OFF";
                                        picVin2.Image = global::UT_5510A.Properties.Resources.OFF;
                                    }
                                    if ((RxBuf[3] & 0x08) != 0)
                                    {
                                        lbeVin3Status.Text = "ON";
                                        picVin3.Image = global::UT_5510A.Properties.Resources.ON;
                                    }
                                    else
                                    {
                                        lbeVin3Status.Text = "OFF";
                                        picVin3.Image = global::UT_5510A.Properties.Resources.OFF;
                                    }

                                }; break;
                            case 3: //读保持寄存器 
                                {
                                    // The field that receives the value is chosen by QueryRegAddr,
                                    // not by anything in the reply, so a function-3 reply counts
                                    // only right after the matching identification query.
                                    switch (QueryRegAddr)
                                    {
                                        case 5000:// 设备地址
                                            {
                                                // Address and baud rate take only the low byte
                                                // RxBuf[4]; the type and version values join
                                                // RxBuf[3] and RxBuf[4], so bytes 0x01 and 0x02 give
                                                // 0x0102.
                                                DeviceAddr = RxBuf[4];
                                                IdentifyMark |= 0x01;

                                            }; break;
                                        case 5001:// 波特率
                                            {
                                                BaudRate = RxBuf[4];
                                                IdentifyMark |= 0x02;
                                            }; break;

                                        case 6000://硬件类型
                                            {
                                                HardwareType = RxBuf[3];
                                                HardwareType <<= 8;
                                                HardwareType |= RxBuf[4];

                                                IdentifyMark |= 0x04;
                                            }; break;
                                        case 6001://硬件版本
                                            {
                                                HardwareVer = RxBuf[3];
                                                HardwareVer <<= 8;
                                                HardwareVer |= RxBuf[4];

                                                IdentifyMark |= 0x08;
                                            }; break;
                                        case 6002://软件版本
                                            {
                                                SoftwareVer = RxBuf[3];
                                                SoftwareVer <<= 8;
                                                SoftwareVer |= RxBuf[4];

                                                IdentifyMark |= 0x10;
                                            }; break;
                                        default: break;

                                    }
                                }; break;
                            case 4: ; break;
                            default:break;
                        }
                    }
              
                }
                else
                {
                    MessageBox.Show(sDataCannotIdentify[LanguageType], sErrorTips[LanguageType]);
                }
            }
            else
            {
                MessageBox.Show(sDataCannotIdentify[LanguageType], sErrorTips[LanguageType]);
            }
        }

        /// <summary>
        /// Tick handler, every 100 ms. On the UI thread it runs, in this order: the no-reply
        /// timeout, continuous scanning, parsing of a finished reply, the read-back after an output
        /// write, and one identification step. The order matters: parsing clears isSend before the
        /// read-back test, so the read-back goes out on the same tick as the reply that asked for
        /// it.
        /// </summary>
        private void timeout(System.Object source, ElapsedEventArgs e) //定时
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                // Mono's SerialPort never raises DataReceived, so there the handler runs here, on
                // this pool thread, when bytes are waiting, and the tick then runs again holding sp.
                // A tick that finds sp held does nothing, so no reply is parsed and nothing is sent
                // while a receive, which ends by clearing the input buffer, is in progress. A line
                // that has gone away fails the check for waiting bytes; the tick still runs, so its
                // sends report the error.
                if (Type.GetType("Mono.Runtime") != null && !Monitor.IsEntered(sp))
                {
                    if (Monitor.TryEnter(sp))
                    {
                        try
                        {
                            bool waiting = false;
                            try { waiting = isOpen && sp.BytesToRead > 0; } catch (System.IO.IOException) { }
                            if (waiting) sp_DataReceived(sp, null);
                            // The nested call finds that this thread already holds sp, so it skips
                            // this block and runs the normal tick.
                            timeout(source, e);
                        }
                        finally
                        {
                            Monitor.Exit(sp);
                        }
                    }
                    return;
                }
                // Invoke blocks this pool thread until the UI thread has run the tick, so ticks
                // are handled one after another and all flag work below happens on the UI thread,
                // apart from what sp_DataReceived sets.
                this.Invoke((EventHandler)(delegate
                {
                    if (isOpen == true)
                    {
                        // Identification is left out because it paces and ends itself with its own
                        // counter, and silent rounds are part of its speed search.
                        if ((isSend == true)&&(isIdentityEN==false))
                        {
                            if (isNoReturn == true)
                            {
                                TimeTickSend++;
                                // After a send, 21 ticks (about 2.1 s) with isNoReturn still set
                                // end the wait with a no-response message, and clearing
                                // isContinueScan stops scanning.
                                if (TimeTickSend > 20)
                                {
                                    isSend = false;
                                    isVoutCtrl = false;
                                    isContinueScan = false;
                                    MessageBox.Show(sNoDataReturn[LanguageType], sErrorTips[LanguageType]);
                                }
                            }
                            else
                            {
                                // A reply arrived: reset the count and re-arm isNoReturn for the
                                // next request.
                                TimeTickSend = 0;
                                isNoReturn = true;
                            }
                        }
                        else
                        {
                            TimeTickSend = 0;
                        }

                        if (isContinueScan == true)//扫描模式
                        {
                            TimeTickScan++;
                            // Counts 1 to 11 and wraps to 0; SendQuery sends only at 0, so one
                            // input query goes out about every 1.1 s.
                            if (TimeTickScan > 10)
                            {
                                TimeTickScan = 0;
                            }
                            SendQuery(2);//查询输入状态
                        }
                        else
                        {
                            // Held at 0 so that a query from btnInputScan is sent at once.
                            TimeTickScan = 0;
                        }

                        if (isRxFinish == true)
                        {
                            // isSend is cleared before parsing so the read-back test below can
                            // fire on this tick.
                            isRxFinish = false;
                            isSend = false;
                            ReadInputScan();//解析输入状态
                        }

                        // Sent only when isSend is false, that is, after the previous reply was
                        // parsed or its wait timed out.
                        if ((isSend==false)&&(isQueryVoutEN == true))
                        {
                            isQueryVoutEN = false;
                            SendQuery(1);//查询输出状态
                        }
                        
                        if (isIdentityEN == true)
                        {
                            TimeTickIdentity++;
                            // One identification round runs every 11 ticks, about 1.1 s, and
                            // IdentifyTimeCount counts the rounds.
                            if (TimeTickIdentity > 10)
                            {
                                TimeTickIdentity = 0;
                                IdentifyTimeCount++;
                                // While nothing has answered, the port is reopened at speed index
                                // BaudRate with no parity and the index moves on, wrapping 7 to 0.
                                // Example: starting from 3, unanswered rounds try 9600, 19200,
                                // 38400, 57600, 115200, 1200 and so on. Once the address answers,
                                // the port stays at the speed that worked.
                                if (IdentifyMark == 0)
                                {
                                    SerialPortReset(BaudRate,0);//串口波特率重设8N1
                                    BaudRate++;
                                    BaudRate &= 0x7;
                                }

                                // Each case value is the set of registers answered so far, in
                                // order, so the mark picks the next register to ask for: 0
                                // address, 1 baud rate, 3 hardware type, 7 hardware version, 15
                                // software version, and 31 means done. A round with no new answer
                                // repeats the same query.
                                switch (IdentifyMark)
                                {
                                    case 0: //读取设备地址
                                        {
                                            QueryRegAddr = 5000;
                                            SendDeviceIdentify(QueryRegAddr);
                                        }
                                        break;
                                    case 1: //读取设备波特率
                                        {
                                            QueryRegAddr = 5001;
                                            SendDeviceIdentify(QueryRegAddr);
                                        }; break;
                                    case 3: //读取硬件类型
                                        {
                                            QueryRegAddr = 6000;
                                            SendDeviceIdentify(QueryRegAddr);
                                        }; break;
                                    case 7: //读取硬件版本
                                        {
                                            QueryRegAddr = 6001;
                                            SendDeviceIdentify(QueryRegAddr);
                                        }; break;
                                    case 15: //读取软件版本
                                        {
                                            QueryRegAddr = 6002;
                                            SendDeviceIdentify(QueryRegAddr);
                                        }; break;
                                    case 31://全部识别
                                        {
                                          ; 
                                        }; break;
                                    default:break;
                                    
                                }
                                // After 10 rounds, about 11 s after the click, the result is shown
                                // whether or not all five registers arrived, and the
                                // identification state is reset; an early success still waits for
                                // all 10 rounds.
                                if (IdentifyTimeCount >= 10)
                                {
                                    if (IdentifyMark == 0x1F)
                                    {
                                        isIdentitySuccess = true;
                                        
                                    }
                                    else
                                    {
                                        isIdentitySuccess = false;
                                        
                                    }
                                    DisplayDeviceInfo();
                                    IdentifyTimeCount = 0;
                                    IdentifyMark = 0;
                                    QueryRegAddr = 0;
                                    isIdentityEN = false;
                                    // isIdentitySuccess is cleared only after DisplayDeviceInfo
                                    // has read it.
                                    isIdentitySuccess = false;
                                    isSend = false;
                                }                        
                            }

                        }


                    }


                }));
            }

        }

        /// <summary>
        /// Returns the selected index as a byte; the lists it is used with hold at most 247
        /// entries, so the index fits.
        /// </summary>
        private byte GetComboxIndex(ComboBox cbx)    //获取组合框的下拉索引
        {
            return (byte)cbx.SelectedIndex;
        }

        private void btnVout0_Click(object sender, EventArgs e)
        {
            if (isOnVout0)
            {
                SendOutputCtrl(0x00, 0x00);
            }
            else
            {
                SendOutputCtrl(0x00, 0xFF);
            }
            isQueryVoutEN = true;
            QueryRegAddr = 0;
        }

        private void btnVout1_Click(object sender, EventArgs e)
        {
            if (isOnVout1)
            {
                SendOutputCtrl(0x01, 0x00);
            }
            else
            {
                SendOutputCtrl(0x01, 0xFF);
            }
            isQueryVoutEN = true;
            QueryRegAddr = 0;
        }

        private void btnVout2_Click(object sender, EventArgs e)
        {
            if (isOnVout2)
            {
                SendOutputCtrl(0x02, 0x00);
            }
            else
            {
                SendOutputCtrl(0x02, 0xFF);
            }
            isQueryVoutEN = true;
            QueryRegAddr = 0;
        }

        private void btnVout3_Click(object sender, EventArgs e)
        {
            if (isOnVout3)
            {
                SendOutputCtrl(0x03, 0x00);
            }
            else
            {
                SendOutputCtrl(0x03, 0xFF);
            }
            isQueryVoutEN = true;
            QueryRegAddr = 0;
             
        }


        /// <summary>
        /// Sends the index chosen in cbxSetBaudRate, not a speed in bits per second.
        /// </summary>
        private void btnSetBaudRate_Click(object sender, EventArgs e)
        {
            SetBaudRate(BaudRateSet);
        }


        /// <summary>
        /// Sends the address chosen in cbxSetAddr to the device at DeviceAddr.
        /// </summary>
        private void btnSetAddr_Click(object sender, EventArgs e)
        {
            SetDeviceAddr(DeviceAddrSet);
        }


        /// <summary>
        /// List index 0 is address 0x01, hence the increment; picking 0x10 (index 15) gives 16.
        /// </summary>
        private void cbxDeviceAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                this.Invoke((EventHandler)(delegate
                {
                    DeviceAddr = GetComboxIndex(cbxDeviceAddr);
                    DeviceAddr++;
                }));
            }
        }

        private void cbxSetAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                this.Invoke((EventHandler)(delegate
                {
                    DeviceAddrSet = GetComboxIndex(cbxSetAddr);
                    DeviceAddrSet++;
                }));
            }
        }

        /// <summary>
        /// Kept as the raw index 0 to 7, which SetBaudRate sends unchanged.
        /// </summary>
        private void cbxSetBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                this.Invoke((EventHandler)(delegate
                {
                    BaudRateSet = GetComboxIndex(cbxSetBaudRate); 
                }));
            }

        }

        /// <summary>
        /// Builds an 8-byte request for the one register regAddr, split high byte first (5000 gives
        /// 0x13, 0x88), with the fixed address byte 0x00 and function byte 0xA1 in place of
        /// DeviceAddr. ReadInputScan still accepts the answer only if its address byte equals
        /// DeviceAddr and its function byte is 3.
        /// </summary>
        private void SendDeviceIdentify(ushort regAddr) //发送识别查询
        {
            UInt16 crc = 0;
            TxBuf[0] = 0x00;
            TxBuf[1] = 0xA1;
            TxBuf[2] = (byte)(regAddr>>8); TxBuf[3] = (byte)((regAddr&0x00FF));           //寄存器地址
            TxBuf[4] = 0; TxBuf[5] = 1;            //读寄存器个数
            crc = ModbusCRC16(TxBuf, 6);            //校验码
            TxBuf[6] = (byte)(crc >> 8);            // 低位在前
            TxBuf[7] = (byte)(crc & 0xFF);          // 高位在后

            TxLen = 8;                              //发送数据长度
            SendMessage(TxBuf, TxLen);         //发送数据
        }

        /// <summary>
        /// Only arms the sequence; resetting IdentifyMark restarts from the address register and
        /// the speed search. The timer sends the first query within about 1.1 s and shows the
        /// result after 10 rounds.
        /// </summary>
        private void btnReadDevice_Click(object sender, EventArgs e) //识别按钮
        {
            IdentifyTimeCount = 0;
            IdentifyMark = 0;
            isIdentityEN = true;
            isNoReturn = true;
            lbeDeviceInfo.Text = sDeviceIdentifing[LanguageType];

        }

        /// <summary>
        /// Formats the identification result. BaudRate modulo 8 picks the speed, and values 8 to 15
        /// mean even parity: 11 shows 9600,8,1,EVEN and 3 shows 9600,8,1,NONE. All numbers are
        /// printed in hex, and a value above 15 leaves the speed empty and reports EVEN.
        /// </summary>
        private void DisplayDeviceInfo() //显示设备识别信息
        {
            if(isIdentitySuccess)
            {
                String baudrateStr = "";
                String parityType = "";
                switch(BaudRate)
                {
                    case 0:
                    case 8:
                        {
                            baudrateStr = "1200";
                        }; break;
                    case 1:
                    case 9:
                        {
                            baudrateStr = "2400";
                        }; break;
                    case 2:
                    case 10:
                        {
                            baudrateStr = "4800";
                        }; break;
                    case 3:
                    case 11:
                        {
                            baudrateStr = "9600";
                        }; break;
                    case 4:
                    case 12:
                        {
                            baudrateStr = "19200";
                        }; break;
                    case 5:
                    case 13:
                        {
                            baudrateStr = "38400";
                        }; break;
                    case 6:
                    case 14:
                        {
                            baudrateStr = "57600";
                        }; break;
                    case 7:
                    case 15:
                        {
                            baudrateStr = "115200";
                        }; break;
                    default:break;
                }
                if (BaudRate <= 7)
                {
                    parityType = "NONE";
                }
                else
                {
                    parityType = "EVEN";
                }


                if (LanguageType == 0) //中文
                {
                    lbeDeviceInfo.Text = "设备地址："+DeviceAddr.ToString("X2")+" 硬件类型："+ HardwareType.ToString("X2")+" 硬件版本："+ HardwareVer.ToString("X2")+ " 软件版本："+ SoftwareVer.ToString("X2")+" 串口："+ baudrateStr+",8,1,"+ parityType;
                }
                else
                {
                    lbeDeviceInfo.Text = "Device addr：" + DeviceAddr.ToString("X2") + " Hareware type：" + HardwareType.ToString("X2") + " Hareware ver："+ HardwareVer.ToString("X2") + " Software ver："+ SoftwareVer.ToString("X2") + " Serial port："+ baudrateStr + ",8,1,"+ parityType;
                }
            }
            else
            {
                lbeDeviceInfo.Text = sDeviceIdentifyFail[LanguageType];
            }
            
        }

        private void picVout0_Click(object sender, EventArgs e)
        {

        }

        private void picVout1_Click(object sender, EventArgs e)
        {

        }

        private void picVout2_Click(object sender, EventArgs e)
        {

        }

        private void picVout3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles output 0 from its last read-back state. isVoutCtrl makes the reply to this write
        /// trigger a read-back that refreshes isOnVout0, and QueryRegAddr is zeroed so a function-3
        /// reply is not taken as identification data.
        /// </summary>
        private void btnVout0_Click_1(object sender, EventArgs e)
        {
            if (isOnVout0)
            {
                SendOutputCtrl(0x00, 0x00);
            }
            else
            {
                SendOutputCtrl(0x00, 0xFF);
            }
            QueryRegAddr = 0;
            isVoutCtrl = true;
        }

        /// <summary>
        /// Same as output 0, for output 1.
        /// </summary>
        private void btnVout1_Click_1(object sender, EventArgs e)
        {
            if (isOnVout1)
            {
                SendOutputCtrl(0x01, 0x00);
            }
            else
            {
                SendOutputCtrl(0x01, 0xFF);
            }
            QueryRegAddr = 0;
            isVoutCtrl = true;
        }

        /// <summary>
        /// Same as output 0, for output 2.
        /// </summary>
        private void btnVout2_Click_1(object sender, EventArgs e)
        {
            if (isOnVout2)
            {
                SendOutputCtrl(0x02, 0x00);
            }
            else
            {
                SendOutputCtrl(0x02, 0xFF);
            }
            isVoutCtrl = true;
            QueryRegAddr = 0;
        }

        /// <summary>
        /// Same as output 0, for output 3.
        /// </summary>
        private void btnVout3_Click_1(object sender, EventArgs e)
        {
            if (isOnVout3)
            {
                SendOutputCtrl(0x03, 0x00);
            }
            else
            {
                SendOutputCtrl(0x03, 0xFF);
            }
            isVoutCtrl = true;
            QueryRegAddr = 0;
        }

        /// <summary>
        /// Switching language relabels the controls; text already written into lbeDeviceInfo and
        /// the log stays in the old language.
        /// </summary>
        private void cbxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)//当句柄已经被创建时执行
            {
                this.Invoke((EventHandler)(delegate
                {
                    LanguageType = (byte)cbxLanguage.SelectedIndex;
                    LanguageLoad();
                }));
            }
        }

        private void Form_UT_5510A_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches all four outputs off when every one last read on, otherwise switches all on,
        /// and labels the button with what the next click does after this one. The read-back that
        /// follows the reply refreshes the isOnVout flags this choice depends on.
        /// </summary>
        private void btnOutputAll_Click(object sender, EventArgs e)
        {
            if ((isOnVout0 == true) && (isOnVout1 == true) && (isOnVout2 == true) && (isOnVout3 == true))
            {
                SendOutputCtrlMutil(0x04, 0x00);
                if (this.IsHandleCreated)//当句柄已经被创建时执行
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        btnOutputAll.Text = "All ON";
                    }));
                }
            }
            else
            {
                SendOutputCtrlMutil(0x04, 0x0F);
                if (this.IsHandleCreated)//当句柄已经被创建时执行
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        btnOutputAll.Text = "All OFF";
                    }));
                }
            }
            isVoutCtrl = true;
            QueryRegAddr = 0;
        }
    }
}
