//------------------------------------------------------------------------------
// DtuConfig.Properties.Settings: the tool parameters that frmMain and Form1 load at start
// (parameterLoad) and write back with 保存工具参数 (parameterSave), kept per user.
//------------------------------------------------------------------------------

namespace DtuConfig.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComBaudRate {
            get {
                return ((int)(this["ComBaudRate"]));
            }
            set {
                this["ComBaudRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComParity {
            get {
                return ((int)(this["ComParity"]));
            }
            set {
                this["ComParity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ComData {
            get {
                return ((int)(this["ComData"]));
            }
            set {
                this["ComData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComStop {
            get {
                return ((int)(this["ComStop"]));
            }
            set {
                this["ComStop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComFlow {
            get {
                return ((int)(this["ComFlow"]));
            }
            set {
                this["ComFlow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ComEnter {
            get {
                return ((bool)(this["ComEnter"]));
            }
            set {
                this["ComEnter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NetIP {
            get {
                return ((string)(this["NetIP"]));
            }
            set {
                this["NetIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NetPort {
            get {
                return ((string)(this["NetPort"]));
            }
            set {
                this["NetPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NetType {
            get {
                return ((int)(this["NetType"]));
            }
            set {
                this["NetType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NetIPB {
            get {
                return ((string)(this["NetIPB"]));
            }
            set {
                this["NetIPB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NetPortB {
            get {
                return ((string)(this["NetPortB"]));
            }
            set {
                this["NetPortB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NetTypeB {
            get {
                return ((int)(this["NetTypeB"]));
            }
            set {
                this["NetTypeB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HeartbeatEn {
            get {
                return ((bool)(this["HeartbeatEn"]));
            }
            set {
                this["HeartbeatEn"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HeartbeatData {
            get {
                return ((string)(this["HeartbeatData"]));
            }
            set {
                this["HeartbeatData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HeartbeatTime {
            get {
                return ((string)(this["HeartbeatTime"]));
            }
            set {
                this["HeartbeatTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HeartBeatHex {
            get {
                return ((bool)(this["HeartBeatHex"]));
            }
            set {
                this["HeartBeatHex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RegPackageEn {
            get {
                return ((bool)(this["RegPackageEn"]));
            }
            set {
                this["RegPackageEn"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RegPackageMode {
            get {
                return ((int)(this["RegPackageMode"]));
            }
            set {
                this["RegPackageMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RegPackageData {
            get {
                return ((string)(this["RegPackageData"]));
            }
            set {
                this["RegPackageData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RegPackageHex {
            get {
                return ((bool)(this["RegPackageHex"]));
            }
            set {
                this["RegPackageHex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloudEn {
            get {
                return ((bool)(this["CloudEn"]));
            }
            set {
                this["CloudEn"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CloudDeviceID {
            get {
                return ((string)(this["CloudDeviceID"]));
            }
            set {
                this["CloudDeviceID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CloudDeviceKey {
            get {
                return ((string)(this["CloudDeviceKey"]));
            }
            set {
                this["CloudDeviceKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalAckT {
            get {
                return ((string)(this["GlobalAckT"]));
            }
            set {
                this["GlobalAckT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalRelink {
            get {
                return ((string)(this["GlobalRelink"]));
            }
            set {
                this["GlobalRelink"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalPacketT {
            get {
                return ((string)(this["GlobalPacketT"]));
            }
            set {
                this["GlobalPacketT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalPacketL {
            get {
                return ((string)(this["GlobalPacketL"]));
            }
            set {
                this["GlobalPacketL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GlobalFliter {
            get {
                return ((bool)(this["GlobalFliter"]));
            }
            set {
                this["GlobalFliter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GlobalComBaud {
            get {
                return ((int)(this["GlobalComBaud"]));
            }
            set {
                this["GlobalComBaud"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GlobalParity {
            get {
                return ((int)(this["GlobalParity"]));
            }
            set {
                this["GlobalParity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int GlobalData {
            get {
                return ((int)(this["GlobalData"]));
            }
            set {
                this["GlobalData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GlobalStop {
            get {
                return ((int)(this["GlobalStop"]));
            }
            set {
                this["GlobalStop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GlobalFlow {
            get {
                return ((int)(this["GlobalFlow"]));
            }
            set {
                this["GlobalFlow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GlobalApnType {
            get {
                return ((int)(this["GlobalApnType"]));
            }
            set {
                this["GlobalApnType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalApnData {
            get {
                return ((string)(this["GlobalApnData"]));
            }
            set {
                this["GlobalApnData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DeviceID {
            get {
                return ((string)(this["DeviceID"]));
            }
            set {
                this["DeviceID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttAddress {
            get {
                return ((string)(this["MqttAddress"]));
            }
            set {
                this["MqttAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttPort {
            get {
                return ((string)(this["MqttPort"]));
            }
            set {
                this["MqttPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttUserName {
            get {
                return ((string)(this["MqttUserName"]));
            }
            set {
                this["MqttUserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttPWD {
            get {
                return ((string)(this["MqttPWD"]));
            }
            set {
                this["MqttPWD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PushTopic {
            get {
                return ((string)(this["PushTopic"]));
            }
            set {
                this["PushTopic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PushDataLenth {
            get {
                return ((int)(this["PushDataLenth"]));
            }
            set {
                this["PushDataLenth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PushQos {
            get {
                return ((string)(this["PushQos"]));
            }
            set {
                this["PushQos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubTopic {
            get {
                return ((string)(this["SubTopic"]));
            }
            set {
                this["SubTopic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubQos {
            get {
                return ((string)(this["SubQos"]));
            }
            set {
                this["SubQos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TCTopic {
            get {
                return ((string)(this["TCTopic"]));
            }
            set {
                this["TCTopic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TCQos {
            get {
                return ((string)(this["TCQos"]));
            }
            set {
                this["TCQos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefMode {
            get {
                return ((string)(this["DefMode"]));
            }
            set {
                this["DefMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefTopic {
            get {
                return ((string)(this["DefTopic"]));
            }
            set {
                this["DefTopic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefQos {
            get {
                return ((string)(this["DefQos"]));
            }
            set {
                this["DefQos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CancleTopic {
            get {
                return ((string)(this["CancleTopic"]));
            }
            set {
                this["CancleTopic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CleanConversation {
            get {
                return ((string)(this["CleanConversation"]));
            }
            set {
                this["CleanConversation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AliveTime {
            get {
                return ((string)(this["AliveTime"]));
            }
            set {
                this["AliveTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WillTopic {
            get {
                return ((string)(this["WillTopic"]));
            }
            set {
                this["WillTopic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WillInfo {
            get {
                return ((string)(this["WillInfo"]));
            }
            set {
                this["WillInfo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WilQos {
            get {
                return ((string)(this["WilQos"]));
            }
            set {
                this["WilQos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WillKeep {
            get {
                return ((string)(this["WillKeep"]));
            }
            set {
                this["WillKeep"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttVersion {
            get {
                return ((string)(this["MqttVersion"]));
            }
            set {
                this["MqttVersion"] = value;
            }
        }
    }
}
