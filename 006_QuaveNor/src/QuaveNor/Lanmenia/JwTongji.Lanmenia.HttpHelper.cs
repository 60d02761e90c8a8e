/*
 * Carries the multipart boundary string and the body bytes for a file upload request.
 */
using System.Web;

namespace QuaveNor.Lanmenia
{
    ///<summary>文件上传时所需的参数</summary>
    public class MUploadFileParam
    {
        ///<summary>创建空的参数</summary>
        public MUploadFileParam()
        {
        }

        ///<summary>使用分隔符和字节创建参数</summary>
        public MUploadFileParam(string boundary, byte[] data)
        {
            this.boundary = boundary;
            // The array is kept by reference, so later changes by the caller show through.
            this.data = data;
        }

        ///<summary>请求的分隔符</summary>
        public string boundary { get; set; }
        ///<summary>请求的字节</summary>
        public byte[] data { get; set; }
    }
}
