using QuaveNor.Model;
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定时定向-行为类目
    /// </summary>
    public class ToolsInterestActionCategory
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string Num { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 子集
        /// </summary>
        public List<ToolsInterestActionCategory> Children { get; set; }
    }
}
