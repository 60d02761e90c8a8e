/*
 * Runs bulk edits over the keyword rows of one account: inserting text into the keyword or URL
 * columns, changing prices, rewriting URLs and applying a URL tracking template. Each public entry
 * point first checks for cancellation and for whether the account is in the selection. It then
 * reads the selected keyword rows through a data reader and hands each row to a private helper.
 * The helper builds a ParameterArray holding only the changed columns and a refreshed LocalStatus
 * JSON. One Update command is queued per changed row, and the queue is passed to
 * BTag.ExequteCommand once reading ends. Exceptions are logged and swallowed rather than rethrown.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// Inserts wordInsertEditModel.InsertString into the chosen columns of every selected
        /// keyword of account acc. It returns, through the out lists, the distinct plan and group
        /// ids of the rows that actually changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // The out lists are assigned before anything else, so a caller gets empty lists rather
            // than unassigned ones when the method returns early or hits an exception.
            oPlanIds = new List<long>(); oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // The account is processed only if it is a key of GetDic, unless IsExceptSelected
                // is set, in which case it proceeds even when absent from GetDic.
                if (!(_model.GetDic.Keys.Contains(acc)) && !_model.IsExceptSelected)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                // The reader callback below reads LocalStatus, ParentId, PlanId, GroupId,
                // KeywordId and the edited columns from each row, so this merged list has to
                // supply all of them.
                List<SqlColumn> column = GetColumns(wordInsertEditModel.Columns);

                // The same per-account index is used for reading the rows and for executing the
                // queued updates.
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<Command> commands = new List<Command>();
                List<long> _ParentIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                    return;

                Command command = KeywordEditor.Select(column.ToArray());

                // The where clause restricts the reader to the keyword ids that _model selects for
                // this account.
                command.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, _model);
                // This counter is passed by ref to SetHandlerProgressValue and later to
                // BTag.Report, so progress state is shared across every callback invocation.
                int i = 0;
                command.ExecuteDataReader(_Index, e =>
                {
                    ParameterArray p = new ParameterArray();
                    // The helper fills p only with columns whose edit succeeded and returns false
                    // when nothing changed; in that case the row contributes no ids and no
                    // command.
                    bool isNeed = WordEditInsert(acc, (string)e[KeywordEditor.LocalStatus], e, wordInsertEditModel, ref p);
                    if (isNeed)
                    {
                        long parentId = (long)e[KeywordEditor.ParentId];
                        _ParentIds.Add(parentId);
                        PlanIds.Add((long)e[KeywordEditor.PlanId]);
                        GroupIds.Add((long)e[KeywordEditor.GroupId]);
                        // Exactly one Update is queued per changed row, keyed by KeywordId, and it
                        // asks for GroupId and PlanId to be returned.
                        commands.Add(KeywordEditor.Update(p.ToArray(), (long)e[KeywordEditor.KeywordId]).SetReturn(KeywordEditor.GroupId, KeywordEditor.PlanId));
                        SetHandlerProgressValue(aProgress, BkPauseMsg, ref i, commands, _Index);
                        // p is disposed only after its parameters have been handed to Update
                        // through ToArray.
                        DisposableUtility.Dispose(ref p);
                    }
                    // The callback returns true for every row, changed or not.
                    return true;
                }
                , 10000, true);
                // Duplicates are removed here, so three changed keywords in plan 5 yield a single
                // entry 5.
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
                // Whatever is still queued in commands after the reader finishes is executed here.
                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, BkPauseMsg, ref i, 0);

                // Repeat tags are refreshed only for the distinct parent ids of the rows that
                // changed, because their keyword text and Repeat hash may now differ.
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            }
            catch (Exception ex)
            {
                // On an exception, the out lists keep whatever they held at that point: empty if
                // the failure came before they were reassigned.
                Current.Logger.Error(Prilarix.Editor.SogouSEM.Res.KeywordEditor.WordEditInsert_BOperate_Error, ex);
            }
        }

        /// <summary>
        /// Decides, for one row, which requested columns get the inserted text. It adds every new
        /// value plus its validation status to _Array and returns true if at least one column
        /// changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool WordEditInsert(long sourceId, string LocalStatus, Prilarix.Data.V3.DataReaderItem e, WordInsertEditModel wordInsertEditModel, ref ParameterArray _Array)
        {
            try
            {
                // LocalStatus is a JSON list of per-column validation states; each successful edit
                // merges its new validation result into this list.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                bool isNeed = false;
                for (int i = 0; i < wordInsertEditModel.Columns.Count; i++)
                {
                    string columnName = wordInsertEditModel.Columns[i].Name;
                    // Columns are matched by their lowercased Name; any name that matches no case
                    // is silently ignored.
                    switch (columnName.ToLower())
                    {
                        case "keyword":
                            // The keyword text is editable only when the row's Tag, read through
                            // the Sem.PlanEditor.Tag column, is Add, or when NeedBackup is set;
                            // continue moves on to the next requested column.
                            if ((ETagType)(int)e[Sem.PlanEditor.Tag] != ETagType.Add && !wordInsertEditModel.NeedBackup)
                                continue;
                            // With IsSkipNull set, a row whose current value in this column is
                            // null or empty is left untouched for that column.
                            if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)e[wordInsertEditModel.Columns[i]]))
                                continue;
                            // Plain text columns go through WordEditInsert, while the three URL
                            // columns below use WordEditInsertHttp; InsertString and Post are
                            // passed to both.
                            WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)e[KeywordEditor.Keyword],
                                wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (wordEditResult.Result)
                            {
                                _Array.Add(KeywordEditor.Keyword, wordEditResult.NewValue);
                                // Repeat is set to BTag.GetStringHash of the new keyword, so it
                                // stays in step with the Keyword value written on the same update.
                                _Array.Add(KeywordEditor.Repeat, BTag.GetStringHash(wordEditResult.NewValue));

                                // The keyword check calls ValidColumn without sourceId, while all
                                // three URL checks below pass the account id as sourceId.
                                localStatusModels = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(wordInsertEditModel.Columns[i].Column, wordEditResult.NewValue),
                                localStatusModels, columnName);
                                isNeed = true;
                            }

                            break;
                        case "pcdestinationurl":
                            if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)e[wordInsertEditModel.Columns[i]]))
                                continue;
                            WordEditResult wordEditResult1 = WordEditHelper.WordEditInsertHttp((string)e[KeywordEditor.PcDestinationUrl],
                                wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (wordEditResult1.Result)
                            {
                                _Array.Add(KeywordEditor.PcDestinationUrl, wordEditResult1.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn(wordInsertEditModel.Columns[i].Column, wordEditResult1.NewValue, sourceId), localStatusModels, columnName);
                                isNeed = true;
                            }
                            break;
                        case "mobiledestinationurl":
                            if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)e[wordInsertEditModel.Columns[i]]))
                                continue;
                            WordEditResult wordEditResult2 = WordEditHelper.WordEditInsertHttp((string)e[KeywordEditor.MobileDestinationUrl],
                                wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (wordEditResult2.Result)
                            {
                                _Array.Add(KeywordEditor.MobileDestinationUrl, wordEditResult2.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn(wordInsertEditModel.Columns[i].Column, wordEditResult2.NewValue, sourceId), localStatusModels, columnName);
                                isNeed = true;
                            }
                            break;
                        // The switch compares against a lowercased name, so this case can only
                        // match if MiniProgramUrlStr is itself lowercase.
                        case Model.MKeywordColumnItemType.MiniProgramUrlStr:
                            if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)e[wordInsertEditModel.Columns[i]]))
                                continue;
                            WordEditResult wordEditResult3 = WordEditHelper.WordEditInsertHttp((string)e[KeywordEditor.MiniProgramUrl],
                                wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                            if (wordEditResult3.Result)
                            {
                                _Array.Add(KeywordEditor.MiniProgramUrl, wordEditResult3.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn(wordInsertEditModel.Columns[i].Column, wordEditResult3.NewValue, sourceId), localStatusModels, columnName);
                                isNeed = true;
                            }
                            break;
                    }
                    

                }

                // When no column changed, _Array is left empty and false tells the caller to skip
                // the row.
                if (!isNeed)
                {
                    return isNeed;
                }
                // The merged status list is serialized back and added as the last parameter of the
                // update.
                LocalStatus = MyJson.SerializeObject(localStatusModels);
                _Array.Add(KeywordEditor.LocalStatus, LocalStatus);

                return isNeed;
            }
            catch (Exception ex)
            {
                // Returning false makes the caller ignore the row, even if some parameters were
                // already added to _Array before the failure.
                Current.Logger.Error(Prilarix.Editor.SogouSEM.Res.KeywordEditor.WordEditInsert_BOperate_Error, ex);
                return false;
            }
        }


        /// <summary>
        /// Recomputes the Price of each selected keyword of acc from itemPrice. It returns in
        /// _planid the distinct plan ids of every row read, whether or not its price changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EditPrice(Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice, out List<long> _planid)
        {
            _planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                if (!(_model.GetDic.Keys.Contains(acc)) && !_model.IsExceptSelected)
                    return;

                List<Command> commands = new List<Command>();
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                // Price is listed first and the shared _SelectColumns are appended, giving the
                // callback access to LocalStatus, KeywordId and PlanId.
                List<SqlColumn> column = new List<SqlColumn>() { KeywordEditor.Price };
                column.AddRange(_SelectColumns);

                List<long> planID = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                    return;

                Command command = KeywordEditor.Select(column.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, e =>
                {
                    ParameterArray _Array = new ParameterArray();
                    string oLocalStatus = string.Empty;

                    // WordEditPrice returns false when the converted price equals the current one;
                    // in that case no command is queued.
                    bool isNeeded = WordEditPrice(e, itemPrice, (string)e[KeywordEditor.LocalStatus], ref _Array, ref oLocalStatus);
                    if (isNeeded)
                    {
                        // Apply appends the update to commands; the update asks for KeywordId,
                        // Price and LocalStatus to be returned.
                        KeywordEditor.Update(_Array.ToArray(), (long)e[KeywordEditor.KeywordId]).SetReturn(KeywordEditor.KeywordId, KeywordEditor.Price, KeywordEditor.LocalStatus).Apply(ref commands);
                        SetHandlerProgressValue(aProgress, BkUnPauseMsg, ref i, commands, _Index);
                    }
                    // A plan id is collected for every row read, not only for rows that changed,
                    // so _planid covers the plans of all selected keywords.
                    planID.Add((long)e[KeywordEditor.PlanId]);
                    return true;
                }
                , 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, BkUnPauseMsg, ref i, 0);
                // The list is made distinct before it is copied into the out list, so each plan
                // appears once.
                planID = planID.Distinct().ToList();
                _planid.AddRange(planID);
            }
            catch (Exception ex)
            {
                Current.Logger.Error(Prilarix.Editor.SogouSEM.Res.KeywordEditor.EditPrice_BOperate_Error, ex);
            }

        }

        /// <summary>
        /// Computes the new price from the stored one through GetConvertPrice and clamps negative
        /// results to 0. It returns true and fills p with Price and the updated LocalStatus only
        /// when the value differs from the current one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool WordEditPrice(Prilarix.Data.V3.DataReaderItem e, MEditPriceItem itemPrice, string LocalStatus, ref ParameterArray p, ref string oLocalStatus)
        { 
            try
            {
                double data = 0;
                // The stored value is cast directly to double; a null or a value of another type
                // throws here and is caught below, which skips the row.
                data = (double)e[KeywordEditor.Price];
             
                double price = itemPrice.GetConvertPrice(data, 2);
                // For example, a current price of 1.5 that converts to -0.3 becomes 0; if the
                // current price was already 0, the equality check below then returns false.
                if (price < 0)
                {
                    price = 0;
                }
                // This is an exact double comparison, so any difference at all counts as a change.
                if(data == price)
                {
                    return false;
                }
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                // Unlike the URL and insert helpers, this call returns the serialized status
                // string directly, and that string is stored as is.
                LocalStatus = ValidCommon.GetLocalStatus(KeywordValid.ValidColumn(KeywordEditor.Price, price), localStatusModels, KeywordEditor.Price.Name);
                oLocalStatus = LocalStatus;
                p.Add(KeywordEditor.Price, price);
                p.Add(KeywordEditor.LocalStatus, LocalStatus);
                return true;

            }
            catch (Exception ex)
            {
                QuaveNor.Current.Logger.Error(BkPauseMsg + Res.Method.EditPrice + Res.Error.Operate
               + Res.Log.Log, ex);
                return false;
            }
        }



        /// <summary>
        /// Applies the rewrite rules of aModel to the URL columns of every selected keyword. The
        /// flow matches WordEditInsert, except that the out lists are filled only after the
        /// commands have executed, so a failure during execution leaves them empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>(); oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                if (!(_model.GetDic.Keys.Contains(acc)) && !_model.IsExceptSelected)
                    return;

                List<SqlColumn> column = GetColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> _ParentIds = new List<long>();
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<Command> commands = new List<Command>();
                Command command = KeywordEditor.Select(column.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, KeywordEditor.KeywordId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, e =>
                {
                    ParameterArray p = new ParameterArray();
                    // WordEditUrl fills p only with URL columns whose rewritten value differs from
                    // the stored value.
                    bool isNeed = WordEditUrl(acc, (string)e[KeywordEditor.LocalStatus], e, aModel, ref p);
                    if (isNeed)
                    {
                        long parentId = (long)e[KeywordEditor.ParentId];
                        _ParentIds.Add(parentId);
                        PlanIds.Add((long)e[KeywordEditor.PlanId]);
                        GroupIds.Add((long)e[KeywordEditor.GroupId]);
                        // One update per changed row, keyed by KeywordId and returning GroupId and
                        // PlanId.
                        commands.Add(KeywordEditor.Update(p.ToArray(), (long)e[KeywordEditor.KeywordId]).SetReturn(KeywordEditor.GroupId, KeywordEditor.PlanId));
                        SetHandlerProgressValue(aProgress, BkPauseMsg, ref i, commands, _Index);
                        DisposableUtility.Dispose(ref p);
                    }
                    return true;
                },
                10000, true);
                // Executes the remaining queued updates and then reports final progress through
                // the shared counter i.
                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, BkPauseMsg, ref i, 0);

                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
                // Repeat tags are refreshed for the distinct parent ids of the changed rows.
                BKeywordEditor.UpdateTagRepeat(_Index, _ParentIds.Distinct().ToList());
            }
            catch (Exception ex)
            {
                Current.Logger.Error(Prilarix.Editor.SogouSEM.Res.KeywordEditor.UpdateMatchRule_BOperate_Error, ex);
            }

        }

        /// <summary>
        /// For each requested column among the PC, mobile and mini-program URLs, runs
        /// URLEditHelper.URLEditHttp on the stored value. A new value is recorded only when Result
        /// is true and the text actually differs from the stored value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool WordEditUrl(long sourceId, string LocalStatus, Prilarix.Data.V3.DataReaderItem e, URLEditModel aModel, ref ParameterArray p)
        {
            // isNeed starts true and is OR-ed into isChange, so isChange becomes true on the first
            // column that really changes.
            bool isNeed = true;
            try
            {
                bool isChange = false;
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                foreach (SqlColumn item in aModel.Columns)
                {
                    // Here the name comes from item.Column.Name, whereas the insert helper uses
                    // the Name of the column item itself.
                    string columnName = item.Column.Name.ToLower();
                    switch (columnName)
                    {
                        case "pcdestinationurl":
                            // IsSkipNull tests the stored URL of this row; an empty stored URL
                            // skips only this column.
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)e[KeywordEditor.PcDestinationUrl]))
                                continue;
                            URLEditResult uRLEditResult = URLEditHelper.URLEditHttp((string)e[KeywordEditor.PcDestinationUrl], aModel);
                            // string.Equals is ordinal and case-sensitive, so a rewrite that only
                            // changes letter case still counts as a change.
                            if (uRLEditResult.Result && !uRLEditResult.NewValue.Equals((string)e[KeywordEditor.PcDestinationUrl]))
                            {
                                isChange |= isNeed;
                                p.Add(KeywordEditor.PcDestinationUrl, uRLEditResult.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn(KeywordEditor.PcDestinationUrl,
                                        uRLEditResult.NewValue, sourceId), localStatusModels, KeywordEditor.PcDestinationUrl.Name);
                            }
                            break;
                        case "mobiledestinationurl":
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)e[KeywordEditor.MobileDestinationUrl]))
                                continue;
                            URLEditResult uRLEditResult1 = URLEditHelper.URLEditHttp((string)e[KeywordEditor.MobileDestinationUrl], aModel);
                            if (uRLEditResult1.Result && !uRLEditResult1.NewValue.Equals((string)e[KeywordEditor.MobileDestinationUrl]))
                            {
                                isChange |= isNeed;
                                p.Add(KeywordEditor.MobileDestinationUrl, uRLEditResult1.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(
                                     KeywordValid.ValidColumn(KeywordEditor.MobileDestinationUrl,
                                         uRLEditResult1.NewValue, sourceId), localStatusModels, KeywordEditor.MobileDestinationUrl.Name);
                            }
                            break;
                        case Model.MKeywordColumnItemType.MiniProgramUrlStr:
                            if (aModel.IsSkipNull && string.IsNullOrEmpty((string)e[KeywordEditor.MiniProgramUrl]))
                                continue;
                            URLEditResult uRLEditResult2 = URLEditHelper.URLEditHttp((string)e[KeywordEditor.MiniProgramUrl], aModel);
                            if (uRLEditResult2.Result && !uRLEditResult2.NewValue.Equals((string)e[KeywordEditor.MiniProgramUrl]))
                            {
                                isChange |= isNeed;
                                p.Add(KeywordEditor.MiniProgramUrl, uRLEditResult2.NewValue);
                                localStatusModels = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn( KeywordEditor.MiniProgramUrl,
                                        uRLEditResult2.NewValue, sourceId), localStatusModels, KeywordEditor.MiniProgramUrl.Name);
                            }
                            break;
                        default:
                            break;
                    }

                }

                if (!isChange)
                {
                    return isChange;
                }
                // When the merged list is null or empty, LocalStatus is written as an empty string
                // instead of being serialized.
                if (localStatusModels != null && localStatusModels.Count > 0)
                {
                    LocalStatus = MyJson.SerializeObject(localStatusModels);
                }
                else
                {
                    LocalStatus = string.Empty;
                }
                p.Add(KeywordEditor.LocalStatus, LocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                Current.Logger.Error(Res.KeywordEditor.UpdateMatchRule_BOperate_Error, ex);
                return false;
            }
        }


        /// <summary>
        /// Returns the keyword value held in p if there is one, otherwise oldstr. Database null
        /// placeholders from Res.Database are turned into an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetUpdateString(string oldstr, ParameterArray p)
        {

            string updateResult = oldstr;
            Parameter maxCpcIDPar = p.ToArray().Find(P => P.Column == KeywordEditor.Keyword);
            if (maxCpcIDPar != null)
            {
                // Only the first value is used, and single quotes are trimmed from both ends, so
                // 'shoes' becomes shoes.
                updateResult = maxCpcIDPar.Values[0].ToString().Trim('\'');
            }
           
            // A null oldstr with no keyword parameter in p also ends up as an empty string here.
            if (updateResult == null || updateResult.Equals(Res.Database.Null) || updateResult.Equals(Res.Database.NULL) || updateResult.Equals(Res.Database.DefultZero))
            {
                updateResult = string.Empty;
            }
            return updateResult;
        }

        /// <summary>
        /// Builds the select list with _SelectColumns first, followed by each requested column that
        /// is not yet present by == comparison. For example, _SelectColumns {A, B} with a request
        /// of {B, C, C} yields {A, B, C}.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<SqlColumn> GetColumns(List<SqlColumn> sqlColumns)
        {
            List<SqlColumn> column = new List<SqlColumn>();
            column.AddRange(_SelectColumns);
            foreach (SqlColumn item in sqlColumns)
            {
                if (column.Find(p => p == item) == null)
                {
                    column.Add(item);
                }
            }
            return column.Distinct().ToList();
        }

        /// <summary>
        /// Returns the PcDestinationUrl value held in p, with single quotes trimmed from both ends,
        /// or oldstr when p has none; unlike GetUpdateString, null placeholders are not mapped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetUpdateUrl(string oldstr, ParameterArray p)
        {
            string updateResult = oldstr;
            Parameter urlPar = p.ToArray().Find(P => P.Column == KeywordEditor.PcDestinationUrl);
            if (urlPar != null)
            {
                updateResult = urlPar.Values[0].ToString().Trim('\'');
            }
            return updateResult;
        }

        /// <summary>
        /// Inserts a new keyword that copies the row sourceId under a freshly allocated local id.
        /// It then writes a matching Add tag and a BKeywordList entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertCopy(DBIndex index, ParameterArray parameters, long sourceId, string keyword, string tagValue, long planId, long groupId)
        {
            long newId = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Keyword);
            // Tag is set to Add before the merge, so the Tag taken from the copied row is ignored.
            parameters.Add(Sem.KeywordEditor.Tag, (int)ETagType.Add);
            Parameter[] copied = BKeywordEditor.Copy(index, sourceId, newId);
            List<Parameter> paraList = parameters.ToArray().ToList();
            foreach (Parameter para in copied)
            {
                // When a column appears in both sets, the value from parameters wins: a Keyword of
                // x in parameters and y in the copy keeps x.
                Parameter existing = paraList.Find(P => P.Column == para.Column);
                if (existing == null)
                {
                    paraList.Add(para);
                }
            }
            // The order is: insert the keyword row, then its tag record carrying tagValue, then
            // the BKeywordList entry carrying keyword, all under newId.
            Sem.KeywordEditor.Insert(paraList.ToArray()).ExecuteNonQuery(index);
            BTag.InsertTag(index, newId, groupId, planId, ETagType.Add, ELocalMateriayType.Keyword, tagValue, "InserSumma");
            BKeywordList.Insert(index, newId, groupId, planId, keyword);
        }



        /// <summary>
        /// Applies a tracking template to the URLs of the selected keywords of accid. It returns 1
        /// once all commands have been executed, and 0 when the account is not selected or when an
        /// exception occurs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int TrackURL(long accid, MConditionTemplate aTemplate, GetExSelectedModel getExSelected, Progress _progress)
        {
            try
            {
                if (!(getExSelected.GetDic.Keys.Contains(accid)) && !getExSelected.IsExceptSelected)
                    return 0;
                DBIndex _Index = DBKeyHelper.GetTableIndex(accid);
                // The select covers both destination URLs and RepeatTag for the rows selected by
                // getExSelected.
                Command _ExColumn = GetSelectColumn(new List<SqlColumn>() { KeywordEditor.PcDestinationUrl, KeywordEditor.MobileDestinationUrl, KeywordEditor.RepeatTag }, accid, getExSelected);
                DateTime _dt = DateTime.Now;
                MConditionTemplate _NewTemplate = new MConditionTemplate();
                // Each row is processed against this copy of aTemplate, so the caller's template
                // object is not the one WordEditTrack receives.
                _NewTemplate.Copy(aTemplate);

                List<Command> commands = new List<Command>();
                int i = 0;
                _ExColumn.ExecuteDataReader(_Index, e =>
                {
                    ParameterArray _Array = new ParameterArray();

                    bool isNeed = WordEditTrack(e, _NewTemplate, ref _Array);


                    if (isNeed)
                    {
                        // Apply appends one update per changed row, keyed by KeywordId and
                        // returning GroupId and PlanId.
                        KeywordEditor.Update(_Array.ToArray(), (long)e[KeywordEditor.KeywordId]).SetReturn(KeywordEditor.GroupId, KeywordEditor.PlanId).Apply(ref commands);
                        SetHandlerProgressValue(_progress, BkPauseMsg, ref i, commands, _Index);
                    }
                    return true;
                }
            , 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(_progress, BkPauseMsg, ref i, 0);
                return 1;
            }
            catch (Exception ex)
            {
                Current.Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// For each URL column in aModel.URLModel.Columns, rewrites the matching URL of aSource and
        /// queues the column plus a Tag value. It returns true if any rewrite reported success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool URLTrackFun(MKeyword aSource, MConditionTemplate aModel, ref ParameterArray _Array)
        {
            bool flag = false;
            try
            {
                foreach (SqlColumn item in aModel.URLModel.Columns)
                {
                    string columnName = item.Name.ToLower();
                    switch (columnName)
                    {
                        case "pcdestinationurl":
                            // On success the new value is also written back into aSource, so the
                            // in-memory keyword matches the queued update.
                            URLEditResult pc = URLEditHttp(aSource.VisitUrl, aModel);
                            if (pc.Result)
                            {
                                aSource.VisitUrl = pc.NewValue;
                                flag = true;
                            }
                            // A row tagged Add keeps Add, and any other row is marked Update; the
                            // Tag and the URL parameter are added whether or not pc.Result is
                            // true.
                            if (aSource.Tag != (int)ETagType.Add)
                            {
                                _Array.Add(KeywordEditor.Tag, ETagType.Update);
                            }
                            else
                            {
                                _Array.Add(KeywordEditor.Tag, ETagType.Add);
                            }
                            _Array.Add(KeywordEditor.PcDestinationUrl, pc.NewValue);
                            break;
                        case "mobiledestinationurl":
                            // The mobile URL follows the same rules as the PC URL above, using
                            // MobileVisitUrl.
                            URLEditResult mo = URLEditHttp(aSource.MobileVisitUrl, aModel);
                            if (mo.Result)
                            {
                                aSource.MobileVisitUrl = mo.NewValue;
                                flag = true;
                            }
                            if (aSource.Tag != (int)ETagType.Add)
                            {
                                _Array.Add(KeywordEditor.Tag, ETagType.Update);
                            }
                            else
                            {
                                _Array.Add(KeywordEditor.Tag, ETagType.Add);
                            }
                            _Array.Add(KeywordEditor.MobileDestinationUrl, mo.NewValue);
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // After an exception, flag keeps whatever value it had reached, so the method can
                // still return true.
                Current.Logger.Error(ex);
            }

            return flag;
        }
    }
}
