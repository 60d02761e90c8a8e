/*
 * Compresses and decompresses byte arrays, strings, streams, files and directories with the
 * SharpZipLib GZip, BZip2 and Zip formats. Compress and Uncompress choose their stream type from
 * the shared static field ct_, so data must be uncompressed while ct_ holds the same value it held
 * when the data was compressed. CompressData and CompressUTF8StringToGZip take the format from
 * their caller instead, and run under a shared lock. The string helpers add Base64 and Unicode or
 * UTF-8 encoding on top of these byte routines. The file helpers write zip archives from one file,
 * a list of files or a directory tree, and extract zip or gzip files to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.BZip2;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Checksum;
using QuaveNor.Tencent;

namespace Utilities
{
    /// <summary>
    /// 压缩类别[类型]
    /// </summary>
    public enum CompressType : byte
    {
        /// <summary>
        /// Backed by a byte. CreateCompressStream and CreateUncompressStream turn any value other
        /// than BZip2 or Zip into GZip.
        /// </summary>
        GZip = 0,
        BZip2 = 1,
        Zip = 2
    }

    /// <summary>
    /// 通用工具类
    /// </summary>
    internal class UtilityHelper
    {
        /// <summary>
        /// Process-wide and writable. Changing it changes the format of every later Compress and
        /// Uncompress call, so bytes compressed before the change are read with the wrong decoder
        /// after it.
        /// </summary>
        internal static CompressType ct_ = CompressType.GZip;        // 默认压缩算法
        /// <summary>
        /// Taken only by CompressData's lock. No other method in this class locks on it.
        /// </summary>
        private static readonly object o_lock_ = "SByym4MvEMj0hk6J3CI";

        #region ========Compress != 系列 压缩，解压缩算法 ==========

        /// <summary>
        /// 压缩，采用 GZip 算法
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] Compress(byte[] buffer)
        {
            byte[] compressed_bytes = null;
            using (MemoryStream mem_stream = new MemoryStream())
            {
                // The compressor must be disposed before ToArray on the next line reads
                // mem_stream, because GZip and BZip2 write their final bytes when the stream
                // closes. MemoryStream.ToArray still works on a closed stream.
                using (Stream output_stream = CreateCompressStream(mem_stream))
                {
                    // A null buffer fails here with NullReferenceException, before any output is
                    // produced.
                    output_stream.Write(buffer, 0, buffer.Length);
                }
                compressed_bytes = mem_stream.ToArray();
            }
            return compressed_bytes;
        }

        /// <summary>
        /// 压缩字符串 unicode 编码
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CompressString(string input_string)
        {
            // Inverse of UncompressString. The text becomes UTF-16 bytes, so "ab" gives 4 input
            // bytes. These are compressed with ct_ and then Base64-encoded, so the result is safe
            // to carry as text.
            return Convert.ToBase64String(CompressUnicodeString(input_string));
        }

        /// <summary>
        /// 压缩 Unicode 
        /// </summary>
        /// <param name="input_string"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressUnicodeString(string input_string)
        {
            return Compress(Encoding.Unicode.GetBytes(input_string));
        }

        /// <summary>
        /// 压缩UTF8
        /// </summary>
        /// <param name="input_string"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressUTF8String(string input_string)
        {
            // Same path as CompressUnicodeString but with UTF-8 bytes, so "ab" gives 2 input
            // bytes. The reader must decode with UTF-8, not with UncompressString.
            return Compress(Encoding.UTF8.GetBytes(input_string));
        }

        /// <summary>
        /// 解压缩以 gzip 形式的字符串
        /// </summary>
        /// <param name="input_string"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UncompressString(string input_string)
        {
            string output = string.Empty;
            // Null is rejected up front. An empty string passes on to Base64 decoding and
            // decompression.
            if (input_string == null)
            {
                throw new ArgumentNullException("input_string");
            }
            try
            {
                // Trim drops surrounding whitespace, such as a trailing newline, that
                // FromBase64String would otherwise reject. A FormatException from invalid Base64
                // is not caught here.
                byte[] gzip_buffer = Convert.FromBase64String(input_string.Trim());
                output = Encoding.Unicode.GetString(Uncompress(gzip_buffer));
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught, and its message text is returned in place
                // of the decoded string. Any other decoding or decompression error propagates to
                // the caller.
                return ex.Message;
            }
            return output;
        }

        /// <summary>
        /// 解压缩以 gzip 形式的流
        /// </summary>
        /// <param name="gzip_buffer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] Uncompress(byte[] gzip_buffer)
        {
            // Fixed 4096-byte read chunk. The output size is not limited by it, because the loop
            // keeps appending to memstream until Read returns 0.
            byte[] out_buffer = new byte[4096];
            byte[] output = null;
            using (Stream input_stream = new MemoryStream(gzip_buffer))
            {
                // The decompressor type comes from ct_, so it must match the format that produced
                // gzip_buffer.
                using (Stream output_stream = CreateUncompressStream(input_stream))
                {
                    using (MemoryStream memstream = new MemoryStream())
                    {
                        while (true)
                        {
                            int read_size = output_stream.Read(out_buffer, 0, out_buffer.Length);
                            // Read returns 0 at the end of the decompressed data. That is the only
                            // way out of this loop.
                            if (read_size <= 0)
                            {
                                break;
                            }
                            memstream.Write(out_buffer, 0, read_size);
                        }

                        output = memstream.ToArray();
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// 创建压缩流，采用 gzip 算法
        /// </summary>
        /// <param name="compressed_stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Stream CreateCompressStream(Stream compressed_stream)
        {
            // GZip has no case of its own and reaches the default branch.
            switch (ct_)
            {
                case CompressType.BZip2:
                    return new BZip2OutputStream(compressed_stream);
                case CompressType.Zip:
                    return new ZipOutputStream(compressed_stream);
                default:
                    return new GZipOutputStream(compressed_stream);
            }
        }

        /// <summary>
        /// 创建解压缩流，以 gzip 算法
        /// </summary>
        /// <param name="compress_stream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Stream CreateUncompressStream(Stream compress_stream)
        {
            // Mirrors CreateCompressStream. GZip and any unknown value both produce a
            // GZipInputStream.
            switch (ct_)
            {
                case CompressType.BZip2:
                    return new BZip2InputStream(compress_stream);
                case CompressType.GZip:
                    return new GZipInputStream(compress_stream);
                case CompressType.Zip:
                    return new ZipInputStream(compress_stream);
                default:
                    return new GZipInputStream(compress_stream);
            }
        }

        /// <summary>
        /// GZipStream进行文件压缩
        /// </summary>
        /// <param name="fileToZip">压缩文件路径</param>
        /// <param name="zippedFile">文件压缩后保存的路径</param>
        /// <param name="compressionLevel">压缩比（压缩后的文件大小与压缩前的文件大小之比）0-9</param>
        /// <param name="blockSize">压缩块大小</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GZipCompress(string fileToZip, string zippedFile, int compressionLevel, int blockSize)
        {
            // Writes a zip archive with one entry, not a bare gzip stream, so GZipFileDirectory
            // cannot read the result.
            if (!File.Exists(fileToZip))
            {
                throw new FileNotFoundException("The specified file " + fileToZip + " could not be found. Zipping aborderd");
            }

            // File.Create truncates or replaces zippedFile.
            using (FileStream streamToZip = File.Create(zippedFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(streamToZip))
                {
                    using (FileStream fileStream = new FileStream(fileToZip, FileMode.Open, FileAccess.Read))
                    {
                        // The entry name is the text after the last backslash. "C:\data\a.txt"
                        // becomes "a.txt". A path written only with forward slashes keeps its full
                        // text as the name.
                        ZipEntry fileDetails = new ZipEntry(fileToZip.Substring(fileToZip.LastIndexOf("\\") + 1));
                        zipStream.PutNextEntry(fileDetails);
                        // Levels run from 0 (store) to 9 (best compression).
                        zipStream.SetLevel(compressionLevel);
                        // blockSize sets the copy chunk size. Zero produces an empty entry,
                        // because the first Read returns 0. A negative value throws before any
                        // copying.
                        byte[] buffer = new byte[blockSize];
                        int size = 0;
                        // Exceptions during the copy are swallowed, and Finish still runs
                        // afterwards, so the entry holds whatever was written before the failure.
                        try
                        {
                            // The do-while loop also writes the final zero-length read once before
                            // it stops.
                            do
                            {
                                size = fileStream.Read(buffer, 0, buffer.Length);
                                zipStream.Write(buffer, 0, size);
                            }
                            while (size > 0);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Finish writes the zip central directory. It must run while streamToZip is
                    // still open.
                    zipStream.Finish();
                }
            }
        }

        /// <summary>
        /// 创建压缩流
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Stream CreateStream(Stream stream, CompressType t)
        {
            // Same mapping as CreateCompressStream, but the format comes from the argument and ct_
            // is not consulted.
            switch (t)
            {
                case CompressType.GZip:
                    return new GZipOutputStream(stream);
                case CompressType.BZip2:
                    return new BZip2OutputStream(stream);
                case CompressType.Zip:
                    return new ZipOutputStream(stream);
                default:
                    return new GZipOutputStream(stream);
            }
        }

        /// <summary>
        /// 压缩UTF8字符串，采用 GZip 算法
        /// </summary>
        /// <param name="input_string"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressUTF8StringToGZip(string input_string)
        {
            // Always GZip, whatever ct_ holds. The output can be read back with
            // UnConvertToString(data, Encoding.UTF8) or ReturnToGZip.
            byte[] data = Encoding.UTF8.GetBytes(input_string);
            return CompressData(CompressType.GZip, data);
        }

        /// <summary>
        /// 压缩方法
        /// </summary>
        /// <param name="t"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressData(CompressType t, byte[] data)
        {
            // Serializes every CompressData call, including those made through
            // CompressUTF8StringToGZip.
            lock (o_lock_)
            {
                // Not in a using block. Closing the compressor also covers it, and ToArray still
                // works afterwards.
                MemoryStream memoryStream = new MemoryStream();
                using (Stream stream = UtilityHelper.CreateStream(memoryStream, t))
                {
                    stream.Write(data, 0, data.Length);
                    // Closing here flushes the compressor's trailing bytes into memoryStream
                    // before ToArray reads it.
                    stream.Close();
                }
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// 解压缩为字符串
        /// </summary>
        /// <param name="data"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UnConvertToString(byte[] data, Encoding encoding)
        {
            // A null data array fails on this line with NullReferenceException, outside the try
            // block, so that error is not wrapped.
            int num = data.Length;
            // The chunk size is 20 times the input length, clamped to the range 100,000–8,000,000.
            // A 1,000-byte input gives 20,000, raised to 100,000. A 500,000-byte input gives
            // 10,000,000, capped at 8,000,000. This only sizes each read; the total output is
            // unbounded.
            int num2 = 20 * num;
            if (num2 < 100000)
            {
                num2 = 100000;
            }
            if (num2 > 8000000)
            {
                num2 = 8000000;
            }
            byte[] array = new byte[num2];
            int num3 = -1;
            string result;
            try
            {
                string s = string.Empty;
                using (Stream stream = new MemoryStream(data))
                {
                    using (GZipInputStream inputStream = new GZipInputStream(stream))
                    {
                        using (MemoryStream memStream = new MemoryStream())
                        {
                            // A first read before the loop, then one more read at the end of each
                            // pass. The loop stops when Read returns 0.
                            num3 = inputStream.Read(array, 0, array.Length);
                            while (num3 > 0)
                            {
                                memStream.Write(array, 0, num3);
                                num3 = inputStream.Read(array, 0, array.Length);
                            }
                            // Decoded with the caller's encoding, which must match the encoding
                            // the text was compressed with.
                            s = encoding.GetString(memStream.ToArray());
                        }
                    }
                    result = s;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception. Its message carries a fixed
                // prefix, and the original exception is kept as the inner exception.
                throw new Exception(string.Format("解压Json数据出错:" + ex.Message, new object[0]), ex);
            }
        }

        /// <summary>
        /// 返回解压为字符串
        /// </summary>
        /// <param name="fileBytes"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReturnZipToGZip(byte[] fileBytes)
        {
            try
            {
                // Null input returns an empty string, the same result as a failure or an empty
                // entry.
                if (fileBytes == null)
                {
                    return string.Empty;
                }
                string result = string.Empty;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipInputStream zfiles = new ZipInputStream(new MemoryStream(fileBytes)))
                    {
                        // Only the first entry is read. On an archive with no entries this returns
                        // null, the Name access throws, and the catch returns an empty string.
                        ZipEntry zipFileEntry = zfiles.GetNextEntry();
                        // If the first entry is a directory, the method returns empty, even if
                        // file entries follow it.
                        if (string.IsNullOrEmpty(zipFileEntry.Name) || !zipFileEntry.IsFile)
                        {
                            return string.Empty;
                        }
                        int size = 1024;
                        byte[] buffer = new byte[size];
                        while (true)
                        {
                            size = zfiles.Read(buffer, 0, buffer.Length);
                            if (size <= 0)
                            {
                                break;
                            }
                            ms.Write(buffer, 0, size);
                        }
                    }
                    // The entry bytes are always decoded as UTF-8.
                    result = Encoding.UTF8.GetString(ms.ToArray());
                }
                return result;
            }
            catch (Exception ex)
            {
                // Every exception becomes an empty string, so callers cannot tell a failure from
                // an empty entry.
                return string.Empty;
            }
        }

        /// <summary>
        /// Stream方法
        /// </summary>
        /// <param name="Stream"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UnConvertToStringStream(Stream buffer, Encoding encoding)
        {
            try
            {
                string s = string.Empty;
                // Takes ownership of the caller's stream: it is disposed when the method ends, on
                // success or failure.
                using (Stream streams = buffer)
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        byte[] ret = new byte[2048];
                        var count = 0;
                        // The stream must support timeouts. On a stream without them, such as a
                        // MemoryStream, setting ReadTimeout throws InvalidOperationException, and
                        // the catch turns that into an empty string. Otherwise each Read may block
                        // for up to 2000 ms.
                        buffer.ReadTimeout = 2000;

                        // The whole raw stream is buffered first and decompressed only after it
                        // ends, so the source is read to its end even when its content is not
                        // GZip.
                        while ((count = buffer.Read(ret, 0, ret.Length)) > 0)
                        {
                            memStream.Write(ret, 0, count);
                        }
                        // An empty source returns an empty string without trying to decompress it.
                        if (memStream.Length <= 0)
                        {
                            return string.Empty;
                        }
                        byte[] buf1 = new byte[2048];
                        // The raw bytes are copied into a fresh MemoryStream, so GZip decoding
                        // starts at position 0 of the captured data.
                        using (Stream inputStream = new MemoryStream(memStream.ToArray()))
                        {
                            using (GZipInputStream inputStream1 = new GZipInputStream(inputStream))
                            {
                                using (MemoryStream memStream1 = new MemoryStream())
                                {
                                    int num = inputStream1.Read(buf1, 0, buf1.Length);
                                    while (num > 0)
                                    {
                                        memStream1.Write(buf1, 0, num);
                                        num = inputStream1.Read(buf1, 0, buf1.Length);
                                    }
                                    s = encoding.GetString(memStream1.ToArray());
                                }
                            }
                        }
                    }
                }
                return s;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 返回解压为字符串
        /// </summary>
        /// <param name="fileBytes"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReturnToGZip(byte[] fileBytes)
        {
            // Null or empty input returns an empty string before any stream is created.
            if (fileBytes == null || fileBytes.Length == 0)
            {
                return string.Empty;
            }
            try
            {
                string result = string.Empty;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (MemoryStream inputMs = new MemoryStream(fileBytes))
                    {
                        // Expects a GZip stream, such as the output of CompressUTF8StringToGZip.
                        // Zip data lands in the catch and returns an empty string.
                        using (GZipInputStream zfiles = new GZipInputStream(inputMs))
                        {
                            int size = 1024;
                            byte[] buffer = new byte[size];
                            while (true)
                            {
                                size = zfiles.Read(buffer, 0, buffer.Length);
                                if (size <= 0)
                                {
                                    break;
                                }
                                ms.Write(buffer, 0, size);
                            }
                        }
                    }
                    // Always decoded as UTF-8.
                    result = Encoding.UTF8.GetString(ms.ToArray());
                }
                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Stream方法
        /// </summary>
        /// <param name="Stream"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConvertToStringStream(Stream buffer, Encoding encoding)
        {
            try
            {
                string s = string.Empty;
                using (Stream streams = buffer)
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        byte[] ret = new byte[2048];
                        var count = 0;
                        buffer.ReadTimeout = 2000;
                        // Same flow as UnConvertToStringStream, except that the thread pauses 10
                        // ms before the first read.
                        Thread.Sleep(10);

                        while ((count = buffer.Read(ret, 0, ret.Length)) > 0)
                        {
                            memStream.Write(ret, 0, count);
                        }
                        // An empty raw read returns an empty string without decompressing.
                        if (memStream.Length <= 0)
                        {
                            return string.Empty;
                        }
                        byte[] buf1 = new byte[2048];
                        using (Stream inputStream = new MemoryStream(memStream.ToArray()))
                        {
                            using (GZipInputStream inputStream1 = new GZipInputStream(inputStream))
                            {
                                using (MemoryStream memStream1 = new MemoryStream())
                                {
                                    int num = inputStream1.Read(buf1, 0, buf1.Length);
                                    while (num > 0)
                                    {
                                        memStream1.Write(buf1, 0, num);
                                        num = inputStream1.Read(buf1, 0, buf1.Length);
                                    }
                                    s = encoding.GetString(memStream1.ToArray());
                                }
                            }
                        }
                    }
                }
                return s;
            }
            catch (Exception ex)
            {
                // Every failure, including a non-GZip payload or a stream without timeout support,
                // returns an empty string.
                return string.Empty;
            }
        }


        /// <summary>
        /// 通过多个文件创建Zip文件（加密方式）
        /// </summary>
        /// <param name="fileNames">文件路径</param>
        /// <param name="createZipFileName">生成Zip文件路径</param>
        /// <param name="compressionLevel">压缩率</param>
        /// <param name="passWord">压缩密码</param>
        /// <param name="descriptionMessage">注释信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateZipFileByMultipFile(string[] fileNames, string createZipFileName, int compressionLevel, string passWord, string descriptionMessage)
        {
            try
            {
                // The target path must not be empty. Otherwise the method returns without
                // writing anything.
                string input = @"^.+$";
                // A null target makes Match throw ArgumentNullException. Like every other error in
                // this method, the catch swallows it and the caller gets a normal return.
                Regex reg = new Regex(input);
                if (!reg.Match(createZipFileName).Success)
                {
                    return;
                }
                // Create truncates an existing file, so no bytes from a longer earlier file remain.
                ZipOutputStream zipFile = new ZipOutputStream(File.Open(createZipFileName, FileMode.Create));
                // With no password, entries are written without encryption.
                if (!string.IsNullOrEmpty(passWord))
                {
                    zipFile.Password = passWord;
                }
                if (!string.IsNullOrEmpty(descriptionMessage))
                {
                    zipFile.SetComment(descriptionMessage);
                }
                // Levels run from 0 to 9, applied to every entry that follows.
                zipFile.SetLevel(compressionLevel);
                // An exception on any item, such as a missing file, ends the method in the empty
                // catch before Finish runs, and the caller sees a normal return.
                foreach (var item in fileNames)
                {
                    FileStream fs = File.OpenRead(item);
                    // Each file is read whole into memory, so its size is limited by the largest
                    // byte array the runtime allows.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    // Only the file name is kept, so two input files with the same name in
                    // different folders become two entries with the same name.
                    ZipEntry zipEntry = new ZipEntry(Path.GetFileName(item));
                    // Entries are stamped with the current time, not the file's own timestamp.
                    zipEntry.DateTime = DateTime.Now;
                    zipEntry.Size = fs.Length;
                    fs.Close();
                    zipFile.PutNextEntry(zipEntry);
                    zipFile.Write(buffer, 0, buffer.Length);
                }
                zipFile.Finish();
                zipFile.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 压缩目录
        /// </summary>
        /// <param name="targetDir">要压缩的文件夹路径</param>
        /// <param name="targetFile">目的生成的zip文件路径</param>
        /// <param name="slaveEntryName">压缩包内第二级目录名称（只有压缩包第一级目录时可用）</param>
        /// <param name="passWord">压缩密码</param>
        /// <returns>压缩后的文件名</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ZipDirToZip(string targetDir, string targetFile, string slaveEntryName = "", string passWord = "")
        {
            // A missing directory is reported as FileNotFoundException, not
            // DirectoryNotFoundException.
            if (!Directory.Exists(targetDir))
            {
                throw new FileNotFoundException("指定目录: " + targetDir + " 不存在");
            }
            // targetFile is treated as the output folder. With targetDir "C:\logs\app" and
            // targetFile "D:\out", the result is "D:\out\app.zip". With slaveEntryName "x", it is
            // "D:\out\x.zip". slaveEntryName only names the file; it does not prefix any entry.
            var filename = string.IsNullOrEmpty(slaveEntryName) ? Path.Combine(targetFile, new DirectoryInfo(targetDir).Name + ".zip") : targetFile + @"\" + slaveEntryName + ".zip";
            // File.Create replaces any existing archive of the same name.
            using (FileStream fs = File.Create(filename))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                {
                    if (!string.IsNullOrEmpty(passWord))
                    {
                        zipStream.Password = passWord;
                    }
                    // Recursion starts with an empty prefix, so entry names are relative to
                    // targetDir.
                    ZipDirToZip(targetDir, zipStream, "");
                    zipStream.Finish();
                    zipStream.Close();
                }
            }
            return filename;
        }

        /// <summary>
        /// 方法：压缩目录到zipFileName（内部调用）
        /// </summary>
        /// <param name="targetDir">目录</param>
        /// <param name="zipStream">ZipStream对象</param>
        /// <param name="slaveEntryName">压缩包里面的二级目录名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ZipDirToZip(string targetDir, ZipOutputStream zipStream, string slaveEntryName)
        {
            // A trailing separator is added so the directory listing is rooted correctly. An empty
            // targetDir throws IndexOutOfRangeException here.
            if (targetDir[targetDir.Length - 1] != Path.DirectorySeparatorChar)
            {
                targetDir += Path.DirectorySeparatorChar;
            }

            // One Crc32 is reused for all files in this call and reset before each one.
            Crc32 crc = new Crc32();

            // Files and subdirectories come back in one list, in the order the file system returns
            // them.
            string[] entryList = Directory.GetFileSystemEntries(targetDir);

            foreach (string itemPath in entryList)
            {
                if (Directory.Exists(itemPath)) //如果当前路径是文件夹，递归调用方法
                {
                    string tempEntryName = slaveEntryName;
                    // The prefix grows by one folder name and a backslash at each level. Under
                    // "C:\d", "C:\d\sub\inner" gets the prefix "sub\inner\". Empty folders produce
                    // no entry, because only files are written.
                    tempEntryName += itemPath.Substring(itemPath.LastIndexOf("\\") + 1) + "\\"; //压缩包里面的二级目录名称 
                    ZipDirToZip(itemPath, zipStream, tempEntryName);
                }
                else//如果当前路径不是文件夹，直接压缩到压缩包
                {
                    using (FileStream fs = File.OpenRead(itemPath))
                    {
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        // The entry name is the folder prefix plus the file name, for example
                        // "sub\inner\a.txt".
                        ZipEntry entry = new ZipEntry(slaveEntryName + itemPath.Substring(itemPath.LastIndexOf("\\") + 1));
                        entry.DateTime = DateTime.Now;
                        entry.Size = fs.Length;

                        fs.Close();
                        crc.Reset();
                        crc.Update(buffer);
                        // Size and Crc are both set before PutNextEntry, so the entry header
                        // carries them from the start.
                        entry.Crc = crc.Value;
                        zipStream.PutNextEntry(entry);
                        zipStream.Write(buffer, 0, buffer.Length);
                    }
                }
            }
        }

        /// <summary>
        /// zip解压功能(解压压缩文件到指定目录)
        /// </summary>
        /// <param name="fileToUnpack">待解压的文件</param>
        /// <param name="directoryToPass">指定解压目标目录</param>
        /// <returns>true-成功 false-失败</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ZipFileDirectory(string fileToUnpack, string directoryToPass, string passWord)
        {
            // false only means the archive was missing. Every other failure throws, and a finished
            // run returns true.
            if (!File.Exists(fileToUnpack))
            {
                return false;
            }
            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(fileToUnpack)))
            {
                if (!string.IsNullOrEmpty(passWord))
                {
                    zipStream.Password = passWord;
                }
                if (!Directory.Exists(directoryToPass))
                {
                    Directory.CreateDirectory(directoryToPass);
                }
                // The full path gets a trailing separator so the prefix check below cannot accept
                // a sibling folder: "C:\out2\x" does not start with "C:\out\".
                string baseDirectory = Path.GetFullPath(directoryToPass);
                if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDirectory += Path.DirectorySeparatorChar;
                }
                ZipEntry theEntry;
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    // Directory entries are skipped. Folders are created below when a file inside
                    // them appears.
                    if (!string.IsNullOrEmpty(theEntry.Name) && theEntry.IsFile)
                    {
                        //解压后路径
                        String fileName = Path.GetFullPath(Path.Combine(directoryToPass, theEntry.Name));
                        // Entries that resolve outside the target folder, such as "..\x.txt", are
                        // skipped silently.
                        if (!fileName.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        FileInfo fileInfo = new FileInfo(fileName);
                        //文件所在目录
                        string fileDirectory = fileInfo.DirectoryName;
                        if (!Directory.Exists(fileDirectory))
                        {
                            Directory.CreateDirectory(fileDirectory);
                        }
                        // An existing file is deleted first, so extraction always replaces it.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (FileStream streamWriter = File.Create(fileName))
                        {
                            int size = 1024;
                            byte[] buffer = new byte[size];
                            while (true)
                            {
                                // Read on the zip stream returns only the current entry's bytes
                                // and gives 0 at the end of that entry.
                                size = zipStream.Read(buffer, 0, buffer.Length);
                                if (size <= 0)
                                {
                                    break;
                                }
                                streamWriter.Write(buffer, 0, size);
                            }
                            streamWriter.Close();
                        }
                    }
                }
                zipStream.Close();
            }
            return true;
        }

        /// <summary>
        /// 解压GZip压缩文件到指定目录
        /// </summary>
        /// <param name="fileToUnpack">待解压的文件</param>
        /// <param name="directoryToPass">保存解压文件路径名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GZipFileDirectory(string fileToUnpack, string directoryToPass)
        {
            // directoryToPass is the output file path, not a folder. Only its parent folder is
            // created.
            if (!File.Exists(fileToUnpack))
            {
                return false;
            }
            try
            {
                using (GZipInputStream zipStream = new GZipInputStream(File.OpenRead(fileToUnpack)))
                {
                    //解压后路径
                    String fileName = directoryToPass;
                    // For "C:\out\a.txt" this resolves to the folder "C:\out". A bare name such as
                    // "a.txt" resolves against the current directory.
                    FileInfo fileInfo = new FileInfo(fileName);
                    //文件所在目录
                    string fileDirectory = fileInfo.DirectoryName;
                    if (!Directory.Exists(fileDirectory))
                    {
                        Directory.CreateDirectory(fileDirectory);
                    }

                    // Replaces any existing file at that path.
                    using (FileStream streamWriter = File.Create(directoryToPass ))
                    {
                        int size = 1024;
                        byte[] buffer = new byte[size];
                        while (true)
                        {
                            size = zipStream.Read(buffer, 0, buffer.Length);
                            if (size <= 0)
                            {
                                break;
                            }
                            streamWriter.Write(buffer, 0, size);
                        }
                        streamWriter.Close();
                    }
                    zipStream.Close();
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, including non-GZip input, returns false. A partly written output
                // file may remain.
                return false;
            }
        }

        #endregion

        #region === == 添加文件到压缩包，创建并生成压缩包，解压压缩包 ========

        /// <summary>
        /// Builds a new zip in memory holding each listed file plus the JSON bytes as "data.json",
        /// and returns its bytes. Any failure returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] AddFileToExistningZip(List<FileInfo> files_info, string appName, byte[] json_buffer)
        {
            byte[] output = null;
            try
            {
                using (MemoryStream memstream = new MemoryStream())
                {
                    using (ZipFile fs = new ZipFile(memstream))
                    {
                        fs.BeginUpdate();
                        foreach (var file_info in files_info)
                        {
                            byte[] bin_buffer;
                            // Each file is read whole into memory before it is added.
                            using (FileStream filestream = file_info.OpenRead())
                            {
                                bin_buffer = new byte[filestream.Length];
                                filestream.Read(bin_buffer, 0, bin_buffer.Length);
                            }
                            // The entry name is the full path with the first appName.Length
                            // characters removed. With appName "C:\app", "C:\app\bin\x.dll"
                            // becomes "\bin\x.dll". A path shorter than appName throws, and the
                            // method returns null.
                            fs.Add(new MemoryDataSource(bin_buffer), file_info.FullName.Substring(appName.Length));
                        }

                        // "data.json" is added after all the files.
                        fs.Add(new MemoryDataSource(json_buffer), "data.json");
                        // CommitUpdate writes the whole archive into memstream. Nothing is written
                        // before this call.
                        fs.CommitUpdate();
                    }
                    // 基本都是在mem里
                    output = memstream.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Ignore
            }
            // null means the archive could not be built. An archive is always returned otherwise,
            // even when files_info is empty.
            return output;
        }


        #endregion
    }
}
