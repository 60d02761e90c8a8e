/*
 * Builds the keyword grid's duplicate-keyword filter and handles several grid and menu actions of
 * the keyword editing control. GetRpeatSearchWhere turns a DelRepeatKeywordSetting into a
 * WhereBuilder by nesting grouped count subqueries over the keyword editor table. It picks the
 * query shape by target type (keyword, plan or group) and by IsSameMode, and each built branch
 * leaves out rows whose Tag equals the Repeat cache tag. ResetColumn and AdvSearchTemplate_Click
 * change the grid's columns or filter and then refresh it. The menu handlers only send
 * click-tracking events, and the delete-repeat callback queues RefreshDataAfterDeleteRepeat on the
 * dispatcher.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.ExControl;
    using QuaveNor;
    using LogHelper = Prilarix.Editor.BaiduSEM.Client.LogHelper;
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// 获取去重条件
        /// </summary>
        /// <param name="conditions">去重复条件</param>
        /// <returns>过滤条件</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WhereBuilder GetRpeatSearchWhere(DelRepeatKeywordSetting conditions)
        {
            // Any failure while the query is built is logged and returned as null, so callers must
            // check for null as well as for an empty builder.
            try
            {
                WhereBuilder whereBuilder = new WhereBuilder();
                // A null setting gives an empty WhereBuilder, which means no filter rather than an
                // error.
                if (conditions == null)
                {
                    return whereBuilder;                    
                }                
                
                // Target types not listed below fall to default and also return the empty builder.
                switch (conditions.TargetType)
                {
                    case EMaterialType.Keyword:
                        //->Repeat
                        if (!conditions.IsSameMode)
                        {                           
                            // The inner query groups all editor rows by Repeat and counts each
                            // group; for example, three rows that share one Repeat value give a
                            // count of 3.
                            var selectCmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.Keyword, Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.Tag, Sem.KeywordEditor.Repeat.COUNT().As(RepeatCountAlias));
                            selectCmd.Group = new GroupBy(Sem.KeywordEditor.Repeat);

                            // Wrapping the grouped query as a derived table lets the outer select
                            // filter on the aliased count, which the grouped query's own WHERE
                            // cannot use.
                            Table tableByAlls = selectCmd.AsTable(RepeatCountTableAlias);
                            
                            var selectCmd2 = tableByAlls.Select(tableByAlls[Sem.KeywordEditor.Repeat.Name]);
                            // Keeps only Repeat values that occur more than once, so a value seen
                            // in one row (count 1) is dropped.
                            selectCmd2.WhereBuilder = tableByAlls[RepeatCountColumnName] > 1;
                                                        
                            // The result is Repeat IN (repeated values), so it matches every
                            // member of a duplicate group, including the first copy.
                            whereBuilder = Sem.KeywordEditor.Repeat == selectCmd2;
                            // Rows already tagged as Repeat are left out so they are not listed
                            // again.
                            whereBuilder.And(Sem.KeywordEditor.Tag != (int)ECacheCmdTagType.Repeat);
                        }                        
                        else //->KeywordMode Repeat
                        {
                            // Same-mode first pass: it finds the Repeat values that occur more
                            // than once, exactly as in the branch above.
                            var selectCmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.Keyword, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.Tag, Sem.KeywordEditor.Repeat.COUNT().As(RepeatCountAlias));
                            selectCmd.Group = new GroupBy(Sem.KeywordEditor.Repeat);

                            Table tableByAlls = selectCmd.AsTable(RepeatCountTableAlias);

                            var selectCmd2 = tableByAlls.Select(tableByAlls[Sem.KeywordEditor.Repeat.Name]);
                            selectCmd2.WhereBuilder = tableByAlls[RepeatCountColumnName] > 1;

                            // This condition is only an intermediate step; it becomes the WHERE of
                            // the next grouping and is replaced at the end.
                            whereBuilder = Sem.KeywordEditor.Repeat == selectCmd2;
                            //->带条件的过滤
                            var selectCmd3 = Sem.KeywordEditor.Select(Sem.KeywordEditor.Repeat, Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.MatchType, Sem.KeywordEditor.KeywordId.COUNT().As(KeywordCountAlias));
                            // Limiting the second grouping to Repeat values that are already
                            // duplicated keeps it from counting every row in the table.
                            selectCmd3.WhereBuilder = whereBuilder;
                            // Splits each duplicated Repeat value by MatchType; for example, two
                            // rows with MatchType 1 and one row with MatchType 2 give counts 2 and
                            // 1, and only the pair with count 2 passes the next filter.
                            selectCmd3.Group = new GroupBy(Sem.KeywordEditor.Repeat, Sem.KeywordEditor.MatchType);
                            
                            Table tableByAll20 = selectCmd3.AsTable(KeywordCountTableAlias);
                            Command cmd5 = tableByAll20.Select(tableByAll20[KeywordCountAlias], tableByAll20[MatchTypeColumnName], tableByAll20[RepeatColumnName]);
                            cmd5.WhereBuilder = tableByAll20[KeywordCountAlias] > 1;

                            // The surviving (Repeat, MatchType) pairs are wrapped twice more as
                            // derived tables so they can be joined by their aliased column names.
                            Table tableByAlls2 = cmd5.AsTable(DuplicateTableAlias);
                            var columns = tableByAlls2.Select();
                            Table tableByAlls3 = columns.AsTable(DuplicateJoinTableAlias);

                            var selectCmd6 = Sem.KeywordEditor.Select(Sem.KeywordEditor.KeywordId);
                            // Joining the editor table to those pairs on both Repeat and MatchType
                            // picks out every KeywordId that belongs to a duplicated pair.
                            selectCmd6.InnerJoin(tableByAlls3, new ColumnPair(tableByAlls3[JoinRepeatColumnName], Sem.KeywordEditor.Repeat), new ColumnPair(tableByAlls3[JoinMatchTypeColumnName], Sem.KeywordEditor.MatchType));
                            
                            // The final filter is KeywordId IN that list. It replaces the
                            // intermediate Repeat condition rather than adding to it.
                            whereBuilder = Sem.KeywordEditor.KeywordId == selectCmd6;                                                                    
                            whereBuilder.And(Sem.KeywordEditor.Tag != (int)ECacheCmdTagType.Repeat);
                        }
                        break;

                    // Plan target: counts are taken per plan, so the same Repeat value in two
                    // different plans does not count as a duplicate.
                    case EMaterialType.Plan:
                        //->Repeat
                        if (conditions.IsSameMode)
                        {                            
                            // Groups by PlanId from the keyword list together with Repeat and
                            // MatchType from the editor, and counts each triple.
                            var selectCmd = Sem.KeywordList.Select(Sem.KeywordList.PlanId, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.MatchType, Sem.KeywordEditor.Repeat.COUNT().As(PlanRepeatCountAlias));
                            selectCmd.Group = new GroupBy(Sem.KeywordList.PlanId, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.MatchType);                            

                            Table tableByAll = selectCmd.AsTable(PlanRepeatCountTableAlias);
                            var selectCmd2 = tableByAll.Select();
                            // Keeps only the triples that occur more than once within a plan.
                            selectCmd2.WhereBuilder = tableByAll[PlanRepeatCountAlias] > 1;                            

                            Table tableByAll2 = selectCmd2.AsTable(PlanDuplicateTableAlias);
                            var selectCmd3 = tableByAll2.Select();

                            // The join source is built from the filtered counts in selectCmd2
                            // under its own alias.
                            Table tableByAlls = selectCmd2.AsTable(PlanDuplicateJoinTableAlias);

                            var cmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.KeywordId);
                            // These inner joins bring in PlanId through the keyword list. A
                            // keyword with no matching list, group or plan row is dropped.
                            cmd.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
                            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId));
                            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.KeywordList.PlanId, Sem.PlanList.PlanId));
                            // Joining on plan, Repeat and MatchType together keeps only keywords
                            // whose whole triple was counted more than once.
                            cmd.InnerJoin(tableByAlls, new ColumnPair(tableByAlls[PlanIdColumnName], Sem.KeywordList.PlanId), new ColumnPair(tableByAlls[RepeatColumnName], Sem.KeywordEditor.Repeat), new ColumnPair(tableByAlls[PlanMatchTypeColumnName], Sem.KeywordEditor.MatchType));
                            whereBuilder = Sem.KeywordEditor.KeywordId == cmd;

                            whereBuilder.And(Sem.KeywordEditor.Tag != (int)ECacheCmdTagType.Repeat);
                        }
                        else //->PlanMode
                        {
                            // Without same mode, MatchType is left out, so keywords with the same
                            // Repeat value in one plan are duplicates whatever their match type.
                            var selectCmd = Sem.KeywordList.Select(Sem.KeywordList.PlanId, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.Repeat.COUNT().As(PlanRepeatCountAlias));
                            selectCmd.Group = new GroupBy(Sem.KeywordList.PlanId, Sem.KeywordEditor.Repeat);                            

                            Table tableByAll = selectCmd.AsTable(PlanRepeatCountTableAlias);
                            var selectCmd2 = tableByAll.Select();
                            selectCmd2.WhereBuilder = tableByAll[PlanRepeatCountAlias] > 1;

                            Table tableByAll2 = selectCmd2.AsTable(PlanDuplicateTableAlias);
                            var selectCmd3 = tableByAll2.Select();

                            Table tableByAlls = selectCmd2.AsTable(PlanDuplicateJoinTableAlias);

                            var cmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.KeywordId);
                            cmd.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
                            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId));
                            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.KeywordList.PlanId, Sem.PlanList.PlanId));
                            // The join uses plan and Repeat only, which matches the two-column
                            // grouping above.
                            cmd.InnerJoin(tableByAlls, new ColumnPair(tableByAlls[PlanIdColumnName], Sem.KeywordList.PlanId), new ColumnPair(tableByAlls[RepeatColumnName], Sem.KeywordEditor.Repeat));
                            whereBuilder = Sem.KeywordEditor.KeywordId == cmd;

                            whereBuilder.And(Sem.KeywordEditor.Tag != (int)ECacheCmdTagType.Repeat);
                        }
                        break;

                    // Group target: duplicates are scoped to one keyword group and also use
                    // RepeatTag.
                    case EMaterialType.Group:
                        //->RepeatTag
                        if (conditions.IsSameMode)
                        {                          
                            // First pass: the Repeat values that occur more than once anywhere in
                            // the editor table.
                            var selectCmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.Keyword, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.Tag, Sem.KeywordEditor.Repeat.COUNT().As(RepeatCountAlias));
                            selectCmd.Group = new GroupBy(Sem.KeywordEditor.Repeat);

                            Table tableByAll = selectCmd.AsTable(RepeatCountTableAlias);
                            var selectCmd1 = tableByAll.Select(tableByAll[Sem.KeywordEditor.Repeat.Name]);
                            selectCmd1.WhereBuilder = tableByAll[RepeatCountColumnName] > 1;

                            whereBuilder = Sem.KeywordEditor.Repeat == selectCmd1;
                            //->带条件的过滤
                            var selectCmd2 = Sem.KeywordEditor.Select(Sem.KeywordEditor.Repeat, Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.MatchType, Sem.KeywordList.GroupId, Sem.KeywordEditor.RepeatTag, Sem.KeywordEditor.KeywordId.COUNT().As(KeywordCountAlias));
                            // The join to the keyword list supplies GroupId, which the editor
                            // table does not carry here.
                            selectCmd2.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.KeywordList.KeywordId));

                            selectCmd2.WhereBuilder = Sem.KeywordEditor.Repeat == selectCmd1;

                            // Counts keywords per (Repeat, MatchType, RepeatTag, GroupId); only
                            // combinations with a count above 1 within one group survive the next
                            // filter.
                            selectCmd2.Group = new GroupBy(Sem.KeywordEditor.Repeat, Sem.KeywordEditor.MatchType, Sem.KeywordEditor.RepeatTag, Sem.KeywordList.GroupId);

                            Table tableByAll3 = selectCmd2.AsTable(KeywordCountTableAlias);
                            var selectCmd3 = tableByAll3.Select(tableByAll3[KeywordCountAlias], tableByAll3[MatchTypeColumnName], tableByAll3[RepeatColumnName], tableByAll3[RepeatTagColumnName], tableByAll3[GroupIdColumnName]);
                            selectCmd3.WhereBuilder = tableByAll3[KeywordCountAlias] > 1;

                            Table tableByAll2 = selectCmd3.AsTable(DuplicateTableAlias);
                            var selectCmd4 = tableByAll2.Select();

                            Table tableByAll4 = selectCmd4.AsTable(DuplicateJoinTableAlias);

                            var cmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.KeywordId);
                            cmd.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
                            // The join matches on all four grouped columns, so a keyword is kept
                            // only when its exact combination was duplicated inside its own group.
                            cmd.InnerJoin(tableByAll4, new ColumnPair(tableByAll4[JoinRepeatColumnName], Sem.KeywordEditor.Repeat), new ColumnPair(tableByAll4[JoinMatchTypeColumnName], Sem.KeywordEditor.MatchType), new ColumnPair(tableByAll4[RepeatTagColumnName], Sem.KeywordEditor.RepeatTag), new ColumnPair(tableByAll4[GroupIdColumnName], Sem.KeywordList.GroupId));
                            whereBuilder = Sem.KeywordEditor.KeywordId == cmd;

                            whereBuilder.And(Sem.KeywordEditor.Tag != (int)ECacheCmdTagType.Repeat);
                            // Also requires a RepeatTag that is neither the Normal tag nor null.
                            // The single & joins both tests into one condition before it is added
                            // with And.
                            whereBuilder.And(Sem.KeywordEditor.RepeatTag != (int)ECacheCmdTagType.Normal & Sem.KeywordEditor.RepeatTag != new Value(null));
                        }
                        else
                        {
                            // Without same mode, duplicates are counted by Repeat alone across the
                            // whole table. Only the RepeatTag test below narrows the result
                            // further.
                            var selectCmd = Sem.KeywordEditor.Select(Sem.KeywordEditor.Keyword, Sem.GroupEditor.GroupId, Sem.KeywordEditor.Repeat, Sem.KeywordEditor.Tag, Sem.KeywordEditor.Repeat.COUNT().As(RepeatCountAlias));
                            selectCmd.Group = new GroupBy(Sem.KeywordEditor.Repeat);

                            Table tableByAlls = selectCmd.AsTable(RepeatCountTableAlias);

                            var selectCmd2 = tableByAlls.Select(tableByAlls[Sem.KeywordEditor.Repeat.Name]);
                            selectCmd2.WhereBuilder = tableByAlls[RepeatCountColumnName] > 1;

                            whereBuilder = Sem.KeywordEditor.Repeat == selectCmd2;
                            whereBuilder.And(Sem.KeywordEditor.Tag != (int)ECacheCmdTagType.Repeat);
                            // Same RepeatTag rule as the same-mode branch: untagged rows and rows
                            // tagged Normal are left out.
                            whereBuilder.And(Sem.KeywordEditor.RepeatTag != (int)ECacheCmdTagType.Normal & Sem.KeywordEditor.RepeatTag != new Value(null));
                        }
                        break;
                    default:
                        break;
                }
                return whereBuilder;
            }
            catch (Exception ex)
            {
                // Errors are logged under the method name, and the null return reaches the caller.
                LogHelper.Logger.Error("GetRpeatSearchWhere", ex);
                return null;
            }            
        }

        /// <summary>
        /// Rebuilds the keyword grid's columns and reloads its data with the new layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ResetColumn()
        {
            try
            {                
                //设置列和排序列
                int summaryColumnCount;
                // CreateColumns also returns, through the out parameter, how many summary columns
                // it built; the grid takes that count as a nullable value.
                List<ExGridDataColumn> columns = CreateColumns(out summaryColumnCount);
                // The grid is reset against _keywordSearchCache before the refresh below, so the
                // reloaded rows use the new columns.
                this.JwDataGrid_Keyword.ResetColumn(this._keywordSearchCache, columns, null, new int?(summaryColumnCount));
                this.JwDataGrid_Keyword.ToRefreshData();                                    
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ResetColumn", ex);
            }
        }

        /// <summary>
        /// 委托刷新数据的委托
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteRepeatKeywordJiaDialogProcess()
        {            
            // Queues RefreshDataAfterDeleteRepeat on the dispatcher at Normal priority instead of
            // running it inline, so the refresh happens after the current work finishes.
            InvokeHelper.BeginInvoke(new Action(RefreshDataAfterDeleteRepeat), null, true, DispatcherPriority.Normal);            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedKeyDictionary()
        {
            List<SearchKey> selectedKeys = this.JwDataGrid_Keyword.GetSelectedKeys();
            // The selected grid keys are handed to ToKeyDictionary, which turns the list into a
            // map from a long to a list of longs.
            return this.ToKeyDictionary(selectedKeys);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedSearchKeys()
        {
            return this.JwDataGrid_Keyword.GetSelectedKeys();
        }

        #region 目标选择
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainMenu_TargetOptions_Click(object sender)
        {
            // Only records a tracking click; no target selection happens in this handler.
            TrackingManager.ClickAsync(ETrackCode.Click, 2001000L, "TargetOptions", "模块点击");
        }
        #endregion

        #region 排序
        /// <summary>
        /// 点击排序
        /// </summary>
        /// <param name="sender">列的字段名</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainMenu_Sort_Click(object sender)
        {
            string columnName = string.Empty;            
            // A sender that is not a JwDataGridColumnSort is still tracked, with the label "Sort:"
            // and an empty column name.
            if (sender is JwDataGridColumnSort)
            {
                columnName = ((JwDataGridColumnSort)sender).ColumnSortName;
            }                        
            TrackingManager.ClickAsync(ETrackCode.Click, 2005000L, "Sort:" + columnName, "模块点击");
        }

        #endregion

        #region 统计
        /// <summary>
        /// 设置统计列
        /// </summary>
        /// <param name="sender">Object</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainMenu_Statistic_Click(object sender)
        {
            // Only column senders are tracked, under the label "Statistic:" followed by the column
            // name.
            if (sender is ExGridDataColumn)
            {                
                TrackingManager.ClickAsync(ETrackCode.Click, 2002000L, "Statistic:" + ((JwDataGridTemplateColumn)sender).ColumnName, "模块点击");
            }                
        }
        #endregion
        
        #region 窗体内的SaveData事件

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KeywordEdit_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 选择了一个高级搜索模板
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdvSearchTemplate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem = null;
                // The template item travels in the Tag of the clicked Border. Any other sender, or
                // a Tag of another type, makes the handler return silently.
                Border button = sender as Border;
                if (button != null)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                }
                if (templateItem == null)
                    return;
                WhereBuilder where = this.GetAdvSearchWhere(templateItem.Conditions);
                // If the template's conditions yield no clauses, the grid's current filter is left
                // as it is.
                if (where.WhereCount <= 0)
                    return;//条件不成功不过滤

                // The filter is registered as an advanced search under the template name, and
                // RefreshData then reloads the grid so the filter takes effect.
                this.JwDataGrid_Keyword.SetFilterCustomWhere(GridSearchType.AdvancedSearch, templateItem.TemplateName, where);                
                this.RefreshData();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the grid keeps its previous filter and
                // data.
                LogHelper.Logger.Error("AdvSearchTemplate_Click", ex);
            }
        }


        #endregion
    }
}
