using System.Net;
using RalveLia.Resources;
using Xunit;

namespace RalveLia.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void ConfigurationsRoundTripThroughSettingsFile()
        {
            CommunicationConfiguration oldCommunication = new CommunicationConfiguration();
            WSDLConfiguration oldWsdl = new WSDLConfiguration();
            SoapRequestConfiguration oldRequest = new SoapRequestConfiguration();
            string logFile = Settings.Default.logFile;
            try
            {
                CommunicationConfiguration communication = new CommunicationConfiguration();
                communication.ProxySettings = ProxySettings.Custom;
                communication.ProxyAddress = "proxy.test";
                communication.ProxyPort = 3128;
                communication.IsUseProxyServerAuthenticationCredentials = true;
                communication.NetworkCredential = new NetworkCredential("pu", "pp", "pd");
                communication.AuthenticationType = AuthenticationType.NTLM;
                communication.TimeoutSeconds = 42;
                communication.SaveDataToSettingsFile();

                WSDLConfiguration wsdl = new WSDLConfiguration();
                wsdl.IsUsePlatformAuthentication = true;
                wsdl.IsUseSameConfigurationForRequests = true;
                wsdl.NetworkCredential = new NetworkCredential("wu", "wp");
                wsdl.SaveDataToSettingsFile();

                SoapRequestConfiguration request = new SoapRequestConfiguration();
                request.NetworkCredential = new NetworkCredential("su", "sp", "sd");
                request.AuthenticationType = AuthenticationType.NTLM;
                request.SaveDataToSettingsFile();

                // Reload reads the saved file back, so the new instances see what was written.
                Settings.Default.Reload();
                communication = new CommunicationConfiguration();
                Assert.Equal(ProxySettings.Custom, communication.ProxySettings);
                Assert.Equal("proxy.test:3128", communication.ProxyAddress + ":" + communication.ProxyPort);
                Assert.True(communication.IsUseProxyServerAuthenticationCredentials);
                Assert.Equal("pu pp pd", Join(communication.NetworkCredential));
                Assert.Equal(AuthenticationType.NTLM, communication.AuthenticationType);
                Assert.Equal(42000, communication.TimeoutMilliSeconds);

                wsdl = new WSDLConfiguration();
                Assert.True(wsdl.IsUsePlatformAuthentication && wsdl.IsUseSameConfigurationForRequests);
                Assert.Equal("wu wp ", Join(wsdl.NetworkCredential));

                request = new SoapRequestConfiguration();
                Assert.Equal("su sp sd", Join(request.NetworkCredential));
                Assert.Equal(AuthenticationType.NTLM, request.AuthenticationType);

                // Saving keeps the settings that were not changed.
                Assert.Equal(logFile, Settings.Default.logFile);
            }
            finally
            {
                oldCommunication.SaveDataToSettingsFile();
                oldWsdl.SaveDataToSettingsFile();
                oldRequest.SaveDataToSettingsFile();
            }
        }

        [Fact]
        public void ValidateReportsEachMissingField()
        {
            using (ConnectionSettings connectionSettings = new ConnectionSettings())
            {
                ConnectionSettingsController controller = connectionSettings.Controller;
                controller.Password = "p";
                Assert.False(controller.Validate());
                Assert.Equal(Strings.msgInvalidUserName, controller.ValidationError);

                controller.UserName = "u";
                controller.Password = "";
                Assert.False(controller.Validate());
                Assert.Equal(Strings.msgEnterPassword, controller.ValidationError);

                controller.Password = "p";
                controller.AuthenticationType = AuthenticationType.NTLM;
                Assert.False(controller.Validate());
                Assert.Equal(Strings.msgInvalidDomain, controller.ValidationError);

                controller.UserName = "";
                controller.Enabled = false;
                Assert.True(controller.Validate());
            }
        }

        [Fact]
        public void OnlyLockGuiTrueLocksTheGui()
        {
            CommandLineParameters locked = new CommandLineParameters();
            locked.ParseParametersString(new[] { "--lock-gui", "true" });
            Assert.True(locked.IsLockGui);

            CommandLineParameters unlocked = new CommandLineParameters();
            unlocked.ParseParametersString(new[] { "--wsdl", "service.wsdl" });
            Assert.False(unlocked.IsLockGui);
        }

        private static string Join(NetworkCredential networkCredential)
        {
            return networkCredential.UserName + " " + networkCredential.Password + " " + networkCredential.Domain;
        }
    }
}
