/*
 * Batch edits, deletes and copies idea booth records in the per-account local store. Each public
 * method hands its ids to SDKCommon.SimpleThread (with 500 or 2000), whose delegate receives them
 * as lists, reads the matching editor rows and builds Command objects. Those commands are sent
 * through BCommandHelper.ExCommand whenever their count passes AppConfig.LargeTaskCount, and again
 * for what remains. The edit methods first check the local status quota, then let
 * ApplyWordInsertEdit or ApplyUrlEdit decide per row what changes, and they add each edited row's
 * plan id to the caller's concurrent bag. IdeaDelete sorts rows by EditorTag, and the copy methods
 * pass every source row to BuildPasteCommands against the target index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using QuaveNor.V3;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Concurrent;
using Prilarix.ExControl;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPopularBooth
    {
        /// <summary>
        /// Booth columns selected for editing and copying; the copy methods select these alone,
        /// while both IdeaEdit overloads append CommonColumns.
        /// </summary>
        public static List<SqlColumn> BoothColumns = new List<SqlColumn>()
        {
            SEMSeniorPopularBooth.SetType,
            SEMSeniorPopularBooth.RelatedChannel,
            SEMSeniorPopularBooth.BidWordType,
            SEMSeniorPopularBooth.LpPause,
            SEMSeniorPopularBooth.CreativeIds,
            SEMSeniorPopularBooth.TargetType,
            SEMSeniorPopularBooth.ExactUrlIds,
            SEMSeniorPopularBooth.Willingness,
            SEMSeniorPopularBooth.RegionID,
            SEMSeniorPopularBooth.PopularBoothId
        };
        /// <summary>
        /// IdeaList identity columns followed by the booth columns; IdeaDelete selects these from
        /// IdeaList left-joined to SEMSeniorPopularBooth on IdeaId to rebuild rows that are not
        /// newly added.
        /// </summary>
        public static List<SqlColumn> IdeaListColumns = new List<SqlColumn>()
        {
            IdeaList.IdeaId,
            IdeaList.GroupId,
            IdeaList.Title,
            IdeaList.AccountId,
            IdeaList.PlanId,
            SEMSeniorPopularBooth.SetType,
            SEMSeniorPopularBooth.RelatedChannel,
            SEMSeniorPopularBooth.BidWordType,
            SEMSeniorPopularBooth.LpPause,
            SEMSeniorPopularBooth.CreativeIds,
            SEMSeniorPopularBooth.TargetType,
            SEMSeniorPopularBooth.ExactUrlIds,
            SEMSeniorPopularBooth.Willingness,
            SEMSeniorPopularBooth.RegionID,
            SEMSeniorPopularBooth.PopularBoothId,
        };
        /// <summary>
        /// Adds the editor title to the edit selects so each row's stored title can be read.
        /// </summary>
        public static List<SqlColumn> CommonColumns = new List<SqlColumn>()
        {
           SEMSeniorPopularBoothEditor.Title
        };

        /// <summary>
        /// Passed to ExCommand by both IdeaEdit overloads; it holds the same columns as
        /// BoothColumns except SetType.
        /// </summary>
        public static List<SqlColumn> DefaultMessage = new List<SqlColumn>()
        {
            SEMSeniorPopularBooth.RelatedChannel,
            SEMSeniorPopularBooth.BidWordType,
            SEMSeniorPopularBooth.LpPause,
            SEMSeniorPopularBooth.CreativeIds,
            SEMSeniorPopularBooth.TargetType,
            SEMSeniorPopularBooth.ExactUrlIds,
            SEMSeniorPopularBooth.Willingness,
            SEMSeniorPopularBooth.RegionID,
            SEMSeniorPopularBooth.PopularBoothId
        };

        /// <summary>
        /// Column list IdeaDelete passes with ReportProgress and ExCommand.
        /// </summary>
        public static List<SqlColumn> EditorColumns = new List<SqlColumn>()
        {
            SEMSeniorPopularBoothEditor.Title,
            SEMSeniorPopularBoothEditor.WordCount,
            SEMSeniorPopularBoothEditor.Purity,
        };

        /// <summary>
        /// Built from column names instead of table definitions; the copy methods hand it to
        /// ExCommand.
        /// </summary>
        public static List<SqlColumn> DefaultSeparator = new List<SqlColumn>()
        {
            new SqlColumn("LocalStatus"),
            new SqlColumn("EditorTag"),
        };

        #region 批量修改         
        /// <summary>
        /// 批量修改推广语      
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aAccount"></param>
        /// <param name="aIdeaIds"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <param name="MaxNumber"></param>
        /// <param name="_ParentIds"></param>
        /// <exception cref="LocalException"></exception>
        public static void IdeaEdit(Progress aProgress, Account aAccount, long[] aIdeaIds, WordInsertEditModel wordInsertEditModel, GetMaxNumber MaxNumber, ConcurrentBag<long> _ParentIds)
        {
            // The DBIndex is built from the account id, so every read and write below goes to that
            // account's store.
            long acc = aAccount.AccountId;
            DBIndex _Index = new DBIndex(aAccount.AccountId);
            // The quota check runs before any row is read; when HaveValidStatus fails,
            // LocalException 120410 is thrown with the localized IdeaWord text and nothing is
            // changed.
            var legalLocalStatus = BLocalStatus.LegalLocalStatus(_Index, TableType.SEMSeniorPopularBoothEditor);
            if (!BLocalStatus.HaveValidStatus(MaxNumber, aAccount, EMaterialType.IdeaWord, legalLocalStatus))
            {
                throw new LocalException(120410, Business.ToLocal(aAccount.AccountId, EMaterialType.IdeaWord));
            }
            // The cancel flag is checked at the start of each list and before each row; a return
            // inside the row loop leaves the delegate before the final ExCommand, so commands
            // still pending for that list are not executed.
            SDKCommon.SimpleThread(aIdeaIds, 500, delegate(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                /// 记录必选项
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(BoothColumns);
                _Columns.AddRange(CommonColumns);
                // The filter matches editor rows whose IdeaId is one of the ids in this list.
                var _Reader = IdeaBoothQueries.SelectReader(_Index, _Columns.ToArray(), SEMSeniorPopularBoothEditor.IdeaId == list.ToArray());
                List<Command> _Commands = new List<Command>();
                foreach (var sReader in _Reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray paramters = new ParameterArray();
                    // Only rows for which ApplyWordInsertEdit returns true produce commands; it
                    // receives the stored status and the row and fills paramters by ref with the
                    // values to write.
                    string _Status = (string)sReader[SEMSeniorPopularBoothEditor.LocalStatus];
                    if (ApplyWordInsertEdit(acc, _Status, sReader, wordInsertEditModel, ref paramters))
                    {
                        long _PlanId = (long)sReader[IdeaList.PlanId];
                        long _AdGroupId = (long)sReader[IdeaList.GroupId];
                        // Every edited row adds its plan id, so the bag can hold the same plan id
                        // many times.
                        _ParentIds.Add(_PlanId);
                        // The new title is resolved from the stored title and the parameters, and
                        // the new status from the stored status and the parameters; the display
                        // URL is passed as an empty string.
                        string _NewTitle = GetColumnParameterValue((string)sReader[SEMSeniorPopularBoothEditor.Title], paramters, IdeaList.Title);
                        string _NewDisplayUrl = "";
                        string _Status2 = FindParameterValue((string)sReader[SEMSeniorPopularBoothEditor.LocalStatus], paramters);
                        // With NeedBackup, BuildInsertCommands builds the commands; otherwise the
                        // row is edited through BCommandHelper.IdeaWordEdit.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(acc, _Commands, paramters, sReader, _NewTitle, _NewDisplayUrl, _Status2);
                        }
                        else
                        {
                            // A row tagged Delete that gets edited is moved to Update, both in the
                            // parameters written back and in the tag handed to the helper.
                            ETagType eTag = (ETagType)(int)sReader[SEMSeniorPopularBoothEditor.EditorTag];
                            if ((int)sReader[SEMSeniorPopularBoothEditor.EditorTag] == (int)ETagType.Delete)
                            {
                                paramters.Add(SEMSeniorPopularBoothEditor.EditorTag, (int)ETagType.Update, false);
                                eTag = ETagType.Update;
                            }
                            string oldTitle = (string)sReader[SEMSeniorPopularBoothEditor.Title];
                            // The old title is passed alongside the parameters, together with the
                            // update-by-id and tag-insert builders from IdeaBoothQueries.
                            BCommandHelper.IdeaWordEdit(_Commands, (long)sReader[SEMSeniorPopularBoothEditor.IdeaId], sReader, paramters, eTag, _Status2, IdeaBoothQueries.CreateUpdateById, IdeaBoothQueries.CreateTagInsert, oldTitle); 
                        }
                        // Flushes once the pending count exceeds LargeTaskCount; the last argument
                        // is the count divided by 3 with integer division, e.g. 301 commands gives
                        // 100. Clearing afterwards keeps the same commands from being sent again.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultMessage, _Commands.Count / 3);
                            _Commands.Clear();
                        }

                    }
                }
                // Sends what is left for this list; with no pending commands the last argument is
                // 0 / 3 = 0.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultMessage, _Commands.Count / 3);

            });

        }

        /// <summary>
        /// 批量修改推广URL      
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aAccount"></param>
        /// <param name="aIdeaIds"></param>
        /// <param name="aModel"></param>
        /// <param name="MaxNumber"></param>
        /// <param name="_ParentIds"></param>
        /// <exception cref="LocalException"></exception>
        public static void IdeaEdit(Progress aProgress, Account aAccount, long[] aIdeaIds, URLEditModel aModel, GetMaxNumber MaxNumber, ConcurrentBag<long> _ParentIds)
        {
            // Same flow as the word overload, with ApplyUrlEdit deciding each row and
            // BCommandHelper.IdeaUrlEdit building its commands.
            long acc = aAccount.AccountId;
            DBIndex _Index = new DBIndex(aAccount.AccountId);
            var legalLocalStatus = BLocalStatus.LegalLocalStatus(_Index, TableType.SEMSeniorPopularBoothEditor);
            // The same quota check as the word overload, with the same LocalException on failure.
            if (!BLocalStatus.HaveValidStatus(MaxNumber, aAccount, EMaterialType.IdeaWord, legalLocalStatus))
            {
                throw new LocalException(120410, Business.ToLocal(aAccount.AccountId, EMaterialType.IdeaWord));
            }
            // Built once and shared by every list's delegate, which only reads it through ToArray.
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(BoothColumns);
            _Columns.AddRange(CommonColumns);
            SDKCommon.SimpleThread(aIdeaIds, 500, delegate(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The filter matches editor rows whose IdeaId is in this list; the cancel checks
                // before and inside the loop work as in the word overload.
                var _Reader = IdeaBoothQueries.SelectReader(_Index, _Columns.ToArray(), SEMSeniorPopularBoothEditor.IdeaId == list.ToArray());
                List<Command> _Commands = new List<Command>();
                foreach (var sReader in _Reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray paramters = new ParameterArray();
                    string _Status = (string)sReader[SEMSeniorPopularBoothEditor.LocalStatus];
                    // ApplyUrlEdit fills paramters by ref; rows for which it returns false are
                    // skipped.
                    if (ApplyUrlEdit(acc, _Status, sReader, aModel, ref paramters))
                    {
                        /// 触发编辑操作  
                        long _PlanId = (long)sReader[IdeaList.PlanId];
                        long _AdGroupId = (long)sReader[IdeaList.GroupId];
                        _ParentIds.Add(_PlanId);
                        // The new status is resolved from the already read stored status and the
                        // parameters.
                        string _Status2 = FindParameterValue(_Status, paramters);

                        // As in the word edit, a row tagged Delete is moved to Update before its
                        // commands are built.
                        ETagType eTag = (ETagType)(int)sReader[SEMSeniorPopularBoothEditor.EditorTag];
                        if ((int)sReader[SEMSeniorPopularBoothEditor.EditorTag] == (int)ETagType.Delete)
                        {
                            paramters.Add(SEMSeniorPopularBoothEditor.EditorTag, (int)ETagType.Update, false);
                            eTag = ETagType.Update;
                        }
                  
                        // No old title is passed here, unlike the word edit.
                        BCommandHelper.IdeaUrlEdit(_Commands, (long)sReader[SEMSeniorPopularBoothEditor.IdeaId], sReader,
                            paramters, eTag, _Status2, IdeaBoothQueries.CreateUpdateById, IdeaBoothQueries.CreateTagInsert);
                       
                        // Same flush rule as the word edit, but the last argument is the count
                        // divided by 2, e.g. 301 commands gives 150.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultMessage, _Commands.Count / 2);
                            _Commands.Clear();
                        }

                    }
                }
                // Sends the remainder for this list, even when no commands are pending.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, DefaultMessage, _Commands.Count / 2);

            });


        }
        
        #endregion

        #region 创意删除
        /// <summary>
        /// Returns the number of booth rows removed for ideas tagged New; rows already tagged
        /// Delete and rows rewritten from IdeaList are reported to progress but not added to the
        /// result.
        /// </summary>
        public static int IdeaDelete(Progress aProgress, DBIndex _Index, long[] aIdeaIds)
        {
            int _SuccessCount = 0;
            // The lists here are handed over with 2000; cancelling returns from the delegate,
            // skipping the rest of that list, including its tag deletion.
            SDKCommon.SimpleThread(aIdeaIds, 2000, delegate(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Only IdeaId and EditorTag are read; the IdeaId filter is set only when the list
                // is non-empty, so an empty list leaves the select unfiltered.
                var cmd = SEMSeniorPopularBoothEditor.Select(SEMSeniorPopularBoothEditor.IdeaId, SEMSeniorPopularBoothEditor.EditorTag);
                if (ids != null && ids.Count > 0)
                {
                    cmd.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray();
                }
                var reader = cmd.ExecuteDataReader(_Index);
                // The IdeaList-to-booth join is prepared here, and its filter is set only once the
                // ids to rebuild are known.
                var cmd2 = IdeaList.Select(IdeaListColumns.ToArray());
                cmd2.LeftJoin(SEMSeniorPopularBooth, new ColumnPair(IdeaList.IdeaId, SEMSeniorPopularBooth.IdeaId));
                List<long> _DeleteAddId = new List<long>();
                List<long> _AddId = new List<long>();
                foreach (var sReader in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Rows already tagged Delete just advance progress by one; rows tagged New are
                    // queued for physical removal; every other tag is queued to be rebuilt.
                    if ((int)sReader[SEMSeniorPopularBoothEditor.EditorTag] == (int)ETagType.Delete)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, EditorColumns);
                        continue;
                    }
                    else if ((int)sReader[SEMSeniorPopularBoothEditor.EditorTag] == (int)ETagType.New)
                    {
                        _DeleteAddId.Add((long)sReader[SEMSeniorPopularBoothEditor.IdeaId]);
                    }
                    else
                    {
                        _AddId.Add((long)sReader[SEMSeniorPopularBoothEditor.IdeaId]);
                    }

                }
                /// 删除新增状态下的数据
                if (_DeleteAddId.Count > 0)
                {
                    // When no booth row is removed, message 120374 is logged, but the IdeaList
                    // rows for the same ids are still deleted.
                    int count = IdeaBoothQueries.DeleteBoothsByIds(_Index, _DeleteAddId);
                    if (count <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, _DeleteAddId);

                    // Progress and the returned total both use the number of booth rows actually
                    // removed, not the number of ids queued.
                    BCommandHelper.ReportProgress(aProgress, count, EditorColumns);
                    _SuccessCount += count;
                }
                if (_AddId.Count > 0)
                {
                    // Reads the joined IdeaList and booth data for the queued ids, and
                    // CreateUpdateFromReader turns each row into an update command keyed by its
                    // booth IdeaId.
                    cmd2.WhereBuilder = SEMSeniorPopularBooth.IdeaId == _AddId.ToArray();
                    var reader2 = cmd2.ExecuteDataReader(_Index);
                    /// 如果不是新增那么就需要删除数据
                    List<Command> _Commands = new List<Command>();
                    foreach (var sReader in reader2.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var cmd3 = IdeaBoothQueries.CreateUpdateFromReader(sReader, (long)sReader[SEMSeniorPopularBooth.IdeaId]);
                        _Commands.Add(cmd3);
                        // Flushes when the count passes LargeTaskCount and once more at the end
                        // only if commands remain; here ExCommand is called without a count
                        // argument.
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, EditorColumns);
                            _Commands.Clear();
                        }
                    }
                    if (_Commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, _Commands, aProgress, EditorColumns);
                    }
                }

                // Tags are deleted for every id in the list, including rows already tagged Delete
                // and rows just removed.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorPopularBooth, true, null);
            });
            return _SuccessCount;
        }


        #endregion

        #region 拷贝
        /// <summary>
        /// 拷贝创意
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="_TargetIndex"></param>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="items"></param>
        public static void IdeaCrossCopy(Progress _Progress, DBIndex _TargetIndex,
            long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, long[]> items)
        {
            // The select is created once for all source accounts, and its WhereBuilder is
            // reassigned for each list before it is executed.
            var _SelectCommand = SEMSeniorPopularBoothEditor.Select(BoothColumns.ToArray());
            foreach (var sItem in items)
            {
                // Each key is a source account id, used to build the DBIndex rows are read from;
                // the value holds that account's idea ids.
                long item = sItem.Key;
                DBIndex _SourceIndex = new DBIndex(item);
                List<long> _DeleteAddId = new List<long>();
                List<long> _UpdateId = new List<long>();
                List<Parameters> _UpdateTags = new List<Parameters>();
                SDKCommon.SimpleThread(sItem.Value, 2000, delegate(List<long> ids)
                {
                    _SelectCommand.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray();
                    var _Reader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                    List<Command> _Commands = new List<Command>();
                    foreach (var sReader in _Reader.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        // Rows tagged New go to _DeleteAddId; all others go to _UpdateId with a
                        // Delete tag filter built from the row in _UpdateTags.
                        if ((int)sReader[SEMSeniorPopularBoothEditor.EditorTag] == (int)ETagType.New)
                        {
                            _DeleteAddId.Add((long)sReader[IdeaList.IdeaId]);
                        }
                        else
                        {
                            _UpdateId.Add((long)sReader[IdeaList.IdeaId]);
                            _UpdateTags.Add((Parameters)IdeaBoothQueries.BuildTagFilters(sReader, ETagType.Delete));
                        }
                        // Every row is passed to BuildPasteCommands with the target account, the
                        // source account and the target plan map, whatever its tag.
                        BuildPasteCommands(aTargetAcc, item, sReader, targetPlans, _Commands, _Progress);
                    }
                    // 最后剩余的数量 创意
                    BCommandHelper.ExCommand(_TargetIndex, _Commands, _Progress, DefaultSeparator, _Commands.Count / 3);
                });
            }
        }


        /// <summary>
        /// 拷贝创意
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="_TargetIndex"></param>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="items"></param>
        public static void IdeaLocalCopy(Progress _Progress, DBIndex _TargetIndex,
            long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, long[]> items)
        {
            // The cancel flag is checked once here and again before each row; a return inside the
            // row loop skips that list's ExCommand.
            if (_Progress != null && _Progress.IsCancel)
            {
                return;
            }
            foreach (var sItem in items)
            {
                long item = sItem.Key;
                DBIndex _SourceIndex = new DBIndex(item);
                SDKCommon.SimpleThread(sItem.Value, 2000, delegate(List<long> ids)
                {
                    // Unlike the cross copy, the select is built inside each delegate, and rows
                    // are not sorted by tag before being pasted.
                    var _SelectCommand = SEMSeniorPopularBoothEditor.Select(BoothColumns.ToArray());
                    _SelectCommand.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray();
                    var _Reader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                    List<Command> _Commands = new List<Command>();
                    foreach (var sReader in _Reader.Read())
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        BuildPasteCommands(aTargetAcc, item, sReader, targetPlans, _Commands, _Progress);
                    }
                    // 最后剩余的数量 创意
                    BCommandHelper.ExCommand(_TargetIndex, _Commands, _Progress, DefaultSeparator, _Commands.Count / 3);
                });
            }

        }

        #endregion

    }
}
