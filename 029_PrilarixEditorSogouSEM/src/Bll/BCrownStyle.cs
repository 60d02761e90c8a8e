/*
 * Provides static operations on crown style rows: reading them by group, exporting them as text
 * lines, deleting them by id list, by selection or by group, deleting and re-adding them, moving
 * them to another group, and bulk-editing one column. Most operations follow the same path. They
 * resolve a DBIndex from the account id, build a select Command over a column list, walk the rows
 * in an ExecuteDataReader callback that returns true to keep reading, and collect write Commands.
 * They then hand the commands to BTag.ExequteCommand and report through BTag.Report. A cancelled
 * Progress makes a method return early. Exceptions are logged and turned into a neutral result
 * such as 0, null or no return value. Several methods declare a local list named mUpDataColumns,
 * which hides the static field of the same name.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using static Prilarix.Data.V3.Sem;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 皇冠样式Bll
    /// </summary>
    public partial class BCrownStyle
    {
        private static List<SqlColumn> mBaseColumns;

        private static List<SqlColumn> mShowColumns;


        /// <summary>
        /// 缓存--皇冠样式编辑页限量字段
        /// </summary>
        private static List<Column> mUpDataGridColumns = new List<Column>()
                                {
                                    CrownStyleEditor.Id,CrownStyleEditor.AccountId, CrownStyleEditor.CampaignId, CrownStyleEditor.GroupId, CrownStyleEditor.Type, CrownStyleEditor.DynamicAd, CrownStyleEditor.Pause
                                  ,  CrownStyleEditor.Creative, CrownStyleEditor.TitleMask, CrownStyleEditor.ImageId, CrownStyleEditor.Url, CrownStyleEditor.MobileUrl, CrownStyleEditor.MatchType
                                    , CrownStyleEditor.Label, CrownStyleEditor.StyleTwo, CrownStyleEditor.Price, CrownStyleEditor.OldPrice, CrownStyleEditor.PromoText, CrownStyleEditor.CreativeSwitch
                                  , CrownStyleEditor.KeywordSwitch, CrownStyleEditor.TitleMaskSwitch, CrownStyleEditor.PriceSwitch
                                    , CrownStyleEditor.OldPriceSwitch, CrownStyleEditor.ScreenPause,CrownStyleEditor.PromoTextSwitch
                                    ,CrownStyleEditor.TwoLineKeywordSwitch, CrownStyleEditor.LandingPage, CrownStyleEditor.MacroReplaceStatus
                                    ,CrownStyleEditor.MacroFailReason, CrownStyleEditor.MacroReplaceProgress, CrownStyleEditor.MacroStart
                                    ,CrownStyleEditor.MacroEnd, CrownStyleEditor.MacroSwitch, CrownStyleEditor.LocalStatus
                                    ,CrownStyleEditor.PatchDesc, CrownStyleEditor.RepeatStatus, CrownStyleEditor.RebackData
                                    ,CrownStyleEditor.Version, CrownStyleEditor.RecordTime
                                };

        private static string mStrText1;

        private static string mStrText2;

        private static string mStrText3;

        private static string mStrText4;

        private static string mStrText5;


        /// <summary>
        /// 修改更新状态使用的查询字段
        /// </summary>
        private static List<SqlColumn> mUpDataColumns = new List<SqlColumn>()
        {
             CrownStyleEditor.Id, CrownStyleEditor.AccountId, CrownStyleEditor.CampaignId, CrownStyleEditor.GroupId, CrownStyleEditor.Type
                , CrownStyleEditor.DynamicAd, CrownStyleEditor.Pause, CrownStyleEditor.Creative, CrownStyleEditor.TitleMask, CrownStyleEditor.ImageId, CrownStyleEditor.Url, CrownStyleEditor.MobileUrl, CrownStyleEditor.MatchType
                                    , CrownStyleEditor.Label, CrownStyleEditor.StyleTwo, CrownStyleEditor.Price, CrownStyleEditor.OldPrice, CrownStyleEditor.PromoText, CrownStyleEditor.CreativeSwitch
                                  , CrownStyleEditor.KeywordSwitch, CrownStyleEditor.TitleMaskSwitch, CrownStyleEditor.PriceSwitch
                                    , CrownStyleEditor.OldPriceSwitch, CrownStyleEditor.ScreenPause,CrownStyleEditor.PromoTextSwitch
                                    ,CrownStyleEditor.TwoLineKeywordSwitch, CrownStyleEditor.LandingPage, CrownStyleEditor.MacroReplaceStatus
                                    ,CrownStyleEditor.MacroFailReason, CrownStyleEditor.MacroReplaceProgress, CrownStyleEditor.MacroStart
                                    ,CrownStyleEditor.MacroEnd, CrownStyleEditor.MacroSwitch, CrownStyleEditor.LocalStatus, CrownStyleEditor.Tag
        };


        #region 获取、增删改操作



        /// <summary>
        /// 根据GroupId获取高级样式
        /// </summary>
        /// <param name="sqlColumns"></param>
        /// <param name="key"></param>
        /// <param name="group"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader? SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.XiaoLu)
        {
            // The table index comes from the platform value cast to int together with the key,
            // while the other methods here use the single-argument overload that takes only the
            // account id.
            DBIndex index = DBKeyHelper.GetTableIndex((int)aType, key);
            // This local list hides the static mUpDataColumns field. Copying the caller's columns
            // into it means Id can be appended without modifying the list the caller passed in.
            List<SqlColumn> mUpDataColumns = new List<SqlColumn>();
            mUpDataColumns.AddRange(sqlColumns);
            // Id is always appended, so each returned row carries its identifier even when the
            // caller's column list lacks it.
            mUpDataColumns.Add(CrownStyleEditor.Id);
            Command command = AdvancedStylesList.Select
                                   (
                                   mUpDataColumns.ToArray()
                                   );
            // Only rows whose GroupId equals the given group are selected.
            command.WhereBuilder = AdvancedStylesList.GroupId == group;
            // The reader is returned without being consumed, so iterating the rows is left to the
            // caller.
            return command.ExecuteDataReader(index);
        }

        /// <summary>
        /// 复制皇冠样式
        /// 会返回字符串给Controller Error
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list">复制id</param>
        /// <param name="aProgress"></param>
        /// <param name="Title">是否输出标题</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder? Copy(long acc, List<long> list, Progress aProgress, bool Title = false)
        {
            try
            {
                StringBuilder _Builder = new StringBuilder();
                // A cancelled progress yields an empty builder rather than null. Null is returned
                // only from the exception path.
                if (aProgress != null && aProgress.IsCancel)
                    return _Builder;

                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                // mCopyColumns drives both the select list and the per-row cells below, which
                // keeps each cell in the same order as the header names.
                Command command = CrownStyleEditor.Select
                   (
                   mCopyColumns.ToArray()
                 );
                // The filter is an Id-in-list condition built from the requested ids.
                command.WhereBuilder = CrownStyleEditor.Id == list.ToArray();


                // The account name is looked up once for all rows. If no configured account has
                // this id, the name is null and is placed into every row's list as null.
                string? _AccountName = AppConfig.AccountList.Find(ps => ps.AId == acc)?.AName;

                // This counter exists only to make the header print once. It is incremented just
                // when the header is written.
                int i = 0;
                command.ExecuteDataReader(index, dataReaderItem =>
                {
                    List<string> NotNullObjectList = new List<string>();
                    foreach (SqlColumn oSqlColumn in mCopyColumns)
                    {
                        NotNullObjectList.Add(GetCopyCellText(oSqlColumn, dataReaderItem));
                    }

                    // With Title set, the header line of renamed column names is written before
                    // the first data row. Without it, only data rows are produced.
                    if (Title && i == 0)
                    {
                        i++;
                        _Builder.Append($"{QuaveNor.Ellanix.V4.XiaoluHelper.List2Str(mCopyColumns.Select(ps => MoreTable.ReName(ps.Name)).ToList())}\r\n");
                    }

                    // Each data line starts with fixed leading fields in this order: "0", "0", the
                    // account id, the account name, the campaign id, an empty field, the group id,
                    // another empty field and UtilityHelper.P4NoFund. The copied cells follow
                    // after these.
                    List<string> _List = new List<string>
                    {
                        "0","0", acc.ToString(), _AccountName, dataReaderItem.GetString(CrownStyleEditor.CampaignId), "", dataReaderItem.GetString(CrownStyleEditor.GroupId), "", UtilityHelper.P4NoFund
                   };
                    _List.AddRange(NotNullObjectList);
                    // Each row's fields are joined by List2Str and terminated with CRLF, so every
                    // row becomes one line of the result.
                    _Builder.Append($"{QuaveNor.Ellanix.V4.XiaoluHelper.List2Str(_List)}\r\n");
                    return true;
                }, forceReadBLL: true);

                return _Builder;
            }
            catch (Exception ex)
            {
                // Any failure while reading or formatting discards the partial text and returns
                // null.
                logger.Error(TipsHelper.Err_Extract_UnExpected, ex);
                return null;
            }
        }

        /// <summary>
        /// Turns one column of a row into export text. The Pause column is rendered through
        /// GetPauseDesc, and every other column goes through ToString on the raw cell value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCopyCellText(SqlColumn aColumn, DataReaderItem aItem)
        {
            switch (aColumn.Name)
            {
                case "Pause":
                    return GetPauseDesc(aItem[aColumn.Name]);
                default:
                    break;
            }
            return aItem[aColumn.Name].ToString();
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <param name="isBatch">是否直接删除</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            int _Result = 0;

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _Result;

                // One index is resolved here and shared by every parallel chunk below.
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                //标签需要的信息
                List<SqlColumn> _NeedColumn = new List<SqlColumn> { CrownStyleEditor.Tag, CrownStyleEditor.Id, CrownStyleEditor.LocalStatus, CrownStyleEditor.RepeatStatus };
                // The columns selected for each deleted row are Tag, Id, LocalStatus and
                // RepeatStatus, followed by the upload columns.
                _NeedColumn.AddRange(mUploaddColumns);

                // The id list is split according to AppConfig.TaskCount, and DeleteWork runs on
                // each chunk in parallel, with all chunks reading the same index and column list.
                // Parallel.ForEach blocks until every chunk finishes. An exception in any chunk
                // surfaces here as an AggregateException and is caught and logged below.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aArg1 =>
                {
                    DeleteWork(aArg1, _Index, _NeedColumn, aProgress, isBatch);
                });


                return _Result;
            }
            catch (Exception ex)
            {
                logger.Error(TipsHelper.Err_Delete_UnExpected, ex);
                return _Result;
            }
        }

        /// <summary>
        /// 根据查询条件删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list">查询条件</param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            try
            {
                // Because && binds tighter than ||, this returns 0 in two cases: when the progress
                // is cancelled, or when the account is absent from the selection dictionary and
                // the selection is not in except mode.
                if (aProgress != null && aProgress.IsCancel || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                    return 0;

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                    return 0;


                // This local list hides the static field of the same name. It holds the tag and
                // status columns that the local delete needs, plus the upload columns.
                List<SqlColumn> mUpDataColumns = new List<SqlColumn> { CrownStyleEditor.Tag, CrownStyleEditor.Id, CrownStyleEditor.LocalStatus, CrownStyleEditor.RepeatStatus };
                mUpDataColumns.AddRange(mUploaddColumns);

                Command SelectCommand = BCrownStyleEditor.GetJoinSelectCommand(mUpDataColumns);

                // BTag.GetExWhere turns the selection model into the where clause over
                // CrownStyleEditor.Id for this account.
                SelectCommand.WhereBuilder = BTag.GetExWhere(acc, CrownStyleEditor.Id, list);

                List<Command> commands = new List<Command>();
                int i = 0;
                SelectCommand.ExecuteDataReader(_Index, dataReaderItem =>
                {
                    // Each row produces one local-delete command for the crown table in bulk mode.
                    // SetDelete also receives the planIds and groupIds lists.
                    commands.Add(ETongBu.LocalDelete.SetDelete(dataReaderItem, EnumDb.EnumTable.DB_Crown, true, planIds, groupIds, aIsBulk: true));

                    // ExequteCommand is called after every row with the growing list, and once
                    // more after reading with an extra argument of 0. Report follows the same
                    // pattern, receiving the running counter by ref together with the list size,
                    // and then 0 at the end.
                    BTag.ExequteCommand(commands, _Index);

                    BTag.Report(aProgress, mUpDateDataTip, ref i, commands.Count);
                    return true;

                }, forceReadBLL: true);


                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, mUpDateDataTip, ref i, 0);

                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // 1 means the pass ran to completion. 0 covers early exit, cancellation after
                // execution, and exceptions.
                return 1;
            }
            catch (Exception ex)
            {
                logger.Error(TipsHelper.Err_Delete_UnExpected, ex);
                return 0;
            }
        }

        /// <summary>
        /// 根据组id删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aSourceGroupId"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByParent(long acc, long aSourceGroupId, Progress aProgress = null)
        {
            int _Result = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                List<SqlColumn> mUpDataColumns = new List<SqlColumn> { CrownStyleEditor.Tag, CrownStyleEditor.Id, CrownStyleEditor.LocalStatus, CrownStyleEditor.RepeatStatus };
                mUpDataColumns.AddRange(mUploaddColumns);

                Command SelectCommand = BCrownStyleEditor.GetJoinSelectCommand(mUpDataColumns);

                // The rows to remove are those whose GroupId equals the source group.
                SelectCommand.WhereBuilder = AdvancedStylesList.GroupId == aSourceGroupId;

                List<Command> commands = new List<Command>();
                int i = 0;
                SelectCommand.ExecuteDataReader(_Index, dataReaderItem =>
                {
                    // This is a physical delete of the single row matching the current Id, with no
                    // local delete flag involved.
                    Command command = CrownStyleEditor.Delete()
                                .WhereBuilder
                                (
                                CrownStyleEditor.Id == (long)dataReaderItem[CrownStyleEditor.Id]
                                );

                    // The values of the upload columns are joined with commas so the display text
                    // records what the row held before removal.
                    string NotNullObjectList = SqlColumnDataHelper.GetCellValueFromList(dataReaderItem, mUploaddColumns.ToList(), ",");
                    // The display text attached to the delete has a header line marking it as a
                    // physical delete of a crown style, followed by the id and the joined values.
                    command.Parameter(MoreTable.Display, $"\r\n[皇冠样式/物理删除]\r\nid: {dataReaderItem[CrownStyleEditor.Id]}\r\n{NotNullObjectList}", false);

                    commands.Add(command);
                    return true;

                }, forceReadBLL: true);


                // Unlike the selection-based delete, nothing runs while reading. The full command
                // list is executed in one call after the reader finishes.
                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, mUpDateDataTip, ref i, 0);

                if (aProgress != null && aProgress.IsCancel)
                    return _Result;

                // Tag repeat state for the source group is recalculated only after the deletes ran
                // and only if the progress was not cancelled.
                BCrownStyleEditor.UpdateTagRepeat(_Index, aSourceGroupId);

                return _Result;
            }
            catch (Exception ex)
            {
                logger.Error(TipsHelper.Err_Delete_UnExpected, ex);
                return _Result;
            }
        }

        /// <summary>
        /// 删除并重新复制添加
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress = null)
        {
            // The out list is assigned before the try block, so callers get a non-null list on
            // every return path, including exceptions.
            oPlanIds = new List<long>();

            try
            {
                if (aProgress != null && aProgress.IsCancel || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                    return 0;

                List<long> planIds = new List<long>();

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> mUpDataColumns = new List<SqlColumn>();
                // All columns plus the upload columns are selected, because each row is both
                // deleted and used as the source for its re-added copy.
                mUpDataColumns.AddRange(mAllColumns);
                mUpDataColumns.AddRange(mUploaddColumns);
                Command SelectCommand = BCrownStyleEditor.GetJoinSelectCommand(mUpDataColumns);

                SelectCommand.WhereBuilder = BTag.GetExWhere(acc, CrownStyleEditor.Id, list);

                List<Command> _CommandList = new List<Command>();

                int i = 0;
                SelectCommand.ExecuteDataReader(_Index, (dataReaderItem) =>
                {
                    // DeleteBigCopy appends this row's commands to the shared list and records its
                    // plan id in planIds.
                    DeleteBigCopy(_Index, _CommandList, planIds, dataReaderItem, acc);
                    return true;

                }, forceReadBLL: true);

                BTag.ExequteCommand(_CommandList, _Index, 0);

                BTag.Report(aProgress, mUpDateDataTip, ref i, 0);

                // AddMaterialID.SetUUID runs for the account after the commands have executed.
                AddMaterialID.SetUUID(acc);
                // Plan ids are de-duplicated, because several rows can share one plan.
                oPlanIds = planIds.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                logger.Error(TipsHelper.Err_DeleteReAdd, ex);
                return 0;
            }
        }


        /// <summary>
        /// 复制量大的移动
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aSourceGroupId"></param>
        /// <param name="aNewGroupId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveByGroup(long acc, long aSourceGroupId, long aNewGroupId, long aNewPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                // First pass: every AdvancedStylesList row of the source group is read, only to
                // collect the ids.
                Command _SelectCommand = AdvancedStylesList.Select();
                _SelectCommand.WhereBuilder = AdvancedStylesList.GroupId == aSourceGroupId;

                DataReader _DataReader = _SelectCommand.ExecuteDataReader(_Index);

                List<long> ids = new List<long>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    ids.Add((long)dataReaderItem[AdvancedStylesList.Id]);
                }

                Command SelectCommand = CrownStyleEditor.Select();
                // Second pass: the crown style rows with those ids are loaded, so each one can be
                // updated with its own tag values.
                SelectCommand.WhereBuilder = CrownStyleEditor.Id == ids.ToArray();

                List<Command> _CommandList = new List<Command>();
                int j = 0;
                SelectCommand.ExecuteDataReader(_Index, (dataReaderItem) =>
                {
                    // A RightLock record for this row's id is built here and attached to the
                    // update through SetParameter, so the lock insert travels with the update
                    // command.
                    var rightLockInsertCommand = RightLock.Insert.Parameter(RightLock.SourceId, dataReaderItem[CrownStyleEditor.Id]).Parameter(RightLock.OprType, 3).Parameter(RightLock.WordType, 5).Parameter(RightLock.DataStatus, 1);
                    // Each row is re-pointed at the given account, new plan and new group, and
                    // LocalStatus is set to 9. DisplayTag and MatchTag are written back with the
                    // values read from the row.
                    Command command = CrownStyleEditor.Update()
                        .Parameter(CrownStyleEditor.AccountId, acc)
                        .Parameter(CrownStyleEditor.CampaignId, aNewPlanId)
                        .Parameter(CrownStyleEditor.GroupId, aNewGroupId)
                        .Parameter(CrownStyleEditor.LocalStatus, (sbyte)9)

                        .Parameter(MoreTable.DisplayTag, dataReaderItem[MoreTable.DisplayTag])
                        .Parameter(MoreTable.MatchTag, dataReaderItem[MoreTable.MatchTag])

                        .WhereBuilder
                        (
                        CrownStyleEditor.Id == dataReaderItem[CrownStyleEditor.Id]
                        ).SetParameter(rightLockInsertCommand);

                    _CommandList.Add(command);
                    return true;
                }, forceReadBLL: true);

                // All move updates run together after reading, followed by one progress report and
                // SetUUID for the account.
                BTag.ExequteCommand(_CommandList, _Index, 0);
                BTag.Report(aProgress, mUpDateDataTip, ref j, 0);
                AddMaterialID.SetUUID(acc);

                if (aProgress != null && aProgress.IsCancel)
                    return;

                // If the progress was not cancelled after the updates, the same ids are passed to
                // the list-based Delete with no Progress and isBatch false. That delete therefore
                // cannot be cancelled from here.
                Delete(acc, ids);

            }
            catch (Exception ex)
            {
                // Failures are only logged. The method returns nothing, so the caller receives no
                // signal that the move failed.
                logger.Error("皇冠样式移动异常", ex);
            }
        }


        /// <summary>
        ///  批量修改推广创意
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            //修改的组id
            oGroupIds = new List<long>();
            // Both out lists are reset first, so they are non-null on every return, including the
            // early and exception paths.
            oPlanIds = new List<long>();
            try
            {
                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // The guard has the same precedence as in Delete: it returns 0 when cancelled, or
                // when the account is absent from the selection and the selection is not in except
                // mode.
                if (aProgress != null && aProgress.IsCancel || !isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected)
                    return 0;

                DBIndex _Index = DBKeyHelper.GetTableIndex(accId);


                if (aProgress != null && aProgress.IsCancel)
                    return 0;


                List<SqlColumn> mUpDataColumns = new List<SqlColumn> { CrownStyleEditor.Tag, CrownStyleEditor.Id, CrownStyleEditor.LocalStatus, CrownStyleEditor.RepeatStatus };
                mUpDataColumns.AddRange(mUploaddColumns);
                mUpDataColumns.Add(aColumn);

                // For any column other than Pause, the narrow list built above is discarded and
                // replaced by all columns plus the upload columns.
                if (!aColumn.Name.Equals(CrownStyleEditor.Pause.Name))
                {
                    mUpDataColumns = new List<SqlColumn>(mAllColumns);
                    mUpDataColumns.AddRange(mUploaddColumns);
                }

                // GetSelectCommand builds the select from these columns together with the account
                // and the selection model.
                Command SelectCommand = GetSelectCommand(mUpDataColumns, accId, isExselect);

                List<Command> commands = new List<Command>();

                int _comcount = 0;
                int? _Status = null;
                // Editing Pause picks a status code. A value that converts to 0 gives 53, and any
                // other value gives 54. For example, "1" gives 54, while a value that cannot be
                // converted falls back to 0 and gives 53.
                if (aColumn.Name.Equals(CrownStyleEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = 53;
                    }
                    else
                    {
                        _Status = 54;
                    }
                }
                SelectCommand.ExecuteDataReader(_Index, (dataReaderItem) =>
                {
                    // Each matching row gets aColumn set to aValue, with a RightLock insert for
                    // its id attached through SetParameter. The lock's DataStatus here is 5,
                    // whereas the move uses 1.
                    commands.Add(CrownStyleEditor.Update()
                    .Parameter(aColumn, aValue)
                    .WhereBuilder(CrownStyleEditor.Id == dataReaderItem[CrownStyleEditor.Id]).SetParameter(
                        RightLock.Insert
                        .Parameter(RightLock.SourceId, dataReaderItem[CrownStyleEditor.Id])
                       .Parameter(RightLock.OprType, 3)
                       .Parameter(RightLock.DataStatus, 5)
                     .Parameter(RightLock.WordType, 5)
                    ));

                    // This uses the same per-row and final ExequteCommand and Report pattern as
                    // the selection-based delete.
                    BTag.ExequteCommand(commands, _Index);

                    BTag.Report(aProgress, mUpDateDataTip, ref _comcount, commands.Count);
                    return true;

                }, forceReadBLL: true);

                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, mUpDateDataTip, ref _comcount, 0);

                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();

                return 1;
            }
            catch (Exception ex)
            {
                logger.Error(TipsHelper.Err_Edit_UnExpected, ex);
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// 修改弹窗生成sql参数
        /// </summary>
        /// <param name="dynamicAd"></param>
        /// <param name="aTabEditModel"></param>
        /// <returns></returns>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<int> GetDynamicAdList(object dynamicAd, TabEditModel aTabEditModel)
        {
            // The stored value is parsed as a JSON list of ints, with an empty list as the
            // fallback. The null check below also covers a null result from the deserializer.
            List<int>? mInts = MyJson.Deserialize<List<int>>(dynamicAd, new List<int>());
            List<int> OverrideDis = aTabEditModel.Tabs;
            // The default of a single 0 is returned unchanged for mode 3 and for any unrecognised
            // mode.
            List<int> Dis = new List<int>() { 0 };

            if (mInts == null)
                mInts = new List<int>();
            int i = aTabEditModel.EditMode;
            switch (i)
            {
                // Mode 0 unions the stored list with the tabs, drops duplicates and removes 0. For
                // example, stored [1,2] with tabs [2,3] gives [1,2,3].
                case 0://覆盖
                    mInts.AddRange(OverrideDis);
                    Dis = mInts.Distinct().ToList();
                    Dis.RemoveAll(ps => ps == 0);
                    break;

                // Mode 1 removes one occurrence of each tab value, because List.Remove deletes
                // only the first match. For example, [1,2,2] with tabs [2] gives [1,2].
                case 1://减少
                    foreach (var item in OverrideDis)
                    {
                        mInts.Remove(item);
                    }
                    Dis = mInts;
                    break;

                case 2://添加
                    // Mode 2 returns the model's own Tabs list instance rather than a copy, so
                    // later changes to the result also change aTabEditModel.Tabs.
                    Dis = OverrideDis;
                    break;

                case 3://清除
                    break;

                default:
                    break;
            }

            return Dis;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool WordEditCommonWork(long acc, DataReaderItem dataReaderItem, WordCommonEditModel wordCommonEditModel, ref ParameterArray _Parameters)
        {
            // This flag is never changed, so the |= below sets result2 to true as soon as any
            // column is edited.
            bool result = true;

            try
            {

                bool result2 = false;
                // The edit model is built from the row first, so every new value can be recorded
                // on it for validation.
                var CrmvcEditModel = GetCrCrmvcEditModel(dataReaderItem, CrownStyleEditor.Id, "");
                foreach (var pair in wordCommonEditModel.Columns)
                {
                    var pairName = pair.Name.ToLower();
                    // When IsSkipNull is set, columns whose current text is null or empty are
                    // skipped. A cell that is not a string makes the cast throw, which ends in the
                    // catch block.
                    if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[pair.Column]))
                    {
                        continue;
                    }

                    // Only columns for which WordEditCommon reports a match against CommonString
                    // get a parameter setting them to CommonString. The same value is recorded on
                    // the edit model.
                    if (WordEditHelper.WordEditCommon((string)dataReaderItem[pair.Column], wordCommonEditModel.CommonString).Result)
                    {
                        _Parameters.Add(pair.Column, wordCommonEditModel.CommonString, false);
                        result2 |= result;

                        EditAddFinalValue(CrmvcEditModel, pair.Column, wordCommonEditModel.CommonString);
                    }
                }

                // If no column was changed, the method returns false without adding a LocalStatus
                // parameter.
                if (!result2)
                {
                    return result2;
                }

                // The validation output is serialized, read back as a List<LocalStatusModel> and
                // serialized again, so the stored LocalStatus JSON has the shape of that model
                // list with null members omitted.
                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(CrmvcEditModel, acc))));

                _Parameters.Add(CrownStyleEditor.LocalStatus, json, false);

                return result2;

            }
            catch (Exception ex)
            {
                // _Parameters is passed by ref, so entries added before an exception remain in the
                // caller's array even though false is returned.
                logger.Error(TipsHelper.Err_Edit_UnExpected, ex);
                return false;
            }
        }
    }
}
