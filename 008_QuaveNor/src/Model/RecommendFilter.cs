/*
 * Holds the options for a targeting-package recommendation as plain settable properties; each one
 * reads and writes its private field directly, with no validation, defaults or checks between
 * Seeds and Excludes, so any combination, nulls included, is accepted.
 */
using QuaveNor.Lanmenia;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定向包推荐
    /// </summary>
    public class RecommendFilter
    {
        /// <summary>
        /// Nullable, so null marks the limit as unset; zero or negative values are stored
        /// unchanged.
        /// </summary>
        private long? maxNum;
        /// <summary>
        /// 返回的定向包数量限制。
        /// </summary>
        public long? MaxNum { get => maxNum; set => maxNum = value; }

        private string[] excludes;
        /// <summary>
        /// 已推荐过的定向包，传入系统id，将不再对这些定向包进行推荐。
        /// </summary>
        public string[] Excludes { get => excludes; set => excludes = value; }

        private string[] seeds;
        /// <summary>
        /// 对这些定向包进行推荐，传入系统id。
        /// </summary>
        public string[] Seeds { get => seeds; set => seeds = value; }

        private ERecType? type;
        /// <summary>
        /// 定向包推荐类型
        /// </summary>
        public ERecType? Type { get => type; set => type = value; }
    }
}
