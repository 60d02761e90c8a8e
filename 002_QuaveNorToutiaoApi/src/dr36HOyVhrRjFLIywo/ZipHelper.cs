/*
 * Wraps SharpZipLib to compress and decompress byte arrays and strings in memory, and to create or
 * extract zip and gzip files on disk. Compress and Decompress pick their stream type from the
 * shared static compressMode through GetCompressStream and GetDecompressStream, so data must be
 * decompressed under the same mode it was compressed with. CompressWith takes the mode as an
 * argument instead and serialises its calls on syncRoot. The string helpers turn text into bytes
 * (UTF-16, UTF-8 or a caller-given encoding) and hand them to the byte methods, while the file
 * methods stream through ZipOutputStream, ZipInputStream, GZipInputStream or ZipFile. Each method
 * handles failure in its own way: some throw, and others log through Log2 and return an empty
 * string, false or null.
 */
using Diagnostics;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using System.IO;
// QuaveNor.Toutiao holds a File class (the SDK data events): the file system one is meant here.
using File = System.IO.File;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace dr36HOyVhrRjFLIywo
{
    /// <summary>
    /// Zip
    /// </summary>
    internal class ZipHelper
    {
        /// <summary>
        /// 压缩类型
        /// </summary>

        public enum CompressMode
        {
            /// <summary>
            /// GZip压缩
            /// </summary>
            GZip,
            /// <summary>
            /// BZip2压缩
            /// </summary>
            BZip2,
            /// <summary>
            /// Zip压缩
            /// </summary>
            Zip
        }

        /// <summary>
        /// Every Compress and Decompress call reads this field, and nothing locks it. If it changes
        /// after data was compressed, Decompress reads that data as a different format. GZip is the
        /// default.
        /// </summary>
        internal static CompressMode compressMode = CompressMode.GZip;
        /// <summary>
        /// Only CompressWith takes this lock; no other method here locks.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// 压缩byte[]
        /// </summary>
        internal static byte[] Compress(byte[] data)
        {
            byte[] result = null;
            using (MemoryStream buffer = new MemoryStream())
            {
                using (Stream compressor = GetCompressStream(buffer))
                {
                    // A null data throws here on data.Length.
                    compressor.Write(data, 0, data.Length);
                }
                // ToArray runs after the compressor's using block has disposed it, so its final
                // block and trailer are already in buffer. MemoryStream.ToArray still works after
                // the stream has been closed.
                result = buffer.ToArray();
            }
            return result;
        }


        /// <summary>
        /// 压缩字符串
        /// </summary>
        internal static string CompressString(string text)
        {
            // The text becomes UTF-16 bytes, which are compressed under the current compressMode
            // and returned as Base64. DecompressString reverses exactly these steps, so both calls
            // must run under the same mode. For example, "ab" is 4 bytes before compression.
            return Convert.ToBase64String(CompressUnicode(text));
        }


        /// <summary>
        /// 压缩encode
        /// </summary>
        internal static byte[] CompressUnicode(string text)
        {
            // Encoding.Unicode is UTF-16, so ASCII text takes two bytes per character here. The
            // result must be decoded as UTF-16 after Decompress.
            return Compress(Encoding.Unicode.GetBytes(text));
        }


        /// <summary>
        /// 压缩UTF8
        /// </summary>
        internal static byte[] CompressUtf8(string text)
        {
            // The result must be decoded as UTF-8 after Decompress. DecompressString decodes as
            // UTF-16, so it does not fit output from this method.
            return Compress(Encoding.UTF8.GetBytes(text));
        }


        /// <summary>
        /// 解压base64编码的字符串
        /// </summary>
        internal static string DecompressString(string text)
        {
            string result = string.Empty;
            // Null is rejected at the start. An empty string goes on to Convert.FromBase64String.
            if (null == text)
            {
                throw new ArgumentNullException("无效的字符串", "decompressString [string CompressString] == null");
            }

            // Only NullReferenceException is caught, and its message is returned in place of the
            // text. Malformed Base64 (FormatException) and errors from decompression reach the
            // caller.
            try
            {
                // Trim strips surrounding whitespace, such as a trailing newline, before Base64
                // decoding.
                byte[] bytes = Convert.FromBase64String(text.Trim());
                result = Encoding.Unicode.GetString(Decompress(bytes));
            }
            catch (NullReferenceException ex)
            {
                return ex.Message;
            }
            return result;
        }


        /// <summary>
        /// 解压縮byte[]
        /// </summary>
        internal static byte[] Decompress(byte[] data)
        {
            // Output is copied in 4096-byte chunks until Read returns 0, so the decompressed size
            // need not be known in advance.
            byte[] buffer = new byte[4096];
            byte[] result = null;
            using (Stream input = new MemoryStream(data))
            {
                // The decompressor type follows compressMode, which must equal the mode that
                // produced data.
                using (Stream decompressor = GetDecompressStream(input))
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        while (true)
                        {
                            int read = decompressor.Read(buffer, 0, buffer.Length);
                            if (read <= 0)
                            {
                                break;
                            }

                            output.Write(buffer, 0, read);
                        }
                        result = output.ToArray();
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 获取压缩的Stream data
        /// </summary>
        private static Stream GetCompressStream(Stream stream)
        {
            // Each case wraps the caller's stream. The returned stream must be disposed so that
            // its last block is flushed into that stream.
            switch (compressMode)
            {
                case CompressMode.BZip2:
                    {
                        // In Zip mode a single entry is started before writing.
                        return new BZip2OutputStream(stream);
                    }
                case CompressMode.Zip:
                    {
                        // In Zip mode, all written bytes go into one entry named data.
                        // GetDecompressStream's Zip case opens only the first entry, which matches
                        // this.
                        ZipOutputStream zipStream = new ZipOutputStream(stream);
                        zipStream.PutNextEntry(new ZipEntry("data"));
                        return zipStream;
                    }
                // Any other value falls back to GZip, as it does in GetDecompressStream.
                case CompressMode.GZip:
                default:
                    {
                        return new GZipOutputStream(stream);
                    }
            }
        }


        /// <summary>
        /// SharpZipLib库压缩文件方法
        /// </summary>
        internal static void ZipSingleFile(string sourceFile, string zipFile, int level, int bufferSize)
        {
            // A missing source throws before the target is created, so no empty zip is left
            // behind.
            if (!File.Exists(sourceFile))
            {
                throw new FileNotFoundException("要压缩的文件:" + sourceFile + "不存在，无法进行压缩操作!");
            }

            // File.Create overwrites an existing zipFile.
            using (FileStream output = File.Create(zipFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(output))
                {
                    using (FileStream source = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                    {

                        ZipEntry entry = new ZipEntry(sourceFile.Substring(sourceFile.LastIndexOf("\\") + 1));
                        zipStream.PutNextEntry(entry);

                        // SharpZipLib levels run from 0 (store only) to 9 (best compression).
                        zipStream.SetLevel(level);

                        byte[] buffer = new byte[bufferSize];
                        int read = 0;
                        // A read or write error is logged rather than thrown. Finish still runs
                        // below, so the archive keeps whatever was copied before the error.
                        try
                        {
                            // Each chunk is written, including a zero-byte write when Read returns
                            // 0, which adds nothing to the entry.
                            do
                            {
                                read = source.Read(buffer, 0, buffer.Length);
                                zipStream.Write(buffer, 0, read);
                            } while (read > 0);
                        }
                        catch (Exception ex)
                        {
                            Log2.Logger.Error("Zip", ex);
                        }
                    }

                    // Finish writes the central directory. The enclosing using blocks then close
                    // the zip stream and the output file.
                    zipStream.Finish();
                }
            }
        }


        /// <summary>
        /// 获取解压缩的stream data
        /// </summary>
        private static Stream GetDecompressStream(Stream stream)
        {
            // Each case must match GetCompressStream's case for the same mode.
            switch (compressMode)
            {
                case CompressMode.BZip2:
                    {
                        return new BZip2InputStream(stream);
                    }
                case CompressMode.GZip:
                    {
                        return new GZipInputStream(stream);
                    }
                case CompressMode.Zip:
                    {
                        ZipInputStream zipStream = new ZipInputStream(stream);
                        // This moves the stream to the first entry's data. Any later entries are
                        // never read. The return value is not checked.
                        zipStream.GetNextEntry();
                        return zipStream;
                    }
                default:
                    {
                        return new GZipInputStream(stream);
                    }
            }
        }


        /// <summary>
        /// <para>反压缩GZip</para>
        /// </summary>
        internal static string UnGZipToString(byte[] data, Encoding encoding)
        {
            // A null data throws NullReferenceException here, before the try, so it is not
            // wrapped.
            int length = data.Length;
            // The buffer is 20 times the input length, kept between 100000 and 8000000 bytes. For
            // example, 1000 input bytes give 20000, raised to 100000, and 1000000 bytes give
            // 20000000, cut to 8000000. The size only sets the chunking, since the loop reads
            // until Read returns 0.
            int bufferSize = 20 * length;
            if (bufferSize < 100000)
            {
                bufferSize = 100000;
            }

            if (bufferSize > 8000000)
            {
                bufferSize = 8000000;
            }

            byte[] buffer = new byte[bufferSize];
            int read = -1;

            // Any failure in the try, such as a null encoding or input that is not GZip, is
            // rethrown as a plain Exception. Its message includes the original message, and the
            // original is kept as InnerException.
            try
            {
                string result = string.Empty;
                using (Stream input = new MemoryStream(data))
                {
                    using (GZipInputStream gzipStream = new GZipInputStream(input))
                    {
                        using (MemoryStream output = new MemoryStream())
                        {
                            read = gzipStream.Read(buffer, 0, buffer.Length);
                            while (read > 0)
                            {
                                output.Write(buffer, 0, read);
                                read = gzipStream.Read(buffer, 0, buffer.Length);
                            }
                            result = encoding.GetString(output.ToArray());
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("解压时出错，请检查传入参数是否正确!" + ex.Message), ex);
            }
        }
        /// <summary>
        /// <para>解压ZIP数据中的第一个文件为UTF8字符串</para>
        /// </summary>
        internal static string UnzipFirstEntry(byte[] data)
        {
            try
            {
                // A null array yields an empty string. Every other failure is logged and also
                // yields an empty string, so callers cannot tell empty content from an error.
                if (null == data)
                {
                    return string.Empty;

                }
                string result = string.Empty;
                using (MemoryStream output = new MemoryStream())
                {
                    using (ZipInputStream zipStream = new ZipInputStream(new MemoryStream(data)))
                    {
                        // Only the first entry is read. With no entries, GetNextEntry returns null
                        // and entry.Name throws, which ends in the catch below. A directory entry
                        // returns an empty string.
                        ZipEntry entry = zipStream.GetNextEntry();
                        if (string.IsNullOrEmpty(entry.Name) || !entry.IsFile)
                        {
                            return string.Empty;
                        }

                        int read = 1024;
                        byte[] buffer = new byte[read];
                        while (true)
                        {
                            read = zipStream.Read(buffer, 0, buffer.Length);
                            if (read <= 0)
                            {
                                break;
                            }

                            output.Write(buffer, 0, read);
                        }
                    }
                    // The bytes are decoded as UTF-8 after the zip stream's using block ends, when
                    // all data is in output.
                    result = Encoding.UTF8.GetString(output.ToArray());
                }
                return result;
            }
            catch (Exception ex)
            {
                Log2.Logger.Error("Zip", ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// 读取流并解压其中的Gzip数据
        /// </summary>
        internal static string ReadGZipResponse(Stream stream, Encoding encoding)
        {
            try
            {
                string result = string.Empty;
                // This using disposes the caller's stream, so the stream cannot be used after this
                // call.
                using (Stream input = stream)
                {
                    using (MemoryStream raw = new MemoryStream())
                    {
                        byte[] readBuffer = new byte[2048];
                        int read = 0;
                        // Each Read waits at most 2000 ms. On a stream whose CanTimeout is false,
                        // this assignment throws InvalidOperationException, and the catch turns it
                        // into an empty string.
                        input.ReadTimeout = 2000;
                        // The whole body is buffered into raw first, so decompression starts only
                        // after the source reaches end of stream.
                        while ((read = input.Read(readBuffer, 0, readBuffer.Length)) > 0)
                        {
                            raw.Write(readBuffer, 0, read);
                        }

                        // An empty body returns an empty string without any attempt to decompress.
                        if (raw.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] unzipBuffer = new byte[2048];
                        // A new MemoryStream over raw's bytes starts at position 0. raw's own
                        // position is at its end after the writes.
                        using (Stream compressed = new MemoryStream(raw.ToArray()))
                        {
                            using (GZipInputStream gzipStream = new GZipInputStream(compressed))
                            {
                                using (MemoryStream output = new MemoryStream())
                                {
                                    int count = gzipStream.Read(unzipBuffer, 0, unzipBuffer.Length);
                                    while (count > 0)
                                    {
                                        output.Write(unzipBuffer, 0, count);
                                        count = gzipStream.Read(unzipBuffer, 0, unzipBuffer.Length);
                                    }
                                    result = encoding.GetString(output.ToArray());
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Errors are logged under a fixed label, and the caller sees only an empty string.
                Log2.Logger.Error("Exception Reading Response", ex);
                return string.Empty;
            }
        }


        /// <summary>
        /// 解压Gzip数据为UTF8字符串
        /// </summary>
        internal static string UnGZipBytes(byte[] data)
        {
            // Null or empty input returns an empty string without creating a GZip stream.
            if (null == data || data.Length == 0)
            {
                return string.Empty;
            }

            // The bare catch below swallows every error without logging and returns an empty
            // string. Corrupt input therefore looks the same as empty content.
            try
            {
                string result = string.Empty;
                using (MemoryStream output = new MemoryStream())
                {
                    using (MemoryStream input = new MemoryStream(data))
                    {
                        using (GZipInputStream gzipStream = new GZipInputStream(input))
                        {
                            int read = 1024;
                            byte[] buffer = new byte[read];
                            while (true)
                            {
                                read = gzipStream.Read(buffer, 0, buffer.Length);
                                if (read <= 0)
                                {
                                    break;
                                }

                                output.Write(buffer, 0, read);
                            }
                        }
                    }
                    // The decoding is always UTF-8, and there is no encoding parameter to change
                    // it.
                    result = Encoding.UTF8.GetString(output.ToArray());
                }
                return result;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 稍作等待后读取流并解压其中的Gzip数据
        /// </summary>
        internal static string ReadGZipResponseDelayed(Stream stream, Encoding encoding)
        {
            try
            {
                string result = string.Empty;
                using (Stream input = stream)
                {
                    using (MemoryStream raw = new MemoryStream())
                    {
                        byte[] readBuffer = new byte[2048];
                        int read = 0;
                        input.ReadTimeout = 2000;
                        // This 10 ms pause before the first read is the only difference from
                        // ReadGZipResponse. The two methods share every other step, including
                        // disposing the caller's stream and the 2000 ms read timeout.
                        Thread.Sleep(10);
                        while ((read = input.Read(readBuffer, 0, readBuffer.Length)) > 0)
                        {
                            raw.Write(readBuffer, 0, read);
                        }

                        if (raw.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] unzipBuffer = new byte[2048];
                        using (Stream compressed = new MemoryStream(raw.ToArray()))
                        {
                            using (GZipInputStream gzipStream = new GZipInputStream(compressed))
                            {
                                using (MemoryStream output = new MemoryStream())
                                {
                                    int count = gzipStream.Read(unzipBuffer, 0, unzipBuffer.Length);
                                    while (count > 0)
                                    {
                                        output.Write(unzipBuffer, 0, count);
                                        count = gzipStream.Read(unzipBuffer, 0, unzipBuffer.Length);
                                    }
                                    // The caller's encoding is applied only after the whole GZip
                                    // payload has been read.
                                    result = encoding.GetString(output.ToArray());
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log2.Logger.Error("Exception Reading Response", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 将文件压缩为一个zip文件
        /// </summary>
        /// <param name="filenames"></param>
        /// <param name="targetFile"></param>
        /// <param name="compressRatio"></param>
        /// <param name="password"></param>
        /// <param name="comment"></param>
        internal static void ZipFiles(string[] filenames, string targetFile, int compressRatio, string password, string comment)
        {
            try
            {
                // The name must end with ".zip"; any other name returns without writing anything.
                Regex zipNamePattern = new Regex(@"^.+\.zip$");
                if (!zipNamePattern.Match(targetFile).Success)
                {
                    return;
                }

                // Create truncates an existing file, so no old bytes remain past the new archive.
                ZipOutputStream zipoutputstream = new ZipOutputStream(File.Open(targetFile, FileMode.Create));

                // A null or empty password leaves the entries unencrypted. A non-empty one applies
                // to every entry written after it is set.
                if (!string.IsNullOrEmpty(password))
                {
                    zipoutputstream.Password = password;
                }

                if (!string.IsNullOrEmpty(comment))
                {
                    zipoutputstream.SetComment(comment);
                }

                // One level is set before the loop and applies to all entries.
                zipoutputstream.SetLevel(compressRatio);

                // A null filenames array throws, and the outer catch rethrows it unchanged.
                foreach (string filename in filenames)
                {
                    // Each file is read whole into memory with one Read call sized to its length.
                    // It is closed before its entry is written.
                    FileStream fileStream = File.OpenRead(filename);

                    byte[] data = new byte[fileStream.Length];
                    fileStream.Read(data, 0, data.Length);

                    // Entries are stored flat under the file name alone, dated with the current
                    // local time, with Size set from the file length.
                    ZipEntry entry = new ZipEntry(Path.GetFileName(filename));
                    entry.DateTime = DateTime.Now;
                    entry.Size = fileStream.Length;
                    fileStream.Close();

                    zipoutputstream.PutNextEntry(entry);


                    zipoutputstream.Write(data, 0, data.Length);
                }

                // Finish writes the central directory, and Close then closes the target file.
                zipoutputstream.Finish();
                zipoutputstream.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// <para>压缩一个文夹为.zip</para>
        /// </summary>
        internal static string ZipDirectory(string sourceFolder, string targetFolder, string zipName = "", string password = "")
        {
            // A missing source folder throws FileNotFoundException before any file is created.
            if (!Directory.Exists(sourceFolder))
            {
                throw new FileNotFoundException("要压缩的目录:" + sourceFolder + "不存在，无法进行压缩操作!");
            }

            // With no zipName, the archive is named after the source folder in targetFolder:
            // source C:\logs\app and target D:\out give D:\out\app.zip. With zipName set to x, it
            // is targetFolder\x.zip.
            string zipFile = string.IsNullOrEmpty(zipName) ? Path.Combine(targetFolder, new DirectoryInfo(sourceFolder).Name + ".zip") : targetFolder + @"\" + zipName + ".zip";
            using (FileStream output = File.Create(zipFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(output))
                {
                    // A non-empty password encrypts every entry written by the recursion.
                    if (!string.IsNullOrEmpty(password))
                    {
                        zipStream.Password = password;
                    }

                    // The recursion starts with an empty prefix, so top-level files are named by
                    // file name alone and nested files get folder\ prefixes.
                    AddDirectoryToZip(sourceFolder, zipStream, "");
                    zipStream.Finish();
                    zipStream.Close();
                }
            }
            // The full archive path is returned so the caller can find the file that was built.
            return zipFile;
        }

        /// <summary>
        /// 压缩文件夹递归
        /// </summary>
        private static void AddDirectoryToZip(string folder, ZipOutputStream zipStream, string parentPath)
        {
            // A trailing separator is added if missing, so C:\src becomes C:\src\.
            if (folder[folder.Length - 1] != Path.DirectorySeparatorChar)
            {
                folder += System.IO.Path.DirectorySeparatorChar;
            }

            // One Crc32 instance serves every file in this folder and is reset before each file.
            Crc32 crc = new Crc32();
            // Files and subfolders are handled in the order GetFileSystemEntries returns them.
            // Empty subfolders produce no entry, because only files are added.
            string[] entries = Directory.GetFileSystemEntries(folder);
            foreach (string entryPath in entries)
            {
                if (Directory.Exists(entryPath))
                {
                    // The subfolder's last name is added to parentPath with a trailing backslash.
                    // For example, parentPath a\ and entry C:\src\a\b give a\b\.
                    string subPath = parentPath;
                    subPath += entryPath.Substring(entryPath.LastIndexOf("\\") + 1);
                    subPath += "\\";
                    AddDirectoryToZip(entryPath, zipStream, subPath);
                }
                else
                {
                    using (FileStream fileStream = File.OpenRead(entryPath))
                    {
                        // Each file is read whole into memory with one Read call sized to its
                        // length.
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);
                        // With parentPath a\b\ and file C:\src\a\b\f.txt, the entry is named
                        // a\b\f.txt.
                        ZipEntry entry = new ZipEntry(parentPath + entryPath.Substring(entryPath.LastIndexOf("\\") + 1));
                        entry.DateTime = DateTime.Now;
                        entry.Size = fileStream.Length;
                        fileStream.Close();

                        // The CRC is computed over the whole buffer and set on the entry before
                        // PutNextEntry, so the local header carries it.
                        crc.Reset();
                        crc.Update(buffer);
                        entry.Crc = crc.Value;
                        zipStream.PutNextEntry(entry);

                        zipStream.Write(buffer, 0, buffer.Length);
                    }
                }
            }
        }


        /// <summary>
        /// 解压功能(解压压缩文件到指定目录)
        /// </summary>
        /// <param name="fileToUpZip"></param>
        /// <param name="zipedFolder"></param>
        /// <param name="password"></param>
        /// <returns>解压結果</returns>
        internal static bool UnZip(string fileToUpZip, string zipedFolder, string password)
        {
            // A missing archive returns false. This method has no try, so every other error is
            // thrown to the caller.
            if (!File.Exists(fileToUpZip))
            {
                return false;
            }

            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(fileToUpZip)))
            {
                if (!string.IsNullOrEmpty(password))
                {
                    zipStream.Password = password;
                }

                // The destination folder is created if it does not exist.
                if (!Directory.Exists(zipedFolder))
                {
                    Directory.CreateDirectory(zipedFolder);
                }

                // The full path gets a trailing separator so that the prefix check below rejects
                // sibling folders. With base C:\out\, a resolved C:\outer\x fails StartsWith,
                // whereas a bare C:\out would match it.
                string baseFolder = Path.GetFullPath(zipedFolder);
                if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFolder += Path.DirectorySeparatorChar;
                }

                ZipEntry entry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    // Nameless and directory entries are skipped. Folders are created from the
                    // file paths instead.
                    if (string.IsNullOrEmpty(entry.Name) || !entry.IsFile)
                    {
                        continue;
                    }

                    // Entry names with .. segments or rooted paths resolve outside baseFolder and
                    // are skipped. The comparison ignores case. For example, ..\x.txt under
                    // C:\out\ resolves to C:\x.txt and is skipped.
                    string fileName = Path.GetFullPath(Path.Combine(baseFolder, entry.Name));
                    if (!fileName.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    FileInfo fileInfo = new FileInfo(fileName);
                    // Parent folders of nested entries are created on demand.
                    if (!Directory.Exists(fileInfo.DirectoryName))
                    {
                        Directory.CreateDirectory(fileInfo.DirectoryName);
                    }

                    // An existing file at the target path is deleted before it is rewritten.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    using (FileStream output = File.Create(fileName))
                    {
                        int read = 1024;
                        byte[] buffer = new byte[read];
                        while (true)
                        {
                            // Read returns only the current entry's bytes and then 0. The next
                            // GetNextEntry moves to the following entry.
                            read = zipStream.Read(buffer, 0, buffer.Length);
                            if (read <= 0)
                            {
                                break;
                            }

                            output.Write(buffer, 0, read);
                        }

                        output.Close();
                    }
                }

                zipStream.Close();
            }

            // True means every entry was visited. Skipped entries do not change the result.
            return true;
        }

        /// <summary>
        /// 解压文件(解压缩GZip文件为普通文件)
        /// </summary>
        /// <param name="fileToUnGZip"></param>
        /// <param name="newFile"></param>
        internal static bool UnGZipFile(string fileToUnGZip, string newFile)
        {
            // A missing source returns false. Other errors are logged in the catch and also return
            // false.
            if (!File.Exists(fileToUnGZip))
            {
                return false;
            }

            try
            {
                using (GZipInputStream gzipStream = new GZipInputStream(File.OpenRead(fileToUnGZip)))
                {
                    // The output's parent folder is created if missing. File.Create then
                    // overwrites newFile if it exists.
                    FileInfo fileInfo = new FileInfo(newFile);
                    if (!Directory.Exists(fileInfo.DirectoryName))
                    {
                        Directory.CreateDirectory(fileInfo.DirectoryName);
                    }

                    using (FileStream output = File.Create(newFile))
                    {
                        int read = 1024;
                        byte[] buffer = new byte[read];
                        while (true)
                        {
                            read = gzipStream.Read(buffer, 0, buffer.Length);
                            if (read <= 0)
                            {
                                break;
                            }

                            output.Write(buffer, 0, read);
                        }

                        output.Close();
                    }

                    gzipStream.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The log label is fixed text that does not include the file names.
                Log2.Logger.Error("Zip.UnGZipSigleFile", ex);
                return false;
            }
        }


        /// <summary>
        /// 压缩
        /// </summary>
        internal static byte[] GZipCompress(string text)
        {
            // This path always uses UTF-8 and GZip, whatever compressMode holds.
            byte[] data = Encoding.UTF8.GetBytes(text);
            return CompressWith(CompressMode.GZip, data);
        }


        /// <summary>
        /// 用指定的方式压缩byte[]
        /// </summary>
        internal static byte[] CompressWith(CompressMode mode, byte[] data)
        {
            // The lock serialises calls to this method only. Compress and Decompress do not take
            // it.
            lock (syncRoot)
            {
                // output is read with ToArray after the compressor is closed, which flushes the
                // final compressed block into output.
                MemoryStream output = new MemoryStream();
                using (Stream compressor = CreateCompressStream(mode, output))
                {
                    compressor.Write(data, 0, data.Length);
                    compressor.Close();
                }
                return output.ToArray();
            }
        }


        /// <summary>
        /// 内部使用的方法
        /// </summary>
        private static Stream CreateCompressStream(CompressMode mode, Stream stream)
        {
            switch (mode)
            {
                // The mode parameter replaces compressMode, so this method never reads the shared
                // field.
                case CompressMode.BZip2:
                    {
                        return new BZip2OutputStream(stream);
                    }
                case CompressMode.GZip:
                    {
                        return new GZipOutputStream(stream);
                    }
                case CompressMode.Zip:
                    {
                        return new ZipOutputStream(stream);
                    }
                default:
                    {
                        // Values outside the enum fall back to GZip.
                        return new GZipOutputStream(stream);
                    }
            }
        }
        
        /// <summary>
        /// 压缩文件列表
        /// </summary>
        internal static byte[] ZipFileList(List<FileInfo> files, string baseFolder, byte[] data)
        {
            // Any failure is logged and returns null instead of throwing.
            byte[] result = null;
            try
            {
                using (MemoryStream output = new MemoryStream())
                {
                    using (ZipFile zipFile = new ZipFile(output))
                    {
                        // Additions are staged between BeginUpdate and CommitUpdate. CommitUpdate
                        // writes them into output.
                        zipFile.BeginUpdate();
                        foreach (FileInfo file in files)
                        {
                            // Each file is read whole into memory with one Read call.
                            FileStream fileStream = file.OpenRead();
                            byte[] buffer = new byte[fileStream.Length];
                            fileStream.Read(buffer, 0, buffer.Length);
                            fileStream.Close();
                            // Entry names are the full path minus the baseFolder prefix, so every
                            // file must lie under baseFolder; each file stream is closed after reading.
                            zipFile.Add(new MemoryDataSource(buffer), file.FullName.Substring(baseFolder.Length));
                        }
                        // The caller's data is added after the files as one last entry named
                        // data.txt.
                        zipFile.Add(new MemoryDataSource(data), "data.txt");
                        zipFile.CommitUpdate();
                    }
                    // output is read after the ZipFile's using block has ended.
                    result = output.ToArray();
                }
            }
            catch (Exception ex)
            {
                Log2.Logger.Error("添加文件到ZIP包文件", ex);
            }

            return result;
        }
    }
}
