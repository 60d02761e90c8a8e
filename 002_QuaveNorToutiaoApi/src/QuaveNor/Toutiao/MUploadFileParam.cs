namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Holds a multipart boundary string and the upload bytes, both taken as given with no checks.
    /// </summary>
    public class MUploadFileParam
    {
        /// <summary>
        /// The content type of a multipart upload; the boundary of the parts follows it.
        /// </summary>
        public const string CONTENT_TYPE = "multipart/form-data; boundary=";

        public MUploadFileParam(string boundary, byte[] data) 
        {
            this.boundary = boundary;
            this.data = data;
        }
        
        public string boundary { get; set; }

        public byte[] data { get; set; }
    }
}
