/*
 * Applies bulk text edits to the ideas of one account: writing a fixed string, clearing, or
 * regex-replacing chosen columns, plus a helper that merges integer ratio lists. Each public entry
 * point first checks cancellation and account selection. It then reads the chosen idea columns
 * under a selection filter and runs a per-row callback, which builds a ParameterArray of new
 * values through a private per-edit method. For each changed row it queues an update command and
 * records the row's plan id. After reading, the queued commands run in one ExequteCommand call and
 * the changed-row count is reported to the progress. Errors are logged and swallowed, so callers
 * see the outcome only through the out plan list.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using TabEditModel = Prilarix.Editor.SogouSEM.Model.TabEditModel;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Builds a new ratio list from a JSON-stored list and the Tabs of bidRatio, chosen by
        /// EditMode. Mode 0 merges, mode 1 subtracts, mode 2 replaces, and any other mode returns
        /// the single-element list holding 0.
        /// </summary>
        private static List<int> GetNewBidPriceRatio(object bidPriceRatioObj, TabEditModel bidRatio)
        {      
            List<int> newBidPriceRatios = MyJson.Deserialize<List<int>>(bidPriceRatioObj, new List<int>());
            List<int> IdeaRatio = bidRatio.Tabs;
            List<int> NewBidRatio = new List<int>() { 0 };           
            // Deserialize is given an empty-list default, but a null result is still replaced so
            // that AddRange and Remove below have a list to work on.
            if (newBidPriceRatios == null)
            {
                newBidPriceRatios = new List<int>();
            }
            switch (bidRatio.EditMode)
            {
                // Union mode: stored [1,2,0] with tabs [2,3] becomes [1,2,0,2,3], then Distinct
                // gives [1,2,0,3], and removing zeros leaves [1,2,3].
                case 0:
                    newBidPriceRatios.AddRange(IdeaRatio);
                    NewBidRatio = newBidPriceRatios.Distinct().ToList();
                    NewBidRatio.RemoveAll(x => x == 0);
                    break;
                case 1:
                    // List.Remove drops only the first match per tab value, so stored [1,2,2]
                    // minus tabs [2] gives [1,2]. Zeros are not stripped in this mode.
                    foreach (int item in IdeaRatio)
                    {
                        newBidPriceRatios.Remove(item);
                    }
                    NewBidRatio = newBidPriceRatios;
                    break;
                case 2:
                    // Replace mode returns the tab list as given, without de-duplicating or
                    // removing zeros.
                    NewBidRatio = IdeaRatio;
                    break;
                default:
                    break;
            }
            return NewBidRatio;
        }
        #region 编辑创意
        /// <summary>
        /// Writes CommonString into each requested column of every selected idea in account acc.
        /// The out list receives the plan id of each changed idea, one entry per idea, so
        /// duplicates are possible.
        /// </summary>
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> _plan)
        {
            // Assigned before the try block so the out parameter is set on every path, including
            // the early returns and a logged exception.
            _plan = new List<long>();
            try
            {
                // Stops when already cancelled, or when acc has no entry in the selection
                // dictionary while the selection is not an except-style selection.
                if ((aProgress?.IsCancel).GetValueOrFalse() || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)) return;
                List<long> planid = new List<long>();
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                List<SqlColumn> columns = GetIdeaSqlColumns(wordCommonEditModel.Columns);
                // The same index is used for the read and for executing the queued commands, so
                // both touch the same table location for this account.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if ((aProgress?.IsCancel).GetValueOrFalse()) { return; }
                Command cmd = IdeaEditor.Select(columns.ToArray());
                cmd.WhereBuilder = GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                // The callback runs once per row and returns false as soon as cancellation is
                // seen, otherwise true. Each row gets its own ParameterArray so values never leak
                // between ideas.
                cmd.ExecuteDataReader(_Index, item =>
                {
                    ParameterArray set = new ParameterArray();
                    if ((aProgress?.IsCancel).GetValueOrFalse()) { return false; }
                    long id = System.Convert.ToInt64(item[IdeaEditor.IdeaId].Value);
                    long pid = System.Convert.ToInt64(item[IdeaEditor.PlanId].Value);
                    var obj = item[IdeaEditor.LocalStatus];
                    // EditCommon returns false when no column changed or when it failed. In that
                    // case the row gets no command and is not counted.
                    bool ok = EditCommon(id, obj,  wordCommonEditModel, item, ref set);
                    if (ok)
                    {
                        EditCommon(item, set, 2);
                        ExequteModel eModel = new ExequteModel()
                        {
                            Command = IdeaEditor,
                            Sets = set.GetNewArray()
                        };
                        
                        // Commands are only collected here. Nothing is written until the whole
                        // read finishes, so a cancel during reading leaves the table untouched.
                        commands.CommandAddModel(id, _Index, eModel);
                        planid.Add(pid);
                        i++;
                    }
                    return true;
                }, 10000, true);
                // Plan ids are copied out before the commands execute, so they are still returned
                // if execution throws and the exception is logged.
                _plan.AddRange(planid);
                BTag.ExequteCommand(commands, _Index, 0);
                
                // i holds the number of ideas that had a command queued, not the number of rows
                // read.
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
            }
            catch (Exception ex)
            {
                // Any exception, from reading or from execution, ends up here and is only logged.
                // The caller cannot tell a failure apart from an empty selection.
                LOG.File.Error("", ex);
            }

        }
        #endregion
        #region 创意批量编辑——相关修改
        /// <summary>
        /// Fills set with CommonString for each requested column that passes its checks, and
        /// refreshes that column's entry in the row's local status list. Returns true only if at
        /// least one column was written.
        /// </summary>
        private static bool EditCommon(long id,object obj,WordCommonEditModel wordCommonEditModel, DataReaderItem item,  ref ParameterArray set)
        {
            bool res = true;
            try
            {
                // The local status JSON from the row is parsed once. Each written column then
                // updates its own entry before the list is serialized back as a whole.
                List<LocalStatusModel> ll = MyJson.Deserialize<List<LocalStatusModel>>(obj);
                bool isOk = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    // Column names are lowercased, so matching against the cases below is
                    // case-insensitive. Names matching no case are ignored.
                    var wordEditColumnStr = wordCommonEditModel.Columns[i].Name.ToLower();
                    switch (wordEditColumnStr)
                    {
                        case "title":
                            // A continue inside the switch moves on to the next column of the for
                            // loop, skipping the write for this column.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[IdeaEditor.Title])) continue;
                            // The helper compares the current title with the new string, and the
                            // column is written only when its Result is true.
                            if (!WordEditHelper.WordEditCommon((string)item[IdeaEditor.Title], wordCommonEditModel.CommonString).Result)
                                continue;
                            set.Add(IdeaEditor.Title, wordCommonEditModel.CommonString, false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.Title, wordCommonEditModel.CommonString), ll, IdeaEditor.Title.Name);
                            // res is never changed from true, so this marks the row as changed
                            // once any column has been written.
                            isOk |= res;
                            break;
                        case "description1":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[IdeaEditor.Description1])) continue;
                            if (!WordEditHelper.WordEditCommon((string)item[IdeaEditor.Description1], wordCommonEditModel.CommonString).Result)
                                continue;
                            set.Add(IdeaEditor.Description1, wordCommonEditModel.CommonString, false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.Description1, wordCommonEditModel.CommonString), ll, IdeaEditor.Description1.Name);
                            isOk |= res;
                            break;
                        case "description2":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[IdeaEditor.Description2])) continue;
                            if (!WordEditHelper.WordEditCommon((string)item[IdeaEditor.Description2], wordCommonEditModel.CommonString).Result)
                                continue;
                            set.Add(IdeaEditor.Description2, wordCommonEditModel.CommonString, false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.Description2, wordCommonEditModel.CommonString), ll, IdeaEditor.Description2.Name);
                            isOk |= res;
                            break;
                        case "pcdestinationurl":
                            // The URL columns use the Http variant of the helper and pass the idea
                            // id to ValidColumn, unlike the text columns.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[IdeaEditor.PcDestinationUrl])) continue;
                            if (!WordEditHelper.WordEditCommonHttp((string)item[IdeaEditor.PcDestinationUrl], wordCommonEditModel.CommonString).Result)
                                continue;
                            set.Add(IdeaEditor.PcDestinationUrl, wordCommonEditModel.CommonString, false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, wordCommonEditModel.CommonString,id), ll, IdeaEditor.PcDestinationUrl.Name);
                            isOk |= res;
                            break;
                        case "mobiledestinationurl":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[IdeaEditor.MobileDestinationUrl])) continue;
                            if (!WordEditHelper.WordEditCommonHttp((string)item[IdeaEditor.MobileDestinationUrl], wordCommonEditModel.CommonString).Result)
                                continue;
                            set.Add(IdeaEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, wordCommonEditModel.CommonString, id), ll, IdeaEditor.MobileDestinationUrl.Name);
                            isOk |= res;
                            break;
                        case "miniprogramurl":
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[IdeaEditor.MiniProgramUrl])) continue;
                            if (!WordEditHelper.WordEditCommonHttp((string)item[IdeaEditor.MiniProgramUrl], wordCommonEditModel.CommonString).Result)
                                continue;
                            set.Add(IdeaEditor.MiniProgramUrl, wordCommonEditModel.CommonString, false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.MiniProgramUrl, wordCommonEditModel.CommonString, id), ll, IdeaEditor.MiniProgramUrl.Name);
                            isOk |= res;
                            break;
                        default:
                            break;
                    }
                }
                // With no column written, set stays empty and LocalStatus is left alone, so the
                // caller queues no update.
                if (!isOk) return isOk;
                string newobj = MyJson.SerializeObject(ll);
                // The refreshed status is added last, next to the column values, so it is saved in
                // the same update as the edit.
                set.Add(IdeaEditor.LocalStatus, newobj, false);
                return isOk;
            }
            catch (Exception ex)
            {
                // On an exception set may already hold some values, but returning false keeps the
                // caller from using it.
                LOG.File.Error("", ex);
                return false;
            }
        }
        #endregion
        #region 批量编辑——通用 删除
        /// <summary>
        /// 创意批量编辑删除
        /// </summary>
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model,  WordDeleteEditModel wordDeleteEditModel, out List<long> _plan)
        {
            _plan = new List<long>();
            try
            {
                // Same flow as WordEditCommon, but each row goes through EditDelete, which clears
                // the requested columns instead of writing a string.
                if ((aProgress?.IsCancel).GetValueOrFalse() || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)) return;
                List<long> planid = new List<long>();
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                List<SqlColumn> columns = GetIdeaSqlColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if ((aProgress?.IsCancel).GetValueOrFalse()) { return; }
                Command cmd = IdeaEditor.Select(columns.ToArray());
                cmd.WhereBuilder = GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                cmd.ExecuteDataReader(_Index, item =>
                {
                    ParameterArray set = new ParameterArray();
                    if ((aProgress?.IsCancel).GetValueOrFalse()) { return false; }
                    long id = System.Convert.ToInt64(item[IdeaEditor.IdeaId].Value);
                    long pid = System.Convert.ToInt64(item[IdeaEditor.PlanId].Value);
                    var obj = item[IdeaEditor.LocalStatus];
                    // A row counts as changed only if at least one requested column was non-empty
                    // before.
                    bool ok = EditDelete(obj, item, wordDeleteEditModel, ref set);
                    if (ok)
                    {
                        EditCommon(item, set, 2);
                        ExequteModel eModel = new ExequteModel()
                        {
                            Command = IdeaEditor,
                            Sets = set.GetNewArray()
                        };
                        
                        commands.CommandAddModel(id, _Index, eModel);
                        planid.Add(pid);
                        i++;
                    }
                    return true;
                }, 10000, true);
                // Unlike the replace path, plan ids are not de-duplicated here.
                _plan.AddRange(planid);
                BTag.ExequteCommand(commands, _Index, 0);
                
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
            }
            catch (Exception e)
            {
                LOG.File.Error("", e);
            }
        }
        /// <summary>
        /// Clears each requested column that currently holds text by writing an empty string, and
        /// validates the empty value for that column's status entry. IsSkipNull is not consulted
        /// here.
        /// </summary>
        private static bool EditDelete(object obj, DataReaderItem item, WordDeleteEditModel wordCommonEditModel, ref ParameterArray set)
        {
            bool res = true;
            try
            {
                List<LocalStatusModel> ll = MyJson.Deserialize<List<LocalStatusModel>>(obj);
                bool Isok = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    var wordDeleteEditColumnStr = wordCommonEditModel.Columns[i].Name.ToLower();
                    switch (wordDeleteEditColumnStr)
                    {
                        case "title":
                            // Already-empty columns are skipped, so a row whose requested columns
                            // are all empty returns false and produces no update.
                            if (string.IsNullOrEmpty((string)item[IdeaEditor.Title])) continue;
                            set.Add(IdeaEditor.Title, "", false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.Title, ""), ll, IdeaEditor.Title.Name);
                            Isok |= res;
                            break;
                        case "description1":
                            if (string.IsNullOrEmpty((string)item[IdeaEditor.Description1])) continue;
                            set.Add(IdeaEditor.Description1, "", false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.Description1, ""), ll, IdeaEditor.Description1.Name);
                            Isok |= res;
                            break;
                        case "description2":
                            if (string.IsNullOrEmpty((string)item[IdeaEditor.Description2])) continue;
                            set.Add(IdeaEditor.Description2, "", false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.Description2, ""), ll, IdeaEditor.Description2.Name);
                            Isok |= res;
                            break;
                        case "pcdestinationurl":
                            if (string.IsNullOrEmpty((string)item[IdeaEditor.PcDestinationUrl])) continue;
                            set.Add(IdeaEditor.PcDestinationUrl, "", false);
                            // The URL columns are validated without the idea id here, whereas
                            // EditCommon passes it.
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, ""), ll, IdeaEditor.PcDestinationUrl.Name);
                            Isok |= res;
                            break;
                        case "mobiledestinationurl":
                            if (string.IsNullOrEmpty((string)item[IdeaEditor.MobileDestinationUrl])) continue;
                            set.Add(IdeaEditor.MobileDestinationUrl, "", false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, ""), ll, IdeaEditor.MobileDestinationUrl.Name);
                            Isok |= res;
                            break;
                        case "miniprogramurl":
                            if (string.IsNullOrEmpty((string)item[IdeaEditor.MiniProgramUrl])) continue;
                            set.Add(IdeaEditor.MiniProgramUrl, "", false);
                            ll = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(IdeaEditor.MiniProgramUrl, ""), ll, IdeaEditor.MiniProgramUrl.Name);
                            Isok |= res;
                            break;
                        default:
                            break;
                    }
                }
                // LocalStatus is rewritten only when some column was cleared.
                if (!Isok) return Isok;
                string newobj = MyJson.SerializeObject(ll);
                set.Add(IdeaEditor.LocalStatus, newobj, false);
                return Isok;
            }
            catch (Exception ex)
            {
                LOG.File.Error("", ex);
                return false;
            }

        }
        #endregion
        #region 批量编辑——通用 替换
        /// <summary>
        /// Runs a find-and-replace over the requested columns of every selected idea in acc,
        /// through EditReplace, using the same read, queue and execute flow as the other entry
        /// points.
        /// </summary>
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model,  WordReplaceEditModel wordReplaceEditModel, out List<long> _plan)
        {
            _plan = new List<long>();
            try
            {
                if ((aProgress?.IsCancel).GetValueOrFalse() || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)) return;
                List<long> planid = new List<long>();
                List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                List<SqlColumn> columns = GetIdeaSqlColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt, before reading starts, and is
                // shared by every row.
                System.Text.RegularExpressions.Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<long> _ParentIds = new List<long>();
                if ((aProgress?.IsCancel).GetValueOrFalse()) { return; }
                Command cmd = IdeaEditor.Select(columns.ToArray());
                cmd.WhereBuilder = GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                cmd.ExecuteDataReader(_Index, item =>
                {
                    ParameterArray set = new ParameterArray();
                    if ((aProgress?.IsCancel).GetValueOrFalse()) { return false; }
                    long id = System.Convert.ToInt64(item[IdeaEditor.IdeaId].Value);
                    long pid = System.Convert.ToInt64(item[IdeaEditor.PlanId].Value);
                    var obj = item[IdeaEditor.LocalStatus];
                    // The shared regex and the row are handed to EditReplace, which fills set. A
                    // false result leaves the row out of the commands and the count.
                    bool ok = EditReplace(obj, _Regex, item, wordReplaceEditModel, ref set);
                    if (ok)
                    {
                        EditCommon(item, set, 2);
                        ExequteModel eModel = new ExequteModel()
                        {
                            Command = IdeaEditor,
                            Sets = set.GetNewArray()
                        };
                        
                        commands.CommandAddModel(id, _Index, eModel);
                        planid.Add(pid);
                        i++;
                    }
                    return true;
                }, 10000, true);
                // Plan ids are de-duplicated here, so each plan appears once even when several of
                // its ideas changed.
                _plan.AddRange(planid.Distinct().ToList());
                BTag.ExequteCommand(commands, _Index, 0);
                
                // The reported count is the number of changed ideas, not the number of distinct
                // plans.
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
            }
            catch (Exception e)
            {
                LOG.File.Error("", e);
            }
        }
        #endregion


    }
}
