using System.IO;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// File checks the SEM editors' CSV import and backup export call (written from their calls):
    /// GetFileType answers the text encoding of a file from its byte-order mark (UTF-8 without a
    /// mark when the bytes read as UTF-8, else the system's default code page); IsFaileInUse answers
    /// whether another process holds the file open.
    /// </summary>
    public static partial class FileHelper
    {
        public static Encoding GetFileType(string path)
        {
            byte[] head = new byte[4];
            int read;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                read = stream.Read(head, 0, head.Length);
            }
            if (read >= 3 && head[0] == 0xEF && head[1] == 0xBB && head[2] == 0xBF) return Encoding.UTF8;
            if (read >= 2 && head[0] == 0xFF && head[1] == 0xFE) return Encoding.Unicode;
            if (read >= 2 && head[0] == 0xFE && head[1] == 0xFF) return Encoding.BigEndianUnicode;
            return IsUtf8(File.ReadAllBytes(path)) ? new UTF8Encoding(false) : Encoding.Default;
        }

        private static bool IsUtf8(byte[] bytes)
        {
            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return true;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
        }

        /// <summary>
        /// The file name (without folder) to propose for name + extension in the folder: the plain
        /// name where no such file exists there, else the first free "name(n)". The extension is
        /// taken with or without its dot. Written from the export callers, which combine the answer
        /// with the folder or put it in a save dialog.
        /// </summary>
        public static string FileAttachNum_FileName(string directory, string name, string extension)
        {
            string ext = string.IsNullOrEmpty(extension) || extension.StartsWith(".") ? extension ?? string.Empty : "." + extension;
            string fileName = name + ext;
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory)) return fileName;
            for (int i = 1; File.Exists(Path.Combine(directory, fileName)); i++)
            {
                fileName = name + "(" + i + ")" + ext;
            }
            return fileName;
        }

        /// <summary>
        /// Opens a file or address with the program the system gives it (039 VideoControl opens a video's address).
        /// </summary>
        public static void ProcessStart(string path)
        {
            System.Diagnostics.Process.Start(path);
        }

        public static bool IsFaileInUse(string path)
        {
            if (!File.Exists(path)) return false;
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
