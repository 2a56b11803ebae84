/*
 * Holds the remote server's address, its database connection settings and two further port
 * numbers, all as strings read from configuration. InitDbServerConfig builds and returns a new
 * instance and leaves the object it is called on untouched, so a caller that drops the return
 * value is left with null properties. AppConfig calls it once and stores the result.
 */
using irisHelper;

namespace irisMemory
{
    public class DbServerConfig
    {
        private string serverIp;
        private string serverDatabasePort;
        private string serverDatabaseName;
        private string serverDatabaseUser;
        private string serverDatabasePassword;
        /// <summary>
        /// serverAppPort and listenPort are separate keys from serverDatabasePort, and none of the
        /// three ports is parsed or range-checked.
        /// </summary>
        private string serverAppPort;
        private string listenPort;
        public string ServerIp
        {
            get { return serverIp; }
            set { serverIp = value; }
        }

        public string ServerDatabasePort
        {
            get { return serverDatabasePort; }
            set { serverDatabasePort = value; }
        }

        public string ServerDatabaseName
        {
            get { return serverDatabaseName; }
            set { serverDatabaseName = value; }
        }

        public string ServerDatabaseUser
        {
            get { return serverDatabaseUser; }
            set { serverDatabaseUser = value; }
        }

        public string ServerDatabasePassword
        {
            get { return serverDatabasePassword; }
            set { serverDatabasePassword = value; }
        }

        public string ServerAppPort
        {
            get { return serverAppPort; }
            set { serverAppPort = value; }
        }

        public string ListenPort
        {
            get { return listenPort; }
            set { listenPort = value; }
        }

        /// <summary>
        /// Reads seven keys in declaration order; each property holds whatever GetAppConfig
        /// returned, with no trimming and no defaults.
        /// </summary>
        public DbServerConfig InitDbServerConfig()
        {
            DbServerConfig installationConfig = new DbServerConfig();
            installationConfig.ServerIp = ConfigHelper.GetAppConfig("serverIp");
            installationConfig.ServerDatabasePort = ConfigHelper.GetAppConfig("serverDatabasePort");
            installationConfig.ServerDatabaseName = ConfigHelper.GetAppConfig("serverDatabaseName");
            installationConfig.ServerDatabaseUser = ConfigHelper.GetAppConfig("serverDatabaseUser");
            installationConfig.ServerDatabasePassword = ConfigHelper.GetAppConfig("serverDatabasePassword");
            installationConfig.ServerAppPort = ConfigHelper.GetAppConfig("serverAppPort");
            installationConfig.ListenPort = ConfigHelper.GetAppConfig("listenPort");
            return installationConfig;
        }
    }
}
