/*
 * Builds multipart/form-data request bodies in two ways. HttpUploadItem encodes each text part or
 * in-memory file part into bytes as soon as it is set, and MergeContent joins them with the
 * closing boundary. HttpUpload only records text fields and file paths. Its Content method then
 * streams the text parts, each file in blocks read from disk, and the closing boundary, while
 * ContentLength works out the same total size beforehand without reading the files. Both classes
 * use UTF-8 and a boundary built from the current time as hexadecimal ticks.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// Represents a upload item 上传对象列表（可包含文件，可包含文本）
    /// </summary>
    public class HttpUploadItem
    {
        /// <summary>
        /// 添加每一部分对象的数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] MergeContent()
        {
            // Parts are joined in the order they were set or reset; with no fields, the result is
            // only the closing boundary line.
            var list = new List<byte>();
            foreach (var item in fields)
            {
                list.AddRange(item);
            }
            //在所有字段之后添加尾部信息,代表内容结束
            list.AddRange(this.encoding.GetBytes("--" + Boundary + "--\r\n"));
            return list.ToArray();
        }
        /// <summary>
        /// Each entry is one fully encoded part, including its opening boundary and trailing CRLF,
        /// which lets ResetFile swap a part by index.
        /// </summary>
        private List<byte[]> fields;
        /// <summary>
        /// Http编码
        /// </summary>
        private System.Text.Encoding encoding;


        /// <summary>
        /// Gets the boundary 自动生成一个boundary，不是一个固定的boundary
        /// </summary>
        /// <value>
        /// The boundary.
        /// </value>
        public string Boundary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Boundary;
            }
        }

        private readonly string _Boundary;



        public HttpUploadItem()
        {
            fields = new List<byte[]>();
            encoding = Encoding.UTF8;
            _Boundary = string.Empty;
            // Ticks formatted with "X" give a hexadecimal string, so after the fixed prefix the
            // boundary contains only digits and the letters A to F.
            string strtime = DateTime.Now.Ticks.ToString("X");
            _Boundary = "WebKitFormBoundary" + strtime;
        }

        /// <summary>
        /// 设置一个键值对（一般是文本）
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFieldValue(string fieldName, string fieldValue)
        {
            // The name and value are inserted verbatim, and the part ends with CRLF so the next
            // boundary or the closing line starts on a new line.
            var fieldTemplate = "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
            string boundaryValue = string.Format(fieldTemplate, fieldName, fieldValue);
            fields.Add(this.encoding.GetBytes(boundaryValue));

        }

        /// <summary>
        /// Sets the file value.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="fileBytes">The file bytes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFieldValue(string fieldName, string filename, string contentType, byte[] fileBytes)
        {
            var trl = "\r\n";
            var fileFormTemplate = "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            string formitem = string.Format(fileFormTemplate, fieldName, filename, contentType);
            var body = this.encoding.GetBytes(formitem);
            byte[] bodyEnd = this.encoding.GetBytes(trl);
            // The header, the raw file bytes and a CRLF go into one array sized for all three; for
            // example, a 100-byte header, a 5000-byte file and a 2-byte CRLF give a 5102-byte
            // part, with the file starting at offset 100.
            byte[] result = new byte[body.Length + fileBytes.Length + bodyEnd.Length];
            body.CopyTo(result, 0);
            fileBytes.CopyTo(result, body.Length);
            bodyEnd.CopyTo(result, body.Length + fileBytes.Length);
            fields.Add(result);

        }
        /// <summary>
        /// 按索引替换为一个新的键值对字段
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetFile(int index, string key, string value)
        {
            // An index at or beyond the field count is ignored; an existing part, whether text or
            // file, is replaced by a text part.
            if (this.fields.Count > index)
                this.fields[index] = this.encoding.GetBytes(string.Format("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n", key, value));
        }
    }
    /// <summary>
    /// Represents a HttpUploadFileInfo class.
    /// </summary>
    public class HttpUploadFileInfo
    {
        private string _FieldName;
        private string _FilePath;

        private string _ContentType;

        /// <summary>
        /// Only stores the three values; the path is neither checked nor opened until HttpUpload
        /// reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpUploadFileInfo(string fieldName, string filePath, string contentType)
        {
            this.FieldName = fieldName;
            this.FilePath = filePath;
            this.ContentType = contentType;
        }
        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>
        /// The name of the field.
        /// </value>
        public string FieldName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FieldName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FieldName = value;
            }
        }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FilePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FilePath = value;
            }
        }


        /// <summary>
        /// Gets or sets the type of the content.
        /// </summary>
        /// <value>
        /// The type of the content.
        /// </value>
        public string ContentType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ContentType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ContentType = value;
            }
        }

    }
    /// <summary>
    /// 上传HTTP的辅助工具类，上传文件时非常管用（图片，附件等）
    /// </summary>
    public class HttpUpload
    {
        private System.Text.Encoding encoding;
        /// <summary>
        /// Files are kept in the order they were added, and each one is checked for existence only
        /// when content or length is produced.
        /// </summary>
        private List<HttpUploadFileInfo> uploadFileInfoList;
        /// <summary>
        /// 用于存储键值对类型的数据
        /// </summary>
        private Dictionary<string, string> dictionary;



        /// <summary>
        /// Gets the boundary.
        /// </summary>
        /// <value>
        /// The boundary.
        /// </value>
        public string Boundary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Boundary;
            }
        }

        private readonly string _Boundary;


        /// <summary>
        /// 初始化 HttpUpload 类的新实例。
        /// </summary>
        public HttpUpload()
        {
            encoding = Encoding.UTF8;
            uploadFileInfoList = new List<HttpUploadFileInfo>();
            dictionary = new Dictionary<string, string>();

            _Boundary = string.Empty;
            //设置文件文件头，使其符合http上传文件规范
            string strtime = DateTime.Now.Ticks.ToString("X");
            _Boundary = "WebKitFormBoundary" + strtime;
        }


        /// <summary>
        /// Returns the Http post content.
        /// </summary>
        /// <returns>Http post content（post内容）.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<byte[]> Content()
        {
            // Text fields always come first, then files, then the closing boundary, whatever order
            // the SetFieldValue calls were made in; the first item is an empty array when no text
            // field is set. Because this is an iterator, nothing is built until enumeration, and
            // each enumeration reads the files again.
            yield return KeyValueContext();

            foreach (var item in FileContext())
            {
                yield return item;
            }
            yield return GetBoundaryEndContext();
        }

        /// <summary>
        /// Sets the field value.设置一个键值对
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="fieldValue">The field value.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFieldValue(string fieldName, string fieldValue)
        {
            // Setting the same field name twice keeps only the last value.
            dictionary[fieldName] = fieldValue;
        }

        /// <summary>
        /// Sets the field value.设置一个文件类型的文件
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="filePath">文件路径 The file path.</param>
        /// <param name="contentType">内容类型（图片/jpeg，文件/octet-stream） Type of the content.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFieldValue(string fieldName, string filePath, string contentType)
        {

            // The path is not checked here; a missing file is skipped later by both FileContext
            // and GetFieldLength.
            uploadFileInfoList.Add(new HttpUploadFileInfo(fieldName, filePath, contentType));
        }

        /// <summary>
        /// Gets the length of the ContentLength.（Http post内容的长度）
        /// </summary>
        /// <value>
        /// The length of the content.
        /// </value>
        public long ContentLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Adds up the same three sections that Content yields, but counts file bodies with
                // FileInfo.Length instead of reading them, so the total matches only while each
                // file keeps its existence and size until enumeration.
                return KeyValueContext().Length + GetFieldLength() + GetBoundaryEndContext().Length;
            }


        }

        /// <summary>
        /// 键值对的内容输出
        /// </summary>
        /// <returns>byte[] 格式的post内容</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] KeyValueContext()
        {
            List<byte> list = new List<byte>();
            foreach (var item in dictionary)
            {
                // Each pair becomes one part with the same layout as HttpUploadItem's text fields.
                list.AddRange(this.encoding.GetBytes("--" + Boundary
                    + "\r\nContent-Disposition: form-data; name=\"" + item.Key + "\"" + "\r\n\r\n"
                    + item.Value + "\r\n"));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Files the context.文件上传的内容（上传的文件内容输出）
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<byte[]> FileContext(int blockSize = 1024 * 128)
        {
            foreach (var item in uploadFileInfoList)
            {
                // A missing file yields nothing at all, not even its header, which keeps the
                // output in step with GetFieldLength.
                if (File.Exists(item.FilePath) == false)
                    continue;
                // The full file path, not just the file name, goes into the filename attribute.
                byte[] tempBuffer = this.encoding.GetBytes("--" + Boundary
                + "\r\nContent-Disposition: form-data; name=\"" + item.FieldName
                + "\"; filename=\"" + item.FilePath
                + "\"\r\nContent-Type: "
                + item.ContentType + "\r\n\r\n");
                //输出图片之前的那部分内容
                yield return tempBuffer;
                int readBytesByte = 0;
                // One buffer is reused for every full block of a file, so a consumer must write or
                // copy each yielded chunk before moving on to the next.
                byte[] buffer = new byte[blockSize];
                using (var fileStream = new FileStream(item.FilePath, FileMode.Open, FileAccess.Read))
                using (var binaryReader = new BinaryReader(fileStream))
                {
                    do
                    {
                        readBytesByte = binaryReader.Read(buffer, 0, buffer.Length);
                        // A short read, including 0 at the end of the file, ends that file: the
                        // bytes read are copied into an exact-size array, yielded, and the loop
                        // stops. With the default 131072-byte blocks, a 307200-byte file yields
                        // chunks of 131072, 131072 and 45056 bytes, while a 262144-byte file
                        // yields two full blocks and then an empty array.
                        if (readBytesByte != buffer.Length)
                        {
                            byte[] resByteTemp = new byte[readBytesByte];
                            for (int i = 0; i < resByteTemp.Length; i++)
                            {
                                resByteTemp[i] = buffer[i];
                            }
                            yield return resByteTemp;
                            break;
                        }
                        if (readBytesByte > 0)
                            yield return buffer;
                    }
                    while (readBytesByte > 0);
                }

                //输出图片之后,img后面紧接着的那部分内容（图片后面紧接着的内容）
                yield return this.encoding.GetBytes("\r\n");
            }
        }

        /// <summary>
        /// 生成尾部边界
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] GetBoundaryEndContext()
        {
            // Ends the body; the two trailing dashes mark this as the last boundary.
            return this.encoding.GetBytes("--" + Boundary + "--\r\n");
        }

        /// <summary>
        /// Gets the length of the field.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long GetFieldLength()
        {
            long fieldLenght = 0;
            foreach (var item in uploadFileInfoList)
            {
                if (File.Exists(item.FilePath))
                {
                    // Matches the header that FileContext yields character for character, so the
                    // two must be changed together.
                    fieldLenght += this.encoding.GetBytes("--" + Boundary
                        + "\r\nContent-Disposition: form-data; name=\"" + item.FieldName
                        + "\"; filename=\"" + item.FilePath
                        + "\"\r\nContent-Type: " + item.ContentType
                        + "\r\n\r\n").Length;
                    fieldLenght += new System.IO.FileInfo(item.FilePath).Length;
                    // Counts the CRLF that FileContext yields after each file's bytes.
                    fieldLenght += this.encoding.GetBytes("\r\n").Length;
                }
            }
            return fieldLenght;
        }


    }
}
