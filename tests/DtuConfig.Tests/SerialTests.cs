/*
 * Exercises the port and module jobs shared by frmMain and Form1 through a real SerialPort and the
 * process Module starts on /dev/ttyUSB9. It covers opening with line settings, failure to open,
 * manual sends, byte counters, command buttons, getting and saving parameters, and refusals.
 * Replies arrive through DataReceived, which Pump raises from its own thread, so tests wait
 * through Exchange, Job, WaitLog or WaitUntil rather than reading the log at once. WindowTests
 * resets the settings for each test, and a test that needs the port starts its own Module, so one
 * test's saved parameters do not reach the next.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace DtuConfig.Tests
{
    /// <summary>The jobs that talk to the module, through the real SerialPort and the stand-in.</summary>
    public class SerialTests : WindowTests
    {
        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Open_and_close_the_port_with_its_line_settings(Type type)
        {
            using (new Module())
            using (Window w = new Window(type))
            {
                // These indices are traced in the assert below: baud 5 gives 9600, parity 2 gives
                // Even, data 0 gives 7 bits, stop 1 gives Two and flow 1 sets RtsEnable.
                w.Select("comboBoxComBaudRate", 5);
                w.Select("comboBoxComParity", 2);
                w.Select("comboBoxComData", 0);
                w.Select("comboBoxComStop", 1);
                w.Select("comboBoxComFlow", 1);
                w.Open();
                // The program's own serialPort1 field is read, so the assert checks what was
                // really applied to the port.
                SerialPort port = w.Get<SerialPort>("serialPort1");
                Assert.True(port.IsOpen);
                Assert.Equal(new object[] { 9600, Parity.Even, 7, StopBits.Two, true },
                             new object[] { port.BaudRate, port.Parity, port.DataBits, port.StopBits, port.RtsEnable });
                w.Click("buttonComOnOff");
                Assert.Equal("打开串口", w["buttonComOnOff"]);
                Assert.False(port.IsOpen);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void A_port_that_fails_to_open_shows_the_message_box(Type type)
        {
            // Module is not in a using block: it is disposed inside the test, which deletes the
            // file at Module.Port, so opening that port fails.
            Module module = new Module();
            using (Window w = new Window(type))
            using (Dialogs box = new Dialogs(f => f.Text == "error: 打开串口失败", f => f.Close()))
            {
                module.Dispose();
                Ui.Run(() => w.Get<ComboBox>("comboBoxComPort").SelectedItem = Module.Port);
                w.Click("buttonComOnOff");
                // Exactly one box was shown, and the button keeps the caption of a closed port.
                Assert.Equal(1, box.Answered);
                Assert.Equal("打开串口", w["buttonComOnOff"]);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Manual_send_with_and_without_CR_LF(Type type)
        {
            using (new Module())
            using (Window w = new Window(type))
            {
                w.Click("buttonComSend");
                // With the port closed, a send writes only this line to the log.
                Assert.Equal("未打开串口\r\n", w.Log);
                w.Open();
                w.Check("checkBoxComEnter", true);
                w["textBoxComSendStr"] = "AT+GSN";
                // With checkBoxComEnter ticked, CR LF is added; the log shows the sent line and
                // then the module's reply.
                Assert.Equal("AT+GSN\r\n860000000000001\r\nOK\r\n", w.Exchange("buttonComSend"));
                w.Click("buttonComCls");
                // Enter in the send box also sends. WaitLog is used here because Exchange would
                // click the button as well.
                w.Raise("textBoxComSendStr", "OnKeyDown", new KeyEventArgs(Keys.Enter));
                w.WaitLog("OK\r\n");
                Assert.Equal("AT+GSN\r\n860000000000001\r\nOK\r\n", w.Log);
                // Sent without CR LF, "+++" is the module's escape; with them it would be refused.
                w.Check("checkBoxComEnter", false);
                w["textBoxComSendStr"] = "+++";
                Assert.Equal("+++OK\r\n", w.Exchange("buttonComSend"));
                w.Click("buttonComCls");
                // buttonComCls empties the log completely.
                Assert.Equal("", w.Log);
            }
        }

        [Fact]
        public void Tx_and_rx_count_the_bytes_until_reset()
        {
            using (new Module())
            using (Window w = new Window(typeof(frmMain)))
            {
                w.Open();
                w.Check("checkBoxComEnter", true);
                w["textBoxComSendStr"] = "AT";
                w.Exchange("buttonComSend");
                w.Exchange("buttonComSend");
                // Two sends of "AT\r\n" make 8 TX bytes. RX also reaches 8, which fits two 4-byte
                // "OK\r\n" replies. RX is awaited because it changes only when DataReceived runs.
                Ui.WaitUntil(() => w["lblRX"] == "8");
                Assert.Equal("8", w["lblTX"]);
                // The reset sets both counters back to "0" at once.
                w.Click("btnReset");
                Assert.Equal("0", w["lblRX"]);
                Assert.Equal("0", w["lblTX"]);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Module_command_buttons_send_their_commands(Type type)
        {
            using (new Module())
            using (Window w = new Window(type))
            {
                w.Open();
                Assert.Equal("AT+CGMR\r\n+CGMR: GM35-STANDIN-1.0\r\nOK\r\n", w.Exchange("buttonCmdVersion"));
                Assert.Equal("AT+GSN\r\n860000000000001\r\nOK\r\n", w.Exchange("buttonCmdQuaryNumber"));
                Assert.Equal("AT&F\r\nOK\r\n", w.Exchange("buttonCmdFactory"));
                Assert.Equal("AT+CFUN=1,1\r\nOK\r\n", w.Exchange("buttonCmdReboot"));
                // buttonCmdEnterCfg sends "+++" with no CR LF, and the module answers OK straight
                // after it.
                Assert.Equal("+++OK\r\n", w.Exchange("buttonCmdEnterCfg"));
                Assert.Equal("ATO\r\nOK\r\n", w.Exchange("buttonCmdExitCfg"));
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void A_command_with_the_port_closed_logs_that_it_is_not_open(Type type)
        {
            using (Window w = new Window(type))
            {
                w.Click("buttonCmdVersion");
                w.Click("buttonCmdGetParam");
                w.Click("buttonCmdSaveSetParam");
                // Each of the three buttons logs the same line once and sends nothing, including
                // the two jobs that would start a thread.
                Assert.Equal("未打开串口\r\n未打开串口\r\n未打开串口\r\n", w.Log);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Get_dtu_parameters_fills_the_fields_with_the_primary_port_whole(Type type)
        {
            using (new Module())
            using (Window w = new Window(type))
            {
                w.Open();
                // Job clicks and then waits, up to 30 s, for isThreadAlive to turn false before it
                // returns the log.
                Assert.Contains("【获取当前参数成功】", w.Job("buttonCmdGetParam"));
                Assert.Equal(new object[] { "dtu.example.com", "8080", "TCP", "backup.example.com", "9090", false },
                             new object[] { w["textBoxNetIP"], w["textBoxNetPort"], w["comboBoxNetType"], w["textBoxNetIPB"], w["textBoxNetPortB"], w.Checked("checkBoxRegPackageEn") });
                Assert.Equal(new object[] { true, "60", "ping", false, "10", "5", "512", "30", false },
                             new object[] { w.Checked("checkBoxHeartBeatEn"), w["textBoxHeartbeatTime"], w["textBoxHeartbeatData"], w.Checked("checkBoxHeartBeatHex"),
                                            w["textBoxGlobalAckT"], w["textBoxGlobalPacketT"], w["textBoxGlobalPacketL"], w["textBoxGlobalRelink"], w.Checked("checkBoxGlobalFliter") });
                // comboBoxGlobalComBaud is compared by its Text and the other global combos by
                // their index; the APN box shows the CMNET default.
                Assert.Equal(new object[] { "115200", 1, 0, 0, 0, 0, "\"CMNET\",\"\",\"\"" },
                             new object[] { w["comboBoxGlobalComBaud"], w.Index("comboBoxGlobalData"), w.Index("comboBoxGlobalParity"), w.Index("comboBoxGlobalStop"),
                                            w.Index("comboBoxGlobalFlow"), w.Index("comboBoxGlobalApnType"), w["textBoxGlobalApnData"] });
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Get_dtu_parameters_from_data_mode_escapes_with_plus_and_asks_again(Type type)
        {
            using (new Module())
            using (Window w = new Window(type))
            {
                w.Open();
                // buttonCmdExitCfg sends ATO, which leaves the module in data mode, so the first
                // AT+DTUALL? gets no parameter reply.
                w.Exchange("buttonCmdExitCfg");
                Assert.Contains("【获取当前参数成功】", w.Job("buttonCmdGetParam"));
                // The log order shows the recovery: the query, then "+++" with its OK, then the
                // same query again, now answered with +DSCADDR.
                Assert.Contains("AT+DTUALL?\r\n+++OK\r\nAT+DTUALL?\r\n+DSCADDR: 0", w.Log);
                Assert.Equal("8080", w["textBoxNetPort"]);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void A_silent_module_fails_the_query(Type type)
        {
            using (Module module = new Module())
            using (Window w = new Window(type))
            {
                w.Open();
                // Silence sends SIGSTOP to the module process: the port stays open, but no reply
                // ever comes, so the get gives up and fills nothing.
                module.Silence();
                Assert.Contains("【查询命令失败】", w.Job("buttonCmdGetParam"));
                Assert.Equal("", w["textBoxNetIP"]);
            }
        }

        /// <summary>
        /// Four rows: each window type, with and without checkBoxGlobalParam.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmMain), true)]
        [InlineData(typeof(frmMain), false)]
        [InlineData(typeof(Form1), true)]
        [InlineData(typeof(Form1), false)]
        public void Set_and_save_dtu_parameters_then_get_shows_them(Type type, bool global)
        {
            using (new Module())
            {
                using (Window w = new Window(type))
                {
                    w.Open();
                    w["textBoxNetIP"] = "set.example.com";
                    w["textBoxNetPort"] = "7001";
                    // Index 1 of comboBoxNetTypeB is read back below as "UDP".
                    w.Select("comboBoxNetTypeB", 1);
                    w["textBoxNetIPB"] = "setb.example.com";
                    w["textBoxNetPortB"] = "7002";
                    w.Check("checkBoxHeartBeatEn", true);
                    w["textBoxHeartbeatTime"] = "45";
                    w.Check("checkBoxHeartBeatHex", true);
                    w["textBoxHeartbeatData"] = "beat";
                    w.Check("checkBoxRegPackageEn", true);
                    w.Select("comboBoxRegPackageMode", 1);
                    w["textBoxRegPackageData"] = "reg";
                    w.Check("checkBoxGlobalParam", global);
                    w["textBoxGlobalAckT"] = "20";
                    w["textBoxGlobalPacketT"] = "3";
                    w["textBoxGlobalPacketL"] = "256";
                    w.Check("checkBoxGlobalFliter", true);
                    w["textBoxGlobalRelink"] = "40";
                    w.Select("comboBoxGlobalComBaud", 5);
                    w.Select("comboBoxGlobalParity", 2);
                    // Pick, not Select, so the APN type change is committed as a user's choice
                    // would be.
                    w.Pick("comboBoxGlobalApnType", 1);
                    string log = w.Job("buttonCmdSaveSetParam");
                    Assert.Contains("【设置并保存所有参数成功】", log);
                    // The UART line goes out only with global ticked. Baud index 5 gives 9600, the
                    // default data index 1 gives 1, parity index 2 gives 2, and stop and flow are
                    // 0: "AT+UARTCFG=9600,1,2,0,0".
                    Assert.Equal(global, log.Contains("AT+UARTCFG=9600,1,2,0,0"));
                }
                using (Window w = new Window(type))
                {
                    w.Open();
                    Assert.Contains("【获取当前参数成功】", w.Job("buttonCmdGetParam"));
                    Assert.Equal(new object[] { "set.example.com", "7001", "UDP", "setb.example.com", "7002", "45", true, "beat", true, 1, "reg" },
                                 new object[] { w["textBoxNetIP"], w["textBoxNetPort"], w["comboBoxNetTypeB"], w["textBoxNetIPB"], w["textBoxNetPortB"],
                                                w["textBoxHeartbeatTime"], w.Checked("checkBoxHeartBeatHex"), w["textBoxHeartbeatData"],
                                                w.Checked("checkBoxRegPackageEn"), w.Index("comboBoxRegPackageMode"), w["textBoxRegPackageData"] });
                    // Without global, the read-back shows the module's unchanged global values,
                    // the same ones the plain get test expects.
                    Assert.Equal(global ? new object[] { "20", "3", "256", true, "40", "9600", 2, 1 } : new object[] { "10", "5", "512", false, "30", "115200", 0, 0 },
                                 new object[] { w["textBoxGlobalAckT"], w["textBoxGlobalPacketT"], w["textBoxGlobalPacketL"], w.Checked("checkBoxGlobalFliter"),
                                                w["textBoxGlobalRelink"], w["comboBoxGlobalComBaud"], w.Index("comboBoxGlobalParity"), w.Index("comboBoxGlobalApnType") });
                }
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void A_setting_the_module_refuses_logs_its_failure(Type type)
        {
            using (new Module())
            using (Window w = new Window(type))
            {
                w.Open();
                // The module refuses this backup address and port; the log must end with the last
                // OK, the 主服务器 failure line and a blank line.
                w["textBoxNetPortB"] = "9091";
                w["textBoxNetIPB"] = "backup.example.com";
                Assert.EndsWith("OK\r\n【主服务器 设置失败】\r\n\r\n", w.Job("buttonCmdSaveSetParam"));
            }
        }

        [Fact]
        public void Every_mqtt_setting_the_module_refuses_logs_its_failure()
        {
            using (new Module())
            using (Window w = new Window(typeof(frmMain)))
            {
                w.Open();
                w.Check("rdbtnMQTT", true);
                // Empty device ID, address and default topic each give their own failure line, in
                // this order, after the last OK.
                w["txtDeviceID"] = "";
                w["txtMqttAddress"] = "";
                w["txtDefTopic"] = "";
                Assert.EndsWith("OK\r\n【设备ID 设置失败】\r\n【MQTT服务器 设置失败】\r\n【默认订阅参数 设置失败】\r\n\r\n", w.Job("buttonCmdSaveSetParam"));
            }
        }
    }
}
