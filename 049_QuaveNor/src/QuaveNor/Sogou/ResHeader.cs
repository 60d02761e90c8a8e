using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// Response header: overall description, per-operation failures, operation and success counts,
    /// quota figures and the status code.
    /// </summary>
    [Serializable]
    public class ResHeader
    {
        /// <summary>
        /// 状态描述信息。当指令全部失败的时候，desc描述会说明失败的原因，如果至少有一条指令成功，则desc为“ok”
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 请求参数的错误信息
        /// </summary>
        public ResFailure[] failures { get; set; }
        /// <summary>
        /// 指令总数
        /// </summary>
        public int OperationCount { get; set; }
        /// <summary>
        /// 指令成功总数
        /// </summary>
        public int SuccessCount { get; set; }
        /// <summary>
        /// 指令执行的时间,单位为毫秒
        /// </summary>
        public int oprtime { get; set; }
        /// <summary>
        /// 当日配额（单位：条数）
        /// </summary>
        public double quota { get; set; }
        /// <summary>
        /// 剩余配额（单位：条数）
        /// </summary>
        public double RemainingQuota { get; set; }
        /// <summary>
        /// 状态 
        /// 0：代表成功；0一下是共同异常
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// Collects the index part of every failure position, in the same order as the failures
        /// array. A position "0.3" contributes 3, and duplicates are kept.
        /// </summary>
        public List<int> failedIndexs
        {
            get
            {
                List<int> idxs = new List<int>();
                // A header with no failures gives an empty list, never null, so callers can
                // iterate it without a check.
                if (this.failures == null)
                {
                    return idxs;
                }
                for (int i = 0; i < this.failures.Length; i++)
                {
                    Match m = Regex.Match(this.failures[i].position, @"^\d+\.(?<pos>\d+)$");
                    if (m != null)
                    {
                        int p;
                        // If parsing fails (no match, or an index that overflows an int), the
                        // position is logged instead of being added.
                        if (int.TryParse(m.Groups["pos"].Value, out p) && p >= 0)
                        {
                            idxs.Add(p);
                        }
                        else
                        {
                            global::Logging.AppLogger.Log.Error(string.Format("错误关键词序号解析失败：error.failures[{0}]:{1}\r\nMatch:", i, failures[i].ToString()) + @"^\d+\.(?<pos>\d+)$");
                        }
                    }
                }
                return idxs;
            }
        }

    }
}
