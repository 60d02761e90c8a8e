using EAppPlatform = QuaveNor.Lanmenia.EAppPlatform;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 一站式相似人群拓展
    /// </summary>
    public class DmpDataCustomAudienceLookalike
    {
        /// <summary>
        /// 广告主id
        /// </summary>
        public Int64 AccountId { get; set; }

        /// <summary>
        /// 人群包id
        /// </summary>
        public Int64 CustomAudienceId { get; set; }

        /// <summary>
        /// 自定义标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 拓展名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 相似人群包规模
        /// </summary>
        public Int64 LookalikeNum { get; set; }

        /// <summary>
        /// 推荐平台
        /// </summary>
        public EPlatforms? Platform { get; set; }

        /// <summary>
        /// 是否包含种子人群 （0：不包含 1：包含）
        /// </summary>
        public Int32 IsContainSeed { get; set; }

        /// <summary>
        /// App推荐平台
        /// </summary>
        public List<EAppPlatform> AppPlatform { get; set; }
    }
}
