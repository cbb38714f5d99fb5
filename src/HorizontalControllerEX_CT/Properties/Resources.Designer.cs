namespace HorizontalControllerEX_CT.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HorizontalControllerEX_CT.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap BG_AB_active {
            get {
                object obj = ResourceManager.GetObject("BG_AB_active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CLEAR_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("CLEAR_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DEVICE_FOUND {
            get {
                return ResourceManager.GetString("DEVICE_FOUND", resourceCulture);
            }
        }
        
        internal static string DEVICE_NOT_FOUND {
            get {
                return ResourceManager.GetString("DEVICE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string FILE_LOAD_ERR_MSG {
            get {
                return ResourceManager.GetString("FILE_LOAD_ERR_MSG", resourceCulture);
            }
        }
        
        internal static string FILE_OPEN_FILTER {
            get {
                return ResourceManager.GetString("FILE_OPEN_FILTER", resourceCulture);
            }
        }
        
        internal static string FILE_OPEN_TITLE {
            get {
                return ResourceManager.GetString("FILE_OPEN_TITLE", resourceCulture);
            }
        }
        
        internal static string FILE_SAVE_ERR_MSG {
            get {
                return ResourceManager.GetString("FILE_SAVE_ERR_MSG", resourceCulture);
            }
        }
        
        internal static string FILE_SAVE_FILTER {
            get {
                return ResourceManager.GetString("FILE_SAVE_FILTER", resourceCulture);
            }
        }
        
        internal static string FILE_SAVE_TITLE {
            get {
                return ResourceManager.GetString("FILE_SAVE_TITLE", resourceCulture);
            }
        }
        
        internal static string FW_VERSION {
            get {
                return ResourceManager.GetString("FW_VERSION", resourceCulture);
            }
        }
        
        internal static string KEYBOARD_INPUTKEY_TEXT {
            get {
                return ResourceManager.GetString("KEYBOARD_INPUTKEY_TEXT", resourceCulture);
            }
        }
        
        internal static string KEYBOARD_SET_KEY_EMPTY {
            get {
                return ResourceManager.GetString("KEYBOARD_SET_KEY_EMPTY", resourceCulture);
            }
        }
        
        internal static string MOUSE_MOVE_TEXT {
            get {
                return ResourceManager.GetString("MOUSE_MOVE_TEXT", resourceCulture);
            }
        }
        
        internal static string MOUSE_SCROLL_TEXT {
            get {
                return ResourceManager.GetString("MOUSE_SCROLL_TEXT", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap OFF {
            get {
                object obj = ResourceManager.GetObject("OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OFF_Black {
            get {
                object obj = ResourceManager.GetObject("OFF_Black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ON {
            get {
                object obj = ResourceManager.GetObject("ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ON_Black {
            get {
                object obj = ResourceManager.GetObject("ON_Black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RESET_WARNING_MSG {
            get {
                return ResourceManager.GetString("RESET_WARNING_MSG", resourceCulture);
            }
        }
        
        internal static string RESET_WARNING_MSG2 {
            get {
                return ResourceManager.GetString("RESET_WARNING_MSG2", resourceCulture);
            }
        }
        
        internal static string SENSIVITY_SET_TEXT {
            get {
                return ResourceManager.GetString("SENSIVITY_SET_TEXT", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_KEYBOARD {
            get {
                return ResourceManager.GetString("SET_TYPE_KEYBOARD", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_MOUSE_DOUBLE_CLICK {
            get {
                return ResourceManager.GetString("SET_TYPE_MOUSE_DOUBLE_CLICK", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_MOUSE_L_CLICK {
            get {
                return ResourceManager.GetString("SET_TYPE_MOUSE_L_CLICK", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_MOUSE_MOVE {
            get {
                return ResourceManager.GetString("SET_TYPE_MOUSE_MOVE", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_MOUSE_R_CLICK {
            get {
                return ResourceManager.GetString("SET_TYPE_MOUSE_R_CLICK", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_MOUSE_WH_CLICK {
            get {
                return ResourceManager.GetString("SET_TYPE_MOUSE_WH_CLICK", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_MOUSE_WH_SCROLL {
            get {
                return ResourceManager.GetString("SET_TYPE_MOUSE_WH_SCROLL", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_NONE {
            get {
                return ResourceManager.GetString("SET_TYPE_NONE", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_VOLUME_DOWN {
            get {
                return ResourceManager.GetString("SET_TYPE_VOLUME_DOWN", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_VOLUME_MUTE {
            get {
                return ResourceManager.GetString("SET_TYPE_VOLUME_MUTE", resourceCulture);
            }
        }
        
        internal static string SET_TYPE_VOLUME_UP {
            get {
                return ResourceManager.GetString("SET_TYPE_VOLUME_UP", resourceCulture);
            }
        }
        
        internal static string SET_WRITE_COMP_MSG {
            get {
                return ResourceManager.GetString("SET_WRITE_COMP_MSG", resourceCulture);
            }
        }
        
        internal static string SOFT_RESET_WARNING_MSG {
            get {
                return ResourceManager.GetString("SOFT_RESET_WARNING_MSG", resourceCulture);
            }
        }
    }
}
