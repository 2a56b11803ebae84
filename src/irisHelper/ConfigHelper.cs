using System.Configuration;

namespace irisHelper
{
    /// <summary>
    /// Reads settings from the appSettings of the running application's config file.
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// Returns the value stored under key, or null when the key is missing.
        /// </summary>
        public static string GetAppConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
