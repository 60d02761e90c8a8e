/*
 * Uses SharpZipLib to extract a zip archive into a folder and to pack a file or folder tree into a
 * zip. Extraction reads entries one at a time and writes each file entry under the target,
 * skipping any that resolve outside it. Packing opens the output stream and hands it to a
 * recursive overload that writes one entry per folder and per file. Either call returns false only
 * when its source is missing; other failures propagate as exceptions.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace QuaveNor
{
    public class ZipHelper
    {
        /// <summary>
        /// 解压zip
        /// </summary>
        /// <param name="sourcePath">源路径</param>
        /// <param name="targetPath">目标路径</param>
        /// <returns></returns>
        public static bool UnZipFile(string sourcePath, string targetPath)
        {
            if (!File.Exists(sourcePath)) return false;
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(sourcePath)))
            {
                if (!Directory.Exists(targetPath)) Directory.CreateDirectory(targetPath);
                // A trailing separator is appended so that the prefix check below cannot match a
                // sibling folder: with base "C:\out" alone, a path "C:\out2\x" would pass.
                string basePath = Path.GetFullPath(targetPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(theEntry.Name) && theEntry.IsFile)
                    {
                        // Backslashes in the entry name are removed, not converted, while
                        // forward-slash paths keep their folders. A rooted or "../" name resolves
                        // outside basePath and is skipped silently.
                        string filePath = Path.Combine(targetPath, theEntry.Name.Replace("\\", ""));
                        string fullPath = Path.GetFullPath(filePath);
                        if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        FileInfo file = new FileInfo(filePath);
                        if (!Directory.Exists(file.DirectoryName))
                        {
                            Directory.CreateDirectory(file.DirectoryName);
                        }
                        FileManager.DeleteFile(new string[] { filePath });
                        using (FileStream streamWriter = File.Create(filePath))
                        {
                            int size = 1024;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                // Read returns bytes of the current entry only and returns 0 at
                                // its end, so this loop copies exactly one entry in chunks of up
                                // to 1024 bytes.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0) streamWriter.Write(data, 0, size);
                                else break;
                            }
                            streamWriter.Close();
                        }
                    }
                }
                s.Close();
            }
            // Returns true even when no file was written, for example when every entry was
            // skipped.
            return true;
        }

        /// <summary>
        /// zip压缩
        /// </summary>
        /// <param name="sourcePath">源路径</param>
        /// <param name="targetPath">目标路径</param>
        /// <returns></returns>
        public static bool ZipFile(string sourcePath, string targetPath)
        {
            if (!Directory.Exists(sourcePath) && !File.Exists(sourcePath)) return false;
            using (ZipOutputStream s = new ZipOutputStream(File.Create(targetPath)))
            {
                ZipFile(sourcePath, s, "");
                // Finish writes the archive's central directory, which a reader needs to list the
                // entries.
                s.Finish();
                s.Close();
            }
            return true;
        }

        /// <summary>
        /// th is the entry-name prefix built up through recursion. Zipping "C:\data" gives the
        /// folder entry "\data\", and a subfolder "sub" then gives "\data\sub\".
        /// </summary>
        static void ZipFile(string source, ZipOutputStream s, string th = "")
        {

            ZipEntry entry; string[] filePaths = new string[] { }; Crc32 crc;
            if (Directory.Exists(source))
            {
                if (string.IsNullOrEmpty(th)) th = "\\";
                DirectoryInfo folder = new DirectoryInfo(source);
                th = th + folder.Name + "\\";
                entry = new ZipEntry(th)
                {
                    DateTime = folder.LastWriteTime
                };
                s.PutNextEntry(entry);
                filePaths = Directory.GetFileSystemEntries(source);
            }
            else if (File.Exists(source))
            {
                filePaths = new string[] { source };
            }
            // One Crc32 is shared by all files here and reset before each one.
            crc = new Crc32();
            foreach (string file in filePaths)
            {

                if (Directory.Exists(file))
                {
                    ZipFile(file, s, th);
                }

                else
                {
                    using (FileStream fileStream = File.OpenRead(file))
                    {
                        // The whole file is loaded into memory so its CRC and size can be set on
                        // the entry before PutNextEntry writes the header.
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);
                        entry = new ZipEntry(th + file.Substring(file.LastIndexOf("\\")))
                        {
                            Size = fileStream.Length,
                            DateTime = new FileInfo(file).LastWriteTime
                        };
                        fileStream.Close();
                        crc.Reset();
                        crc.Update(buffer);
                        entry.Crc = crc.Value;
                        s.PutNextEntry(entry);
                        s.Write(buffer, 0, buffer.Length);
                    }
                }
            }
        }
    }
}
