/*
 * Holds a reply: a status plus per-item entries, each with an optional id, a code, a position and
 * a message.
 */
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class Result
    {
        public Status status { get; set; }

        public Data[] data { get; set; }


        public class Data
        {
            public long? id { get; set; }

            public long code { get; set; }

            public int postion { get; set; }

            public string message { get; set; }
        }
    }
}
