using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENLEREN.Common;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace RENLEREN.Common
{
    public class FileHelper
    {
        public static void SaveFile(string pFilePath, byte[] pBuffer)
        {
            // Nome do diretório (a bare file name is in the current directory)
            string vParentDirectory = Path.GetDirectoryName(Path.GetFullPath(pFilePath));

            // Checa se o diretório existe
            if (!Directory.Exists(vParentDirectory))
            {
                // Cria o diretório se não existe 
                Directory.CreateDirectory(vParentDirectory);
            }

            // Criamos o arquivo no caminho especificado
            using (FileStream vFileStream = new FileStream(pFilePath, System.IO.FileMode.Create))
            {
                // Escrita dos bytes no arquivo gerado
                vFileStream.Write(pBuffer, 0, pBuffer.Length);

                // Fechamos o arquivo criado
                vFileStream.Close();
            }
        }

        /// <summary>
        /// Save of file with plain text inside in specified path
        /// </summary>
        /// <param name="pFilePath">Complete path with file name</param>
        /// <param name="pFileContent">Plain text conten</param>
        public static void SaveStringFile(string pFilePath, string pFileContent)
        {
            using (StreamWriter vStreamWriter = new StreamWriter(pFilePath))
            {
                // Save the content into the file
                vStreamWriter.Write(pFileContent);

                // Close the file
                vStreamWriter.Close();
            }
        }

        /// <summary>
        /// Read the file base64String, decode it and create a TextFile object with its content
        /// </summary>
        /// <param name="pBase64Content">File base64String</param>
        /// <param name="pFileName">File name (including the extension)</param>
        /// <returns>TextFile object with some informations about the file</returns>
        public static ArquivoTexto ReadTextFileFromBase64(string pBase64Content, String pFileName)
        {
            // Temporary directory path
            string vTempDirectory = Ambiente.CommonTempDirectory;

            // Geração de nome de diretório único
            Guid vGuid = Guid.NewGuid();

            // Concatenamos o novo diretório para armazenar o arquivo temporariamente
            string vTempFileDirectory = Path.Combine(vTempDirectory, vGuid.ToString());

            // Criamos o arquivo completa desde o diretório aberto composiçãodo com o nome do arquivo
            string vTempFilePath = Path.Combine(vTempFileDirectory, pFileName);

            // Checamos antes se o diretório existe
            if (!Directory.Exists(vTempFileDirectory))
            {
                // Criamos o novo diretório caso ele ainda não exista
                Directory.CreateDirectory(vTempFileDirectory);
            }

            // Criamos o arquivo temporário
            using (FileStream vFileStream = new System.IO.FileStream(vTempFilePath, System.IO.FileMode.Create))
            {
                // Escrita do conteúdo decodificado no arquivo gerado
                vFileStream.Write(Convert.FromBase64String(pBase64Content), 0, Convert.FromBase64String(pBase64Content).Length);

                // Fechamos o arquivo criado
                vFileStream.Close();
            }

            // Lemos o arquivo e criamos o objeto de texto
            ArquivoTexto vArquivoTexto = RENLEREN.Common.FileHelper.ReadTextFile(vTempFilePath);

            // excluímos tanto o arquivo quanto o diretório que armazenou
            RENLEREN.Common.FileHelper.TryDeleteDir(vTempFileDirectory);

            // retornamos o ObjetoTexto criado com todas as informações do arquivo
            return vArquivoTexto;
        }

        public static ArquivoTexto ReadTextFile(string pTextFilePath, Encoding encoding)
        {
            // Unlike the overload below, this one reads with the given encoding and makes no
            // second attempt.
            ArquivoTexto arquivoTexto = null;
            using (StreamReader sr = new StreamReader(pTextFilePath, encoding))
            {
                arquivoTexto = new ArquivoTexto(new FileInfo(pTextFilePath), sr.ReadToEnd());
                sr.Close();
            }
            return arquivoTexto;
        }
        /// <summary>
        /// Read the text file and returns the content in software verify encoding
        /// </summary>
        public static ArquivoTexto ReadTextFile(string pTextFilePath)
        {

            ArquivoTexto vTextFile = null;

            // Passing true lets the reader pick the encoding from a byte order mark. Without a
            // mark it decodes as UTF-8.
            using (StreamReader vStreamReader = new StreamReader(pTextFilePath, true))
            {
                vTextFile = new ArquivoTexto(new FileInfo(pTextFilePath), vStreamReader.ReadToEnd());
                vStreamReader.Close();
            }

            //Reverse logic: When the file has encoding issues, the SeekAlienCharacters will returns itself
            if (StringHelper.SeekAlienCharacters(vTextFile.Conteudo).Length > 0)
            {
                //Try to read again as Encoding.Default
                vTextFile = FileHelper.ReadTextFile(pTextFilePath, Encoding.Default);
            }

            return vTextFile;
        }

        /// <summary>
        /// Read the content of a text file and returns only his inner content in his discovery encoding
        /// </summary>
        /// <param name="pBuffer">Buffer of file</param>
        /// <param name="pFileName">Name of file</param>
        /// <returns>Content of file</returns>
        public static ArquivoTexto ReadTextFile(byte[] pBuffer, string pFileName)
        {

            ArquivoTexto vTextFile = null;

            using (MemoryStream vMemory = new MemoryStream(pBuffer))
            {
                // Decodes with the reader's default encoding. There is no fallback re-read as in
                // the path overload, and pFileName is only used to build the FileInfo, never
                // opened.
                StreamReader reader = new StreamReader(vMemory);
                vTextFile = new ArquivoTexto(new FileInfo(pFileName), reader.ReadToEnd());
                reader.Close();
            }

            return vTextFile;
        }

        /// <summary>
        /// Tries to physically delete the given file
        /// </summary>
        /// <param name="pFilePath">Complete path of file</param>
        public static void TryDeleteFile(string pFilePath)
        {
            // Every failure, including access denied or a file in use, is silently ignored.
            // Callers cannot tell whether the delete actually happened.
            try
            {
                if (System.IO.File.Exists(pFilePath))
                {
                    System.IO.File.Delete(pFilePath);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tries to physically delete the given dir
        /// </summary>
        /// <param name="pDirectoryPath"></param>
        public static void TryDeleteDir(string pDirectoryPath)
        {
            try
            {
                if (System.IO.Directory.Exists(pDirectoryPath))
                {
                    System.IO.Directory.Delete(pDirectoryPath, true);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Creates a new directory with basic permissions
        /// </summary>
        /// <param name="directoryPath">Path of directory</param>
        /// <param name="addPrivileges">Adds full control permission for everyone</param>
        public static void TryCreateDir(string directoryPath, bool addPrivileges)
        {
            // Failures from both creating the folder and setting its permissions are swallowed, so
            // the folder may exist without the extra rights having been applied.
            try
            {
                System.IO.Directory.CreateDirectory(directoryPath);

                if (addPrivileges)
                {
                    SecurityHelper.SetDirectorySecurityForEveryone(directoryPath, FileSystemRights.FullControl);
                }                
            }
            catch (Exception)
            {

            }
        }

        public static string NormalizeName(string fileName)
        {
            if (fileName == null)
                return null;

            // Prefixes the reserved device names only when followed by a dot, so "con.txt" becomes
            // "_con.txt", while a bare "con" with no extension passes through unchanged.
            var reservedRegex = new Regex(@"^(con|aux|lst|prn|nul|eof|inp|pun|out)\.", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            fileName = reservedRegex.Replace(fileName, @"_$1.");
            // Replaces each character Windows rejects in a file name with an underscore, e.g.
            // "a:b?.txt" becomes "a_b_.txt". Path separators are replaced too, so the input must
            // be a single name, not a path.
            return Regex.Replace(fileName, "[\\\\/:*?\"<>|]", "_");
        }

        public static string NormalizeName(string fileName, bool webSafe)
        {
            if (fileName == null)
                return null;
            fileName = NormalizeName(fileName);

            if (webSafe)
            {
                // Plus and ampersand are legal on disk, but in a URL they read as a space and a
                // query separator, so they are turned into underscores only when webSafe is
                // requested.
                fileName = fileName.Replace("+", "_").Replace("&", "_");
            }

            return fileName;
        }

        public static string SaveFile(string pDiretorio, string pNomeArquivo, byte[] pBlobArquivo, bool pSobrescrever)
        {
            // Without pSobrescrever, an existing file is kept and FileMode.CreateNew raises IOException.
            string vFileName = Path.Combine(pDiretorio, pNomeArquivo);

            using (FileStream vFileStream = new FileStream(vFileName, pSobrescrever ? System.IO.FileMode.Create : System.IO.FileMode.CreateNew))
            {
                vFileStream.Write(pBlobArquivo, 0, pBlobArquivo.Length);

                vFileStream.Close();
            }

            return vFileName;
        }

        public static string GetMD5(string pFileName)
        {
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(pFileName))
                {
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                }
            }
        }

        /// <summary>
        /// Generate a string prefix in a file name against duplicates
        /// </summary>
        /// <param name="directory">Directory containing all the files you want to check candidates</param>
        /// <param name="newFileName">The name of the file to insert in the directory</param>
        /// <returns>A new file name based on collision check</returns>
        public static string GenerateUniqueName(string directory, string newFileName)
        {
            var fileNames = Directory.EnumerateFiles(directory).Select(Path.GetFileName);
            return GenerateUniqueName(fileNames, newFileName);
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so "A.txt" and "a.txt" count as different
        /// names even where the file system treats them as the same.
        /// </summary>
        public static string GenerateUniqueName(IEnumerable<string> fileNameList, string newFileName)
        {
            //check if the new file name collides with any file in fileList (very little chance, but possible)
            if (!fileNameList.Any(x => string.Equals(x, newFileName)))
            {
                //the new file appears not to collide, just return it!
                return newFileName;
            }

            //h-m-m-m, the file has already beed added or has been already checked, so we need to find...
            string fileNameAttempt;
            // Numbering starts at 1 and the first name not in the list wins, e.g. report.pdf
            // becomes report(1).pdf, then report(2).pdf. The list is enumerated again on every
            // attempt.
            int i = 0;
            do
            {
                //seek consecutive number or use one already generated
                //to check new candidate, but with a kind of collision tag-sign attached
                //using open and close parenthesis to minimize weird side effects on file system
                //and avoid weird overwrites by illegal or reserved names.
                fileNameAttempt = string.Format("{0}({1}){2}", Path.GetFileNameWithoutExtension(newFileName), ++i, Path.GetExtension(newFileName));
            }
            //Now check if the new name attempt is also in the file list
            //Ad nauseam
            while (fileNameList.Any(x => string.Equals(x, fileNameAttempt)));
            return fileNameAttempt;
        }

        public static string GetFileNameWithSuffix(string fileName, string suffix)
        {
            // Inserts the suffix before the extension, e.g. C:\img\a.png with "thumb" gives
            // C:\img\a.thumb.png.
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)
                + "." + suffix + Path.GetExtension(fileName));
        }

        public static string GetThumbnailName(string fileName)
        {
            return GetFileNameWithSuffix(fileName, "thumb");
        }

        public static bool IsImageFile(string fileName)
        {
            return IsImageExtension(Path.GetExtension(fileName).TrimStart('.').ToLower());
        }

        public static bool IsImageExtension(string extension)
        {
            if (extension.TrimStart('.').ToLower().In("jpg", "jpeg", "gif", "bmp", "png", "tiff"))
                return true;

            return false;
        }

        public static bool IsPlainTextFile(string fileName)
        {
            return IsPlainTextExtension(Path.GetExtension(fileName).TrimStart('.').ToLower());
        }

        public static bool IsPlainTextExtension(string extension)
        {
            if (extension.TrimStart('.').ToLower().In("txt", "xml", "bat", "cs", "vb", "aspx", "ascx", "csproj", "css", "js", "sln", "json", "config", "log", "ini",
                "lnk", "url", "html", "htm", "php", "sql", "psql"))
                return true;

            return false;
        }

        public static string GetFileSizeRepresentation(ulong fileSize)
        {
            // A ulong above long.MaxValue wraps to a negative number when cast, so it comes out as
            // a negative size.
            return GetPrettySize((long)fileSize);
        }

        public static string GetPrettySize(long fileSize)
        {
            // Zero is handled up front because Math.Log of 0 gives negative infinity, which has no
            // valid unit index.
            string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            if (fileSize == 0)
                return "0" + suf[0];

            long abs = Math.Abs(fileSize);
            // Picks the unit from the base-1024 logarithm, e.g. 1536 gives place 1, so the value
            // is 1.5 and the result is "1.5 KB".
            int place = Convert.ToInt32(Math.Floor(Math.Log(abs, 1024)));
            // Rounds to two decimals. ToString uses the current culture, so the decimal separator
            // depends on the machine.
            double num = Math.Round(abs / Math.Pow(1024, place), 2);

            return (Math.Sign(fileSize) * num).ToString() + " " + suf[place];
        }

        public static string ComputeHash(string filePath, FileHashTypes hashType)
        {
            return ComputeHash(File.ReadAllBytes(filePath), hashType);
        }

        public static string ComputeHash(byte[] fileBuffer, FileHashTypes hashType, bool removeSeparator = true)
        {
            byte[] checkSum;
            switch (hashType)
            {
                case FileHashTypes.SHA1:
                    using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
                    {
                        checkSum = sha1.ComputeHash(fileBuffer);
                    }
                    break;
                case FileHashTypes.SHA256:
                    using (SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider())
                    {
                        checkSum = sha256.ComputeHash(fileBuffer);
                    }
                    break;
                // Any hash type other than SHA1 or SHA256 falls back to MD5.
                default:
                    using (var md5 = MD5.Create())
                    {
                        checkSum = md5.ComputeHash(fileBuffer);
                    }
                    break;
            }
            // Nulls only the local parameter. The caller's array is still referenced and is not
            // freed.
            fileBuffer = null;

            //Turn checksum into Hex format
            if (removeSeparator)
                return BitConverter.ToString(checkSum).Replace("-", string.Empty);
            return BitConverter.ToString(checkSum);
        }
    }
}
