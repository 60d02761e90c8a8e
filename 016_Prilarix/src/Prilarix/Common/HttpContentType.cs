namespace Prilarix.Common
{
    /// <summary>
    /// Content-Type values SimpleHttpClient sets for each body type.
    /// </summary>
    public static class HttpContentType
    {
        public const string MultipartFormData = "multipart/form-data";
        public const string FormUrlEncoded = "application/x-www-form-urlencoded";
        public const string Json = "application/json";
        public const string Text = "text/plain";
        public const string JavaScript = "application/javascript";
        public const string Html = "text/html";
        public const string Xml = "application/xml";
    }
}
