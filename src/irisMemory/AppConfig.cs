/*
 * Builds one process-wide settings object on first request and returns that same instance on every
 * later call. The private constructor reads five integer settings through
 * ConfigHelper.GetAppConfig, then builds the server database, local database and permission
 * groups, and each of those reads its own keys in turn. Nothing here reloads values, so
 * GetInstance keeps returning what was read the first time unless a caller sets the properties.
 */
using System;
using irisHelper;

namespace irisMemory
{
    public class AppConfig
    {
        /// <summary>
        /// Holds the single instance; it stays null until the first GetInstance call creates it.
        /// </summary>
        static AppConfig _appConfig = null;

        private int tempType;
        private int showTimeFailure;

        private int rejectTimeOut;

        private int showTimeSuccess;

        private int language;
        private DbServerConfig dbServerConfig;
        private DbLocalConfig dbLocalConfig;
        private AuthConfig authConfig;

        /// <summary>
        /// 识别失败后回显停留时间
        /// </summary>
        public int ShowTimeFailure
        {
            get { return showTimeFailure; }
            set { showTimeFailure = value; }
        }

        public DbServerConfig DbServerConfig
        {
            get { return dbServerConfig; }
            set { dbServerConfig = value; }
        }

        public DbLocalConfig DbLocalConfig
        {
            get { return dbLocalConfig; }
            set { dbLocalConfig = value; }
        }

        public AuthConfig AuthConfig
        {
            get { return authConfig; }
            set { authConfig = value; }
        }

        /// <summary>
        /// 拒绝时间
        /// </summary>
        public int RejectTimeOut
        {
            get { return rejectTimeOut; }
            set { rejectTimeOut = value; }
        }

        /// <summary>
        /// 识别成功回显时间
        /// </summary>
        public int ShowTimeSuccess
        {
            get { return showTimeSuccess; }
            set { showTimeSuccess = value; }
        }

        public int Language
        {
            get { return language; }
            set { language = value; }
        }

        public int TempType
        {
            get { return tempType; }
            set { tempType = value; }
        }

        private AppConfig()
        {
            // Convert.ToInt32 turns a null value into 0 and throws FormatException for text that
            // is not an integer, so one malformed entry makes the first GetInstance call throw.
            ShowTimeFailure = Convert.ToInt32(ConfigHelper.GetAppConfig("showTimeFailure"));
            RejectTimeOut = Convert.ToInt32(ConfigHelper.GetAppConfig("rejectTimeOut"));
            ShowTimeSuccess = Convert.ToInt32(ConfigHelper.GetAppConfig("showTimeSuccess"));
            Language = Convert.ToInt32(ConfigHelper.GetAppConfig("language"));
            tempType = Convert.ToInt32(ConfigHelper.GetAppConfig("tempType"));
            // InitDbServerConfig ignores the object it is called on and returns a new one filled
            // from configuration, and InitDbLocalConfig below works the same way.
            this.DbServerConfig = new DbServerConfig().InitDbServerConfig();
            this.DbLocalConfig = new DbLocalConfig().InitDbLocalConfig();
            this.AuthConfig = new AuthConfig();
        }

        public static AppConfig GetInstance()
        {
            if (_appConfig == null)
                _appConfig = new AppConfig();
            return _appConfig;
        }
    }
}
