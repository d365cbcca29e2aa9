/*
 * Fills frmMain's MQTT fields in each of the two MQTT radio modes, saves them to the module
 * process and reads them back in a new window. It also checks the AT line that each MQTT action
 * button sends. Exchange clears the log, clicks and waits for the reply's OK, so each assert sees
 * just one command and its answer.
 */
using Xunit;

namespace DtuConfig.Tests
{
    /// <summary>frmMain's MQTT and MQTT透传 modes against the stand-in.</summary>
    public class MqttTests : WindowTests
    {
        /// <summary>
        /// The rows differ in the radio checked and in the push topic and QoS read back. In
        /// rdbtnMQTT mode the module reports "pub" and "0", not the "up" and QoS 2 typed in. In
        /// rdBtnMQTTtc mode the typed values come back.
        /// </summary>
        [Theory]
        [InlineData("rdbtnMQTT", "pub", "0")]
        [InlineData("rdBtnMQTTtc", "up", "2")]
        public void Set_and_save_mqtt_parameters_then_get_shows_them(string mode, string pushTopic, string pushQos)
        {
            // One Module spans both windows, so what the first window saves is still held when the
            // second window reads it.
            using (new Module())
            {
                using (Window w = new Window(typeof(frmMain)))
                {
                    w.Open();
                    w.Check(mode, true);
                    w["txtDeviceID"] = "dev01";
                    w["txtMqttAddress"] = "broker.example.com";
                    w["txtMqttPort"] = "1884";
                    w["txtMqttUserName"] = "user";
                    w["txtMqttPwd"] = "secret";
                    // cmbDefMode is checked later by index; the QoS combos are compared by their
                    // Text ("1", "2").
                    w.Select("cmbDefMode", 1);
                    w["txtDefTopic"] = "down";
                    w.Select("cmbDefQos", 1);
                    w["txtTCTopic"] = "up";
                    w.Select("cmbTCQos", 2);
                    w.Check("chbGParam", true);
                    w.Select("cmbCleanConversation", 0);
                    w["txtAliveTime"] = "90";
                    w.Check("chbWillInfo", true);
                    w["txtWillTopic"] = "lwt";
                    w["txtWillInfo"] = "bye";
                    w.Select("cmbWilQos", 1);
                    w["txtWillKeep"] = "1";
                    w.Check("chbVersion", true);
                    w["txtMqttVersion"] = "3.1";
                    Assert.Contains("【设置并保存所有参数成功】", w.Job("buttonCmdSaveSetParam"));
                }
                // The second window starts from its own fresh controls, so every matching value
                // must have come from the module's reply.
                using (Window w = new Window(typeof(frmMain)))
                {
                    w.Open();
                    w.Check("rdbtnMQTT", true);
                    // buttonCmdEnterCfg sends "+++", which takes the module into its command state
                    // before the get.
                    w.Exchange("buttonCmdEnterCfg");
                    Assert.Contains("【获取当前参数成功】", w.Job("buttonCmdGetParam"));
                    // The radio was set to rdbtnMQTT above, so this passes in the rdBtnMQTTtc row
                    // only if the get switches the mode from the reply.
                    Assert.True(w.Checked(mode));
                    Assert.Equal(new object[] { "dev01", "broker.example.com", "1884", "user", "secret", 1, "down", "1", pushTopic, pushQos },
                                 new object[] { w["txtDeviceID"], w["txtMqttAddress"], w["txtMqttPort"], w["txtMqttUserName"], w["txtMqttPwd"],
                                                w.Index("cmbDefMode"), w["txtDefTopic"], w["cmbDefQos"], w["txtTCTopic"], w["cmbTCQos"] });
                    Assert.Equal(new object[] { 0, "90", "lwt", "bye", "1", "1", "3.1" },
                                 new object[] { w.Index("cmbCleanConversation"), w["txtAliveTime"], w["txtWillTopic"], w["txtWillInfo"],
                                                w["cmbWilQos"], w["txtWillKeep"], w["txtMqttVersion"] });
                }
            }
        }

        [Fact]
        public void Mqtt_actions_send_their_commands()
        {
            using (new Module())
            using (Window w = new Window(typeof(frmMain)))
            {
                w.Open();
                w.Check("rdbtnMQTT", true);
                // Each exchange asserts the whole log: the command the program wrote, then the
                // module's "OK\r\n".
                Assert.Equal("AT+START\r\nOK\r\n", w.Exchange("btnMqttStart"));
                Assert.Equal("AT+STOP\r\nOK\r\n", w.Exchange("btnMqttStop"));
                w["txtPushTopic"] = "up";
                w["txtPushDataLength"] = "5";
                w.Select("comPushQos", 1);
                // The publish line joins topic, length and the QoS combo's text: "up", "5" and
                // index 1 give "AT+PUBLISH=up,5,1".
                Assert.Equal("AT+PUBLISH=up,5,1\r\nOK\r\n", w.Exchange("btnPush"));
                w["txtSubTopic"] = "down";
                w.Select("cmbSubQos", 0);
                Assert.Equal("AT+SUBSCRIBE=down,0\r\nOK\r\n", w.Exchange("btnSub"));
                w["txtCancleTopic"] = "down";
                // The unsubscribe line keeps a trailing comma after the topic even with no QoS
                // field, e.g. "AT+UNSUBSCRIBE=down,".
                Assert.Equal("AT+UNSUBSCRIBE=down,\r\nOK\r\n", w.Exchange("btnCancelSub"));
            }
        }
    }
}
