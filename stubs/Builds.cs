// Stand-in: the download provider's catalogue of builds, read from builds.csv beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENLEREN.SetupUI.WS.DownloadProvider;

namespace RENLEREN.Stubs
{
    internal class Build
    {
        public ProductVersionInfo Info { get; set; }

        public int Stage { get; set; }

        /// <summary>
        /// The builds at or above the stage, one a line of builds.csv; # starts a comment.
        /// </summary>
        public static List<Build> Load(int initialStage)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "builds.csv");

            return File.ReadAllLines(file)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split(','))
                .Select(cells => new Build
                {
                    Info = new ProductVersionInfo
                    {
                        ProductId = int.Parse(cells[0]),
                        Version = cells[1].Trim(),
                        VersionId = int.Parse(cells[2]),
                        UseLegacyInstaller = bool.Parse(cells[4]),
                    },
                    Stage = int.Parse(cells[3]),
                })
                .Where(build => build.Stage >= initialStage)
                .ToList();
        }
    }
}
