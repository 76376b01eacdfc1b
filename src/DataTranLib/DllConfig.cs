/*
 * Reads appSettings from a config file named after the calling assembly's path plus ".config",
 * opening it afresh on every access.
 */
using System.Configuration;
using System.Reflection;

namespace DataTranLib
{
    internal class DllConfig
    {
        public static KeyValueConfigurationCollection AppSettings
        {
            get
            {
                // A library loaded from C:\app\X.dll maps to C:\app\X.dll.config.
                string appCfgPath = string.Format("{0}.config", Assembly.GetCallingAssembly().Location);
                var map = new ExeConfigurationFileMap { ExeConfigFilename = appCfgPath };
                var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                return config.AppSettings.Settings;
            }
        }
    }
}
