using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Bll
{
    // Moved from BSEMIdea.InsertHelpers.cs (out on hidden names): the by-plan read AccountExport and HuiChuanAccountImport call. Mended:
    // Table<SEMIdeaEditor>/Table<IdeaList>.Field name the table singletons, which this file names plainly (as BKeyword.SelectByPlan).
    public partial class BSEMIdea
    {
        /// <summary>
        /// 按计划Id查询关键词
        /// </summary>
        /// <param name="aAccId">账户Id</param>
        /// <param name="aPlanID">计划Id</param>
        /// <param name="aColumn">查询列</param>
        /// <returns>查询结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByPlan(long aAccId, long aPlanID, params SqlColumn[] aColumn)
        {
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            // The filter is on the list table's plan id, so the list table is joined.
            Command dtCmd = BSEMIdeaEditor.GetJoinSelectCommand(new List<SqlColumn>(aColumn));
            dtCmd.WhereBuilder = IdeaList.PlanId == aPlanID;
            return dtCmd.ExecuteDataReader(_Index);
        }
    }
}
