/*
 * Opens configuration files and registers database provider factories. GetConfigFile chooses
 * between the web configuration and the executable configuration of the running application, and
 * the two Open methods load a configuration file from a given path. Providers listed in an XML
 * file are merged into the system.data section read in memory. The two machine.config methods edit
 * the runtime's machine.config on disk, for both the 32-bit and the 64-bit framework folders.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web.Configuration;
using System.Xml.Linq;
using RENLEREN.Logging;

namespace RENLEREN.Common.Helpers
{
    public class Configuration
    {

        #region Métodos Estáticos

        /// <summary>
        /// The file's folder is mapped as the virtual root, with the file's name as its
        /// configuration file, so a web configuration can be opened from any folder under any file
        /// name.
        /// </summary>
        public static System.Configuration.Configuration OpenWebConfigFile(string configPath)
        {
            FileInfo file = new FileInfo(configPath);

            VirtualDirectoryMapping vdm = new VirtualDirectoryMapping(file.DirectoryName, true, file.Name);
            WebConfigurationFileMap fileMap = new WebConfigurationFileMap();

            fileMap.VirtualDirectories.Add("/", vdm);

            try
            {
                return WebConfigurationManager.OpenMappedWebConfiguration(fileMap, "/");
            }
            catch (ArgumentOutOfRangeException)
            {
                // When the plain open throws ArgumentOutOfRangeException, it is retried with the
                // site name from Ambiente.IISAppName.
                return WebConfigurationManager.OpenMappedWebConfiguration(fileMap, "/", Common.Ambiente.IISAppName);
            }
        }

        public static System.Configuration.Configuration OpenAppConfigFile(string configPath)
        {
            string filename;

            // OpenExeConfiguration(string) opens the given path with .config appended, so a path
            // that already ends in .config, in any letter case, is first cut before its last dot.
            if (configPath.ToLower().EndsWith(".config"))
            {
                filename = configPath.SubstringBeforeLast(".");
            }
            else
            {
                filename = configPath;
            }

            return ConfigurationManager.OpenExeConfiguration(filename);
        }

        public static System.Configuration.Configuration GetConfigFile()
        {
            if (Ambiente.IsAspNetApp)
            {
                // A web application's Web.Config is expected in the parent folder of the bin
                // directory.
                return OpenWebConfigFile(Path.Combine(Ambiente.BinDirectory.FullName, "..", "Web.Config"));
            }
            else
            {
                return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
        }

        public static void RegisterDbProviderFactoriesInLocalConfig()
        {
            RegisterDbProviderFactoriesInLocalConfig(Path.Combine(Ambiente.AppDirectory, "DbProviders.xml"));
        }

        public static void RegisterDbProviderFactoriesInLocalConfig(string dbProvidersFileName)
        {
            if (!File.Exists(dbProvidersFileName))
            {
                LogManager.Current.AddEntry(LogEntryType.Debug, String.Format("Não foi possível registrar os DB Providers - Arquivo {0} não encontrado", dbProvidersFileName ));
                return;
            }

            DataSet dsDbProviders = new DataSet();

            // An XML file with no "add" element yields no "add" table, and there is nothing to
            // register.
            dsDbProviders.ReadXml(dbProvidersFileName, XmlReadMode.Auto);

            if (dsDbProviders.Tables["add"] == null)
            {
                return;
            }

            foreach (DataRow drAdd in dsDbProviders.Tables["add"].Rows)
            {
                // Each add row needs overwrite, name, invariant, description and type values. The
                // overwrite text goes through Convert.ToBoolean, so it must read true or false.
                bool overwrite     = Convert.ToBoolean(drAdd["overwrite"]);
                string name        = drAdd["name"].ToString();
                string invariant   = drAdd["invariant"].ToString();
                string description = drAdd["description"].ToString();
                string type        = drAdd["type"].ToString();

                // A row that still breaks a constraint of the provider table throws
                // ConstraintException, which is swallowed so the remaining rows are still
                // processed.
                try
                {

                    // The section is read as a DataSet whose first table lists the providers.
                    // Changes here go to that in-memory section and are not saved to any file.
                    DataSet dsSystemData = ConfigurationManager.GetSection("system.data") as DataSet;

                    if (dsSystemData != null && dsSystemData.Tables.Count > 0)
                    {
                        DataTable dtDbProvider = dsSystemData.Tables[0];
                        bool isDuplicated = false;

                        // O laço a seguir procura o Provider pelo nome
                        DataRow drToRemove = null;
                        // For example, an entry with overwrite true whose invariant already exists
                        // replaces that row, the same entry with overwrite false is skipped, and
                        // an entry matching nothing is appended.
                        for (int i = 0; i < dtDbProvider.Rows.Count; i++)
                        {
                            DataRow dr = dtDbProvider.Rows[i];

                            // Providers are matched by name or invariant, which the section keeps
                            // unique; with overwrite the existing row is replaced, otherwise it
                            // is kept and the new one is skipped.
                            if (dr["name"].ToString() == name || dr["invariantname"].ToString() == invariant)
                            {
                                if (overwrite)
                                {
                                    drToRemove = dr;
                                    break;
                                }

                                isDuplicated = true;
                                break;
                            }
                        }

                        if (drToRemove != null)
                        {
                            dtDbProvider.Rows.Remove(drToRemove);
                        }

                        if (!isDuplicated)
                        {
                            // The values go in the table's column order: name, description,
                            // invariant, type.
                            dtDbProvider.Rows.Add(new object[] { name, description, invariant, type });
                        }
                    }

                }
                catch (ConstraintException )
                {
                    //Provider já registrado
                }

            }

        }

        /// <summary>
        /// Sets the enabled attribute of runtime/loadFromRemoteSources in machine.config, creating
        /// that element if needed, and rewrites each file on disk.
        /// </summary>
        public static void SetLoadFromRemoteSources(bool enabled)
        {
            List<string> arquivos = new List<string>();

            string arquivoConfig = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), @"Config\machine.config");

            // The folder of the running runtime decides the other path: a path that contains
            // Framework64 also yields the Framework path, and otherwise Framework is turned into
            // Framework64.
            if (arquivoConfig.Contains("Framework64"))
            {
                arquivos.Add(arquivoConfig);
                arquivos.Add(arquivoConfig.Replace("Framework64", "Framework"));
            }
            else
            {
                arquivos.Add(arquivoConfig);
                arquivos.Add(arquivoConfig.Replace("Framework", "Framework64"));
            }


            foreach (string filePath in arquivos)
            {      
                // A runtime folder that is not installed, such as Framework64 on a 32-bit
                // machine, is skipped.
                if (!File.Exists(filePath))
                {
                    continue;
                }

                var doc = XDocument.Load(filePath);

                // A file without a configuration root throws here, and a file without a runtime
                // element is left unsaved.
                var runtime = doc.Element("configuration").Element("runtime");

                if (runtime != null)
                {
                    if (runtime.Element("loadFromRemoteSources") == null) 
                    {
                        runtime.Add(new XElement("loadFromRemoteSources"));
                    }

                    // SetAttributeValue writes the bool as the text true or false.
                    runtime.Element("loadFromRemoteSources").SetAttributeValue("enabled", enabled);
                    doc.Save(filePath);
                }
            }

        }


        /// <summary>
        /// Adds an add element for the provider under DbProviderFactories in the machine.config of
        /// both framework folders, after backing up each file that exists.
        /// </summary>
        public static void RegisterDbProvidersInMachineConfig(string name, string invariantName, string description, string type)
        {
            List<string> arquivos = new List<string>();

            string arquivoConfig = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), @"Config\machine.config");

            if (arquivoConfig.Contains("Framework64"))
            {
                arquivos.Add(arquivoConfig);
                arquivos.Add(arquivoConfig.Replace("Framework64", "Framework"));
            }
            else
            {
                arquivos.Add(arquivoConfig);
                arquivos.Add(arquivoConfig.Replace("Framework", "Framework64"));
            }

            foreach (string filePath in arquivos)
            {
                // Realiza backup com nome no formato filename.yyyyMMddHHmmss
                if (File.Exists(filePath))
                {
                    string backupFilePath = filePath + "." + DateTime.Now.ToString("yyyyMMddHHmmss");
                    // The backup name is precise only to the second and this File.Copy does not
                    // overwrite, so two runs within the same second throw IOException.
                    File.Copy(filePath, backupFilePath, false);

                    List<string> listaDeProvedores = new List<string>();
                    XDocument xdoc = XDocument.Load(filePath);
                    XElement dbProviderFactories = xdoc.Element("configuration").Element("system.data").Element("DbProviderFactories");

                    foreach (XElement dbProviderElement in dbProviderFactories.Elements("add"))
                    {
                        // Only add elements register a provider; remove and clear are passed over.
                        listaDeProvedores.Add(dbProviderElement.Attribute("invariant").Value);
                    }

                    // Presence is checked by invariant name only. A file that already lists it
                    // keeps its new backup but is not rewritten.
                    if (listaDeProvedores.Contains(invariantName))
                    {
                        continue;
                    }

                    dbProviderFactories.Add(new XElement("add",
                                            new XAttribute("name", name),
                                            new XAttribute("invariant", invariantName),
                                            new XAttribute("description", description),
                                            new XAttribute("type", type)));

                    // Sobrescreve o arquivo
                    xdoc.Save(filePath);

                }
            }


        }


        #endregion



    }
}
