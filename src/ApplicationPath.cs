/*
 * Thin wrappers over System.IO.File for the log and backup code; CopyFile overwrites an existing
 * destination.
 */
using System.IO;

namespace ZalleDor
{
    static class ApplicationPath
    {
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        public static void CopyFile(string source, string destination)
        {
            File.Copy(source, destination, true);
        }
    }
}
