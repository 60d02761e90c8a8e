using QuaveNor.Ellanix;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 批量管理-复制相关操作
    /// </summary>
    public class CopyModel
    {
        /// <summary>
        /// 复制数量
        /// </summary>
        public int CopyNum { get; set; }

        /// <summary>
        /// 复制到的账户
        /// </summary>
        public List<long> AccountTarget { get; set; }

        /// <summary>
        /// true复制到工作账户，false复制到商家账户
        /// </summary>
        public bool CopyToBelong { get; set; }

        /// <summary>
        /// 需要复制的数据
        /// </summary>
        public List<SelectedIndex<long>> SelectTarget { get; set; }

        /// <summary>
        /// 组与计划对应字典
        /// </summary>
        public Dictionary<long, long> GroupPlanDic { get; set; }
    }
}
