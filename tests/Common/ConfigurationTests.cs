/*
 * Exercises the Configuration helper: opening a given app config and the running process's own
 * config, registering database provider factories from an XML file, and a machine.config setter on
 * a runtime that has none. Each test instance creates a GUID-named temp folder in its constructor
 * and removes it in Dispose, which xUnit calls once per test.
 */
using System;
using System.Data;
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
            // An empty exe is written beside its .config, but only the .config path is passed to
            // OpenAppConfigFile.
            File.WriteAllText(exe + ".config", "<configuration><appSettings><add key=\"Ambiente\" value=\"Teste\"/></appSettings></configuration>");
            var app = Config.OpenAppConfigFile(exe + ".config");
            Assert.Equal("Teste", app.AppSettings.Settings["Ambiente"].Value);

            // GetConfigFile is expected to point at the current AppDomain's configuration file.
            Assert.Equal(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Config.GetConfigFile().FilePath);
        }

        [Fact]
        public void DbProviders_AreRegisteredFromTheXmlFile()
        {
            var xml = Path.Combine(folder, "DbProviders.xml");
            File.WriteAllText(xml, "<DbProviderFactories>" +
                "<add overwrite=\"true\" name=\"Teste Provider\" invariant=\"RENLEREN.Test\" description=\"Teste\" type=\"System.Data.Odbc.OdbcFactory, System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\"/>" +
                "</DbProviderFactories>");

            Config.RegisterDbProviderFactoriesInLocalConfig(xml);
            // The second registration must not add another row; the Single assertion counts rows
            // holding this invariant name.
            Config.RegisterDbProviderFactoriesInLocalConfig(xml);

            // The running process's system.data section holds the provider once.
            var section = (DataSet)System.Configuration.ConfigurationManager.GetSection("system.data");
            // The invariant name is read from the third column of each row in the first table.
            Assert.Single(section.Tables[0].Rows.Cast<DataRow>(), r => (string)r[2] == "RENLEREN.Test");

            // A path with no file behind it must not throw; the test only needs the call to
            // return.
            Config.RegisterDbProviderFactoriesInLocalConfig(Path.Combine(folder, "none.xml"));
        }

        [Fact]
        public void SetLoadFromRemoteSources_SkipsARuntimeWithoutMachineConfig()
        {
            var machineConfig = Path.Combine(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory(), @"Config\machine.config");
            // The setter below runs only where the runtime directory holds no
            // Config\machine.config, so the test just checks that the call completes.
            Assert.False(File.Exists(machineConfig), "this test must not change a machine.config");

            Config.SetLoadFromRemoteSources(true);
        }
    }
}
