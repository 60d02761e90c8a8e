using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Common;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Newtonsoft.Json;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using System.Text;
using log4net;
using Prilarix.SDKV3.Ellanix;
using QuaveNor.v3;
using DataAccess;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 SEMHunter screen calls that its built pieces lack (the others are in .WordEdits/.CopyCut), each
    // starting its .EditWorkers worker per chunk, in the form of BSEMSeniorCard.Entries; and, moved word for word from
    // BSEMHunter.cs (out), Copy and the .EditWorkers/.ChunkEdits word-edit helpers.
    public partial class BSEMHunter
    {
        /// <summary>Re-adds the ideas under new local ids and deletes the originals (.EditWorkers DeleteReAddState per chunk).</summary>
        public static int DeleteReAddSeniorHunter(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(BaseColumns);
            _NeedColumns.AddRange(CutExtraColumns);
            DeleteReAddState _Worker = new DeleteReAddState { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.AddIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSeniorHunter", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets one column on the ideas (.EditWorkers IdeaEditWorker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = SEMHunterValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    IdeaEditWorker _Worker = new IdeaEditWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.EditIdeas(w);
                    Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _SuccessCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            StringBuilder result = new StringBuilder();
            try
            {
                // Cancelling before the query returns an empty builder. Cancelling inside the row
                // loop returns null instead, so callers must handle both.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                Command _Command = HuiChuan.SEMSeniorHunterEditor.Select(mCopyColumn.ToArray());
                _Command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == list.ToArray();
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);

                string acc_name = AppConfig.AccountList.Find(w => w.AccId == acc)?.AName;
                foreach (DataReaderItem _Tmp in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    BCommandHelper.ReportProgress(aProgress, 1, CopyProgressMessage);
                    // Every row begins with a line break, so the text starts with an empty line.
                    // The account name comes first, then each copy column followed by a tab, which
                    // leaves a trailing tab on each row.
                    result.AppendLine();
                    result.Append(acc_name);
                    result.Append("\t");
                    foreach (var item in mCopyColumn)
                    {
                        result.Append(GetColumnText(item, _Tmp));
                        // This literal is a tab character, the same separator used after the
                        // account name.
                        result.Append("	");
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Copy", ex);
                // On an exception the rows built so far are still returned.
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetColumnText(SqlColumn a, DataReaderItem b)
        {
            // The pause column is written as its description text rather than the raw stored
            // value. The match lowercases the column name first.
            if (a.Name.ToLower() == HuiChuan.SEMSeniorHunterEditor.Pause.Name)
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }

        /// <summary>
        /// 注：有变动内容 返回true
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aItme"></param>
        /// <param name="aEditMode"></param>
        /// <param name="aParameterArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordCommonEdit(long acc, string aLocalStatus, DataReaderItem aItme, WordCommonEditModel aEditMode, ref ParameterArray aParameterArray)
        {
            // The flag is never cleared, so a single applied column marks the row as changed.
            bool _Change = true;
            try
            {
                string _LocalStatus = null;
                // LocalStatus holds per-column validation entries as JSON. The entries for edited
                // columns are replaced below.
                List<LocalStatusModel> _StatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool IsModifide = false;
                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    Column itemColumn = aEditMode.Columns[i].Column;
                    string aColumnName = itemColumn.Name;
                    switch (aColumnName.ToLower())
                    {
                        case "title":
                            {

                                // When IsSkipNull is set, null or empty cells are left unchanged.
                                if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)aItme[aColumnName]))
                                {
                                }
                                else
                                {
                                    // The title column uses the HTTP edit helper and writes its
                                    // NewValue. The other columns write CommonString as given
                                    // whenever the check succeeds.
                                    WordEditResult _Result = WordEditHelper.WordEditCommonHttp((string)aItme[aColumnName], aEditMode.CommonString);
                                    var _NewValue = _Result.NewValue;
                                    if (_Result.Result)
                                    {
                                        aParameterArray.Add(itemColumn, _NewValue, false);
                                        // The new validation result replaces the status entry for
                                        // this column only.
                                        _StatusList = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(itemColumn, _NewValue, acc), _StatusList, aColumnName);
                                        IsModifide |= _Change;
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)aItme[aColumnName]))
                                {
                                    //空单元跳过
                                }
                                else
                                {
                                    if (WordEditHelper.WordEditCommon((string)aItme[aColumnName], aEditMode.CommonString).Result)
                                    {
                                        aParameterArray.Add(itemColumn, aEditMode.CommonString, false);
                                        _StatusList = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(itemColumn, aEditMode.CommonString, acc), _StatusList, aColumnName);
                                        IsModifide |= _Change;
                                    }
                                }
                                break;
                            }

                    }
                }
                // If nothing changed, LocalStatus is not rewritten and no status parameter is
                // added.
                if (!IsModifide)
                {
                    return IsModifide;
                }
                _LocalStatus = MyJson.SerializeObject(_StatusList, "");
                aParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.LocalStatus, _LocalStatus, false);
                return IsModifide;
            }
            catch (Exception ex)
            {
                // Any parameters added before the exception remain in the array that the caller
                // passes to Update.
                AppLogger.Logger.Error(ReportText._78142, ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordDeleteEdit(string aLocalStatus, DataReaderItem aItme, WordDeleteEditModel aEditMode, ref ParameterArray aParameterArray)
        {
            bool _Change = true;
            try
            {
                string _LocalStatus = null;
                List<LocalStatusModel> _StatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool IsModifide = false;
                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    Column itemColumn = aEditMode.Columns[i].Column;
                    string aColumnName = itemColumn.Name;
                    switch (aColumnName.ToLower())
                    {
                        default:
                            {
                                // Empty cells are always skipped here, whatever the model's
                                // settings.
                                if (string.IsNullOrEmpty((string)aItme[aColumnName]))
                                {
                                    //空单元跳过
                                }
                                else
                                {
                                    // Clearing writes an empty string. It is validated with a null
                                    // account argument, unlike the replace edit, which passes the
                                    // account.
                                    aParameterArray.Add(itemColumn, "", false);
                                    _StatusList = ValidCommon.GetLocalStatusModel(SEMHunterValid.ValidColumn(itemColumn, "", null), _StatusList, aColumnName);
                                    IsModifide |= _Change;
                                }
                                break;
                            }

                    }
                }
                // If no column was cleared, the stored status JSON is left as it is.
                if (!IsModifide)
                {
                    return IsModifide;
                }
                _LocalStatus = MyJson.SerializeObject(_StatusList, "");
                aParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.LocalStatus, _LocalStatus, false);
                return IsModifide;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ReportText._78145, ex);
                return false;
            }
        }
    }
}
