/*
 * Holds a batch reply as a List of items, each with a numeric HTTP code, name/value header pairs
 * and a string body.
 */
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    public class batchAddResponse
    {
        public List<batch_Add_Response> list { get; set; }
    }

    public class batch_Add_Response
    {
        public long http_code { get; set; }
        public headers[] headers { get; set; }
        /// <summary>
        /// The body stays raw text, and any structure inside it is left for the caller to parse.
        /// </summary>
        public string body { get; set; }
    }

    public class headers
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
