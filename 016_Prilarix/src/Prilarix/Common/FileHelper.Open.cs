using System.Diagnostics;

namespace Prilarix.Common
{
    // The open forms the 036 material screens call (ImageControl, VideoControl): a file with the
    // program the system gives it, a folder in the file explorer.
    public static partial class FileHelper
    {
        public static void OpenFile(string path)
        {
            ProcessStart(path);
        }

        public static void OpenDirectory(string path)
        {
            Process.Start("explorer.exe", path);
        }
    }
}
