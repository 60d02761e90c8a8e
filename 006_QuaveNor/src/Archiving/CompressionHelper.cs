/*
 * Compresses and decompresses byte arrays, strings, files and folders with SharpZipLib's GZip,
 * BZip2 and Zip streams. CompressBytes and DecompressBytes both choose their stream from the
 * shared static CurrentMethod through the two factory methods, so data must be read back under the
 * same setting it was written with. CompressWithMethod instead takes the method as an argument and
 * serializes its calls on SyncRoot. The text helpers wrap the byte routines with UTF-16, UTF-8 or
 * Base64 conversion, and two GZip readers copy a whole input stream into memory before inflating
 * it. The file and folder routines write or extract Zip archives on disk, and ExtractZipFile
 * checks each target path with IsInsideFolder before writing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.BZip2;
using QuaveNor.Lanmenia;
using Resources;

namespace Archiving
{
    /// <summary>
    /// 名    称: 字符串压缩解压缩 (支持 GZip、BZip2、Zip 3种方式)
    /// </summary>
    internal class CompressionHelper
    {
        /// <summary>
        /// Shared by every caller of CompressBytes and DecompressBytes; changing it between
        /// compressing and decompressing makes the reader expect the wrong format. Values not
        /// handled by the factory switches fall back to GZip in both directions.
        /// </summary>
        internal static Compression.CompressionMethod CurrentMethod = Compression.CompressionMethod.GZip;

        /// <summary>
        /// Lock object for CompressWithMethod only; the other methods take no lock and read
        /// CurrentMethod without synchronization.
        /// </summary>
        private static object SyncRoot = MessageTable.OisWp0WLn8(830);

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static byte[] CompressBytes(byte[] data)
        {
            byte[] result = null;
            using (System.IO.MemoryStream buffer = new System.IO.MemoryStream())
            {
                // The compressor must be disposed before the buffer is copied, because GZip and
                // BZip2 write their trailer and Zip its central directory only on close.
                using (System.IO.Stream compressor = CreateCompressionStream(buffer))
                {
                    compressor.Write(data, 0, data.Length);
                }
                // MemoryStream.ToArray still works after the stream is closed, so this is valid
                // even if disposing the compressor also closed the buffer.
                result = buffer.ToArray();
            }
            return result;
        }

        /// <summary>
        /// 压缩 (返回base64格式)
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static string CompressUnicodeToBase64(string text)
        {
            return System.Convert.ToBase64String(CompressUnicode(text));
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static byte[] CompressUnicode(string text)
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per BMP character: "ab" becomes
            // 4 bytes before compression. DecompressUnicodeFromBase64 decodes with the same
            // encoding.
            return CompressBytes(System.Text.Encoding.Unicode.GetBytes(text));
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static byte[] CompressUtf8(string text)
        {
            return CompressBytes(System.Text.Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// 解压缩 (传入base64格式)
        /// </summary>
        /// <param name="base64Text"></param>
        /// <returns></returns>
        internal static string DecompressUnicodeFromBase64(string base64Text)
        {
            string result = string.Empty;

            // A null input is rejected before decoding, while malformed Base64 raises
            // FormatException from Convert, which the catch below does not handle and so reaches
            // the caller.
            if (base64Text == null)
            {
                throw new System.ArgumentNullException(MessageTable.OisWp0WLn8(496), MessageTable.OisWp0WLn8(536));
            }

            try
            {
                // Trim drops surrounding whitespace or line breaks that transport may have added,
                // which FromBase64String would otherwise have to tolerate.
                byte[] compressed = System.Convert.FromBase64String(base64Text.Trim());

                // DecompressBytes uses CurrentMethod, so this only round-trips text produced by
                // CompressUnicodeToBase64 under the same setting.
                result = System.Text.Encoding.Unicode.GetString(DecompressBytes(compressed));
            }
            catch (System.NullReferenceException ex)
            {
                return ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static byte[] DecompressBytes(byte[] data)
        {
            // Fixed 4096-byte chunk; the output grows in the MemoryStream, so the chunk size
            // limits neither the compressed nor the decompressed length.
            byte[] buffer = new byte[4096];
            byte[] result = null;

            using (System.IO.Stream input = new System.IO.MemoryStream(data))
            {
                using (System.IO.Stream decompressor = CreateDecompressionStream(input))
                {
                    using (System.IO.MemoryStream output = new System.IO.MemoryStream())
                    {
                        // Read may return fewer bytes than requested before the end, so the loop
                        // stops only when it returns zero.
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
        /// 压缩
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        private static System.IO.Stream CreateCompressionStream(System.IO.Stream output)
        {
            // BZip2 and Zip are matched explicitly; GZip and any other value produce a GZip
            // stream.
            switch (CurrentMethod)
            {
            case Compression.CompressionMethod.BZip2:
                return new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(output);
            case Compression.CompressionMethod.Zip:
                return CreateZipEntryStream(output);
            case Compression.CompressionMethod.GZip:
            default:
                return new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(output);
            }
        }

        /// <summary>
        /// 压缩方法
        /// </summary>
        /// <param name="fileToZip">需要压缩的文件</param>
        /// <param name="zipedFile">压缩后生成的压缩文件</param>
        /// <param name="compressionLevel">压缩等级</param>
        /// <param name="blockSize">每次写入大小</param>
        internal static void CompressFile(string fileToZip, string zipedFile, int compressionLevel, int blockSize)
        {
            // The missing-file message is built from two message table strings around the path.
            if (!System.IO.File.Exists(fileToZip))
            {
                throw new System.IO.FileNotFoundException(MessageTable.OisWp0WLn8(604) + fileToZip + MessageTable.OisWp0WLn8(628));
            }

            using (System.IO.FileStream zipFile = System.IO.File.Create(zipedFile))
            {
                using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(zipFile))
                {
                    using (System.IO.FileStream sourceFile = new System.IO.FileStream(fileToZip, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        // The entry name is the text after the last occurrence of the message
                        // table separator string; if the path holds none, LastIndexOf returns -1
                        // and the whole path becomes the name.
                        ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(fileToZip.Substring(fileToZip.LastIndexOf(MessageTable.OisWp0WLn8(642)) + 1));
                        zipStream.PutNextEntry(entry);
                        // The level is set after PutNextEntry and applies to the data written for
                        // this entry.
                        zipStream.SetLevel(compressionLevel);
                        // blockSize is the chunk size per read; a value of zero gives an empty
                        // buffer, so the first Read returns zero and the entry is written empty.
                        byte[] buffer = new byte[blockSize];
                        int read = 0;

                        // The last pass writes zero bytes and then ends the loop. An exception
                        // during copying is passed on to the caller.
                        do
                        {
                            read = sourceFile.Read(buffer, 0, buffer.Length);
                            zipStream.Write(buffer, 0, read);
                        }
                        while (read > 0);
                    }
                    // Finish writes the central directory while the file stream is still open;
                    // disposal afterwards closes both streams.
                    zipStream.Finish();
                }
            }
        }

        private static System.IO.Stream CreateDecompressionStream(System.IO.Stream input)
        {
            // Must stay in step with CreateCompressionStream so the same CurrentMethod value reads
            // back what it wrote.
            switch (CurrentMethod)
            {
            case Compression.CompressionMethod.BZip2:
                return new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(input);
            case Compression.CompressionMethod.GZip:
                return new ICSharpCode.SharpZipLib.GZip.GZipInputStream(input);
            case Compression.CompressionMethod.Zip:
                ZipInputStream zipStream = new ZipInputStream(input);
                // Positions the reader on the first entry so that Read returns that entry's bytes;
                // any later entries are never reached through this stream.
                zipStream.GetNextEntry();
                return zipStream;
            default:
                return new ICSharpCode.SharpZipLib.GZip.GZipInputStream(input);
            }
        }

        /// <summary>
        /// gzip解压缩成字符串
        /// </summary>
        /// <param name="data"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        internal static string DecompressGZipToString(byte[] data, Encoding encoding)
        {
            int originalSize = data.Length;
            int bufferSize = 20 * originalSize;//解压时对byte大小进行限制，解压20倍limitSize of original data
            // The read chunk is twenty times the input, clamped to between 100,000 and 8,000,000
            // bytes: 3,000 input bytes give 60,000, raised to 100,000; 1,000,000 give 20,000,000,
            // cut to 8,000,000. The loop below keeps reading chunks until Read returns zero.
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

                            // The caller's encoding decides how the inflated bytes become text; a
                            // null encoding throws here and is wrapped by the catch.
                            result = encoding.GetString(output.ToArray());
                        }
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new Exception whose message is a message table
                // prefix followed by the original message, with the original kept as
                // InnerException.
                throw new Exception(string.Format(MessageTable.OisWp0WLn8(648) + ex.Message, new object[0]), ex);
            }
        }

        /// <summary>
        /// zip解压缩
        /// </summary>
        /// <param name="binary"></param>
        /// <returns></returns>
        internal static string ExtractZipText(byte[] binary)
        {
            try
            {
                // A null input returns an empty string instead of throwing.
                if (binary == null)
                {
                    return string.Empty;
                }

                string result = string.Empty;

                using (MemoryStream output = new MemoryStream())
                {
                    using (ZipInputStream zipStream = new ZipInputStream(new MemoryStream(binary)))
                    {
                        // Only the first entry is read. If the archive has no entries,
                        // GetNextEntry returns null, the property access throws, and the catch
                        // turns that into an empty string.
                        ZipEntry entry = zipStream.GetNextEntry();
                        // Directory entries and nameless entries yield an empty string rather than
                        // their content.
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

                    // The entry bytes are always decoded as UTF-8, whatever encoding they were
                    // written with.
                    result = System.Text.Encoding.UTF8.GetString(output.ToArray());
                }

                return result;
            }
            catch (Exception)
            {
                // Every failure, including corrupt data or a wrong format, is reported as an empty
                // string, which callers cannot tell apart from an empty entry.
                return string.Empty;
            }
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        internal static string ReadGZipStreamText(Stream stream, Encoding encoding)
        {
            try
            {
                string result = string.Empty;

                // The caller's stream is disposed when this method returns, so it must not be used
                // afterwards.
                using (Stream source = stream)
                {
                    using (MemoryStream received = new MemoryStream())
                    {
                        byte[] readBuffer = new byte[2048];
                        int read = 0;
                        // Setting ReadTimeout on a stream that does not support timeouts throws
                        // InvalidOperationException, which the catch reports as an empty string;
                        // on network streams each Read waits at most 2000 ms.
                        source.ReadTimeout = 2000;

                        // The whole input is buffered before any decompression, so a truncated
                        // stream is detected only when the GZip reader runs out of data.
                        while ((read = source.Read(readBuffer, 0, readBuffer.Length)) > 0)
                        {
                            received.Write(readBuffer, 0, read);
                        }

                        // An input that delivers no bytes returns an empty string without creating
                        // a GZip reader.
                        if (received.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] buffer = new byte[2048];

                        // Inflation reads from an in-memory copy, so the source stream is no
                        // longer involved from this point on.
                        using (Stream input = new MemoryStream(received.ToArray()))
                        {
                            using (GZipInputStream gzipStream = new GZipInputStream(input))
                            {
                                using (MemoryStream output = new MemoryStream())
                                {
                                    int count = gzipStream.Read(buffer, 0, buffer.Length);

                                    while (count > 0)
                                    {
                                        output.Write(buffer, 0, count);
                                        count = gzipStream.Read(buffer, 0, buffer.Length);
                                    }

                                    // Decoding uses the caller's encoding; any failure in reading,
                                    // inflating or decoding ends in the catch and returns an empty
                                    // string.
                                    result = encoding.GetString(output.ToArray());
                                }
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// gzip解压缩
        /// </summary>
        /// <param name="binary"></param>
        /// <returns></returns>
        internal static string DecompressGZipUtf8(byte[] binary)
        {
            if (binary == null || binary.Length == 0)
            {
                return string.Empty;
            }

            try
            {
                string result = string.Empty;

                using (MemoryStream output = new MemoryStream())
                {
                    using (MemoryStream input = new MemoryStream(binary))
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

                    result = System.Text.Encoding.UTF8.GetString(output.ToArray());
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        internal static string ReadGZipStreamTextDelayed(Stream stream, Encoding encoding)
        {
            try
            {
                string result = string.Empty;

                using (Stream source = stream)
                {
                    using (MemoryStream received = new MemoryStream())
                    {
                        byte[] readBuffer = new byte[2048];
                        int read = 0;
                        source.ReadTimeout = 2000;
                        // Same sequence as ReadGZipStreamText, with a 10 ms pause before the first
                        // Read; the timeout, ownership and empty-result rules are identical.
                        System.Threading.Thread.Sleep(10);

                        while ((read = source.Read(readBuffer, 0, readBuffer.Length)) > 0)
                        {
                            received.Write(readBuffer, 0, read);
                        }

                        if (received.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] buffer = new byte[2048];

                        using (Stream input = new MemoryStream(received.ToArray()))
                        {
                            using (GZipInputStream gzipStream = new GZipInputStream(input))
                            {
                                using (MemoryStream output = new MemoryStream())
                                {
                                    int count = gzipStream.Read(buffer, 0, buffer.Length);

                                    while (count > 0)
                                    {
                                        output.Write(buffer, 0, count);
                                        count = gzipStream.Read(buffer, 0, buffer.Length);
                                    }

                                    result = encoding.GetString(output.ToArray());
                                }
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 创建Zip文件
        /// </summary>
        /// <param name="filesName"></param>
        /// <param name="zipFileName"></param>
        /// <param name="compressionLevel"></param>
        /// <param name="password"></param>
        /// <param name="comment"></param>
        internal static void CreateZipArchive(string[] filesName, string zipFileName, int compressionLevel, string password, string comment)
        {
            try
            {
                // The output path must match a pattern taken from the message table; if it does
                // not, the method returns without creating a file or reporting anything.
                Regex pathPattern = new Regex(MessageTable.OisWp0WLn8(680));
                if (!pathPattern.Match(zipFileName).Success)
                {
                    return;
                }

                // File.Open with FileMode.Create replaces an existing archive of the same name.
                using (ZipOutputStream zipStream = new ZipOutputStream(File.Open(zipFileName, System.IO.FileMode.Create)))
                {

                // The password and comment are set before any entry is added, so they apply to the
                // whole archive.
                if (!string.IsNullOrEmpty(password))
                {
                    zipStream.Password = password;
                }

                if (!string.IsNullOrEmpty(comment))
                {
                    zipStream.SetComment(comment);
                }

                // A single level set here applies to every entry written below.
                zipStream.SetLevel(compressionLevel);

                // Any failure in this loop is swallowed by the outer catch. The zip stream is still
                // closed and the file holds only the entries written so far.
                foreach (string fileName in filesName)
                {
                    FileStream fileStream = File.OpenRead(fileName);
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    // Entries keep only the file name, so the folder structure of the inputs is
                    // not stored in the archive.
                    ZipEntry entry = new ZipEntry(Path.GetFileName(fileName));
                    entry.DateTime = DateTime.Now;
                    // The size is set before PutNextEntry so the entry header records it.
                    entry.Size = fileStream.Length;
                    fileStream.Close();
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(buffer, 0, buffer.Length);
                }

                zipStream.Finish();
                zipStream.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 递归压缩文件夹
        /// </summary>
        /// <param name="folderToZip"></param>
        /// <param name="zipedFolder"></param>
        /// <param name="zipName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal static string ZipDirectory(string folderToZip, string zipedFolder, string zipName = "", string password = "")
        {
            if (!Directory.Exists(folderToZip))
            {
                throw new FileNotFoundException(MessageTable.OisWp0WLn8(776) + folderToZip + MessageTable.OisWp0WLn8(628));
            }

            //压缩文件为空时默认与压缩文件同一目录同名文件
            string zipPath = string.IsNullOrEmpty(zipName) ? Path.Combine(zipedFolder, new DirectoryInfo(folderToZip).Name + MessageTable.OisWp0WLn8(794)) : zipedFolder + MessageTable.OisWp0WLn8(642) + zipName + MessageTable.OisWp0WLn8(794);

            // With no zipName, the archive is created in zipedFolder, named after the last folder
            // of folderToZip plus a message table suffix; with a name, the path is zipedFolder,
            // the message table separator, zipName and the same suffix joined as plain strings. An
            // existing file at that path is overwritten.
            using (FileStream zipFile = File.Create(zipPath))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(zipFile))
                {
                    //压缩文件加密
                    if (!string.IsNullOrEmpty(password))
                    {
                        zipStream.Password = password;
                    }

                    // The empty prefix places the folder's own files at the archive root;
                    // subfolders are added with their relative names by the recursion.
                    AddDirectoryEntries(folderToZip, zipStream, "");
                    zipStream.Finish();
                    zipStream.Close();
                }
            }

            // The computed archive path is returned so callers learn where the file went when
            // zipName was empty.
            return zipPath;
        }

        /// <summary>
        /// 递归压缩文件
        /// </summary>
        /// <param name="folderToZip"></param>
        /// <param name="zipStream"></param>
        /// <param name="parentFolderName"></param>
        private static void AddDirectoryEntries(string folderToZip, ZipOutputStream zipStream, string parentFolderName)
        {
            // A trailing directory separator is appended; folderToZip must be non-empty, since
            // indexing an empty string throws.
            if (folderToZip[folderToZip.Length - 1] != Path.DirectorySeparatorChar)
            {
                folderToZip += Path.DirectorySeparatorChar;
            }

            // One checksum object per call is reused for every file in this folder and reset
            // before each one; subfolders get their own.
            Crc32 crc = new Crc32();

            foreach (string entryPath in Directory.GetFileSystemEntries(folderToZip))
            {
                if (Directory.Exists(entryPath))
                {
                    string childFolderName = parentFolderName;
                    // The child prefix extends the parent's: a folder "sub" under the root gives
                    // "sub" plus the separator, and its file "a.txt" becomes "sub" + separator +
                    // "a.txt".
                    childFolderName += entryPath.Substring(entryPath.LastIndexOf(MessageTable.OisWp0WLn8(642)) + 1);
                    childFolderName += MessageTable.OisWp0WLn8(642);
                    AddDirectoryEntries(entryPath, zipStream, childFolderName);
                }
                else
                {
                    using (FileStream fileStream = File.OpenRead(entryPath))
                    {
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);
                        // Each file is read entirely into memory, so the entry size and CRC can be
                        // set before its data is written.
                        ZipEntry entry = new ZipEntry(parentFolderName + entryPath.Substring(entryPath.LastIndexOf(MessageTable.OisWp0WLn8(642)) + 1));
                        entry.DateTime = DateTime.Now;
                        entry.Size = fileStream.Length;
                        fileStream.Close();
                        // Without Reset the CRC would carry over from the previous file and the
                        // stored checksum would be wrong.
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
        /// <param name="fileToUnZip"></param>
        /// <param name="zipedFolder"></param>
        /// <param name="password"></param>
        internal static bool ExtractZipFile(string fileToUnZip, string zipedFolder, string password)
        {
            if (!File.Exists(fileToUnZip))
            {
                return false;
            }

            // There is no try block, so I/O errors, a wrong password or corrupt data propagate to
            // the caller; only a missing source returns false.
            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(fileToUnZip)))
            {
                //解压文件加密
                if (!string.IsNullOrEmpty(password))
                {
                    zipStream.Password = password;
                }

                // The target folder is created before the first entry so that entries at the root
                // can be written.
                if (!Directory.Exists(zipedFolder))
                {
                    Directory.CreateDirectory(zipedFolder);
                }

                ZipEntry entry;

                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    // Directory entries are skipped; their folders are created when a file inside
                    // them is extracted.
                    if (!string.IsNullOrEmpty(entry.Name) && entry.IsFile)
                    {
                        string targetPath = Path.Combine(zipedFolder, entry.Name);

                        // Entries whose resolved path lies outside zipedFolder, such as a name
                        // starting with "..", are skipped silently while extraction continues.
                        if (!IsInsideFolder(zipedFolder, targetPath))
                        {
                            continue;
                        }

                        //解决压缩文件中包含文件夹时,解压出错的情况.
                        FileInfo targetInfo = new FileInfo(targetPath);
                        // Entry names can include subfolders, so each file's parent directory is
                        // created as needed.
                        if (!Directory.Exists(targetInfo.DirectoryName))
                        {
                            Directory.CreateDirectory(targetInfo.DirectoryName);
                        }

                        //如果是同名文件,先删除原先的文件
                        if (File.Exists(targetPath))
                        {
                            // An existing file is removed first; File.Create would truncate it
                            // anyway, so deleting changes nothing in the final contents.
                            File.Delete(targetPath);
                        }

                        using (FileStream targetFile = File.Create(targetPath))
                        {
                            int read = 1024;
                            byte[] buffer = new byte[read];

                            while (true)
                            {
                                read = zipStream.Read(buffer, 0, buffer.Length);

                                if (read <= 0)
                                {
                                    break;
                                }

                                targetFile.Write(buffer, 0, read);
                            }

                            targetFile.Close();
                        }
                    }
                }

                zipStream.Close();
            }

            // True means every entry was processed, including any that were skipped for lying
            // outside the folder.
            return true;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Both paths are resolved to full form so that "." and ".." segments are removed
            // before comparing.
            string basePath = Path.GetFullPath(folder);
            // The trailing separator stops sibling folders from matching: for base "C:\out", the
            // path "C:\outside\a.txt" would pass a plain prefix check, but it fails against
            // "C:\out\".
            if (basePath[basePath.Length - 1] != Path.DirectorySeparatorChar)
            {
                basePath += Path.DirectorySeparatorChar;
            }

            // The comparison ignores case, so "C:\OUT\a.txt" counts as inside "C:\out".
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// gzip解压缩
        /// </summary>
        /// <param name="source">要解压的gzip源文件</param>
        /// <param name="unzipedFile">解压后生成的文件</param>
        internal static bool DecompressGZipFile(string source, string unzipedFile)
        {
            if (!File.Exists(source))
            {
                return false;
            }

            try
            {
                using (GZipInputStream gzipStream = new GZipInputStream(File.OpenRead(source)))
                {
                    // The output file's parent directory is created if needed, so a target in a
                    // new folder can be written.
                    FileInfo targetInfo = new FileInfo(unzipedFile);

                    //解决压缩文件中包含文件夹时,解压出错的情况.
                    if (!Directory.Exists(targetInfo.DirectoryName))
                    {
                        Directory.CreateDirectory(targetInfo.DirectoryName);
                    }

                    using (FileStream targetFile = File.Create(unzipedFile))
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

                            targetFile.Write(buffer, 0, read);
                        }

                        targetFile.Close();
                    }

                    gzipStream.Close();
                }

                // True after the whole stream has been inflated; corrupt or non-GZip input, or any
                // I/O error, returns false through the catch.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static byte[] CompressStringWithGZip(string text)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
            // Always uses GZip and UTF-8, regardless of CurrentMethod.
            return CompressWithMethod(Compression.CompressionMethod.GZip, data);
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="method"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static byte[] CompressWithMethod(Compression.CompressionMethod method, byte[] data)
        {
            // Calls with any method are serialized on the shared lock; CompressBytes does not take
            // this lock.
            lock (SyncRoot)
            {
                MemoryStream output = new MemoryStream();

                // The compressor is closed explicitly and then disposed by using; the second close
                // has no further effect, and the output bytes are complete once it has run.
                using (System.IO.Stream compressor = CreateOutputStream(method, output))
                {
                    compressor.Write(data, 0, data.Length);
                    compressor.Close();
                }

                // Copying after close still works because MemoryStream.ToArray is valid on a
                // closed stream.
                return output.ToArray();
            }
        }

        private static System.IO.Stream CreateOutputStream(Compression.CompressionMethod method, System.IO.Stream output)
        {
            // Same mapping as CreateCompressionStream, but driven by the argument instead of
            // CurrentMethod.
            switch (method)
            {
            case Compression.CompressionMethod.BZip2:
                return new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(output);
            case Compression.CompressionMethod.GZip:
                return new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(output);
            case Compression.CompressionMethod.Zip:
                return CreateZipEntryStream(output);
            default:
                return new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(output);
            }
        }

        private static System.IO.Stream CreateZipEntryStream(System.IO.Stream output)
        {
            ZipOutputStream zipStream = new ZipOutputStream(output);
            // The data is written as a single entry named "data"; CreateDecompressionStream reads
            // back whichever entry comes first, so the name is not checked on reading.
            zipStream.PutNextEntry(new ZipEntry("data"));
            return zipStream;
        }

        /// <summary>
        /// 创建Zip压缩包字节数组
        /// </summary>
        /// <param name="files">需要压缩的文件列表</param>
        /// <param name="relativePath">最终压缩包需要去除的路径</param>
        /// <param name="returnValue">压缩包内附加的数据域内容</param>
        /// <returns>成功返回压缩包的字节数组,失败返回null</returns>
        internal static byte[] CreateZipBytes(List<FileInfo> files, string relativePath, byte[] returnValue)
        {
            byte[] result = null;

            try
            {
                using (var output = new MemoryStream())
                {
                    using (var zipFile = new ZipFile(output))
                    {
                        // All Add calls must come between BeginUpdate and CommitUpdate; the
                        // archive bytes are written only when CommitUpdate runs.
                        zipFile.BeginUpdate();

                        foreach (System.IO.FileInfo file in files)
                        {
                            using (FileStream fileStream = file.OpenRead())
                            {
                                byte[] buffer = new byte[fileStream.Length];

                                fileStream.Read(buffer, 0, buffer.Length);

                                // The entry name is the full path minus its first
                                // relativePath.Length characters: with relativePath "C:\proj\" and
                                // file "C:\proj\bin\a.dll", the name becomes "bin\a.dll". A path
                                // shorter than relativePath throws, and the method returns null.
                                zipFile.Add(new MemoryDataSource(buffer), file.FullName.Substring(relativePath.Length));
                            }
                        }

                        // The caller's extra bytes are stored as one more entry, under a name
                        // taken from the message table, after all the files.
                        zipFile.Add(new MemoryDataSource(returnValue), MessageTable.OisWp0WLn8(806));

                        zipFile.CommitUpdate();
                    }

                    result = output.ToArray();
                }
            }
            catch (Exception)
            {
            }

            // Null means that some step failed, since every exception is caught; on success the
            // complete archive bytes are returned.
            return result;
        }
    }
}
