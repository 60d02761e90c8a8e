/*
 * Builds a multipart/form-data request body as a lazy sequence of byte chunks. Text fields and
 * file parts are collected in HttpUpload through the two SetFieldValue overloads. Content then
 * yields the text parts, then each existing file's header, its contents in blocks and a trailing
 * CRLF, and finally the closing delimiter. ContentLength rebuilds the same pieces but takes file
 * sizes from the file system, so both must see the same fields and unchanged files. UploadFile is
 * a separate holder whose content type defaults to JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuaveNor.Kuaishou
{
    public class UploadFile
    {
        public string Name { get; set; }

        public string Filename { get; set; }

        public string ContentType { get; set; }

        public string path { get; set; }

        public UploadFile()
        {
            this.ContentType = "application/json; charset=UTF-8";
        }
    }

    public class HttpUploadFileInfo
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// 文件上传信息
        /// </summary>
        public HttpUploadFileInfo(string fieldName, string filePath, string contentType)
        {
            this.FieldName = fieldName;
            this.FilePath = filePath;
            this.ContentType = contentType;
        }
    }

    public class HttpUpload
    {
        private Encoding encoding = Encoding.UTF8;

        /// <summary>
        /// File parts are kept in insertion order, and adding the same field name twice sends two
        /// parts.
        /// </summary>
        private List<HttpUploadFileInfo> filesInfo = new List<HttpUploadFileInfo>();

        /// <summary>
        /// Text fields are keyed by name, so setting a name again replaces its value rather than
        /// adding a second part.
        /// </summary>
        private Dictionary<string, string> fieldsInfo = new Dictionary<string, string>();

        private readonly string boundary;

        public string Boundary
        {
            get { return boundary; }
        }

        public HttpUpload()
        {
            boundary = string.Empty;
            // Ticks are written in lowercase hex, e.g. 255 ticks gives "ff" and a boundary of ten
            // dashes followed by "ff".
            string strBoundary = DateTime.Now.Ticks.ToString("x");
            boundary = "----------" + strBoundary;
        }
        /// <summary>
        /// 获取内容
        /// </summary>
        public IEnumerable<byte[]> Content()
        {
            // Nothing is read until enumeration reaches it, so each file is opened only when its
            // chunks are requested.
            yield return GetAllFieldsBytes();
            foreach (var buf in ReadFile(131072)) yield return buf;
            yield return GetEasFieldBytes();
        }

        public void SetFieldValue(string fieldName, string fieldValue)
        {
            this.fieldsInfo[fieldName] = fieldValue;
        }

        public void SetFieldValue(string fieldName, string filePath, string contentType)
        {
            filesInfo.Add(new HttpUploadFileInfo(fieldName, filePath, contentType));
        }

        /// <summary>
        /// 计算内容长度
        /// </summary>
        public long ContentLength
        {
            get
            {
                byte[] fieldbytes = GetAllFieldsBytes();
                long stream = GetFileStream();
                byte[] buffer = GetEasFieldBytes();
                // This total must equal the bytes Content yields, since it is used as the body
                // length.
                return fieldbytes.Length + stream + buffer.Length;
            }
        }

        private byte[] GetAllFieldsBytes()
        {
            List<byte> allbytes = new List<byte>();
            foreach (var item in fieldsInfo)
            {
                // Each text part is a delimiter line, a disposition header, a blank line, the
                // value and a CRLF.
                allbytes.AddRange(encoding.GetBytes("--" + Boundary + "\r\n" +
                        "Content-Disposition: form-data; name=\"" + item.Key + "\"" + "\r\n\r\n" + item.Value + "\r\n"));
            }
            return allbytes.ToArray();
        }

        private IEnumerable<byte[]> ReadFile(int blockSize = 1024 * 128)
        {
            // One buffer is reused, so a caller must consume each full block before advancing,
            // because the next read overwrites it.
            byte[] bufffer = new byte[blockSize];
            int readLenNow = 0;
            foreach (var item in filesInfo)
            {
                // Missing files are skipped, and GetFileStream applies the same check so the
                // computed length still matches.
                if (!System.IO.File.Exists(item.FilePath))
                {
                    continue;
                }
                //发送开始的换行 --boundary \r\n 头部信息 一个boundary 一个头部信息
                byte[] fileHeadBytes = encoding.GetBytes("--" + Boundary + "\r\n" +
                    "Content-Disposition: form-data; name=\"" + item.FieldName + "\"; filename=\"" + item.FilePath + "\"\r\n" + "Content-Type: " + item.ContentType + "\r\n\r\n");
                yield return fileHeadBytes;
                //读取文件
                bufffer = new byte[blockSize];
                readLenNow = 0;
                using (FileStream fileStream = new FileStream(item.FilePath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fileStream))
                    {
                        do
                        {
                            readLenNow = reader.Read(bufffer, 0, bufffer.Length);
                            //要保证从流中读取的内容数量和你要发的内容数量一致
                            if (readLenNow != bufffer.Length)
                            {
                                byte[] newbuffer = new byte[readLenNow];
                                for (int i = 0; i < newbuffer.Length; i++)
                                {
                                    //这里如果不做重新赋值操作会发送原bufffer中上次遗留的内容
                                    newbuffer[i] = bufffer[i];
                                }
                                yield return newbuffer;
                                break;
                            }
                            if (readLenNow > 0)
                            {
                                // A full block yields the shared buffer itself, not a copy.
                                yield return bufffer;
                            }
                        }
                        while (readLenNow > 0);
                    }
                }

                // This CRLF ends the file part before the next delimiter.
                yield return encoding.GetBytes("\r\n");
            }
        }

        private long GetFileStream()
        {
            long resultLen = 0;
            foreach (var item in filesInfo)
            {
                if (!System.IO.File.Exists(item.FilePath))
                {
                    continue;
                }
                resultLen += encoding.GetBytes("--" + Boundary + "\r\n" +
                        "Content-Disposition: form-data; name=\"" + item.FieldName + "\"; filename=\"" + item.FilePath + "\"\r\n" + "Content-Type: " + item.ContentType + "\r\n\r\n").Length;

                // The size comes from the file system without reading the file, so it is only
                // correct if the file does not change before it is streamed.
                resultLen += new FileInfo(item.FilePath).Length;

                resultLen += encoding.GetBytes("\r\n").Length;
            }
            return resultLen;
        }

        private byte[] GetEasFieldBytes()
        {
            // The final delimiter ends with "--" and has no trailing CRLF.
            return encoding.GetBytes("--" + Boundary + "--");
        }
    }
}
