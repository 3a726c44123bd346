using System.Configuration;

namespace Snippets.Properties
{
    #region Settings

    /// <summary>
    /// The program's stored user settings
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        #region Fields

        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        #endregion

        #region Properties

        /// <summary>
        /// The settings shared by the whole program
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Select syntax setting
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SelectSyntax
        {
            get { return (bool)this["SelectSyntax"]; }
            set { this["SelectSyntax"] = value; }
        }

        /// <summary>
        /// Show tool tips setting
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowToolTips
        {
            get { return (bool)this["ShowToolTips"]; }
            set { this["ShowToolTips"] = value; }
        }

        #endregion
    }

    #endregion
}
