/*
 * Describes one file for a multipart form upload: the form field name, the file name, its MIME
 * type and the stream whose bytes the request helper copies into the body. Only Filename and
 * Stream have no default.
 */
using System.IO;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 上传文件
    /// </summary>
    public class UploadFile
    {
        /// <summary>
        /// Written as the name attribute of the part's Content-Disposition line, so it must match
        /// the field the server expects.
        /// </summary>
        private string _name = "file";
        /// <summary>
        /// name值，($表示为同名上传，默认值：file)
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _filename;
        /// <summary>
        /// 文件名
        /// </summary>
        public string Filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }

        private string _contentType = "application/octet-stream";
        /// <summary>
        /// 文件类型(默认：application/octet-stream)
        /// </summary>
        public string ContentType
        {
            get
            {
                return _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        /// <summary>
        /// The helper copies this with CopyTo, which reads from the stream's current position to
        /// its end, so rewind it before sending.
        /// </summary>
        private Stream _stream;
        /// <summary>
        /// 文件数据流
        /// </summary>
        public Stream Stream
        {
            get
            {
                return _stream;
            }
            set
            {
                _stream = value;
            }
        }
    }
}
