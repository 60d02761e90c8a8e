/*
 * Builds a multipart/form-data request body as a sequence of byte chunks. Callers register text
 * fields and files with the SetFieldValue overloads. Content then yields the text-field parts,
 * then each existing file's header, its contents in blocks and a trailing CRLF, and finally the
 * closing boundary. ContentLength sums the same pieces from header sizes and file lengths without
 * reading the files. It therefore matches Content only while the field list, file list and file
 * sizes stay unchanged between the two calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Http上传文件信息类
    /// </summary>
    public class HttpUploadFileInfo
    {
        /// <summary>
        /// 表单属性名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 文件物理路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 上传文件MIME类型
        /// </summary>
        public string ContentType { get; set; }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldName">表单属性名称</param>
        /// <param name="filePath">文件物理路径</param>
        /// <param name="contentType">上传文件MIME类型</param>
        public HttpUploadFileInfo(string fieldName, string filePath, string contentType)
        {
            FieldName = fieldName;
            FilePath = filePath;
            ContentType = contentType;
        }
    }

    /// <summary>
    /// Http上传操作类
    /// </summary>
    public class HttpUpload
    {
        #region 上传相关属性字段

        // 编码方式
        private Encoding _encoding = Encoding.UTF8;

        // 要上传文件列表
        private List<HttpUploadFileInfo> _fileList = new List<HttpUploadFileInfo>();

        // 表单属性列表
        private Dictionary<string, string> _fieldItems = new Dictionary<string, string>();

        /// <summary>
        /// 分隔字符串
        /// </summary>
        private readonly string _boundary = string.Empty;
        #endregion

        /// <summary>
        /// Fixed at construction; every part delimiter and the closing line are built from it.
        /// </summary>
        public string Boundary => _boundary;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public HttpUpload()
        {
            // 生成分隔字符串
            var str = DateTime.Now.Ticks.ToString("x");
            // A run of dashes plus the current tick count in hex, so uploads created at different
            // ticks get different boundaries.
            _boundary = "-----------------------------" + str;
        }
        #endregion

        /// <summary>
        /// 获取普通表单属性的内容,一次性获取
        /// </summary>
        /// <returns></returns>
        private byte[] TopHeader()
        {
            var retList = new List<byte>();

            // 添加普通表单属性
            foreach (var item in _fieldItems)
            {
                // Parts follow the dictionary's enumeration order, and names and values are
                // inserted into the header text as given.
                retList.AddRange(_encoding.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + item.Key + "\"\r\n\r\n" + item.Value + "\r\n"));
            }
            return retList.ToArray();
        }
        private IEnumerable<byte[]> Files(int blockSize = 1024 * 128)
        {
            foreach (var item in _fileList)
            {
                // Missing paths are skipped, and additionalllength skips the same ones, so the
                // computed length stays in step with the emitted body.
                if (System.IO.File.Exists(item.FilePath))
                {
                    yield return _encoding.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + item.FieldName + "\"; filename=\"" + item.FilePath + "\"\r\nContent-Type: " + item.ContentType + "\r\n\r\n");

                    var buffer = new byte[blockSize];
                    int len = 0;
                    using (FileStream s = new FileStream(item.FilePath, FileMode.Open, FileAccess.Read))
                    using (BinaryReader br = new BinaryReader(s))
                    {
                        do
                        {
                            // A read shorter than the buffer is treated as the end of the file:
                            // its bytes are copied into a right-sized array and the loop stops.
                            // For a 300 KiB file with the default 128 KiB blocks this yields 128,
                            // 128 and 44 KiB. A file of exactly 256 KiB yields two full blocks and
                            // then an empty array.
                            len = br.Read(buffer, 0, buffer.Length);
                            if (len != buffer.Length)
                            {
                                byte[] newbuf = new byte[len];
                                for (int i = 0; i < newbuf.Length; ++i)
                                    newbuf[i] = buffer[i];

                                yield return newbuf;
                                break;
                            }
                            if (len > 0)
                            {
                                // The same buffer array is yielded each time and refilled on the
                                // next iteration, so a consumer must use or copy each chunk before
                                // asking for the next.
                                yield return buffer;
                            }
                        } while (len > 0);
                    }

                    yield return _encoding.GetBytes("\r\n");
                }
            }
        }
        /// <summary>
        /// Lazily produced: files are read only as the caller enumerates, and each new enumeration
        /// opens them again.
        /// </summary>
        public IEnumerable<byte[]> Content()
        {
            yield return TopHeader();
            foreach (var f in Files())
            {
                yield return f;
            }
            yield return Bottom();
        }
        private byte[] Bottom()
        {
            return _encoding.GetBytes("--" + Boundary + "--");
        }
        /// <summary>
        /// 设置表单值
        /// </summary>
        /// <param name="fieldName">名称</param>
        /// <param name="fieldValue">对应值</param>
        public void SetFieldValue(string fieldName, string fieldValue)
        {
            // A repeated field name replaces the earlier value, whereas the file overload below
            // appends, so one field name can carry several files.
            _fieldItems[fieldName] = fieldValue;
        }

        /// <summary>
        /// 设置表单值
        /// </summary>
        /// <param name="fieldName">名称</param>
        /// <param name="filePath">对应文件路径</param>
        /// <param name="contentType">媒体类型</param>
        public void SetFieldValue(string fieldName, string filePath, string contentType)
        {
            _fileList.Add(new HttpUploadFileInfo(fieldName, filePath, contentType));
        }


        /// <summary>
        /// 请求正文的内容长度
        /// </summary>
        public long ContentLength
        {
            get
            {
                return TopHeader().Length + additionalllength()  + Bottom().Length;
            }
        }

        private long additionalllength()
        {
            long length = 0;
            foreach (var item in _fileList)
            {
                if (System.IO.File.Exists(item.FilePath))
                {
                    // Per file: the header bytes, the file's size on disk and the two bytes of the
                    // trailing CRLF, matching what Files emits.
                    length += _encoding.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + item.FieldName + "\"; filename=\"" + item.FilePath + "\"\r\nContent-Type: " + item.ContentType + "\r\n\r\n").Length + new FileInfo(item.FilePath).Length + _encoding.GetBytes("\r\n").Length;
                }
            }
            return length;
        }

    }
}
