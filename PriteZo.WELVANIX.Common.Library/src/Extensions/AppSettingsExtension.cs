namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region USING DIRECTIVES

    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Global.Common.Library.Attributes;
    using Global.Common.Library.Configuration;
    using JetBrains.Annotations;

    #endregion

    /// <summary>
    /// Builds a path by plain concatenation, so libraryLocation must end with a path separator. For
    /// example "%USERPROFILE%\Welvanix\" gives "&lt;profile&gt;\Welvanix\app.config".
    /// </summary>
    [UseCase("020-010-010-050-010")]
    public static class AppSettingsExtension
    {
        public static string EnsureConfigFileExists(this string libraryLocation)
        {
            var userDir = Environment.GetEnvironmentVariable("USERPROFILE");
            // Only the literal "%USERPROFILE%" token is expanded. Other environment tokens are
            // left in the path as they are.
            libraryLocation = libraryLocation.Replace("%USERPROFILE%", userDir);
            if (!File.Exists(libraryLocation))
            {
                // CreateDirectory leaves an existing folder as it is, so calling it again for an
                // existing location does no harm.
                Directory.CreateDirectory(libraryLocation);
            }

            var configFileLocation = libraryLocation + "app.config";
            // An existing app.config is never overwritten. The default single-entry file is
            // written only when none is present.
            if (!File.Exists(configFileLocation))
            {
                // add default xml to the file
                var doc = new XElement("Configuration",
                    new XElement("appSettings",
                        new XElement("add", new XAttribute("key", "GeneratedBy"), new XAttribute("value", "Bootstrapper"))));
                doc.Save(configFileLocation);
            }

            return configFileLocation;
        }

        /// <summary>
        ///     Gets the value from the Version config
        /// </summary>
        [UsedImplicitly]
        public static string GetApplicationVersion(this IAppSettings appSettings)
        {
            return appSettings.GetSetting("Version");
        }

        /// <summary>
        ///     Gets the value of the Master CPT from the appconfig for manipulation
        /// </summary>
        public static string GetMasterCptFilename(this IAppSettings appSettings)
        {
            var setting = appSettings.GetSetting("MasterCpt");
            // A value containing a backslash is taken as a full path. Any other value is joined to
            // TempFolder, which must then end with a separator: "Master.docx" becomes TempFolder +
            // "Master.docx".
            return setting.Contains("\\") 
                ? setting 
                : appSettings.GetSetting("TempFolder") + setting ;
        }

        /// <summary>
        ///     Gets the value of the ContentTeam CPT from the appconfig for manipulation
        /// </summary>
        public static string GetContentTeamCptFilename(this IAppSettings appSettings)
        {
            var setting = appSettings.GetSetting("ContentTeamCpt");
            // Unlike the master file, this value is always prefixed with TempFolder, even when it
            // already holds a full path.
            return $"{appSettings.GetSetting("TempFolder")}{setting}";
        }

        /// <summary>
        ///     Gets the value of the Tech Enabled CPT from the appconfig for manipulation
        /// </summary>
        public static string GetTechEnabledCptFilename(this IAppSettings appSettings)
        {
            var setting = appSettings.GetSetting("TechEnabledCpt");
            // Always prefixed with TempFolder, as for the content team file.
            return appSettings.GetSetting("TempFolder") + setting;
        }
    }
}
