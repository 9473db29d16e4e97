/*
 * Wraps FtpWebRequest to upload, download, list, create, delete, rename and probe entries on one
 * FTP server, whose address, port and credentials live in the instance properties. Path arguments
 * go through ParseAbsoluteOrRelativeURL: a string that already carries a scheme is used unchanged,
 * anything else is joined after Address (and ":Port" when Port is positive) by CreateFtpUrl, which
 * also picks the scheme from the port. Every call opens a new request, most with KeepAlive off,
 * passive mode and binary transfer. GetChildrens parses the raw LIST text into FtpDirectoryList
 * entries; the GetFiles and GetFolders overloads filter that list, and DeleteDirectory walks it
 * recursively. Upload and Download throw on failure, the remove, create, rename and test methods
 * report through GenericResult, and the existence checks answer false on a WebException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using RENLEREN.Common.Results;

namespace RENLEREN.Common
{
    /**
       * Class that manages FTP transactions.
       */
    public class FtpHelper
    {
        public string Address { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Zero or less keeps the port out of built URLs; the value also picks the scheme in
        /// AddProtocol (22 gives sftp, 990 gives ftps, anything else ftp).
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Delegates with port 0, so URLs built from this instance carry no explicit port and use
        /// the ftp scheme.
        /// </summary>
        public FtpHelper(string address, string userName,  string password) : this(address, 0, userName, password) { }

        public FtpHelper(string address, int port, string userName,  string password)
        {
            Address = address;
            Port = port;
            UserName = userName;
            Password = password;
        }

        /// <summary>
        /// Upload a file to the remote server
        /// </summary>
        /// <param name="localFilePath">Full path of local or relative file</param>
        /// <param name="remoteDirectory">Relative or absolute path of URL file</param>
        public void Upload(string localFilePath, string remoteDirectory)
        {
            var conn = (FtpWebRequest)WebRequest.Create(new Uri(CreateFtpUrl(remoteDirectory,
                Path.GetFileName(localFilePath))));

            conn.Credentials = new NetworkCredential(UserName, Password);
            // KeepAlive off closes the control connection after this one transfer, and binary mode
            // sends the bytes without line-ending translation.
            conn.KeepAlive = false;
            conn.Method = WebRequestMethods.Ftp.UploadFile;
            conn.UsePassive = true;
            conn.UseBinary = true;

            try
            {
                using (var file = File.OpenRead(localFilePath))
                {
                    // ContentLength is set before the request stream is opened, which sends the request.
                    conn.ContentLength = file.Length;

                    using (Stream strm = conn.GetRequestStream())
                    {
                        // Buffer for the uploaded data
                        int bufferSize = 2048;
                        byte[] buffer = new byte[bufferSize];
                        // Copies in 2048-byte chunks until Read returns 0, writing only readCount
                        // bytes each time so the last partial chunk is not padded.
                        int readCount = file.Read(buffer, 0, bufferSize);

                        while (readCount > 0)
                        {
                            strm.Write(buffer, 0, readCount);
                            readCount = file.Read(buffer, 0, bufferSize);
                        }

                        strm.Close();
                        file.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing local file or a server refusal, is rethrown as a
                // plain Exception whose text holds the original message and its inner exception;
                // the original exception object is not attached.
                throw new Exception(string.Format("Ocorreu um erro ao tentar fazer o Upload do arquivo:\r\n{0}\t{1}",
                    ex.Message, ex.InnerException));
            }
            finally
            {
                conn = null;
            }
        }

        public void Download(string remoteFilePath, string localFilePath)
        {
            // remoteFilePath may be a full URL or a path relative to Address, as decided by
            // ParseAbsoluteOrRelativeURL.
            var conn = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(remoteFilePath)));

            conn.Credentials = new NetworkCredential(UserName, Password);
            conn.KeepAlive = false;
            conn.Method = WebRequestMethods.Ftp.DownloadFile;
            conn.UsePassive = true;
            conn.UseBinary = true;

            try
            {
                // Creates any missing local folders first, because FileMode.Create fails when the
                // parent directory does not exist. A bare file name goes to the current directory.
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(localFilePath))))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localFilePath)));
                }

                // The local file is opened only after the server has answered, so a failed request
                // does not create or truncate it; only the missing directories may already have
                // been made.
                using (var resposta = (FtpWebResponse)conn.GetResponse())
                {
                    using (Stream stream = resposta.GetResponseStream())
                    {
                        // FileMode.Create overwrites an existing local file of the same name.
                        using (FileStream file = new FileStream(localFilePath, FileMode.Create))
                        {
                            // buffer for the downloaded data
                            int bufferSize = 2048;
                            byte[] buffer = new byte[bufferSize];
                            int readCount = stream.Read(buffer, 0, bufferSize);

                            while (readCount > 0)
                            {
                                file.Write(buffer, 0, readCount);
                                readCount = stream.Read(buffer, 0, bufferSize);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Ocorreu um erro ao tentar fazer o Download do Arquivo:\r\n{0}\t{1}",
                    ex.Message, ex.InnerException));
            }
            finally
            {
                conn = null;
            }
        }

        /// <summary>
        /// Get files list from remote directory
        /// </summary>
        /// <returns></returns>
        public List<FtpDirectoryList> GetFiles()
        {
            // An empty path resolves to the root of Address, because FtpPathCombine skips empty
            // parts.
            return GetFiles(string.Empty);
        }

        /// <summary>
        /// Get only the files from remote directory
        /// </summary>
        /// <param name="remoteDirectory"></param>
        /// <returns></returns>
        public List<FtpDirectoryList> GetFiles(string remoteDirectory)
        {
            // Only entries flagged IsNormalFile are kept, so directories, symbolic links and lines
            // with an unknown type character are dropped.
            return GetChildrens(remoteDirectory).Where(item => item.IsNormalFile).ToList();
        }

        /// <summary>
        /// Get the folders within the remote directory
        /// </summary>
        /// <param name="remoteDirectory"></param>
        /// <returns></returns>
        public List<FtpDirectoryList> GetFolders(string remoteDirectory)
        {
            return GetChildrens(remoteDirectory).Where(x => x.IsDirectory).ToList();
        }

        /// <summary>
        /// Get the folders within the remote directory
        /// </summary>
        /// <returns></returns>
        public List<FtpDirectoryList> GetFolders()
        {
            // Same result as GetFolders(string.Empty), since GetFilesDetailed lists the root of
            // Address.
            return GetFilesDetailed().Where(x => x.IsDirectory).ToList();
        }

        /// <summary>
        /// Get all files and directories detailed information in remote directory
        /// </summary>
        /// <returns></returns>
        public List<FtpDirectoryList> GetFilesDetailed()
        {
            return GetChildrens(string.Empty);
        }

        /// <summary>
        /// Returns the entries of one remote directory as parsed from LIST output, or an empty list
        /// when the server request fails with a WebException.
        /// </summary>
        public List<FtpDirectoryList> GetChildrens(string remoteFilePath)
        {
            var directories = new List<FtpDirectoryList>();

            // The Uri is built outside the try, so a malformed address raises UriFormatException
            // to the caller instead of producing an empty list.
            var req = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(remoteFilePath)));
            req.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            req.Credentials = new NetworkCredential(UserName, Password);
            req.KeepAlive = false;
            req.UsePassive = true;
            req.UseBinary = true;

            try
            {
                using (FtpWebResponse response = (FtpWebResponse)req.GetResponse())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        // The whole listing is read as one string; the regexes are applied to it
                        // in one pass, and neither uses Singleline, so each match stays inside a
                        // single line.
                        var resposta = stream.ReadToEnd();

                        // Matches Unix-style listings by the date column: the first month abbreviation
                        // standing as a word, followed by the day and the year-or-time. Everything after
                        // it becomes the name, so names containing spaces or month abbreviations are
                        // kept whole.
                        var regexLinuxListing = new Regex(
                            @".*?\b(?<month>(Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec))\s+(?<day>[0-9]+)\s+(?<yearTime>([0-9]|:)+)\s+(?<fileName>.*)",
                            RegexOptions.IgnoreCase | RegexOptions.Compiled);

                        // Windows-style listing: after the AM or PM time comes either "<DIR>" or a
                        // size, then the name; a line ending in "10:30AM <DIR> logs" gives flag
                        // "<DIR>" and name "logs".
                        var regexMicrosoftListing =
                            new Regex(
                                @".*(AM|PM)\s+(?<flag><DIR>|[\d]+)\s+(?<fileName>.*)",
                                RegexOptions.IgnoreCase | RegexOptions.Compiled);

                        // The format is chosen once for the whole listing: if any line fits the
                        // Unix pattern, only Unix matches are used, otherwise only Windows-style
                        // matches; lines matching neither are silently left out.
                        if (regexLinuxListing.IsMatch(resposta))
                        {
                            foreach (Match regexItem in regexLinuxListing.Matches(resposta))
                            {
                                // Entries that the StartsWith extension matches against "." and
                                // ".." are skipped, so the self and parent entries of a listing do
                                // not come back as children.
                                if (regexItem.Groups["fileName"].Value.StartsWith(false, ".", ".."))
                                    continue;

                                // The name group runs to the end of the line and "." also matches
                                // a carriage return, so the CR of a CRLF listing is stripped here.
                                string name = regexItem.Groups["fileName"].Value.Replace("\r", "");
                                // A match begins at the start of its line, so the first character
                                // is the Unix type column: "d" marks a directory, "-" a regular
                                // file, "s" a symbolic link, and any other character leaves all
                                // three flags false. A name containing "/" is split at the last
                                // slash into Name and RelativePath.
                                directories.Add(new FtpDirectoryList
                                {
                                    RawLine = regexItem.Value.Replace("\r", ""),
                                    IsDirectory = regexItem.Value.StartsWith("d"),
                                    IsSymbolicLink = regexItem.Value.StartsWith("s"),
                                    IsNormalFile = regexItem.Value.StartsWith("-"),
                                    Name = name.Contains("/") ? name.SubstringAfterLast("/") : name,
                                    RelativePath = name.Contains("/") ? name.SubstringBeforeLast("/") : null
                                });
                            }
                        }
                        else
                        {
                            //Is not linux pattern so try to search in microsoft format
                            foreach (Match regexItem in regexMicrosoftListing.Matches(resposta))
                            {
                                if (regexItem.Groups["fileName"].Value.StartsWith(false, ".", ".."))
                                    continue;

                                string name = regexItem.Groups["fileName"].Value.Replace("\r", "");
                                // Windows listings carry no link information, so every entry that
                                // is not "<DIR>" counts as a regular file.
                                directories.Add(new FtpDirectoryList
                                {
                                    RawLine = regexItem.Value.Replace("\r", ""),
                                    IsDirectory = regexItem.Groups["flag"].Value == "<DIR>",
                                    IsSymbolicLink = false,
                                    IsNormalFile = regexItem.Groups["flag"].Value != "<DIR>",
                                    Name = name.Contains("/") ? name.SubstringAfterLast("/") : name,
                                    RelativePath = name.Contains("/") ? name.SubstringBeforeLast("/") : null
                                });
                            }
                        }
                    }
                }
            }
            catch (WebException)
            {
                //Listing failures are ignored and an empty list is returned
            }
            finally
            {
                req = null;
            }

            return directories;
        }

        /// <summary>
        /// Errors, including a malformed address, are recorded on the result through SetException
        /// instead of thrown; on success the result carries the server's status text.
        /// </summary>
        public GenericResult DeleteFile(string remoteFilePath)
        {
            var result = new GenericResult();

            try
            {
                var req = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(remoteFilePath)));
                req.Method = WebRequestMethods.Ftp.DeleteFile;
                req.Credentials = new NetworkCredential(UserName, Password);
                req.KeepAlive = false;
                req.UsePassive = true;
                req.UseBinary = true;

                using (FtpWebResponse response = (FtpWebResponse)req.GetResponse())
                {
                    result.Status = ResultStatus.Sucess;
                    result.Message = response.StatusDescription;
                }
            }
            catch (Exception ex)
            {
                result.SetException("Ocorreu um erro ao tentar excluir o arquivo do FTP.", ex);
            }
            finally
            {
            }

            return result;
        }

        /// <summary>
        /// Removes a remote directory depth-first: files and subdirectories are removed before the
        /// directory itself is asked to go. The results of the nested calls are discarded, so only
        /// the outcome of the final RemoveDirectory is returned. Symbolic links are neither
        /// followed nor deleted, and if listing fails GetChildrens gives an empty list and the
        /// method goes straight to RemoveDirectory.
        /// </summary>
        public GenericResult DeleteDirectory(string remoteDiretory)
        {
            GenericResult result = new GenericResult();
            foreach (var item in GetChildrens(remoteDiretory))
            {
                if (item.IsDirectory)
                {
                    // Child paths are built from the parent path and the bare entry name, e.g.
                    // "logs" and "old" give "logs/old".
                    this.DeleteDirectory(FtpPathCombine(remoteDiretory, item.Name));
                    continue;
                }

                if (item.IsNormalFile)
                {
                    this.DeleteFile(FtpPathCombine(remoteDiretory, item.Name));
                }
            }

            try
            {
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(remoteDiretory)));
                req.Method = WebRequestMethods.Ftp.RemoveDirectory;
                req.Credentials = new NetworkCredential(UserName, Password);
                req.KeepAlive = false;
                req.UsePassive = true;
                req.UseBinary = true;

                using (var resposta = (FtpWebResponse)req.GetResponse())
                {
                    result.Status = ResultStatus.Sucess;
                    result.Message = resposta.StatusDescription;
                }
            }
            catch (Exception ex)
            {
                result.SetException("Ocorreu um erro ao tentar excluir o arquivo do FTP.", ex);
            }
            finally
            {
            }

            return result;
        }

        /// <summary>
        /// Joins parts with a single "/" only where neither side already has one, skipping null and
        /// empty parts: ("host", "in", "a.txt") gives "host/in/a.txt", while ("a/", "/b") keeps
        /// both slashes and gives "a//b". No scheme or encoding is added.
        /// </summary>
        public static string FtpPathCombine(params string[] path)
        {
            string computedPath = "";
            foreach (string subPath in path.ToList())
            {
                if (!string.IsNullOrEmpty(subPath))
                {
                    if (computedPath.Length > 0
                        && !computedPath.EndsWith("/")
                        && !subPath.StartsWith("/"))
                        computedPath += "/";
                    computedPath += subPath;
                }
            }
            return computedPath;
        }

        #region Ftp Helper methods

        /// <summary>
        /// Try to interpret if string is a proper URL, if it's don't, then interprets as relative URL
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string ParseAbsoluteOrRelativeURL(string url)
        {
            if (!string.IsNullOrEmpty(url) && HasProtocol(url))
                return url;

            return CreateFtpUrl(url);
        }

        private static bool HasProtocol(string url)
        {
            return !string.IsNullOrEmpty(url) && Regex.IsMatch(url, @"^[a-z]{3,}:\/\/", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Null, blank or already-schemed strings come back unchanged; otherwise the trimmed string
        /// gets a scheme picked only by the port number.
        /// </summary>
        private static string AddProtocol(string url, int port)
        {
            if (string.IsNullOrWhiteSpace(url) || HasProtocol(url))
                return url;
            switch (port)
            {
                case 22:
                    return "sftp://" + url.Trim();
                case 990:
                    return "ftps://" + url.Trim();
                default:
                    return "ftp://" + url.Trim();
            }
        }

        public string CreateFtpUrl(params string[] path)
        {
            var pathList = new List<string>(path);
            if (Port > 0)
                pathList.Insert(0, Address + ":" + Port);
            else
                pathList.Insert(0, Address);

            return AddProtocol(FtpPathCombine(pathList.ToArray()), Port);
        }

        /// <summary>
        /// Cria um diretório no FTP
        /// </summary>
        /// <param name="newDirectory">Url do digretorio (relativo ou absoluto)</param>
        /// <param name="testAllLevels">Testa a Existência de um diretorio por cada "/", ou seja, a partir da raiz, testa os diretorios menores. TRUE para executar.</param>
        public GenericResult CreateDirectory(string newDirectory, bool testAllLevels)
        {
            GenericResult result = null;
            // Walks the path from the root one segment at a time, e.g. "a/b/c" tests "/a/",
            // "/a/b/", "/a/b/c/". Empty segments from leading or doubled slashes are skipped.
            if (testAllLevels)
            {
                string[] subDirList = newDirectory.Split('/');
                string remoteDir = "/";
                bool createSubDir = false;
                foreach (string subDir in subDirList)
                {
                    if (subDir == "")
                        continue;

                    remoteDir += subDir + "/";

                    // Once one level is missing, createSubDir stays true and every deeper level is
                    // created without testing, since it cannot exist under a directory that was
                    // just made.
                    if (createSubDir || !DirectoryExists(remoteDir))
                    {
                        createSubDir = true;
                        result = this.CreateDirectory(remoteDir);
                    }
                }
            }
            else
            {
                result = CreateDirectory(newDirectory);
            }

            // result stays null when every level already existed, so a fresh default GenericResult
            // is returned; otherwise it holds the outcome of the last creation only.
            return result ?? new GenericResult();
        }

        /// <summary>
        /// Cria um diretório no FTP
        /// </summary>
        /// <param name="newDirectory">Url do digretorio (relativo ou absoluto)</param>
        public GenericResult CreateDirectory(string newDirectory)
        {
            // Sends MKD for the resolved URL; any failure, including a malformed address, is
            // recorded on the result instead of thrown.
            GenericResult returnObject = new GenericResult();

            try
            {
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(newDirectory)));
                req.Credentials = new NetworkCredential(UserName, Password);
                req.KeepAlive = false;
                req.UseBinary = true;
                req.UsePassive = true;
                req.Method = WebRequestMethods.Ftp.MakeDirectory;

                using (FtpWebResponse response = (FtpWebResponse)req.GetResponse())
                {
                    returnObject.Status = ResultStatus.Sucess;
                    returnObject.Message = response.StatusDescription;
                }
            }
            catch (Exception ex)
            {
                returnObject.SetException("Ocorreu um erro ao tentar criar um diretório no FTP", ex);
            }
            finally
            {

            }

            return returnObject;
        }

        /// <summary>
        /// Verifica se um diretório remoto existe
        /// </summary>
        /// <param name="directoryPath">Url do arquivo remoto relativo ou absoluto</param>
        /// <returns></returns>
        public bool DirectoryExists(string directoryPath)
        {
            // Existence is inferred from whether a name listing of the path succeeds; any
            // WebException, including a refused login or a network error, therefore reports false,
            // while a malformed URI still throws.
            bool vExists = true;
            try
            {
                string vUri = ParseAbsoluteOrRelativeURL(directoryPath);

                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri(vUri));
                ftpWebRequest.Credentials = new NetworkCredential(UserName, Password);
                ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpWebRequest.KeepAlive = false;
                ftpWebRequest.UsePassive = true;
                ftpWebRequest.UseBinary = true;

                using (FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse())
                {
                    ftpWebResponse.Close();
                }
            }
            catch (WebException)
            {
                vExists = false;
            }
            finally
            {
            }

            return vExists;
        }

        /// <summary>
        /// Verifica se um arquivo remoto existe
        /// </summary>
        /// <param name="filePath">Url do arquivo remoto relativo ou absoluto</param>
        /// <returns></returns>
        public bool FileExists(string filePath)
        {
            // Uses the modification-time command as the probe: a successful reply means true, and
            // any WebException, for any cause, means false.
            bool vExists = true;
            try
            {
                FtpWebRequest getDateTimestampRequest = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(filePath)));
                getDateTimestampRequest.Credentials = new NetworkCredential(UserName, Password);
                getDateTimestampRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                getDateTimestampRequest.KeepAlive = false;
                getDateTimestampRequest.UsePassive = true;
                getDateTimestampRequest.UseBinary = true;

                using (FtpWebResponse getDateTimestampResponse = (FtpWebResponse)getDateTimestampRequest.GetResponse())
                {
                    getDateTimestampResponse.Close();
                }
            }
            catch (WebException)
            {
                vExists = false;
            }
            finally
            {
            }

            return vExists;
        }

        /// <summary>
        /// Move a file to another directory and also change the name
        /// </summary>
        /// <param name="source">Full old absolute or relative path. E.g: /maindir/subdir/file.ext</param>
        /// <param name="destination">Full new absolute or relative path. E.g: /newdir/file.ext</param>
        public GenericResult Rename(string source, string destination)
        {
            GenericResult result = new GenericResult();
            // Only identical strings short-circuit; the same location written two ways goes on to
            // the server checks.
            if (source == destination)
            {
                result.Status = ResultStatus.Sucess;
                result.Message = "Não foi preciso mover pois o endereço de origem e destino são iguais.";
                return result;
            }

            var fonte = new Uri(ParseAbsoluteOrRelativeURL(source), UriKind.Absolute);
            var destino = new Uri(ParseAbsoluteOrRelativeURL(destination), UriKind.Absolute);

            // The existence checks use the URL's path alone, which ParseAbsoluteOrRelativeURL puts
            // back after Address. A missing source or an existing destination returns early with a
            // message and no rename request.
            if (!FileExists(fonte.AbsolutePath))
            {
                result.Status = ResultStatus.Sucess;
                result.Message = string.Format("Origem '{0}' não encontrado!", fonte.AbsolutePath);
                return result;
            }

            if (FileExists(destino.AbsolutePath))
            {
                result.Status = ResultStatus.Sucess;
                result.Message = string.Format("Destino '{0}' já existe!", destino.AbsolutePath);
                return result;
            }

            var relative = fonte.MakeRelativeUri(destino);

            try
            {
                // KeepAlive, passive and binary mode are not set here, so FtpWebRequest defaults
                // apply to this request.
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(fonte);
                req.Credentials = new NetworkCredential(UserName, Password);
                req.Method = WebRequestMethods.Ftp.Rename;
                req.RenameTo = Uri.UnescapeDataString(relative.OriginalString);

                using (FtpWebResponse resposta = (FtpWebResponse)req.GetResponse())
                {
                    result.Message = resposta.StatusDescription;
                    result.Status = ResultStatus.Sucess;
                    resposta.Close();
                }
            }
            catch (Exception ex)
            {
                result.SetException(string.Format("Não foi possível renomear. Origem: {0}, Destino: {1}", source, destination), ex);
            }
            finally
            {
            }

            return result;
        }

        /// <summary>
        /// A null directory resolves to the root of Address. Nothing is thrown: web, URL-format and
        /// other failures each become an exception result with their own message.
        /// </summary>
        public GenericResult TestConnection(string remoteDirectory = null)
        {
            GenericResult result = new GenericResult();

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ParseAbsoluteOrRelativeURL(remoteDirectory)));
                request.Credentials = new NetworkCredential(UserName, Password);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.KeepAlive = false;
                request.UsePassive = true;
                request.UseBinary = true;

                using (var response = (FtpWebResponse)request.GetResponse())
                {
                    result.Status = ResultStatus.Sucess;
                    result.Message = response.StatusDescription;
                    response.Close();
                }
            }
            catch (WebException ex)
            {
                result.SetException("Não foi possível listar o conteúdo do diretório.", ex);
            }
            catch (UriFormatException ex)
            {
                result.SetException("Formato da URL é inválido.", ex);
            }
            catch (Exception ex)
            {
                result.SetException(ex.Message, ex);
            }
            finally
            {
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// One entry parsed from a directory listing line by GetChildrens; its setters other than
    /// RelativePath are internal, so code outside the assembly only reads them.
    /// </summary>
    public class FtpDirectoryList
    {
        public string RawLine { get; internal set; }
        public bool IsDirectory { get; internal set; }
        public bool IsSymbolicLink { get; internal set; }
        public bool IsNormalFile { get; internal set; }
        public string Name { get; internal set; }
        /// <summary>
        /// The part of the listed name before its last "/", or null when the listed name has no
        /// slash; Name holds the part after it.
        /// </summary>
        public string RelativePath { get; set; }
    }
}
