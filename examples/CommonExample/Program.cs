/*
 * Checks that the first argument names an existing file, prints that file's details through
 * FileHelper, then joins any remaining arguments with UriHelper.Combine. Exit code 1 means bad
 * usage and 0 means success.
 */
using System;
using System.IO;
using RENLEREN.Common;
using RENLEREN.Common.Helpers;

namespace CommonExample
{
    /// <summary>
    /// Usage: CommonExample.exe FILE [URL PART...]
    /// Prints the file's size, hashes, safe name and kind, then the URL parts joined.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // args.Length is tested first so args[0] is never read from an empty array, and a
            // missing file also ends with code 1 before any FileHelper call.
            if (args.Length == 0 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: CommonExample.exe FILE [URL PART...]");
                return 1;
            }

            var file = args[0];
            Console.WriteLine("size:      " + FileHelper.GetPrettySize(new FileInfo(file).Length));
            Console.WriteLine("md5:       " + FileHelper.GetMD5(file));
            Console.WriteLine("sha256:    " + FileHelper.ComputeHash(file, FileHashTypes.SHA256));
            Console.WriteLine("web name:  " + FileHelper.NormalizeName(Path.GetFileName(file), true));
            Console.WriteLine("thumbnail: " + FileHelper.GetThumbnailName(file));
            Console.WriteLine("image:     " + FileHelper.IsImageFile(file));
            Console.WriteLine("text:      " + FileHelper.IsPlainTextFile(file));

            if (args.Length > 1)
            {
                // The URL parts are every argument after the file: args "a.txt", "root", "page"
                // give parts of length 2 holding "root" and "page".
                var parts = new string[args.Length - 1];
                Array.Copy(args, 1, parts, 0, parts.Length);
                Console.WriteLine("url:       " + UriHelper.Combine(parts));
            }

            return 0;
        }
    }
}
