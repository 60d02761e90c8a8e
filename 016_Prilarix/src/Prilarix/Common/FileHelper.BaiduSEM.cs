using System.IO;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// GetMaxCount, which the SEM clients' CSV imports call to size their progress (028 ImportManager,
    /// the ModuleBatchAdd screens; written from their calls): the number of text lines in the file,
    /// the header line included, read in the given encoding or in the one GetFileType answers.
    /// </summary>
    public static partial class FileHelper
    {
        public static int GetMaxCount(string path)
        {
            return GetMaxCount(path, GetFileType(path));
        }

        public static int GetMaxCount(string path, Encoding encoding)
        {
            int count = 0;
            using (StreamReader reader = new StreamReader(path, encoding))
            {
                while (reader.ReadLine() != null)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
