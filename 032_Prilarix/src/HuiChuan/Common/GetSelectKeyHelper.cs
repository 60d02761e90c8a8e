using System.Collections.Generic;
using Prilarix.Data.V3;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// The grid selection of a batch operation turned into a where condition, as the HuiChuan Bll
    /// calls it. The HuiChuan Bll takes the Sogou editor's GetExSelectedModel; the condition is
    /// built as the Sogou and Baidu editors' BTag.GetExWhere builds it from the same model.
    /// </summary>
    public static partial class GetSelectKeyHelper
    {
        /// <summary>
        /// The selected ids of the account on the column (with the account's search filter too
        /// when the selection is "all except"), or the account's search filter alone.
        /// </summary>
        public static WhereBuilder GetExWhere(long acc, SqlColumn sqlColumn, GetExSelectedModel list)
        {
            SearchIndex dataIndex = new SearchIndex();
            WhereBuilder where = new WhereBuilder();
            if (list != null && list.mIndexs != null)
            {
                dataIndex = list.mIndexs.Find(ty => ty.Index.ID == acc);
            }
            if (list != null && list.GetDic.Count > 0)
            {
                List<long> ids = null;
                list.GetDic.TryGetValue(acc, out ids);
                where = sqlColumn.Column == (ids ?? new List<long>()).ToArray();
                if (list.IsExceptSelected)
                {
                    where.And(dataIndex.Where);
                }
            }
            else
            {
                where = dataIndex.Where;
            }
            return where;
        }
    }
}
