// The batch-add lists ModuleBatchAdd and BatchAddManager take, which no file held, in 030's form
// (GetPlanNames/GetGroupNames/GetColumnNames) on 027's BatchColumnSource: the select tab's titles
// and columns from the Select_* sets, the add tab's from the Contain_* sets, in the same order.
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public partial class CommonDataSource
    {
        private static List<BatchColumnSourceModel> GetBatchSource(bool aSelect, ELocalMateriayType aType)
        {
            switch (aType)
            {
                case ELocalMateriayType.Plan: return aSelect ? BatchColumnSource.Select_Plan_Source : BatchColumnSource.Contain_Plan_Source;
                case ELocalMateriayType.Group: return aSelect ? BatchColumnSource.Select_Group_Source : BatchColumnSource.Contain_Group_Source;
                case ELocalMateriayType.Keyword: return aSelect ? BatchColumnSource.Select_Keyword_Source : BatchColumnSource.Contain_Keyword_Source;
                case ELocalMateriayType.Idea: return aSelect ? BatchColumnSource.Select_Idea_Source : BatchColumnSource.Contain_Idea_Source;
            }
            return new List<BatchColumnSourceModel>();
        }

        /// <summary>Column titles, the required ones marked, in the source's order.</summary>
        private static List<string> GetBatchTitles(List<BatchColumnSourceModel> aModels)
        {
            return aModels.Select(m => m.IsRequired ? m.Column.Title + "（必填）" : m.Column.Title).ToList();
        }

        /// <summary>The select tab's titles.</summary>
        public static List<string> GetAboutItemSource(ELocalMateriayType aType) => GetBatchTitles(GetBatchSource(true, aType));

        /// <summary>The add tab's titles.</summary>
        public static List<string> GetAboutFormatSource(ELocalMateriayType aType) => GetBatchTitles(GetBatchSource(false, aType));

        /// <summary>The log header of a batch add from the select tab.</summary>
        public static List<string> GetSelectConsitan(ELocalMateriayType aType) => GetAboutItemSource(aType);

        /// <summary>The log header of a batch add from the add tab.</summary>
        public static List<string> GetKotashu(ELocalMateriayType aType) => GetAboutFormatSource(aType);

        /// <summary>The columns of the chosen tab, in the order of its titles.</summary>
        public static List<SqlColumn> GetBatchAddEditColumns(EBatchEditSelectType aState, ELocalMateriayType aType)
        {
            switch (aState)
            {
                case EBatchEditSelectType.Select:
                    return GetBatchSource(true, aType).Select(m => m.Column).ToList();
                case EBatchEditSelectType.Contain:
                    return GetBatchSource(false, aType).Select(m => m.Column).ToList();
            }
            return new List<SqlColumn>();
        }
    }
}
