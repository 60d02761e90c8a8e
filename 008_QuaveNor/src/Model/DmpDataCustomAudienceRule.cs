using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 快速圈选定向人群
    /// </summary>
    public class DmpDataCustomAudienceRule
    {
        /// <summary>
        /// 广告主ID
        /// </summary>
        public Int64 AccountId { get; set; }

        /// <summary>
        /// 自定义标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 人群包名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 圈选对象
        /// </summary>
        public EProfileType ProfileType { get; set; }

        /// <summary>
        /// 规则
        /// </summary>
        public List<Profiles> Profiles { get; set; }

        /// <summary>
        /// 是否自动发布（0：否 1：是）
        /// </summary>
        public Int32? IsPublishAuto { get; set; }


    }
}
