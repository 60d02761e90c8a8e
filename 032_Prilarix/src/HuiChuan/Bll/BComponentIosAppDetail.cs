/*
 * Runs batch operations on one table of creative rows kept per account in a local database:
 * restoring and deleting rows, copying them out as tab-separated text, pasting them into another
 * account by copy or cut, and bulk word edits over chosen columns. Most methods resolve the
 * account's DBIndex through DBKeyHelper, split the ID list with ListSplitHelper by
 * AppConfig.TaskCount, and run each sublist as one Parallel.ForEach iteration with its own
 * queries. A shared Progress object, when one is given, is polled for IsCancel between steps, and
 * copy and paste advance it as rows are handled. Each public method catches and logs exceptions,
 * including those from the parallel loops, and returns what it has so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl.Controls;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using System.Windows;
using Diagnostics;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentIosAppDetail
    {



        /// <summary>
        /// 批量还原被删除的数据
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Counter shared by all chunk delegates; it is returned after the parallel loop, or as
            // far as it got when an exception is logged.
            int _SuccessCount = 0;
            try
            {
                // A cancel raised before the work starts returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // The account ID picks which database the reads and updates run against, and every
                // chunk below uses this same index.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Each sublist becomes one Parallel.ForEach iteration with its own select and
                // update, so chunks run concurrently and in no fixed order.
                var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(aSplitList, delegate (List<long> a)
                {
                    // Only the ComponentID column is read, because it is only needed to build the
                    // update's ID list.
                    var selCmd_1 = ComponentIosAppDetailEditor.Select(HuiChuanColumn.ComponentID);
                    // Only rows of this chunk whose Status is 4 are matched, so IDs of rows in any
                    // other status are left out of the update.
                    selCmd_1.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == a.ToArray() & ComponentIosAppDetailEditor.Status == 4;
                    var reader_1 = selCmd_1.ExecuteDataReader(_Index);

                    var _idList = new List<long>();
                    // A cancel seen while reading ends only this chunk's delegate; other chunks go
                    // on until they reach their own check.
                    foreach (DataReaderItem readItem in reader_1.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        _idList.Add(readItem.GetInt64(ComponentIosAppDetailEditor.ComponentID));
                    }
                    if (_idList.Count < 1)
                    {
                        _SuccessCount = a.Count;
                        return;
                    }

                    // One update covers every matched ID at once, setting Status to
                    // Constants.Status.Normal and LocalStatus to the Save value of
                    // ElocalMaterialStatus.
                    var updCmd = ComponentIosAppDetailEditor.Update();
                    updCmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == _idList.ToArray();
                    updCmd = updCmd.Set(
                        ComponentIosAppDetailEditor.Status == Constants.Status.Normal,
                        ComponentIosAppDetailEditor.LocalStatus == (int)ElocalMaterialStatus.Save
                    );
                    if (updCmd.ExecuteNonQuery(_Index) > 0)
                    {
                        _SuccessCount += _idList.Count;
                    }
                });

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // The catch also receives exceptions thrown inside the parallel delegates, since
                // Parallel.ForEach rethrows them wrapped in an AggregateException.
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Restore", ex);
                return _SuccessCount;
            }
        }








        private static SqlColumn[] ExcludedReplaceColumns;















        #region 复制


        /// <summary>
        /// 查询创意所有字段信息
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Rows are appended as they are read, so a cancel or an exception returns the text
            // built so far rather than an empty result.
            StringBuilder strData = new StringBuilder();
            try
            {
                // A cancel before the query returns the still-empty builder.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return strData;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // The columns listed in mCopyColumn are read, and the same list fixes the order of
                // fields on each output line below.
                Command aSelectCommand = ComponentIosAppDetailEditor.Select(mCopyColumn.ToArray());
                // All requested IDs go into one query; unlike the other batch methods, this one
                // does not split the list into chunks.
                aSelectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == list.ToArray();
                DataReader aReader = aSelectCommand.ExecuteDataReader(_Index);
                // Display name of the account, put at the start of each line; it is null when the
                // account is not in AppConfig.AccountList, and appending null adds nothing, so the
                // line then starts with a tab.
                var aAccMode = AppConfig.AccountList.Find(t => t.AccId == acc)?.AName;

                // Rows read since the last push to the progress bar.
                Int32 aCurentCount = 0;

                foreach (DataReaderItem aItem in aReader.Read())
                {

                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return strData;
                        }
                        System.Threading.Interlocked.Increment(ref aCurentCount);

                        // Progress is pushed in batches: with a LargeTaskCount of 500, each 500th
                        // row adds 500 to the current Value and resets the counter to 0.
                        if (aCurentCount >= AppConfig.LargeTaskCount)
                        {
                            // The lock on LockObject makes the read, add and set of Progress.Value
                            // one step for any other code that locks the same object.
                            lock (LockObject)
                            {
                                var aTempI = MyConvert.ToInt(aProgress.Value);
                                aTempI += aCurentCount;
                                aProgress.SetValue(aTempI);
                                aCurentCount = 0;
                            }
                        }
                    }

                    // Each row begins with a line break, so the text starts with an empty line,
                    // and each line ends with a tab after its last column.
                    strData.AppendLine();

                    strData.Append(aAccMode);
                    strData.Append("\t");

                    // Fields follow the order of mCopyColumn, each turned into display text by
                    // FormatColumnValue.
                    foreach (var column in mCopyColumn)
                    {
                        strData.Append(FormatColumnValue(column, aItem));
                        strData.Append("\t");
                    }
                }
                return strData;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Copy", ex);
                return strData;
            }

        }

        /// <summary>
        /// Turns one column of a read row into display text, choosing by column name; any name not
        /// listed falls to the default and is shown through ToString of the raw value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn column, DataReaderItem aItem)
        {
            switch (column.Name)
            {
                case "APP_ELOPMENT":
                    // A value of -1 shows Constants.InvalidOptMessage; any other value is printed
                    // with two decimals, for example 3.456 becomes 3.46.
                    return MyConvert.ToDouble(aItem[column.Name], 0) == -1 ? Constants.InvalidOptMessage : MyConvert.ToDouble(aItem[column.Name], 0).ToString("F2");
                case "CREATIVE_STATUS":
                    // The pause state text comes from CommonTypeManager.GetPauseDesc on the raw
                    // value.
                    return CommonTypeManager.GetPauseDesc(aItem[column.Name]);
                case "STATUS_COLUMN":
                    // Each known stored value maps to its own display text, and any other value
                    // shows the same text as the first case.
                    switch (aItem[column.Name].ToString())
                    {
                        case "VALUE_A":
                            return "TEXT_A";
                        case "VALUE_B":
                            return "TEXT_B";
                        case "VALUE_C":
                            return "TEXT_C";
                        default:
                            return "TEXT_A";
                    }
                case "LocalStatus":
                    {
                        // The finance state text is returned through the out parameter of
                        // GetFinanceStateDesc.
                        GetCommonType.GetFinanceStateDesc(aItem[column.Name], out var financeStateDesc);
                        return financeStateDesc;
                    }
                default:
                    return aItem[column.Name].ToString();
            }
        }
        #endregion 复制


        #region 粘贴
        /// <summary>
        /// （本地）粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="editType"></param>
        /// <param name="indexs">Key=账户ID，LIST=创意ID集合</param>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(Int64 aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only Copy and Cut are acted on; any other CopyCutPasteType value does nothing
                // and no error is logged.
                switch (editType)
                {
                    case CopyCutPasteType.Copy: CopyComponents(aTargetAccount, indexs, progress); break;
                    case CopyCutPasteType.Cut: CutComponents(aTargetAccount, indexs, progress); break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Paste", ex);
            }
        }

        /// <summary>
        /// 复制，不能删除老数据
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="aSourceDataCollection"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyComponents(Int64 aTargetAccount, Dictionary<long, List<long>> aSourceDataCollection, Progress aProgress)
        {
            try
            {
                // All chunks of all source accounts write into this one target database.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // Source accounts are handled one after another; only the chunks of a single
                // account run in parallel.
                foreach (var _SourceAccount in aSourceDataCollection.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);

                    var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aSourceDataCollection[_SourceAccount], AppConfig.TaskCount);

                    Parallel.ForEach(aSplitList, delegate (List<long> _ComponentIDs)
                    {
                        // A cancel skips each chunk that has not started yet; chunks already
                        // running check again further on.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        #region 添加创意属性

                        // Attributes are copied before the creatives. If attribute rows exist but
                        // none is inserted, the whole chunk stops.
                        var mAttributeSelectCommand = ComponentIosAppDetailAttributeEditor.Select(ComponentIosAppDetailAttributeColumn.ComponentID, ComponentIosAppDetailAttributeColumn.AttributeID);
                        // Attribute rows are read from the source database for every ComponentID
                        // of the chunk.
                        mAttributeSelectCommand.WhereBuilder = ComponentIosAppDetailAttributeEditor.ComponentID == _ComponentIDs.ToArray();
                        List<ComponentIosAppDetailAttributeEditor> componentIosAppDetailAttributeEditors = mAttributeSelectCommand.ExecuteList<ComponentIosAppDetailAttributeEditor>(_SourceIndex);
                        // One insert command is built for the target, and Set is called on it once
                        // per attribute row read, before it runs once.
                        Command aInsertAttributeCommand = ComponentIosAppDetailAttributeEditor.Insert(ComponentIosAppDetailAttributeColumn.ComponentID, ComponentIosAppDetailAttributeColumn.AttributeID);
                        foreach (ComponentIosAppDetailAttributeEditor item in componentIosAppDetailAttributeEditors)
                        {
                            aInsertAttributeCommand.Set(ComponentIosAppDetailAttributeEditor.ComponentID == item.ComponentID, ComponentIosAppDetailAttributeEditor.AttributeID == item.AttributeID);
                        }
                        // With no attribute rows the insert is skipped and aResult stays 0, which
                        // the check below still accepts so the creatives are copied anyway.
                        int aResult = componentIosAppDetailAttributeEditors.Count > 0 ? aInsertAttributeCommand.ExecuteNonQuery(_TargetIndex) : 0;
                        if (aResult > 0 || componentIosAppDetailAttributeEditors.Count == 0)
                        {
                            ;
                        }
                        else
                        {
                            return;
                        }
                        #endregion

                        #region 添加创意

                        // Source rows are read with PasteColumns, the column set that the new-row
                        // builder is handed.
                        var _ChunkSelectCommand = ComponentIosAppDetailEditor.Select(PasteColumns.ToArray());
                        _ChunkSelectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == _ComponentIDs.ToArray();
                        IList<ComponentIosAppDetailEditor> aEditorList = _ChunkSelectCommand.ExecuteList<ComponentIosAppDetailEditor>(_SourceIndex);

                        // This cancel check sits after the attribute insert, so a cancel here
                        // leaves the attributes of this chunk already written to the target.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var aEditor in aEditorList)
                        {
                            // Builds the target row from the source row, passing the default
                            // database index as the third argument, where Cut passes the source
                            // account's index.
                            var aNewComponentIosAppDetailAddEditor = ComponentIosAppDetailManager.GetNewComponentIosAppDetailAddEditor_CopyAndPaste(aEditor, _TargetIndex, DBKeyHelper.GetDefaultDBIndex());
                            if (aNewComponentIosAppDetailAddEditor == null)
                            {
                                return;
                            }

                            // The source row stays in place; the list entry, tag and cache steps
                            // run only when the insert affected at least one row.
                            if (aNewComponentIosAppDetailAddEditor.Insert().ExecuteNonQuery(_TargetIndex) > 0)
                            {
                                #region 添加到集合中
                                //插入到集合中
                                int aRet = BComponentList.Insert(_TargetIndex, aEditor.ComponentID, 105033);
                                //添加本地标签记录
                                BTag.InsertTag(_TargetIndex, aEditor.ComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosAppDetail, aEditor.LocalStatus);
                                #endregion

                                //调用添加创意成功的事件 用于刷新消息接口缓存
                                AccountHelper.SetCreativeOperateMsgCacheRuleInfo[_TargetIndex.AccId] = new CreativeOperateMsgCacheRuleInfo
                                {
                                    CreativeType = ECreativeType.HuiChuan,
                                    OperateType = ECreativeOperateType.CreateCreative,
                                    CreativeId = 0,
                                };
                            }

                            // Progress.Self is set to 1 after each row, whether its insert
                            // succeeded or not, and a cancel here ends this chunk.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                aProgress.Self = 1;
                            }
                        }
                        #endregion
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Copy", ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="aSourceDataCollection"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutComponents(Int64 aTargetAccount, Dictionary<long, List<long>> aSourceDataCollection, Progress aProgress)
        {

            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (var _SourceAccount in aSourceDataCollection.Keys)
                {
                    // Cancellation is also checked before each source account, so a cancel stops
                    // any later accounts from starting.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);

                    var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aSourceDataCollection[_SourceAccount], AppConfig.TaskCount);

                    Parallel.ForEach(aSplitList, delegate (List<long> _WordIDs)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Source rows are read before the attributes are copied, so the list
                        // handled below is fixed even if the source changes later.
                        var _ChunkSelectCommand = ComponentIosAppDetailEditor.Select(PasteColumns.ToArray());
                        _ChunkSelectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == _WordIDs.ToArray();
                        IList<ComponentIosAppDetailEditor> aEditorList = _ChunkSelectCommand.ExecuteList<ComponentIosAppDetailEditor>(_SourceIndex);


                        // Attribute rows are read and inserted as in CopyComponents, with one
                        // insert command carrying a Set per attribute row.
                        var mAttributeSelectCommand = ComponentIosAppDetailAttributeEditor.Select(ComponentIosAppDetailAttributeColumn.ComponentID, ComponentIosAppDetailAttributeColumn.AttributeID);
                        mAttributeSelectCommand.WhereBuilder = ComponentIosAppDetailAttributeEditor.ComponentID == _WordIDs.ToArray();
                        List<ComponentIosAppDetailAttributeEditor> componentIosAppDetailAttributeEditors = mAttributeSelectCommand.ExecuteList<ComponentIosAppDetailAttributeEditor>(_SourceIndex);
                        Command aInsertAttributeCommand = ComponentIosAppDetailAttributeEditor.Insert(ComponentIosAppDetailAttributeColumn.ComponentID, ComponentIosAppDetailAttributeColumn.AttributeID);
                        foreach (ComponentIosAppDetailAttributeEditor item in componentIosAppDetailAttributeEditors)
                        {
                            aInsertAttributeCommand.Set(ComponentIosAppDetailAttributeEditor.ComponentID == item.ComponentID, ComponentIosAppDetailAttributeEditor.AttributeID == item.AttributeID);
                        }
                        // If attribute rows exist but none is inserted, this chunk is dropped and
                        // none of its rows are moved or deleted.
                        int aResult = componentIosAppDetailAttributeEditors.Count > 0 ? aInsertAttributeCommand.ExecuteNonQuery(_TargetIndex) : 0;

                        if (aResult > 0 || componentIosAppDetailAttributeEditors.Count == 0)
                        {
                            ;
                        }
                        else
                        {
                            return;
                        }


                        // A cancel here comes after the attribute insert, so attributes may
                        // already be in the target while the creative rows of this chunk are not
                        // moved.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var aEditor in aEditorList)
                        {
                            // The third argument is the database index of the row's own AccountID,
                            // where CopyComponents passes the default index.
                            var aNewComponentIosAppDetailAddEditor = ComponentIosAppDetailManager.GetNewComponentIosAppDetailAddEditor_CopyAndPaste(aEditor, _TargetIndex, DBKeyHelper.GetDBIndex(aEditor.AccountID));

                            // A row the builder rejects is skipped and stays in the source, and
                            // the rest of the chunk goes on.
                            if (null == aNewComponentIosAppDetailAddEditor)
                                continue;


                            // The source row is deleted only after its insert into the target
                            // affected a row, so a failed insert leaves the original where it was.
                            if (aNewComponentIosAppDetailAddEditor.Insert().ExecuteNonQuery(_TargetIndex) > 0)
                            {
                                // The account whose database holds the source row, taken from the
                                // row itself.
                                long mAccountID = 0;
                                mAccountID = aEditor.AccountID;

                                // The delete runs against the database of the row's own AccountID
                                // and removes only the row with this ComponentID.
                                ComponentIosAppDetailEditor.Delete().Where(ComponentIosAppDetailEditor.ComponentID == aEditor.ComponentID).ExecuteNonQuery(DBKeyHelper.GetDBIndex(mAccountID));

                                #region 添加到集合中
                                //插入到集合中
                                int aRet = BComponentList.Insert(_TargetIndex, aEditor.ComponentID, 105033);

                                // A negative result from the list insert skips the tag and the
                                // cache entry for this row, but by then the row has already been
                                // moved and its source deleted.
                                if (aRet < 0)
                                {
                                    continue;
                                }
                                //添加本地标签记录
                                BTag.InsertTag(_TargetIndex, aEditor.ComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosAppDetail, aEditor.LocalStatus);
                                #endregion

                                //调用添加创意成功的事件 用于刷新消息接口缓存
                                AccountHelper.SetCreativeOperateMsgCacheRuleInfo[_TargetIndex.AccId] = new CreativeOperateMsgCacheRuleInfo
                                {
                                    CreativeType = ECreativeType.HuiChuan,
                                    OperateType = ECreativeOperateType.CreateCreative,
                                    CreativeId = 0,
                                };
                            }

                            // Progress.Self is set to 1 after each row, whether it was moved or
                            // not, and a cancel here ends this chunk.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                aProgress.Self = 1;
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Copy", ex);
            }

        }
        #endregion 粘贴


        #region 删除

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                // A cancel before starting returns 0 without deleting anything.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // The index is resolved only to pass its AccId on; DeleteByComponentID is given
                // the account ID, not the index.
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                var _Lock = "_Lock";

                Parallel.ForEach(aSplitList, delegate (List<long> a)
                {
                    // Each chunk goes to DeleteByComponentID with a fresh editor and
                    // ESwitchStatus.None; speed mode follows Progress.DeleteSpeedMode and is off
                    // when no Progress is given.
                    DeleteByComponentID(accId: _Index.AccId, speedMode: aProgress != null && aProgress.DeleteSpeedMode, speedEditor: new ComponentIosAppDetailEditor(), switchStatus: ESwitchStatus.None, aIDs: a);
                });

                // Progress is not passed to the chunk calls, so a cancel is only seen here after
                // all chunks finish, and it makes the method return 0.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.Delete", ex);
                return _Count;
            }
        }

        /// <summary>
        /// 批量删除并重新创建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancel before starting returns 0 and skips the SetUUID call at the end.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Unlike Delete, the raw account ID is passed straight through, and each chunk
                // checks for a cancel before it starts.
                Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), delegate (List<long> a)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each chunk gets an empty app-ID dictionary, and speed mode follows
                    // Progress.DeleteSpeedMode, off when no Progress is given.
                    int aTemp = DeleteReAddByID(accId: acc, aComponetIDs: a, aBAPPIDs: new Dictionary<long, string>(), speedMode: aProgress != null && aProgress.DeleteSpeedMode);
                    // Counts are added only in speed mode, so without it the method returns 0 even
                    // when chunks report success.
                    if (aTemp > 0 && aProgress != null && aProgress.DeleteSpeedMode)
                    {
                        System.Threading.Interlocked.Exchange(ref _SuccessCount, _SuccessCount + aTemp);
                    }
                });
                // A cancel during the run returns 0 after all chunks finish, and SetUUID is not
                // called.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // SetUUID runs once for the account after all chunks, and is skipped when the
                // method was cancelled or an exception was logged.
                Prilarix.HuiChuan.Common.AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.DeleteReAdd", ex);
                return _SuccessCount;
            }
        }
        #endregion




        /// <summary>
        /// 标题更新修改选取保存的字段
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast gives null for any other model type; the Columns access below then
                // throws and the catch logs it, so nothing is updated.
                Prilarix.ExControl.WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                List<SqlColumn> _Columns;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The columns to read come from the edit model, passed through DistinctColumns,
                // and the same set is used for every chunk.
                _Columns = DistinctColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // At most four chunks run at once here, while the loops in Restore, Delete and
                // paste use the default, unbounded setting.
                Parallel.ForEach(aSplitList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, delegate (List<long> _Ids)
                {

                    var selCmd = ComponentIosAppDetailEditor.Select(_Columns.ToArray());
                    // Only rows of this chunk whose Status is 4 are read and edited; rows in any
                    // other status are left as they are.
                    selCmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == _Ids.ToArray() & ComponentIosAppDetailEditor.Status == 4;
                    var reader = selCmd.ExecuteDataReader(_Index);
                    // Changes are collected per row first and written after the read loop ends, so
                    // the reader is finished before any update runs.
                    Dictionary<long, ParameterArray> idArray = new Dictionary<long, ParameterArray>();
                    foreach (DataReaderItem readItem in reader.Read())
                    {
                        // A cancel while reading ends this chunk before any of its updates are
                        // written.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray array = new ParameterArray();
                        // ApplyCommonWordEdit gets the account, the row's LocalStatus, the row and
                        // the model, and fills array; a false result leaves the row out of the
                        // update set.
                        if (!ApplyCommonWordEdit(acc, readItem.GetString(ComponentIosAppDetailEditor.LocalStatus), readItem, wordCommonEditModel, ref array))
                        {
                            continue;
                        }
                        // Rows are keyed by ComponentID; Dictionary.Add throws if the same ID is
                        // read twice, and the catch then logs the error.
                        idArray.Add(readItem.GetInt64(ComponentIosAppDetailEditor.ComponentID), array);
                    }

                    foreach (KeyValuePair<long, ParameterArray> item in idArray)
                    {
                        // Each row gets its own update with its own set of changed fields, matched
                        // by ComponentID and limited to one row.
                        var updCmd_1 = ComponentIosAppDetailEditor.Update(item.Value);
                        updCmd_1.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == item.Key;
                        updCmd_1.Limit(1).ExecuteNonQuery(_Index);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.WordEditCommon", ex);
            }
        }



        /// <summary>
        /// 标题删除修改选取保存的字段
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast gives null for any other model type; the Columns access below then
                // throws and the catch logs it, so nothing is updated.
                Prilarix.ExControl.WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                List<SqlColumn> _Columns;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The columns to read come from the delete model, passed through DistinctColumns.
                _Columns = DistinctColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // At most four chunks run at once.
                Parallel.ForEach(aSplitList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, delegate (List<long> _Ids)
                {
                    var selCmd = ComponentIosAppDetailEditor.Select(_Columns.ToArray());
                    selCmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == Ids.ToArray() & ComponentIosAppDetailEditor.Status == 4;
                    var reader = selCmd.ExecuteDataReader(_Index);
                    // Changes are collected per row first and written after the read loop ends, so
                    // the reader is finished before any update runs.
                    Dictionary<long, ParameterArray> idArray = new Dictionary<long, ParameterArray>();
                    foreach (DataReaderItem readItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray array = new ParameterArray();
                        // ApplyDeleteWordEdit gets the row's LocalStatus, the row and the model,
                        // but no account ID; a false result leaves the row out of the update set.
                        if (!ApplyDeleteWordEdit(readItem.GetString(ComponentIosAppDetailEditor.LocalStatus), readItem, wordDeleteEditModel, ref array))
                        {
                            continue;
                        }
                        idArray.Add(readItem.GetInt64(ComponentIosAppDetailEditor.ComponentID), array);
                    }

                    foreach (KeyValuePair<long, ParameterArray> item in idArray)
                    {
                        // Each row gets its own update matched by ComponentID and limited to one
                        // row.
                        var updCmd_1 = ComponentIosAppDetailEditor.Update(item.Value);
                        updCmd_1.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == item.Key;
                        updCmd_1.Limit(1).ExecuteNonQuery(_Index);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.WordEditDelete", ex);
            }
        }

        /// <summary>
        /// 创意替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast gives null for any other model type; the Columns access below then
                // throws and the catch logs it.
                Prilarix.ExControl.WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                List<SqlColumn> _Columns;
                Regex _Regex;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                _Columns = DistinctColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by every chunk; a
                // Regex object can be used from several threads at once.
                _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var aSplitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // At most four chunks run at once.
                Parallel.ForEach(aSplitList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, delegate (List<long> _Ids)
                {
                    var selCmd = ComponentIosAppDetailEditor.Select(_Columns.ToArray());
                    selCmd.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == Ids.ToArray() & ComponentIosAppDetailEditor.Status == 4;
                    var reader = selCmd.ExecuteDataReader(_Index);
                    // Changes are collected per row first and written after the read loop ends, so
                    // the reader is finished before any update runs.
                    Dictionary<long, ParameterArray> idArray = new Dictionary<long, ParameterArray>();
                    foreach (DataReaderItem readItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        ParameterArray array;
                        // EditWordReplace applies the shared regex to the row and returns the
                        // changed fields through the out array; a false result leaves the row out
                        // of the update set.
                        if (!EditWordReplace(acc, readItem.GetString(ComponentIosAppDetailEditor.LocalStatus), readItem, wordReplaceEditModel, _Regex, out array))
                        {
                            continue;
                        }
                        idArray.Add(readItem.GetInt64(ComponentIosAppDetailEditor.ComponentID), array);
                    }

                    foreach (KeyValuePair<long, ParameterArray> item in idArray)
                    {
                        // Each row gets its own update matched by ComponentID and limited to one
                        // row.
                        var updCmd_1 = ComponentIosAppDetailEditor.Update(item.Value);
                        updCmd_1.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == item.Key;
                        updCmd_1.Limit(1).ExecuteNonQuery(_Index);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BComponentIosAppDetail.WordEditReplace", ex);
            }
        }
    }
}
