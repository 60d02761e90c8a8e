using System.IO;

namespace Prilarix.Common
{
    public static partial class FileHelper
    {
        /// <summary>
        /// Deletes a folder with all it holds (008 QH360 Download's "清空旧数据" step); a folder
        /// that is not there is left as it is.
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }
    }
}
