using System.Configuration;

namespace MiriNix.Properties
{
    /// <summary>
    /// Read from MiriNix.exe.config (App.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The most rows copied from a table; 0 sets no cap of its own.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("0")]
        public int nDataNumber
        {
            get { return (int)this["nDataNumber"]; }
        }
    }
}
