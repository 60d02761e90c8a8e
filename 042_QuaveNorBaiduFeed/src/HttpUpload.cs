/*
 * Builds multipart/form-data request bodies in two ways. HttpUploadItem turns each text or file
 * part into bytes as soon as it is set and keeps those bytes in a list, so MergeContent only joins
 * them and appends the closing delimiter. HttpUpload instead records field values and file paths.
 * Its Content method lazily yields the text parts, then each file's header and its bytes in
 * blocks, then the closing delimiter. ContentLength adds up the same pieces without reading the
 * files. In both classes every part begins with CRLF and the instance's Boundary, so all parts of
 * one body share that boundary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Http图片附件上传属性参数类
    /// </summary>
    public class HttpUploadItem
    {
        /// <summary>
        /// POST内容
        /// </summary>
        private List<byte[]> FormItemsContent;

        /// <summary>
        /// Form表单编码
        /// </summary>
        private Encoding Encode;

        /// <summary>
        /// 文本内容边界
        /// </summary>
        private readonly string _boundary;

        /// <summary>
        /// 文本内容边界
        /// </summary>
        public string Boundary { get { return (_boundary); } }


        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public HttpUploadItem()
        {
            FormItemsContent = new List<byte[]>();
            Encode = Encoding.UTF8;
            _boundary = String.Empty;
            // The boundary is a run of dashes followed by the current tick count in lowercase hex;
            // for example, 255 ticks would give the suffix "ff". It stays fixed for the instance's
            // lifetime.
            string tmpstr = DateTime.Now.Ticks.ToString("x");
            _boundary = "---------------------------" + tmpstr;
        }

        #endregion


        #region 合并POST数据内容

        /// <summary>
        /// 合并POST数据内容
        /// </summary>
        /// <returns>合并后的byte[]类型结果数组</returns>
        public byte[] MergeContent()
        {
            // Parts are joined in the order they were added, and the delimiter ending in two
            // dashes closes the body; with no parts, the result is only that delimiter.
            List<byte> memStream = new List<byte>();

            foreach (byte[] b in FormItemsContent)
                memStream.AddRange(b);

            memStream.AddRange(Encode.GetBytes("\r\n" + "--" + Boundary + "--\r\n"));

            return memStream.ToArray();
        }

        #endregion


        #region 设置Form项

        /// <summary>
        /// 设置Form项
        /// </summary>
        /// <param name="fieldName">表单项名称</param>
        /// <param name="fieldValue">表单项内容</param>
        public void SetFieldValue(string fieldName, string fieldValue)
        {
            string fieldFormat = String.Format("\r\n--" + Boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}", fieldName, fieldValue);
            // The part is stored as finished bytes that begin with CRLF and the boundary, which is
            // why MergeContent can join parts with no separator of its own.
            FormItemsContent.Add(Encode.GetBytes(fieldFormat));
        }

        /// <summary>
        /// 设置Form文件项
        /// </summary>
        /// <param name="fieldName">表单项文件名称</param>
        /// <param name="filename">表单项文件物理地址</param>
        /// <param name="contentType">要上传的文件类型</param>
        /// <param name="fileBytes">表单项文件内文件字节数组</param>
        public void SetFieldValue(string fieldName, string filename, string contentType, byte[] fileBytes)
        {
            string fileFormat = "\r\n" + "--" + Boundary + "\r\n" + "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n" + "Content-Type: {2}\r\n\r\n";

            string _fileFormat = String.Format(fileFormat, fieldName, filename, contentType);

            byte[] _fileFmtBytes = Encode.GetBytes(_fileFormat);

            // For example, a 120-byte header and a 1000-byte file give a 1120-byte part whose file
            // bytes start at index 120. A null fileBytes throws here, before anything is added to
            // the list.
            byte[] _filePostBytes = new byte[_fileFmtBytes.Length + fileBytes.Length];

            //相当于 _fileFmtBytes+fileBytes
            _fileFmtBytes.CopyTo(_filePostBytes, 0);
            fileBytes.CopyTo(_filePostBytes, _fileFmtBytes.Length);


            //向POST内容加入表单文件项
            FormItemsContent.Add(_filePostBytes);
        }

        /// <summary>
        /// Replaces the part at position index with a text part built like the two-argument
        /// SetFieldValue. The index counts text and file parts alike, in the order they were added.
        /// An index at or past Count is ignored, while a negative index passes the check and makes
        /// the list indexer throw.
        /// </summary>
        public void ResetFile(int index, string key, string value)
        {
            if (FormItemsContent.Count > index)
            {
                FormItemsContent[index] = Encode.GetBytes(String.Format("\r\n--" + Boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}", key, value));
            }
        }

        #endregion

    }

    /// <summary>
    /// 上传文件的信息
    /// </summary>
    public class HttpUploadFileInfo
    {
        /// <summary>
        /// Only the path is kept; HttpUpload opens the file when the content is enumerated and
        /// reads its size when the length is measured.
        /// </summary>
        public HttpUploadFileInfo(string fieldName, string filePath, string contentType)
        {
            FieldName = fieldName;
            FilePath = filePath;
            ContentType = contentType;
        }

        /// <summary>
        /// 表单项名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 表单项内文件路径地址
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 表单项文件类型
        /// </summary>
        public string ContentType { get; set; }
    }

}

// The multipart form that every platform client in namespace QuaveNor sends (QuaveNor.HttpUpload).
namespace QuaveNor
{
    using QuaveNor.Baidu.Feed;

    /// <summary>
    /// Http图片附件上传类
    /// </summary>
    public class HttpUpload
    {
        private Encoding Encode = Encoding.UTF8;

        /// <summary>
        /// Files are kept in the order they were added, and one field name may appear more than
        /// once.
        /// </summary>
        private List<HttpUploadFileInfo> fileList = new List<HttpUploadFileInfo>();

        /// <summary>
        /// Keyed by field name, so setting the same name twice keeps only the latest value; text
        /// parts are written in the dictionary's enumeration order.
        /// </summary>
        private Dictionary<string, string> textContentPool = new Dictionary<string, string>();

        private readonly string _boundary;
        public string Boundary
        {
            get
            {
                return _boundary;
            }
        }


        #region 构造方法

        /// <summary>
        /// Uses the same boundary scheme as HttpUploadItem: dashes plus the hex tick count.
        /// </summary>
        public HttpUpload()
        {
            string tmpstr = DateTime.Now.Ticks.ToString("x");
            _boundary = "---------------------------" + tmpstr;
        }

        #endregion

        #region Content

        /// <summary>
        /// 生成文本内容对象
        /// </summary>
        public IEnumerable<byte[]> Content()
        {
            #region FORM表单内容

            // This is an iterator, so nothing is built or read until the caller enumerates it. All
            // text parts come as one block, file blocks follow, and the closing delimiter comes
            // last.
            yield return BuildTextContent();

            #endregion

            #region 文件内容

            foreach (byte[] item in ReadFileContent())
            {
                yield return item;
            }

            #endregion

            #region 结尾字符串加入

            yield return BuildEndContent();

            #endregion
        }

        #endregion

        #region SetFieldValue

        /// <summary>
        /// 在附件上传之前设置附件上传内容为字符串内容
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="fieldValue">字段值</param>
        public void SetFieldValue(string fieldName, string fieldValue)
        {
            textContentPool[fieldName] = fieldValue;
        }

        /// <summary>
        /// 在附件上传之前设置附件上传内容为文件内容
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="filePath">文件磁盘路径</param>
        /// <param name="contentType">文件mime类型</param>
        public void SetFieldValue(string fieldName, string filePath, string contentType)
        {
            fileList.Add(new HttpUploadFileInfo(fieldName, filePath, contentType));
        }

        #endregion

        /// <summary>
        /// 客户发送内容长度
        /// </summary>
        public long ContentLength
        {
            // The result is meant to equal the total bytes Content yields. Both build the text and
            // end blocks the same way, and GetFileContentLength counts the same file header plus
            // the file's size on disk, skipping missing files as ReadFileContent does. The value
            // reflects the files as they are at the moment of the call.
            get { return BuildTextContent().Length + GetFileContentLength() + BuildEndContent().Length; }
        }

        #region 生成POST文本内容

        /// <summary>
        /// 生成POST文本内容
        /// </summary>
        /// <returns>POST文本内容字节数组</returns>
        private byte[] BuildTextContent()
        {
            List<byte> memStream = new List<byte>();
            foreach (KeyValuePair<string, string> item in textContentPool)
            {
                memStream.AddRange(Encode.GetBytes("\r\n" + "--" + Boundary + "\r\n" + "Content-Disposition: form-data; name=\"" + item.Key + "\"\r\n\r\n" + item.Value));
            }
            return memStream.ToArray();
        }

        #endregion

        #region 生成POST文件内容（分块读取）

        /// <summary>
        /// 以分块对象读取Merge后的文本输出
        /// </summary>
        /// <param name="blockSize">分块读取大小（默认128kb）</param>
        private IEnumerable<byte[]> ReadFileContent(int blockSize = 131072)
        {
            // A file that does not exist at enumeration time is skipped without an error and
            // without a header.
            foreach (HttpUploadFileInfo fileItem in fileList)
            {
                if (File.Exists(fileItem.FilePath))
                {
                    // The filename attribute carries FilePath exactly as it was given.
                    byte[] _input = Encode.GetBytes("\r\n" + "--" + Boundary + "\r\n" + "Content-Disposition: form-data; name=\"" + fileItem.FieldName + "\"; filename=\"" + fileItem.FilePath + "\"\r\n" + "Content-Type: " + fileItem.ContentType + "\r\n\r\n");
                    yield return _input;
                    // One buffer is reused for every full block of a file, so a consumer must
                    // write out each yielded array before asking for the next one.
                    byte[] buffer = new byte[blockSize];
                    int byteRead = 0;
                    using (FileStream fileStream = new FileStream(fileItem.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        using (BinaryReader reader = new BinaryReader(fileStream))
                        {
                            do
                            {
                                byteRead = reader.Read(buffer, 0, buffer.Length);
                                // A short read is treated as the end of the file: its bytes are
                                // copied into an exact-size array and the loop for this file ends.
                                // For example, a 300000-byte file with 131072-byte blocks yields
                                // 131072, 131072, then a 37856-byte copy. When the file length is
                                // an exact multiple of the block size, the last read returns 0 and
                                // an empty array is yielded.
                                if (byteRead != buffer.Length)
                                {
                                    byte[] dBuffer = new byte[byteRead];
                                    for (int i = 0; i < dBuffer.Length; i++)
                                    {
                                        dBuffer[i] = buffer[i];
                                    }
                                    yield return dBuffer;
                                    break;
                                }
                                // This line is reached only after a full read, so the check holds
                                // there and the loop goes on to the next block.
                                if (byteRead > 0)
                                {
                                    yield return buffer;
                                }
                            }
                            while (byteRead > 0);
                        }
                    }
                }
            }
        }

        #endregion

        #region 获取文件内容长度

        /// <summary>
        /// 获取文件内容长度
        /// </summary>
        private long GetFileContentLength()
        {
            long memStreamSize = 0L;
            foreach (HttpUploadFileInfo item in fileList)
            {
                if (File.Exists(item.FilePath))
                {
                    memStreamSize += Encode.GetBytes("\r\n" + "--" + Boundary + "\r\n" + "Content-Disposition: form-data; name=\"" + item.FieldName + "\"; filename=\"" + item.FilePath
                        + "\"\r\n" + "Content-Type: " + item.ContentType + "\r\n\r\n").Length;
                    // FileInfo.Length gives the size without reading the file, and it matches the
                    // number of bytes the block loop yields for an unchanged file.
                    memStreamSize += new FileInfo(item.FilePath).Length;
                }
            }
            return memStreamSize;
        }

        #endregion

        private byte[] BuildEndContent()
        {
            // The CRLF ends the last part's content, and the boundary followed by two dashes marks
            // the end of the whole body.
            return Encode.GetBytes("\r\n" + "--" + Boundary + "--\r\n");
        }
    }
}
