using App.Logging;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using StaticDataSources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Prilarix.Common
{
    public class MyCompression
    {
	    /// <summary>
	    /// Global setting read by Compress(byte[]) and DeCompress(byte[]). Both sides must see the
	    /// same value, because data packed under one format cannot be read back after it is
	    /// switched to another. It is a plain static field with no locking, so a change applies at
	    /// once to every thread.
	    /// </summary>
	    public static CompressionType CompressionProvider = CompressionType.GZip;

        // Shared object to prevent simultaneous helper access
        static private object gate = new object();

        /// <summary>
        /// Makes zipped file
        /// </summary>
        /// <param name="bytesToCompress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Compress(byte[] bytesToCompress)
        {
            byte[] compressArray = null;

            using (var memoryStream = new MemoryStream())
            {
                // The provider stream must be disposed before the buffer is copied out. Disposing
                // it writes the format's trailing block, and without that block the output is
                // truncated. GZipOutputStream also closes the MemoryStream, but ToArray still
                // works on a closed MemoryStream.
                using (var stream = getNewProviderStream(memoryStream))
                {
                    stream.Write(bytesToCompress, 0, bytesToCompress.Length);
                }

                compressArray = memoryStream.ToArray();
            }

            return compressArray;
        }  

        /// <summary>
        /// Makes zipped Base64 string
        /// </summary>
        /// <param name="stringToCompress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Compress(string stringToCompress)
        {
			// The text is encoded as UTF-16 (Encoding.Unicode), two bytes per char, before
			// compression. Only DECompress(string) reads this back correctly. Output from
			// CompressToByteUtf8 will not round-trip through it.
			return Convert.ToBase64String(CompressToByte(stringToCompress));
        }

		/// <summary>
		/// Makes zipped byte array from string
		/// </summary>
		/// <param name="stringToCompress"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static byte[] CompressToByte(string stringToCompress)
		{
			// Uses the global CompressionProvider, so the result format depends on that setting at
			// call time.
			return Compress(Encoding.Unicode.GetBytes(stringToCompress));
		}

		/// <summary>
		/// Makes zipped byte array from string
		/// </summary>
		/// <param name="stringToCompress"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static byte[] CompressToByteUtf8(string stringToCompress)
		{
			// Same as CompressToByte, but UTF-8, so "abc" becomes 3 bytes instead of 6 before
			// compression.
			return Compress(Encoding.UTF8.GetBytes(stringToCompress));
		}

		/// <summary>
        /// Decompress a string value.
        /// </summary>
        /// <param name="valueToDecompress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string DECompress(string valueToDecompress)
        {
			var result = string.Empty;

			// Null input is rejected before any work. Any other bad input surfaces as an exception
			// from Base64 or decompression, except a NullReferenceException, whose message is
			// returned as the result.
			if (valueToDecompress == null)
            {
				throw new ArgumentNullException("valueToDecompress", "パラメータのvalueToDecompressがnullです");
            }

			try
            {
				// Trim lets the Base64 text carry leading or trailing whitespace or newlines,
				// which FromBase64String would otherwise reject.
				var compressedData = Convert.FromBase64String(valueToDecompress.Trim());
				result = Encoding.Unicode.GetString(DeCompress(compressedData));
            }
            catch (NullReferenceException nrefEx)
            {
                return nrefEx.Message;
            }

			return result;
        }

        /// <summary>
        /// Decompress a byte array.
        /// </summary>
        /// <param name="bytesToDecompress">The bytes to decompress.</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] DeCompress(byte[] bytesToDecompress)
        {
            // Fixed 4 KB chunk. The output grows in the MemoryStream, so input size does not limit
            // it.
            var writeData = new byte[4096];
            byte[] deCompressArray = null;

            using (var compressedMemoryStream = new MemoryStream(bytesToDecompress))
            {
                using (var stream = getProviderDecompressStream(compressedMemoryStream))
                {
                    using (var memReader = new MemoryStream())
                    {
                        // A read of 0 means the end of the decompressed data. The loop does not
                        // stop on a short read.
                        while (true)
                        {
                            int size = stream.Read(writeData, 0, writeData.Length);
                            if (size > 0)
                            {
                                memReader.Write(writeData, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }

                        deCompressArray = memReader.ToArray();
                    }
                }
            }

            return deCompressArray;
        }

        /// <summary>
        /// Gets the compression stream for the current provider
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Stream getNewProviderStream(Stream stream)
        {
            // Any value not listed falls back to GZip, so an unknown enum value still produces
            // GZip output.
            switch (CompressionProvider)
            {
                case CompressionType.BZip2:
                    return new BZip2OutputStream(stream);

                case CompressionType.Zip:
                    return new ZipOutputStream(stream);

                case CompressionType.GZip:
                default:
                    return new GZipOutputStream(stream);
            }
        }


        /// <summary>
        /// make zip file
        /// </summary>
        /// <param name="fileToZip">original file name</param>
        /// <param name="zipedFile">zip file name</param>
        /// <param name="compressionLevel"></param>
        /// <param name="blockSize">block size for zip</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ZipFile(string fileToZip, string zipedFile, int compressionLevel, int blockSize)
        {
            if (!File.Exists(fileToZip))
            {
                throw new FileNotFoundException("The specified file " + fileToZip + " could not be found. Zipping aborderd");
            }

            using (var streamToZip = File.Create(zipedFile))
            using (var zipStream = new ZipOutputStream(streamToZip))
            using (var fileStream = new FileStream(fileToZip, FileMode.Open, FileAccess.Read))
            {
                // The entry name is the part after the last backslash, so "C:\a\b.txt" is stored
                // as "b.txt". A path without a backslash is stored whole.
                var fileEntry = new ZipEntry(fileToZip.Substring(fileToZip.LastIndexOf("\\") + 1));

                zipStream.PutNextEntry(fileEntry);
                zipStream.SetLevel(compressionLevel);
                // blockSize must be positive. It is only the copy chunk size and does not change
                // the archive format.
                byte[] buffer = new byte[blockSize];
                int size = 0;

                // A failure while copying is logged and not rethrown. Finish still runs, so the
                // caller gets a complete archive that may hold partial content.
                try
                {
                    do
                    {
                        size = fileStream.Read(buffer, 0, buffer.Length);
                        zipStream.Write(buffer, 0, size);
                    } while (size > 0);
                }
                catch (System.Exception ex)
                {
                    LogHolder.GeneralLog.Error("Error during zipping", ex);
                }

                // Finish writes the central directory. Without it the file is not a readable zip.
                zipStream.Finish();
            }
        }

        /// <summary>
        /// Gets the decompression stream for the current provider
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Stream getProviderDecompressStream(Stream stream)
        {
            // Must mirror getNewProviderStream for the same CompressionProvider value, including
            // the GZip default.
            switch (CompressionProvider)
            {
                case CompressionType.BZip2:
                    return new BZip2InputStream(stream);

                case CompressionType.GZip:
                    return new GZipInputStream(stream);

                case CompressionType.Zip:
                    return new ZipInputStream(stream);

                default:
                    return new GZipInputStream(stream);
            }
        }

        /// <summary>
        /// Uncompress stream in GZip
        /// </summary>
        /// <param name="data"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DECompress(byte[] data, Encoding encoding)
        {
            int length = data.Length;
            // The read buffer is 20 times the input, clamped to 100,000 to 8,000,000 bytes. For
            // example, 1,000 bytes becomes 20,000 and is raised to 100,000, while 500,000 bytes
            // becomes 10,000,000 and is capped at 8,000,000. It only sizes the chunk; output of
            // any length is still collected by the loop.
            int bufferLength = length * 20;

            if (bufferLength < 100000) bufferLength = 100000;
            if (bufferLength > 8000000) bufferLength = 8000000;

            var buffer = new byte[bufferLength];

            int rBytes = -1;
            try
            {
                string result = string.Empty;
                using (Stream dStream = new MemoryStream(data))
                using (GZipInputStream zipStream = new GZipInputStream(dStream))
                using (var streamWriter = new MemoryStream())
                {
                    rBytes = zipStream.Read(buffer, 0, buffer.Length);

                    while (rBytes > 0)
                    {
                        streamWriter.Write(buffer, 0, rBytes);
                        rBytes = zipStream.Read(buffer, 0, buffer.Length);
                    }

                    result = encoding.GetString(streamWriter.ToArray());
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad GZip header, is rethrown wrapped, with the original
                // as the inner exception.
                throw new Exception(string.Format("フォイラー 圧縮解除中 : " + ex.Message), ex);
            }
        }

        /// <summary>
        /// Uncompress zip byte array to UTF-8
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UnMakeZipToStringUTF8(byte[] data)
        {
            try
            {
                // A case)メモリキャッシュを利用してデータ交換したため、空で戻ってくる場合
                if (data == null) return string.Empty;

                string result = string.Empty;

                using (MemoryStream outputMemStream = new MemoryStream())
                using (ZipInputStream inPutZipStream = new ZipInputStream(new MemoryStream(data)))
                {
                    ZipEntry entry = inPutZipStream.GetNextEntry();

                    // Only the first entry is read. A directory entry or a nameless first entry
                    // yields an empty string, and later entries are ignored.
                    if (string.IsNullOrEmpty(entry.Name) || !entry.IsFile)
                    {
                        return string.Empty;
                    }

                    int bufferSize = 1024;
                    byte[] bufferArray = new byte[bufferSize];

                    while (true)
                    {
                        bufferSize = inPutZipStream.Read(bufferArray, 0, bufferArray.Length);

                        // file end
                        if (bufferSize <= 0) break;

                        outputMemStream.Write(bufferArray, 0, bufferSize);
                    }

                    result = Encoding.UTF8.GetString(outputMemStream.ToArray());
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error("zipしたデータを復活にエラーが起きた", ex);
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UNMakeGZipToString(Stream data, Encoding encoding)
        {
            try
            {
                string result = string.Empty;

                // The caller's stream is disposed by this method.
                using (Stream zipStream = data)
                using (MemoryStream outputMemStream = new MemoryStream())
                {
                    // 読込時に参照を複数使わない
                    byte[] compressedData = new byte[2048];
                    int recivebuffersize = 0;

                    zipStream.ReadTimeout = 2000;
                    // 解凍できないことがあって、対応した
                    while ((recivebuffersize = zipStream.Read(compressedData, 0, compressedData.Length)) > 0)
                    {
                        outputMemStream.Write(compressedData, 0, recivebuffersize);
                    }

                    // Empty input returns an empty string before GZip tries to parse a header.
                    if (outputMemStream.Length <= 0)
                    {
                        return string.Empty;
                    }

                    byte[] writeData = new byte[2048];

                    using (Stream outputStream = new MemoryStream(outputMemStream.ToArray()))
                    using (GZipInputStream gzipStream = new GZipInputStream(outputStream))
                    using (MemoryStream gzipMemStream = new MemoryStream())
                    {
                        int size = gzipStream.Read(writeData, 0, writeData.Length);

                        while (size > 0)
                        {
                            gzipMemStream.Write(writeData, 0, size);
                            size = gzipStream.Read(writeData, 0, writeData.Length);
                        }

                        result = encoding.GetString(gzipMemStream.ToArray());
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UnMakeGZipToStringUTF8(byte[] data)
        {
            // Null or zero-length input returns an empty string without decoding.
            if (data == null || data.Length == 0)
            {
                return string.Empty;
            }

            try
            {
                string resultString = string.Empty;

                using (MemoryStream memStream = new MemoryStream())
                {
                    using (MemoryStream inPutMemStream = new MemoryStream(data))
                    using (GZipInputStream inPutGZipStream = new GZipInputStream(inPutMemStream))
                    {
                        int readSize = 1024;
                        byte[] buffer = new byte[readSize];

                        while (true)
                        {
                            readSize = inPutGZipStream.Read(buffer, 0, buffer.Length);

                            if (readSize <= 0) break;

                            memStream.Write(buffer, 0, readSize);
                        }
                    }

                    resultString = Encoding.UTF8.GetString(memStream.ToArray());
                }

                return resultString;
            }
            catch
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UnMakeGZipToString(Stream data, Encoding encoding)
        {
            try
            {
                string result = string.Empty;

                // Same as UNMakeGZipToString, but it pauses 10 ms before reading and logs
                // failures.
                using (Stream zipStream = data)
                using (MemoryStream outputMemStream = new MemoryStream())
                {
                    // 読込時に参照を複数使わない
                    byte[] compressedData = new byte[2048];
                    int recivebuffersize = 0;

                    zipStream.ReadTimeout = 2000;
                    // 解凍できないことがあって、対応した
                    System.Threading.Thread.Sleep(10);
                    while ((recivebuffersize = zipStream.Read(compressedData, 0, compressedData.Length)) > 0)
                    {
                        outputMemStream.Write(compressedData, 0, recivebuffersize);
                    }

                    if (outputMemStream.Length <= 0)
                    {
                        return string.Empty;
                    }

                    byte[] writeData = new byte[2048];

                    using (Stream outputStream = new MemoryStream(outputMemStream.ToArray()))
                    using (GZipInputStream gzipStream = new GZipInputStream(outputStream))
                    using (MemoryStream gzipMemStream = new MemoryStream())
                    {
                        int size = gzipStream.Read(writeData, 0, writeData.Length);

                        while (size > 0)
                        {
                            gzipMemStream.Write(writeData, 0, size);
                            size = gzipStream.Read(writeData, 0, writeData.Length);
                        }

                        result = encoding.GetString(gzipMemStream.ToArray());
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error("Error mackung unzip data string", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Make zip and save file.
        /// </summary>
        /// <param name="aFileNameToZip"></param>
        /// <param name="aZipedFiledName"></param>
        /// <param name="aCompressionLevel"></param>
        /// <param name="aPassword">if empty or null, there is no password</param>
        /// <param name="aComment"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MakeZipFile(string[] aFileNameToZip, string aZipedFiledName, int aCompressionLevel, string aPassword, string aComment)
        {
            try
            {
                // The target must end in ".zip" or ".ZIP" with at least one character before it.
                // Mixed case such as "a.Zip" fails, and the method then returns without creating
                // anything.
                var regocont = new Regex(@"^[\s\S]+\.(zip|ZIP)$");
                if (!regocont.Match(aZipedFiledName).Success)
                {
                    return;
                }

                var stream = new ZipOutputStream(File.Open(aZipedFiledName, FileMode.OpenOrCreate));

                if (!string.IsNullOrEmpty(aPassword))
                {
                    stream.Password = aPassword;
                }

                if (!string.IsNullOrEmpty(aComment))
                {
                    stream.SetComment(aComment);
                }
                stream.SetLevel(aCompressionLevel);

                // Each entry is named by file name only, so two inputs with the same name from
                // different folders produce duplicate entry names.
                foreach (var fileName in aFileNameToZip)
                {
                    var file = File.OpenRead(fileName);
                    // The whole file is read into memory before it is written to the archive.
                    var data = new byte[file.Length];

                    file.Read(data, 0, data.Length);

                    var zipEntry = new ZipEntry(Path.GetFileName(fileName));
                    zipEntry.DateTime = DateTime.Now;
                    zipEntry.Size = file.Length;

                    file.Close();

                    stream.PutNextEntry(zipEntry);
                    stream.Write(data, 0, data.Length);
                }

                stream.Finish();
                stream.Close();
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Make zip and save file, reading each file in blocks.
        /// </summary>
        /// <param name="aFileNameToZip"></param>
        /// <param name="aZipedFiledName"></param>
        /// <param name="aCompressionLevel"></param>
        /// <param name="aPassword">if empty or null, there is no password</param>
        /// <param name="aComment"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MakeZipFileTest(string[] aFileNameToZip, string aZipedFiledName, int aCompressionLevel, string aPassword, string aComment)
        {
            try
            {
                var regocont = new Regex(@"^[\s\S]+\.(zip|ZIP)$");
                if (!regocont.Match(aZipedFiledName).Success)
                {
                    return;
                }

                var stream = new ZipOutputStream(File.Open(aZipedFiledName, FileMode.OpenOrCreate));

                if (!string.IsNullOrEmpty(aPassword))
                {
                    stream.Password = aPassword;
                }

                if (!string.IsNullOrEmpty(aComment))
                {
                    stream.SetComment(aComment);
                }
                stream.SetLevel(aCompressionLevel);

                foreach (var fileName in aFileNameToZip)
                {
                    using (var file = File.OpenRead(fileName))
                    {
                        var zipEntry = new ZipEntry(Path.GetFileName(fileName));
                        zipEntry.DateTime = DateTime.Now;
                        zipEntry.Size = file.Length;

                        stream.PutNextEntry(zipEntry);

                        int readSize = 0;
                        byte[] data = new byte[4096];

                        // Streams each file in 4 KB chunks instead of loading it whole, so memory
                        // use does not grow with file size.
                        while ((readSize = file.Read(data, 0, data.Length)) > 0)
                        {
                            stream.Write(data, 0, readSize);
                        }
                    }
                }

                stream.Finish();
                stream.Close();
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Make zip file from a directory.
        /// </summary>
        /// <param name="DirectoryToZip"></param>
        /// <param name="ZipedPath"></param>
        /// <param name="ZipedFileName"></param>
        /// <param name="aPassword"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string MakeZipDirectory(string DirectoryToZip, string ZipedPath, string ZipedFileName = "", string aPassword = "")
        {
            if (!Directory.Exists(DirectoryToZip))
            {
                throw new FileNotFoundException("The specified directory " + DirectoryToZip + " could not be found. Zipping aborderd");
            }

            // Without a name, the archive is "<dir name>.zip" inside ZipedPath. With a name, it is
            // ZipedPath + "\" + name + ".zip". For example, ("C:\out", "x") gives "C:\out\x.zip".
            var ZipFileName = string.IsNullOrEmpty(ZipedFileName) ? Path.Combine(ZipedPath, new DirectoryInfo(DirectoryToZip).Name + ".zip") : string.Concat(ZipedPath, @"\", ZipedFileName, ".zip");

            //used FileStreams
            using (var streamToZip = File.Create(ZipFileName))
            using (ZipOutputStream ZipStream = new ZipOutputStream(streamToZip))
            {
                if (!string.IsNullOrEmpty(aPassword))
                {
                    ZipStream.Password = aPassword;
                }

                // Recurses from the root with an empty prefix, so entry paths are relative to
                // DirectoryToZip.
                readDirectory(DirectoryToZip, ZipStream);

                ZipStream.Finish();
                ZipStream.Close();
            }

            return ZipFileName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void readDirectory(string aDirectoryToZip, ZipOutputStream aZipStream, string aZipPath = "")
        {
            // Adds a trailing separator so the entries returned are full child paths under this
            // folder.
            if (aDirectoryToZip[aDirectoryToZip.Length - 1] != Path.DirectorySeparatorChar)
            {
                aDirectoryToZip += Path.DirectorySeparatorChar;
            }

            // One CRC object is shared across all files in this folder and reset for each file.
            var crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

            foreach (string file in Directory.GetFileSystemEntries(aDirectoryToZip))
            {
                if (Directory.Exists(file))
                {
                    var mine = aZipPath;
                    // Subfolder entries are prefixed with "name\". Backslash is the separator
                    // inside the archive, and nesting accumulates, as in "a\b\file.txt".
                    mine += file.Substring(file.LastIndexOf("\\") + 1);
                    mine += @"\";
                    readDirectory(file, aZipStream, mine);
                }
                else
                {
                    using (var fileStream = File.OpenRead(file))
                    {
                        // Each file is read fully into memory so its CRC and size can be set on
                        // the entry before it is written.
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);

                        var fileEntry = new ZipEntry(aZipPath + file.Substring(file.LastIndexOf("\\") + 1));
                        fileEntry.DateTime = DateTime.Now;
                        fileEntry.Size = fileStream.Length;
                        fileStream.Close();

                        // Reset is required so one file's CRC does not include the previous file's
                        // bytes.
                        crc.Reset();
                        crc.Update(buffer);

                        fileEntry.Crc = crc.Value;
                        aZipStream.PutNextEntry(fileEntry);

                        aZipStream.Write(buffer, 0, buffer.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Extract zip file.
        /// </summary>
        /// <param name="aZipFileName"></param>
        /// <param name="aUnZipDir"></param>
        /// <param name="aPassword"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool UnMakeZipFile(string aZipFileName, string aUnZipDir, string aPassword)
        {
            if (!File.Exists(aZipFileName))
            {
                return false;
            }

            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(aZipFileName)))
            {
                if (!string.IsNullOrEmpty(aPassword))
                {
                    zipStream.Password = aPassword;
                }

                if (!Directory.Exists(aUnZipDir))
                {
                    Directory.CreateDirectory(aUnZipDir);
                }

                // The full extraction root ends with a separator. That way a sibling such as
                // "C:\out2" is not treated as inside "C:\out".
                string baseDir = Path.GetFullPath(aUnZipDir);
                if (baseDir[baseDir.Length - 1] != Path.DirectorySeparatorChar)
                {
                    baseDir += Path.DirectorySeparatorChar;
                }

                ZipEntry entry;

                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(entry.Name) && entry.IsFile)
                    {
                        // Entry names can contain ".." or absolute paths. Any target that resolves
                        // outside baseDir is skipped silently.
                        string fileName = Path.Combine(aUnZipDir, entry.Name);

                        if (!Path.GetFullPath(fileName).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var file = new FileInfo(fileName);

                        if (!Directory.Exists(file.DirectoryName))
                        {
                            Directory.CreateDirectory(file.DirectoryName);
                        }

                        // Existing files at the target path are replaced.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }

                        using (FileStream streamWriter = File.Create(fileName))
                        {
                            int size = 1024;
                            byte[] data = new byte[size];

                            // Reads the current entry until 0, which marks the end of that entry,
                            // not of the archive.
                            while (true)
                            {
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

                zipStream.Close();
            }

            // Returns true even when entries were skipped. It returns false only when the archive
            // file is missing, and other errors propagate.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool UnMakeGZipFile(string aFileName, string aUnZipFile)
        {
            if (!File.Exists(aFileName))
            {
                return false;
            }

            try
            {
                using (GZipInputStream gzipStream = new GZipInputStream(File.OpenRead(aFileName)))
                {
                    // The parent folder of the output file is created when missing. The file
                    // itself is created or overwritten.
                    var file = new FileInfo(aUnZipFile);

                    if (!Directory.Exists(file.DirectoryName))
                    {
                        Directory.CreateDirectory(file.DirectoryName);
                    }

                    using (FileStream streamWriter = File.Create(aUnZipFile))
                    {
                        int size = 1024;
                        byte[] data = new byte[size];

                        while (true)
                        {
                            size = gzipStream.Read(data, 0, data.Length);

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

                    gzipStream.Close();
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogHolder.GeneralLog.Error("Error Mackung Gzip file = " + aFileName , ex);
                return false;
            }
        }

		/// <summary>
		/// Makes zipped byte array from string
		/// </summary>
		/// <param name="stringToCompress"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static byte[] CompressToByteUTF8(string stringToCompress)
		{
			var byteData = Encoding.UTF8.GetBytes(stringToCompress);
			// Always GZip, regardless of CompressionProvider.
			return Compress(CompressionType.GZip, byteData);
		}

		/// <summary>
		/// Makes zipped file
		/// </summary>
		/// <param name="type"></param>
		/// <param name="bytesToCompress"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static byte[] Compress(CompressionType type, byte[] bytesToCompress)
        {
            // Serializes calls to this overload only. Compress(byte[]) and the other methods do
            // not take this lock.
            lock (gate)
            {
                var memStream = new MemoryStream();

                using (var stream = getProviderCompressStream(type, memStream))
                {
                    stream.Write(bytesToCompress, 0, bytesToCompress.Length);
                    // Close writes the format trailer before ToArray. Without it the output is
                    // incomplete.
                    stream.Close();
                }

                return memStream.ToArray();
            }
        }

        /// <summary>
        /// Gets the compression stream for the given type
        /// </summary>
        /// <param name="type"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Stream getProviderCompressStream(CompressionType type, Stream stream)
        {
            switch (type)
            {
                case CompressionType.BZip2:
                    return new BZip2OutputStream(stream);

                case CompressionType.GZip:
                    return new GZipOutputStream(stream);

                case CompressionType.Zip:
                    return new ZipOutputStream(stream);

                default:
                    return new GZipOutputStream(stream);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] MakeZipDirectory(List<FileInfo> fileList, string dirPath, byte[] DescFile)
        {
            byte[] memData = null;

            try
            {
                using (var memStream = new MemoryStream())
                {
                    // The archive is built in memory, and CommitUpdate writes the whole archive
                    // into memStream.
                    using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(memStream))
                    {
                        zip.BeginUpdate();

                        foreach (FileInfo fileAdd in fileList)
                        {
                            // make to byte array
                            FileStream tempFileStream = fileAdd.OpenRead();
                            byte[] tempArray = new byte[tempFileStream.Length];
                            tempFileStream.Read(tempArray, 0, tempArray.Length);

                            // The entry name is the full path with the first dirPath.Length
                            // characters removed, so every file must live under dirPath. For
                            // example, dirPath "C:\d" and file "C:\d\a.txt" give "\a.txt", with
                            // the separator kept.
                            zip.Add(new StaticDataSource(tempArray), fileAdd.FullName.Substring(dirPath.Length));
                        }

                        // desc file
                        zip.Add(new StaticDataSource(DescFile), "my_content_desc.txt");
                        zip.CommitUpdate();
                    }

                    memData = memStream.ToArray();
                }
            }
            catch (Exception e)
            {
                LogHolder.GeneralLog.Error("Error Mackung ziped file", e);
            }

            return memData;
        }
    }
}

namespace StaticDataSources
{
    /// <summary>
    /// Wraps a byte array so SharpZipLib can read it when CommitUpdate runs.
    /// </summary>
    internal class StaticDataSource : IStaticDataSource
    {
        private readonly byte[] data;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StaticDataSource(byte[] aData)
        {
            data = aData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Stream GetSource()
        {
            // Returns a fresh stream over the same array on each call, so repeated reads always
            // start at position 0.
            return new MemoryStream(data);
        }
    }
}
