/*
 * Applies batched edits to plan editor rows, one DataReaderItem at a time, through four context
 * classes whose public fields the caller fills in before use. For each row, a context works out
 * the new column values, validates them into a LocalStatus string, and queues a plan update
 * together with an editor-tag insert or update command. Each context adds to a shared command
 * list, a progress counter and, where present, an id collection. It flushes the list through
 * BCommandHelper.ExCommand inside a lock once a size threshold is passed. Commands still under the
 * threshold after the last row stay in the list for the owner to execute.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BPlan
    {
        /// <summary>
        /// Applies one conversion-info setting, ConvertInfoSource, to many plans and writes the
        /// derived first and second conversion bid and type columns for each row.
        /// </summary>
        private sealed class ConvertInfoUpdater
        {
            public Progress aProgress;
            public PlanConvertInfoType ConvertInfoSource;
            public DBIndex _Index;
            public List<Command> _updataCommands;
            /// <summary>
            /// Rows processed since the last flush; it is handed to ExCommand as the progress
            /// amount and reset to zero after each flush.
            /// </summary>
            public int _progressCount;
            public ConcurrentBag<long> planids;

            internal bool ProcessConvertItem(DataReaderItem item)
            {
                // The row's stored conversion info is parsed from JSON, with a fresh
                // PlanConvertInfoType passed as the fallback argument.
                PlanConvertInfoType convertformItem = MyJson.Deserialize<PlanConvertInfoType>((string)item[PlanEditor.ConvertInfoType], new PlanConvertInfoType());
                // A per-row copy is used so that merging into it leaves the shared template
                // unchanged for the other rows.
                PlanConvertInfoType acceptConvertInfo = ConvertInfoSource?.Copy();

                // When StatePrice or StateDelivery is set, the row's current conversion info is
                // merged with the template copy instead of being replaced by it outright.
                if (ConvertInfoSource.StatePrice || ConvertInfoSource.StateDelivery)
                {
                    acceptConvertInfo = MergeConvertInfo(acceptConvertInfo, convertformItem);
                }

                //未有变更 直接跳过
                if (convertformItem.Equals(acceptConvertInfo))
                {
                    // An unchanged row still counts as one progress step, so the progress total
                    // matches the number of rows read.
                    BCommandHelper.ReportProgress(aProgress, 1, CommandTagPrimary);
                    return true;
                }

                List<LocalStatusModel> statusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);
                // The validation result drives the LocalStatus rebuild for optimization-target 3
                // rows.
                var result = PlanValid.ValidConvertInfo(acceptConvertInfo);

                string str = "";
                // Only rows with OptTarget 3 rebuild local status, limited to the listed bid and
                // conversion columns. For any other row, str stays null, and that null is both
                // written to LocalStatus and passed to the tag command.
                if ((int)item[PlanEditor.OptTarget] == 3)
                {
                    str = MergeLocalStatus(result, statusModels, new List<string>() { PlanEditorBidType.OptBid.Name, PlanEditor.ConvertInfoType.Name, PlanEditorObjective.ConvertType.Name, PlanEditor.Delivery.Name, "CpaBid", "CvrRatio", "RoiTarget" });
                }
                else
                {
                    str = null;
                }

                // The tag check decides two things: whether EditorTag keeps its current value or
                // becomes 2, and whether a tag row is inserted or updated.
                bool hasTag = HasEditorTag(_Index, item);

                string firstConvertBid = "";
                string firstConvertType = "";
                string secondConvertBid = "";
                string secondConvertType = "";

                if (acceptConvertInfo != null)
                {
                    // Only chain entries 0 and 1 feed the first and second columns, and null
                    // entries leave their strings empty. The bid is RoiTarget when RoiDeliveryType
                    // is set. Otherwise it is CvrRatio unless that is empty or "-1", and then
                    // TargetCpa; for example, CvrRatio "-1" with TargetCpa "35" gives a bid of
                    // "35".
                    for (int i = 0; i < acceptConvertInfo.ConvertChainTypes.Length; i++)
                    {
                        // 第一个转化目标
                        if (acceptConvertInfo.ConvertChainTypes[i] != null)
                        {
                            if (i == 0)
                            {
                                firstConvertType = MyConvert.ToString(acceptConvertInfo.ConvertChainTypes[i].ConvertType);
                                if (acceptConvertInfo.ConvertChainTypes[i].RoiDeliveryType != null)
                                {
                                    firstConvertBid = acceptConvertInfo.ConvertChainTypes[i].RoiTarget;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(acceptConvertInfo.ConvertChainTypes[i].CvrRatio) && !acceptConvertInfo.ConvertChainTypes[i].CvrRatio.Equals("-1"))
                                    {
                                        firstConvertBid = acceptConvertInfo.ConvertChainTypes[i].CvrRatio;
                                    }
                                    else
                                    {
                                        firstConvertBid = acceptConvertInfo.ConvertChainTypes[i].TargetCpa;
                                    }
                                }
                            }

                            // 第二个转化目标
                            if (i == 1)
                            {
                                secondConvertType = MyConvert.ToString(acceptConvertInfo.ConvertChainTypes[i].ConvertType);
                                if (acceptConvertInfo.ConvertChainTypes[i].RoiDeliveryType != null)
                                {
                                    secondConvertBid = acceptConvertInfo.ConvertChainTypes[i].RoiTarget;
                                }
                                else if (!string.IsNullOrEmpty(acceptConvertInfo.ConvertChainTypes[i].CvrRatio) && !acceptConvertInfo.ConvertChainTypes[i].CvrRatio.Equals("-1"))
                                {
                                    secondConvertBid = acceptConvertInfo.ConvertChainTypes[i].CvrRatio;
                                }
                                else
                                {
                                    secondConvertBid = acceptConvertInfo.ConvertChainTypes[i].TargetCpa;
                                }
                            }
                        }
                    }

                }

                // For OptTarget 3, an EditorTag of 1 forces the bid to "0", and any other tag
                // keeps the row's current CpcBid. For every other target, the bid comes from the
                // merged conversion info.
                string newBid;          // 出价
                if ((int)item[PlanEditor.OptTarget] == 3)
                {
                    // 转化目标优化
                    if ((int)item[PlanEditor.EditorTag] == 1)
                    {
                        // 修改过
                        newBid = "0";
                    }
                    else
                    {
                        newBid = (string)item[PlanEditor.CpcBid];
                    }
                }
                else
                {
                    newBid = acceptConvertInfo.CpcBid;
                }

                // All derived values go into a single update on the editor table, keyed by the
                // row's PlanId.
                _updataCommands.Add(PlanEditor.Update(
                    new Parameter[]
                    {
                        PlanEditor.EditorTag == (hasTag == true ? (int)item[PlanEditor.EditorTag] : 2),
                        PlanEditor.ConvertInfoType == MyJson.SerializeObject(acceptConvertInfo),
                        PlanEditor.CpcBid == newBid,
                        PlanEditor.LocalStatus == str,
                        PlanEditor.FirstConvertBid == firstConvertBid,
                        PlanEditor.FirstConvertType == firstConvertType,
                        PlanEditor.SecondConvertBid == secondConvertBid,
                        PlanEditor.SecondConvertType == secondConvertType
                    },
                    PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));

                // A row without an editor tag gets a new Update-type tag. A row that already has
                // one gets its tag updated with the existing tag type.
                if (hasTag == false)
                {
                    _updataCommands.Add(BPlanEditor.InsertTagCommand(
                        (long)item[PlanEditor.PlanId],
                        (long)item[PlanList.GroupId],
                        ETagType.Update,
                        str,
                        (string)item[PlanEditor.RepeatTag]));
                }
                else
                {
                    _updataCommands.Add(BPlanEditor.UpdateTagCommand(
                        (long)item[PlanEditor.PlanId],
                        (ETagType)MyConvert.ToInt((string)item[PlanEditor.EditorTag], 0),
                        str,                      (string)item[PlanEditor.RepeatTag]));
                }


                // The counter, the id bag and the flush all run under CommandTagPrimary so that
                // batch writes and counter resets happen one at a time. Because the test is
                // strictly greater than 10000, a flush happens at 10001 queued commands.
                lock (CommandTagPrimary)
                {
                    _progressCount++;
                    planids.Add((long)item[PlanEditor.PlanId]);
                    if (_updataCommands.Count > 10000)
                    {
                        // 批量写入
                        BCommandHelper.ExCommand(_Index, _updataCommands, aProgress, CommandTagPrimary, _progressCount);
                        // Clearing right after the write keeps executed commands from being sent
                        // again in the next batch.
                        _updataCommands.Clear();
                        _progressCount = 0;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Writes a new match-factor value to aColumn for each plan whose delivery mode is 1. It
        /// also splits a colon-separated value into the three ratio columns.
        /// </summary>
        private sealed class MatchFactorUpdateContext
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public ValidResult _Valid;
            public List<Command> commands;
            public DBIndex _Index;
            public int progressCount;
            public ConcurrentBag<long> _ParentIds;

            internal bool ProcessValidationItem(DataReaderItem item)
            {
                // Returning false when progress is cancelled stops the reader from passing further
                // rows.
                if (aProgress != null && aProgress.IsCancel) return false;

                object DefaultValue = item[aColumn].Value;  //原来的值
                List<string> strRatio = new List<string>();

                // A DeliveryMode that fails to parse becomes 0, so such rows are skipped along
                // with every other mode except 1, each still counting one progress step.
                if (MyConvert.ToInt((string)item[GroupEditor.DeliveryMode], 0) != 1)
                {
                    BCommandHelper.ReportProgress(aProgress, 1, CommandTagPrimary);
                    return true;
                }

                // Ratios are only parsed when the old and new values are both present and the
                // column name, lowercased, matches the looked-up resource string.
                if (DefaultValue != null && aValue != null && aColumn.Name.ToLower() == StringResources.StringLookup.GetMessage(31916)) // 只判断修改计划
                {
                    // Double quotes in the stored value become spaces and are then trimmed. For
                    // example, a stored "\"1:2:3\"" becomes 1:2:3, which equals the new value
                    // 1:2:3, so the row is skipped.
                    string defa = DefaultValue.ToString().Replace('"', ' ').Trim();
                    string value = aValue.ToString();
                    strRatio.Clear();

                    if (defa.Equals(value))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, CommandTagPrimary);
                        return true;
                    }

                    if (MyConvert.ToInt((string)item[GroupEditor.DeliveryMode], 0) != 1)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, CommandTagPrimary);
                        return true;
                    }

                    // The new value is split on colons. For example, 1.2:1.0:0.8 yields three
                    // parts for the exact, phrase and abroad ratios.
                    string[] splitString = value.Split(':');
                    for (int i = 0; i < splitString.Length; i++)
                    {
                        strRatio.Add(splitString[i]);
                    }
                }

                List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);

                string str = UpdateLocalStatus(_Valid, models, aColumn.Name);
                var para = new ParameterArray();


                // An EditorTag of 0, or one that cannot be parsed, becomes 2; any other tag is
                // kept.
                int gridEditorTag = 0;
                if (MyConvert.ToInt((string)item[PlanEditor.EditorTag], 0) == 0)
                {
                    gridEditorTag = 2;
                }
                else
                {
                    gridEditorTag = MyConvert.ToInt((string)item[PlanEditor.EditorTag], 0);
                }



                // Any split that does not give exactly three parts writes null to all three ratio
                // columns. This includes rows where the value was never split.
                if (strRatio.Count == 3)
                {
                    para.Add(PlanEditor.ExactRatio, strRatio[0], true);
                    para.Add(PlanEditor.PhraseRatio, strRatio[1], true);
                    para.Add(PlanEditor.AbroadRatio, strRatio[2], true);
                }
                else
                {
                    para.Add(PlanEditor.ExactRatio, (string)Value.Null, true);
                    para.Add(PlanEditor.PhraseRatio, (string)Value.Null, true);
                    para.Add(PlanEditor.AbroadRatio, (string)Value.Null, true);
                }
                para.Add(PlanEditor.EditorTag, gridEditorTag, false);
                para.Add(PlanEditor.MatchFactor, aValue.ToString(), true);

                commands.Add(BCommandHelper.GetUpdataCommand(PlanEditor, para, PlanEditor.PlanId == (string)item[PlanList.PlanId]));
                if (!HasEditorTag(_Index, item))
                {
                    commands.Add(BPlanEditor.InsertTagCommand((long)item[PlanList.PlanId], (long)item[PlanList.GroupId], ETagType.Update, str, (string)item[PlanEditor.RepeatTag]));
                }
                else
                {
                    commands.Add(BPlanEditor.UpdateTagCommand((long)item[PlanList.PlanId], (ETagType)MyConvert.ToInt((string)item[PlanEditor.EditorTag], 0), str, (string)item[PlanEditor.RepeatTag]));
                }

                lock (CommandTagPrimary)
                {
                    progressCount++;
                    _ParentIds.Add((long)item[PlanEditor.PlanId]);
                    // The flush here runs at 10000 or more queued commands and resets the counter
                    // before clearing the list.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTagPrimary, progressCount);
                        progressCount = 0;
                        commands.Clear();
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Resets the targeting of plans with delivery mode 2 and records validation status for
        /// aColumn and aValue against AccountId.
        /// </summary>
        private sealed class TargetingChangeContext
        {
            public Progress aProgress;
            public object aValue;
            public Column aColumn;
            public long AccountId;
            public int _SuccessCount;
            public List<Command> _UpdateCommand;
            public DBIndex _Index;
            public int _progresscount;
            public ConcurrentBag<long> _planIds;

            internal bool ProcessTargetingItem(DataReaderItem item)
            {
                Targeting[] targeting;//定向详情

                // Progress moves forward once per row before any filtering, reading and setting
                // the value under the shared lock.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel) return false;
                    lock (BPlan.CommandTagPrimary)
                    {
                        var v = MyConvert.ToInt(aProgress.Value);
                        Interlocked.Increment(ref v);
                        aProgress.SetValue(v);
                    }
                }

                // Rows with a delivery mode other than 2 are counted as successes without queuing
                // any command.
                if (MyConvert.ToInt((string)item[GroupEditor.DeliveryMode], 0) != 2)
                {
                    Interlocked.Increment(ref _SuccessCount);
                    return true;
                }

                targeting = new Targeting[] { new Targeting() };
                targeting = MyJson.Deserialize<Targeting[]>(item[PlanEditor.Targetings].ToString());
                // A row whose targeting JSON does not parse is left out entirely, with no command
                // and no entry in _planIds.
                if (targeting == null) return true;

                if (targeting != null && aValue != null)
                {
                    // Only the first targeting entry is reset: the string fields become "-1", the
                    // enum fields become -1, the lists become empty, AllRegion becomes 1 and the
                    // package id becomes null. Any later entries are serialized unchanged.
                    targeting[0].Age = "-1";
                    targeting[0].Gender = (EGender)(-1);
                    targeting[0].NetworkEnv = "-1";
                    targeting[0].Platform = "-1";
                    targeting[0].AudienceTargeting = (EAudienceTargeting)(-1);
                    targeting[0].Interest = new int[0];
                    targeting[0].Word = new string[0];
                    targeting[0].Url = new string[0];
                    targeting[0].App = new string[0];
                    targeting[0].Appcategory = new long[0];
                    targeting[0].AllRegion = (ERegionType)1;
                    targeting[0].Region = new int[0];
                    targeting[0].Audiences = new AudienceType[0];
                    targeting[0].TargetingPackageId = null;
                }


                // Validation runs per row with the account id, and its result is merged into that
                // row's LocalStatus models under the column name.
                ValidResult _Valid = PlanValid.ValidColumn(aColumn, aValue, AccountId);

                string targetings = MyJson.SerializeObject(targeting);
                List<LocalStatusModel> statusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);

                string str = UpdateLocalStatus(_Valid, statusModels, aColumn.Name);

                // BuildPlanParameters combines the new targeting JSON, the row's EditorTag and the
                // status string into a single update keyed by PlanId.
                _UpdateCommand.Add(BCommandHelper.GetUpdataCommand(PlanEditor, BuildPlanParameters(PlanEditor.Targetings, targetings, (int)item[PlanEditor.EditorTag], str), PlanEditor.PlanId == (string)item[PlanList.PlanId]));

                if (!HasEditorTag(_Index, item))
                {
                    _UpdateCommand.Add(BPlanEditor.InsertTagCommand((long)item[PlanList.PlanId], (long)item[PlanList.GroupId], ETagType.Update, str, (string)item[PlanEditor.RepeatTag]));
                }
                else
                {
                    _UpdateCommand.Add(BPlanEditor.UpdateTagCommand((long)item[PlanList.PlanId], (ETagType)MyConvert.ToInt((string)item[PlanEditor.EditorTag], 0), str, (string)item[PlanEditor.RepeatTag]));
                }


                // Same batching as the other contexts: a flush at 10000 or more commands under
                // CommandTagPrimary, after which the counter and the list are reset.
                lock (CommandTagPrimary)
                {
                    _progresscount++;
                    _planIds.Add((long)item[PlanList.PlanId]);

                    if (_UpdateCommand.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(_Index, _UpdateCommand, aProgress, CommandTagPrimary, _progresscount);
                        _progresscount = 0;
                        _UpdateCommand.Clear();
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Runs advanced word replacement over each column listed in aEditModel for each plan row.
        /// Only rows where at least one column actually changes are written.
        /// </summary>
        private sealed class SeniorReplaceContext
        {
            public WordReplaceSeniorModel aEditModel;
            public Progress aProgress;
            public List<long> _ParentIDs;
            public List<KeyValueItem> _Result;
            public List<Command> _UpdateCommands;
            public int porgressCount;
            public DBIndex _Index;

            internal bool ProcessWordReplaceItem(DataReaderItem model)
            {
                var para = new ParameterArray();

                // Status models are loaded once per row and updated in turn by the validation of
                // each changed column.
                List<LocalStatusModel> statusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)model[PlanEditor.LocalStatus]);

                bool isModify = false;
                foreach (SqlColumn item in aEditModel.Columns)
                {
                    //批量替换
                    WordEditResult wordEdit = WordEditHelper.BatchWordReplace((string)model[item], aEditModel);
                    // A column counts as modified only when BatchWordReplace returns a result
                    // whose Result flag is true.
                    if (wordEdit != null && wordEdit.Result)
                    {
                        isModify = true;
                        string value = wordEdit.NewValue;
                        var result1 = PlanValid.ValidColumn(item.Column, value);
                        if (result1 != null)
                        {
                            // Validation results are applied only when ValidColumn returns one,
                            // keyed by the SqlColumn name.
                            statusModels = ValidCommon.GetLocalStatusModel(result1, statusModels, item.Name);
                        }

                        BTag.AddPara(item.Column, value, ref para);
                        // 修改计划名称
                        if (item.Column.Name.Equals(PlanEditor.PlanName.Name))
                        {
                            para.Add(PlanEditor.Repeat, BTag.ComputeRepeatTag(value), false);
                            _ParentIDs.Add((long)model[PlanList.GroupId]);
                            _Result.Add(new KeyValueItem()
                            {
                                Key = (string)model[PlanEditor.PlanId],
                                Value = value
                            });
                        }

                    }
                }

                // A row with no changed column produces no command and does not advance
                // porgressCount.
                if (!isModify)
                {
                    return true;
                }
                string str = MyJson.SerializeObject(statusModels);
                para.Add(PlanEditor.LocalStatus, str, false);
                // Only untagged rows (EditorTag 0) have their tag set to 2 and get a new Update
                // tag; rows already tagged get no tag command at all.
                if ((int)model[PlanEditor.EditorTag] == 0)
                {
                    para.Add(PlanEditor.EditorTag, 2, false);
                    _UpdateCommands.Add(Tag.Insert(BPlanEditor.GetEditorTagParameter(
                        (long)model[PlanEditor.PlanId],
                        (long)model[PlanList.GroupId],
                        ETagType.Update,
                        str,
                        0)));
                }

                // The update is built from every collected parameter, and its WHERE clause is set
                // to the row's PlanId before it is queued.
                var updateComm = PlanEditor.Update(para.ToArray());
                updateComm.WhereBuilder = PlanEditor.PlanId == (string)model[PlanEditor.PlanId];
                _UpdateCommands.Add(updateComm);


                // This context locks on CommandTagSecondary and flushes at more than 1000
                // commands, a smaller batch than the other contexts use.
                lock (CommandTagSecondary)
                {
                    porgressCount++;
                    if (_UpdateCommands.Count > 1000)
                    {
                        //批量写入
                        BCommandHelper.ExCommand(
                            _Index,
                            _UpdateCommands,
                            aProgress,
                            CommandTagSecondary,
                            porgressCount);

                        _UpdateCommands.Clear();
                        porgressCount = 0;
                    }
                }

                return true;
            }
        }

        private sealed partial class GroupTagContext
        {
            public EObjectiveType aType;
            public long AccountId;
            public long aGroupId;
            public List<Command> _commands;
            public DBIndex _index;
        }
    }
}
