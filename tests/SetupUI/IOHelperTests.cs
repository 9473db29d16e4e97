/*
 * Checks that IOHelper.CopyDirectory creates a destination that does not exist yet and copies a
 * file into it, working under a GUID-named root in the temp path that the finally block deletes
 * whether or not the copy succeeds.
 */
using System;
using System.IO;
using RENLEREN.SetupUI;
using Xunit;

namespace RENLEREN.Tests.SetupUI
{
    public class IOHelperTests
    {
        [Fact]
        public void CopyDirectory_CreatesTheDestinationAndCopiesTheFiles()
        {
            var root = Path.Combine(Path.GetTempPath(), "renleren-copy-" + Guid.NewGuid().ToString("N"));
            var source = Path.Combine(root, "origem");
            var destination = Path.Combine(root, "destino");
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "app.config"), "x");

            try
            {
                // destino does not exist before this call, so the copy must create it.
                IOHelper.CopyDirectory(source, destination);
                Assert.Equal("x", File.ReadAllText(Path.Combine(destination, "app.config")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
