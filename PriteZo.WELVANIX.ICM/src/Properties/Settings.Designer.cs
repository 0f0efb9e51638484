// Settings the add-in reads, with their defaults (the first commit holds no Settings.Designer.cs: written from
// the reads and writes of Properties.Settings.Default). Profile defaults are empty user profile lists.
namespace PriteZo.WELVANIX.ICM.Properties
{
    using System.Configuration;

    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public Settings()
        {
            // Mono's Save writes each user setting not set in this run as empty: each keeps its own value (Windows
            // keeps them itself).
            if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
                SettingsSaving += (s, e) => { foreach (SettingsPropertyValue LobjValue in PropertyValues) if (!LobjValue.IsDirty) LobjValue.PropertyValue = LobjValue.PropertyValue; };
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"<ConversionProfiles />")]
        public string ConversionProfileXML
        {
            get { return (string)this["ConversionProfileXML"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string DocType
        {
            get { return (string)this["DocType"]; }
            set { this["DocType"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"<ExportProfiles />")]
        public string ExportProfileXML
        {
            get { return (string)this["ExportProfileXML"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"<ImportProfiles />")]
        public string ImportProfileXML
        {
            get { return (string)this["ImportProfileXML"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"Heading 1")]
        public string Style_MainSection_Heading
        {
            get { return (string)this["Style_MainSection_Heading"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"Heading 2")]
        public string Style_SubSection_Heading
        {
            get { return (string)this["Style_SubSection_Heading"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"<?xml version=""1.0"" encoding=""utf-16""?><ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public global::System.Collections.Specialized.StringCollection XmlStringReplacements
        {
            get { return (global::System.Collections.Specialized.StringCollection)this["XmlStringReplacements"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool frmAbout_SHOW_CPT_ADMIN_TAB
        {
            get { return (bool)this["frmAbout_SHOW_CPT_ADMIN_TAB"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string ICMAddin_CPTNamespace
        {
            get { return (string)this["ICMAddin_CPTNamespace"]; }
            set { this["ICMAddin_CPTNamespace"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"0")]
        public string WordStyleIndex
        {
            get { return (string)this["WordStyleIndex"]; }
            set { this["WordStyleIndex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool frmAbout_CONVERT_REMOVE_MOVE_NEXT
        {
            get { return (bool)this["frmAbout_CONVERT_REMOVE_MOVE_NEXT"]; }
            set { this["frmAbout_CONVERT_REMOVE_MOVE_NEXT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string frmExportProfileSavedLocation
        {
            get { return (string)this["frmExportProfileSavedLocation"]; }
            set { this["frmExportProfileSavedLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string frmExportProfileSelectedProfile
        {
            get { return (string)this["frmExportProfileSelectedProfile"]; }
            set { this["frmExportProfileSelectedProfile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string frmImportProfileselectedProfile
        {
            get { return (string)this["frmImportProfileselectedProfile"]; }
            set { this["frmImportProfileselectedProfile"] = value; }
        }
    }
}
