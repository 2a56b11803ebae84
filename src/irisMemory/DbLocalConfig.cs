/*
 * Holds the local database name, port, user and password as plain strings read from configuration.
 * InitDbLocalConfig fills a new instance rather than the one it is called on, so a caller has to
 * keep its return value, which AppConfig does.
 */
using irisHelper;

namespace irisMemory
{
    public class DbLocalConfig
    {
        /// <summary>
        /// Unlike DbServerConfig there is no host field; the port stays text and is not checked.
        /// </summary>
        private string localDatabaseName;
        private string localDatabasePort;
        private string localDatabaseUser;
        private string localDatabasePassword;
        public string LocalDatabaseName
        {
            get { return localDatabaseName; }
            set { localDatabaseName = value; }
        }

        public string LocalDatabasePort
        {
            get { return localDatabasePort; }
            set { localDatabasePort = value; }
        }

        public string LocalDatabaseUser
        {
            get { return localDatabaseUser; }
            set { localDatabaseUser = value; }
        }

        public string LocalDatabasePassword
        {
            get { return localDatabasePassword; }
            set { localDatabasePassword = value; }
        }

        public DbLocalConfig InitDbLocalConfig()
        {
            DbLocalConfig installationConfig = new DbLocalConfig();
           installationConfig.LocalDatabaseName = ConfigHelper.GetAppConfig("localDatabaseName");
            installationConfig.LocalDatabasePort = ConfigHelper.GetAppConfig("localDatabasePort");
            installationConfig.LocalDatabaseUser = ConfigHelper.GetAppConfig("localDatabaseUser");
            installationConfig.LocalDatabasePassword = ConfigHelper.GetAppConfig("localDatabasePassword");
            return installationConfig;
        }


    }
}
