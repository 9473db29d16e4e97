/*
 * Provides file-system utilities for the setup UI, all as independent static methods sharing no
 * state. They cover unique and sanitised file names, recursive copy, clear and delete, a lock
 * probe, Windows shortcuts through the Script Host COM shell, access rules for the Everyone group,
 * SHA-1 file hashes and size formatting. DeleteDirectory with cascade does the recursive work
 * behind ClearFolder, and the access-rule methods both get the account name from
 * GetEveryoneUserName.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace RENLEREN.SetupUI
{
    internal static class IOHelper
    {
        /// <summary>
        /// Appends an increasing counter before the extension until no file in the folder has that
        /// name. For example, if report.txt and report(1).txt exist in C:\out, this returns
        /// C:\out\report(2).txt. If the folder does not exist, the original path is returned
        /// unchanged.
        /// </summary>
        public static string GetUniqueFileName(string originalFileName)
        {
            var fileName = Path.GetFileNameWithoutExtension(originalFileName);
            var ext = Path.GetExtension(originalFileName);
            var folder = Path.GetDirectoryName(originalFileName);

            if (!Directory.Exists(folder)) return originalFileName;

            // The directory is listed once into an array, and names are lowered so the check
            // ignores case: REPORT.TXT blocks report.txt.
            var existing = Directory.GetFiles(folder).Select(x => Path.GetFileName(x).ToLower());
            short count = 0;
            var fileNameToTest = fileName + ext;

            while (existing.Contains(fileNameToTest.ToLower()))
            {
                fileNameToTest = $"{fileName}({++count}){ext}";
            }

            return Path.Combine(folder, fileNameToTest);
        }

        public static string NormalizeFileName(string fileName)
        {
            // Each of \ / : * ? " < > | becomes a dash, so "a/b:c" gives "a-b-c"; null passes
            // through as null.
            return fileName == null ? null : Regex.Replace(fileName, "[\\\\/:*?\"<>|]", "-");
        }

        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            Directory.CreateDirectory(destinationPath);

            foreach (var folderPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
            {
                // Only the sourcePath prefix is swapped for destinationPath. Folders are created
                // first so each File.Copy has its target directory.
                Directory.CreateDirectory(destinationPath + folderPath.Substring(sourcePath.Length));
            }

            // Paths from GetFiles start with sourcePath, so cutting that prefix gives the relative
            // part. The true flag overwrites files already at the destination.
            foreach (var filePath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
            {
                File.Copy(filePath, destinationPath + filePath.Substring(sourcePath.Length), true);
            }
        }

        /// <summary>
        /// Empties the folder but keeps the folder itself, deleting subfolders recursively before
        /// top-level files. With supressErrors set, an item that fails is skipped and the loop goes
        /// on with the rest; otherwise the first failure stops it.
        /// </summary>
        public static void ClearFolder(string folder, bool supressErrors)
        {
            foreach (var d in Directory.GetDirectories(folder))
            {
                try
                {
                    DeleteDirectory(d, true);
                }
                catch (Exception)
                {
                    if (!supressErrors) throw;
                }
            }

            foreach (var file in Directory.GetFiles(folder))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                    if (!supressErrors) throw;
                }
            }
        }

        public static void DeleteDirectory(string folder, bool cascade = false)
        {
            // Directory.Delete is called non-recursively below, so the folder must be empty by
            // then; without cascade a non-empty folder throws.
            if (cascade)
            {
                var files = Directory.GetFiles(folder);
                var dirs = Directory.GetDirectories(folder);
                
                foreach (var file in files)
                {
                    // Clearing attributes such as read-only lets File.Delete remove the file.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                
                foreach (var dir in dirs)
                {
                    DeleteDirectory(dir, cascade);
                }
            }

            Directory.Delete(folder, false);
        }

        public static bool IsFileLocked(string fileName)
        {
            var fileInfo = new FileInfo(fileName);

            FileStream stream = null;

            // FileNotFoundException derives from IOException, so it must be caught first to report
            // false. A missing directory raises DirectoryNotFoundException, which is also an
            // IOException, so that case reports true.
            try
            {
                // Exclusive read-write access fails if any other handle is open. A missing file
                // is not locked.
                stream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (IOException)
            {
                // if we get an IOException, the file is locked
                return true;
            }
            finally
            {
                // The stream is null when opening failed, so only a successful probe handle is
                // closed here.
                stream?.Close();
                stream?.Dispose();
            }

            //return false, if file is not locked
            return false;
        }

        public static void CreateShortcut(string shortcutLocation, string targetPath, string iconLocation,
            string description = null, string workingDirectory = null)
        {
            dynamic shell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"))); //Windows Script Host Shell Object

            try
            {
                // Adds .lnk unless it is already there in any case: "Desktop\App" becomes
                // "Desktop\App.lnk", while "App.LNK" is kept as is.
                var shortcutPath = shortcutLocation +
                                   (shortcutLocation.ToLower().EndsWith(".lnk") ? "" : ".lnk");
                var shortcut = shell.CreateShortcut(shortcutPath);

                try
                {
                    shortcut.TargetPath = targetPath;

                    //set the optional parameters (if any)
                    if (!string.IsNullOrEmpty(iconLocation)) shortcut.IconLocation = iconLocation;
                    if (!string.IsNullOrEmpty(description)) shortcut.Description = description;
                    if (!string.IsNullOrEmpty(workingDirectory)) shortcut.WorkingDirectory = workingDirectory;

                    shortcut.Save();
                }
                finally
                {
                    // The nested finally blocks release both COM objects even when setting a
                    // property or Save throws.
                    Marshal.FinalReleaseComObject(shortcut);
                }
            }
            finally
            {
                Marshal.FinalReleaseComObject(shell);
            }
        }

        /// <summary>
        /// Loads the .lnk through the same COM shell and returns its TargetPath, or null when the
        /// shortcut file does not exist.
        /// </summary>
        public static string GetShortcutTarget(string shortcutLocation)
        {
            Type t = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")); //Windows Script Host Shell Object
            string target = null;
            dynamic shell = Activator.CreateInstance(t);

            try
            {
                var shortcutPath = shortcutLocation +
                                   (shortcutLocation.ToLower().EndsWith(".lnk") ? "" : ".lnk");
                var shortcut = shell.CreateShortcut(shortcutPath);

                if (File.Exists(shortcutPath))
                {
                    try
                    {
                        target = shortcut.TargetPath;
                    }
                    finally
                    {
                        Marshal.FinalReleaseComObject(shortcut);
                    } // is required to ensure that the shortcut file gets closed     
                }
            }
            finally
            {
                Marshal.FinalReleaseComObject(shell);
            }

            return target;
        }
        
        public static string NormalizeName(string FileName)
        {
            // Does the same replacement as NormalizeFileName: each of \ / : * ? " < > | becomes a
            // dash.
            return FileName == null ? null : Regex.Replace(FileName, "[\\\\/:*?\"<>|]", "-");
        }

        /// <summary>
        /// Splits on backslashes and looks for a reserved character in any segment, skipping the
        /// segment equal to the drive root. For "C:\data\a?b.txt" the root "C:\" trims to "C:", so
        /// the colon in "C:" is allowed, while "a?b.txt" returns true.
        /// </summary>
        public static bool ContainsInvalidChars(string fileName)
        {
            var root = Path.GetPathRoot(fileName).TrimEnd('\\');
            var parts = fileName.Split('\\');

            foreach (var part in parts)
            {
                if (part != root && Regex.IsMatch(part, "[\\/:*?\"<>|]")) return true;
            }

            return false;
        }

        public static string GetEveryoneUserName()
        {
            SecurityIdentifier everyoneSID = new SecurityIdentifier(WellKnownSidType.WorldSid, null); //Everyone
            // Translating the well-known world SID gives the account name as the system spells it,
            // which can differ with the Windows language.
            return (everyoneSID.Translate(typeof(NTAccount)) as NTAccount).ToString();
        }
        
        /// <summary>
        /// Builds a new security object with one allow rule for Everyone that inherits to
        /// subfolders and files; it is not applied to any path here.
        /// </summary>
        public static DirectorySecurity GetDirectorySecurityForEveryone(FileSystemRights rights)
        {
            var everyoneStr = GetEveryoneUserName();

            DirectorySecurity securityRules = new DirectorySecurity();
            securityRules.AddAccessRule(new FileSystemAccessRule(everyoneStr,
                rights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));

            return securityRules;
        }
        
        public static void SetDirectorySecurityForEveryone(string directoryPath, FileSystemRights rights)
        {
            var everyoneStr = IOHelper.GetEveryoneUserName();

            var dirInfo = new DirectoryInfo(directoryPath);
            // Reading the current ACL first means the rules below are added to the existing
            // entries rather than replacing them.
            var securityRules = dirInfo.GetAccessControl();

            // Allow modifications for all users (for the folder, sub-folders and files)
            securityRules.AddAccessRule(new FileSystemAccessRule(everyoneStr,
                rights,
                InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));

            // Allow modifications for all users (for the folder, sub-folders and files)
            securityRules.AddAccessRule(new FileSystemAccessRule(everyoneStr,
                rights,
                InheritanceFlags.ContainerInherit,
                PropagationFlags.None,
                AccessControlType.Allow));

            dirInfo.SetAccessControl(securityRules);
        }

        public static string ComputeHash(string filePath)
        {
            // The whole file is read into memory before hashing.
            return ComputeHash(File.ReadAllBytes(filePath));
        }

        /// <summary>
        /// Returns the SHA-1 digest as uppercase hex: 40 characters by default, or 59 with dashes
        /// such as "AB-CD-…" when removeSeparator is false.
        /// </summary>
        public static string ComputeHash(byte[] fileBuffer, bool removeSeparator = true)
        {
            byte[] hash;

            using (SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider())
            {
                hash = cryptoTransformSHA1.ComputeHash(fileBuffer);
            }

            fileBuffer = null;
            return (removeSeparator)
                ? BitConverter.ToString(hash).Replace("-", "")
                : BitConverter.ToString(hash);
        }

        public static long GetFolderKB(string folder)
        {
            long b = 0;
            // Sums the sizes of all files in every subfolder, then integer division drops the
            // remainder, so 1500 bytes give 1.
            foreach (string f in Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories))
            {
                var info = new FileInfo(f);

                b += info.Length;
            }

            return b / 1024;
        }

        public static string GetFileSizeRepresentation(ulong fileSize)
        {
            // Casts to long and passes the value to GetPrettySize.
            return GetPrettySize((long)fileSize);
        }

        public static string GetPrettySize(long fileSize)
        {
            String[] sizes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            if (fileSize == 0)
            {
                return "0" + sizes[0];
            }

            var absSize = Math.Abs(fileSize);
            // The base-1024 logarithm picks the unit. For 1536 bytes the log is about 1.06, so i
            // is 1, p is 1.5 and the result is "1.5 KB". The sign is put back afterwards, so -2048
            // gives "-2 KB"; zero is handled above as "0B" because the log of 0 is undefined.
            int i = Convert.ToInt32(Math.Floor(Math.Log(absSize, 1024)));
            double p = Math.Round(absSize / Math.Pow(1024, i), 2);
            return (Math.Sign(fileSize) * p) + " " + sizes[i];
        }
    }
}
