using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace RENLEREN.Common
{
    public static class SecurityHelper
    {
        /// <summary>
        /// Grants the rights to everyone on the folder, its sub-folders and files, added to the
        /// rules it already has.
        /// </summary>
        public static void SetDirectorySecurityForEveryone(string directoryPath, FileSystemRights rights)
        {
            var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var directory = new DirectoryInfo(directoryPath);
            var security = directory.GetAccessControl();

            security.AddAccessRule(new FileSystemAccessRule(everyone, rights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None, AccessControlType.Allow));

            directory.SetAccessControl(security);
        }
    }
}
