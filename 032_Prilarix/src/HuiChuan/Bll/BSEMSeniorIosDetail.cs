/*
 * Manages the editor rows of SEM senior iOS detail ideas. It adds new ideas under units, resolving
 * the app settings either from a parent plan's app objective or from the submitted Appid column
 * value. It also reads single values and rows, copies rows to tab-separated text, deletes ideas,
 * re-adds them under a new plan and unit, and applies bulk edits. The bulk methods split the id
 * list into chunks of AppConfig.TaskCount and run them with Parallel.ForEach through worker
 * objects, then read the worker's count once every batch is done. Command lists are flushed
 * whenever they grow past AppConfig.LargeTaskCount. Each method that touches the database picks it
 * from the account id through DBKeyHelper.GetDBIndex, and most catch exceptions, log them and
 * return a fallback value.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using SemSeniorIosDetails;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Table = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosDetail
    {
        #region 添加

        /// <summary>
        /// 复制到推广计划
        /// </summary>
        /// <param name="AccId"></param>
        /// <param name="aParent"></param>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            // The whole method runs inside one try block. Any exception logs and returns false,
            // but commands already flushed in earlier batches stay executed.
            try
            {
                // _SuccessCount adds up what IdeaAdd reports, and _Count counts the units that got
                // an insert. The method returns true only when the two match.
                int _SuccessCount = 0;

                // Validation runs once for the whole column set. Its string goes into every
                // inserted row as LocalStatus and is also passed to IdeaAdd.
                string mLocalStatus = SEMSeniorIosDetailValid.ValidColumns(aColumnDic, AccId);
                var _Index = DBKeyHelper.GetDBIndex(AccId);

                int _Count = 0;
                var allApp = new List<long>();
                // Every app id in the iOS app library is loaded so that the submitted app key can
                // be checked for membership later. The list is searched with a linear scan.
                var _DataReader = Table.MaterialIosApp.Select().ExecuteDataReader(_Index);
                foreach (var _Item in _DataReader.Read())
                {
                    allApp.Add(_Item.AsInt64(Table.MaterialIosApp.AppId));
                }
                var parentApp=new List<long>();
                var PlanAPP=new Dictionary<long, ModuleAppItem>();
                // The inner join with MaterialIosApp keeps only objectives whose app is in the
                // library, so each PlanAPP entry takes its logo from the library icon and not from
                // the objective's AppLogo.
                var _Reade = Table.PlanEditor.Select(Table.PlanEditor.Type, Table.PlanEditorObjective.AppKey, Table.PlanEditorObjective.AppLogo,
                    Table.PlanEditorObjective.DownloadUrl, Table.PlanEditor.PlanId, Table.MaterialIosApp.AppIcon);
                _Reade.InnerJoin(Table.PlanEditorObjective,new ColumnPair(Table.PlanEditor.PlanId,Table.PlanEditorObjective.PlanId) );
                _Reade.InnerJoin(Table.MaterialIosApp,new ColumnPair(Table.PlanEditorObjective.AppKey,Table.MaterialIosApp.AppId));
                // The id lists of all keys are flattened into one list so that a single query with
                // an IN filter covers them all.
                foreach (var Item in aParent.Keys)
                {
                    foreach (var acc in aParent[Item])
                    { 
                        parentApp.Add(acc);
                    }
                }
                // The filter tests PlanEditor.PlanId against the flattened ids. Only ids that
                // match a plan of type 4 with a non-null app key get an entry in PlanAPP.
                _Reade.WhereBuilder = Table.PlanEditor.PlanId == parentApp.ToArray()
                    &Table.PlanEditor.Type==4 // the plan type that carries its own app objective, as the detail pieces (AndroidDetail .PasteByParent/.PlanSync/.EditWorkers) test it
                    &Table.PlanEditorObjective.AppKey != new Value(null);
                var _readers= _Reade.ExecuteDataReader(_Index).Read();

                foreach (var reader in _readers)
                {
                    // If the same plan id comes back more than once, the last row read wins.
                    PlanAPP[reader.AsInt64(Table.PlanEditor.PlanId)] = new ModuleAppItem
                    {
                        appKey= reader.AsInt64(Table.PlanEditorObjective.AppKey),
                        appLogo= reader.AsString(Table.MaterialIosApp.AppIcon),
                        downloadUrl=reader.AsString(Table.PlanEditorObjective.DownloadUrl)
                    };
                }

                // mAppConfig is the app setting used for every unit that has no entry in PlanAPP.
                ModuleAppItem mAppConfig = new ModuleAppItem();
                var vregulatedAppid = new object();
                // The column name is matched case-insensitively, and the last match wins. With no
                // match, vregulatedAppid stays a plain object, and the as-cast below yields null.
                foreach (var column in aColumnDic.Keys)
                {
                    if (column.Name.ToLower().Equals(Table.SEMSeniorIosDetailEditor.Appid.Name.ToLower()))
                    {
                        vregulatedAppid = aColumnDic[column];
                    }
                }
                // The Appid column value is expected to be a JSON object string whose keys are
                // read below.
                Dictionary<string, object> diciosapp = MyJson.Deserialize<Dictionary<string, object>>(vregulatedAppid as string);
                // "ElemAppDesc" holds per-account app settings keyed by account id; when present,
                // the entry for AccId is used as mAppConfig, and when that entry is absent,
                // mAppConfig is an empty item.
                diciosapp.TryGetValue("ElemAppDesc", out object modApp);
                if (modApp != null)
                {
                    var dic = modApp.SerializeObject().Deserialize<Dictionary<long, ModuleAppItem>>();
                    if (!dic.TryGetValue(AccId, out mAppConfig))
                        mAppConfig = new ModuleAppItem();
                }
                else
                {
                    // Without ElemAppDesc, the "Appid" entry must hold an object with AppIcon and
                    // AppDownUrl keys. A missing key throws and ends the method through the catch.
                    // appKey keeps its default here, and that default is what the allApp check
                    // below tests.
                    diciosapp.TryGetValue("Appid", out object appInput);
                    var dicAppIds = appInput.SerializeObject().Deserialize<Dictionary<string, string>>();
                    
                    mAppConfig.appLogo = dicAppIds["AppIcon"];
                    mAppConfig.downloadUrl = dicAppIds["AppDownUrl"];
                }

                // _List gathers commands across all units and is executed in chunks, so one huge
                // batch never builds up.
                var _List = new List<Command>();

                foreach (var Item in aParent.Keys) //计划
                {
                    foreach (var _Id in aParent[Item]) //单元id
                    {
                        // Each unit gets a fresh local idea id from AddMaterialID.
                        var _NewId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        // BuildParameters leaves out the Appid column because the app fields are
                        // added separately in the branches below.
                        var _paraArray = BuildParameters(aColumnDic);

                        List<Parameter> paraList = new List<Parameter>();
                        // A unit whose id has a PlanAPP entry takes the app key, logo and download
                        // URL from that plan's objective. These override the values submitted in
                        // aColumnDic.
                        if (PlanAPP.ContainsKey(_Id))
                        {
                            PlanAPP.TryGetValue(_Id, out var appItem);
                            MaterialLibRelationVo[] relations = new MaterialLibRelationVo[]
                            {
                                    new MaterialLibRelationVo()
                                    {
                                        // The relation links the idea to the app library entry at
                                        // position 1.
                                        LibId = appItem.appKey,
                                        LibType = 3, // the app library type .CopyCut writes and .EditWorkers tests
                                        IndexInMaterial = 1,
                                    }
                            };
                            // _paraArray is rebuilt for each unit, so parameters added here apply
                            // only to this unit's insert.
                            _paraArray.Add(Table.SEMSeniorIosDetailEditor.Appdownloadurl, appItem.downloadUrl);
                            _paraArray.Add(Table.SEMSeniorIosDetailEditor.Apppic, appItem.appLogo);
                            _paraArray.Add(Table.SEMSeniorIosDetailEditor.Appid, appItem.appKey);
                            _paraArray.Add(Table.SEMSeniorIosDetailEditor.MaterialLibRelations, relations.SerializeObject(),false);
                        }
                        else
                        {
                            // For the remaining units, the submitted app config is used. The
                            // library relation is written only when its key is among the library
                            // ids.
                            if (allApp.Contains(mAppConfig.appKey))
                            {
                                MaterialLibRelationVo[] relations = new MaterialLibRelationVo[]
                                {
                                    new MaterialLibRelationVo()
                                    {
                                        LibId = mAppConfig.appKey,
                                        LibType = 3, // the app library type .CopyCut writes and .EditWorkers tests
                                        IndexInMaterial = 1,
                                    }
                                };
                                _paraArray.Add(Table.SEMSeniorIosDetailEditor.Appid, mAppConfig.appKey);
                                _paraArray.Add(Table.SEMSeniorIosDetailEditor.MaterialLibRelations,relations.SerializeObject(),false);
                            }
                            else
                            {
                                // Appid is 0 when the submitted app is not in the library.
                                _paraArray.Add(Table.SEMSeniorIosDetailEditor.Appid, 0);
                            }
                            // The download URL and picture from mAppConfig are written whether or
                            // not the app key was found in the library.
                            _paraArray.Add(Table.SEMSeniorIosDetailEditor.Appdownloadurl, mAppConfig.downloadUrl);
                            _paraArray.Add(Table.SEMSeniorIosDetailEditor.Apppic, mAppConfig.appLogo);
                        }
                        // The parameters are copied into a list so the fixed fields below can be
                        // appended before the insert is built.
                        foreach (var para in _paraArray.ToArray())
                        {
                            paraList.Add(para);
                        }
                        // A unit whose parameter set is empty gets no insert and is not counted in
                        // _Count.
                        if (paraList != null && paraList.Count != 0)
                        {
                            // Besides the new id, each row is tagged as added to its own plan,
                            // with state 8 and the validated local status.
                            paraList.Add(Table.SEMSeniorIosDetailEditor.IdeaId == _NewId);
                            paraList.Add(Table.SEMSeniorIosDetailEditor.EditorTag == (short)ETagType.AddSelfPlan);
                            paraList.Add(Table.SEMSeniorIosDetailEditor.State == 8); // as the sibling families' AddNew writes
                            paraList.Add(Table.SEMSeniorIosDetailEditor.LocalStatus == mLocalStatus);

                            var _RequestCommand = Table.SEMSeniorIosDetailEditor.Insert(paraList.ToArray());

                            // mTitle stays empty when aColumnDic has no Title column. The scan
                            // stops early once both Title and Appdesc have been seen.
                            string mTitle = "";
                            bool aIsTitle = false;
                            bool aIsDesc = false;
                            foreach (var item in aColumnDic)
                            {
                                if (item.Key.Column.Name == Table.SEMSeniorIosDetailEditor.Title.Name)
                                {
                                    mTitle = item.Value.ToString();
                                    aIsTitle = true;
                                }
                                if (item.Key.Column.Name == Table.SEMSeniorIosDetailEditor.Appdesc.Name)
                                {
                                    item.Value.ToString();
                                    aIsDesc = true;
                                }
                                if (aIsTitle && aIsDesc)
                                {
                                    break;
                                }
                            }
                            // IdeaAdd appends to _List the insert command and a tag insert built
                            // by CreateTagInsert for the new id, plan key Item and unit _Id. Its
                            // return value is added to _SuccessCount.
                            _SuccessCount += BCommandHelper.IdeaAdd(_List, _NewId, Item, _Id, Prilarix.HuiChuan.Model.ETemplateType.SEMSeniorIosDetail, mTitle, mLocalStatus, _RequestCommand,
                                new Func<long, long, long, ETagType, string, Command>(SemIosDetailQueries.CreateTagInsert));
                            // Flushing once the list passes LargeTaskCount, then clearing it,
                            // keeps a single execution bounded. Progress is reported through
                            // ExCommand.
                            if (_List.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _List, _Progress, CommandTitle, _List.Count / 3);
                                _List.Clear();
                            }
                            _Count++;
                        }
                    }
                }
                // The final flush runs whatever is left, which may be none when the last chunk was
                // just flushed.
                BCommandHelper.ExCommand(_Index, _List, _Progress, CommandTitle, _List.Count / 3);
                return _SuccessCount == _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,AddNew.Error", ex);
                return false;
            }
        }

        /// <summary>
        /// Turns each column/value pair except Appid into parameters through BTag.GetParameter,
        /// which fills paraArray by reference. The name test here is case-sensitive, unlike the
        /// Appid lookup in AddNew.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aDic_Col)
        {
            var paraArray = new ParameterArray();
            foreach (var column in aDic_Col)
            {
                if (column.Key.Column.Name != Table.SEMSeniorIosDetailEditor.Appid.Name)
                {
                    BTag.GetParameter(column.Key.Column, column.Value, ref paraArray);
                }
            }
            return paraArray;
        }
        #endregion

        /// <summary>
        /// Reads one column of the detail table (not the editor table) for one idea id. Account 0
        /// returns null before any database access, and a database NULL comes back as null rather
        /// than DBNull.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorIosDetail(int plat, long accId, long SEMSeniorIosDetailId, SqlColumn column)
        {
            if (accId == 0)
                return null;

            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            var requestCommand = Table.SEMSeniorIosDetail.Select(column);
            requestCommand.WhereBuilder = Table.SEMSeniorIosDetail.IdeaId == SEMSeniorIosDetailId;
            var obj = requestCommand.ExecuteScalar(index);
            if (obj == DBNull.Value)
                return null;
            else
                return obj;
        }

        /// <summary>
        /// 获取单个编辑器元素
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // Selects all editor columns for the id and returns the first row, or null when no row
            // is returned.
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            var _Command = Table.SEMSeniorIosDetailEditor.Select();
            _Command.WhereBuilder = Table.SEMSeniorIosDetailEditor.IdeaId == aId;
            var _Enu = _Command.ExecuteDataReader(_Index).Read();
            // With no row for the id, null.
            if (_Enu != null)
                return _Enu.ToList().Cast<DataReaderItem?>().FirstOrDefault();
            else
                return null;
        }
        #region 复制

        /// <summary>
        /// Builds tab-separated text of the mCopyColumn values for the listed ideas, one line per
        /// row, each prefixed with the account name. A cancel before the start returns an empty
        /// builder, and a cancel during reading returns null, so callers must handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if ((aProgress != null) && aProgress.IsCancel)
                    return sb;

                var db_index = DBKeyHelper.GetDBIndex(acc);
                var copyRow = Table.SEMSeniorIosDetailEditor.Select(mCopyColumn.ToArray());
                copyRow.WhereBuilder = Table.SEMSeniorIosDetailEditor.IdeaId == list.ToArray();
                var dataReader = copyRow.ExecuteDataReader(db_index);
                // The account name comes from AppConfig.AccountList. It is null when the account
                // is not listed, and appending null adds nothing, so the line then starts with a
                // tab.
                var userName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
                foreach (var _Item in dataReader.Read())
                {
                    if ((aProgress != null) && aProgress.IsCancel)
                        return null;

                    // Progress advances by one per row, before that row is written.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                    // Each row begins with a line break, so the text starts with an empty line.
                    // Every field, the last included, is followed by a tab.
                    sb.AppendLine();
                    sb.Append(userName);
                    sb.Append("\t");
                    foreach (var sqlCol in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(sqlCol, _Item));
                        sb.Append("\t");
                    }
                }
                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,Copy.Error", ex);
                // On an exception, whatever text was built so far is returned rather than null.
                return sb;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string FormatColumnValue(SqlColumn Col, DataReaderItem Item)
        {
            // The pause status column, matched case-insensitively, is turned into its description
            // by GetPauseDesc. Every other column uses the value's ToString.
            if (Col.Name.ToLower() == "pausestatus")
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(Item[Col.Name]);
            }
            else
            {
                return Item[Col.Name].ToString();
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes the listed editor ideas in parallel batches and returns how many the workers
        /// counted. aProgress is optional, so DeleteIdeasByParent can call this without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorIosDetail(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if ((aProgress != null) && aProgress.IsCancel)
                    return _SuccessCount;
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // These columns are loaded for each row to be deleted, with the DetailColumns
                // appended after them.
                var _NeedColumn = new List<SqlColumn>
                {
                    Table.SEMSeniorIosDetailEditor.EditorTag,
                    Table.SEMSeniorIosDetailEditor.IdeaId,
                    Table.SEMSeniorIosDetailEditor.LocalStatus,
                    Table.SEMSeniorIosDetailEditor.RepeatTag
                };
                _NeedColumn.AddRange(DetailColumns);
                // For example, 250 ids with a TaskCount of 100 give three batches of 100, 100 and
                // 50.
                var _Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Batches run in parallel through DeleteContext.ProcessDeletes
                // (BSEMSeniorIosDetail.EditWorkers), which keeps the shared count.
                DeleteContext _Context = new DeleteContext { aProgress = aProgress, _NeedColumn = _NeedColumn, _Index = _Index };
                Parallel.ForEach(_Lists, _Context.ProcessDeletes);
                // The count is read only after Parallel.ForEach returns, when every batch has
                // finished.
                _SuccessCount = _Context._Count;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // An exception from any batch surfaces here. Because _SuccessCount is assigned
                // only after the loop, the method then returns 0.
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,DeleteSEMSeniorIosDetail.Error", ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 删除加数据

        /// <summary>
        /// Runs AddAndDeleteIdeas over the listed ideas in parallel batches of TaskCount, loading
        /// the base and detail columns for each row, and returns the worker's success count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorIosDetail(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if ((aProgress != null) && aProgress.IsCancel)
                    return _SuccessCount;

                var _Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(DetailColumns);
                // Each batch is re-added by AddIdeasWorker.AddAndDeleteIdeas (BSEMSeniorIosDetail.EditWorkers).
                AddIdeasWorker _Worker = new AddIdeasWorker { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = _Index };
                Parallel.ForEach(_Lists, _Worker.AddAndDeleteIdeas);
                // The worker's total is read after all batches have finished.
                _SuccessCount = _Worker._SuccessCount;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // On an exception, this returns 0 for the same reason as in
                // DeleteSEMSeniorIosDetail.
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,DeleteReAddSEMSeniorIosDetail.Error", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 删除数据添加
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="PlanId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="aNewUnitId"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteIdeasByParent(long acc, long PlanId, long aNewPlanId, long aNewUnitId, Progress aProgress)
        {
            // Copies every idea of PlanId that has an editor row under aNewPlanId and aNewUnitId
            // with new ids, then deletes the originals. The result is a move of the plan's ideas.
            try
            {
                if ((aProgress != null) && aProgress.IsCancel)
                    return;

                var _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(BaseColumns);
                _Columns.AddRange(DetailColumns);
                // The inner join restricts the rows to ideas of the plan that have a detail editor
                // row.
                var _Command = Table.IdeaList.Select(_Columns.ToArray());
                _Command.InnerJoin(Table.SEMSeniorIosDetailEditor, new ColumnPair(Table.IdeaList.IdeaId, Table.SEMSeniorIosDetailEditor.IdeaId));
                _Command.WhereBuilder = Table.IdeaList.PlanId == PlanId;
                List<long> ListIdea = new List<long>();
                var _DataReader = _Command.ExecuteDataReader(_Index);
                List<Command> mList = new List<Command>();

                foreach (var _Item in _DataReader.Read())
                {
                    // A cancel stops reading further rows, but the commands built so far are still
                    // executed below.
                    if ((aProgress != null) && aProgress.IsCancel)
                        break;
                    ListIdea.Add(_Item.AsInt64(Table.SEMSeniorIosDetailEditor.IdeaId));
                    // Each copy gets a fresh local id, while the original id is kept in ListIdea
                    // for the later delete.
                    long mIdeaId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                    var _IdeaName = _Item[Table.SEMSeniorIosDetailEditor.Title].ToString();
                    // Builds the insert of the copied detail row (CreateDetailInsertById) and its
                    // tag insert (CreateTagInsert) under the new plan and unit, named by the
                    // original title.
                    BCommandHelper.IdeaDeleteAddByParent(
                        mList,
                        mIdeaId,
                        aNewPlanId,
                        aNewUnitId,
                        _Item,
                        new Func<long, DataReaderItem, string, Command>(SemIosDetailQueries.CreateDetailInsertById),
                        new Func<long, long, long, ETagType, string, Command>(SemIosDetailQueries.CreateTagInsert),
                        _IdeaName,
                       (int)Prilarix.HuiChuan.Model.ETemplateType.SEMSeniorIosDetail
                    );
                    if (mList.Count > AppConfig.LargeTaskCount)
                    {
                        // Large batches are executed without progress reporting, since the
                        // progress object is used here only for cancellation.
                        BCommandHelper.ExCommandNoProgress(_Index, mList);
                        mList.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(_Index, mList);
                // SetUUID runs once, after all new ids for the account have been drawn.
                AddMaterialID.SetUUID(acc);
                // Returns early only when cancelled before any row was read. An uncancelled run
                // over an empty plan still calls the delete with an empty list.
                if ((aProgress != null) && aProgress.IsCancel && ListIdea.Count == 0)
                    return;
                // Deletion runs only after all inserts are executed; on a cancel the ideas already
                // copied are still removed, so no copy is left beside its original.
                DeleteSEMSeniorIosDetail(acc, ListIdea);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,DeleteReAddSEMSeniorIosDetail.Error", ex);
            }
        }

        #endregion

        #region 修改

        #region 修改常用方法

        /// <summary>
        /// 多线程修改单个属性
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Sets one column to one value on the listed editor ideas in parallel batches and
            // returns the number updated. Validation runs once, and its result is shared by all
            // batches.
            try
            {
                if ((aProgress != null) && aProgress.IsCancel)
                    return 0;

                // The validation result goes with every batch to UpdateContext (BSEMSeniorIosDetail.EditWorkers).
                ValidResult valid = SEMSeniorIosDetailValid.ValidColumn(aColumn, aValue, accId);

                var _Index = DBKeyHelper.GetDBIndex(accId);

                // Ids are split into TaskCount chunks, and each chunk goes to UpdateColumnValues.
                var lstLists = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int aSuccessCount = 0;
                UpdateContext _Context = new UpdateContext { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = valid };
                Parallel.ForEach(lstLists, _Context.UpdateColumnValues);
                aSuccessCount = _Context._SuccessCount;
                // A cancel noticed after the batches finish returns 0, even though batches that
                // already ran may have written their updates.
                if ((aProgress != null) && aProgress.IsCancel)
                    return 0;
                return aSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,UpdataEditor.Error", ex);
                // Any exception, including one from a batch, returns 0.
                return 0;
            }

        }
        #endregion

        #region 复制修改

        /// <summary>
        /// 复制修改
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {

            // Applies a WordCommonEditModel to the listed ideas in parallel batches. The method
            // returns nothing, so failures show only in the log.
            try
            {
                // The as-cast yields null for any other type. The cancel check comes before the
                // model is dereferenced, so a cancelled call returns without touching it.
                var mWordCommonEditModel = aEditMode as WordCommonEditModel;

                if ((aProgress != null) && aProgress.IsCancel)
                    return;

                // MergeColumns gets the model's columns before any batch starts, so every worker
                // sees the merged set.
                MergeColumns(mWordCommonEditModel.Columns);

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Lists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // A ConcurrentBag is used because several batches add parent ids at the same time.
                var _ParentIds = new ConcurrentBag<long>();
                // Each batch runs through WordCommonEditWorker.CollectWordEdits (BSEMSeniorIosDetail.EditWorkers).
                WordCommonEditWorker _Worker = new WordCommonEditWorker { aProgress = aProgress, AccountId = acc, _Index = _Index, wordCommonEditModel = mWordCommonEditModel, _ParentIds = _ParentIds };
                // At most four batches run at once here, while the other bulk methods leave the
                // degree of parallelism at the default.
                Parallel.ForEach(_Lists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.CollectWordEdits);
            }
            catch (Exception ex)
            {
                // A null model or a failing batch ends up here and is only logged.
                AppLogger.Logger.Error("BSEMSeniorIosDetail.cs,WordCommon.Error", ex);
            }
        }
        #endregion
        #endregion

        #region  临时属性








        /// <summary>
        /// Static, so a single value is shared by every call and every thread using this class.
        /// </summary>
        static string RemarkLabel;




        /// <summary>
        /// Static like RemarkLabel, so all callers and parallel workers share one array reference.
        /// </summary>
        static SqlColumn[] ColumnCache;



        #endregion
    }

}
