/*
 * Restores the senior label text URL parameter settings of ideas and pastes ideas between
 * accounts, using the per-account database picked by DBKeyHelper.GetDBIndex. Each operation splits
 * its id list into chunks sized by AppConfig.TaskCount and runs the chunks with Parallel.ForEach,
 * and each chunk reads its own rows and builds or runs its own commands. Paste sends Copy to
 * CopyPlans and Cut to CutPlans. CutPlans calls CopyPlans first to write the ideas into the target
 * account, then checks each source row and either re-tags it or deletes it together with its tags
 * and list entries. The caller's Progress is checked for cancellation at several points, and
 * exceptions are logged, not rethrown.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.SDKV3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using System.Collections.Concurrent;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSenitorLabeltext
    {
        /// <summary>
        /// V1版本-按照Acc还原创意
        /// 注：还原创意 只能还原 avege_position 开启&& (show_url_param>0 && target_url_param >0)  || 都不开启的情况（排除只开启一种）
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        public static int ResotreSEMSenitorLabeltext(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all parallel chunks and only changed through Interlocked.Add, so it holds
            // the count of ids from chunks that finished before a return or an exception.
            int _SuccessCount = 0;
            try
            {
                // A cancellation set before the call returns 0 without touching the database; once
                // the chunks have started, this method no longer checks for cancellation.
                if (aProgress != null && aProgress.IsCancel) { return _SuccessCount; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);



                // Each chunk builds and runs its own command list, so chunks share only _Index,
                // aProgress and the counter.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aItems =>
                {
                    List<Command> _Command = new List<Command>();
                    #region 创意内容处理
                    #region 判断是否开启了参数替换 -比如KeyId等
                    // Only the average-position flag and the two URL parameter columns are read,
                    // because those three values decide which label text fields a chunk resets.
                    var _SelectCommand = BCommandHelper.CreateColumnCommand(new List<SqlColumn>() {
                        SHIdeaTable.AverPos,
                        SHIdeaTable.ShowUrlParam,
                        SHIdeaTable.TargetUrlParam });
                    _SelectCommand.WhereBuilder = SHIdea.IdeaId == aItems.ToArray();
                    List<long> titleUrlParamId = new List<long>();
                    List<long> urlTitleParamId = new List<long>();
                    List<long> AverageTitleParamId = new List<long>();
                    using (var aDataReader = _SelectCommand.ExecuteDataReader(_Index))
                    {
                        foreach (var item in aDataReader.Read())
                        {
                            // The fallback value -2 is not above zero, so whenever it is used the
                            // idea falls into the "not enabled" branches below.
                            long aver_position = (long)RobjectHelper.GetObjecFeildValue(item[SHIdeaTable.AverPos.ColumnName], -2);
                            long showUrlParam = (long)RobjectHelper.GetObjecFeildValue(item[SHIdeaTable.ShowUrlParam.ColumnName], -2);
                            long targeturlParam = (long)RobjectHelper.GetObjecFeildValue(item[SHIdeaTable.TargetUrlParam.ColumnName], -2);
                            // For example, show 5 with target 7 goes to titleUrlParamId, show 5
                            // with target 0 goes to urlTitleParamId, and show 0, target 0 with
                            // aver_position 1 goes to AverageTitleParamId. Show 0 with target 3
                            // matches no branch, so that idea gets no label text update.
                            if (showUrlParam > 0 && targeturlParam > 0)
                            {
                                titleUrlParamId.Add((long)item[SHIdea.IdeaId]);
                            }
                            else if (showUrlParam > 0 && targeturlParam <= 0)
                            {
                                urlTitleParamId.Add((long)item[SHIdea.IdeaId]);
                            }

                            else if (showUrlParam <= 0 && targeturlParam <= 0)
                            {
                                if (aver_position == 1)
                                {
                                    AverageTitleParamId.Add((long)item[SHIdea.IdeaId]);
                                }
                            }
                        }
                    }
                    // Ideas with both parameters on get both the title-URL and the URL-title
                    // fields reset to the defaults in a single put command.
                    if (titleUrlParamId.Count > 0)
                    {
                        var aUpdateCommand = SHIdea.CreatePutSHIdea(new PutParameter()
                        {
                            SeniorLabelText = new PutSeniorLabelText()
                            {
                                TitleUrlParam = SeniorLabelTextDefaultSetting.DefaultTitleUrlParam,
                                UrlTitleParam = SeniorLabelTextDefaultSetting.DefaultUrlTitleParam
                            }
                        }, titleUrlParamId.ToArray());
                        _Command.Add(aUpdateCommand);
                    }
                    // This command resets only UrlTitleParam and leaves TitleUrlParam unchanged.
                    if (urlTitleParamId.Count > 0)
                    {
                        var aUpdateCommand = SHIdea.CreatePutSHIdea(new PutParameter()
                        {
                            SeniorLabelText = new PutSeniorLabelText()
                            {
                                UrlTitleParam = SeniorLabelTextDefaultSetting.DefaultUrlTitleParam
                            }
                        }, urlTitleParamId.ToArray());
                        _Command.Add(aUpdateCommand);
                    }
                    // This command resets only TitleUrlParam, and only for ideas with average
                    // position on and neither URL parameter on.
                    if (AverageTitleParamId.Count > 0)
                    {
                        var aUpdateCommand = SHIdea.CreatePutSHIdea(new PutParameter()
                        {
                            SeniorLabelText = new PutSeniorLabelText()
                            {
                                TitleUrlParam = SeniorLabelTextDefaultSetting.DefaultTitleUrlParam
                            }
                        }, AverageTitleParamId.ToArray());
                        _Command.Add(aUpdateCommand);
                    }
                    #endregion
                    #endregion
                    #region 创意修改后..数据库存储record
                    // The editor record is written for every id in the chunk, including ideas that
                    // matched none of the three lists.
                    _Command.Add(SEMSenitorLabeltextEditor.CreatePutEditrs(aItems.ToArray()));
                    #endregion

                    // The put commands and the editor record go to ExCommand as one list for the
                    // account's database, with "复原创意" as the progress title.
                    BCommandHelper.ExCommand(_Index, _Command, aProgress, "复原创意");
                    // The whole chunk size is added once ExCommand returns, whether or not an idea
                    // received a label text update.
                    System.Threading.Interlocked.Add(ref _SuccessCount, aItems.Count);

                });
                return _SuccessCount;
            }
            catch (Exception E)
            {
                // An exception from any chunk ends up here, and the count so far is returned
                // instead of being thrown to the caller.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143132), E);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 创意粘贴dan
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="editType"></param>
        /// <param name="sourceDic"></param>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Any editType other than Copy or Cut does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;

                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// 复制粘贴运行逻辑
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Each key of sourceDic is a source account and its list holds that account's idea
                // ids; rows are read from the source database and written to the single target
                // database.
                foreach (var item in sourceDic.Keys)
                {
                    // Cancellation is checked only before each source account starts, so chunks of
                    // an account already started still finish.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), aItems =>
                    {
                        //条件
                        Command WhereCommand = SEMSenitorLabeltextEditor.SelectColumn(BaseColumns.ToArray());

                        // The left join keeps every editor row in the chunk, even one with no
                        // matching SEMSenitorLabeltext row.
                        WhereCommand.LeftJoin(SEMSenitorLabeltext, SEMSenitorLabeltextEditor.IdeaId == SEMSenitorLabeltext.IdeaId);
                        WhereCommand.WhereBuilder = SEMSenitor.IdeaId == aItems.ToArray();
                        List<Command> _Command = new List<Command>();
                        using (DataReader aDataReader = WhereCommand.ExecuteDataReader(_SourceIndex))
                        {
                            foreach (var i in aDataReader.Read())
                            {
                                // AppendCopyCommands adds this row's commands to the chunk's own
                                // _Command list, using the target account, the source account and
                                // targetPlans.
                                AppendCopyCommands(aTargetAcc, item, i, targetPlans, _Command, aProgress);
                            }
                        }
                        if (_Command.Count > 0)
                        {
                            // The last argument is the command count divided by three, using
                            // integer division, so 9 commands give 3 and 10 commands also give 3.
                            BCommandHelper.ExCommand(_TargetIndex, _Command, aProgress, CommandTitle, _Command.Count / 3);
                            _Command.Clear();
                        }
                    });
                }
            }
            catch (Exception aE)
            {
                // The exception is logged and swallowed, so a caller such as CutPlans carries on
                // after a failed copy.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), aE);
            }
        }

        /// <summary>
        /// 剪贴粘贴运行逻辑
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="sourceDic"></param>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The ideas are copied into the target first (CopyPlans); the source rows are
                // then marked or removed below.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // CopyPlans logs its own exceptions and returns, so the source handling below runs
                // even when the copy did not finish.
                CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);


                // The selected columns are the base columns plus the editor columns, which the
                // validation below checks for empty values.
                List<SqlColumn> constographNya = new List<SqlColumn>();
                constographNya.AddRange(BaseColumns);
                constographNya.AddRange(EditorColumns);  //判空字段

                // Each chunk builds its own select command with these columns and sets its
                // WhereBuilder before running it.
                foreach (var item in sourceDic.Keys)
                {
                    // When cancelled here, source accounts not yet processed keep their rows,
                    // while the copies made by CopyPlans stay in place.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();
                    // The three lists are filled from several parallel chunks, so every Add runs
                    // under this one lock. The lists and the lock are created again for each
                    // source account.
                    object _ListLock = new object();
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), aItems =>
                    {
                        Command _ChunkSelectCommand = IdeaQueryBuilder.SelectIdeasWithJoin(constographNya);
                        _ChunkSelectCommand.WhereBuilder = SEMSenitor.IdeaId == aItems.ToArray();
                        using (DataReader aDataReader = _ChunkSelectCommand.ExecuteDataReader(_SourceIndex))
                        {
                            foreach (var i in aDataReader.Read())
                            {
                                // This return leaves only the current chunk's lambda. Other chunks
                                // go on, and the update and delete below still run on the ids
                                // already collected.
                                if (aProgress != null && aProgress.IsCancel) { return; }
                                // An empty result from ValidColumns sends the row to the update
                                // path, and any message sends it to the delete path.
                                string aValidString = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.ValidColumns(i, aTargetAcc);
                                if (string.IsNullOrEmpty(aValidString))
                                {
                                    lock (_ListLock)
                                    {
                                        _UpdateId.Add((long)i[SEMSenitorLabeltextEditor.IdeaId]);
                                        // Each id to update gets one tag parameter, built from its
                                        // RepeatTag value with 4 as the second argument, so
                                        // _UpdateId and _UpdateTags stay the same length.
                                        _UpdateTags.Add(BTag.UpdateTag((string)i[SEMSenitorLabeltextEditor.RepeatTag], 4));
                                    }
                                }
                                else
                                {
                                    lock (_ListLock)
                                    {
                                        _DeleteAddId.Add((long)i[SEMSenitorLabeltextEditor.IdeaId]);
                                    }
                                }
                            }
                        }
                    });
                    #region 错误数据.继续修改
                    // The batch runs once per source account after all its chunks are done, not
                    // once per chunk.
                    if (_UpdateId.Count > 0)
                    {
                        // All collected rows get EditorTag set to 3 in a single update, and then
                        // their tags are inserted in one batch.
                        Command _Update = SEMSenitorLabeltextEditor.Update(SEMSenitorLabeltextEditor.EditorTag == 3);
                        _Update.WhereBuilder = (SEMSenitorLabeltextEditor.IdeaId == _UpdateId.ToArray());
                        _Update.ExecuteNonQuery(_SourceIndex);
                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    #endregion
                    #region 错误数据.删除
                    // The ideas are deleted first, then their tags of type SEMSeniorLabeltext,
                    // then their entries in the idea list, all in the source account's database.
                    if (_DeleteAddId.Count > 0)
                    {
                        IdeaQueryBuilder.DeleteIdeas(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorLabeltext);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                    #endregion
                }
            }
            catch (Exception aE)
            {
                // Errors from the source handling are logged with the same message as CopyPlans
                // and are not rethrown.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), aE);
            }
        }


    }
}
