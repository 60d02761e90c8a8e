/*
 * Wraps SharpZipLib to compress and decompress byte arrays, strings, streams, single files, file
 * lists and whole folders in GZip, BZip2 or Zip form, next to small helpers for size text, GUID
 * strings and paging data. CompressBytes and DecompressBytes, and the string methods built on
 * them, pick their stream type from the shared static CurrentCompressionType, so data must be
 * decompressed under the same setting it was compressed with. CompressWithType takes the type as
 * an argument instead and serializes its callers on SyncRoot. Archive methods write entries
 * through ZipOutputStream or ZipFile, with MemoryDataSource handing in-memory bytes to ZipFile as
 * entry content. Most helpers that decompress to a string catch failures and return an empty
 * string, while ZipSingleFile and ZipDirectory throw FileNotFoundException for a missing source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using QuaveNor.Lanmenia;

namespace QuaveNor.Lanmenia
{

    /// <summary>
    /// 通过内存来传输流的数据
    /// </summary>
    public class MemoryDataSource : IStaticDataSource
    {
        /// <summary>
        /// The array is kept as passed in, not copied, so changes made to it before the archive
        /// reads it show up in the entry.
        /// </summary>
        private readonly byte[] _data;

        public MemoryDataSource(byte[] data)
        {
            this._data = data;
        }
        public Stream GetSource()
        {
            // Each call wraps the same array in a fresh MemoryStream, so ZipFile can open the
            // source at commit time and always read the data from position zero.
            return new MemoryStream(this._data);
        }
    }

    /// <summary>
    /// Holds only GetSizeText, a stateless formatter.
    /// </summary>
    public static class MyFile
    {
        /// <summary>
        /// 转换文件大小
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static String GetSizeText(double size)
        {
            // Thresholds are checked from the largest down, and a size equal to a boundary stays
            // in the smaller unit: exactly 1048576 bytes gives "1024K", and anything under 1 MB,
            // even 512 bytes, is shown in K as "0.5K".
            if (size > 1024 * 1024 * 1024)
            {
                // 1024 * 1024 * 1024 is 1073741824 and fits in an int, and the 1024.0 factor makes
                // the division floating point.
                return Math.Round(size / (1024 * 1024 * 1024.0), 2).ToString() + "G";
            }
            if (size > 1024 * 1024)
            {
                // Example: 5000000 bytes divided by 1048576 is 4.768..., rounded to two places as
                // 4.77 and shown as "4.77M". ToString follows the current culture, so the decimal
                // mark may be a comma.
                return Math.Round(size / (1024 * 1024.0), 2).ToString() + "M";
            }
            else
            {
                // Math.Round uses its default midpoint rule here, which rounds halves to the even
                // digit.
                return Math.Round(size / (1024 * 1.0f), 2).ToString() + "K";
            }

        }
    }
}

namespace Identifiers
{
    static partial class GuidGenerator
    {
        /// <summary>
        /// 获取guid值
        /// </summary>
        /// <returns></returns>
        public static string NewGuidString()
        {
            // Guid.ToString() gives the 36-character hyphenated form, and removing the four
            // hyphens leaves 32 hex digits.
            return Guid.NewGuid().ToString().Replace("-", "");
        }
    }
}

namespace ArchiveUtilities
{
    /// <summary>
    /// Static helpers only. Their sole shared state is the two static fields below.
    /// </summary>
    class CompressionHelper
    {
        /// <summary>
        /// 目标压缩方式
        /// </summary>
        internal static CompressionType CurrentCompressionType = CompressionType.GZip;
        /// <summary>
        /// Lock object taken only by CompressWithType. The other methods run without locking,
        /// including those that read CurrentCompressionType.
        /// </summary>
        private static Object SyncRoot = new object();

        #region 压缩密文
        /// <summary>
        /// 压缩密文
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressBytes(byte[] b)
        {
            byte[] o = null;  //定义输出流
            using (MemoryStream ms = new MemoryStream())     //定义（获取）内存流
            {
                //实例化压缩流
                using (Stream ss = CreateCompressionStream(ms))
                { ss.Write(b, 0, b.Length); }   //流转压缩
                // The compression stream is disposed at the end of the inner using, before this
                // line, which flushes its trailer into ms. Reading any earlier would give
                // truncated output. ToArray still works on a MemoryStream that the compressor
                // closed when it was disposed.
                o = ms.ToArray();  //内存流转数组
            }
            return o;   //返回压缩后数据流
        }

        #region 根据压缩类型，生成对应压缩流
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static Stream CreateCompressionStream(Stream b)
        {
            // The format is read from the shared CurrentCompressionType at call time, so changing
            // the field between CompressBytes and DecompressBytes makes the two sides use
            // different formats.
            switch (CurrentCompressionType)
            {
                case CompressionType.BZip2:
                    return new BZip2OutputStream(b);
                case CompressionType.Zip:
                    // Zip writes the bytes as the one entry of a Zip archive; ZLib, like any value
                    // not listed, falls to GZip below.
                    ZipOutputStream zipStream = new ZipOutputStream(b);
                    // The single entry is opened here so the caller can write straight into it.
                    // CreateDecompressionStream mirrors this by moving to the first entry before
                    // returning.
                    zipStream.PutNextEntry(new ZipEntry("data"));
                    return zipStream;
                default:
                    // CurrentCompressionType starts as GZip, so this branch is taken unless the
                    // field is changed.
                    return new GZipOutputStream(b);
            }
        }
        #endregion

        #endregion

        #region 压缩单个文件
        /// <summary>
        /// 压缩单个文件
        /// </summary>
        /// <param name="fileToZip">要压缩的文件</param>
        /// <param name="zipedFile">生成的压缩文件</param>
        /// <param name="level">压缩等级</param>
        /// <param name="blockSize">每次读取的字节数</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZipSingleFile(string fileToZip, string zipedFile, int level, int blockSize)
        {
            //不存在文件时返回错误
            if (!File.Exists(fileToZip))
            {
                throw new FileNotFoundException("指定的文件: " + fileToZip + " 不存在！");
            }

            // File.Create overwrites any existing output file at that path.
            using (FileStream zipFile = File.Create(zipedFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(zipFile))
                {
                    using (FileStream streamToZip = new FileStream(fileToZip, FileMode.Open, FileAccess.Read))
                    {
                        // The entry name is the part after the last backslash, so "C:\in\log.txt"
                        // becomes "log.txt". With no backslash, LastIndexOf returns -1, the
                        // Substring starts at 0 and the whole path is used.
                        ZipEntry entry = new ZipEntry(fileToZip.Substring(fileToZip.LastIndexOf(@"\") + 1));
                        zipStream.PutNextEntry(entry);
                        zipStream.SetLevel(level); //设置压缩等级
                        // blockSize sets the read chunk. With 0, the first Read returns 0 and
                        // nothing is written. A negative value throws when the buffer is
                        // allocated.
                        byte[] buffer = new byte[blockSize];
                        int sizeRead = 0;
                        try
                        {
                            do
                            {
                                // The last pass writes with sizeRead 0 before the loop exits,
                                // which adds no data.
                                sizeRead = streamToZip.Read(buffer, 0, buffer.Length);
                                zipStream.Write(buffer, 0, sizeRead);
                            } while (sizeRead > 0);
                        }
                        catch (Exception)
                        { }
                    }
                    // Finish writes the archive's central directory. It runs after the source file
                    // is closed but before the zip stream and output file are disposed.
                    zipStream.Finish(); //完成压缩
                }
            }
        }
        #endregion

        #region 压缩字符串
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CompressToBase64(string b)
        {
            // The text is encoded as UTF-16 (Encoding.Unicode) before compressing, so it must be
            // read back with DecompressFromBase64, which decodes the same way under the same
            // CurrentCompressionType.
            return Convert.ToBase64String(CompressUnicodeToBytes(b));
        }
        #endregion

        #region 压缩字节数组传入文件字符串
        /// <summary>
        /// 压缩字节数组传入文件字符串
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressUnicodeToBytes(string b)
        {
            // The format comes from CurrentCompressionType through CompressBytes.
            return CompressBytes(Encoding.Unicode.GetBytes(b));
        }
        #endregion

        #region 压缩字节数组传入文件字符串
        /// <summary>
        /// 压缩字节数组传入文件字符串
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressUtf8ToBytes(string b)
        {
            // Same as CompressUnicodeToBytes but with UTF-8, which gives half as many input bytes
            // for ASCII text. Decode the result as UTF-8 after DecompressBytes.
            return CompressBytes(Encoding.UTF8.GetBytes(b));
        }
        #endregion

        #region 解压缩
        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecompressFromBase64(string b)
        {
            string o = string.Empty;
            // A null argument throws ArgumentNullException. Text that isn't valid Base64 throws
            // FormatException from Convert.FromBase64String, which the catch below doesn't handle.
            if (b == null)
            {
                throw new ArgumentNullException("b", "压缩文本不能为null！");  //返回错误
            }
            try
            {
                //先Base64解压， 再将参数解码
                byte[] by = Convert.FromBase64String(b.Trim());
                // Decodes as UTF-16 to match CompressToBase64. Trim runs first, so surrounding
                // whitespace such as a trailing newline doesn't break the Base64 parse.
                o = Encoding.Unicode.GetString(DecompressBytes(by));
            }
            catch (NullReferenceException ex)
            {
                return ex.Message;
            }
            return o;
        }
        #endregion

        #region 解压缩(GZip,BZip2,ZipLib)
        /// <summary>
        /// 解压缩(GZip,BZip2,ZipLib)
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] DecompressBytes(byte[] b)
        {
            // 4096-byte chunks are copied until Read returns 0, so the buffer size doesn't limit
            // the output size.
            byte[] sj = new byte[4096];
            byte[] o = null;
            // The input array is wrapped, not copied, and the decompressor's format again comes
            // from CurrentCompressionType.
            using (Stream zs = new MemoryStream(b))
            {
                //实例化解压缩对象
                using (Stream ss = CreateDecompressionStream(zs))
                {
                    //实例化内存流
                    using (MemoryStream ms = new MemoryStream())
                    {
                        while (true)
                        {
                            int read = ss.Read(sj, 0, sj.Length);
                            if (read <= 0) break;
                            //写入内存流
                            ms.Write(sj, 0, read);
                        } //读取解压缩流数据
                        // ms is still open inside its using block when ToArray is taken.
                        o = ms.ToArray();
                    }
                }
            }
            return o; //返回解压后的数据
        }
        #endregion

        #region 按压缩方式，获取对应压缩格式解压流
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static Stream CreateDecompressionStream(Stream b)
        {
            switch (CurrentCompressionType)
            {
                case CompressionType.BZip2:
                    return new BZip2InputStream(b);
                case CompressionType.Zip:
                    ZipInputStream zipInput = new ZipInputStream(b);
                    // GetNextEntry positions the stream on the first entry, so Read returns that
                    // entry's bytes. Later entries are not read.
                    zipInput.GetNextEntry();
                    return zipInput;
                default:
                    return new GZipInputStream(b);
            }
        }
        #endregion

        #region 解压缩数据+解压字符串
        /// <summary>
        /// 解压缩数据+解压字符串
        /// </summary>
        /// <param name="b"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static String DecompressGZipToString(byte[] b, Encoding o)
        {
            // The buffer is twenty times the input length, clamped to 100000..8000000 bytes. A
            // 1000-byte input gives 20000, which is raised to 100000. A 500000-byte input gives
            // 10000000, which is cut to 8000000. The size only sets the read chunk, not a limit on
            // output.
            int bufferSize = b.Length * 20;
            if (bufferSize < 100000)
            {
                bufferSize = 100000;
            }
            if (bufferSize > 8000000)
            {
                bufferSize = 8000000;
            }
            byte[] bff = new byte[bufferSize];
            int ret = -1;
            try
            {
                string str = string.Empty;
                //实例化内存流对象
                using (Stream ms = new MemoryStream(b))
                {
                    //实例化Gzip解压流对象
                    using (GZipInputStream gzip = new GZipInputStream(ms))
                    {
                        using (MemoryStream ms2 = new MemoryStream())
                        {
                            // This is always GZip, regardless of CurrentCompressionType. The
                            // parameter o only chooses the text encoding for the result.
                            ret = gzip.Read(bff, 0, bff.Length);
                            while (ret > 0)
                            {
                                ms2.Write(bff, 0, ret);
                                ret = gzip.Read(bff, 0, bff.Length);
                            }
                            str = o.GetString(ms2.ToArray());
                        }
                    }
                    return str;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including bad GZip data, is rethrown as a plain Exception whose
                // message prefixes the original message, with the original kept as InnerException.
                throw new Exception(string.Format("解压失败，原因：" + ex.Message), ex);
            }
        }
        #endregion

        #region 解压缩字节数据
        /// <summary>
        /// 解压缩字节数据
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UnzipFirstEntryToString(byte[] b)
        {
            try
            {
                // Null input gives an empty string before any stream is created.
                if (b == null) return string.Empty;
                string jsonData = string.Empty;
                using (MemoryStream msTwo = new MemoryStream())
                {
                    using (ZipInputStream zipInput = new ZipInputStream(new MemoryStream(b)))
                    {
                        // Only the first entry is read. An archive with no entries makes
                        // GetNextEntry return null, so the Name access throws and the catch
                        // returns an empty string. A first entry that is a directory also yields
                        // an empty string.
                        ZipEntry theEntry = zipInput.GetNextEntry();
                        if (string.IsNullOrEmpty(theEntry.Name) || !theEntry.IsFile) return string.Empty;

                        //读取内容
                        int size = 1024;
                        byte[] data = new byte[size];
                        while (true)
                        {
                            //缓存区写1024个字节
                            size = zipInput.Read(data, 0, data.Length);
                            if (size <= 0)
                            {
                                break;
                            }
                            msTwo.Write(data, 0, size);
                        }
                    }
                    // The entry bytes are decoded as UTF-8 after the inner using has closed the
                    // zip stream.
                    jsonData = Encoding.UTF8.GetString(msTwo.ToArray()); //返回字符串
                }
                return jsonData;
            }
            catch (Exception ex)
            {
                // Every failure, from bad archive data to an unreadable entry, maps to an empty
                // string, the same result as an empty entry.
                return string.Empty;
            }
        }
        #endregion

        #region 解压数据组+处理文本（不锁流 GZip压）
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadGZipStreamToString(Stream b, Encoding o)
        {
            try
            {
                // b is owned by this method: the using below disposes it on every path, so callers
                // must not use it afterwards.
                string Content = string.Empty;
                //获取返回流
                using (Stream ms = b)
                {
                    using (MemoryStream ms2 = new MemoryStream())
                    {
                        //写入内存流
                        byte[] Dataxt = new byte[2048];
                        int Radxt = 0;
                        // Setting ReadTimeout needs a stream that supports timeouts, such as a
                        // network stream. On one that doesn't, the setter throws
                        // InvalidOperationException and the method returns an empty string. Where
                        // supported, it bounds each blocking Read to 2000 ms.
                        ms.ReadTimeout = 2000;
                        // All raw bytes are buffered first, so the GZip reader works on a complete
                        // in-memory copy rather than on the live stream.
                        while ((Radxt = ms.Read(Dataxt, 0, Dataxt.Length)) > 0)
                        {
                            ms2.Write(Dataxt, 0, Radxt);
                        }
                        // A stream that yields no bytes at all gives an empty string without
                        // trying to decompress.
                        if (ms2.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] Data = new byte[2048];
                        //将内存流转为数组，传入一次性内存流
                        using (Stream ss = new MemoryStream(ms2.ToArray()))
                        {
                            //实例化GZip解压流
                            using (GZipInputStream gzip = new GZipInputStream(ss))
                            {
                                //实例化响应内存流
                                using (MemoryStream ms3 = new MemoryStream())
                                {
                                    // Decompression reads 2048 bytes at a time until Read returns
                                    // 0. o then decodes the whole result at once, so a multi-byte
                                    // character split across chunks is not broken.
                                    int rad = gzip.Read(Data, 0, Data.Length);
                                    while (rad > 0)
                                    {
                                        //循环写入2048字节
                                        ms3.Write(Data, 0, rad);
                                        rad = gzip.Read(Data, 0, Data.Length);
                                    }
                                    //进行解压数组=》字符串转换字符集输出
                                    Content = o.GetString(ms3.ToArray());

                                }
                            }
                        }
                    }
                }
                //返回请求地址的响应文本
                return Content;
            }
            catch (Exception ex)
            {
                // Timeouts, bad GZip data and decoding errors all come back as an empty string,
                // which looks the same to callers as an empty response.
                return string.Empty;
            }
        }
        #endregion

        #region GZip方式解压字节流
        /// <summary>
        ///  GZip方式解压字节流
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecompressGZipBytesToString(byte[] b)
        {
            // Null or zero-length input returns an empty string without building any streams.
            if (b == null || b.Length == 0) return string.Empty;
            try
            {
                string jsonData = string.Empty;
                //使用内存流对象实例化解压对象
                using (MemoryStream msTwo = new MemoryStream())
                {
                    //实例请求Gzip解压流对象
                    using (MemoryStream ms = new MemoryStream(b))
                    {
                        //使用Gzip实例化解压对象
                        using (GZipInputStream gzip = new GZipInputStream(ms))
                        {
                            //每次从Gzip流返回1024字节文本
                            int size = 1024;
                            // Chunks of 1024 bytes are copied until Read returns 0.
                            byte[] data = new byte[size];
                            while (true)
                            {
                                //缓存区写1024个字节
                                size = gzip.Read(data, 0, data.Length);
                                if (size <= 0)
                                {
                                    break;
                                }
                                msTwo.Write(data, 0, size);
                            }
                        }
                    }
                    // The output is always decoded as UTF-8. DecompressGZipToString takes a
                    // different encoding as a parameter.
                    jsonData = Encoding.UTF8.GetString(msTwo.ToArray()); //返回字符串
                }
                return jsonData;
            }
            catch
            {
                // The bare catch turns any failure into an empty string.
                return string.Empty;
            }
        }
        #endregion

        #region GZip方式解压请求的响应Stream，编码转换，解码为字符串（锁内存流的）
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadGZipStreamAfterDelay(Stream b, Encoding o)
        {
            try
            {
                string receivBuffer = string.Empty;
                //获取返回流
                using (Stream ms = b)
                {
                    using (MemoryStream ms2 = new MemoryStream())
                    {
                        //写入内存流
                        byte[] Dataxt = new byte[2048];
                        int Radxt = 0;
                        ms.ReadTimeout = 2000;
                        // Waits 10 ms before the first read. Apart from that, this method matches
                        // ReadGZipStreamToString step for step, including taking ownership of b
                        // and needing a stream that supports timeouts.
                        System.Threading.Thread.Sleep(10);
                        while ((Radxt = ms.Read(Dataxt, 0, Dataxt.Length)) > 0)
                        {
                            ms2.Write(Dataxt, 0, Radxt);
                        }
                        if (ms2.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] Data = new byte[2048];
                        //将内存流转为数组，传入一次性内存流
                        using (Stream ss = new MemoryStream(ms2.ToArray()))
                        {
                            //实例化GZip解压流
                            using (GZipInputStream gzip = new GZipInputStream(ss))
                            {
                                //实例化响应内存流
                                using (MemoryStream ms3 = new MemoryStream())
                                {
                                    int rad = gzip.Read(Data, 0, Data.Length);
                                    while (rad > 0)
                                    {
                                        //循环写入2048字节
                                        ms3.Write(Data, 0, rad);
                                        rad = gzip.Read(Data, 0, Data.Length);
                                    }
                                    //进行解压数组=》字符串转换字符集输出
                                    receivBuffer = o.GetString(ms3.ToArray());
                                }
                            }
                        }
                    }
                }
                //返回请求地址的响应文本
                return receivBuffer;
            }
            catch (Exception ex)
            {
                // As in ReadGZipStreamToString, every failure gives an empty string.
                return string.Empty;
            }
        }
        #endregion

        #region 压缩文件列表
        /// <summary>
        /// 将文件列表压缩到指定的zip文件
        /// </summary>
        /// <param name="files">文件列表</param>
        /// <param name="zipedfile">生成的zip文件</param>
        /// <param name="level">压缩等级</param>
        /// <param name="key">密匙</param>
        /// <param name="comment">注释</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZipFilesWithPassword(string[] files, string zipedfile, int level, string key, string comment)
        {
            try
            {
                // The match is case-sensitive and anchored at the end. "out.zip" passes, while
                // "out.ZIP" or "out.zip.bak" make the method return without writing anything.
                Regex regex = new Regex(@"^.*?\.zip$"); //定义匹配.zip的正则
                Match m = regex.Match(zipedfile); //定义正则匹配的字符串
                if (!m.Success)  //如果匹配不成功则返回
                {
                    return;
                }

                //获取ZipOutputStream 对象
                ZipOutputStream z_Out = new ZipOutputStream(File.Open(zipedfile, FileMode.Create));
                // The password is set before any entry is added, so it applies to every entry
                // written.
                if (!String.IsNullOrEmpty(key))
                {
                    z_Out.Password = key;  //设置密钥
                }
                if (!String.IsNullOrEmpty(comment))
                {
                    z_Out.SetComment(comment); //设置注释
                }

                // level is passed unchanged to SetLevel, whose scale runs from 0 (store only) to 9
                // (best compression).
                z_Out.SetLevel(level); //设置压缩等级

                foreach (string file in files) //遍历压缩文件
                {
                    // Each file is read into memory whole, with one Read call, so memory use grows
                    // with the largest file in the list.
                    FileStream FS = File.OpenRead(file);  //读取文件
                    byte[] filedata = new byte[FS.Length];   //定义数组
                    FS.Read(filedata, 0, filedata.Length);  //读取文件字节数组

                    // Only the file name is kept, so folder structure is dropped, and files with
                    // the same name in different folders get the same entry name.
                    ZipEntry ZE = new ZipEntry(Path.GetFileName(file));  //定义ZipEntry
                    ZE.DateTime = DateTime.Now;  //获取当前日期
                    // Size is taken from the stream length before the stream is closed and before
                    // PutNextEntry uses the entry.
                    ZE.Size = FS.Length;  //获取文件大小
                    FS.Close(); //关闭文件流
                    z_Out.PutNextEntry(ZE);  //压缩
                    z_Out.Write(filedata, 0, filedata.Length); //将压缩数据写入文件

                }
                // Finish writes the central directory, and Close then releases the output file.
                z_Out.Finish(); //完成压缩
                z_Out.Close(); //关闭z_Out
            }
            catch (System.Exception ex)
            { }
        }
        #endregion

        #region 压缩文件夹为zip文件，返回zip文件路径
        /// <summary>
        /// 压缩文件夹为zip文件，返回zip文件路径
        /// </summary>
        /// <param name="dir">要压缩的文件夹名字</param>
        /// <param name="zipdir">压缩文件保存的目录</param>
        /// <param name="name">字符串名字,可以输入空值</param>
        /// <param name="key">密匙</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ZipDirectory(string dir, string zipdir, string name = "", string key = "")
        {
            //不存在文件时返回错误
            if (!Directory.Exists(dir))
            {
                throw new FileNotFoundException("指定的目录: " + dir + " 不存在！");
            }

            // With name empty, dir "C:\data\logs" and zipdir "C:\out" give "C:\out\logs.zip". With
            // name "bk", the parts are joined with a backslash to "C:\out\bk.zip".
            string fenameStr = string.IsNullOrEmpty(name) ? Path.Combine(zipdir, new DirectoryInfo(dir).Name + ".zip") : zipdir + @"\" + name + ".zip";  //如果传入的string名字为空则获取文件夹名字否则获取传入的名字加zip

            //实例化压缩对象
            using (FileStream ZipFile = File.Create(fenameStr))
            {
                using (ZipOutputStream ZipStream = new ZipOutputStream(ZipFile))
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        // The password is set before AddDirectoryToZip adds entries, so all of
                        // them use it.
                        ZipStream.Password = key;  //设置密匙
                    }
                    // Starts with an empty prefix, so top-level files get bare names.
                    AddDirectoryToZip(dir, ZipStream, ""); //压缩数据
                    ZipStream.Finish(); //完成压缩
                    ZipStream.Close(); //释放压缩资源
                }
            }
            // Returns the path of the archive it built, in the same form it was composed above.
            return fenameStr;
        }

        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="dir">要压缩的文件夹或者文件名字</param>
        /// <param name="ZipStream">压缩包对象</param>
        /// <param name="ParentDirctory"></param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddDirectoryToZip(string dir, ZipOutputStream ZipStream, string ParentDirctory)
        {
            // Adds a trailing separator if it is missing. dir must be non-empty, or the index
            // fails. ZipDirectory checks Directory.Exists first, which is false for an empty
            // string.
            if (dir[dir.Length - 1] != Path.DirectorySeparatorChar) //如果路径不以分隔符结尾，则在末尾加上分隔符
            {
                dir += Path.DirectorySeparatorChar;
            }
            // One Crc32 serves the whole folder. It is reset before each file, so every entry's
            // checksum covers only that file's bytes.
            Crc32 crc = new Crc32();
            foreach (var item in Directory.GetFileSystemEntries(dir)) //遍历所有的文件夹和文件
            {
                //是文件夹继续使用该方法压缩文件夹
                if (Directory.Exists(item))
                {
                    string pDirctory = ParentDirctory;
                    // Subfolder names extend the prefix: for root "C:\d", folder "C:\d\sub" gives
                    // "sub\", and its file "a.txt" becomes entry "sub\a.txt". Folders without
                    // files add no entry, so empty folders don't appear in the archive.
                    pDirctory += item.Substring(item.LastIndexOf(@"\") + 1); //获取文件夹在压缩文件中的路径
                    pDirctory += @"\"; //在获取到的路径后面加斜杠
                    AddDirectoryToZip(item, ZipStream, pDirctory);
                }
                else
                {
                    using (FileStream fs = File.OpenRead(item))//打开要压缩的文件
                    {
                        // The whole file is read into memory with one Read, so the CRC and Size
                        // can be computed before the entry is opened.
                        byte[] buffer = new byte[fs.Length];  //创建buffer字节读取文件
                        fs.Read(buffer, 0, buffer.Length);
                        //本文件在压缩文件的目录名字
                        //文件路径
                        ZipEntry entry = new ZipEntry(ParentDirctory + item.Substring(item.LastIndexOf(@"\") + 1));
                        entry.DateTime = DateTime.Now;
                        entry.Size = fs.Length;
                        fs.Close(); //关闭文件流
                        crc.Reset(); //重置crc32
                        crc.Update(buffer); //更新数据
                        // CRC and Size are set from the full buffer before PutNextEntry, so the
                        // entry header carries them.
                        entry.Crc = crc.Value; //设置crc32校验码
                        ZipStream.PutNextEntry(entry); //设置写入文件数据
                        ZipStream.Write(buffer, 0, buffer.Length); //将数据写到文件
                    }
                }
            }
        }
        #endregion

        #region 压缩解压
        /// <summary>
        /// 压缩解压
        /// </summary>
        /// <param name="fileZip">压缩文件路径如：“ Z/user.zip”</param>
        /// <param name="outPath">解压到文件路径如："Z/Test"</param>
        /// <param name="password">压缩密匙</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UnzipFile(string fileZip, string outPath, string password)
        {
            // A missing archive returns false. Once the archive exists, the method returns true
            // even if some entries are skipped.
            if (!File.Exists(fileZip)) //文件是否存在
            {
                return false;
            }

            //实例化文件流
            using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(fileZip)))
            {
                if (!String.IsNullOrEmpty(password))
                {
                    // The password must be set before the first GetNextEntry for encrypted entries
                    // to be read.
                    zipInputStream.Password = password; //设置解压密匙
                }

                if (!Directory.Exists(outPath)) //判断解压目录是否存在，不存在则创建文件路径
                {
                    Directory.CreateDirectory(outPath);
                }
                // basePath is the full output path with a trailing separator, so the prefix test
                // below can't match a sibling folder: with outPath "C:\out", a file resolving to
                // "C:\outside\x" fails the check.
                string basePath = Path.GetFullPath(outPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                ZipEntry theEntry;
                while ((theEntry = zipInputStream.GetNextEntry()) != null) //循环获取列表中的每个压缩文件对象
                {
                    // Directory entries and nameless entries are skipped. Folders are created on
                    // demand from file paths instead.
                    if (!string.IsNullOrEmpty(theEntry.Name) && theEntry.IsFile)//判断是否为文件
                    {
                        // Combining and resolving the entry name lets ".." segments take effect,
                        // so an entry such as "..\x.txt" resolves above basePath and is skipped by
                        // the next check. The comparison ignores case.
                        string fileName = Path.GetFullPath(Path.Combine(outPath, theEntry.Name));
                        if (!fileName.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue; //条目路径不在解压目录内，跳过
                        }
                        FileInfo fileInfo = new FileInfo(fileName); //获取FileInfo

                        if (!Directory.Exists(fileInfo.DirectoryName))//判断文件路径是否存在，不存在则创建
                        {
                            Directory.CreateDirectory(fileInfo.DirectoryName);
                        }

                        //判断读取文件是否存在，如果存在则删除
                        if (File.Exists(fileName))
                        {
                            // An existing file is deleted first, so the extracted file fully
                            // replaces it.
                            File.Delete(fileName);
                        }

                        using (FileStream fileWriter = File.Create(fileName))
                        {
                            int size = 1024;
                            byte[] data = new byte[size];
                            //循环写入数据
                            while (true)
                            {
                                //缓存区写1024个字节
                                size = zipInputStream.Read(data, 0, data.Length);
                                // Read returns 0 at the end of the current entry, which ends the
                                // loop before GetNextEntry moves on to the next one.
                                if (size <= 0)
                                {
                                    break;
                                }
                                fileWriter.Write(data, 0, size);
                            }
                            fileWriter.Close();
                        }
                    }
                }
                zipInputStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Gzip解压
        /// </summary>
        /// <param name="fileToDecompress">GZip文件带路径名如：“../user.gzip”</param>
        /// <param name="newFileName">解压后文件带的后缀如：“../user.txt”</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GunzipFile(string fileToDecompress, string newFileName)
        {
            // A missing input returns false, and any exception during decompression or writing
            // also returns false.
            if (!File.Exists(fileToDecompress)) //判断文件是否存在
            {
                return false;
            }
            try
            {
                //实例化Gzip解压流
                using (GZipInputStream gzipStream = new GZipInputStream(File.OpenRead(fileToDecompress)))
                {
                    //实例化文件流获取文件路径
                    FileInfo fileInfo = new FileInfo(newFileName);

                    // FileInfo resolves a relative newFileName against the current directory, so
                    // DirectoryName is a full path and the folder can be created.
                    if (!Directory.Exists(fileInfo.DirectoryName)) //继续判断文件路径是否存在
                    {
                        Directory.CreateDirectory(fileInfo.DirectoryName); //创建文件夹
                    }

                    //实例化文件流
                    using (FileStream streamWriter = File.Create(newFileName))
                    {
                        int size = 1024;
                        byte[] data = new byte[size];
                        //缓存大小1024
                        while (true)
                        {
                            //缓存区写1024个字节
                            size = gzipStream.Read(data, 0, data.Length);
                            if (size <= 0)
                            {
                                break;
                            }
                            streamWriter.Write(data, 0, size);
                        }
                        streamWriter.Close();
                    }
                    gzipStream.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region 压缩字符串为字节数组
        /// <summary>
        /// 压缩字符串为字节数组
        /// </summary>
        /// <param name="b">参数待压缩的字符串</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressStringToBytes(string b)
        {
            //将要压缩的字符串转换为字节组并压缩
            byte[] o = Encoding.UTF8.GetBytes(b);
            // Always GZip with UTF-8 text, ignoring CurrentCompressionType, so
            // DecompressGZipBytesToString can read the result back.
            return CompressWithType(CompressionType.GZip, o);
        }

        /// <summary>
        /// 压缩字节数组
        /// </summary>
        /// <param name="b">压缩类型</param>
        /// <param name="o">参数待压缩的字节数组</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] CompressWithType(CompressionType b, byte[] o)
        {
            // Calls are serialized on SyncRoot, so only one compression through this method runs
            // at a time.
            lock (SyncRoot)
            {
                MemoryStream ms = new MemoryStream();
                using (Stream Com = CreateOutputStream(b, ms))
                {
                    Com.Write(o, 0, o.Length);  //写入数据
                    // Closing the compressor flushes its trailer into ms before ToArray, and
                    // ToArray works even after the MemoryStream is closed.
                    Com.Close();
                }
                return ms.ToArray(); //生成压缩后的字节数组
            }
        }

        private static Stream CreateOutputStream(CompressionType b, Stream o)
        {
            // Unlike CreateCompressionStream, the type comes from the argument rather than the
            // shared field, and any value not listed falls to GZip.
            switch (b)
            {
                case CompressionType.BZip2:
                    return new BZip2OutputStream(o);
                case CompressionType.GZip:
                    return new GZipOutputStream(o);
                case CompressionType.Zip:
                    return new ZipOutputStream(o);
                default:
                    return new GZipOutputStream(o);
            }
        }

        #endregion

        #region 压缩FileInfo集合，生成文件字节数组
        /// <summary>
        /// 压缩FileInfo集合
        /// </summary>
        /// <param name="b">文件列表</param>
        /// <param name="o">文件根目录</param>
        /// <param name="as">env.ini的内容</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] ZipFilesToBytes(List<FileInfo> b, string o, byte[] @as)
        {
            // Stays null if anything fails, so a null return means no archive was produced.
            byte[] zipData = null;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipFile zipFile = new ZipFile(ms))
                    {
                        // All Add calls are staged between BeginUpdate and CommitUpdate, and the
                        // archive is written into ms only at commit.
                        zipFile.BeginUpdate();

                        //文件压缩
                        foreach (var fileInfo in b)
                        {
                            byte[] data;
                            using (FileStream fs = fileInfo.OpenRead())
                            {
                                data = new byte[fs.Length];
                                // Each file is read whole and wrapped in a MemoryDataSource
                                // because ZipFile reads the data at commit time, after this
                                // FileStream is closed.
                                fs.Read(data, 0, data.Length);
                            }
                            // The entry name is the full path with the root o cut off: with o
                            // "C:\root\", the file "C:\root\a\b.txt" becomes "a\b.txt". o must be
                            // a prefix of every file's full path, and if it lacks the trailing
                            // separator the name starts with "\".
                            zipFile.Add(new MemoryDataSource(data), fileInfo.FullName.Substring(o.Length));
                        }
                        // env.ini is added after all the files, with its content taken from @as
                        // exactly as given.
                        zipFile.Add(new MemoryDataSource(@as), "env.ini");
                        zipFile.CommitUpdate();
                    }
                    //获取压缩数据流
                    zipData = ms.ToArray();
                }
            }
            catch (Exception ex)
            {

            }
            return zipData;
        }
        #endregion
    }
}

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 分页信息
    /// </summary> 
    public class PageInfo
    {
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageNumber { get; set; }
        /// <summary>
        /// 页面大小
        /// </summary>
        public int page_size { get; set; }
        /// <summary>
        /// 总记录数量
        /// </summary>
        public int total_number { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int total_page { get; set; }
    }
}
