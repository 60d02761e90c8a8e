/*
 * Holds the static operations for SEM senior Android ideas in one account: inserting ideas under
 * parent/group pairs, reading one field or a full editor row, building tab-separated copy text,
 * and batch delete, re-push, rebuild under another plan, single-column edit and app-info change.
 * Each operation resolves a DBIndex from the account id, builds Commands against the
 * SEMSeniorAndroid, SEMSeniorAndroidEditor or IdeaList tables and runs them through
 * BCommandHelper. The batch operations split the id list into chunks of AppConfig.TaskCount and
 * run them with Parallel.ForEach on a context or worker object, then read the count it gathered.
 * Most operations check Progress.IsCancel first, and the public ones log any exception and return
 * a neutral result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AdIdeaData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorAndroid
    {
        /// <summary>
        /// Joined with EditorColumns to form the column set read by re-push and by the rebuild
        /// under a new plan.
        /// </summary>
        private static List<SqlColumn> IdeaColumns;
        private static List<SqlColumn> ExtraColumns;
        /// <summary>
        /// Appended after the tag, id, status and repeat columns for delete, and after IdeaColumns
        /// for re-push and rebuild.
        /// </summary>
        private static List<SqlColumn> EditorColumns;
        public static readonly Dictionary<String, SqlColumn> DisplayColumn;
        public static List<SqlColumn> ColumnsReportDetails;

        /// <summary>
        /// Gives both the select list and the output column order for Copy, so changing it changes
        /// the layout of the copied text.
        /// </summary>
        public static List<SqlColumn> mCopyColumn;
        private static List<SqlColumn> BaseColumns;
        /// <summary>
        /// Passed as the progress title for every batch that AddNew runs.
        /// </summary>
        private static string ProgressTitle;
        /// <summary>
        /// Reported once per row while Copy builds its text.
        /// </summary>
        private static string ReportMessage;
        private static string ReportTitle;
        private static string BatchTag;
        private static string ReportFormat;
        private static string CommandTag;

        private static SqlColumn[] DefaultColumns;

        #region 创意設置

        public static readonly Dictionary<String, SqlColumn> ExportColumn;

        #endregion

        /// <summary>
        /// 新增一条或多条创意
        /// </summary>
        /// <param name="AccId"></param>
        /// <param name="aParent"></param>
        /// <param name="aColumnDic"></param>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Boolean AddNew(long AccId, Dictionary<long, List<long>> aParent,
            Dictionary<SqlColumn, Object> aColumnDic, Progress _Progress)
        {
            try
            {
                // Holds the sum of the values IdeaAdd returns, and is compared with _Index1, the
                // number of ideas tried. For example, 2 parents with 3 groups each give 6 tries,
                // so AddNew returns true only if the flags add up to 6.
                Int32 _SucceedCount = 0;

                // Keeps the submitted columns that get merged onto the app fields of a type-4
                // group before validation.
                Dictionary<SqlColumn, Object> IdeaColumnDic = new Dictionary<SqlColumn, object>();
                foreach (var item in aColumnDic)
                {
                    // Because && binds before ||, this reads as (no create_setting prefix and not
                    // lp_url) or exactly create_setting_type. So "create_setting_x" and "lp_url"
                    // are dropped, while "create_setting_type" and "title" are kept.
                    if (!item.Key.Column.Name.StartsWith("create_setting") && item.Key.Column.Name != "lp_url" || item.Key.Column.Name == "create_setting_type")
                        IdeaColumnDic.Add(item.Key, item.Value);
                }

                // Validated once from the full input. When the type-4 branch reassigns it, it is
                // not reset, so any later group carries the most recent result.
                String aValid = SEMSeniorAndroidValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);
                int _Index1 = 0;

                // Built once from every submitted column and reused for each group.
                var _AllValues = ToParameterArray(aColumnDic);
                var Commands = new List<Command>();

                // Each parent key and each group id under it gets a new idea id from
                // AddMaterialID, so one call can insert many ideas.
                foreach (var pid in aParent.Keys)
                {
                    foreach (var gid in aParent[pid])
                    {
                        var _Id = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        var values = new List<Parameter>();

                        // The group takes the app-info path only when exactly one PlanEditor row
                        // has this PlanId and Type 4.
                        var cmd = PlanEditor.Select(PlanEditor.PlanId).Where(PlanEditor.PlanId == gid & PlanEditor.Type == 4);
                        var flag = cmd.ExecuteCount(_Index) == 1;
                        ParameterArray param = null;
                        if (flag)
                        {
                            Command c = PlanEditorObjective.Select().Where(PlanEditorObjective.PlanId == gid);
                            // First() throws when the group has no objective row. The outer catch
                            // then returns false, and Commands that were not yet flushed are never
                            // executed.
                            var row = c.ExecuteDataReader(_Index).Read().First();
                            Dictionary<SqlColumn, Object> dic = new Dictionary<SqlColumn, Object>()
                            {
                                {SEMSeniorAndroidEditor.Appid, row[PlanEditorObjective.AppKey]},
                                {SEMSeniorAndroidEditor.Channelid, row[PlanEditorObjective.PackageKey]},
                                {SEMSeniorAndroidEditor.Appname, row[PlanEditorObjective.AppName]},
                                {SEMSeniorAndroidEditor.Apppic, row[PlanEditorObjective.AppLogo]},
                                {SEMSeniorAndroidEditor.Appdownloadurl, row[PlanEditorObjective.DownloadUrl]},
                                {SEMSeniorAndroidEditor.Appversionname, row[PlanEditorObjective.VersionName]},
                                {SEMSeniorAndroidEditor.Appdeveloper, row[PlanEditorObjective.Developer]},
                                {SEMSeniorAndroidEditor.Appprivacy, row[PlanEditorObjective.Privacy]},
                                {SEMSeniorAndroidEditor.Apppermission, row[PlanEditorObjective.Permission]},
                            };
                            // param holds only the app fields, because it is built before dic
                            // receives the user columns. If a user column matches one of the app
                            // columns, dic.Add throws on the duplicate key and AddNew returns
                            // false.
                            param = ToParameterArray(dic);
                            foreach (var item in IdeaColumnDic)
                            {
                                dic.Add(item.Key, item.Value);
                            }
                            aValid = SEMSeniorAndroidValid.ValidColumns(dic, AccId);
                        }

                        // On the app path, values are the app parameters followed by the user
                        // parameters under the same filter as IdeaColumnDic. Otherwise all user
                        // parameters are taken unfiltered.
                        if (param != null)
                        {
                            foreach (var item in param.ToArray())
                            {
                                values.Add(item);
                            }

                            foreach (var item in _AllValues.ToArray())
                            {
                                if (!item.Column.Name.StartsWith("create_setting") && item.Column.Name != "lp_url" || item.Column.Name == "create_setting_type")
                                    values.Add(item);
                            }
                        }
                        else
                        {
                            foreach (var item in _AllValues.ToArray())
                            {
                                values.Add(item);
                            }
                        }

                        if (values != null && values.Count > 0 )
                        {

                            //获取素材库
                            long libId = 0;
                            // Uses the first value of the first parameter named app_key, parsed to
                            // a long with 0 as the default.
                            if(values.Find(item=>item.Column.Name =="app_key")!=null)
                            {
                                libId = MyConvert.ToLong(values.Find(item => item.Column.Name == "app_key").Values[0].ToString(), 0L);
                            }
                            // A positive app_key adds one material-library relation (LibType 2,
                            // IndexInMaterial 1) serialized as JSON. A missing or non-positive one
                            // sets Appid and Channelid to 0 instead.
                            if (libId > 0)
                            {
                                var libRelations = new MaterialLibRelationVo()
                                {
                                    LibType = 2,
                                    IndexInMaterial = 1,
                                    LibId = libId
                                };
                                var libRelationsArray = new MaterialLibRelationVo[] { libRelations };
                                values.Add(SEMSeniorAndroidEditor.MaterialLibRelations == libRelationsArray.SerializeObject());
                            }
                            else
                            {
                                values.Add(SEMSeniorAndroidEditor.Appid == 0);
                                values.Add(SEMSeniorAndroidEditor.Channelid == 0);
                            }

                            // Each insert also gets the new id, EditorTag 1, State 8 and the
                            // validation result as LocalStatus.
                            values.Add(SEMSeniorAndroidEditor.IdeaId == _Id);
                            values.Add(SEMSeniorAndroidEditor.EditorTag == ((Int16)1));
                            values.Add(SEMSeniorAndroidEditor.State == 8); // 有效
                            values.Add(SEMSeniorAndroidEditor.LocalStatus == aValid);

                            Command _HeadCommand = SEMSeniorAndroidEditor.Insert(values.ToArray());
                            String _Title = "";
                            Boolean _NeedTitle = false;
                            Boolean _NeedContent = false;
                            // Scans the original input rather than the app fields, so the title
                            // comes only from the submitted columns and stays "" when none is
                            // given. The loop stops once both Title and AppDesc have been seen.
                            foreach (var item in aColumnDic)
                            {
                                if (item.Key.Column.Name == SEMSeniorAndroidEditor.Title.Name)
                                {
                                    _Title = item.Value.ToString();
                                    _NeedTitle = true;
                                }
                                if (item.Key.Column.Name == SEMSeniorAndroidEditor.AppDesc.Name)
                                {
                                    var  _Content = item.Value.ToString();
                                    _NeedContent = true;
                                }
                                if (_NeedTitle && _NeedContent)
                                {
                                    break;
                                }
                            }
                            // IdeaAdd appends this idea's commands, including the head insert and
                            // a tag insert, to the shared Commands list and returns an int that is
                            // added to the success count.
                            var addFlag = BCommandHelper.IdeaAdd(Commands, _Id, pid, gid, ETemplateType.SEMSeniorAndroid, _Title, aValid, _HeadCommand, IdeaRepository.CreateTagInsert);
                            // Runs and clears the pending commands once their number passes
                            // AppConfig.LargeTaskCount, so the list does not keep growing across
                            // all groups. Commands.Count / 3 is passed as the progress step.
                            if (Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, Commands, _Progress, ProgressTitle, Commands.Count / 3);
                                Commands.Clear();
                            }
                            _SucceedCount += addFlag;
                            _Index1++;
                        }
                    }
                }

                //执行提交
                BCommandHelper.ExCommand(_Index, Commands, _Progress, ProgressTitle, Commands.Count / 3);

                // Runs after the final flush of the remaining commands. An empty aParent gives 0
                // == 0 and so returns true.
                return _SucceedCount == _Index1;
            }
            catch (Exception ex)
            {
                // Batches already flushed by the threshold check stay applied even though false is
                // returned.
                AppLogger.Logger.Error("新增创意错误[BSEMSeniorAndroid]", ex);
                return false;
            }
        }

        //创建参数
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ParameterArray ToParameterArray(Dictionary<SqlColumn, Object> aColumnDic)
        {
            // Each column/value pair is turned into parameters by BTag.GetParameter, which appends
            // to values through ref. The order follows the dictionary's enumeration order.
            var values = new ParameterArray();
            foreach (var item in aColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref values, false);
            }

            return values;
        }

        #region 获取

        /// <summary>
        /// 获取创意单个字段
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="SEMSeniorAndroidId"></param>
        /// <param name="column">字段</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Object GetSEMSeniorAndroid(int plat,long accId,long SEMSeniorAndroidId, SqlColumn column)
        {
            // Returns null for account 0 without querying.
            if (accId == 0) return null;

            var index = DBKeyHelper.GetDBIndex(accId);
            var cmd = SEMSeniorAndroid.Select(column).Where(SEMSeniorAndroid.IdeaId == SEMSeniorAndroidId);

            var scalar = cmd.ExecuteScalar(index);
            // A DB null field is returned as null, so callers see only null or a real value.
            if (scalar == DBNull.Value) return null;

            return scalar;
        }

        /// <summary>
        /// 获取创意修改界面
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);

            //完整信息
            Command _Command = SEMSeniorAndroidEditor.Select().Where(SEMSeniorAndroidEditor.IdeaId == aId);
            var _Detail = _Command.ExecuteDataReader(_Index).Read();
            // Casting to the nullable struct lets FirstOrDefault give null instead of a default
            // item when there are no rows.
            if (_Detail != null) return _Detail.ToList().Cast<DataReaderItem?>().FirstOrDefault();
            return null;
        }

        #endregion

        #region 复制

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // A cancel before the query returns this empty builder, but a cancel during the row
            // loop returns null, so callers must handle both.
            StringBuilder builder = new StringBuilder();
            try
            {
                //中断【1】
                if (aProgress != null && aProgress.IsCancel) return builder;

                //数据
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command _Command = SEMSeniorAndroidEditor.Select(mCopyColumn.ToArray()).Where(SEMSeniorAndroidEditor.IdeaId == list.ToArray());
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                // When the account is not in AppConfig.AccountList the name is null, and
                // StringBuilder appends nothing for it.
                String _AccountName = AppConfig.AccountList.Find(a => a.AId == acc)?.AName;

                //创意
                foreach (var item in _DataReader.Read())
                {
                    //中断【2】
                    if (aProgress != null && aProgress.IsCancel) return null;

                    //回调
                    BCommandHelper.ReportProgress(aProgress, 1, ReportMessage);

                    //复制内容
                    builder.AppendLine();
                    // Each row starts with a line break, then the account name and a tab, then
                    // every copy column followed by a tab. With two columns a row reads
                    // "\r\nacc\tA\tB\t", so the text starts with a line break and each line ends
                    // with a tab.
                    builder.Append(_AccountName);
                    builder.Append("\t");
                    foreach (var i in mCopyColumn)
                    {
                        builder.Append(GetColumnText(i, item));
                        builder.Append("\t");
                    }
                }
                return builder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制创意错误", ex);
                // On an exception the rows built so far are still returned.
                return builder;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String GetColumnText(SqlColumn column, DataReaderItem item)
        {
            //状态
            if (column.Name.ToLower() == "communityauditstatus")
            { 
                // Compared case-insensitively, the audit status column is shown as the pause
                // description instead of its raw value.
                return CommonTypeManager.GetPauseDesc(item[column.Name]);
            }
            
            // A DB null value renders as an empty string through DBNull.ToString.
            return item[column.Name].ToString();
        }

        #endregion

        #region 删除

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Int32 DeleteSEMSeniorAndroid(long acc, List<long> list, Progress aProgress = null)
        {
            // Returns 0 when cancelled before starting.
            Int32 _Count = 0;
            try
            {
                //中断【1】
                if (aProgress != null && aProgress.IsCancel) return _Count;

                //数据
                var _Index = DBKeyHelper.GetDBIndex(acc);
             
                List<SqlColumn> _NeedColumn = new List<SqlColumn> { SEMSeniorAndroidEditor.EditorTag, SEMSeniorAndroidEditor.IdeaId, SEMSeniorAndroidEditor.LocalStatus, SEMSeniorAndroidEditor.RepeatTag };
                // The tag, id, status and repeat columns come first, then the editor columns.
                // DeleteContext reads this list for every chunk.
                _NeedColumn.AddRange(EditorColumns);

                //任务分批
                var tasks = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Chunks of TaskCount ids run in parallel through DeleteContext.ApplyTagChanges
                // (BSEMSeniorAndroid.EditWorkers), which keeps the shared count.
                DeleteContext _Context = new DeleteContext { aProgress = aProgress, _NeedColumn = _NeedColumn, _Index = _Index };
                // Parallel.ForEach blocks until every chunk is done, so the count read next
                // includes all chunks.
                Parallel.ForEach(tasks, _Context.ApplyTagChanges);
                _Count = _Context._Count;
                return _Count;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("删除创意错误[BSEMSeniorAndroid]", e);
                // _Count is assigned only after the parallel run, so an exception there returns 0.
                return _Count;
            }
        }

        #endregion

        #region 重推

        /// <summary>
        /// 推已删除的创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Int32 DeleteReAddSEMSeniorAndroid(long acc, List<long> list, Progress aProgress)
        {
            Int32 _SuccessCount = 0;
            try
            {
                //中断【1】
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;

                // Chunks of TaskCount ids are handled in parallel by ProcessIdeaAdds, which gets
                // the account id and the combined idea and editor columns.
                var _Tasks = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(IdeaColumns);
                _NeedColumns.AddRange(EditorColumns);


                DeleteReAddContext _Context = new DeleteReAddContext { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = _Index };
                Parallel.ForEach(_Tasks, _Context.ProcessIdeaAdds);
                // Read only after Parallel.ForEach returns, so it covers every chunk. An exception
                // during the run returns 0.
                _SuccessCount = _Context._SuccessCount;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("重推错误[BSEMSeniorAndroid]", e);
                return _SuccessCount;
            }
        }

        #endregion

        #region 删除并复制

        /// <summary>
        /// 按计划删除并重新添加
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="aNewGroupId"></param>
        /// <param name="aProgress"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RebuildEditorsForPlan(long aAccId, long aPlanId, long aNewPlanId, long aNewGroupId, Progress aProgress)
        {
            try
            {
                //中断【1】
                if (aProgress != null && aProgress.IsCancel) return;

                //数据
                var _Index = DBKeyHelper.GetDBIndex(aAccId);
                var _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(IdeaColumns);
                _NeedColumns.AddRange(EditorColumns);
                // Selects every idea in aPlanId joined with its editor row on IdeaId, reading the
                // idea and editor columns together.
                Command _Command = IdeaList.Select(_NeedColumns.ToArray());
                _Command.InnerJoin(SEMSeniorAndroidEditor, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroidEditor.IdeaId) });
                _Command.Where(IdeaList.PlanId == aPlanId);

                //成功的Id
                var _SuccessIdList = new List<long>();
                var _Details = _Command.ExecuteDataReader(_Index);
                var _Commands = new List<Command>();
                foreach (var item in _Details.Read())
                {
                    //中断【2】
                    if (aProgress != null && aProgress.IsCancel) return;

                    //Command
                    _SuccessIdList.Add((Int64)item[SEMSeniorAndroidEditor.IdeaId]);
                    var _Id = AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea);
                    // The direct cast throws on a DB null title, and the catch then logs the error
                    // and ends the rebuild.
                    var _Title = (String)item[SEMSeniorAndroidEditor.Title];

                    // 删除并复制
                    BCommandHelper.IdeaDeleteAddByParent(_Commands, _Id, aNewPlanId, aNewGroupId, item, IdeaRepository.CreateIdeaInsert, IdeaRepository.CreateTagInsert, _Title, 10011);
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Flushed without progress reporting once past LargeTaskCount. A cancel or
                        // error later in the loop leaves flushed copies in place and drops the
                        // unflushed ones.
                        BCommandHelper.ExCommandNoProgress(_Index, _Commands);
                        _Commands.Clear();
                    }
                }

                //使用方法
                BCommandHelper.ExCommandNoProgress(_Index, _Commands);
                // Called only after all copy commands have run.
                AddMaterialID.SetUUID(aAccId);

                //删除
                if (aProgress != null && aProgress.IsCancel) return;
                // The originals are deleted only after the copies are written, and without
                // progress reporting.
                DeleteSEMSeniorAndroid(aAccId, _SuccessIdList, null);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("删除并复制错误[BSEMSeniorAndroid]", e);
            }
        }

        #endregion

        #region 修改

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Int32 UpdataEditor(long accId, List<Int64> aId, Column aColumn, Object aValue, Progress aProgress)
        {
            try
            {
                //中断【1】
                if (aProgress != null && aProgress.IsCancel) return 0;

                // The column and value are validated once, and every chunk shares the result
                // through _Valid.
                ValidResult _aValue = SEMSeniorAndroidValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<Int64>> _Tasks = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                Int32 _SuccessCount = 0;
                IdeaEditWorker _Worker = new IdeaEditWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _aValue };
                // Chunks run in parallel through ApplyColumnEdits, which adds to the worker's
                // success count.
                Parallel.ForEach(_Tasks, _Worker.ApplyColumnEdits);
                _SuccessCount = _Worker._SuccessCount;

                //中断【3】
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("修改创意错误[BSEMSeniorAndroid]", e);
                return 0;
            }
        }

        #endregion
      
        /// <summary>
        /// 应用改变
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="AppInfo"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Int32 AppChanged(long accId, List<Int64> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            try
            {
                //中断【1】
                if (aProgress != null && aProgress.IsCancel) return 0;
               
                 var _Index = DBKeyHelper.GetDBIndex(accId);

                List<List<Int64>> _Tasks = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                Int32 _SuccessCount = 0;
                // Every chunk shares the same AppInfo and DBIndex through UpdateAppRelations, and
                // the count is read after all chunks finish.
                AppChangedContext _Context = new AppChangedContext { aProgress = aProgress, AppInfo = AppInfo, _Index = _Index };
                Parallel.ForEach(_Tasks, _Context.UpdateAppRelations);
                _SuccessCount = _Context._SuccessCount;

                //中断【3】
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;

            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("应用改变错误[BSEMSeniorAndroid]", e);
                return 0;
            }
        }

    }
}
