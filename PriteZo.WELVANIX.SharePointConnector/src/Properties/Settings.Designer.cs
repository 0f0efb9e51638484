namespace PriteZo.WELVANIX.SharePointConnector.Properties {
    
    
    /// <summary>
    /// User settings of the connector: the time of the last SharePoint synchronization (SPUtility).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastSynchronizationTime {
            get {
                return ((string)(this["LastSynchronizationTime"]));
            }
            set {
                this["LastSynchronizationTime"] = value;
            }
        }
    }
}
