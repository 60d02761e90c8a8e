/*
 * Holds an error reply: a numeric code, fleave, a position text and a message. The pos property
 * pulls the number in square brackets out of position, and ToString writes the four fields in
 * brace form, which pos logs when that number cannot be read.
 */
using QuaveNor.Logging;
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace QuaveNor.Baidu {
    /// <summary>
    /// 错误返回值
    /// </summary>
    [Serializable]
    public class ResFailure {
        private long _code;
        private string _fleave;
        private string _position;
        private string _message;

        /// <summary>
        /// 错误码
        /// </summary>
        /// <value>The code.</value>
        public long code {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _code = value; }
        }

        /// <summary>
        /// Fleaves this instance.
        /// </summary>
        /// <value>The fleave.</value>
        public string fleave {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fleave; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fleave = value; }
        }

        /// <summary>
        /// 定位
        /// </summary>
        /// <value>The position.</value>
        public string position {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _position = value; }
        }

        /// <summary>
        /// 消息
        /// </summary>
        /// <value>The message.</value>
        public string message {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
        }

        /// <summary>
        /// 错误位置
        /// </summary>
        /// <value>The pos.</value>
        public int pos {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Finds the first place in position where letters, then up to three digits, are
                // followed by digits in square brackets; for "abc12[34]" the line group is "34"
                // and pos is 34, and "[5]" alone gives 5 since the letters may be absent.
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(position, @"((?<type>[a-zA-Z]*[0-9]{0,3})\[(?<line>[0-9]*)\])");
                if (match != null) {
                    var index = -1;
                    // When nothing matches, or the brackets are empty as in "x[]", the line group
                    // is empty, TryParse fails, the reply is logged as an error and -1 is
                    // returned.
                    if (int.TryParse(match.Groups["line"].Value, out index)) {
                        return index;
                    } else {
                        LogHolder.Log.Error("转换失败:" + this.ToString());
                    }
                    return -1;
                } else {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns the fully qualified type name of this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> containing a fully qualified type name.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            // String fields go in without quotes: code 5, fleave "a", message "m", position "p[1]"
            // give {"code":5,"fleave":a,"message":m,"position":p[1]}.
            StringBuilder str = new StringBuilder();
            str.Append("{");
            str.Append("\"code\":").Append(code).Append(",");
            str.Append("\"fleave\":");
            str.Append(fleave).Append(",");
            str.Append("\"message\":");
            str.Append(message).Append(",");
            str.Append("\"position\":");
            str.Append(position).Append("}");
            return str.ToString();
        }
    }
}
