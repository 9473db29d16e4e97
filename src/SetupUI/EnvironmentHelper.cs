using System;

namespace RENLEREN.SetupUI
{
    internal static class EnvironmentHelper
    {
        /// <summary>
        /// The 64-bit (ProgramW6432) or 32-bit (ProgramFiles(x86)) Program Files folder, read from
        /// Windows' variables first, so that a 32-bit process also finds the 64-bit one.
        /// </summary>
        public static string GetProgramFilesFolder(bool x86)
        {
            var folder = Environment.GetEnvironmentVariable(x86 ? "ProgramFiles(x86)" : "ProgramW6432");

            if (!string.IsNullOrEmpty(folder))
                return folder;

            return Environment.GetFolderPath(x86 ? Environment.SpecialFolder.ProgramFilesX86 : Environment.SpecialFolder.ProgramFiles);
        }
    }
}
