// The group grid's refresh, command and search indexes, moved word for word out of GroupControl.Hotkeys.cs (which
// stays out), its log calls pointed at the client's log (LogHelper.Log) in place of a Client.AppConfig
// that no part holds.
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using Bll = Prilarix.Editor.BaiduSEM.Bll;

    public partial class GroupControl : MainControlContent
    {
        public override void RefreshData()
        {
            JwDataGrid_Group.ToRefreshData();
        }

        Prilarix.Data.V3.Command CreateCommand()
        {
            try
            {
                // Inner joins drop any group that lacks a plan, a plan editor row, an account or a
                // group editor row. The left join keeps groups that have no conversion report
                // statistics, whose report columns then come back empty.
                Prilarix.Data.V3.Command cmd = Prilarix.Data.V3.Sem.GroupList.Select(Bll.BGroup.DisplayColumn.Values.ToArray());
                cmd.InnerJoin(Sem.PlanList, Sem.PlanEditor, new Prilarix.Data.V3.ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                cmd.InnerJoin(Sem.PlanList, Sem.Account, new Prilarix.Data.V3.ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
                cmd.InnerJoin(Sem.GroupList, Sem.PlanList, new Prilarix.Data.V3.ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
                cmd.InnerJoin(Sem.GroupList, Sem.GroupEditor, new Prilarix.Data.V3.ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
                cmd.LeftJoin(Sem.GroupList, Sem.GroupReportConvertStatis, new Prilarix.Data.V3.ColumnPair(Sem.GroupList.GroupId, Sem.GroupReportConvertStatis.GroupId));
                return cmd;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("CreateCommand", ex);
                // Returns null on failure, so callers must handle a missing command.
                return null;
            }
        }
        /// <summary>
        /// Builds one search index per selected tree item, so rows come from each selected
        /// account's table.
        /// </summary>
        Prilarix.Data.V3.SearchIndex[] GetSearchIndexs(ExGridDataCondition ExGridDataCondition)
        {
            try
            {
                // Stores the latest grid condition in a field for later use.
                _SearchGridDataCondition = ExGridDataCondition;
                List<Prilarix.Data.V3.SearchIndex> searchIndexList = new List<Prilarix.Data.V3.SearchIndex>();
               
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    Prilarix.Data.V3.SearchIndex searchIndex = new Prilarix.Data.V3.SearchIndex();
                    // The table index is chosen by platform and account id of the tree item.
                    searchIndex.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);                 
                    if (_SearchGridDataCondition != null && _SearchGridDataCondition.Where != null)
                    {
                        // The grid filter is copied because the And below would otherwise change
                        // the grid's own condition, and every later tree item would pile its
                        // restriction onto the same builder.
                        searchIndex.Where = _SearchGridDataCondition.Where.Copy();
                    }
                    Prilarix.Data.V3.WhereBuilder whereBuilder = null;   
                    // Group ids and plan ids are ORed: a group matches if its own id is listed or
                    // its plan is listed. For example, Ids {5} and PlanIds {9} match group 5 and
                    // every group under plan 9.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        whereBuilder = (Prilarix.Data.V3.WhereBuilder)(Sem.GroupList.GroupId == item.Ids.ToArray());
                    }
                    if (item.PlanIds != null && item.PlanIds.Count > 0)
                    {
                        if (whereBuilder == null)
                        {
                            whereBuilder = (Prilarix.Data.V3.WhereBuilder)(Sem.GroupList.PlanId == item.PlanIds.ToArray());
                        }
                        else
                        {
                            whereBuilder.Or(Sem.GroupList.PlanId == item.PlanIds.ToArray());
                        }
                    }
                    // The tree selection is ANDed onto the grid filter, so both must hold.
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = whereBuilder;
                    }
                    else
                    {
                        searchIndex.Where.And(whereBuilder);
                    }
                    searchIndexList.Add(searchIndex);
                    // Report statistics are set up for every index that is queried.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.Sem.GroupReportConvertStatis, searchIndex.Index);
                }
                if (ExGridDataCondition != null)
                {
                    GridHelper.Sort = ExGridDataCondition.Sort;
                    #region 调整排序

                    // Sorting by a group ratio also sorts by the plan's ratio in the same
                    // direction as a second key. Items[1] assumes AddValue appends right after the
                    // single existing sort item.
                    if (ExGridDataCondition.Sort.Items != null && ExGridDataCondition.Sort.Items.Count() > 0 && ExGridDataCondition.Sort.Items[0].SqlColumn.Name.Equals(Sem.GroupEditor.PcPriceRatio.Name))
                    {
                        GridHelper.Sort.AddValue(Sem.PlanEditor.PcPriceRatio);
                        GridHelper.Sort.Items[1].Sort = ExGridDataCondition.Sort.Items[0].Sort;
                    }

                    if (ExGridDataCondition.Sort.Items != null && ExGridDataCondition.Sort.Items.Count() > 0 && ExGridDataCondition.Sort.Items[0].SqlColumn.Name.Equals(Sem.GroupEditor.PriceRatio.Name))
                    {
                        GridHelper.Sort.AddValue(Sem.PlanEditor.PriceRatio);
                        GridHelper.Sort.Items[1].Sort = ExGridDataCondition.Sort.Items[0].Sort;
                    }

                    #endregion
                }
                return searchIndexList.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("createCommand", ex);
                // Returns null on failure instead of a partial list.
                return null;
            }
        }
    }
}
