/*
 * Reads ad group data for one account from the database that DBKeyHelper.GetDBIndex picks for that
 * account. GetGroupEdits turns rows for a list of group ids into GroupEdit objects.
 * GetGroupsByName hands back an unread reader of id and landing type for one exact group name.
 * GetLandingTypeByPlanId fetches one landing type for a plan and answers null on non-positive ids,
 * on no value, or on an exception, which it logs. The methods keep no shared state and need no
 * call order.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;

namespace TouTiaoClient.Queries
{
    // The enums by name (QuaveNor.Toutiao's Group type would hide the Group table of Prilarix.Data.V3.TouTiao).
    using EBudgetType = QuaveNor.Toutiao.EBudgetType;
    using ECampaignType = QuaveNor.Toutiao.ECampaignType;
    using EGoodsType = QuaveNor.EGoodsType;
    using ELandingType = QuaveNor.ELandingType;
    using EMarketingPurpose = QuaveNor.Toutiao.EMarketingPurpose;
    using EOptStatus = QuaveNor.EOptStatus;
    using LogHelper = Prilarix.TouTiao.Client.LogHelper;
    using StringTable = Prilarix.TouTiao.StringTable;

    partial class TouTiaoDbQuery
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<GroupEdit> GetGroupEdits(long lAccountId, List<long> lGroupIds)
        {
            List<Prilarix.Data.V3.Value> lLongIds = new List<Prilarix.Data.V3.Value>();

            // A null or empty id list leaves the array empty, and that empty array is still given
            // to the filter below.
            if (lGroupIds != null && lGroupIds.Count > 0)
            {
                foreach (var lGroupId in lGroupIds)
                {
                    lLongIds.Add(lGroupId);
                }
            }

            var lWhere = new WhereBuilder();
            // Group.GroupId is compared against the whole id array, so one query serves every
            // requested group.
            lWhere.And(Group.GroupId == lLongIds.ToArray());

            List<GroupEdit> _lsList = new List<GroupEdit>();

            Prilarix.Data.V3.SqlColumn[] lColum = { Group.GroupId, GroupList.GroupName, Group.Pause, Group.BudgetMode, Group.Budget, Group.LandingType, Group.MarketingPurpose, Group.DeliveryRelatedNum, Group.CampaignType };
            var lCommand = Group.Select(lColum);
            lCommand.WhereBuilder = lWhere;
            // Rows are sorted on group id, so the result list follows that order rather than the
            // order of lGroupIds.
            lCommand.Sort = new Sort(Group.GroupId, false);

            var lDataReader = lCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(lAccountId));
            foreach (var item in lDataReader.Read())
            {
                var lGroupEdit = new GroupEdit
                {
                    AccountId = lAccountId,
                    GroupId = MyConvert.ToLong(item[Group.GroupId], 0)
                };

                lGroupEdit.GroupName = item[GroupList.GroupName].ToString();
                lGroupEdit.Budget = MyConvert.ToDouble(item[Group.Budget], 0);
                // Nullable.Value throws when the column converts to null, so every row needs a
                // BudgetMode; CampaignType below has the same requirement.
                lGroupEdit.BudgetMode = (EBudgetType)MyConvert.ToNullableInt(item[Group.BudgetMode]).Value;
                lGroupEdit.LandingType = (ELandingType?)MyConvert.ToNullableInt(item[Group.LandingType]);
                // Pause 0, or a value MyConvert cannot read (default 0), maps to Enable; any other
                // number, such as 1, maps to Disable.
                lGroupEdit.Pause = MyConvert.ToInt(item[Group.Pause], 0) == 0 ? EOptStatus.Enable : EOptStatus.Disable;
                lGroupEdit.MarketingPurpose = (EMarketingPurpose?)MyConvert.ToNullableInt(item[Group.MarketingPurpose]);
                lGroupEdit.CampaignType = (ECampaignType)MyConvert.ToNullableInt(item[Group.CampaignType]).Value;
                lGroupEdit.DeliveryRelatedNum = (EGoodsType?)MyConvert.ToNullableInt(item[Group.DeliveryRelatedNum]);

                _lsList.Add(lGroupEdit);
            }

            return _lsList;
        }

        #region GroupsByName

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetGroupsByName(long lAccountId, string lName)
        {
            WhereBuilder lWhereBuilder = new WhereBuilder();
            lWhereBuilder.And(GroupList.GroupName == lName);

            var _dbindex = DBKeyHelper.GetDBIndex(lAccountId);

            var lCommand = Group.Select(Group.GroupId, Group.LandingType);
            lCommand.WhereBuilder = lWhereBuilder;

            // The reader is returned without being read, so the caller consumes the rows.
            return lCommand.ExecuteDataReader(_dbindex);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int? GetLandingTypeByPlanId(long? lAccountId, long? lPlanId)
        {
            // Lifted comparisons with null are false, so a null id passes this check. A null
            // account id then throws at .Value inside the try, and that exception is logged and
            // turned into null.
            if (lAccountId <= 0 || lPlanId <= 0)
                return null;

            try
            {
                WhereBuilder lWhereBuilder = new WhereBuilder();
                lWhereBuilder.And(PlanList.PlanId == lPlanId);

                var lCommand = Group.Select(Group.LandingType);
                lCommand.WhereBuilder = lWhereBuilder;
                object obj = lCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(lAccountId.Value));

                if (obj != null)
                {
                    // A non-null scalar that cannot be converted comes back as 0, not null.
                    return MyConvert.ToInt(obj, 0);
                }
                else
                {
                    return null;
                }
                
            }
            catch(Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(107282), ex);
                return null;
            }
        }
    }
}
