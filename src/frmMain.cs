/*
 * Drives a serial-attached module with text AT commands from a WinForms window. Bytes arriving on
 * serialPort1 are shown in the log box and appended to strComRecv. serialPortWrite empties
 * strComRecv before sending, and atCmdIsOK then polls it for a reply marker, so commands have to
 * go out one at a time. The get and set buttons run startGetParam or startSetParam on a new
 * thread, and isThreadAlive is the busy flag that most other command buttons check first. The
 * radio buttons pick the DTU or MQTT panel and the command set the workers use, and parameterLoad
 * and parameterSave keep the tool's fields in application settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace DtuConfig
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Worker started by buttonCmdGetParam_Click to run startGetParam. The reference is only
        /// stored; nothing joins or aborts it.
        /// </summary>
        private Thread threadGetParam;
        /// <summary>
        /// Worker started by buttonCmdSaveSetParam_Click to run startSetParam, kept the same way as
        /// threadGetParam.
        /// </summary>
        private Thread threadSetParam;
        /// <summary>
        /// Custom APN text used when comboBoxGlobalApnType is at index 2. It is loaded from and
        /// saved to settings, and apnUpdate and frmMain_Activated copy it into
        /// textBoxGlobalApnData. Being static, it is shared by every frmMain instance.
        /// </summary>
        public static string strApnData = "";
        public StringBuilder strbRx = new StringBuilder();
        /// <summary>
        /// Text received since the last serialPortWrite call. The parsers in startGetParam search
        /// it by marker and offset, so it must hold only the reply to the command just sent.
        /// </summary>
        public string strComRecv = "";
        /// <summary>
        /// Failure messages collected during one worker run or one single-command click. Empty at
        /// the end of a worker run means success; it is reset at the start of each run and after it
        /// is printed.
        /// </summary>
        public string strError = "";
        /// <summary>
        /// Running count of received bytes, shown in lblRX and zeroed by btnReset_Click.
        /// </summary>
        public int RXNum = 0;
        /// <summary>
        /// Running count of sent bytes, measured in Encoding.Default, shown in lblTX and zeroed by
        /// btnReset_Click.
        /// </summary>
        public int TXNum = 0;
        /// <summary>
        /// Busy flag for the get/set worker. The click handler sets it after starting the thread,
        /// the worker clears it in its finally block, and while it is true the command buttons
        /// return without sending, because serialPortWrite would empty strComRecv under the
        /// worker's parser.
        /// </summary>
        bool isThreadAlive = false;
        // Guards strComRecv, which the DataReceived thread appends to while a worker clears it.
        readonly object strComRecvLock = new object();
        public frmMain()
        {
            InitializeComponent();
            // Turns off the cross-thread check so the serial DataReceived thread and the worker
            // threads can set control properties directly; with the check on, those accesses throw
            // InvalidOperationException under the debugger.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The window title is a fixed model string followed by the assembly version, for
            // example 1.0.0.0.
            this.Text = "WH-GM35 " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // rdBtnDtu is already checked in the designer, so assigning true raises no
            // CheckedChanged. The handler is therefore called directly to apply the DTU panel
            // layout.
            rdBtnDtu.Checked = true;
            rdBtnDtu_CheckedChanged(null, null);

            // Gives each MQTT combo a starting selection before parameterLoad assigns saved values
            // through SelectedItem.
            cmbCleanConversation.SelectedIndex = 0;
            cmbDefMode.SelectedIndex = 0;
            cmbDefQos.SelectedIndex = 0;
            cmbSubQos.SelectedIndex = 0;
            cmbTCQos.SelectedIndex = 0;
            cmbWilQos.SelectedIndex = 0;
            parameterLoad();
        }

        #region 工具参数的加载与保存

        /// <summary>
        /// Copies every saved setting into its control. Integer settings are combo indexes, and the
        /// MQTT combos are matched by item text through SelectedItem. All assignments share one
        /// try, so an exception (for example a saved index beyond a combo's item count) skips every
        /// assignment after it and prints the exception in the log box.
        /// </summary>
        private void parameterLoad()
        {
            try
            {
                comboBoxComBaudRate.SelectedIndex = Properties.Settings.Default.ComBaudRate;
                comboBoxComParity.SelectedIndex = Properties.Settings.Default.ComParity;
                comboBoxComData.SelectedIndex = Properties.Settings.Default.ComData;
                comboBoxComStop.SelectedIndex = Properties.Settings.Default.ComStop;
                // comboBoxComFlow is disabled in the designer, so this saved index is the only way
                // it changes.
                comboBoxComFlow.SelectedIndex = Properties.Settings.Default.ComFlow;
                checkBoxComEnter.Checked = Properties.Settings.Default.ComEnter;

                textBoxNetIP.Text = Properties.Settings.Default.NetIP;
                textBoxNetPort.Text = Properties.Settings.Default.NetPort;
                comboBoxNetType.SelectedIndex = Properties.Settings.Default.NetType;
                textBoxNetIPB.Text = Properties.Settings.Default.NetIPB;
                textBoxNetPortB.Text = Properties.Settings.Default.NetPortB;
                comboBoxNetTypeB.SelectedIndex = Properties.Settings.Default.NetTypeB;

                checkBoxHeartBeatEn.Checked = Properties.Settings.Default.HeartbeatEn;
                textBoxHeartbeatData.Text = Properties.Settings.Default.HeartbeatData;
                textBoxHeartbeatTime.Text = Properties.Settings.Default.HeartbeatTime;
                checkBoxHeartBeatHex.Checked = Properties.Settings.Default.HeartBeatHex;

                checkBoxRegPackageEn.Checked = Properties.Settings.Default.RegPackageEn;
                comboBoxRegPackageMode.SelectedIndex = Properties.Settings.Default.RegPackageMode;
                textBoxRegPackageData.Text = Properties.Settings.Default.RegPackageData;
                checkBoxRegPackageHex.Checked = Properties.Settings.Default.RegPackageHex;

                checkBoxCloudEn.Checked = Properties.Settings.Default.CloudEn;
                textBoxCloudDeviceID.Text = Properties.Settings.Default.CloudDeviceID;
                textBoxCloudDeviceKey.Text = Properties.Settings.Default.CloudDeviceKey;

                textBoxGlobalAckT.Text = Properties.Settings.Default.GlobalAckT;
                textBoxGlobalRelink.Text = Properties.Settings.Default.GlobalRelink;
                textBoxGlobalPacketT.Text = Properties.Settings.Default.GlobalPacketT;
                textBoxGlobalPacketL.Text = Properties.Settings.Default.GlobalPacketL;
                checkBoxGlobalFliter.Checked = Properties.Settings.Default.GlobalFliter;
                comboBoxGlobalComBaud.SelectedIndex = Properties.Settings.Default.GlobalComBaud;
                comboBoxGlobalParity.SelectedIndex = Properties.Settings.Default.GlobalParity;
                comboBoxGlobalData.SelectedIndex = Properties.Settings.Default.GlobalData;
                comboBoxGlobalStop.SelectedIndex = Properties.Settings.Default.GlobalStop;
                comboBoxGlobalFlow.SelectedIndex = Properties.Settings.Default.GlobalFlow;
                // Changing the index raises comboBoxGlobalApnType_SelectedIndexChanged. If the
                // saved index is 2, that opens the Frm_Child dialog during load, before strApnData
                // is read on the next line. The explicit apnUpdate afterwards puts the loaded text
                // into the box.
                comboBoxGlobalApnType.SelectedIndex = Properties.Settings.Default.GlobalApnType;
                strApnData = Properties.Settings.Default.GlobalApnData;
                apnUpdate();
                // Lists the ports present now. Each pass reselects index 0, so the first port ends
                // up selected. With no ports the combo stays empty, and opening the port later
                // fails inside buttonComOnOff_Click's try.
                foreach (string item in SerialPort.GetPortNames())
                {
                    comboBoxComPort.Items.Add(item);
                    comboBoxComPort.SelectedIndex = 0;
                }

                txtDeviceID.Text      =Properties.Settings.Default.DeviceID;
                txtMqttAddress.Text   =Properties.Settings.Default.MqttAddress;
                txtMqttPort.Text      =Properties.Settings.Default.MqttPort;
                txtMqttUserName.Text  =Properties.Settings.Default.MqttUserName;
                txtMqttPwd.Text       =Properties.Settings.Default.MqttPWD;
                txtPushTopic.Text     =Properties.Settings.Default.PushTopic;
                // The length is kept as an int setting and shown as text; parameterSave parses it
                // back.
                txtPushDataLength.Text=Properties.Settings.Default.PushDataLenth.ToString();
                // SelectedItem matches by item text, so a saved "1" selects the "1" entry. The
                // empty string that parameterSave stores for no selection matches no item.
                comPushQos.SelectedItem     = Properties.Settings.Default.PushQos;
                txtSubTopic.Text      = Properties.Settings.Default.SubTopic;
                cmbSubQos.SelectedItem      = Properties.Settings.Default.SubQos;

                txtTCTopic.Text       = Properties.Settings.Default.TCTopic;
                cmbTCQos.SelectedItem = Properties.Settings.Default.TCQos;
                // DefMode holds the item text itself, for example "关闭", rather than an index.
                cmbDefMode.SelectedItem = Properties.Settings.Default.DefMode;
                txtDefTopic.Text      = Properties.Settings.Default.DefTopic;
                cmbDefQos.SelectedItem      = Properties.Settings.Default.DefQos;
                txtCancleTopic.Text   = Properties.Settings.Default.CancleTopic;
                cmbCleanConversation.SelectedItem = Properties.Settings.Default.CleanConversation;
                txtAliveTime.Text   = Properties.Settings.Default.AliveTime;
                txtWillTopic.Text   = Properties.Settings.Default.WillTopic;
                txtWillInfo.Text    = Properties.Settings.Default.WillInfo;
                cmbWilQos.SelectedItem    = Properties.Settings.Default.WilQos;
                txtWillKeep.Text    = Properties.Settings.Default.WillKeep;
                txtMqttVersion.Text = Properties.Settings.Default.MqttVersion;

            }
            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Writes every control back into Properties.Settings and calls Save last. An exception
        /// part-way, such as int.Parse failing on the data-length box, skips Save, so nothing new
        /// reaches disk, and the exception is printed in the log box.
        /// </summary>
        private void parameterSave()
        {
            try
            {
                Properties.Settings.Default.ComBaudRate = comboBoxComBaudRate.SelectedIndex;
                Properties.Settings.Default.ComParity = comboBoxComParity.SelectedIndex;
                Properties.Settings.Default.ComData = comboBoxComData.SelectedIndex;
                Properties.Settings.Default.ComStop = comboBoxComStop.SelectedIndex;
                Properties.Settings.Default.ComFlow = comboBoxComFlow.SelectedIndex;
                Properties.Settings.Default.ComEnter = checkBoxComEnter.Checked;

                Properties.Settings.Default.NetIP = textBoxNetIP.Text;
                Properties.Settings.Default.NetPort = textBoxNetPort.Text;
                Properties.Settings.Default.NetType = comboBoxNetType.SelectedIndex;
                Properties.Settings.Default.NetIPB = textBoxNetIPB.Text;
                Properties.Settings.Default.NetPortB = textBoxNetPortB.Text;
                Properties.Settings.Default.NetTypeB = comboBoxNetTypeB.SelectedIndex;

                Properties.Settings.Default.HeartbeatEn = checkBoxHeartBeatEn.Checked;
                Properties.Settings.Default.HeartbeatData = textBoxHeartbeatData.Text;
                Properties.Settings.Default.HeartbeatTime = textBoxHeartbeatTime.Text;
                Properties.Settings.Default.HeartBeatHex = checkBoxHeartBeatHex.Checked;

                Properties.Settings.Default.RegPackageEn = checkBoxRegPackageEn.Checked;
                Properties.Settings.Default.RegPackageMode = comboBoxRegPackageMode.SelectedIndex;
                Properties.Settings.Default.RegPackageData = textBoxRegPackageData.Text;
                Properties.Settings.Default.RegPackageHex = checkBoxRegPackageHex.Checked;

                Properties.Settings.Default.CloudEn = checkBoxCloudEn.Checked;
                Properties.Settings.Default.CloudDeviceID = textBoxCloudDeviceID.Text;
                Properties.Settings.Default.CloudDeviceKey = textBoxCloudDeviceKey.Text;

                Properties.Settings.Default.GlobalAckT = textBoxGlobalAckT.Text;
                Properties.Settings.Default.GlobalRelink = textBoxGlobalRelink.Text;
                Properties.Settings.Default.GlobalPacketT = textBoxGlobalPacketT.Text;
                Properties.Settings.Default.GlobalPacketL = textBoxGlobalPacketL.Text;
                Properties.Settings.Default.GlobalFliter = checkBoxGlobalFliter.Checked;
                Properties.Settings.Default.GlobalComBaud = comboBoxGlobalComBaud.SelectedIndex;
                Properties.Settings.Default.GlobalParity = comboBoxGlobalParity.SelectedIndex;
                Properties.Settings.Default.GlobalData = comboBoxGlobalData.SelectedIndex;
                Properties.Settings.Default.GlobalStop = comboBoxGlobalStop.SelectedIndex;
                Properties.Settings.Default.GlobalFlow = comboBoxGlobalFlow.SelectedIndex;
                Properties.Settings.Default.GlobalApnType = comboBoxGlobalApnType.SelectedIndex;
                // The custom APN is saved from strApnData, not from the text box, which at index 0
                // or 1 holds a fixed string.
                Properties.Settings.Default.GlobalApnData = strApnData;

                Properties.Settings.Default.DeviceID = txtDeviceID.Text;
                Properties.Settings.Default.MqttAddress = txtMqttAddress.Text;
                Properties.Settings.Default.MqttPort = txtMqttPort.Text;
                Properties.Settings.Default.MqttUserName = txtMqttUserName.Text;
                Properties.Settings.Default.MqttPWD = txtMqttPwd.Text;
                Properties.Settings.Default.PushTopic = txtPushTopic.Text;
                // An empty box is stored as 0. Any other text must parse as an int, otherwise a
                // FormatException ends the save before Save is called.
                if (txtPushDataLength.Text == "")
                {
                    Properties.Settings.Default.PushDataLenth = 0;
                }
                else
                {
                    Properties.Settings.Default.PushDataLenth = int.Parse(txtPushDataLength.Text);
                }

                // With no selection, an empty string is stored. On the next load it selects
                // nothing, so the index 0 chosen in frmMain_Load stays.
                if (comPushQos.SelectedItem != null)
                    Properties.Settings.Default.PushQos = comPushQos.SelectedItem.ToString();
                else
                    Properties.Settings.Default.PushQos = "";
                Properties.Settings.Default.SubTopic = txtSubTopic.Text;
                if (cmbSubQos.SelectedItem != null)
                    Properties.Settings.Default.SubQos = cmbSubQos.SelectedItem.ToString();
                else
                    Properties.Settings.Default.SubQos = "";

                Properties.Settings.Default.TCTopic = txtTCTopic.Text;
                if (cmbTCQos.SelectedItem != null)
                    Properties.Settings.Default.TCQos = cmbTCQos.SelectedItem.ToString();
                else
                    Properties.Settings.Default.TCQos = "";

                if (cmbDefMode.SelectedItem != null)
                    Properties.Settings.Default.DefMode = cmbDefMode.SelectedItem.ToString();
                else
                    Properties.Settings.Default.DefMode = "";

                Properties.Settings.Default.DefTopic = txtDefTopic.Text;
                if (cmbDefQos.SelectedItem != null)
                    Properties.Settings.Default.DefQos = cmbDefQos.SelectedItem.ToString();
                else
                    Properties.Settings.Default.DefQos = "";
                Properties.Settings.Default.CancleTopic = txtCancleTopic.Text;

                if (cmbCleanConversation.SelectedItem != null)
                    Properties.Settings.Default.CleanConversation = cmbCleanConversation.SelectedItem.ToString();
                else
                    Properties.Settings.Default.CleanConversation = "";

                Properties.Settings.Default.AliveTime = txtAliveTime.Text;
                Properties.Settings.Default.WillTopic = txtWillTopic.Text;
                Properties.Settings.Default.WillInfo = txtWillInfo.Text;
                if (cmbWilQos.SelectedItem != null)
                    Properties.Settings.Default.WilQos = cmbWilQos.SelectedItem.ToString();
                else
                    Properties.Settings.Default.WilQos = "";
                Properties.Settings.Default.WillKeep = txtWillKeep.Text;
                Properties.Settings.Default.MqttVersion = txtMqttVersion.Text;
                // Persists the settings file. Every assignment above only changes the in-memory
                // settings object until this call.
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
            }
        }
        #endregion

        /// <summary>
        /// Shared CheckedChanged handler for all three mode radio buttons. It reads the current
        /// Checked states rather than the sender, so repeated calls, or a call with null arguments
        /// as from frmMain_Load, give the same layout.
        /// </summary>
        private void rdBtnDtu_CheckedChanged(object sender, EventArgs e)
        {
            if(rdBtnDtu.Checked)
            {
                panel2_parameter.Visible = true;
                panelMQTT.Visible = false;

                // Only the panel being shown is docked Fill inside panel1.
                this.panel2_parameter.Dock = DockStyle.Fill;
                this.panelMQTT.Dock = DockStyle.None;
            }
            else if (rdbtnMQTT.Checked)
            {
                panel2_parameter.Visible = false;
                panelMQTT.Visible = true;

                this.panel2_parameter.Dock = DockStyle.None;
                this.panelMQTT.Dock = DockStyle.Fill;
                // Plain MQTT mode shows the push group (top 3, height 163) and the subscribe group
                // (top 172, height 128), which together need about 300 of panel3's 307 pixels.
                // groupBox9 is given back its designer height of 552.
                this.panel3.Height = 307;
                this.groupBox9.Height = 552;
                this.grouMqtt.Visible = true;
                this.grotc.Visible = false;
                this.groupBox10.Visible = true;
                this.btnMqttStart.Visible = true;
                this.btnMqttStop.Visible = true;
            }
            else if(rdBtnMQTTtc.Checked)
            {
                panel2_parameter.Visible = false;
                panelMQTT.Visible = true;

                this.panel2_parameter.Dock = DockStyle.None;
                this.panelMQTT.Dock = DockStyle.Fill;
                // Transparent mode keeps only grotc in panel3, so panel3 and groupBox9 shrink and
                // the default-subscribe and unsubscribe groups in panel4 move up.
                this.panel3.Height = 100;
                this.groupBox9.Height = 335;
                this.grouMqtt.Visible = false;
                this.grotc.Visible = true;
                this.groupBox10.Visible = false;
                
                // In this mode only the Stop button is hidden; btnMqttStart keeps whatever
                // visibility the previous mode gave it.
                this.btnMqttStop.Visible = false;
            }

        }

        /// <summary>
        /// Clicking the registration-package box clears the cloud box, so after a mouse click at
        /// most one of the two is checked. Keyboard toggles and code assignments skip this handler.
        /// </summary>
        private void checkBoxRegPackageEn_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkBoxCloudEn.Checked)
            {
                checkBoxCloudEn.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of checkBoxRegPackageEn_MouseUp. groupBox4 is disabled in the designer, so this
        /// box gets no clicks while that stays so.
        /// </summary>
        private void checkBoxCloudEn_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkBoxRegPackageEn.Checked)
            {
                checkBoxRegPackageEn.Checked = false;
            }
        }

        private void 保存参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu entry reuses the button handler, so it also does nothing while a worker is
            // running.
            buttonCmdSaveParam_Click(null, new EventArgs());
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed here, because a form shown with ShowDialog is not
            // disposed when it closes.
            AboutBox1 TheAboutBox = new AboutBox1();
            TheAboutBox.ShowDialog();
            TheAboutBox.Dispose();
        }

        /// <summary>
        /// The button caption doubles as the port state. The caption "打开串口" means open with the
        /// chosen settings, and any other caption means close. The finally block sets the caption
        /// and image from serialPort1.IsOpen, so after a failed open the button still offers to
        /// open.
        /// </summary>
        private void buttonComOnOff_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.buttonComOnOff.Text.Equals("打开串口"))
                {
                    // Closes a port that is open even though the caption says closed, so the new
                    // settings can be applied before Open.
                    if (this.serialPort1.IsOpen)
                        this.serialPort1.Close();
                    this.serialPort1.PortName = this.comboBoxComPort.SelectedItem.ToString();
                    // The selected item is a string such as "9600", which becomes 9600. With
                    // nothing selected, Convert.ToInt32(null) gives 0, and BaudRate rejects 0 with
                    // an exception that the catch shows in a message box.
                    this.serialPort1.BaudRate = System.Convert.ToInt32(this.comboBoxComBaudRate.SelectedItem);
                    // Indexes 3 and 4 ("0" and "1") have no branch, so Parity keeps the value from
                    // the last open, which is None on the first open.
                    if (comboBoxComParity.SelectedIndex == 0)//校验位None,Odd,Even,0,1
                    {
                        serialPort1.Parity = Parity.None;
                    }
                    else if (comboBoxComParity.SelectedIndex == 1)
                    {
                        serialPort1.Parity = Parity.Odd;
                    }
                    else if (comboBoxComParity.SelectedIndex == 2)
                    {
                        serialPort1.Parity = Parity.Even;
                    }
                    // Items "7" and "8" convert directly to DataBits.
                    this.serialPort1.DataBits = System.Convert.ToInt32(this.comboBoxComData.SelectedItem);
                    if (comboBoxComStop.SelectedIndex == 0)//停止位1/2
                    {
                        serialPort1.StopBits = StopBits.One;
                    }
                    else if (comboBoxComStop.SelectedIndex == 1)
                    {
                        serialPort1.StopBits = StopBits.Two;
                    }

                    // The flow choice only switches the RTS line; it is not mapped to a Handshake
                    // value.
                    if (comboBoxComFlow.SelectedIndex == 0)//流控false/true
                    {
                        serialPort1.RtsEnable = false;
                    }
                    else if (comboBoxComFlow.SelectedIndex == 1)
                    {
                        serialPort1.RtsEnable = true;
                    }
                    // Open throws if the port is missing or already in use by another program; the
                    // catch reports it.
                    this.serialPort1.Open();
                }
                else
                {
                    if (this.serialPort1.IsOpen)
                        this.serialPort1.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error: 打开串口失败", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                // The caption and image follow the real port state whichever branch ran and
                // whether or not it threw.
                if (this.serialPort1.IsOpen)
                {
                    buttonComOnOff.Text = "关闭串口";
                    buttonComOnOff.Image = Properties.Resources.on_18;

                }
                else
                {
                    buttonComOnOff.Text = "打开串口";
                    buttonComOnOff.Image = Properties.Resources.off_18;
                }
            }
        }

        private void textBoxComSendStr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the send box behaves like the Send button; the handler ignores its
                // arguments.
                buttonComSend_Click(this.buttonComSend, null);
            }
        }

        private void buttonComSend_Click(object sender, EventArgs e)
        {
            // The caption check keeps the write from running on a closed port. serialPortWrite
            // repeats the check, but only after clearing strComRecv.
            if (buttonComOnOff.Text == "打开串口")
            {
                textBoxComRecvStr.AppendText("未打开串口\r\n");
                return;
            }
            // The "加回车换行" box decides whether CR LF is appended to the typed text.
            serialPortWrite(this.textBoxComSendStr.Text, checkBoxComEnter.Checked);
        }

        private void buttonComCls_Click(object sender, EventArgs e)
        {
            textBoxComRecvStr.Clear();
        }

        /// <summary>
        /// Runs on a serial-port thread-pool thread, not the UI thread. It reads only the bytes
        /// reported available at that moment, so one reply can arrive over several calls, and each
        /// chunk is appended to both the log box and strComRecv.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads exactly the byte count reported by BytesToRead; if that count is 0 the
                // array is empty and nothing is added.
                int len = serialPort1.BytesToRead;
                Byte[] buff = new Byte[len];
                serialPort1.Read(buff, 0, len);
                RXNum += buff.Length;
                lblRX.Text = RXNum.ToString();
                // Each chunk is decoded with Encoding.Default, the system ANSI code page, on its
                // own.
                this.textBoxComRecvStr.AppendText(Encoding.Default.GetString(buff));
                lock (strComRecvLock) strComRecv += Encoding.Default.GetString(buff);
            }
            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Sends one command or raw text. It first clears strComRecv so that the following
        /// atCmdIsOK sees only the reply to this write. With isCmd true it appends CR LF; for
        /// example "AT+GSN" goes out as "AT+GSN\r\n" and adds 8 to TXNum. The sent text is echoed
        /// into the log.
        /// </summary>
        private void serialPortWrite(string text, bool isCmd)
        {
            try
            {
                // The clear happens before the closed-port check, so even a refused send empties
                // the receive buffer.
                lock (strComRecvLock) strComRecv = "";
                if (buttonComOnOff.Text == "打开串口")
                {
                    textBoxComRecvStr.AppendText("未打开串口\r\n");
                    return;
                }
                if (isCmd)
                {
                    text = text + "\r\n";
                }
                // The count uses Encoding.Default byte length, which for ASCII commands equals the
                // character count.
                TXNum += Encoding.Default.GetBytes(text).Length;
                lblTX.Text = TXNum.ToString();
                this.serialPort1.Write(text);
                this.textBoxComRecvStr.AppendText(text);
            }
            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
            }
        }


        /// <summary>
        /// Polls strComRecv every 100 ms until cmpStr appears or the budget runs out, so 1000 gives
        /// at most 10 checks and about one second. Any occurrence anywhere in the buffer counts. A
        /// budget of 0 or less returns false without checking. It blocks the calling thread, which
        /// for the MQTT push/subscribe buttons is the UI thread, while DataReceived keeps filling
        /// the buffer on its own thread.
        /// </summary>
        private bool atCmdIsOK(string cmpStr, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(100);
                    millisecond = millisecond - 100;
                    // The sleep comes before the first check, so even an immediate reply costs at
                    // least 100 ms.
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        //即使检测到OK也延时50ms,防止立即写指令
                        Thread.Sleep(50);
                        return true;
                    }

                }
                return false;
            }
            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
                return false;
            }
        }

        private void buttonCmdReboot_Click(object sender, EventArgs e)
        {
            // Returns while a worker runs, since this write would empty strComRecv while the
            // worker is parsing it.
            if (isThreadAlive)
            {
                return;
            }
            // The same restart command that startSetParam sends as its last step.
            serialPortWrite("AT+CFUN=1,1", true);
        }

        private void buttonCmdVersion_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            serialPortWrite("AT+CGMR", true);
        }

        private void buttonCmdQuaryNumber_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            serialPortWrite("AT+GSN", true);
        }

        private void buttonCmdFactory_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            serialPortWrite("AT&F", true);
        }


        /// <summary>
        /// Only stores the tool's own field values in settings; nothing is sent to the module.
        /// </summary>
        private void buttonCmdSaveParam_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            parameterSave();
        }

        private void buttonCmdHellp_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // Writes a fixed step list to the log box; nothing is sent on the port.
            this.textBoxComRecvStr.AppendText("\r\n一般操作流程：\r\n");
            this.textBoxComRecvStr.AppendText("1、模块连PC串口,上电；\r\n");
            this.textBoxComRecvStr.AppendText("2、打开串口；\r\n");
            this.textBoxComRecvStr.AppendText("3、获取当前参数；\r\n");
            this.textBoxComRecvStr.AppendText("4、选择工作模式及配置相关参数；\r\n");
            this.textBoxComRecvStr.AppendText("5、设置并保存所有参数。\r\n");
        }

        private void buttonCmdEnterCfg_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // The 500 ms pauses leave quiet time on the line before and after "+++" and block the
            // form for about a second.
            Thread.Sleep(500);
            // isCmd is false, so exactly these three characters go out with no CR LF.
            // startGetParam sends the same sequence when its first query gets no OK.
            serialPortWrite("+++", false);
            Thread.Sleep(500);
        }

        private void buttonCmdExitCfg_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // Sent by the "进入通讯状态" button, the counterpart of the "+++" sequence above.
            serialPortWrite("ATO", true);
        }

        private void comboBoxGlobalApnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the box before the dialog opens, filling the fixed text for index 0 or 1,
            // or strApnData and enabling the box for index 2.
            apnUpdate();
            // Picking "其他" opens the Frm_Child dialog.
            if (comboBoxGlobalApnType.SelectedIndex == 2)
            {
                CreateFrmChild();
            }
        }

        private void textBoxGlobalApnData_TextChanged(object sender, EventArgs e)
        {
            // While index 2 is active, an edit in the box opens the dialog. apnUpdate and
            // Activated write strApnData itself, which opens nothing.
            if (comboBoxGlobalApnType.SelectedIndex == 2 && textBoxGlobalApnData.Text != strApnData)
            {
                CreateFrmChild();
            }
        }

        private void textBoxGlobalApnData_MouseClick(object sender, MouseEventArgs e)
        {
            if (comboBoxGlobalApnType.SelectedIndex == 2)
            {
            }
        }

        /// <summary>
        /// Fills textBoxGlobalApnData from the APN choice. Index 0 or 1 puts in a fixed quoted
        /// string and locks the box; index 2 shows strApnData and unlocks it; -1 changes nothing.
        /// startSetParam sends this box's text after "AT+CSTT=", so index 0 produces
        /// AT+CSTT="CMNET","","".
        /// </summary>
        private void apnUpdate()
        {
            if (comboBoxGlobalApnType.SelectedIndex == 0)
            {
                textBoxGlobalApnData.Text = "\"CMNET\",\"\",\"\"";
                textBoxGlobalApnData.Enabled = false;
            }
            else if (comboBoxGlobalApnType.SelectedIndex == 1)
            {
                textBoxGlobalApnData.Text = "\"UNINET\",\"\",\"\"";
                textBoxGlobalApnData.Enabled = false;
            }
            else if (comboBoxGlobalApnType.SelectedIndex == 2)
            {
                textBoxGlobalApnData.Text = strApnData;
                textBoxGlobalApnData.Enabled = true;
            }
        }

        #region 获取当前参数

        /// <summary>
        /// Worker body for "获取当前参数". In DTU mode it sends one AT+DTUALL? query and cuts fields out
        /// of the reply at fixed offsets from each marker. In MQTT modes it sends one query per
        /// setting and parses each reply after its OK. Failed queries add a message to strError. An
        /// exception, such as a missing marker that makes IndexOf return -1 and Substring throw,
        /// ends the run, and the finally block reports the outcome and clears the busy flag.
        /// </summary>
        private void startGetParam()
        {
            try
            {
                int firstIndex = 0;
                int secondIndex = 0;
                int lastIndex = 0;
                string tempStr = "";
                bool isOK = false;
                strError = "";
                this.textBoxComRecvStr.AppendText("\r\n【获取当前参数】\r\n");
                // DTU path: query first, and only if no OK arrives within a second send "+++",
                // wait a second and query once more.
                if(rdBtnDtu.Checked)
                {
                    //获取dtu参数
                    serialPortWrite("AT+DTUALL?", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        //dtu已经在命令模式
                        isOK = true;
                    }
                    else//未进入命令模式
                    {
                        // "+++" goes out without CR LF, and the one-second sleep leaves the line
                        // quiet before the query is repeated.
                        serialPortWrite("+++", false);
                        Thread.Sleep(1000);
                        serialPortWrite("AT+DTUALL?", true);
                        if (atCmdIsOK("OK", 1000))
                        {
                            //dtu已经在命令模式
                            isOK = true;
                        }
                    }
                    // Every field below is read from the single AT+DTUALL? reply held in
                    // strComRecv.
                    if (isOK)
                    {
                        //获取主服务器
                        firstIndex = strComRecv.IndexOf("+DSCADDR: 0");
                        // Offsets assume a line like +DSCADDR: 0,"TCP","host",8000. The
                        // 11-character marker is followed by a comma and a quote, so the type sits
                        // at +13, the host starts at +19 and ends at the next quote, and the port
                        // runs from two past that quote to CR, giving "TCP", "host" and "8000".
                        tempStr = strComRecv.Substring(firstIndex + 13, 3);
                        if (tempStr == "TCP")
                        {
                            comboBoxNetType.SelectedIndex = 0;
                        }
                        else if (tempStr == "UDP")
                        {
                            comboBoxNetType.SelectedIndex = 1;
                        }
                        else
                        {
                            strError = "【主服务器TCP/UDP 网络类型错误】\r\n";
                        }
                        // secondIndex is the host's closing quote, which sets both the host length
                        // and the start of the port.
                        secondIndex = strComRecv.IndexOf("\"", firstIndex + 19);
                        tempStr = strComRecv.Substring(firstIndex + 19, secondIndex - firstIndex - 19);
                        textBoxNetIP.Text = tempStr;
                        lastIndex = strComRecv.IndexOf("\r", secondIndex + 2);
                        tempStr = strComRecv.Substring(secondIndex + 2, lastIndex - secondIndex - 2);
                        textBoxNetPort.Text = tempStr;

                        //获取第二服务器数据
                        firstIndex = strComRecv.IndexOf("+DSCADDR: 1");
                        // The backup server line has the same layout as the main one, with 1 after
                        // the marker.
                        tempStr = strComRecv.Substring(firstIndex + 13, 3);
                        if (tempStr == "TCP")
                        {
                            comboBoxNetTypeB.SelectedIndex = 0;
                        }
                        else if (tempStr == "UDP")
                        {
                            comboBoxNetTypeB.SelectedIndex = 1;
                        }
                        else
                        {
                            strError += "【备份务器TCP/UDP 网络类型错误】\r\n";
                        }
                        secondIndex = strComRecv.IndexOf("\"", firstIndex + 19);
                        tempStr = strComRecv.Substring(firstIndex + 19, secondIndex - firstIndex - 19);
                        textBoxNetIPB.Text = tempStr;
                        lastIndex = strComRecv.IndexOf("\r", secondIndex + 2);
                        tempStr = strComRecv.Substring(secondIndex + 2, lastIndex - secondIndex - 2);
                        textBoxNetPortB.Text = tempStr;
                        //获取注册包发送方式
                        firstIndex = strComRecv.IndexOf("+DTUID:");
                        // Assumes +DTUID:M,H,data with no space after the 7-character marker. M at
                        // +7 is 0 (off), 1 (enabled, mode index 0) or 2 (enabled, mode index 1), H
                        // at +9 is the hex flag, and data runs from +11 to CR. For example
                        // +DTUID:1,0,abc gives enabled, mode 0, text, "abc".
                        tempStr = strComRecv.Substring(firstIndex + 7, 1);
                        if (tempStr == "0")
                        {
                            checkBoxRegPackageEn.Checked = false;
                        }
                        else if (tempStr == "1")
                        {
                            checkBoxRegPackageEn.Checked = true;
                            comboBoxRegPackageMode.SelectedIndex = 0;
                        }
                        else if (tempStr == "2")
                        {
                            checkBoxRegPackageEn.Checked = true;
                            comboBoxRegPackageMode.SelectedIndex = 1;
                        }
                        else
                        {
                            strError += "【注册包类型错误】\r\n";
                        }
                        tempStr = strComRecv.Substring(firstIndex + 9, 1);
                        if (tempStr == "0")
                        {
                            checkBoxRegPackageHex.Checked = false;
                        }
                        else if (tempStr == "1")
                        {
                            checkBoxRegPackageHex.Checked = true;
                        }
                        else
                        {
                            strError += "【注册数据类型错误】\r\n";
                        }
                        lastIndex = strComRecv.IndexOf("\r", firstIndex + 11);
                        tempStr = strComRecv.Substring(firstIndex + 11, lastIndex - firstIndex - 11);
                        textBoxRegPackageData.Text = tempStr;

                        //获取心跳时间
                        firstIndex = strComRecv.IndexOf("+KEEPALIVE:");
                        // The DTU keep-alive line holds six comma-separated fields after the
                        // 11-character marker: heartbeat time, ack time, packet time, packet
                        // length, a one-digit hex flag, then the heartbeat data up to CR. For
                        // example +KEEPALIVE:60,5,0,1024,0,ping gives "60", "5", "0", "1024",
                        // text, "ping".
                        lastIndex = strComRecv.IndexOf(",", firstIndex);
                        tempStr = strComRecv.Substring(firstIndex + 11, lastIndex - firstIndex - 11);
                        // A time of 0 unchecks the heartbeat box, but the box still receives "0".
                        if (tempStr == "0")
                        {
                            checkBoxHeartBeatEn.Checked = false;
                        }
                        else
                        {
                            checkBoxHeartBeatEn.Checked = true;
                        }
                        textBoxHeartbeatTime.Text = tempStr;
                        //获取应答超时
                        secondIndex = strComRecv.IndexOf(",", lastIndex + 1);
                        // Each field starts one past the previous comma and stops at the next one.
                        tempStr = strComRecv.Substring(lastIndex + 1, secondIndex - lastIndex - 1);
                        textBoxGlobalAckT.Text = tempStr;
                        //获取打包时长长度
                        firstIndex = strComRecv.IndexOf(",", secondIndex + 1);
                        tempStr = strComRecv.Substring(secondIndex + 1, firstIndex - secondIndex - 1);
                        textBoxGlobalPacketT.Text = tempStr;
                        lastIndex = strComRecv.IndexOf(",", firstIndex + 1);
                        tempStr = strComRecv.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
                        textBoxGlobalPacketL.Text = tempStr;
                        //获取心跳数据
                        secondIndex = strComRecv.IndexOf(",", lastIndex + 1);
                        // The hex flag is the single character after the fourth comma, and the
                        // data starts two characters later, after that digit and its comma.
                        tempStr = strComRecv.Substring(lastIndex + 1, 1);
                        if (tempStr == "0")
                        {
                            checkBoxHeartBeatHex.Checked = false;
                        }
                        else if (tempStr == "1")
                        {
                            checkBoxHeartBeatHex.Checked = true;
                        }
                        else
                        {
                            strError += "【心跳类型错误】\r\n";
                        }
                        secondIndex = strComRecv.IndexOf("\r", lastIndex + 3);
                        tempStr = strComRecv.Substring(lastIndex + 3, secondIndex - lastIndex - 3);
                        textBoxHeartbeatData.Text = tempStr;
                        //获取重连时间
                        firstIndex = strComRecv.IndexOf("+RELINKTIME:");
                        // Assumes +RELINKTIME:N with N running to CR; the marker is 12 characters,
                        // so +RELINKTIME:10 gives "10".
                        lastIndex = strComRecv.IndexOf("\r", firstIndex);
                        tempStr = strComRecv.Substring(firstIndex + 12, lastIndex - firstIndex - 12);
                        textBoxGlobalRelink.Text = tempStr;
                        //过滤来电 DTUFILTER
                        firstIndex = strComRecv.IndexOf("+DTUFILTER:");
                        // The filter flag is the one character right after the 11-character
                        // marker.
                        tempStr = strComRecv.Substring(firstIndex + 11, 1);
                        if (tempStr == "1")
                        {
                            checkBoxGlobalFliter.Checked = true;
                        }
                        else if (tempStr == "0")
                        {
                            checkBoxGlobalFliter.Checked = false;
                        }
                        else
                        {
                            strError += "【通话功能错误】\r\n";
                        }
                        // Assumes +UARTCFG:baud,d,p,s,f with one-digit fields. The baud goes into
                        // the combo's Text, and each digit is used directly as a combo index, so
                        // +UARTCFG:115200,1,0,0,0 selects data "8", parity "None", stop "1" and
                        // flow "False". startSetParam writes the same indexes back.
                        firstIndex = strComRecv.IndexOf("+UARTCFG:");
                        lastIndex = strComRecv.IndexOf(",", firstIndex);
                        tempStr = strComRecv.Substring(firstIndex + 9, lastIndex - firstIndex - 9);
                        comboBoxGlobalComBaud.Text = tempStr;
                        tempStr = strComRecv.Substring(lastIndex + 1, 1);
                        comboBoxGlobalData.SelectedIndex = int.Parse(tempStr);
                        tempStr = strComRecv.Substring(lastIndex + 3, 1);
                        comboBoxGlobalParity.SelectedIndex = int.Parse(tempStr);
                        tempStr = strComRecv.Substring(lastIndex + 5, 1);
                        comboBoxGlobalStop.SelectedIndex = int.Parse(tempStr);
                        tempStr = strComRecv.Substring(lastIndex + 7, 1);
                        comboBoxGlobalFlow.SelectedIndex = int.Parse(tempStr);
                        //apn通讯
                        firstIndex = strComRecv.IndexOf("+UARTCFG:");
                        // The APN is searched for only from the +UARTCFG marker onward. CMNET
                        // gives index 0, UNINET index 1, and anything else index 2, whose change
                        // event opens the Frm_Child dialog from this worker thread when the index
                        // actually changes.
                        if (strComRecv.IndexOf("CMNET", firstIndex) > 0)
                        {
                            comboBoxGlobalApnType.SelectedIndex = 0;
                        }
                        else if (strComRecv.IndexOf("UNINET", firstIndex) > 0)
                        {
                            comboBoxGlobalApnType.SelectedIndex = 1;
                        }
                        else
                        {
                            comboBoxGlobalApnType.SelectedIndex = 2;
                        }
                        // Refreshes the APN box text and enabled state for the index chosen above.
                        apnUpdate();
                    }
                    else
                    {
                        strError += "【查询命令失败】\r\n";
                    }
                }
                else if (rdbtnMQTT.Checked || rdBtnMQTTtc.Checked)
                {
                    //获取设备ID
                    serialPortWrite("AT+CLIENTID?", true);
                    // MQTT path: each query is sent on its own, so strComRecv holds just that
                    // reply when it is parsed.
                    if (atCmdIsOK("OK", 1000))
                    {
                        // The 10-character marker is followed by one more character, so the value
                        // starts at +11 and runs to the end of the buffer. StrDel removes the
                        // quotes and the OK, and Trim strips the line breaks, so +CLIENTID:
                        // "dev01" then OK gives "dev01".
                        firstIndex = strComRecv.IndexOf("+CLIENTID:");
                        tempStr = strComRecv.Substring(firstIndex + 11);
                        tempStr = StrDel(tempStr);
                        txtDeviceID.Text = tempStr.Trim();

                    }
                    else
                    {
                        strError += "【设备ID查询失败】\r\n";
                    }

                    //MQTT服务器
                    serialPortWrite("AT+IPPORT?", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+IPPORT:");
                        // After StrDel the remainder looks like host,port. A reply with fewer than
                        // two comma fields makes allData[1] throw, which ends the whole run.
                        tempStr = strComRecv.Substring(firstIndex + 9);
                        tempStr = StrDel(tempStr);
                        string[] allData = tempStr.Split(',');
                        txtMqttAddress.Text = allData[0].Replace("\"","").Trim();
                        txtMqttPort.Text = allData[1].Trim();

                    }
                    else
                    {
                        strError += "【MQTT服务器数据查询失败】\r\n";
                    }

                    //用户名与密码
                    serialPortWrite("AT+USERPWD?", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+USERPWD:");
                        // Same layout as +IPPORT: user name and password split on the first comma,
                        // with quotes already removed by StrDel.
                        tempStr = strComRecv.Substring(firstIndex + 10);
                        tempStr = StrDel(tempStr);
                        string[] allData = tempStr.Split(',');
                        txtMqttUserName.Text = allData[0].Replace("\"", "").Trim();
                        txtMqttPwd.Text = allData[1].Replace("\"", "").Trim();

                    }
                    else
                    {
                        strError += "【用户名与密码数据查询失败】\r\n";
                    }

                    //默认订阅参数
                    serialPortWrite("AT+AUTOSUB?", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+AUTOSUB:");
                        // Fields are mode, topic and QoS. Mode 0 or 1 picks the combo index, any
                        // other mode leaves the combo as it was, and the QoS text is matched
                        // against the "0", "1" and "2" items.
                        tempStr = strComRecv.Substring(firstIndex + 10);
                        tempStr = StrDel(tempStr);
                        string[] allData = tempStr.Split(',');
                        if (allData[0].Trim() == "0")
                        {
                            cmbDefMode.SelectedIndex = 0;
                        }
                        else if (allData[0].Trim() == "1")
                        {
                            cmbDefMode.SelectedIndex = 1;
                        }
                        txtDefTopic.Text = allData[1].Replace("\"", "").Trim();
                        cmbDefQos.SelectedItem = allData[2].Trim();
                    }
                    else
                    {
                        strError += "【默认订阅参数数据查询失败】\r\n";
                    }

                    //配置模式及PUB参数
                    serialPortWrite("AT+WMODE?", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+WMODE:");
                        // Mode 0 checks the MQTT radio and 1 the transparent radio, and the
                        // CheckedChanged handler then relays out the panels from this thread.
                        // Fields 1 and 2 fill the transparent-mode topic and QoS.
                        tempStr = strComRecv.Substring(firstIndex + 8);
                        tempStr = StrDel(tempStr);
                        string[] allData = tempStr.Split(',');
                        if (allData[0].Trim() == "0")
                        {
                            rdbtnMQTT.Checked = true;
                        }
                        else if (allData[0].Trim() == "1")
                        {
                            rdBtnMQTTtc.Checked = true;
                        }
                        txtTCTopic.Text = allData[1].Replace("\"", "").Trim();
                        cmbTCQos.SelectedItem = allData[2].Trim();
                    }
                    else
                    {
                        strError += "【配置模式及PUB参数数据查询失败】\r\n";
                    }

                    //清理会话标识
                    serialPortWrite("AT+CLEANSESSION? ", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+CLEANSESSION:");
                        // The value after the 14-character marker and a space is 0 or 1, which
                        // maps straight to the combo index; other values leave the combo as it
                        // was.
                        tempStr = strComRecv.Substring(firstIndex + 15);
                        tempStr = StrDel(tempStr);
                        if (tempStr.Trim() == "0")
                        {
                            cmbCleanConversation.SelectedIndex = 0;
                        }
                        else if (tempStr.Trim() == "1")
                        {
                            cmbCleanConversation.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        strError += "【清理会话标识查询失败】\r\n";
                    }

                    serialPortWrite("AT+KEEPALIVE? ", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+KEEPALIVE:");
                        // Same marker as the DTU reply, but here the whole remainder after the
                        // marker and a space is the MQTT keep-alive value.
                        tempStr = strComRecv.Substring(firstIndex + 12);
                        tempStr = StrDel(tempStr);
                        txtAliveTime.Text = tempStr.Trim();
                    }
                    else
                    {
                        strError += "【心跳时间查询失败】\r\n";
                    }

                    //遗嘱信息
                    serialPortWrite("AT+WILL? ", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+WILL:");
                        // Four fields: will topic, will message, QoS text and retain flag. Fewer
                        // fields make the indexing throw.
                        tempStr = strComRecv.Substring(firstIndex + 7);
                        tempStr = StrDel(tempStr);
                        string[] allData = tempStr.Split(',');
                        txtWillTopic.Text  = allData[0].Replace("\"", "").Trim();
                        txtWillInfo.Text   = allData[1].Replace("\"", "").Trim();
                        cmbWilQos.SelectedItem   = allData[2].Trim();
                        txtWillKeep.Text   = allData[3].Trim();

                    }
                    else
                    {
                        strError += "【遗嘱信息查询失败】\r\n";
                    }

                    //MQTT版本号
                    serialPortWrite("AT+MQTTVER? ", true);
                    if (atCmdIsOK("OK", 1000))
                    {
                        firstIndex = strComRecv.IndexOf("+MQTTVER:");
                        // Maps 0 to "3.1" and 1 to "3.1.1"; any other reply leaves the box
                        // unchanged. startSetParam maps these strings back to 0 and 1.
                        tempStr = strComRecv.Substring(firstIndex + 10);
                        tempStr = StrDel(tempStr);
                        if (tempStr.Trim() == "0")
                        {
                            txtMqttVersion.Text = "3.1";
                        }
                        else if (tempStr.Trim() =="1")
                        {
                            txtMqttVersion.Text = "3.1.1";
                        }
                    }
                    else
                    {
                        strError += "【MQTT版本号查询失败】\r\n";
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception text goes into strError so the finally block prints it with any
                // earlier failures.
                strError += "操作异常：" + ex.ToString();
            }
            finally
            {
                // The flag is cleared before the report, so the command buttons work again as soon
                // as the outcome is printed.
                isThreadAlive = false;
                if (strError == "")
                {
                    this.textBoxComRecvStr.AppendText("\r\n【获取当前参数成功】\r\n");
                }
                else
                {
                    this.textBoxComRecvStr.AppendText(strError + "\r\n");
                    strError = "";
                }
            }
        }

        private string StrDel(string allStr)
        {
            // Removes every double quote and every "OK" from the text, so `"host",1883` followed
            // by OK becomes host,1883 with only line breaks left over for Trim.
            return allStr.Replace("\"", "").Replace("OK", "");
        }

        private void buttonCmdGetParam_Click(object sender, EventArgs e)
        {
            // Refuses to start while the caption shows the port as closed, as every worker command
            // would fail.
            if (buttonComOnOff.Text == "打开串口")
            {
                textBoxComRecvStr.AppendText("未打开串口\r\n");
                return;
            }
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                // The thread is started first and the busy flag set right after, and the flag
                // check above stops a second worker from being started on top of it.
                threadGetParam = new Thread(new ThreadStart(this.startGetParam));
                threadGetParam.Start();
                isThreadAlive = true;
            }

            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
            }
        }
        #endregion

        #region 设置当前参数
        /// <summary>
        /// Worker body for "设置并保存所有参数". It turns the visible fields into set commands for the
        /// chosen mode and waits up to one second for OK after each one. It then sends AT&amp;W
        /// with a two-second wait, sleeps three seconds and sends AT+CFUN=1,1 with a five-second
        /// wait. Each missing OK appends a message to strError and the run continues with the next
        /// command.
        /// </summary>
        private void startSetParam()
        {
            try
            {
                this.textBoxComRecvStr.AppendText("\r\n【设置并保存所有参数】\r\n");
                string strCmd = "";
                strError = "";
                // The DTU path sends heartbeat, both servers and the registration package, plus
                // the global group when checkBoxGlobalParam is ticked.
                if (rdBtnDtu.Checked)
                {
                    //心跳
                    if (checkBoxHeartBeatEn.Checked)
                    {
                        // With the heartbeat off, the time is sent as 0 but the hex flag and data
                        // are still included. For example time 60, text, "ping" gives
                        // AT+KEEPALIVE=60,0,ping, the same field order that startGetParam reads.
                        strCmd = "AT+KEEPALIVE=" + textBoxHeartbeatTime.Text;
                    }
                    else
                    {
                        strCmd = "AT+KEEPALIVE=0";
                    }
                    if (checkBoxHeartBeatHex.Checked)
                    {
                        strCmd += ",1,";
                    }
                    else
                    {
                        strCmd += ",0,";
                    }
                    strCmd += textBoxHeartbeatData.Text;
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError = "【心跳 设置失败】\r\n";
                    }

                    //主服务器
                    strCmd = "AT+DSCADDR=0,\"" + comboBoxNetType.Text + "\",\"" + textBoxNetIP.Text + "\"," + textBoxNetPort.Text;
                    // Uses the combo's Text, so a typed value goes out as written. For example
                    // AT+DSCADDR=0,"TCP","host",8000.
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【主服务器 设置失败】\r\n";
                    }

                    //备份服务器
                    strCmd = "AT+DSCADDR=1,\"" + comboBoxNetTypeB.Text + "\",\"" + textBoxNetIPB.Text + "\"," + textBoxNetPortB.Text;
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【备份务器 设置失败】\r\n";
                    }

                    //注册包
                    if (checkBoxRegPackageEn.Checked == false)
                    {
                        // The first digit is 0 when disabled, 1 for mode index 0, and 2 for any
                        // other index, -1 included. The second digit is the hex flag. For example
                        // enabled, mode 0, hex, "abc" gives AT+DTUID=1,1,abc.
                        strCmd = "AT+DTUID=0,";
                    }
                    else
                    {
                        if (comboBoxRegPackageMode.SelectedIndex == 0)
                        {
                            strCmd = "AT+DTUID=1,";
                        }
                        else
                        {
                            strCmd = "AT+DTUID=2,";
                        }
                    }
                    if (checkBoxRegPackageHex.Checked == false)
                    {
                        strCmd += "0,";
                    }
                    else
                    {
                        strCmd += "1,";
                    }
                    strCmd += textBoxRegPackageData.Text;
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【注册包 设置失败】\r\n";
                    }

                    //全局参数
                    if (checkBoxGlobalParam.Checked)
                    {
                        //应答时间
                        strCmd = "AT+ACKTIME=" + textBoxGlobalAckT.Text;
                        // With checkBoxGlobalParam unticked, none of the global commands are sent
                        // and the module keeps its current values.
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【应答时间 设置失败】\r\n";
                        }
                        //打包时间长度
                        strCmd = "AT+DTUPACKET=" + textBoxGlobalPacketT.Text + "," + textBoxGlobalPacketL.Text;
                        // Packet time and length go out as typed, for example AT+DTUPACKET=0,1024.
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【打包时间长度 设置失败】\r\n";
                        }
                        //过滤来电 DTUFILTER
                        strCmd = "AT+DTUFILTER=" + (checkBoxGlobalFliter.Checked ? "1" : "0");
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【过滤来电 设置失败】\r\n";
                        }
                        //重连时间
                        strCmd = "AT+RELINKTIME=" + textBoxGlobalRelink.Text;
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【重连时间 设置失败】\r\n";
                        }
                        //APN
                        strCmd = "AT+CSTT=" + textBoxGlobalApnData.Text;
                        // Sends the APN box text unchanged, so the fixed strings from apnUpdate
                        // already carry their quotes.
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【APN 设置失败】\r\n";
                        }
                        //串口
                        strCmd = "AT+UARTCFG=" + comboBoxGlobalComBaud.Text + "," + comboBoxGlobalData.SelectedIndex + "," + comboBoxGlobalParity.SelectedIndex + "," + comboBoxGlobalStop.SelectedIndex + "," + comboBoxGlobalFlow.SelectedIndex;
                        // Baud as typed, then the four combo indexes, the reverse of
                        // startGetParam's mapping; for example AT+UARTCFG=115200,1,0,0,0.
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【串口 设置失败】\r\n";
                        }
                    }
                }
                else if (rdbtnMQTT.Checked || rdBtnMQTTtc.Checked)
                {


                    //MQTT MODEL
                    if (rdbtnMQTT.Checked)
                    {
                        // The MQTT path sets the working mode first: 0 for plain MQTT, or 1
                        // followed by the quoted transparent topic and QoS, with a trailing comma
                        // when no QoS is selected.
                        strCmd = "AT+WMODE=0";
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError = "【MQTT模式 设置失败】\r\n";
                        }
                    }
                    else
                    {
                        if (cmbTCQos.SelectedItem != null)
                        {
                            strCmd = "AT+WMODE=1,\"" + txtTCTopic.Text + "\"," + cmbTCQos.SelectedItem.ToString();
                        }
                        else
                        {
                            strCmd = "AT+WMODE=1,\"" + txtTCTopic.Text + "\",";
                        }
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError = "【MQTT透传模式 设置失败】\r\n";
                        }
                    }

                    //设备ID
                    strCmd = "AT+CLIENTID=" + txtDeviceID.Text;
                    // The client ID is sent unquoted, while the server address, user name and
                    // password below are sent in quotes.
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【设备ID 设置失败】\r\n";
                    }

                    //MQTT SER IP
                    strCmd = "AT+IPPORT=\"" + txtMqttAddress.Text + "\"," + txtMqttPort.Text;
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【MQTT服务器 设置失败】\r\n";
                    }
                    //MQTT NAME
                    strCmd = "AT+USERPWD=\"" + txtMqttUserName.Text + "\",\"" + txtMqttPwd.Text + "\"";
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【用户名与密码 设置失败】\r\n";
                    }

                    // The mode and QoS go out as combo indexes. Items "0" to "2" sit at indexes 0
                    // to 2, so the index equals the QoS, and with no selection -1 is sent as
                    // written.
                    strCmd = "AT+AUTOSUB=" + cmbDefMode.SelectedIndex.ToString() + ",\"" + txtDefTopic.Text + "\"," + cmbDefQos.SelectedIndex.ToString();
                    serialPortWrite(strCmd, true);
                    if (atCmdIsOK("OK", 1000))
                    {
                    }
                    else
                    {
                        strError += "【默认订阅参数 设置失败】\r\n";
                    }

                    //全局参数
                    if (chbGParam.Checked)
                    {
                        // The session, will, keep-alive and version commands are sent only when
                        // chbGParam is ticked, and the will and version commands each need their
                        // own box ticked as well.
                        strCmd = "AT+CLEANSESSION=" + cmbCleanConversation.SelectedIndex.ToString();
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【清理会话标识 设置失败】\r\n";
                        }

                        if (chbWillInfo.Checked)
                        {
                            // All four will fields are sent unquoted, with QoS as the combo index.
                            strCmd = "AT+WILL=" + txtWillTopic.Text + "," + txtWillInfo.Text + "," + cmbWilQos.SelectedIndex.ToString() + "," + txtWillKeep.Text;
                            serialPortWrite(strCmd, true);
                            if (atCmdIsOK("OK", 1000))
                            {
                            }
                            else
                            {
                                strError += "【遗嘱信息 设置失败】\r\n";
                            }
                        }

                        strCmd = "AT+KEEPALIVE=" + txtAliveTime.Text;
                        serialPortWrite(strCmd, true);
                        if (atCmdIsOK("OK", 1000))
                        {
                        }
                        else
                        {
                            strError += "【心跳时间 设置失败】\r\n";
                        }
                        if (chbVersion.Checked)
                        {
                            // "3.1" maps to 0 and "3.1.1" to 1; any other text is passed through
                            // as the value.
                            if (txtMqttVersion.Text.Trim() == "3.1")
                            {
                                strCmd = "AT+MQTTVER=0";
                            }
                            else if (txtMqttVersion.Text.Trim() == "3.1.1")
                            {
                                strCmd = "AT+MQTTVER=1";
                            }
                            else
                            {
                                strCmd = "AT+MQTTVER=" + txtMqttVersion.Text.Trim();
                            }
                            serialPortWrite(strCmd, true);
                            if (atCmdIsOK("OK", 1000))
                            {
                            }
                            else
                            {
                                strError += "【MQTT版本号 设置失败】\r\n";
                            }
                        }

                    }
                }


                //保存参数
                serialPortWrite("AT&W", true);
                // Runs in every mode after the mode-specific commands and gets a longer,
                // two-second budget.
                if (atCmdIsOK("OK", 2000))
                {
                }
                else
                {
                    strError += "【保存参数 失败】\r\n";
                }

                //重启
                Thread.Sleep(3000);
                // Waits three seconds before restarting, then allows up to five seconds for the
                // OK.
                serialPortWrite("AT+CFUN=1,1", true);
                if (atCmdIsOK("OK", 5000))
                {
                }
                else
                {
                    strError += "【重启 失败】\r\n";
                }
                
            }
            catch (Exception ex)
            {
                strError += "操作异常：" + ex.ToString();
            }
            finally
            {
                // Same reporting as startGetParam: clears the busy flag, then prints the success
                // line or the collected errors and empties strError.
                isThreadAlive = false;
                if (strError == "")
                {
                    this.textBoxComRecvStr.AppendText("\r\n【设置并保存所有参数成功】\r\n");
                }
                else
                {
                    this.textBoxComRecvStr.AppendText(strError + "\r\n");
                    strError = "";
                }
            }
        }

        private void buttonCmdSaveSetParam_Click(object sender, EventArgs e)
        {
            if (buttonComOnOff.Text == "打开串口")
            {
                textBoxComRecvStr.AppendText("未打开串口\r\n");
                return;
            }
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                // Same start order as buttonCmdGetParam_Click. Both workers share isThreadAlive,
                // so get and set can never run together.
                threadSetParam = new Thread(new ThreadStart(this.startSetParam));
                threadSetParam.Start();
                isThreadAlive = true;
            }

            catch (Exception ex)
            {
                this.textBoxComRecvStr.AppendText(@"@@@@@@@@@@@@@@@@@@@@" + "\r\n" + ex.ToString() + "\r\n");
            }
        }
        #endregion

        private void 一般操作流程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonCmdHellp_Click(null, new EventArgs());
        }

        /// <summary>
        /// Opens Frm_Child modally and disposes it afterwards. When focus comes back,
        /// frmMain_Activated copies strApnData into the APN box.
        /// </summary>
        public void CreateFrmChild()
        {
            Frm_Child myFrm_Child = new Frm_Child();
            myFrm_Child.ShowDialog();
            myFrm_Child.Dispose();
        }

        private void BabyWindow_UpdateDataGridView(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs each time the form regains focus, including after the Frm_Child dialog closes. With
        /// index 2 selected it shows strApnData, and TextChanged then opens nothing because the
        /// text equals strApnData.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            if (comboBoxGlobalApnType.SelectedIndex == 2)
            {
                textBoxGlobalApnData.Text = strApnData;
                textBoxGlobalApnData.Enabled = true;
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen)
                this.serialPort1.Close();
            // Ends the process at once. parameterSave is not called here, so tool settings not yet
            // saved are lost.
            System.Environment.Exit(0);
        }

        private void btnMqttStop_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // Sent directly from the UI thread; no reply is waited for.
            serialPortWrite("AT+STOP", true);
        }

        private void btnMqttStart_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            serialPortWrite("AT+START", true);
        }

        /// <summary>
        /// Builds AT+PUBLISH=topic,length with ",qos" added only when a QoS is selected; for
        /// example topic t/1, length 5, QoS 1 gives AT+PUBLISH=t/1,5,1. It then blocks the UI for
        /// up to one second waiting for OK and prints a message if none comes.
        /// </summary>
        private void btnPush_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            string strCmd = "";
            strCmd = "AT+PUBLISH=" + txtPushTopic.Text + "," + txtPushDataLength.Text;
            if (comPushQos.SelectedItem == null)
            {
               
            }
            else
            {
                strCmd += "," + comPushQos.SelectedItem.ToString();
            }
            serialPortWrite(strCmd, true);
            if (atCmdIsOK("OK", 1000))
            {
            }
            else
            {
                strError = "【推送主题信息 失败】\r\n";
                this.textBoxComRecvStr.AppendText(strError);
            }
        }

        private void btnSub_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            string strCmd = "";
            // The comma is always added, so with no QoS selected the command ends in a bare comma,
            // for example AT+SUBSCRIBE=t/1,.
            strCmd = "AT+SUBSCRIBE=" + txtSubTopic.Text + ",";
            if (cmbSubQos.SelectedItem == null)
            {
            }
            else
            {
                strCmd += cmbSubQos.SelectedItem.ToString();
            }
            serialPortWrite(strCmd, true);
            if (atCmdIsOK("OK", 1000))
            {
            }
            else
            {
                strError = "【订阅主题 失败】\r\n";
                this.textBoxComRecvStr.AppendText(strError);
            }
        }

        private void btnCancelSub_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            string strCmd = "";
            // The topic is sent unquoted and followed by a comma; the wait for OK blocks the UI
            // for up to one second.
            strCmd = "AT+UNSUBSCRIBE=" + txtCancleTopic.Text + ",";
            serialPortWrite(strCmd, true);
            if (atCmdIsOK("OK", 1000))
            {
            }
            else
            {
                strError = "【取消订阅主题 失败】\r\n";
                this.textBoxComRecvStr.AppendText(strError);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Zeroes both counters and refreshes the labels at once. The next received or sent
            // byte counts up from 0.
            RXNum = 0;
            TXNum = 0;
            lblRX.Text = RXNum.ToString();
            lblTX.Text = TXNum.ToString();
        }
    }
}
