/*
 * Response shape: a status, plus an array of per-item Data entries with a nullable id, code,
 * postion and message.
 */
namespace Prilarix.Editor.SogouSEM.Model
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
