/*
 * Models a service reply as a header, a status and a typed body. ResFailure holds an error record;
 * its pos property extracts a numeric position from parser error text in content, and its ToString
 * lays out all four fields for logging.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QuaveNor.Velsalix
{
    public class Result<T> where T : class, new()
    {
        public ResHeader header { get; set; }
        public ResultStatus status { get; set; }
        public T body { get; set; }
    }

    [Serializable]
    public class ResFailure
    {
        public long code { get; set; }
        public string fleave { get; set; }
        public string description { get; set; }
        public string content { get; set; }

        /// <summary>
        /// Returns -1 when content is null or empty, or when no position can be parsed. For
        /// example, content "Unexpected '42' at 'x'" yields 42.
        /// </summary>
        public int pos
        {
            get
            {
                if(string.IsNullOrEmpty(content))
                {
                    return -1;
                }
                Match m = Regex.Match(content, "Unexpected '(?<pos>[0-9]+)' at '.*'");
                if(m!=null)
                {
                    int p = -1;
                    // Regex.Match returns an empty match rather than null. So text without the
                    // pattern, or digits too large for an int such as "99999999999", fails
                    // TryParse and is logged as an error before -1 is returned.
                    if(int.TryParse(m.Groups["pos"].Value, out p))
                    {
                        return p;
                    }
                    else
                    {
                        Logging.LogHolder.Log.Error("错误JSON：" + ToString());
                        return -1;
                    }
                }
                return -1;
            }
        }


        public override string ToString()
        {
            // Fields appear in the order code, fleave, content, description. A null string appends
            // nothing, so the result looks like "[code=5] [fleave=] [content=x] [description=]".
            StringBuilder sb = new StringBuilder();
            sb.Append("[code=");
            sb.Append(this.code).Append("] ");
            sb.Append("[fleave=");
            sb.Append(this.fleave).Append("] ");
            sb.Append("[content=");
            sb.Append(this.content).Append("] ");
            sb.Append("[description=");
            sb.Append(this.description).Append("]");
            return sb.ToString();
        }
    }
}
