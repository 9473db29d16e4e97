/*
 * Drives FtpHelper against live FTP servers on loopback: one on Port, and one on DosPort whose
 * listings, per the test name, are in the Windows style; both ports come from environment
 * variables with defaults. Each instance uses a timestamped remote folder and a GUID-named local
 * temp folder, and Dispose deletes both, the remote one through the helper. Most operations return
 * a result whose Status, Message and ToString prefix (SUCESSO: or ERRO: ) the tests check, while
 * Upload to an unreachable host throws instead.
 */
using System;
using System.IO;
using System.Linq;
using RENLEREN.Common;
using RENLEREN.Common.Results;
using Xunit;

namespace RENLEREN.Tests.Common
{
    /// <summary>
    /// Runs against the FTP server that test.sh starts on loopback (RENLEREN_FTP_PORT, user
    /// renleren, password secret).
    /// </summary>
    public class FtpHelperTests : IDisposable
    {
        /// <summary>
        /// Default ports are 2121 and 2122 when the variables are unset.
        /// </summary>
        private static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("RENLEREN_FTP_PORT") ?? "2121");
        private static readonly int DosPort = int.Parse(Environment.GetEnvironmentVariable("RENLEREN_FTP_DOS_PORT") ?? "2122");
        // Names holding month abbreviations ("jan", "mar") must come back whole from the listing.
        private readonly string remote = "janela" + DateTime.Now.Ticks;
        private readonly string local = Path.Combine(Path.GetTempPath(), "renleren-ftp-" + Guid.NewGuid().ToString("N"));
        private readonly FtpHelper ftp = new FtpHelper("127.0.0.1", Port, "renleren", "secret");

        public FtpHelperTests()
        {
            Directory.CreateDirectory(local);
        }

        public void Dispose()
        {
            // Runs even when a test has already removed the folder; the returned result is
            // ignored.
            ftp.DeleteDirectory(remote);
            FileHelper.TryDeleteDir(local);
        }

        [Fact]
        public void FilesAndFolders_AreManagedOnTheServer()
        {
            // true also creates the intermediate docs folder along with old.
            var created = ftp.CreateDirectory(remote + "/docs/old", true);
            Assert.Equal(ResultStatus.Sucess, created.Status);
            Assert.StartsWith("SUCESSO: ", created.ToString());
            Assert.True(ftp.DirectoryExists(remote + "/docs"));
            Assert.False(ftp.DirectoryExists(remote + "/missing"));
            Assert.Equal(ResultStatus.Sucess, ftp.CreateDirectory(remote + "/other").Status);
            var summary = Path.Combine(local, "summary.csv");
            File.WriteAllText(summary, "a;b");
            // Upload takes a local file and a remote folder, and the remote file keeps the local
            // file's name.
            ftp.Upload(summary, remote + "/other");
            Assert.Equal("summary.csv", ftp.GetFiles(remote + "/other").Single().Name);

            // A space in the name and an accented character in the content check that both survive
            // upload and download.
            var file = Path.Combine(local, "nota fiscal.txt");
            File.WriteAllText(file, "conteúdo");
            ftp.Upload(file, remote + "/docs");
            Assert.True(ftp.FileExists(remote + "/docs/nota fiscal.txt"));
            Assert.False(ftp.FileExists(remote + "/docs/none.txt"));

            var children = ftp.GetChildrens(remote + "/docs");
            Assert.Equal(new[] { "nota fiscal.txt", "old" }, children.Select(x => x.Name).OrderBy(x => x));
            Assert.Equal("nota fiscal.txt", ftp.GetFiles(remote + "/docs").Single().Name);
            Assert.Equal("old", ftp.GetFolders(remote + "/docs").Single().Name);
            // Without a path the listings cover the server root, where the test folder appears as
            // a directory and never as a file.
            Assert.Contains(ftp.GetFilesDetailed(), x => x.Name == remote && x.IsDirectory);
            Assert.Contains(ftp.GetFolders(), x => x.Name == remote);
            Assert.DoesNotContain(ftp.GetFiles(), x => x.Name == remote);

            var copy = Path.Combine(local, "down", "copia.txt");
            ftp.Download(remote + "/docs/nota fiscal.txt", copy);
            Assert.Equal("conteúdo", File.ReadAllText(copy));

            // A bare local name is written to the current directory.
            var current = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(local);
                ftp.Download(remote + "/docs/nota fiscal.txt", "solta.txt");
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
            Assert.Equal("conteúdo", File.ReadAllText(Path.Combine(local, "solta.txt")));

            // Rename takes slash-rooted paths, unlike the relative ones used elsewhere, and moves
            // the file into another folder.
            var renamed = ftp.Rename("/" + remote + "/docs/nota fiscal.txt", "/" + remote + "/other/nota.txt");
            Assert.Equal(ResultStatus.Sucess, renamed.Status);
            Assert.True(ftp.FileExists(remote + "/other/nota.txt"));
            Assert.False(ftp.FileExists(remote + "/docs/nota fiscal.txt"));

            // A source that does not exist gives a result whose message says it was not found.
            var missing = ftp.Rename("/" + remote + "/none.txt", "/" + remote + "/x.txt");
            Assert.Contains("não encontrado", missing.Message);

            Assert.Equal(ResultStatus.Sucess, ftp.DeleteFile(remote + "/other/nota.txt").Status);
            // Deleting the same file again is reported as Failed in the result rather than thrown.
            var failed = ftp.DeleteFile(remote + "/other/nota.txt");
            Assert.Equal(ResultStatus.Failed, failed.Status);
            Assert.StartsWith("ERRO: ", failed.ToString());

            // The folder still holds docs/old and other/summary.csv, so DeleteDirectory has to
            // remove a tree that is not empty.
            Assert.Equal(ResultStatus.Sucess, ftp.DeleteDirectory(remote).Status);
            Assert.False(ftp.DirectoryExists(remote));
        }

