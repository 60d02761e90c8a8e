/*
 * Holds the header of an answer from the Baidu API: a description, a status code, counts, timing,
 * quota values and a list of failures. Its one computed property turns the failures' position
 * strings into integer indexes of the failed query entries, and logs any position it cannot read.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using QuaveNor.Logging;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 返回的结果信息
    /// </summary>
    [Serializable]
    public class ResHeader
    {
        /// <summary>
        /// 返回的描述
        /// </summary>
        public string desc { get; set; }
        /// <summary>
        /// 操作失败的结果列表
        /// </summary>
        public ResFailure[] failures { get; set; }
        /// <summary>
        /// 操作数量
        /// </summary>
        public int OperationCount { get; set; }
        /// <summary>
        /// 操作成功数
        /// </summary>
        public int SuccessCount { get; set; }
        /// <summary>
        /// 操作耗时，单位毫秒
        /// </summary>
        public int oprtime { get; set; }
        /// <summary>
        /// 剩余额度
        /// </summary>
        public double quota { get; set; }
        /// <summary>
        /// 剩余配额
        /// </summary>
        public double RemainingQuota { get; set; }
        /// <summary>
        /// 操作状态 0:成功 1:人工部分成功 2:人工操作失败 3:系统操作失败 
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// The list is built anew on every read, so it reflects the current failures array. Null
        /// failures give an empty list rather than null, and the indexes keep the order of
        /// failures.
        /// </summary>
        public List<int> failedIndexs
        {
            get
            {
                var failedIndexList = new List<int>();
                if (this.failures == null)
                {
                    return failedIndexList;
                }

                for (int i = 0; i < this.failures.Length; i++)
                {
                    // A position such as "query[3]" yields 3. A position without that pattern
                    // leaves the index group empty, so TryParse fails and the index stays -1. That
                    // entry is then logged by its place in failures instead of being added.
                    var match = Regex.Match(this.failures[i].position, @"query\[(?<index>\d+)\]");
                    if (match != null)
                    {
                        int failedIndex = -1;
                        if (!int.TryParse(match.Groups["index"].Value, out failedIndex)) failedIndex = -1;
                        if (failedIndex >= 0)
                        {
                            failedIndexList.Add(failedIndex);
                        }
                        else
                        {
                            LogHolder.Log.Error(string.Format("[ResHeader].failedIndexs | 匹配操作失败的索引失败, index:{0}, failures[index]: {1}",
                              i, failures[i].ToString()
                            ));
                        }
                    }
                }

                return failedIndexList;
            }
        }


    }
}
