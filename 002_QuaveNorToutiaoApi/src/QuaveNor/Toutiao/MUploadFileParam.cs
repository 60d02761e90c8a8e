namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Holds a multipart boundary string and the upload bytes, both taken as given with no checks.
    /// </summary>
    public class MUploadFileParam
    {
        public MUploadFileParam(string boundary, byte[] data) 
        {
            this.boundary = boundary;
            this.data = data;
        }
        
        public string boundary { get; set; }

        public byte[] data { get; set; }
    }
}