        [Fact]
        public void WindowsListing_TellsFoldersFromFiles()
        {
            // The same folder and file checks run against the server on DosPort, where folders and
            // files must be told apart from a different listing format.
            var windows = new FtpHelper("127.0.0.1", DosPort, "renleren", "secret");
            windows.CreateDirectory(remote + "/old", true);
            var file = Path.Combine(local, "nota.txt");
            File.WriteAllText(file, "a");
            windows.Upload(file, remote);

            Assert.Equal("nota.txt", windows.GetFiles(remote).Single().Name);
            Assert.Equal("old", windows.GetFolders(remote).Single().Name);

            windows.DeleteFile(remote + "/nota.txt");
            windows.DeleteDirectory(remote + "/old");
        }

        [Fact]
        public void TestConnection_TellsGoodFromWrongCredentials()
        {
            Assert.Equal(ResultStatus.Sucess, ftp.TestConnection().Status);

            // With a wrong password the result is Failed, keeps the exception, and its ToString is
            // ERRO: followed by the message.
            var wrong = new FtpHelper("127.0.0.1", Port, "renleren", "wrong").TestConnection();
            Assert.Equal(ResultStatus.Failed, wrong.Status);
            Assert.NotNull(wrong.Exception);
            Assert.Equal("ERRO: " + wrong.Message, wrong.ToString());

            // Other operations with bad credentials also return Failed with their own message
            // instead of throwing.
            var denied = new FtpHelper("127.0.0.1", Port, "renleren", "wrong").CreateDirectory(remote);
            Assert.Equal(ResultStatus.Failed, denied.Status);
            Assert.StartsWith("Ocorreu um erro ao tentar criar um diretório no FTP ", denied.Message);
        }

        [Fact]
        public void Upload_ToAMissingServer_ThrowsWithItsMessage()
        {
            var file = Path.Combine(local, "a.txt");
            File.WriteAllText(file, "a");
            // Nothing is expected to listen on loopback port 1, so Upload throws a plain Exception
            // carrying its own message.
            var ex = Assert.Throws<Exception>(() => new FtpHelper("127.0.0.1", 1, "u", "p").Upload(file, "x"));
            Assert.StartsWith("Ocorreu um erro ao tentar fazer o Upload", ex.Message);
        }
    }
}
