namespace DtuConfig
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一般操作流程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1_menu = new System.Windows.Forms.Panel();
            this.labelComFlow = new System.Windows.Forms.Label();
            this.labelComPDS = new System.Windows.Forms.Label();
            this.comboBoxComFlow = new System.Windows.Forms.ComboBox();
            this.comboBoxComStop = new System.Windows.Forms.ComboBox();
            this.comboBoxComData = new System.Windows.Forms.ComboBox();
            this.comboBoxComParity = new System.Windows.Forms.ComboBox();
            this.buttonComOnOff = new System.Windows.Forms.Button();
            this.comboBoxComBaudRate = new System.Windows.Forms.ComboBox();
            this.labelComBaudRate = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.labelComPort = new System.Windows.Forms.Label();
            this.panel2_parameter = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBoxNetTypeB = new System.Windows.Forms.ComboBox();
            this.textBoxNetPortB = new System.Windows.Forms.TextBox();
            this.textBoxNetIPB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxGlobalApnData = new System.Windows.Forms.TextBox();
            this.comboBoxGlobalApnType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxGlobalPacketL = new System.Windows.Forms.TextBox();
            this.textBoxGlobalPacketT = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxGlobalAckT = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxGlobalRelink = new System.Windows.Forms.TextBox();
            this.checkBoxGlobalFliter = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxGlobalStop = new System.Windows.Forms.ComboBox();
            this.comboBoxGlobalData = new System.Windows.Forms.ComboBox();
            this.comboBoxGlobalParity = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxGlobalFlow = new System.Windows.Forms.ComboBox();
            this.comboBoxGlobalComBaud = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxGlobalParam = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxCloudDeviceKey = new System.Windows.Forms.TextBox();
            this.textBoxCloudDeviceID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxCloudEn = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxRegPackageHex = new System.Windows.Forms.CheckBox();
            this.comboBoxRegPackageMode = new System.Windows.Forms.ComboBox();
            this.textBoxRegPackageData = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxRegPackageEn = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxHeartBeatHex = new System.Windows.Forms.CheckBox();
            this.textBoxHeartbeatData = new System.Windows.Forms.TextBox();
            this.textBoxHeartbeatTime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxHeartBeatEn = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxNetType = new System.Windows.Forms.ComboBox();
            this.textBoxNetPort = new System.Windows.Forms.TextBox();
            this.textBoxNetIP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4_button = new System.Windows.Forms.Panel();
            this.buttonCmdHellp = new System.Windows.Forms.Button();
            this.buttonCmdSaveParam = new System.Windows.Forms.Button();
            this.buttonCmdFactory = new System.Windows.Forms.Button();
            this.buttonCmdQuaryNumber = new System.Windows.Forms.Button();
            this.buttonCmdVersion = new System.Windows.Forms.Button();
            this.buttonCmdReboot = new System.Windows.Forms.Button();
            this.buttonCmdExitCfg = new System.Windows.Forms.Button();
            this.buttonCmdEnterCfg = new System.Windows.Forms.Button();
            this.buttonCmdSaveSetParam = new System.Windows.Forms.Button();
            this.buttonCmdGetParam = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.textBoxComRecvStr = new System.Windows.Forms.TextBox();
            this.checkBoxComEnter = new System.Windows.Forms.CheckBox();
            this.buttonComSend = new System.Windows.Forms.Button();
            this.textBoxComSendStr = new System.Windows.Forms.TextBox();
            this.panel6_send = new System.Windows.Forms.Panel();
            this.buttonComCls = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.panel1_menu.SuspendLayout();
            this.panel2_parameter.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4_button.SuspendLayout();
            this.panel6_send.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(884, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存参数ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 保存参数ToolStripMenuItem
            // 
            this.保存参数ToolStripMenuItem.Name = "保存参数ToolStripMenuItem";
            this.保存参数ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.保存参数ToolStripMenuItem.Text = "保存工具参数";
            this.保存参数ToolStripMenuItem.Click += new System.EventHandler(this.保存参数ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一般操作流程ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 一般操作流程ToolStripMenuItem
            // 
            this.一般操作流程ToolStripMenuItem.Name = "一般操作流程ToolStripMenuItem";
            this.一般操作流程ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.一般操作流程ToolStripMenuItem.Text = "一般操作流程";
            this.一般操作流程ToolStripMenuItem.Click += new System.EventHandler(this.一般操作流程ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // panel1_menu
            // 
            this.panel1_menu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1_menu.Controls.Add(this.labelComFlow);
            this.panel1_menu.Controls.Add(this.labelComPDS);
            this.panel1_menu.Controls.Add(this.comboBoxComFlow);
            this.panel1_menu.Controls.Add(this.comboBoxComStop);
            this.panel1_menu.Controls.Add(this.comboBoxComData);
            this.panel1_menu.Controls.Add(this.comboBoxComParity);
            this.panel1_menu.Controls.Add(this.buttonComOnOff);
            this.panel1_menu.Controls.Add(this.comboBoxComBaudRate);
            this.panel1_menu.Controls.Add(this.labelComBaudRate);
            this.panel1_menu.Controls.Add(this.comboBoxComPort);
            this.panel1_menu.Controls.Add(this.labelComPort);
            this.panel1_menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_menu.Location = new System.Drawing.Point(0, 25);
            this.panel1_menu.Name = "panel1_menu";
            this.panel1_menu.Padding = new System.Windows.Forms.Padding(1);
            this.panel1_menu.Size = new System.Drawing.Size(884, 35);
            this.panel1_menu.TabIndex = 1;
            // 
            // labelComFlow
            // 
            this.labelComFlow.AutoSize = true;
            this.labelComFlow.Location = new System.Drawing.Point(531, 9);
            this.labelComFlow.Name = "labelComFlow";
            this.labelComFlow.Size = new System.Drawing.Size(29, 12);
            this.labelComFlow.TabIndex = 21;
            this.labelComFlow.Text = "流控";
            // 
            // labelComPDS
            // 
            this.labelComPDS.AutoSize = true;
            this.labelComPDS.Location = new System.Drawing.Point(266, 9);
            this.labelComPDS.Name = "labelComPDS";
            this.labelComPDS.Size = new System.Drawing.Size(89, 12);
            this.labelComPDS.TabIndex = 20;
            this.labelComPDS.Text = "校验/数据/停止";
            // 
            // comboBoxComFlow
            // 
            this.comboBoxComFlow.Enabled = false;
            this.comboBoxComFlow.FormattingEnabled = true;
            this.comboBoxComFlow.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBoxComFlow.Location = new System.Drawing.Point(566, 4);
            this.comboBoxComFlow.Name = "comboBoxComFlow";
            this.comboBoxComFlow.Size = new System.Drawing.Size(56, 20);
            this.comboBoxComFlow.TabIndex = 19;
            // 
            // comboBoxComStop
            // 
            this.comboBoxComStop.FormattingEnabled = true;
            this.comboBoxComStop.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxComStop.Location = new System.Drawing.Point(464, 4);
            this.comboBoxComStop.Name = "comboBoxComStop";
            this.comboBoxComStop.Size = new System.Drawing.Size(50, 20);
            this.comboBoxComStop.TabIndex = 18;
            // 
            // comboBoxComData
            // 
            this.comboBoxComData.FormattingEnabled = true;
            this.comboBoxComData.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBoxComData.Location = new System.Drawing.Point(409, 4);
            this.comboBoxComData.Name = "comboBoxComData";
            this.comboBoxComData.Size = new System.Drawing.Size(50, 20);
            this.comboBoxComData.TabIndex = 17;
            // 
            // comboBoxComParity
            // 
            this.comboBoxComParity.FormattingEnabled = true;
            this.comboBoxComParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "0",
            "1"});
            this.comboBoxComParity.Location = new System.Drawing.Point(355, 4);
            this.comboBoxComParity.Name = "comboBoxComParity";
            this.comboBoxComParity.Size = new System.Drawing.Size(50, 20);
            this.comboBoxComParity.TabIndex = 16;
            // 
            // buttonComOnOff
            // 
            this.buttonComOnOff.BackColor = System.Drawing.SystemColors.Control;
            this.buttonComOnOff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonComOnOff.Image = global::DtuConfig.Properties.Resources.off_18;
            this.buttonComOnOff.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonComOnOff.Location = new System.Drawing.Point(657, 2);
            this.buttonComOnOff.Name = "buttonComOnOff";
            this.buttonComOnOff.Size = new System.Drawing.Size(84, 28);
            this.buttonComOnOff.TabIndex = 15;
            this.buttonComOnOff.Text = "打开串口";
            this.buttonComOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonComOnOff.UseVisualStyleBackColor = false;
            this.buttonComOnOff.Click += new System.EventHandler(this.buttonComOnOff_Click);
            // 
            // comboBoxComBaudRate
            // 
            this.comboBoxComBaudRate.FormattingEnabled = true;
            this.comboBoxComBaudRate.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400"});
            this.comboBoxComBaudRate.Location = new System.Drawing.Point(179, 4);
            this.comboBoxComBaudRate.Name = "comboBoxComBaudRate";
            this.comboBoxComBaudRate.Size = new System.Drawing.Size(75, 20);
            this.comboBoxComBaudRate.TabIndex = 14;
            // 
            // labelComBaudRate
            // 
            this.labelComBaudRate.AutoSize = true;
            this.labelComBaudRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelComBaudRate.Location = new System.Drawing.Point(134, 9);
            this.labelComBaudRate.Name = "labelComBaudRate";
            this.labelComBaudRate.Size = new System.Drawing.Size(41, 12);
            this.labelComBaudRate.TabIndex = 13;
            this.labelComBaudRate.Text = "波特率";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.FormattingEnabled = true;
            this.comboBoxComPort.Location = new System.Drawing.Point(51, 4);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(75, 20);
            this.comboBoxComPort.TabIndex = 12;
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(10, 9);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(41, 12);
            this.labelComPort.TabIndex = 11;
            this.labelComPort.Text = "串口号";
            // 
            // panel2_parameter
            // 
            this.panel2_parameter.AutoScroll = true;
            this.panel2_parameter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2_parameter.Controls.Add(this.groupBox6);
            this.panel2_parameter.Controls.Add(this.groupBox5);
            this.panel2_parameter.Controls.Add(this.groupBox4);
            this.panel2_parameter.Controls.Add(this.groupBox3);
            this.panel2_parameter.Controls.Add(this.groupBox2);
            this.panel2_parameter.Controls.Add(this.groupBox1);
            this.panel2_parameter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2_parameter.Location = new System.Drawing.Point(0, 60);
            this.panel2_parameter.Name = "panel2_parameter";
            this.panel2_parameter.Size = new System.Drawing.Size(341, 502);
            this.panel2_parameter.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBoxNetTypeB);
            this.groupBox6.Controls.Add(this.textBoxNetPortB);
            this.groupBox6.Controls.Add(this.textBoxNetIPB);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(12, 102);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(290, 80);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "备用服务器";
            // 
            // comboBoxNetTypeB
            // 
            this.comboBoxNetTypeB.FormattingEnabled = true;
            this.comboBoxNetTypeB.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBoxNetTypeB.Location = new System.Drawing.Point(78, 49);
            this.comboBoxNetTypeB.Name = "comboBoxNetTypeB";
            this.comboBoxNetTypeB.Size = new System.Drawing.Size(133, 20);
            this.comboBoxNetTypeB.TabIndex = 5;
            // 
            // textBoxNetPortB
            // 
            this.textBoxNetPortB.Location = new System.Drawing.Point(217, 20);
            this.textBoxNetPortB.Name = "textBoxNetPortB";
            this.textBoxNetPortB.Size = new System.Drawing.Size(54, 21);
            this.textBoxNetPortB.TabIndex = 4;
            // 
            // textBoxNetIPB
            // 
            this.textBoxNetIPB.Location = new System.Drawing.Point(78, 20);
            this.textBoxNetIPB.Name = "textBoxNetIPB";
            this.textBoxNetIPB.Size = new System.Drawing.Size(133, 21);
            this.textBoxNetIPB.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "连接类型";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "地址和端口";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxGlobalApnData);
            this.groupBox5.Controls.Add(this.comboBoxGlobalApnType);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.textBoxGlobalPacketL);
            this.groupBox5.Controls.Add(this.textBoxGlobalPacketT);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.textBoxGlobalAckT);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.textBoxGlobalRelink);
            this.groupBox5.Controls.Add(this.checkBoxGlobalFliter);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.comboBoxGlobalStop);
            this.groupBox5.Controls.Add(this.comboBoxGlobalData);
            this.groupBox5.Controls.Add(this.comboBoxGlobalParity);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.comboBoxGlobalFlow);
            this.groupBox5.Controls.Add(this.comboBoxGlobalComBaud);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.checkBoxGlobalParam);
            this.groupBox5.Location = new System.Drawing.Point(12, 481);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(289, 306);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            // 
            // textBoxGlobalApnData
            // 
            this.textBoxGlobalApnData.Enabled = false;
            this.textBoxGlobalApnData.Location = new System.Drawing.Point(100, 207);
            this.textBoxGlobalApnData.Name = "textBoxGlobalApnData";
            this.textBoxGlobalApnData.Size = new System.Drawing.Size(169, 21);
            this.textBoxGlobalApnData.TabIndex = 36;
            this.textBoxGlobalApnData.Click += new System.EventHandler(this.textBoxGlobalApnData_Click);
            // 
            // comboBoxGlobalApnType
            // 
            this.comboBoxGlobalApnType.FormattingEnabled = true;
            this.comboBoxGlobalApnType.Items.AddRange(new object[] {
            "移动",
            "联通",
            "其他"});
            this.comboBoxGlobalApnType.Location = new System.Drawing.Point(100, 183);
            this.comboBoxGlobalApnType.Name = "comboBoxGlobalApnType";
            this.comboBoxGlobalApnType.Size = new System.Drawing.Size(169, 20);
            this.comboBoxGlobalApnType.TabIndex = 35;
            this.comboBoxGlobalApnType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGlobalApnType_SelectionChangeCommitted);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(18, 186);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "运营商及APN";
            // 
            // textBoxGlobalPacketL
            // 
            this.textBoxGlobalPacketL.Location = new System.Drawing.Point(155, 121);
            this.textBoxGlobalPacketL.Name = "textBoxGlobalPacketL";
            this.textBoxGlobalPacketL.Size = new System.Drawing.Size(69, 21);
            this.textBoxGlobalPacketL.TabIndex = 33;
            // 
            // textBoxGlobalPacketT
            // 
            this.textBoxGlobalPacketT.Location = new System.Drawing.Point(155, 94);
            this.textBoxGlobalPacketT.Name = "textBoxGlobalPacketT";
            this.textBoxGlobalPacketT.Size = new System.Drawing.Size(69, 21);
            this.textBoxGlobalPacketT.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 124);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 12);
            this.label17.TabIndex = 31;
            this.label17.Text = "打包长度(0-3072)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 97);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "打包时间(0s-65535s)";
            // 
            // textBoxGlobalAckT
            // 
            this.textBoxGlobalAckT.Location = new System.Drawing.Point(155, 34);
            this.textBoxGlobalAckT.Name = "textBoxGlobalAckT";
            this.textBoxGlobalAckT.Size = new System.Drawing.Size(69, 21);
            this.textBoxGlobalAckT.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 37);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(119, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "应答时间(0s-65535s)";
            // 
            // textBoxGlobalRelink
            // 
            this.textBoxGlobalRelink.Location = new System.Drawing.Point(155, 62);
            this.textBoxGlobalRelink.Name = "textBoxGlobalRelink";
            this.textBoxGlobalRelink.Size = new System.Drawing.Size(69, 21);
            this.textBoxGlobalRelink.TabIndex = 27;
            // 
            // checkBoxGlobalFliter
            // 
            this.checkBoxGlobalFliter.AutoSize = true;
            this.checkBoxGlobalFliter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxGlobalFliter.Location = new System.Drawing.Point(19, 154);
            this.checkBoxGlobalFliter.Name = "checkBoxGlobalFliter";
            this.checkBoxGlobalFliter.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGlobalFliter.TabIndex = 26;
            this.checkBoxGlobalFliter.Text = "过滤来电";
            this.checkBoxGlobalFliter.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(131, 12);
            this.label14.TabIndex = 25;
            this.label14.Text = "重连间隔时间(3s-600s)";
            // 
            // comboBoxGlobalStop
            // 
            this.comboBoxGlobalStop.FormattingEnabled = true;
            this.comboBoxGlobalStop.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxGlobalStop.Location = new System.Drawing.Point(220, 277);
            this.comboBoxGlobalStop.Name = "comboBoxGlobalStop";
            this.comboBoxGlobalStop.Size = new System.Drawing.Size(50, 20);
            this.comboBoxGlobalStop.TabIndex = 24;
            // 
            // comboBoxGlobalData
            // 
            this.comboBoxGlobalData.FormattingEnabled = true;
            this.comboBoxGlobalData.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBoxGlobalData.Location = new System.Drawing.Point(165, 277);
            this.comboBoxGlobalData.Name = "comboBoxGlobalData";
            this.comboBoxGlobalData.Size = new System.Drawing.Size(50, 20);
            this.comboBoxGlobalData.TabIndex = 23;
            // 
            // comboBoxGlobalParity
            // 
            this.comboBoxGlobalParity.FormattingEnabled = true;
            this.comboBoxGlobalParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "0",
            "1"});
            this.comboBoxGlobalParity.Location = new System.Drawing.Point(110, 277);
            this.comboBoxGlobalParity.Name = "comboBoxGlobalParity";
            this.comboBoxGlobalParity.Size = new System.Drawing.Size(50, 20);
            this.comboBoxGlobalParity.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 280);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "校验/数据/停止";
            // 
            // comboBoxGlobalFlow
            // 
            this.comboBoxGlobalFlow.FormattingEnabled = true;
            this.comboBoxGlobalFlow.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBoxGlobalFlow.Location = new System.Drawing.Point(213, 244);
            this.comboBoxGlobalFlow.Name = "comboBoxGlobalFlow";
            this.comboBoxGlobalFlow.Size = new System.Drawing.Size(56, 20);
            this.comboBoxGlobalFlow.TabIndex = 20;
            // 
            // comboBoxGlobalComBaud
            // 
            this.comboBoxGlobalComBaud.FormattingEnabled = true;
            this.comboBoxGlobalComBaud.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400"});
            this.comboBoxGlobalComBaud.Location = new System.Drawing.Point(89, 244);
            this.comboBoxGlobalComBaud.Name = "comboBoxGlobalComBaud";
            this.comboBoxGlobalComBaud.Size = new System.Drawing.Size(67, 20);
            this.comboBoxGlobalComBaud.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(178, 247);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "流控";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 247);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "串口波特率";
            // 
            // checkBoxGlobalParam
            // 
            this.checkBoxGlobalParam.AutoSize = true;
            this.checkBoxGlobalParam.Location = new System.Drawing.Point(6, 0);
            this.checkBoxGlobalParam.Name = "checkBoxGlobalParam";
            this.checkBoxGlobalParam.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGlobalParam.TabIndex = 0;
            this.checkBoxGlobalParam.Text = "全局参数";
            this.checkBoxGlobalParam.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxCloudDeviceKey);
            this.groupBox4.Controls.Add(this.textBoxCloudDeviceID);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.checkBoxCloudEn);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(12, 377);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(289, 88);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            // 
            // textBoxCloudDeviceKey
            // 
            this.textBoxCloudDeviceKey.Location = new System.Drawing.Point(77, 57);
            this.textBoxCloudDeviceKey.Name = "textBoxCloudDeviceKey";
            this.textBoxCloudDeviceKey.Size = new System.Drawing.Size(144, 21);
            this.textBoxCloudDeviceKey.TabIndex = 4;
            // 
            // textBoxCloudDeviceID
            // 
            this.textBoxCloudDeviceID.Location = new System.Drawing.Point(77, 26);
            this.textBoxCloudDeviceID.Name = "textBoxCloudDeviceID";
            this.textBoxCloudDeviceID.Size = new System.Drawing.Size(144, 21);
            this.textBoxCloudDeviceID.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "通讯密码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "设备编号";
            // 
            // checkBoxCloudEn
            // 
            this.checkBoxCloudEn.AutoSize = true;
            this.checkBoxCloudEn.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCloudEn.Name = "checkBoxCloudEn";
            this.checkBoxCloudEn.Size = new System.Drawing.Size(84, 16);
            this.checkBoxCloudEn.TabIndex = 0;
            this.checkBoxCloudEn.Text = "启用透传云";
            this.checkBoxCloudEn.UseVisualStyleBackColor = true;
            this.checkBoxCloudEn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxCloudEn_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxRegPackageHex);
            this.groupBox3.Controls.Add(this.comboBoxRegPackageMode);
            this.groupBox3.Controls.Add(this.textBoxRegPackageData);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.checkBoxRegPackageEn);
            this.groupBox3.Location = new System.Drawing.Point(12, 294);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(289, 73);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // checkBoxRegPackageHex
            // 
            this.checkBoxRegPackageHex.AutoSize = true;
            this.checkBoxRegPackageHex.Location = new System.Drawing.Point(227, 48);
            this.checkBoxRegPackageHex.Name = "checkBoxRegPackageHex";
            this.checkBoxRegPackageHex.Size = new System.Drawing.Size(42, 16);
            this.checkBoxRegPackageHex.TabIndex = 6;
            this.checkBoxRegPackageHex.Text = "Hex";
            this.checkBoxRegPackageHex.UseVisualStyleBackColor = true;
            // 
            // comboBoxRegPackageMode
            // 
            this.comboBoxRegPackageMode.FormattingEnabled = true;
            this.comboBoxRegPackageMode.Items.AddRange(new object[] {
            "连接成功时上传服务器",
            "连接成功后每次连同数据一起上传服务器"});
            this.comboBoxRegPackageMode.Location = new System.Drawing.Point(77, 20);
            this.comboBoxRegPackageMode.Name = "comboBoxRegPackageMode";
            this.comboBoxRegPackageMode.Size = new System.Drawing.Size(192, 20);
            this.comboBoxRegPackageMode.TabIndex = 4;
            // 
            // textBoxRegPackageData
            // 
            this.textBoxRegPackageData.Location = new System.Drawing.Point(78, 46);
            this.textBoxRegPackageData.Name = "textBoxRegPackageData";
            this.textBoxRegPackageData.Size = new System.Drawing.Size(137, 21);
            this.textBoxRegPackageData.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "注册数据";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "发送方式";
            // 
            // checkBoxRegPackageEn
            // 
            this.checkBoxRegPackageEn.AutoSize = true;
            this.checkBoxRegPackageEn.Checked = true;
            this.checkBoxRegPackageEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRegPackageEn.Location = new System.Drawing.Point(6, 0);
            this.checkBoxRegPackageEn.Name = "checkBoxRegPackageEn";
            this.checkBoxRegPackageEn.Size = new System.Drawing.Size(84, 16);
            this.checkBoxRegPackageEn.TabIndex = 0;
            this.checkBoxRegPackageEn.Text = "启用注册包";
            this.checkBoxRegPackageEn.UseVisualStyleBackColor = true;
            this.checkBoxRegPackageEn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxRegPackageEn_MouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxHeartBeatHex);
            this.groupBox2.Controls.Add(this.textBoxHeartbeatData);
            this.groupBox2.Controls.Add(this.textBoxHeartbeatTime);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.checkBoxHeartBeatEn);
            this.groupBox2.Location = new System.Drawing.Point(12, 198);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(289, 85);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxHeartBeatHex
            // 
            this.checkBoxHeartBeatHex.AutoSize = true;
            this.checkBoxHeartBeatHex.Location = new System.Drawing.Point(217, 56);
            this.checkBoxHeartBeatHex.Name = "checkBoxHeartBeatHex";
            this.checkBoxHeartBeatHex.Size = new System.Drawing.Size(42, 16);
            this.checkBoxHeartBeatHex.TabIndex = 5;
            this.checkBoxHeartBeatHex.Text = "Hex";
            this.checkBoxHeartBeatHex.UseVisualStyleBackColor = true;
            // 
            // textBoxHeartbeatData
            // 
            this.textBoxHeartbeatData.Location = new System.Drawing.Point(95, 51);
            this.textBoxHeartbeatData.Name = "textBoxHeartbeatData";
            this.textBoxHeartbeatData.Size = new System.Drawing.Size(115, 21);
            this.textBoxHeartbeatData.TabIndex = 4;
            // 
            // textBoxHeartbeatTime
            // 
            this.textBoxHeartbeatTime.Location = new System.Drawing.Point(95, 24);
            this.textBoxHeartbeatTime.Name = "textBoxHeartbeatTime";
            this.textBoxHeartbeatTime.Size = new System.Drawing.Size(115, 21);
            this.textBoxHeartbeatTime.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "心跳数据";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "心跳时间(秒)";
            // 
            // checkBoxHeartBeatEn
            // 
            this.checkBoxHeartBeatEn.AutoSize = true;
            this.checkBoxHeartBeatEn.Location = new System.Drawing.Point(6, 0);
            this.checkBoxHeartBeatEn.Name = "checkBoxHeartBeatEn";
            this.checkBoxHeartBeatEn.Size = new System.Drawing.Size(84, 16);
            this.checkBoxHeartBeatEn.TabIndex = 0;
            this.checkBoxHeartBeatEn.Text = "启用心跳包";
            this.checkBoxHeartBeatEn.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxNetType);
            this.groupBox1.Controls.Add(this.textBoxNetPort);
            this.groupBox1.Controls.Add(this.textBoxNetIP);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(11, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 80);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "主服务器";
            // 
            // comboBoxNetType
            // 
            this.comboBoxNetType.FormattingEnabled = true;
            this.comboBoxNetType.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBoxNetType.Location = new System.Drawing.Point(78, 49);
            this.comboBoxNetType.Name = "comboBoxNetType";
            this.comboBoxNetType.Size = new System.Drawing.Size(133, 20);
            this.comboBoxNetType.TabIndex = 5;
            // 
            // textBoxNetPort
            // 
            this.textBoxNetPort.Location = new System.Drawing.Point(217, 20);
            this.textBoxNetPort.Name = "textBoxNetPort";
            this.textBoxNetPort.Size = new System.Drawing.Size(54, 21);
            this.textBoxNetPort.TabIndex = 4;
            // 
            // textBoxNetIP
            // 
            this.textBoxNetIP.Location = new System.Drawing.Point(78, 20);
            this.textBoxNetIP.Name = "textBoxNetIP";
            this.textBoxNetIP.Size = new System.Drawing.Size(133, 21);
            this.textBoxNetIP.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "连接类型";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "地址和端口";
            // 
            // panel4_button
            // 
            this.panel4_button.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4_button.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4_button.Controls.Add(this.buttonCmdHellp);
            this.panel4_button.Controls.Add(this.buttonCmdSaveParam);
            this.panel4_button.Controls.Add(this.buttonCmdFactory);
            this.panel4_button.Controls.Add(this.buttonCmdQuaryNumber);
            this.panel4_button.Controls.Add(this.buttonCmdVersion);
            this.panel4_button.Controls.Add(this.buttonCmdReboot);
            this.panel4_button.Controls.Add(this.buttonCmdExitCfg);
            this.panel4_button.Controls.Add(this.buttonCmdEnterCfg);
            this.panel4_button.Controls.Add(this.buttonCmdSaveSetParam);
            this.panel4_button.Controls.Add(this.buttonCmdGetParam);
            this.panel4_button.Location = new System.Drawing.Point(347, 68);
            this.panel4_button.Name = "panel4_button";
            this.panel4_button.Size = new System.Drawing.Size(531, 95);
            this.panel4_button.TabIndex = 0;
            // 
            // buttonCmdHellp
            // 
            this.buttonCmdHellp.Location = new System.Drawing.Point(433, 55);
            this.buttonCmdHellp.Name = "buttonCmdHellp";
            this.buttonCmdHellp.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdHellp.TabIndex = 20;
            this.buttonCmdHellp.Text = "帮助信息";
            this.buttonCmdHellp.UseVisualStyleBackColor = true;
            this.buttonCmdHellp.Click += new System.EventHandler(this.buttonCmdHellp_Click);
            // 
            // buttonCmdSaveParam
            // 
            this.buttonCmdSaveParam.Location = new System.Drawing.Point(340, 55);
            this.buttonCmdSaveParam.Name = "buttonCmdSaveParam";
            this.buttonCmdSaveParam.Size = new System.Drawing.Size(85, 23);
            this.buttonCmdSaveParam.TabIndex = 19;
            this.buttonCmdSaveParam.Text = "保存工具参数";
            this.buttonCmdSaveParam.UseVisualStyleBackColor = true;
            this.buttonCmdSaveParam.Click += new System.EventHandler(this.buttonCmdSaveParam_Click);
            // 
            // buttonCmdFactory
            // 
            this.buttonCmdFactory.Location = new System.Drawing.Point(257, 55);
            this.buttonCmdFactory.Name = "buttonCmdFactory";
            this.buttonCmdFactory.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdFactory.TabIndex = 18;
            this.buttonCmdFactory.Text = "恢复出厂设置";
            this.buttonCmdFactory.UseVisualStyleBackColor = true;
            this.buttonCmdFactory.Click += new System.EventHandler(this.buttonCmdFactory_Click);
            // 
            // buttonCmdQuaryNumber
            // 
            this.buttonCmdQuaryNumber.Location = new System.Drawing.Point(173, 55);
            this.buttonCmdQuaryNumber.Name = "buttonCmdQuaryNumber";
            this.buttonCmdQuaryNumber.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdQuaryNumber.TabIndex = 17;
            this.buttonCmdQuaryNumber.Text = "查询IMEI";
            this.buttonCmdQuaryNumber.UseVisualStyleBackColor = true;
            this.buttonCmdQuaryNumber.Click += new System.EventHandler(this.buttonCmdQuaryNumber_Click);
            // 
            // buttonCmdVersion
            // 
            this.buttonCmdVersion.Location = new System.Drawing.Point(88, 55);
            this.buttonCmdVersion.Name = "buttonCmdVersion";
            this.buttonCmdVersion.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdVersion.TabIndex = 16;
            this.buttonCmdVersion.Text = "查询版本";
            this.buttonCmdVersion.UseVisualStyleBackColor = true;
            this.buttonCmdVersion.Click += new System.EventHandler(this.buttonCmdVersion_Click);
            // 
            // buttonCmdReboot
            // 
            this.buttonCmdReboot.Location = new System.Drawing.Point(3, 55);
            this.buttonCmdReboot.Name = "buttonCmdReboot";
            this.buttonCmdReboot.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdReboot.TabIndex = 15;
            this.buttonCmdReboot.Text = "模块重启";
            this.buttonCmdReboot.UseVisualStyleBackColor = true;
            this.buttonCmdReboot.Click += new System.EventHandler(this.buttonCmdReboot_Click);
            // 
            // buttonCmdExitCfg
            // 
            this.buttonCmdExitCfg.Location = new System.Drawing.Point(391, 8);
            this.buttonCmdExitCfg.Name = "buttonCmdExitCfg";
            this.buttonCmdExitCfg.Size = new System.Drawing.Size(125, 33);
            this.buttonCmdExitCfg.TabIndex = 14;
            this.buttonCmdExitCfg.Text = "进入通讯状态";
            this.buttonCmdExitCfg.UseVisualStyleBackColor = true;
            this.buttonCmdExitCfg.Click += new System.EventHandler(this.buttonCmdExitCfg_Click);
            // 
            // buttonCmdEnterCfg
            // 
            this.buttonCmdEnterCfg.Location = new System.Drawing.Point(262, 8);
            this.buttonCmdEnterCfg.Name = "buttonCmdEnterCfg";
            this.buttonCmdEnterCfg.Size = new System.Drawing.Size(125, 33);
            this.buttonCmdEnterCfg.TabIndex = 13;
            this.buttonCmdEnterCfg.Text = "进入配置状态";
            this.buttonCmdEnterCfg.UseVisualStyleBackColor = true;
            this.buttonCmdEnterCfg.Click += new System.EventHandler(this.buttonCmdEnterCfg_Click);
            // 
            // buttonCmdSaveSetParam
            // 
            this.buttonCmdSaveSetParam.Location = new System.Drawing.Point(132, 8);
            this.buttonCmdSaveSetParam.Name = "buttonCmdSaveSetParam";
            this.buttonCmdSaveSetParam.Size = new System.Drawing.Size(125, 33);
            this.buttonCmdSaveSetParam.TabIndex = 12;
            this.buttonCmdSaveSetParam.Text = "设置并保存所有参数";
            this.buttonCmdSaveSetParam.UseVisualStyleBackColor = true;
            this.buttonCmdSaveSetParam.Click += new System.EventHandler(this.buttonCmdSaveSetParam_Click);
            // 
            // buttonCmdGetParam
            // 
            this.buttonCmdGetParam.Location = new System.Drawing.Point(3, 8);
            this.buttonCmdGetParam.Name = "buttonCmdGetParam";
            this.buttonCmdGetParam.Size = new System.Drawing.Size(125, 33);
            this.buttonCmdGetParam.TabIndex = 11;
            this.buttonCmdGetParam.Text = "获取当前参数";
            this.buttonCmdGetParam.UseVisualStyleBackColor = true;
            this.buttonCmdGetParam.Click += new System.EventHandler(this.buttonCmdGetParam_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // textBoxComRecvStr
            // 
            this.textBoxComRecvStr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComRecvStr.Location = new System.Drawing.Point(347, 169);
            this.textBoxComRecvStr.Multiline = true;
            this.textBoxComRecvStr.Name = "textBoxComRecvStr";
            this.textBoxComRecvStr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComRecvStr.Size = new System.Drawing.Size(531, 319);
            this.textBoxComRecvStr.TabIndex = 4;
            // 
            // checkBoxComEnter
            // 
            this.checkBoxComEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxComEnter.AutoSize = true;
            this.checkBoxComEnter.Location = new System.Drawing.Point(450, 36);
            this.checkBoxComEnter.Name = "checkBoxComEnter";
            this.checkBoxComEnter.Size = new System.Drawing.Size(84, 16);
            this.checkBoxComEnter.TabIndex = 5;
            this.checkBoxComEnter.Text = "加回车换行";
            this.checkBoxComEnter.UseVisualStyleBackColor = true;
            // 
            // buttonComSend
            // 
            this.buttonComSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonComSend.Location = new System.Drawing.Point(9, 32);
            this.buttonComSend.Name = "buttonComSend";
            this.buttonComSend.Size = new System.Drawing.Size(75, 23);
            this.buttonComSend.TabIndex = 4;
            this.buttonComSend.Text = "发送";
            this.buttonComSend.UseVisualStyleBackColor = true;
            this.buttonComSend.Click += new System.EventHandler(this.buttonComSend_Click);
            // 
            // textBoxComSendStr
            // 
            this.textBoxComSendStr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComSendStr.Location = new System.Drawing.Point(2, 3);
            this.textBoxComSendStr.Name = "textBoxComSendStr";
            this.textBoxComSendStr.Size = new System.Drawing.Size(538, 21);
            this.textBoxComSendStr.TabIndex = 3;
            this.textBoxComSendStr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxComSendStr_KeyDown);
            // 
            // panel6_send
            // 
            this.panel6_send.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6_send.Controls.Add(this.buttonComCls);
            this.panel6_send.Controls.Add(this.checkBoxComEnter);
            this.panel6_send.Controls.Add(this.buttonComSend);
            this.panel6_send.Controls.Add(this.textBoxComSendStr);
            this.panel6_send.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6_send.Location = new System.Drawing.Point(341, 494);
            this.panel6_send.Name = "panel6_send";
            this.panel6_send.Size = new System.Drawing.Size(543, 68);
            this.panel6_send.TabIndex = 5;
            // 
            // buttonComCls
            // 
            this.buttonComCls.Location = new System.Drawing.Point(94, 32);
            this.buttonComCls.Name = "buttonComCls";
            this.buttonComCls.Size = new System.Drawing.Size(75, 23);
            this.buttonComCls.TabIndex = 6;
            this.buttonComCls.Text = "清除窗口";
            this.buttonComCls.UseVisualStyleBackColor = true;
            this.buttonComCls.Click += new System.EventHandler(this.buttonComCls_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.panel6_send);
            this.Controls.Add(this.textBoxComRecvStr);
            this.Controls.Add(this.panel4_button);
            this.Controls.Add(this.panel2_parameter);
            this.Controls.Add(this.panel1_menu);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1_menu.ResumeLayout(false);
            this.panel1_menu.PerformLayout();
            this.panel2_parameter.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4_button.ResumeLayout(false);
            this.panel6_send.ResumeLayout(false);
            this.panel6_send.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一般操作流程ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1_menu;
        private System.Windows.Forms.Label labelComFlow;
        private System.Windows.Forms.Label labelComPDS;
        private System.Windows.Forms.ComboBox comboBoxComFlow;
        private System.Windows.Forms.ComboBox comboBoxComStop;
        private System.Windows.Forms.ComboBox comboBoxComData;
        private System.Windows.Forms.ComboBox comboBoxComParity;
        private System.Windows.Forms.Button buttonComOnOff;
        private System.Windows.Forms.ComboBox comboBoxComBaudRate;
        private System.Windows.Forms.Label labelComBaudRate;
        private System.Windows.Forms.ComboBox comboBoxComPort;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.Panel panel2_parameter;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxCloudEn;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxRegPackageEn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxHeartbeatData;
        private System.Windows.Forms.TextBox textBoxHeartbeatTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxHeartBeatEn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxNetType;
        private System.Windows.Forms.TextBox textBoxNetPort;
        private System.Windows.Forms.TextBox textBoxNetIP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4_button;
        private System.Windows.Forms.Button buttonCmdHellp;
        private System.Windows.Forms.Button buttonCmdSaveParam;
        private System.Windows.Forms.Button buttonCmdFactory;
        private System.Windows.Forms.Button buttonCmdQuaryNumber;
        private System.Windows.Forms.Button buttonCmdVersion;
        private System.Windows.Forms.Button buttonCmdReboot;
        private System.Windows.Forms.Button buttonCmdExitCfg;
        private System.Windows.Forms.Button buttonCmdEnterCfg;
        private System.Windows.Forms.Button buttonCmdSaveSetParam;
        private System.Windows.Forms.Button buttonCmdGetParam;
        private System.Windows.Forms.TextBox textBoxCloudDeviceKey;
        private System.Windows.Forms.TextBox textBoxCloudDeviceID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxRegPackageMode;
        private System.Windows.Forms.TextBox textBoxRegPackageData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox textBoxComRecvStr;
        private System.Windows.Forms.CheckBox checkBoxComEnter;
        private System.Windows.Forms.Button buttonComSend;
        private System.Windows.Forms.TextBox textBoxComSendStr;
        private System.Windows.Forms.Panel panel6_send;
        private System.Windows.Forms.ToolStripMenuItem 保存参数ToolStripMenuItem;
        private System.Windows.Forms.Button buttonComCls;
        private System.Windows.Forms.CheckBox checkBoxGlobalParam;
        private System.Windows.Forms.CheckBox checkBoxHeartBeatHex;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox comboBoxNetTypeB;
        private System.Windows.Forms.TextBox textBoxNetPortB;
        private System.Windows.Forms.TextBox textBoxNetIPB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxRegPackageHex;
        private System.Windows.Forms.ComboBox comboBoxGlobalComBaud;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxGlobalFlow;
        private System.Windows.Forms.ComboBox comboBoxGlobalStop;
        private System.Windows.Forms.ComboBox comboBoxGlobalData;
        private System.Windows.Forms.ComboBox comboBoxGlobalParity;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBoxGlobalFliter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxGlobalRelink;
        private System.Windows.Forms.TextBox textBoxGlobalAckT;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxGlobalPacketL;
        private System.Windows.Forms.TextBox textBoxGlobalPacketT;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxGlobalApnData;
        private System.Windows.Forms.ComboBox comboBoxGlobalApnType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
    }
}
