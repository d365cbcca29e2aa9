//------------------------------------------------------------------------------
// DtuConfig.Properties.Resources: the strongly typed access to Resources.resx, whose
// bitmaps on_18 and off_18 show the serial port's state on 打开串口 / 关闭串口.
//------------------------------------------------------------------------------

namespace DtuConfig.Properties {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DtuConfig.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap off_18 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("off_18")));
            }
        }
        
        internal static global::System.Drawing.Bitmap on_18 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("on_18")));
            }
        }
    }
}
