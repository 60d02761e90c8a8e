/*
 * Holds the header part of a server response: the numeric status that the request code casts to
 * ResultStatus, the failure entries, and the count and quota figures. failedIndexs derives item
 * numbers from the failure descriptions each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Logging;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// 响应头
    /// </summary>
    [Serializable]
    public class ResHeader
    {
        public string Description { get; set; }
        /// <summary>
        /// 错误
        /// </summary>
        public ResFailure[] failures { get; set; }

        /// <summary>
        /// 操作数
        /// </summary>
        public int OperationCount { get; set; }
        /// <summary>
        /// 成功数
        /// </summary>
        public int SuccessCount { get; set; }
        /// <summary>
        /// 花费时间
        /// </summary>
        public int oprtime { get; set; }
        /// <summary>
        /// 消耗额度
        /// </summary>
        public double quota { get; set; }
        /// <summary>
        /// 消耗回算额度
        /// </summary>
        public double RemainingQuota { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 失败的编号列表
        /// </summary>
        public List<int> failedIndexs
        {
            get
            {

                // A new list is built on every read. A null failures array gives an empty list,
                // and descriptions that are empty or lack the pattern are skipped.
                List<int> indexs = new List<int>();
                if (failures == null)
                {
                    return indexs;
                }

                foreach (ResFailure rf in failures)
                {
                    if (!string.IsNullOrEmpty(rf.description))
                    {
                        // Takes the first digit run between 第 and 条, so a description containing
                        // 第12条 adds 12. Only the first match in each description is used.
                        var match = Regex.Match(rf.description, @"第(\d+)条");
                        if (match.Success)
                        {
                            int id = -1;
                            // A digit run too large for int fails TryParse, which leaves id at 0,
                            // so 0 is added for that entry.
                            int.TryParse(match.Groups[1].Value, out id);
                            if (id >= 0)
                            {
                                indexs.Add(id);
                            }
                            else
                            {
                                LogHolder.Log.Error(string.Format("Error description , return {0},{1}", rf.description, rf.ToString()));
                            }
                        }
                    }
                }


                return indexs;
            }
        }
    }
}
