/*
 * Hash algorithm choices, passed to FileHelper.ComputeHash for a file's digest.
 */
namespace RENLEREN.Common
{
    public enum FileHashTypes
    {
        MD5,
        SHA1,
        SHA256
    }
}
