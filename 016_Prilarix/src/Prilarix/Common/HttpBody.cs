using System.Collections.Generic;

namespace Prilarix.Common
{
    /// <summary>
    /// Body of a SimpleHttpClient request; Type tells WriteRequestBody which subclass it is.
    /// </summary>
    public abstract class HttpBody
    {
        public abstract HttpBodyType Type { get; }

        /// <summary> multipart/form-data: Form holds the fields, File the field name and file path. </summary>
        public class FormData : HttpBody
        {
            public override HttpBodyType Type => HttpBodyType.FormData;
            public Dictionary<string, string> Form { get; set; }
            public Dictionary<string, string> File { get; set; }
        }

        public class FormUrlEncoded : HttpBody
        {
            public override HttpBodyType Type => HttpBodyType.FormUrlEncoded;
            public Dictionary<string, string> Form { get; set; }
        }

        public abstract class RawBody : HttpBody
        {
            public string Raw { get; set; }
        }

        public class Json : RawBody
        {
            public override HttpBodyType Type => HttpBodyType.Json;
        }

        public class Text : RawBody
        {
            public override HttpBodyType Type => HttpBodyType.Text;
        }

        public class JavaScript : RawBody
        {
            public override HttpBodyType Type => HttpBodyType.JavaScript;
        }

        public class Html : RawBody
        {
            public override HttpBodyType Type => HttpBodyType.Html;
        }

        public class Xml : RawBody
        {
            public override HttpBodyType Type => HttpBodyType.Xml;
        }
    }
}
