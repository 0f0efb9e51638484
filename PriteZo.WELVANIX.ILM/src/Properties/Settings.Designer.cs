namespace PriteZo.WELVANIX.ILM.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("false")]
        public string EditButtonVisibilityKey {
            get {
                return ((string)(this["EditButtonVisibilityKey"]));
            }
            set {
                this["EditButtonVisibilityKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int ITDockPostion {
            get {
                return ((int)(this["ITDockPostion"]));
            }
            set {
                this["ITDockPostion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LMA_DEFAULT_URL {
            get {
                return ((string)(this["LMA_DEFAULT_URL"]));
            }
            set {
                this["LMA_DEFAULT_URL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Username {
            get {
                return ((string)(this["Username"]));
            }
            set {
                this["Username"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LMA_DEFAULT_CONTENT_LIBRARY {
            get {
                return ((string)(this["LMA_DEFAULT_CONTENT_LIBRARY"]));
            }
            set {
                this["LMA_DEFAULT_CONTENT_LIBRARY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST {
            get {
                return ((string)(this["LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST"]));
            }
            set {
                this["LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSharePoint {
            get {
                return ((bool)(this["IsSharePoint"]));
            }
            set {
                this["IsSharePoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Built-In Libraries")]
        public string LMA_DEFAULT_SOURCE {
            get {
                return ((string)(this["LMA_DEFAULT_SOURCE"]));
            }
            set {
                this["LMA_DEFAULT_SOURCE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsAutoClose {
            get {
                return ((bool)(this["IsAutoClose"]));
            }
            set {
                this["IsAutoClose"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LMA_USE_WINDOWS_AUTHENTICATION {
            get {
                return ((bool)(this["LMA_USE_WINDOWS_AUTHENTICATION"]));
            }
            set {
                this["LMA_USE_WINDOWS_AUTHENTICATION"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Prompt_to_Update_BuiltIn_Libraries {
            get {
                return ((bool)(this["Prompt_to_Update_BuiltIn_Libraries"]));
            }
            set {
                this["Prompt_to_Update_BuiltIn_Libraries"] = value;
            }
        }
    }
}
