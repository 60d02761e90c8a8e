/*
 * Holds one failure entry of a service reply, an error code plus the failed instruction's content
 * and position, with Index extracting the sequence number from position and ToString formatting
 * every field for logs.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QuaveNor.Sogou
{
    [Serializable]
    public class ResFailure
    {
        /// <summary>
        /// 该指令对应的错误码
        /// </summary>
        public long Code { get; set; }
        /// <summary>
        /// 当指令执行出错的时候，可能会返回一些额外的内容，目前只包含error
        /// </summary>
        public string fleave { get; set; }
        /// <summary>
        /// 该指令对应的错误码对应的位置（序号）
        /// </summary>
        public string position { get; set; }
        /// <summary>
        /// 该指令对应的错误指令
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 序列位置
        /// </summary>
        public int Index
        {
            get
            {
                // position is expected as two digit runs joined by a dot, and the number after the
                // dot is used: "3.17" gives 17. Regex.Match throws if position is null.
                var m = Regex.Match(this.position, @"^\d+\.(?<pos>\d+)$");
                if (m != null)
                {
                    int p = -1;
                    if (int.TryParse(m.Groups["pos"].Value, out p))
                    {
                        return p;
                    }
                    else
                    {
                        // A position that does not match, such as "17", or whose number is too big
                        // for int, such as "1.99999999999", ends here: it is logged together with
                        // the pattern and -1 is returned.
                        global::Logging.AppLogger.Log.Error("错误关键词序号解析失败：position:" + position + "\r\ncontent:" + content + @"^\d+\.(?<pos>\d+)$");
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }
        public override string ToString()
        {
            // Writes code, fleave, content and position in that order, each on its own CRLF-ended
            // line; Index is left out.
            StringBuilder sb = new StringBuilder();
            sb.Append("code:");
            sb.Append(this.Code).Append("\r\n");

            sb.Append("fleave:");
            sb.Append(this.fleave).Append("\r\n");

            sb.Append("content:");
            sb.Append(this.content).Append("\r\n");

            sb.Append("position:");
            sb.Append(this.position).Append("\r\n");
            return sb.ToString();
        }
    }
}
