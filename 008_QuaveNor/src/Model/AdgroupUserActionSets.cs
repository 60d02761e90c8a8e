using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 人群定向内设置的用户行为类型对应的行为分类及行为详情
    /// </summary>
    public class AdgroupUserActionSets
    {
        /// <summary>
        /// 用户行为类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 与人群定向广告主品牌行为兴趣包-行为分类、用户行为应用-应用类型（允许有多个重复的ID）、自定义人群包id（长度限制为24）相对应。
        /// </summary>
        public long Id { get; set; }
    }
}
