/*
 * Creates, reads, copies, deletes and edits senior Android detail ideas in an account's local
 * database, where changes are staged in the editor table with an editor tag and local status.
 * AddNew queues one pending insert for every parent/plan pair. When the plan is a campaign node,
 * it copies that plan objective's app fields into the new row. The delete, re-add and update entry
 * points split id lists into AppConfig.TaskCount chunks and run worker objects over them with
 * Parallel.ForEach, reading the totals from the worker once the loop ends. Each query first maps
 * the account id to a database index with DBKeyHelper.GetDBIndex.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using SemAndroidDetailSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorAndroidDetail
    {






        // Empty: the one column listed here (SEMSeniorAndroidDetail.Materialspackage) is a synced
        // column no table holds; only a platform download would fill it.
        private static SqlColumn[] ColumnArray = new SqlColumn[] {
        };

        /// <summary>
        /// Maps each key of aParent to a list of plan ids, and inserts one idea per (key, plan id)
        /// pair. Commands are queued in a shared list and flushed whenever the list grows past
        /// AppConfig.LargeTaskCount. Returns true only if the sum of IdeaAdd results equals the
        /// number of inserts attempted, so an empty aParent gives 0 == 0 and returns true. Any
        /// exception is logged and returns false, but batches already flushed stay written.
        /// </summary>
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                // Sums the values returned by BCommandHelper.IdeaAdd and is compared with
                // totalCount at the end.
                int SuccessCount = 0;
                // Keeps only the child columns allowed to sit next to inherited parent fields:
                // names without a certain prefix that are not one excluded name, plus four names
                // kept whatever their prefix.
                Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
                foreach (var item in aColumnDic)
                {
                    if (!item.Key.Column.Name.StartsWith(StringResources.StringLookup.GetMessage(134080)) && item.Key.Column.Name != StringResources.StringLookup.GetMessage(32088)
                        || item.Key.Column.Name == StringResources.StringLookup.GetMessage(6044)
                        || item.Key.Column.Name == StringResources.StringLookup.GetMessage(6664)
                        || item.Key.Column.Name == StringResources.StringLookup.GetMessage(6628)
                        || item.Key.Column.Name == StringResources.StringLookup.GetMessage(6646))
                    {
                        // Entries are added in aColumnDic's enumeration order, so dic holds no
                        // duplicate keys.
                        dic.Add(item.Key, item.Value);
                    }
                }
                //字段的正式发送状态
                string validStatus = Valid.SEMSeniorAndroidDetailValid.ValidColumns(aColumnDic, AccId);

                // One database index serves every query and flush in this call.
                var dbIndex = DBKeyHelper.GetDBIndex(AccId);
                int totalCount = 0;
                // Parameters are built once from all the child columns and reused for every parent
                // pair.
                ParameterArray UserData = BuildParameters(aColumnDic);
                var list = new List<Command>();
                foreach (var item in aParent.Keys)
                {
                    foreach (var value in aParent[item])
                    {
                        // A new local id is drawn per pair, so two plans under one key still get
                        // separate ideas.
                        long AddId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> aColumns_Temp = new List<Parameter>();
                        //检查父级的类型
                        var command = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
                        command.WhereBuilder = (HuiChuan.PlanEditor.PlanId == value & HuiChuan.PlanEditor.Type == 4);
                        // The parent counts as a campaign only when exactly one plan row has this
                        // id and the campaign node type (4, as .PasteByParent, .PlanSync and .EditWorkers test it).
                        bool parentTypeIsPlat = command.ExecuteCount(dbIndex) == 1;
                        ParameterArray parentUserData = null;

                        // Only a campaign parent supplies app fields; otherwise parentUserData
                        // stays null and the child columns are used unchanged.
                        if (parentTypeIsPlat)
                        {
                            // Select父级
                            var planEditorSelect = HuiChuan.PlanEditorObjective.Select();
                            planEditorSelect.WhereBuilder = HuiChuan.PlanEditorObjective.PlanId == value;
                            // Reads every objective column for the plan, then takes the first row
                            // with First(), which throws when no row exists. The outer catch then
                            // returns false.
                            var dataReader = planEditorSelect.ExecuteDataReader(dbIndex);
                            var parentPlanSEMSeniorAndroidDetail = dataReader.Read().First();
                            // Copies nine app fields from the objective row into the matching
                            // detail editor columns, for example AppKey to Appid and PackageKey to
                            // Channelid.
                            Dictionary<SqlColumn, object> parentSQLColumns = new Dictionary<SqlColumn, object>()
                            {
                                 { HuiChuan.SEMSeniorAndroidDetailEditor.Appid, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.AppKey] },
                                 { HuiChuan.SEMSeniorAndroidDetailEditor.Channelid, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.PackageKey] },
                                 { HuiChuan.SEMSeniorAndroidDetailEditor.Appname, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.AppName] },
                                 { HuiChuan.SEMSeniorAndroidDetailEditor.Apppic, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.AppLogo] },
                                 { HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.DownloadUrl] },
                                 { HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.VersionName] },
                                  { HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.Developer] },
                                   { HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.Privacy] },
                                    { HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission, parentPlanSEMSeniorAndroidDetail[HuiChuan.PlanEditorObjective.Permission] },
                               };
                            // Parameters are built before validColumns is extended, so the
                            // filtered child columns added below do not enter parentUserData.
                            parentUserData = BuildParameters(parentSQLColumns);
                            // validColumns points at the same dictionary as parentSQLColumns, not
                            // at a copy.
                            Dictionary<SqlColumn, object> validColumns = parentSQLColumns;
                            foreach (var dicItem in dic)
                            {
                                validColumns.Add(dicItem.Key, dicItem.Value);
                            }
                            // Re-validates the combined parent and child columns and overwrites
                            // validStatus. The variable is declared outside the loops, so later
                            // pairs start from this value.
                            validStatus = Valid.SEMSeniorAndroidDetailValid.ValidColumns(validColumns, AccId);
                        }

                        // For a campaign parent, the inherited app fields go first, followed by
                        // the child parameters that pass the same name filter used to build dic.
                        if (parentUserData != null)
                        {
                            foreach (var paramete in parentUserData.ToArray())
                            {
                                aColumns_Temp.Add(paramete);
                            }
                            foreach (var paramete in UserData.ToArray())
                            {
                                if (!paramete.Column.Name.StartsWith(StringResources.StringLookup.GetMessage(134080)) && paramete.Column.Name != StringResources.StringLookup.GetMessage(32088)
                                    || paramete.Column.Name == StringResources.StringLookup.GetMessage(6044)
                                    || paramete.Column.Name == StringResources.StringLookup.GetMessage(6664)
                                    || paramete.Column.Name == StringResources.StringLookup.GetMessage(6628)
                                    || paramete.Column.Name == StringResources.StringLookup.GetMessage(6646))
                                {
                                    aColumns_Temp.Add(paramete);
                                }
                            }
                        }
                        else // 否则添加子级的所有的
                        {
                            // For a non-campaign parent, every child parameter is used as given.
                            foreach (var paramete in UserData.ToArray())
                            {
                                aColumns_Temp.Add(paramete);
                            }
                        }

                        // 添加自带参数
                        if (aColumns_Temp != null && aColumns_Temp.Count > 0)
                        {

                            //装载物料id为素材库id (the app key column, read by name as BSEMSeniorAndroid.AddNew reads it)
                            var AlbumIdListPara = aColumns_Temp.Find(x => x.Column.Name == "app_key");

                            // Reads the first value of the app_key parameter; a missing parameter
                            // or an unparsable value gives 0.
                            long aLibId = AlbumIdListPara == null ? 0 : MyConvert.ToLong(AlbumIdListPara.Values[0], 0);

                            // A positive key links the idea to a material library entry serialised
                            // as JSON. Otherwise Appid and Channelid are forced to 0.
                            if (aLibId > 0)
                            {
                                MaterialLibRelationVo[] Relations = new MaterialLibRelationVo[]
                                {
                                    new MaterialLibRelationVo()
                                    {
                                        LibType = 2, IndexInMaterial = 1, LibId = MyConvert.ToLong(aLibId, 0)
                                    }
                                };
                                aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations == MyJson.SerializeObject(Relations));
                            }
                            else
                            {
                                aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.Appid == 0);
                                aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.Channelid == 0);
                            }

                            // Each child gets a fresh local id, the ADD editor tag and the WaitAdd
                            // state (8, as the sibling families' AddNew writes), so every parent pair produces a separate pending insert.
                            aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == AddId);
                            aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag == (short)ETagType.ADD);
                            aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.State == 8);
                            aColumns_Temp.Add(HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus == validStatus);
                            // Builds the insert from every collected parameter plus the id, tag,
                            // state and status appended above.
                            var cmd = HuiChuan.SEMSeniorAndroidDetailEditor.Insert(aColumns_Temp.ToArray());

                            // The display name comes from the Title entry of the caller's full
                            // column dictionary and stays empty when no Title is present.
                            string strName = "";
                            foreach (var dicItem in aColumnDic)
                            {
                                if (dicItem.Key.Column.Name == HuiChuan.SEMSeniorAndroidDetailEditor.Title.Name)
                                {
                                    strName = dicItem.Value.ToString();
                                    break;
                                }
                            }
                            // Hands the insert and tag commands to IdeaAdd, which appends them to
                            // the shared list. Its result is summed into SuccessCount, so every
                            // call must return 1 for AddNew to report success.
                            int add = BCommandHelper.IdeaAdd(list, AddId, item, value, ETemplateType.SEMSeniorAndroidDetail, strName, validStatus, cmd, SemAndroidDetailQueries.CreateTagInsertCommand);

                            // 每次1000比较好 就是1000个增加一次任务
                            if (list.Count > AppConfig.LargeTaskCount)
                            {
                                // The progress step is list.Count / 3 in integer division; for
                                // example, 1002 queued commands give 334.
                                BCommandHelper.ExCommand(dbIndex, list, _Progress, ProgressTitle, list.Count / 3);
                                // Clearing after each flush keeps the next batch from running
                                // commands again.
                                list.Clear();
                            }
                            SuccessCount += add;
                            ++totalCount;
                        }
                    }
                }

                // Runs whatever is left after the loops, even when the list is empty.
                BCommandHelper.ExCommand(dbIndex, list, _Progress, ProgressTitle, list.Count / 3);
                return SuccessCount == totalCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加推广创意失败:", ex);
                return false;
            }
        }

        /// <summary>
        /// Converts each column/value pair with BTag.GetParameter, which appends into the same
        /// ParameterArray by ref, in dictionary enumeration order.
        /// </summary>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> keyValuePairs)
        {
            var userData = new ParameterArray();

            foreach (var user in keyValuePairs)
            {
                BTag.GetParameter(user.Key.Column, user.Value, ref userData);
            }

            return userData;
        }



        /// <summary>
        /// 获取创意
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="SeniorAndroidDetailId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static object GetSeniorAndroidDetail(int plat, long accId, long SeniorAndroidDetailId, SqlColumn column)
        {
            // Account id 0 returns null before any database lookup.
            if (accId == 0)
            {
                return null;
            }
            var dbIndex = DBKeyHelper.GetDBIndex(accId);
            // Reads one column of the synced detail table, not the editor table, by idea id.
            Command command = HuiChuan.SEMSeniorAndroidDetail.Select(column);
            command.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetail.IdeaId == SeniorAndroidDetailId);
            // ExecuteScalar yields DBNull when the row or value is absent, and that case becomes
            // null below.
            object userInfo = command.ExecuteScalar(dbIndex);
            if (userInfo == System.DBNull.Value)//某些父级可能已经被删除了 直接返回null
            {
                return null;
            }
            return userInfo;
        }

        /// <summary>
        /// 根据id 获取创意的本地修改
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aSeniorAndroidDetailId"></param>
        /// <returns></returns>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aSeniorAndroidDetailId)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            // Selects every editor column for the idea, so the result reflects local edits rather
            // than synced data.
            var command = HuiChuan.SEMSeniorAndroidDetailEditor.Select();
            command.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == aSeniorAndroidDetailId);

            var tempItem = command.ExecuteDataReader(dbIndex).Read();
            if (tempItem != null)
            {
                // Casting to the nullable type makes FirstOrDefault return null instead of a
                // default item when no row matches.
                return tempItem.ToList().Cast<DataReaderItem?>().FirstOrDefault();
            }
            return null;

        }
        /// <summary>
        /// Builds clipboard text with one line per selected idea: the account name, a separator,
        /// then each mCopyColumn value followed by a separator. A cancel before the query returns
        /// an empty builder, while a cancel during the row loop returns null. Exceptions return the
        /// text built so far.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder aBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return aBuilder;
                }
                var dbIndex = DBKeyHelper.GetDBIndex(acc);
                // mCopyColumn drives both the selected columns and the output order, so both stay
                // in step.
                var command = HuiChuan.SEMSeniorAndroidDetailEditor.Select(mCopyColumn.ToArray());
                // Compares against the whole id array, matching every listed idea in one query.
                command.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == list.ToArray());
                var dataReader = command.ExecuteDataReader(dbIndex);
                // A null account name (account not found) appends nothing, so such lines begin
                // with the separator.
                string aAccountName = AppConfig.AccountList.Find(dev => dev.AId == acc)?.AName;
                foreach (var cellValue in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // Reports one step per row before formatting it.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                    aBuilder.AppendLine();
                    aBuilder.Append(aAccountName);
                    aBuilder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (var item in mCopyColumn)
                    {
                        aBuilder.Append(FormatColumnValue(item, cellValue));
                        aBuilder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return aBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("文本复制【推广落地页创意】失败:", ex);
                return aBuilder;
            }

        }

        /// <summary>
        /// Formats one copied cell. The appsetuptime column, matched case-insensitively, goes
        /// through CommonTypeManager.GetPauseDesc; every other column uses the cell's ToString.
        /// </summary>
        private static string FormatColumnValue(SqlColumn aColumn, DataReaderItem Item)
        {
            if (aColumn.Name.ToLower() == "appsetuptime")
            {
                return CommonTypeManager.GetPauseDesc(Item[aColumn.Name]);
            }
            else
            {
                return Item[aColumn.Name].ToString();
            }
        }

        /// <summary>
        /// 【删除创意文件夹不重新添加】【删除创意文件夹重新添加】【删除创意文件夹成功不成功】
        /// 【批量移除物料平台删除】的时候用到
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteSeniorAndroidDetail(long acc, List<long> list, Progress aProgress = null)
        {
            // Stays 0 on cancel or on an exception, because it is only assigned after
            // Parallel.ForEach returns.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                // Editor tag, id, local status and repeat tag are read per idea alongside
                // SelectColumnsExtra, so the worker can decide how to mark or remove each one.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>() { HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag,
                    HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId,
                    HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus,
                    HuiChuan.SEMSeniorAndroidDetailEditor.RepeatTag};
                _NeedColumn.AddRange(SelectColumnsExtra);
                // Each chunk holds at most AppConfig.TaskCount ids; for example, 2500 ids with
                // TaskCount 1000 give chunks of 1000, 1000 and 500.
                List<List<long>> files = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Each chunk is handled by DeleteState.SyncIdeaTags (BSEMSeniorAndroidDetail.EditWorkers),
                // which keeps the shared count.
                DeleteState _State = new DeleteState { aProgress = aProgress, _NeedColumn = _NeedColumn, _Index = aIndex };
                // Chunks run concurrently against the same database index and DeleteState
                // instance.
                Parallel.ForEach(files, _State.SyncIdeaTags);
                _Count = _State._Count;
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量删除推广高级创意失败:", ex);
                return _Count;
            }
        }
       
        /// <summary>
        /// 【删除创意文件夹不重新添加】【删除创意文件夹重新添加】【删除创意文件夹成功不成功】
        /// 【批量移除物料平台删除】的时候用到
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteReAddSeniorAndroidDetail(long acc, List<long> list, Progress aProgress)
        {
            // Stays 0 on cancel or on an exception, because it is only assigned from the worker
            // after the parallel loop.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                List<List<long>> files = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                // Idea columns plus SelectColumnsExtra are the fields the worker needs to copy
                // each idea before removing it.
                _NeedColumns.AddRange(IdeaColumns);
                _NeedColumns.AddRange(SelectColumnsExtra);
                // Each chunk is re-added by IdeaCopyWorker.CopyIdeasToMaterials (BSEMSeniorAndroidDetail.EditWorkers).
                IdeaCopyWorker _Worker = new IdeaCopyWorker { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = aIndex };
                Parallel.ForEach(files, _Worker.CopyIdeasToMaterials);
                _SuccessCount = _Worker._SuccessCount;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除推广高级创意,重新添加失败:", ex);
                return _SuccessCount;
            }
        }


        /// <summary>
        /// 将计划下的创意重新添加到新的父级，然后删除原创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="PlanId"></param>
        /// <param name="parentIdNew"></param>
        /// <param name="planIdNew"></param>
        /// <param name="aProgress"></param>
        internal static void DeleteIdeasByPlan(long acc, long PlanId, long parentIdNew, long planIdNew, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var aIndex = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(IdeaColumns);
                _NeedColumns.AddRange(SelectColumnsExtra);
                var cmd_select = HuiChuan.IdeaList.Select(_NeedColumns.ToArray());
                // The inner join limits the rows to ideas of the plan that also have an editor
                // row.
                cmd_select.InnerJoin(HuiChuan.SEMSeniorAndroidDetailEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId));
                cmd_select.WhereBuilder = HuiChuan.IdeaList.PlanId == PlanId;
                List<long> IdeaIds = new List<long>();
                var dataReader = cmd_select.ExecuteDataReader(aIndex);
                var cmds = new List<Command>();

                foreach (var dataItem in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Original ids are collected so they can be deleted once all the copies are
                    // written.
                    IdeaIds.Add((long)dataItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);
                    // Each copy gets a new local id drawn from the same account sequence that
                    // AddNew uses.
                    long materialId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string title = (string)(dataItem[HuiChuan.SEMSeniorAndroidDetailEditor.Title]);
                    // Queues the insert built from this row plus its tag insert under the new
                    // parent and plan; 10131 is passed through as given.
                    BCommandHelper.IdeaDeleteAddByParent(cmds, materialId, parentIdNew, planIdNew, dataItem, SemAndroidDetailQueries.CreateInsertDetailFromIdea, SemAndroidDetailQueries.CreateTagInsertCommand, title, 10131);
                    //每次1000比较好 就是1000个增加一次任务
                    if (cmds.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(aIndex, cmds);
                        cmds.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(aIndex, cmds);
                // Called only after every id has been drawn and all batches have run.
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Called without a Progress, so the delete cannot be cancelled and reports no
                // progress.
                DeleteSeniorAndroidDetail(acc, IdeaIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量选择物料平台文件夹下的推广创意失败:", ex);
            }
        }

        /// <summary>
        /// 修改可编辑状态
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // For listed encoded columns, the value is replaced before validation, so both the
                // check and every write use the resolved value.
                if (EncodedColumnNames.Contains(aColumn.Name))
                {
                    aValue = ResolveImageUrl(accId, aValue);
                }
                // A single validation result is shared by every chunk, since the column and value
                // are the same for all ids.
                ValidResult _Valid = Valid.SEMSeniorAndroidDetailValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> files = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;
                // Ids are updated in TaskCount chunks in parallel through IdeaUpdateWorker
                // (BSEMSeniorAndroidDetail.EditWorkers).
                IdeaUpdateWorker _Worker = new IdeaUpdateWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                Parallel.ForEach(files, _Worker.UpdateEditedIdeas);
                _SuccessCount = _Worker._SuccessCount;
                // A cancel seen after the parallel loop still returns 0, even though completed
                // chunks have already been applied.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("修改推广高级创意", ex);
                return 0;
            }

        }

    }

}
