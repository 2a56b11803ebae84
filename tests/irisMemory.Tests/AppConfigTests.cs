/*
 * Writes a fixed set of appSettings into the test host's own config file, reloads that section and
 * checks that AppConfig.GetInstance maps each key onto its property. Keys that are left out must
 * give the type's default: 0, null or false. The boolean switches turn on only for the lowercase
 * "true", so the "True" values written here must read as false.
 */
using System.Configuration;
using irisMemory;
using Xunit;

namespace irisMemory.Tests
{
    public class AppConfigTests
    {
        [Fact]
        public void ReadsTheSettingsOfTheApplicationConfig()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Clearing first keeps keys already in the file or left by an earlier run from giving
            // values to the settings the left-out checks expect to be missing.
            config.AppSettings.Settings.Clear();
            config.AppSettings.Settings.Add("showTimeFailure", "3");
            config.AppSettings.Settings.Add("rejectTimeOut", "10");
            config.AppSettings.Settings.Add("serverIp", "127.0.0.1");
            config.AppSettings.Settings.Add("serverDatabaseName", "iris");
            config.AppSettings.Settings.Add("localDatabasePort", "3307");
            config.AppSettings.Settings.Add("destIp", "127.0.0.1");
            config.AppSettings.Settings.Add("serialPort", "COM3");
            config.AppSettings.Settings.Add("correction", "0.5");
            config.AppSettings.Settings.Add("doorSystemEnable", "true");
            config.AppSettings.Settings.Add("printEnable", "True");
            config.AppSettings.Settings.Add("checkTemp", "true");
            config.AppSettings.Settings.Add("needPermisson", "True");
            config.Save();
            // ConfigurationManager caches the section, so without this refresh the values just
            // saved would not be seen.
            ConfigurationManager.RefreshSection("appSettings");

            AppConfig appConfig = AppConfig.GetInstance();

            Assert.Equal(3, appConfig.ShowTimeFailure);
            Assert.Equal(10, appConfig.RejectTimeOut);
            Assert.Equal("127.0.0.1", appConfig.DbServerConfig.ServerIp);
            Assert.Equal("iris", appConfig.DbServerConfig.ServerDatabaseName);
            // The port is kept as the string "3307", not parsed into a number.
            Assert.Equal("3307", appConfig.DbLocalConfig.LocalDatabasePort);
            Assert.Equal("127.0.0.1", appConfig.AuthConfig.PrintDt.DestIp);
            Assert.Equal("COM3", appConfig.AuthConfig.DoorDt.SerialPort);
            // 0.5 is exact in float, so a plain equality check holds.
            Assert.Equal(0.5f, appConfig.AuthConfig.TempDt.Correction);

            // Keys left out
            Assert.Equal(0, appConfig.ShowTimeSuccess);
            Assert.Null(appConfig.DbServerConfig.ServerDatabasePort);
            Assert.Null(appConfig.DbLocalConfig.LocalDatabaseName);
            Assert.Equal(0f, appConfig.AuthConfig.TempDt.Tnor);
            Assert.False(appConfig.AuthConfig.HasWorkAuthority);

            // Only the exact "true" turns a switch on
            Assert.True(appConfig.AuthConfig.HasOpenDoorAuthority);
            // printEnable was written as "True", so print authority stays off.
            Assert.False(appConfig.AuthConfig.HasPrintAuthority);
            Assert.True(appConfig.AuthConfig.DoorDt.CheckTemp);
            Assert.False(appConfig.AuthConfig.DoorDt.NeedPermisson);
        }
    }
}
