/*
 * Models the header block of a server reply, holding operation counts, timing, quota figures, a
 * status code and the list of failures. failedIndexs turns each failure's position text into the
 * index it names, so callers can tell which submitted items failed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/*
 * * 头说明 
 */
namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 服务器返回的头封装 对应 百度的Header
    /// </summary>
    [Serializable]
    public class ResHeader
    {
        /// <summary>
        /// 对一个汉语句子的描述，来表达开放接口的处理结果。
        /// </summary>
        public string desc { get; set; }

        /// <summary>
        /// 请求失败的错误列表
        /// </summary>
        public ResFailure[] failures { get; set; }

        /// <summary>
        /// 	表示本次操作持有资源（客户账户、推广计划、推广单元）的总数。
        /// </summary>
        public int oprs { get; set; }

        /// <summary>
        /// 	作为oprs的子集，表示本次操作成功的资源总数。
        /// </summary>
        public int succ { get; set; }

        /// <summary>
        /// 表示本次操作消耗的时间，单位为毫秒。
        /// </summary>
        public int oprtime { get; set; }

        /// <summary>
        /// 表示当前账户的配额。
        /// </summary>
        public double quota { get; set; }

        /// <summary>
        /// 表示当前账户剩余的配额。
        /// </summary>
        public double rquota { get; set; }

        /// <summary>
        /// 0 表示成功，非0 表示失败。
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 失败的下标
        /// </summary>
        public List<int> failedIndexs
        {
            get
            {
                // A new list is built on every read; it is empty when failures is null.
                List<int> result = new List<int>();

                if (this.failures == null)
                {
                    return result;
                }

                for (int i = 0; i < this.failures.Length; i++)
                {
                    // Looks for "position[N]" anywhere in the position text, taking only the first
                    // match; for example "position[3]" yields 3.
                    Match m = Regex.Match(failures[i].position, "position\\[(?<num>\\d+)\\]");

                    if (m != null)
                    {
                        int num = -1;

                        // Without a match the group value is empty, so TryParse fails, num stays
                        // -1 and the failure is logged instead of added; indexes keep the order of
                        // failures and duplicates are kept.
                        if (!int.TryParse(m.Groups["num"].Value, out num))
                        {
                            num = -1;
                        }

                        if (num >= 0)
                        {
                            result.Add(num);
                        }
                        else
                        {
                            LogHelper.Log.Error(string.Format("解析position失败[{0}:{1}]", i, failures[i].ToString()));
                        }

                    }
                }

                return result;
            }
        }
    }
}
