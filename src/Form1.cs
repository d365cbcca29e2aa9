/*
 * A Windows Forms tool that reads and writes a serial-attached module's settings with AT commands
 * and keeps its own copy of them in Settings.Default. parameterLoad runs on Load to fill the
 * controls from saved settings, and parameterSave writes them back. The serial toggle button's
 * text doubles as the open/closed flag that every send path checks. Received bytes go both to the
 * log box and to strComRecv. serialPortWrite empties strComRecv before each write, and atCmdIsOK
 * polls it for a token, so each command must be sent and awaited before the next. The Get and Set
 * sequences run on worker threads and reach the controls directly, while isThreadAlive holds off
 * the other command buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;      //索引器
using System.IO.Ports;
using System.Threading;
using System.Text;
using DtuConfig.Properties;
using Microsoft.Win32; //调用注册表的类
using System.Reflection;

namespace DtuConfig
{
    public partial class Form1 : Form
    {
        public StringBuilder strbRx = new StringBuilder();
        /// <summary>
        /// Text received since the last serialPortWrite; atCmdIsOK polls it and startGetParam
        /// parses fields out of it by fixed offsets.
        /// </summary>
        public string strComRecv = "";
        /// <summary>
        /// Failure messages collected by a worker's steps; empty at the end means success, and the
        /// finally block prints and resets it.
        /// </summary>
        public string strError = "";
        /// <summary>
        /// Custom APN text used when the APN type index is 2; it is loaded from and saved to
        /// settings, and Form1_Activated copies it back into the APN box.
        /// </summary>
        public static string strApnData = "";

        /// <summary>
        /// True while a get or set worker runs; every command button returns early while it is set,
        /// and the worker's finally block clears it.
        /// </summary>
        private bool isThreadAlive = false;
        // Guards strComRecv, which the DataReceived thread appends to while a worker clears it.
        private readonly object strComRecvLock = new object();
        private System.Threading.Thread threadGetParam;
        private System.Threading.Thread threadSetParam; 

        public Form1()
        {
            InitializeComponent();
            // Turns off WinForms cross-thread checks, so the DataReceived handler and the worker
            // threads can call AppendText and set control properties directly.
            CheckForIllegalCrossThreadCalls = false; 
            // Window title is a fixed model string followed by the executing assembly's version.
            this.Text = "WH-GM35-D " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void Form1_Load(object sender, EventArgs e)
        { 
            parameterLoad();   
        }

        /// <summary>
        /// 参数加载
        /// </summary>
        private void parameterLoad()
        {
            // All assignments share one try, so a stored index out of range for its list throws,
            // skips every later line including the port list, and is logged to the receive box.
            try
            {
                comboBoxComBaudRate.SelectedIndex = Settings.Default.ComBaudRate;
                comboBoxComParity.SelectedIndex = Settings.Default.ComParity;
                comboBoxComData.SelectedIndex = Settings.Default.ComData;
                comboBoxComStop.SelectedIndex = Settings.Default.ComStop;
                comboBoxComFlow.SelectedIndex = Settings.Default.ComFlow;
                checkBoxComEnter.Checked = Settings.Default.ComEnter;

                textBoxNetIP.Text = Settings.Default.NetIP;
                textBoxNetPort.Text = Settings.Default.NetPort;
                comboBoxNetType.SelectedIndex = Settings.Default.NetType;
                textBoxNetIPB.Text = Settings.Default.NetIPB;
                textBoxNetPortB.Text = Settings.Default.NetPortB;
                comboBoxNetTypeB.SelectedIndex = Settings.Default.NetTypeB;

                checkBoxHeartBeatEn.Checked = Settings.Default.HeartbeatEn;
                textBoxHeartbeatData.Text = Settings.Default.HeartbeatData;
                textBoxHeartbeatTime.Text = Settings.Default.HeartbeatTime;
                checkBoxHeartBeatHex.Checked = Settings.Default.HeartBeatHex;

                checkBoxRegPackageEn.Checked = Settings.Default.RegPackageEn;
                comboBoxRegPackageMode.SelectedIndex = Settings.Default.RegPackageMode;
                textBoxRegPackageData.Text = Settings.Default.RegPackageData;
                checkBoxRegPackageHex.Checked = Settings.Default.RegPackageHex;

                checkBoxCloudEn.Checked = Settings.Default.CloudEn;
                textBoxCloudDeviceID.Text = Settings.Default.CloudDeviceID;
                textBoxCloudDeviceKey.Text = Settings.Default.CloudDeviceKey;

                textBoxGlobalAckT.Text = Settings.Default.GlobalAckT;
                textBoxGlobalRelink.Text = Settings.Default.GlobalRelink;
                textBoxGlobalPacketT.Text = Settings.Default.GlobalPacketT;
                textBoxGlobalPacketL.Text = Settings.Default.GlobalPacketL;
                checkBoxGlobalFliter.Checked = Settings.Default.GlobalFliter;
                comboBoxGlobalComBaud.SelectedIndex = Settings.Default.GlobalComBaud;
                comboBoxGlobalParity.SelectedIndex = Settings.Default.GlobalParity;
                comboBoxGlobalData.SelectedIndex = Settings.Default.GlobalData;
                comboBoxGlobalStop.SelectedIndex = Settings.Default.GlobalStop;
                comboBoxGlobalFlow.SelectedIndex = Settings.Default.GlobalFlow;
                // APN type and strApnData are both set before apnUpdate, so index 2 shows the
                // saved custom text and indexes 0 or 1 show their preset.
                comboBoxGlobalApnType.SelectedIndex = Settings.Default.GlobalApnType;
                strApnData = Settings.Default.GlobalApnData;
                apnUpdate();
                
                // SelectedIndex is reset to 0 on each pass, so the first port ends up selected;
                // with no ports nothing is selected and opening later fails on a null
                // SelectedItem.
                foreach (string s in SerialPort.GetPortNames())
                { comboBoxComPort.Items.Add(s); comboBoxComPort.SelectedIndex = 0; }
            }

            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
            }
        }

        /// <summary>
        /// 配置工具参数保存
        /// </summary>
        private void parameterSave()
        {
            // Mirror of parameterLoad: combo boxes are stored as indexes, not text, so reordering
            // a designer item list changes what a saved value selects.
            try
            {
                Settings.Default.ComBaudRate = comboBoxComBaudRate.SelectedIndex;
                Settings.Default.ComParity = comboBoxComParity.SelectedIndex;
                Settings.Default.ComData = comboBoxComData.SelectedIndex;
                Settings.Default.ComStop = comboBoxComStop.SelectedIndex;
                Settings.Default.ComFlow = comboBoxComFlow.SelectedIndex;
                Settings.Default.ComEnter = checkBoxComEnter.Checked;

                Settings.Default.NetIP = textBoxNetIP.Text;
                Settings.Default.NetPort = textBoxNetPort.Text;
                Settings.Default.NetType = comboBoxNetType.SelectedIndex;
                Settings.Default.NetIPB = textBoxNetIPB.Text;
                Settings.Default.NetPortB = textBoxNetPortB.Text;
                Settings.Default.NetTypeB = comboBoxNetTypeB.SelectedIndex;

                Settings.Default.HeartbeatEn = checkBoxHeartBeatEn.Checked;
                Settings.Default.HeartbeatData = textBoxHeartbeatData.Text;
                Settings.Default.HeartbeatTime = textBoxHeartbeatTime.Text;
                Settings.Default.HeartBeatHex = checkBoxHeartBeatHex.Checked;

                Settings.Default.RegPackageEn = checkBoxRegPackageEn.Checked;
                Settings.Default.RegPackageMode = comboBoxRegPackageMode.SelectedIndex;
                Settings.Default.RegPackageData = textBoxRegPackageData.Text;
                Settings.Default.RegPackageHex = checkBoxRegPackageHex.Checked;

                Settings.Default.CloudEn = checkBoxCloudEn.Checked;
                Settings.Default.CloudDeviceID = textBoxCloudDeviceID.Text;
                Settings.Default.CloudDeviceKey = textBoxCloudDeviceKey.Text;

                Settings.Default.GlobalAckT = textBoxGlobalAckT.Text;
                Settings.Default.GlobalRelink = textBoxGlobalRelink.Text;
                Settings.Default.GlobalPacketT = textBoxGlobalPacketT.Text;
                Settings.Default.GlobalPacketL = textBoxGlobalPacketL.Text;
                Settings.Default.GlobalFliter = checkBoxGlobalFliter.Checked;
                Settings.Default.GlobalComBaud = comboBoxGlobalComBaud.SelectedIndex;
                Settings.Default.GlobalParity = comboBoxGlobalParity.SelectedIndex;
                Settings.Default.GlobalData = comboBoxGlobalData.SelectedIndex;
                Settings.Default.GlobalStop = comboBoxGlobalStop.SelectedIndex;
                Settings.Default.GlobalFlow = comboBoxGlobalFlow.SelectedIndex;
                Settings.Default.GlobalApnType = comboBoxGlobalApnType.SelectedIndex;
                // Saves strApnData, not the APN box, so a preset text shown for index 0 or 1 never
                // overwrites the stored custom APN.
                Settings.Default.GlobalApnData = strApnData;

                // Only this call persists the user settings; nothing else in the form, including
                // exit, writes them.
                Settings.Default.Save();
            }

            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
            }
        }

        private void checkBoxRegPackageEn_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp runs after the click has toggled this box, so ticking the registration
            // package clears the cloud option and the two stay mutually exclusive for mouse input.
            if (checkBoxCloudEn.Checked) checkBoxCloudEn.Checked = false;
        }

        private void checkBoxCloudEn_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkBoxRegPackageEn.Checked) checkBoxRegPackageEn.Checked = false;
        }

        private void 保存参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the button handler; the null sender is harmless because the
            // handler never reads it.
            buttonCmdSaveParam_Click(null, new EventArgs());
        }

        private void 一般操作流程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonCmdHellp_Click(null, new EventArgs());
        }

        /// <summary>
        /// 串口打开按钮
        /// </summary>
        private void buttonComOnOff_Click(object sender, EventArgs e) //打开串口按钮
        {
            try
            {
                // The button text is the port state: "打开串口" means closed, so this branch opens and
                // the else branch closes.
                if (buttonComOnOff.Text == "打开串口")
                {
                    // A port left open from an earlier session is closed first, because the port
                    // name and framing are reassigned below.
                    if (serialPort1.IsOpen) serialPort1.Close();

                    // With no port selected, SelectedItem is null and this throws; the catch shows
                    // it in a message box.
                    serialPort1.PortName = comboBoxComPort.SelectedItem.ToString();         //端口号
                    serialPort1.BaudRate = Convert.ToInt32(comboBoxComBaudRate.SelectedItem);//波特率
                    // Only indexes 0–2 map to a Parity value; choosing "0" or "1" (indexes 3 and
                    // 4) leaves the port's previous parity in place.
                    if (comboBoxComParity.SelectedIndex == 0) serialPort1.Parity = Parity.None;   //校验
                    else if (comboBoxComParity.SelectedIndex == 1) serialPort1.Parity = Parity.Odd;//奇校验
                    else if (comboBoxComParity.SelectedIndex == 2) serialPort1.Parity = Parity.Even;//偶校验
                    serialPort1.DataBits = Convert.ToInt32(comboBoxComData.SelectedItem);//数据位
                    if (comboBoxComStop.SelectedIndex == 0) serialPort1.StopBits = StopBits.One;//停止位                
                    else if (comboBoxComStop.SelectedIndex == 1) serialPort1.StopBits = StopBits.Two;//停止位
                    //流控
                    if (comboBoxComFlow.SelectedIndex == 0) serialPort1.RtsEnable = false;          
                    else if (comboBoxComFlow.SelectedIndex == 1) serialPort1.RtsEnable = true;
                    //打开串口
                    serialPort1.Open();
                }
                else
                {
                    //关闭串口
                    if (serialPort1.IsOpen) serialPort1.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error: 打开串口失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block sets the text and icon from the real IsOpen state, so a failed
                // open leaves "打开串口" and the send checks elsewhere stay correct.
                if (serialPort1.IsOpen)
                {
                    buttonComOnOff.Text = "关闭串口";
                    buttonComOnOff.Image = Resources.on_18;
                }
                else
                {
                    buttonComOnOff.Text = "打开串口";
                    buttonComOnOff.Image = Resources.off_18;
                }
            }
        }

        private void textBoxComSendStr_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends exactly like the Send button does.
            if (e.KeyCode == Keys.Enter) buttonComSend_Click(buttonComSend, null);
        }

        /// <summary>
        /// 串口手动发送
        /// </summary>
        private void buttonComSend_Click(object sender, EventArgs e)
        {
            // Same closed-port check as serialPortWrite, done here so nothing is sent while the
            // port is closed.
            if (buttonComOnOff.Text == "打开串口")
            {
                textBoxComRecvStr.AppendText("未打开串口\r\n");
                return;
            }

            // The "加回车换行" box decides whether a CR LF is appended, the same flag the AT command
            // buttons always pass as true.
            serialPortWrite(textBoxComSendStr.Text, checkBoxComEnter.Checked);   
        }    

        /// <summary>
        /// 清除窗口
        /// </summary>
        private void buttonComCls_Click(object sender, EventArgs e) //清除串口接收窗口
        {
            // Clears only the display; strComRecv and the port buffers are untouched.
            textBoxComRecvStr.Clear();//清除
        }

        /// <summary>
        /// 串口通讯事件，数据接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e) 
        {
            try
            {
                // Reads only the bytes buffered when the event fires; a reply can arrive over
                // several events, which is why strComRecv accumulates instead of being replaced.
                int n = serialPort1.BytesToRead;            //先记录下来，消息的字节数
                byte[] buf = new byte[n];                   //声明一个临时数组存储当前来的消息
                serialPort1.Read(buf, 0, n);                //读取接收缓冲区中的数据
                textBoxComRecvStr.AppendText(Encoding.Default.GetString(buf));
                // Decoded with the system default code page and appended under the lock, because
                // serialPortWrite may be clearing the same string from another thread.
                lock (strComRecvLock) strComRecv += Encoding.Default.GetString(buf);
            }
            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
            }
        }

        /// <summary>
        /// 串口发送
        /// </summary>
        /// <param name="text"></param>
        /// <param name="isCmd"></param>
        private void serialPortWrite(string text, bool isCmd)
        {
            try
            {
                // Clearing before the write means atCmdIsOK and the parser see only text that
                // arrives after this command, not replies to earlier ones.
                lock (strComRecvLock) strComRecv = "";
                if (buttonComOnOff.Text == "打开串口")
                {
                    textBoxComRecvStr.AppendText("未打开串口\r\n");
                    return;
                }

                // AT commands are terminated with CR LF here; callers pass false for "+++" so it
                // goes out bare.
                if (isCmd == true) text += "\r\n";
                serialPort1.Write(text);
                // Sent text is echoed into the log box so the session shows both directions.
                textBoxComRecvStr.AppendText(text);
            }
            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
            }
        }

        /// <summary>
        /// Polls every 100 ms until cmpStr appears anywhere in strComRecv or the time runs out. A
        /// budget of 1000 gives ten checks about 1 s apart; 50 still gets one check after 100 ms;
        /// zero or less returns false at once.
        /// </summary>
        private bool atCmdIsOK(string cmpStr, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(100); millisecond -= 100;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        // After a match it waits another 50 ms so the rest of the reply can arrive
                        // before the caller parses strComRecv.
                        Thread.Sleep(50);
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
                return false;
            }
        }

        private void buttonCmdReboot_Click(object sender, EventArgs e)
        {
            // Skipped while a worker runs, because serialPortWrite would empty strComRecv under
            // the worker's pending wait or parse and interleave commands on the line.
            if (isThreadAlive == true) return;
            // Standard full-functionality reset command; the reply appears in the log box only and
            // is not checked.
            serialPortWrite("AT+CFUN=1,1", true);   
        }

        private void buttonCmdVersion_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;
            serialPortWrite("AT+CGMR", true);   
        }

        private void buttonCmdQuaryNumber_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;
            // Standard serial-number query; the module's reply is shown in the log but not parsed.
            serialPortWrite("AT+GSN", true); 
        }

        private void buttonCmdFactory_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;
            // Standard factory-defaults command; the tool's own saved settings are not changed.
            serialPortWrite("AT&F", true);
        }

        private void buttonCmdSaveParam_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;
            // Saves the tool's own settings, not the module's; module saving happens in
            // startSetParam with AT&W.
            parameterSave();  
        }

        private void buttonCmdHellp_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;

            textBoxComRecvStr.AppendText("\r\n一般操作流程：\r\n"); 
            textBoxComRecvStr.AppendText("1、模块连PC串口,上电；\r\n");
            textBoxComRecvStr.AppendText("2、打开串口；\r\n");
            textBoxComRecvStr.AppendText("3、获取当前参数；\r\n");
            textBoxComRecvStr.AppendText("4、选择工作模式及配置相关参数；\r\n");
            textBoxComRecvStr.AppendText("5、设置并保存所有参数。\r\n");
        }

        private void buttonCmdEnterCfg_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;
            // Sleeps run on the UI thread, so the window freezes for about a second while "+++" is
            // sent with half a second of silence on each side and no line ending.
            Thread.Sleep(500); serialPortWrite("+++", false); Thread.Sleep(500); 
        }

        private void buttonCmdExitCfg_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true) return;
            // Standard command to go back from command mode to data mode.
            serialPortWrite("ATO", true);
        }

        private void comboBoxGlobalApnType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user changes, so the programmatic
            // SelectedIndex sets in parameterLoad and startGetParam never open the dialog.
            apnUpdate();

            if ((comboBoxGlobalApnType.SelectedIndex == 2))
            {         
                CreateFrmChild();
            }
        }

        private void textBoxGlobalApnData_Click(object sender, EventArgs e)
        {
            // The box only takes clicks when enabled, which apnUpdate allows only for index 2, so
            // this always opens the custom APN dialog.
            if ((comboBoxGlobalApnType.SelectedIndex == 2))
            {
                CreateFrmChild();  
            }
        }

        private void textBoxGlobalApnData_MouseClick(object sender, MouseEventArgs e)
        {
            if ((comboBoxGlobalApnType.SelectedIndex == 2))
            {

            }
        }

        /// <summary>
        /// The box holds the exact argument later sent after "AT+CSTT=". Index 0 gives
        /// AT+CSTT="CMNET","","" and locks the box; index 2 shows strApnData and unlocks it; any
        /// other index leaves the box as it was.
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

        /// <summary>
        /// Runs on a worker thread: queries everything with AT+DTUALL?, parses strComRecv at fixed
        /// offsets into the controls, and reports success or the collected errors in the log box.
        /// </summary>
        private void startGetParam()
        {
            try
            {
                int n1 = 0, n2 = 0, n3 = 0;
                string strEX = "";
                bool isGet = false;
                strError = "";

                textBoxComRecvStr.AppendText("\r\n【获取当前参数】\r\n");

                /*************** 模块网络参数 **************/
                serialPortWrite("AT+DTUALL?", true);         
                // If the first query gets no "OK" within about 1 s, the module is assumed to be in
                // data mode: "+++" is sent, followed by a one-second pause and a single retry.
                if (atCmdIsOK("OK", 1000))
                {
                    isGet = true;
                }
                else
                {
                    serialPortWrite("+++", false);
                    Thread.Sleep(1000); 
                    serialPortWrite("AT+DTUALL?", true);         
                    if (atCmdIsOK("OK", 1000)) isGet = true;   
                }

                // A missing tag makes IndexOf return -1, so the offsets point at the wrong text or
                // Substring throws; the catch then records the exception, and fields filled before
                // it keep their new values.
                if (isGet == true)
                {
                    //主服务器网络类型
                    n1 = strComRecv.IndexOf("+DSCADDR: 0");
                    // Assumes `+DSCADDR: 0,"TCP","host",8000` followed by CR: the tag is 11
                    // characters, so the type is at +13 and the address starts at +19. The next
                    // lines read "host" up to the closing quote and "8000" up to the CR.
                    strEX = strComRecv.Substring(n1 + 13, 3);
                    if (strEX == "TCP") comboBoxNetType.SelectedIndex = 0;
                    else if (strEX == "UDP") comboBoxNetType.SelectedIndex = 1;
                    else strError = "【主服务器TCP/UDP 网络类型错误】\r\n";

                    //主服务器IP
                    n2 = strComRecv.IndexOf("\"", n1 + 19);
                    strEX = strComRecv.Substring(n1 + 19, n2 - n1 - 19);
                    textBoxNetIP.Text = strEX;

                    //主服务器port
                    n3 = strComRecv.IndexOf("\r", n2 + 2);
                    strEX = strComRecv.Substring(n2 + 2, (n3 - n2) - 2);
                    textBoxNetPort.Text = strEX;

                    //备用服务器网络
                    n1 = strComRecv.IndexOf("+DSCADDR: 1");
                    // Same layout as the main server, read from the "+DSCADDR: 1" line.
                    strEX = strComRecv.Substring(n1 + 13, 3);
                    if (strEX == "TCP") comboBoxNetTypeB.SelectedIndex = 0;
                    else if (strEX == "UDP") comboBoxNetTypeB.SelectedIndex = 1;
                    else strError += "【备份务器TCP/UDP 网络类型错误】\r\n";

                    //备用服务器IP
                    n2 = strComRecv.IndexOf("\"", n1 + 19);
                    strEX = strComRecv.Substring(n1 + 19, n2 - n1 - 19);
                    textBoxNetIPB.Text = strEX;

                    //备用服务器port
                    n3 = strComRecv.IndexOf("\r", n2 + 2);
                    strEX = strComRecv.Substring(n2 + 2, (n3 - n2) - 2);
                    textBoxNetPortB.Text = strEX;

                    //注册包配置
                    n1 = strComRecv.IndexOf("+DTUID:");
                    // Assumes "+DTUID:" followed by a mode digit, a hex digit and the data, e.g.
                    // `+DTUID:2,1,abc`. That example gives enabled, mode index 1, hex on and data
                    // "abc"; mode 0 means disabled.
                    strEX = strComRecv.Substring(n1 + 7, 1);
                    if (strEX == "0")
                    {
                        checkBoxRegPackageEn.Checked = false;
                    }
                    else if (strEX == "1")
                    {
                        checkBoxRegPackageEn.Checked = true;
                        comboBoxRegPackageMode.SelectedIndex = 0;
                    }
                    else if (strEX == "2")
                    {
                        checkBoxRegPackageEn.Checked = true;
                        comboBoxRegPackageMode.SelectedIndex = 1;
                    }
                    else strError += "【注册包类型错误】\r\n";

                    strEX = strComRecv.Substring(n1 + 9, 1);
                    if (strEX == "0") checkBoxRegPackageHex.Checked = false;
                    else if (strEX == "1") checkBoxRegPackageHex.Checked = true;
                    else strError += "【注册数据类型错误】\r\n";

                    n2 = strComRecv.IndexOf("\r", n1 + 11);
                    strEX = strComRecv.Substring(n1 + 11, n2 - n1 - 11);
                    textBoxRegPackageData.Text = strEX;

                    //心跳时间
                    n1 = strComRecv.IndexOf("+KEEPALIVE:");
                    n2 = strComRecv.IndexOf(",", n1);
                    // Assumes `+KEEPALIVE:30,10,5,1024,0,hb`, which gives heartbeat 30 s, ack time
                    // 10, packing time 5, packing length 1024, hex flag 0 and data "hb". A time of
                    // "0" unticks the heartbeat box but is still written into the time box.
                    strEX = strComRecv.Substring(n1 + 11, n2 - n1 - 11);
                    if (strEX == "0") checkBoxHeartBeatEn.Checked = false;
                    else checkBoxHeartBeatEn.Checked = true;
                    textBoxHeartbeatTime.Text = strEX;

                    n3 = strComRecv.IndexOf(",", n2 + 1);
                    strEX = strComRecv.Substring(n2 + 1, n3 - n2 - 1);
                    textBoxGlobalAckT.Text = strEX;

                    n1 = strComRecv.IndexOf(",", n3 + 1);
                    strEX = strComRecv.Substring(n3 + 1, n1 - n3 - 1);
                    textBoxGlobalPacketT.Text = strEX;     

                    n2 = strComRecv.IndexOf(",", n1 + 1);
                    strEX = strComRecv.Substring(n1 + 1, n2 - n1 - 1);
                    textBoxGlobalPacketL.Text = strEX;

                    n3 = strComRecv.IndexOf(",", n2 + 1);
                    // The hex flag is the single character just after the packing-length comma,
                    // and the heartbeat data starts two characters later and runs to the CR.
                    strEX = strComRecv.Substring(n2 + 1, 1);
                    if (strEX == "0") checkBoxHeartBeatHex.Checked = false;
                    else if (strEX == "1") checkBoxHeartBeatHex.Checked = true;
                    else strError += "【心跳类型错误】\r\n";

                    n3 = strComRecv.IndexOf("\r", n2 + 3);
                    strEX = strComRecv.Substring(n2 + 3, n3 - n2 - 3);
                    textBoxHeartbeatData.Text = strEX;

                    n1 = strComRecv.IndexOf("+RELINKTIME:");
                    n2 = strComRecv.IndexOf("\r", n1);
                    // "+RELINKTIME:" is 12 characters, so the value runs from there to the CR.
                    strEX = strComRecv.Substring(n1 + 12, n2 - n1 - 12);
                    textBoxGlobalRelink.Text = strEX;  

                    //过滤来电
                    n1 = strComRecv.IndexOf("+DTUFILTER:");
                    // Only the single digit after "+DTUFILTER:" is read, 1 ticked and 0 unticked.
                    strEX = strComRecv.Substring(n1 + 11, 1);
                    if (strEX == "1") checkBoxGlobalFliter.Checked = true;
                    else if (strEX == "0") checkBoxGlobalFliter.Checked = false;
                    else strError += "【通话功能错误】\r\n";

                    //串口配置
                    n1 = strComRecv.IndexOf("+UARTCFG:");
                    n2 = strComRecv.IndexOf(",", n1);
                    strEX = strComRecv.Substring(n1 + 9, n2 - n1 - 9);
                    // Baud is written as text, so a rate missing from the item list still shows
                    // and is sent back unchanged by startSetParam.
                    comboBoxGlobalComBaud.Text = strEX;

                    strEX = strComRecv.Substring(n2 + 1, 1);
                    // Assumes `+UARTCFG:115200,1,0,0,0`: the one-digit fields at +1, +3, +5 and +7
                    // are used directly as combo indexes for data, parity, stop and flow. Module
                    // values must therefore follow the designer item order; a digit outside a
                    // list's range throws.
                    comboBoxGlobalData.SelectedIndex = int.Parse(strEX);

                    strEX = strComRecv.Substring(n2 + 3, 1);
                    comboBoxGlobalParity.SelectedIndex = int.Parse(strEX);

                    strEX = strComRecv.Substring(n2 + 5, 1);
                    comboBoxGlobalStop.SelectedIndex = int.Parse(strEX);

                    strEX = strComRecv.Substring(n2 + 7, 1);
                    comboBoxGlobalFlow.SelectedIndex = int.Parse(strEX);

                    n1 = strComRecv.IndexOf("+UARTCFG:");
                    // The search starts at the UARTCFG line; neither preset name found means type
                    // 2. The box then shows the saved strApnData, not the module's APN text.
                    if (strComRecv.IndexOf("CMNET", n1) > 0) comboBoxGlobalApnType.SelectedIndex = 0;
                    else if (strComRecv.IndexOf("UNINET", n1) > 0) comboBoxGlobalApnType.SelectedIndex = 1;
                    else comboBoxGlobalApnType.SelectedIndex = 2;

                    apnUpdate(); //更新
                }          
                else
                {
                    strError += "【查询命令失败】\r\n";
                }

            }
            catch (Exception ex)
            {
                strError = strError + "操作异常：" + ex.ToString();
            }
            finally
            {
                // Cleared first in the finally block, so the command buttons work again even after
                // an exception.
                isThreadAlive = false;

                if (strError == "")
                {
                    textBoxComRecvStr.AppendText("\r\n【获取当前参数成功】\r\n");
                }
                else
                {
                    textBoxComRecvStr.AppendText(strError + "\r\n");
                    strError = "";              
                }
            }
        }

        private void buttonCmdGetParam_Click(object sender, EventArgs e)
        {
            if (buttonComOnOff.Text == "打开串口")
            {
                textBoxComRecvStr.AppendText("未打开串口\r\n");
                return;
            }
            try
            {
                // A second click while a worker is running is ignored, so only one get or set
                // sequence talks to the port at a time.
                if (isThreadAlive == true) return;
                threadGetParam = new Thread(new ThreadStart(startGetParam));
                threadGetParam.Start();
                // The flag is raised on the UI thread right after Start; the worker clears it in
                // its finally block.
                isThreadAlive = true;
            }
            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
            }
        }

        /// <summary>
        /// Runs on a worker thread and sends each setting as its own AT command, waiting up to 1 s
        /// for "OK". A failure is added to strError but does not stop later commands, so every step
        /// is always tried.
        /// </summary>
        private void startSetParam()
        {
            try
            {
                textBoxComRecvStr.AppendText("\r\n【设置并保存所有参数】\r\n");
                string strEX = "";
                strError = "";

                /************** 心跳包 ***************/
                if (checkBoxHeartBeatEn.Checked)
                {
                    // The set form carries time, hex flag and data, e.g. AT+KEEPALIVE=30,0,hb. The
                    // ack and packing fields seen in the query are set separately through ACKTIME
                    // and DTUPACKET below.
                    strEX = "AT+KEEPALIVE=" +(textBoxHeartbeatTime.Text);
                }
                else
                {
                    // With heartbeat off the time is 0, but the hex flag and data are still
                    // appended.
                    strEX = "AT+KEEPALIVE=0";
                }

                if (checkBoxHeartBeatHex.Checked) strEX += ",1," ;
                else strEX += ",0,"; 

                strEX += textBoxHeartbeatData.Text;
                    
                serialPortWrite(strEX, true);
                if (atCmdIsOK("OK", 1000)) { }
                else
                {
                    strError = "【心跳 设置失败】\r\n";
                }      

                /************** 主服务器 ***************/
                strEX = "AT+DSCADDR=0,\"" + comboBoxNetType.Text + "\",\"" + textBoxNetIP.Text + "\"," + textBoxNetPort.Text;
                serialPortWrite(strEX, true);
                if (atCmdIsOK("OK", 1000)) { }
                else
                {
                    strError += "【主服务器 设置失败】\r\n";
                }

                /************** 备用服务器 ***************/
                strEX = "AT+DSCADDR=1,\"" + comboBoxNetTypeB.Text + "\",\"" + textBoxNetIPB.Text + "\"," + textBoxNetPortB.Text;
                serialPortWrite(strEX, true);
                if (atCmdIsOK("OK", 1000)) { }
                else
                {
                    strError += "【备份务器 设置失败】\r\n";
                }

                /************** 注册包 ***************/
                if (checkBoxRegPackageEn.Checked == false) 
                {
                    strEX = "AT+DTUID=0,";
                }
                else
                {
                    // Mode index 0 sends 1; any other index, including none selected, sends 2.
                    // With hex on and data "abc" that gives AT+DTUID=2,1,abc.
                    if (comboBoxRegPackageMode.SelectedIndex == 0) strEX = "AT+DTUID=1,";
                    else strEX = "AT+DTUID=2,";
                }

                if (checkBoxRegPackageHex.Checked) strEX += "1,";
                else strEX += "0,";

                strEX += textBoxRegPackageData.Text;

                serialPortWrite(strEX, true);
                if (atCmdIsOK("OK", 1000)) { }
                else
                {
                    strError += "【注册包 设置失败】\r\n";
                }

                // With the global box unticked, ack time, packing, call filter, relink, APN and
                // UART settings on the module are left as they are.
                if (checkBoxGlobalParam.Checked == true)
                {
                    /************** 应答时间 ***************/
                    strEX = "AT+ACKTIME=" + textBoxGlobalAckT.Text;
                    serialPortWrite(strEX, true);
                    if (atCmdIsOK("OK", 1000)) { }
                    else
                    {
                        strError += "【应答时间 设置失败】\r\n";
                    }

                    /************** 打包 ***************/
                    strEX = "AT+DTUPACKET=" + textBoxGlobalPacketT.Text + "," + textBoxGlobalPacketL.Text;
                    serialPortWrite(strEX, true);
                    if (atCmdIsOK("OK", 1000)) { }
                    else
                    {
                        strError += "【打包时间长度 设置失败】\r\n";
                    }
                     
                    /************** 过滤来电 ***************/
                    strEX = "AT+DTUFILTER=";
                    if (checkBoxGlobalFliter.Checked == false) strEX += "0";
                    else strEX += "1";
                    serialPortWrite(strEX, true);
                    if (atCmdIsOK("OK", 1000)) { }
                    else
                    {
                        strError += "【过滤来电 设置失败】\r\n";
                    }  

                    /************** 重连 ***************/
                    strEX = "AT+RELINKTIME=" + textBoxGlobalRelink.Text;
                    serialPortWrite(strEX, true);
                    if (atCmdIsOK("OK", 1000)) { }
                    else
                    {
                        strError += "【重连时间 设置失败】\r\n";
                    }

                    /************** APN ***************/
                    strEX = "AT+CSTT=" + textBoxGlobalApnData.Text;
                    serialPortWrite(strEX, true);
                    if (atCmdIsOK("OK", 1000)) { }
                    else
                    {
                        strError += "【APN 设置失败】\r\n";
                    }

                    /************** 串口 ***************/
                    strEX = "AT+UARTCFG=" + comboBoxGlobalComBaud.Text + "," + comboBoxGlobalData.SelectedIndex + "," +
                        comboBoxGlobalParity.SelectedIndex + "," + comboBoxGlobalStop.SelectedIndex + "," + comboBoxGlobalFlow.SelectedIndex;
                    serialPortWrite(strEX, true);
                    if (atCmdIsOK("OK", 1000)) { }
                    else
                    {
                        strError += "【串口 设置失败】\r\n";
                    }
                }

                /************** 保存 ***************/
                serialPortWrite("AT&W", true);
                // Standard save-to-storage command, given 2 s instead of 1.
                if (atCmdIsOK("OK", 2000)) { }
                else
                {
                    strError += "【保存参数 失败】\r\n";
                }

                /************** 重启 ***************/
                Thread.Sleep(3000);
                serialPortWrite("AT+CFUN=1,1", true);
                if (atCmdIsOK("OK", 5000)) { }
                else
                {
                    strError += "【重启 失败】\r\n";
                }


            }
            catch (Exception ex)
            {
                strError = strError + "操作异常：" + ex.ToString();
            }
            finally
            {
                isThreadAlive = false;

                if (strError == "")
                {
                    textBoxComRecvStr.AppendText("\r\n【设置并保存所有参数成功】\r\n");
                }
                else
                {
                    textBoxComRecvStr.AppendText(strError + "\r\n");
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
                // Same single-worker guard as the get button; the worker clears the flag when
                // done.
                if (isThreadAlive == true) return;
                threadSetParam = new Thread(new ThreadStart(startSetParam));
                threadSetParam.Start();
                isThreadAlive = true;        
            }
            catch (Exception ex)
            {
                textBoxComRecvStr.AppendText("@@@@@@@@@@@@@@@@@@@@\r\n" + ex.ToString() + "\r\n"); 
            }
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox1 = new AboutBox1();
            aboutBox1.ShowDialog();
            // Modal forms are not disposed when closed, so the About box is disposed explicitly
            // after ShowDialog returns.
            aboutBox1.Dispose();
        }

        /// <summary>
        /// Opens the custom APN dialog modally and disposes it afterwards; Form1_Activated then
        /// reloads strApnData into the box when focus returns.
        /// </summary>
        public void CreateFrmChild()
        {
            Frm_Child childForm = new Frm_Child();
            childForm.ShowDialog();
            childForm.Dispose();
        }

        private void BabyWindow_UpdateDataGridView(object sender, EventArgs e)
        {

        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Runs each time the form regains focus, so with index 2 the box is refreshed from
            // strApnData after the child dialog closes.
            if ((comboBoxGlobalApnType.SelectedIndex == 2))
            {
                textBoxGlobalApnData.Text = strApnData;
                textBoxGlobalApnData.Enabled = true;
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Close();
            }
            // Ends the process at once, including any running get or set worker, and without
            // saving the tool settings.
            Environment.Exit(0);
        }


    }
}
