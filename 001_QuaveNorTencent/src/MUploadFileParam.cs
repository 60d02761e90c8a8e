using System;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// A prepared multipart body: the boundary and the bytes that ApiUtil.MyDoService posts as
    /// multipart/form-data when it is given one as its param.
    /// </summary>
    public class MUploadFileParam
    {
        public string boundary { get; set; }
        public Byte[] data { get; set; }
    }
}
