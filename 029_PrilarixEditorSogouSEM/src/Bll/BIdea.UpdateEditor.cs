/*
 * Applies one column edit to every selected idea row of an account, and maps tab edit modes onto a
 * stored tab list. UpdataEditor validates the value once, then reads the selected rows through one
 * command. For each row it builds an update of the column, its local status JSON and its tag, and
 * it runs all updates in one batch after reading ends. Pause edits also set each row's status to
 * 300 or 301. Progress is reported per row through BTag.Report, and cancellation is checked before
 * and during reading.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
// Convert.ToInt64/ToString of a row cell (a DataReaderValue): the data layer's MyConvert, as BIdea.WordEdit reads cells.
using Convert = Prilarix.Common.MyConvert;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Returns 0 on cancel before reading, for an account outside the selection, or on an
        /// exception thrown outside the row callback. Returns 1 once the batch has run.
        /// </summary>
        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupids, out List<long> planids)
        {
            groupids = new List<long>();
            planids = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                // An account is skipped unless its id is a key of the selection dictionary or the
                // selection is in except mode.
                if (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected) { return 0; }
                bool _Valid;
                // Validated once with the account id before any row is read; when this is false,
                // rows get no new value, local status or tag, and only the pause status below can
                // be written.
                // The validator returns no result (null) for a value that passes.
                _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId)?.IsValid ?? true;
                var _Index = DBKeyHelper.GetTableIndex(accId);
                if (aProgress != null && aProgress.IsCancel) return 0;//取消

                // The read covers the tag, id, local status and repeat tag, then the l1W0SMu5jA
                // columns, then the edited column itself.
                List<SqlColumn> _Columns = new List<SqlColumn>() { IdeaEditor.Tag,
                                                                    IdeaEditor.IdeaId,
                                                                    IdeaEditor.LocalStatus,
                                                                    IdeaEditor.RepeatTag };
                _Columns.AddRange(l1W0SMu5jA);
                _Columns.Add(aColumn);
                Command _Command = GetExCommand(_Columns, accId, isExselect);
                List<Command> commands = new List<Command>();
                var _planIds = new List<long>();
                var _groupIds = new List<long>();
                ConcurrentBag<long> ParentIds = new ConcurrentBag<long>();
                int _comcount = 0;
                int? _Status = null;
                // A pause value that converts to 0 gives status 300, and any other value gives
                // 301.
                if (aColumn.Name.Equals(IdeaEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue, 0) == 0)
                    {
                        _Status = 300;
                    }
                    else
                    {
                        _Status = 301;
                    }
                }
                // The callback returns false once cancelled. Otherwise it returns true, including
                // after a row whose exception was logged and skipped.
                _Command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    try
                    {
                        string _LocalStatus = Convert.ToString(item[IdeaEditor.LocalStatus]);
                        var _Parameters = new ParameterArray();
                        if (_Valid)
                        {
                            _Parameters.Add(aColumn.Name, aValue);
                            // The stored list is revalidated without the account id. A non-null
                            // value merges the validation result into the list under this column's
                            // name, while a null value removes every entry for this column.
                            var list = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                            var _ValidMessage = IdeaValid.ValidColumn(aColumn, aValue, null);
                            if (aValue != null)
                            {
                                list = ValidCommon.GetLocalStatusModel(_ValidMessage, list, aColumn.Name);
                            }
                            else
                            {
                                if (list != null)
                                {
                                    list.RemoveAll(m => m.ColumnName == aColumn.Name);
                                }
                            }

                            var strstatus = MyJson.SerializeObject(list, "");
                            // The column name is compared with the status column ignoring case.
                            // For that column the local status is written only when IsDelLocStatus
                            // accepts the list against Status.Size, while other columns always
                            // write it.
                            if (aColumn.Name.ToLower().Equals(IdeaEditor.Status.Name.ToLower()))
                            {
                                var isdel = ValidCommon.IsDelLocStatus(list, IdeaEditor.Status.Size);
                                if (isdel)
                                {
                                    _Parameters.Add(IdeaEditor.LocalStatus, strstatus, false);
                                }
                            }
                            else
                            {
                                _Parameters.Add(IdeaEditor.LocalStatus, strstatus, false);
                            }

                            // The row's tag is marked as changed by the batch editor (the built tag
                            // API's BTag.TagUpdate, as BKeyword.Dedupe's one-column edit marks it).
                            _Parameters.Add(IdeaEditor.Tag, BTag.TagUpdate(Convert.ToInt64(item[IdeaEditor.Tag])), false);
                        }
                        // This check is outside the validation branch, so a pause edit writes its
                        // status even when validation failed.
                        if (aColumn.Name.Equals(IdeaEditor.Pause.Name))
                        {
                            _Parameters.Add(IdeaEditor.Status, _Status);
                        }
                        ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                        // A row gets no update when validation failed and the column is not pause,
                        // because no parameter was added.
                        if (_Parameters.Count > 0)
                        {
                            // Each update targets one row by its idea id, so 500 read rows give
                            // 500 commands.
                            commands.Add(IdeaEditor.Update(_Parameters).Where(IdeaEditor.IdeaId == Convert.ToInt64(item[IdeaEditor.IdeaId])));
                        }
                        BTag.Report(aProgress, e870D233Ms, ref _comcount);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.logger.Error("批量更新Idea出错2", ex);
                    }
                    return true;
                }, 10000, true);
                // The commands gathered so far run in one call after reading ends. This also
                // happens when reading stopped on cancel, and the method then still returns 1.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref _comcount, 0);

                groupids.AddRange(_groupIds);
                groupids = groupids.Distinct().ToList();
                planids.AddRange(_planIds);
                planids = planids.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量更新Idea出错", ex);
                return 0;
            }
        }

        /// <summary>
        /// Builds the new tab list from the stored JSON in obj and the model's tabs, following
        /// EditMode.
        /// </summary>
        static List<int> GetTabs(object obj, TabEditModel tabModel)
        {
            // Unparsable JSON gives an empty list, and a null result is replaced by an empty list
            // below.
            List<int> TabensNew = MyJson.Deserialize<List<int>>(obj, new List<int>());//原始标签
            List<int> TabAdd = tabModel.Tabs;//需要添加或使用的标签
            List<int> _Tabs = new List<int>() { 0 };//修改标签后的标签
            if (TabensNew == null) { TabensNew = new List<int>(); }
            int _B = tabModel.EditMode;
            switch (_B)
            {
                // Example: stored [0,3] with added [3,7] gives [3,7], because duplicates and
                // non-positive tabs are dropped.
                case 0://增加标签
                    TabensNew.AddRange(TabAdd);
                    _Tabs = TabensNew.Distinct().ToList();
                    _Tabs.RemoveAll(m => m <= 0);
                    break;
                case 1://去除标签
                    // List.Remove drops only the first match, so stored [2,5,5] with [5] to remove
                    // gives [2,5].
                    foreach (var item in TabAdd)
                    {
                        TabensNew.Remove(item);
                    }
                    _Tabs = TabensNew;
                    break;
                case 2://覆盖标签
                    // Returns the model's own list rather than a new one.
                    _Tabs = TabAdd;
                    break;
                // Mode 3 and any unlisted mode return the initial list [0].
                case 3://移除标签
                    break;
            }
            return _Tabs;
        }

    }
}
