using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using RENLEREN.Common;
using Xunit;
using Config = RENLEREN.Common.Helpers.Configuration;

namespace RENLEREN.Tests.Common
{
    public class ConfigurationTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "renleren-config-" + Guid.NewGuid().ToString("N"));

        public ConfigurationTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            FileHelper.TryDeleteDir(folder);
        }

        [Fact]
        public void ConfigFiles_AreOpened()
        {
            var exe = Path.Combine(folder, "app.exe");
            File.WriteAllText(exe, "");
            File.WriteAllText(exe + ".config", "<configuration><appSettings><add key=\"Ambiente\" value=\"Teste\"/></appSettings></configuration>");
            var app = Config.OpenAppConfigFile(exe + ".config");
            Assert.Equal("Teste", app.AppSettings.Settings["Ambiente"].Value);

            // Opening a web configuration makes Mono's System.Web take over this domain's
            // configuration, so it is done in a domain of its own. Mono answers a mapped "/" with
            // the machine level, so only the opening itself is checked there.
            var web = Path.Combine(folder, "Web.config");
            File.WriteAllText(web, "<configuration/>");
            var domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("web", web);
                domain.DoCallBack(OpenWebConfig);
                Assert.True((bool)domain.GetData("opened"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }

            Assert.Equal(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Config.GetConfigFile().FilePath);
        }

        private static void OpenWebConfig()
        {
            var domain = AppDomain.CurrentDomain;
            domain.SetData("opened", Config.OpenWebConfigFile((string)domain.GetData("web")) != null);
        }

        [Fact]
        public void DbProviders_AreRegisteredFromTheXmlFile()
        {
            var xml = Path.Combine(folder, "DbProviders.xml");
            File.WriteAllText(xml, "<DbProviderFactories>" +
                "<add overwrite=\"true\" name=\"Teste Provider\" invariant=\"RENLEREN.Test\" description=\"Teste\" type=\"System.Data.Odbc.OdbcFactory, System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\"/>" +
                "</DbProviderFactories>");

            Config.RegisterDbProviderFactoriesInLocalConfig(xml);
            Config.RegisterDbProviderFactoriesInLocalConfig(xml);

            var rows = DbProviderFactories.GetFactoryClasses().Rows.Cast<DataRow>().Where(r => (string)r["InvariantName"] == "RENLEREN.Test");
            Assert.Single(rows);
            Assert.IsType<System.Data.Odbc.OdbcFactory>(DbProviderFactories.GetFactory("RENLEREN.Test"));

            Config.RegisterDbProviderFactoriesInLocalConfig(Path.Combine(folder, "none.xml"));
        }
    }
}
