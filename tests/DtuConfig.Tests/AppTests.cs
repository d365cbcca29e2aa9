/*
 * Tests the main windows of the DTU configuration tool, frmMain and Form1, through the Window
 * helper, which sets controls by name, clicks buttons and collects the log text. The tests cover
 * start-up, saving tool settings, help, switching work modes, the about box and exit. Most tests
 * run once for each window type, since both read and write the same Settings.Default store.
 * Settings are written or reloaded around window lifetimes so each check sees what was persisted
 * rather than in-memory state.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DtuConfig.Properties;
using Xunit;

namespace DtuConfig.Tests
{
    /// <summary>Start, tool settings, work mode, help, about and exit.</summary>
    public class AppTests : WindowTests
    {
        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Start_restores_the_saved_settings_and_lists_the_ports(Type type)
        {
            // Saved values are set and stored before the window exists, so the window can only get
            // them by reading the settings at start-up.
            Settings.Default.ComBaudRate = 5;
            Settings.Default.HeartbeatEn = true;
            Settings.Default.NetIP = "dtu.example.com";
            Settings.Default.GlobalApnType = 1;
            Settings.Default.MqttAddress = "mqtt.example.com";
            Settings.Default.PushQos = "2";
            Settings.Default.Save();
            using (Window w = new Window(type))
            {
                // Baud rate is saved as the index 5, but the combo box shows the text 9600; the
                // same index-to-text mapping applies to the APN type checked below.
                Assert.Equal("9600", w["comboBoxComBaudRate"]);
                Assert.True(w.Checked("checkBoxHeartBeatEn"));
                Assert.Equal("dtu.example.com", w["textBoxNetIP"]);
                Assert.Equal("\"UNINET\",\"\",\"\"", w["textBoxGlobalApnData"]);
                // The items are read inside Ui.Run so the combo box is accessed on its own UI
                // thread.
                Assert.Equal(SerialPort.GetPortNames(), Ui.Run(() => w.Get<ComboBox>("comboBoxComPort").Items.Cast<string>().ToArray()));
                // The MQTT fields exist only on frmMain.
                if (type == typeof(frmMain))
                {
                    Assert.Equal("mqtt.example.com", w["txtMqttAddress"]);
                    Assert.Equal("2", w["comPushQos"]);
                }
                // An empty log shows that start-up printed nothing.
                Assert.Equal("", w.Log);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Save_tool_parameters_by_button_and_menu_holds_for_the_next_start(Type type)
        {
            using (Window w = new Window(type))
            {
                w["textBoxNetIP"] = "button.example.com";
                w.Select("comboBoxComBaudRate", 3);
                w.Check("checkBoxComEnter", true);
                // The baud rate and the Enter option are set before this click, so this first save
                // already stores them.
                w.Click("buttonCmdSaveParam");
                // Reload reads the stored settings back, so the check passes only if the button
                // wrote them rather than only changing memory.
                Settings.Default.Reload();
                Assert.Equal("button.example.com", Settings.Default.NetIP);

                w["textBoxNetIP"] = "menu.example.com";
                w.Click("保存参数ToolStripMenuItem");
            }
            // A new window must show the last value, which was saved through the menu item,
            // together with the values from the first save.
            Settings.Default.Reload();
            using (Window w = new Window(type))
            {
                Assert.Equal("menu.example.com", w["textBoxNetIP"]);
                // Index 3 selected above shows as 19200.
                Assert.Equal("19200", w["comboBoxComBaudRate"]);
                Assert.True(w.Checked("checkBoxComEnter"));
            }
        }

        [Fact]
        public void Save_tool_parameters_writes_nothing_when_the_push_length_is_no_number()
        {
            using (Window w = new Window(typeof(frmMain)))
            {
                w["textBoxNetIP"] = "kept.example.com";
                w["txtPushDataLength"] = "five";
                w.Click("buttonCmdSaveParam");
                // The window reports the bad push length in the log.
                Assert.Contains("@@@@", w.Log);
            }
            Settings.Default.Reload();
            // NetIP is empty after reloading, which shows that the click stored nothing, including
            // the valid NetIP.
            Assert.Equal("", Settings.Default.NetIP);
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Help_by_button_and_menu_prints_the_operating_steps(Type type)
        {
            using (Window w = new Window(type))
            {
                w.Click("buttonCmdHellp");
                Assert.Contains("一般操作流程：\r\n1、模块连PC串口,上电；", w.Log);
                w.Click("buttonComCls");
                w.Click("一般操作流程ToolStripMenuItem");
                Assert.Contains("5、设置并保存所有参数。", w.Log);
            }
        }

        [Fact]
        public void Work_mode_buttons_switch_the_panels()
        {
            using (Window w = new Window(typeof(frmMain)))
            {
                // Visibility is read on the UI thread through Ui.Run.
                Func<string, bool> shown = name => Ui.Run(() => w.Get<Control>(name).Visible);
                Assert.True(shown("panel2_parameter") && !shown("panelMQTT"));
                w.Check("rdbtnMQTT", true);
                // MQTT mode hides the DTU parameter panel and shows the MQTT group and its stop
                // button, while the grotc group stays hidden.
                Assert.True(!shown("panel2_parameter") && shown("grouMqtt") && shown("btnMqttStop") && !shown("grotc"));
                w.Check("rdBtnMQTTtc", true);
                Assert.True(shown("grotc") && !shown("grouMqtt") && !shown("btnMqttStop"));
                w.Check("rdBtnDtu", true);
                Assert.True(shown("panel2_parameter") && !shown("panelMQTT"));
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void About_opens_AboutBox1(Type type)
        {
            string product = null;
            using (Window w = new Window(type))
            using (Dialogs about = new Dialogs(f => f is AboutBox1, f =>
            {
                product = Reflect.Field<Label>(f, "labelProductName").Text;
                Reflect.Raise(Reflect.Field<Button>(f, "okButton"), "OnClick", EventArgs.Empty);
            }))
            {
                w.Click("关于ToolStripMenuItem");
                // Answered counts the handled dialogs, and exactly one about box must have opened.
                Assert.Equal(1, about.Answered);
                Assert.Equal("DtuConfig", product);
            }
        }

        [Theory]
        [InlineData("frmMain")]
        [InlineData("Form1")]
        public void Exit_closes_the_port_and_ends_the_program(string window)
        {
            // The window runs in a separate mono process, started from the test executable with
            // the window name and Module.Port, so its exit cannot end the test run.
            using (new Module())
            using (Process driver = Process.Start(new ProcessStartInfo("mono", "DtuConfig.Tests.exe " + window + " " + Module.Port)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            }))
            {
                bool ended = driver.WaitForExit(30000);
                // The process is killed before the assertion so a hung driver does not outlive the
                // test.
                if (!ended)
                    driver.Kill();
                Assert.True(ended);
                Assert.Equal(0, driver.ExitCode);
                // The only output allowed is the port-closing message.
                Assert.Equal("关闭串口", driver.StandardOutput.ReadToEnd().Trim());
            }
        }
    }
}
