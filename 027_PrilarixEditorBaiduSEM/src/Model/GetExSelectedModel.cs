using System.Collections.Generic;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The grid selection that a batch operation works on, as the Baidu editor's Bll and screens
    /// pass it; the same shape as the Sogou editor's Prilarix.Editor.SogouSEM.Model.GetExSelectedModel.
    /// </summary>
    public class GetExSelectedModel
    {
        public List<SearchIndex> mIndexs { get; set; }

        /// <summary>
        /// 选中的
        /// </summary>
        public List<SelectedIndex<long>> GetSelected { get; set; }
        public List<AccItem> Accs { get; set; }

        /// <summary>
        /// 账户ID -> 选中的ID
        /// </summary>
        public Dictionary<long, List<long>> GetDic { get; set; }
        public ExGridDataCondition Condition { get; set; }

        /// <summary>
        /// 是否是不包括选中的
        /// </summary>
        public bool IsExceptSelected { get; set; } = false;

        /// <summary>
        /// 是否是账户下全部
        /// </summary>
        public bool IsAcccountSelected { get; set; } = false;
    }
}
