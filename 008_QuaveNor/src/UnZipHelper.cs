/*
 * Extracts a zip archive into a folder with SharpZipLib, streaming each file entry to disk in 1 KB
 * chunks; entries resolving outside the output folder are skipped.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace QuaveNor
{
    class UnZipHelper
    {

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="inputPath">压缩包文件路径</param>
        /// <param name="outPath">解压文件文件夹路径</param>
        /// <returns></returns>
        internal static bool UnZipFile(string inputPath, string outPath)
        {
            // This is the only false result: past here the method returns true, or an exception
            // from zip or file access propagates.
            if (!File.Exists(inputPath))
            {
                return false;
            }

            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(inputPath)))
            {

                if (!Directory.Exists(outPath))
                {
                    Directory.CreateDirectory(outPath);
                }

                string baseFullPath = Path.GetFullPath(outPath);
                // The trailing separator makes the prefix test exact: with a base of C:\out\, an
                // entry resolving to C:\out2\a.txt no longer matches just because it starts with
                // C:\out.
                if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFullPath += Path.DirectorySeparatorChar;
                }

                ZipEntry theEntry;
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(theEntry.Name))
                    {
                        // Directory entries are not created themselves; any folder a file needs is
                        // made from the file's own path below.
                        if (theEntry.IsFile)
                        {
                            string hfilePath = Path.GetFullPath(Path.Combine(outPath, theEntry.Name));
                            // An entry such as ../x.txt resolves above the base folder and is
                            // passed over silently; the comparison ignores case.
                            if (!hfilePath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            FileInfo fileInfo = new FileInfo(hfilePath);

                            if (!Directory.Exists(fileInfo.DirectoryName))
                            {
                                Directory.CreateDirectory(fileInfo.DirectoryName);
                            }
                            FileManager.DeleteFile(hfilePath);
                            using (FileStream streamWriter = File.Create(hfilePath))
                            {
                                int size = 1024;
                                //拆分所有数据内容
                                byte[] data = new byte[size];
                                while (true)
                                {
                                    // Read returns bytes of the current entry only and 0 at its
                                    // end, so this loop copies exactly one entry before
                                    // GetNextEntry advances.
                                    size = zipStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                streamWriter.Close();
                            }
                        }
                    }

                }
                zipStream.Close();
            }

            return true;
        }



    }
}
