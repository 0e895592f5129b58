namespace Galvavio.Mobile.AutoUpdate.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Galvavio.Mobile.AutoUpdate.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ApplicationSettingsPath {
            get {
                return ResourceManager.GetString("ApplicationSettingsPath", resourceCulture);
            }
        }
        
        internal static string AutoUpdateZipFileName {
            get {
                return ResourceManager.GetString("AutoUpdateZipFileName", resourceCulture);
            }
        }
        
        internal static string DraradorApplicationDetailsFileName {
            get {
                return ResourceManager.GetString("DraradorApplicationDetailsFileName", resourceCulture);
            }
        }
        
        internal static string DraradorApplicationPath {
            get {
                return ResourceManager.GetString("DraradorApplicationPath", resourceCulture);
            }
        }
        
        internal static string DraradorDesktopFolder {
            get {
                return ResourceManager.GetString("DraradorDesktopFolder", resourceCulture);
            }
        }
        
        internal static string DraradorKeyboardLayoutsPath {
            get {
                return ResourceManager.GetString("DraradorKeyboardLayoutsPath", resourceCulture);
            }
        }
        
        internal static string CABFileName {
            get {
                return ResourceManager.GetString("CABFileName", resourceCulture);
            }
        }
        
        internal static string DatabaseSettingsFileName {
            get {
                return ResourceManager.GetString("DatabaseSettingsFileName", resourceCulture);
            }
        }
        
        internal static string DatabaseXmlNode {
            get {
                return ResourceManager.GetString("DatabaseXmlNode", resourceCulture);
            }
        }
        
        internal static string DeviceFileName {
            get {
                return ResourceManager.GetString("DeviceFileName", resourceCulture);
            }
        }
        
        internal static string PasswordXmlNode {
            get {
                return ResourceManager.GetString("PasswordXmlNode", resourceCulture);
            }
        }
        
        internal static string PlatformPath {
            get {
                return ResourceManager.GetString("PlatformPath", resourceCulture);
            }
        }
        
        internal static string PrefixDatabaseSettingsFileName {
            get {
                return ResourceManager.GetString("PrefixDatabaseSettingsFileName", resourceCulture);
            }
        }
        
        internal static string ServerXmlNode {
            get {
                return ResourceManager.GetString("ServerXmlNode", resourceCulture);
            }
        }
        
        internal static string StartUpPath {
            get {
                return ResourceManager.GetString("StartUpPath", resourceCulture);
            }
        }
        
        internal static string UserNameXmlNode {
            get {
                return ResourceManager.GetString("UserNameXmlNode", resourceCulture);
            }
        }
        
        internal static string ZipFileName {
            get {
                return ResourceManager.GetString("ZipFileName", resourceCulture);
            }
        }
    }
}
