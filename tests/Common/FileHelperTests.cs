/*
 * Tests FileHelper's save, read, delete and folder calls, its text decoding, file-name
 * normalization and uniqueness, size formatting and hashing, plus StringHelper's alien-character
 * scan. Each test instance gets its own GUID-named folder under the temp path, which the tests
 * create as needed and Dispose removes with TryDeleteDir. The first test is one sequence whose
 * later steps reuse files and folders written by earlier ones, so its steps cannot be reordered
 * freely.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using RENLEREN.Common;
using Xunit;

namespace RENLEREN.Tests.Common
{
    public class FileHelperTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "renleren-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            FileHelper.TryDeleteDir(folder);
        }

        [Fact]
        public void Files_AreSavedReadAndDeleted()
        {
            var nested = Path.Combine(folder, "a", "b", "data.bin");
            // SaveFile creates the missing a and b folders before writing the bytes.
            FileHelper.SaveFile(nested, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(nested));

            // With overwrite false the first save succeeds, a second save to the same name throws
            // IOException and leaves the byte 9 in place; with true it is replaced by 7.
            var saved = FileHelper.SaveFile(Path.Combine(folder, "a"), "data.bin", new byte[] { 9 }, false);
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(saved));
            Assert.Throws<IOException>(() => FileHelper.SaveFile(Path.Combine(folder, "a"), "data.bin", new byte[] { 8 }, false));
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(saved));
            FileHelper.SaveFile(Path.Combine(folder, "a"), "data.bin", new byte[] { 7 }, true);
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(saved));

            // A bare file name is saved in the current directory.
            var current = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so it is put back in finally even when
            // SaveFile throws.
            try
            {
                Directory.SetCurrentDirectory(Path.Combine(folder, "a"));
                FileHelper.SaveFile("solto.bin", new byte[] { 5 });
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
            Assert.Equal(new byte[] { 5 }, File.ReadAllBytes(Path.Combine(folder, "a", "solto.bin")));

            var text = Path.Combine(folder, "texto.txt");
            // Text with non-ASCII characters is written and read back; the result carries both the
            // text (Conteudo) and a FileInfo for the file (Arquivo).
            FileHelper.SaveStringFile(text, "Configuração");
            var read = FileHelper.ReadTextFile(text);
            Assert.Equal("Configuração", read.Conteudo);
            Assert.Equal("texto.txt", read.Arquivo.Name);

            // Rewritten as UTF-16; ReadTextFile must return the same text with or without the
            // encoding given.
            File.WriteAllText(text, "Olá", Encoding.Unicode);
            Assert.Equal("Olá", FileHelper.ReadTextFile(text).Conteudo);
            Assert.Equal("Olá", FileHelper.ReadTextFile(text, Encoding.Unicode).Conteudo);
            Assert.Equal("linha", FileHelper.ReadTextFile(Encoding.UTF8.GetBytes("linha"), "x.txt").Conteudo);

            // Decoding from base64 writes no file: the FileInfo it returns names a path that does
            // not exist.
            var fromBase64 = FileHelper.ReadTextFileFromBase64(Convert.ToBase64String(Encoding.UTF8.GetBytes("base64 ok")), "b.txt");
            Assert.Equal("base64 ok", fromBase64.Conteudo);
            Assert.False(File.Exists(fromBase64.Arquivo.FullName));

            FileHelper.TryDeleteFile(text);
            // Deleting a second time checks that a file already gone does not throw.
            FileHelper.TryDeleteFile(text);
            Assert.False(File.Exists(text));

            var created = Path.Combine(folder, "novo", "sub");
            // Passing true creates both levels, novo and sub, in one call.
            FileHelper.TryCreateDir(created, true);
            Assert.True(Directory.Exists(created));

            FileHelper.TryDeleteDir(Path.Combine(folder, "a"));
            Assert.False(Directory.Exists(Path.Combine(folder, "a")));
        }

        [Fact]
        public void ReadTextFile_ReadsAgainWhenTheTextHasAlienCharacters()
        {
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "latin1.txt");
            // 0xE7 followed by 0x42 is not a valid UTF-8 sequence, so a UTF-8 decode puts a
            // replacement character in the middle.
            File.WriteAllBytes(file, new byte[] { 0x41, 0xE7, 0x42 });

            // Both reads decode as UTF-8 here, so the replacement character stays.
            Assert.Equal(Encoding.Default.GetString(new byte[] { 0x41, 0xE7, 0x42 }), FileHelper.ReadTextFile(file).Conteudo);
            // Letters, CR and LF are skipped, while the replacement character and the control
            // character U+0001 are returned in order of appearance.
            Assert.Equal("\uFFFD\u0001", StringHelper.SeekAlienCharacters("a\uFFFD\r\n\u0001"));
        }

        [Fact]
        public void Names_AreNormalizedMadeUniqueAndClassified()
        {
            // 'con.txt' gains a leading underscore, while the bare 'con' is returned unchanged.
            Assert.Equal("_con.txt", FileHelper.NormalizeName("con.txt"));
            Assert.Equal("con", FileHelper.NormalizeName("con"));
            // Characters not allowed in file names, and both path separators, each become an
            // underscore.
            Assert.Equal("a_b_.txt", FileHelper.NormalizeName("a:b?.txt"));
            Assert.Equal("pasta_a_b.txt", FileHelper.NormalizeName(@"pasta\a/b.txt"));
            // The second argument decides whether + and & are replaced too; null in gives null
            // out.
            Assert.Equal("a_b_c.txt", FileHelper.NormalizeName("a+b&c.txt", true));
            Assert.Equal("a+b&c.txt", FileHelper.NormalizeName("a+b&c.txt", false));
            Assert.Null(FileHelper.NormalizeName(null, true));

            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "report.pdf"), "");
            File.WriteAllText(Path.Combine(folder, "report(1).pdf"), "");
            // report.pdf and report(1).pdf already exist, so the first free number is (2); a name
            // not yet taken comes back unchanged.
            Assert.Equal("report(2).pdf", FileHelper.GenerateUniqueName(folder, "report.pdf"));
            Assert.Equal("other.pdf", FileHelper.GenerateUniqueName(folder, "other.pdf"));
            // Checked against a list, 'a.txt' does not block 'A.txt', so this comparison is
            // case-sensitive.
            Assert.Equal("A.txt", FileHelper.GenerateUniqueName(new[] { "a.txt" }, "A.txt"));

            var image = Path.Combine("img", "a.png");
            // The suffix goes between the name and its extension, with a dot, and the folder part
            // is kept.
            Assert.Equal(Path.Combine("img", "a.small.png"), FileHelper.GetFileNameWithSuffix(image, "small"));
            Assert.Equal(Path.Combine("img", "a.thumb.png"), FileHelper.GetThumbnailName(image));

            // The extension match ignores case, so .JPG counts as an image.
            Assert.True(FileHelper.IsImageFile("foto.JPG"));
            Assert.False(FileHelper.IsImageFile("foto.txt"));
            Assert.True(FileHelper.IsPlainTextFile("script.psql"));
            Assert.False(FileHelper.IsPlainTextFile("setup.exe"));
        }

        [Fact]
        public void SizesAndHashes_AreComputed()
        {
            var sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Zero prints as 0B with no space; 1536 bytes is 1536/1024 = 1.5 KB, written with the
            // current culture's decimal separator; a negative size keeps its sign.
            Assert.Equal("0B", FileHelper.GetPrettySize(0));
            Assert.Equal("1" + sep + "5 KB", FileHelper.GetPrettySize(1536));
            Assert.Equal("-2 MB", FileHelper.GetPrettySize(-2 * 1024 * 1024));
            // 1UL << 30 is 1073741824 bytes, which is shown as exactly 1 GB.
            Assert.Equal("1 GB", FileHelper.GetFileSizeRepresentation(1UL << 30));

            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "abc.txt");
            File.WriteAllText(file, "abc");

            // GetMD5 returns lowercase hex and ComputeHash uppercase, here for the three bytes of
            // 'abc'.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", FileHelper.GetMD5(file));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", FileHelper.ComputeHash(file, FileHashTypes.MD5));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", FileHelper.ComputeHash(file, FileHashTypes.SHA1));
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", FileHelper.ComputeHash(file, FileHashTypes.SHA256));
            // The byte-array overload with false returns the digest as dash-separated byte pairs.
            Assert.Equal("A9-99-3E-36-47-06-81-6A-BA-3E-25-71-78-50-C2-6C-9C-D0-D8-9D",
                FileHelper.ComputeHash(Encoding.ASCII.GetBytes("abc"), FileHashTypes.SHA1, false));
        }
    }
}
