/*
 * Applies bulk edits to promotion groups of one account: group name and URL text insertion, max
 * price, price ratio, exact/phrase/broad ratios, negative keywords and URLs. Each public editor
 * builds a select for the rows picked by a GetExSelectedModel and streams them through
 * ExecuteDataReader. For each row, a private helper compares the new value with the stored one,
 * revalidates the column and folds the result into the row's LocalStatus JSON. Changed rows become
 * Update commands that are collected in a list and run together through BTag.ExequteCommand once
 * reading ends. A Progress object is checked before the scan and on every row, and the row count
 * goes to BTag.Report afterwards.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QuaveNor;
using QuaveNor.SEM.Model;
using QuaveNor.Model;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// Builds the parameters for a text-insertion edit of one group row. It walks the selected
        /// columns, and for "name", "mobilelink" and "refermobileurl" it passes the stored value
        /// through WordEditHelper.WordEditInsert with the model's insert string and position. A
        /// successful result is added to pArray and revalidated into the status list. It returns
        /// true if at least one column changed; only then is the merged LocalStatus JSON appended.
        /// An exception is logged and reported as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool GetAddUpdateSql(string LocalstatusInfo, DataReaderItem item, WordInsertEditModel wordInsertModel, ref ParameterArray pArray, long aAction)
        {
            try
            {
                // Parsed once and passed through every GetLocalStatusModel call, so the
                // validations for several edited columns add up in one list that is serialized at
                // the end.
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(LocalstatusInfo);

                bool result = false;

                for (int i = 0; i < wordInsertModel.Columns.Count; i++)
                {
                    var selectItemStr = wordInsertModel.Columns[i].Name;

                    // Matching is case-insensitive because the name is lowered; unknown column
                    // names fall to default and add nothing.
                    switch (selectItemStr.ToLower())
                    {
                        case "name":

                            // With IsSkipNull set, an empty value in the selected column skips
                            // that column only. The continue moves on to the next column of the
                            // for loop rather than leaving the switch.
                            if (wordInsertModel.IsSkipNull && string.IsNullOrEmpty((string)item[wordInsertModel.Columns[i]]))
                            {
                                continue;
                            }

                            WordEditResult result_name = WordEditHelper.WordEditInsert((string)item[GroupEditor.GroupName], wordInsertModel.InsertString, wordInsertModel.Post);
                            if (result_name.Result)
                            {
                                pArray.Add(GroupEditor.GroupName, result_name.NewValue);

                                // The Repeat value is recomputed from the new name, so both
                                // columns are updated together whenever the name changes.
                                pArray.Add(GroupEditor.Repeat, BTag.GetGroupNameNewRepeat(result_name.NewValue));
                                // The name check passes 0 as the action argument, while the two
                                // URL cases pass the caller's aAction.
                                statusList = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(wordInsertModel.Columns[i].Column, result_name.NewValue, null, null, 0), statusList, selectItemStr);

                                result = true;
                            }

                            break;
                        case "mobilelink":

                            if (wordInsertModel.IsSkipNull && string.IsNullOrEmpty((string)item[wordInsertModel.Columns[i]]))
                            {
                                continue;
                            }

                            // The "mobilelink" selection reads and writes GroupEditor.PcFinalUrl,
                            // and "refermobileurl" below works on MobileFinalUrl.
                            WordEditResult result_pc = WordEditHelper.WordEditInsert((string)item[GroupEditor.PcFinalUrl], wordInsertModel.InsertString, wordInsertModel.Post);
                            if (result_pc.Result)
                            {
                                pArray.Add(GroupEditor.PcFinalUrl, result_pc.NewValue);
                                statusList = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(wordInsertModel.Columns[i].Column, result_pc.NewValue, null, null, aAction), statusList, selectItemStr);

                                result = true;
                            }

                            break;
                        case "refermobileurl":

                            if (wordInsertModel.IsSkipNull && string.IsNullOrEmpty((string)item[wordInsertModel.Columns[i]]))
                            {
                                continue;
                            }

                            WordEditResult result_mobile = WordEditHelper.WordEditInsert((string)item[GroupEditor.MobileFinalUrl], wordInsertModel.InsertString, wordInsertModel.Post);
                            if (result_mobile.Result)
                            {
                                pArray.Add(GroupEditor.MobileFinalUrl, result_mobile.NewValue);

                                statusList = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(wordInsertModel.Columns[i].Column, result_mobile.NewValue, null, null, aAction), statusList, selectItemStr);

                                result = true;
                            }

                            break;
                        default:
                            break;
                    }
                }

                // With no column changed, LocalStatus is not added and pArray stays as it was, so
                // the caller can skip the row.
                if (!result)
                {
                    return result;
                }

                // Reassigning the parameter changes only the local copy; the caller receives the
                // new status only through pArray.
                LocalstatusInfo = MyJson.SerializeObject(statusList);
                pArray.Add(GroupEditor.LocalStatus, LocalstatusInfo);

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("GetAddUpdateSql ERROR：", ex);
                return false;
            }
        }

        /// <summary>
        /// Bulk max-price edit. It selects the base group columns plus MaxPrice for the rows
        /// matched by GetExWhere, lets GetAddUpdateSqlByPrice decide the new price per row, and
        /// queues one Update for each changed row. All updates run after the scan, and any
        /// exception is logged and swallowed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EditPrice(Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice)
        {
            try
            {
                // A job already cancelled returns before any query is built.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Platform 0 and the account id pick the table the select and the later updates
                // run against.
                var _Index = DBKeyHelper.GetTableIndex(0, acc);

                List<SqlColumn> CommonSqlColumnC = new List<SqlColumn>();

                var commands = new List<Command>();

                // Only MaxPrice is added to the base columns, yet the callback also reads
                // LocalStatus, GroupId and PlanId, so those are expected among GroupBaseColumns.
                CommonSqlColumnC.AddRange(GroupBaseColumns);
                CommonSqlColumnC.Add(GroupEditor.MaxPrice);

                Command command = GroupEditor.Select(CommonSqlColumnC.ToArray());

                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);

                int i = 0;

                // Returning false from the callback stops reading; returning true moves to the
                // next row, including rows that need no update.
                command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    // Counts every row read, changed or not; this count is what BTag.Report
                    // receives.
                    i++;

                    ParameterArray pArray = new ParameterArray();

                    if (!GetAddUpdateSqlByPrice(item, itemPrice, item[GroupEditor.LocalStatus], ref pArray))
                    {
                        return true;
                    }

                    // The row's identifiers go into the same array as the new values but with the
                    // false flag, so Update gets both the values to set and the keys of the row.
                    pArray.Add(GroupEditor.GroupId, item[GroupEditor.GroupId], false);
                    pArray.Add(GroupEditor.AccountId, acc, false);
                    pArray.Add(GroupEditor.PlanId, item[GroupEditor.PlanId], false);
                    commands.Add(GroupEditor.Update(pArray.ToArray()));

                    return true;

                }, 10000, true);

                // Runs after the reader ends, so a scan stopped by cancellation still executes the
                // commands gathered before it stopped.
                BTag.ExequteCommand(commands, _Index);

                BTag.Report(aProgress, TfAj54JJAy, ref i);
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("EditPrice ERROR：", ex);
            }
        }

        /// <summary>
        /// Computes one row's new max price with itemPrice.GetConvertPrice, clamps negatives to
        /// 0.0, and returns false when the price would not change. For example, a stored 2.0
        /// converted to -0.5 becomes 0.0, which differs, so MaxPrice 0.0 and the revalidated status
        /// are added. A conversion giving back 2.0 returns false and the row is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool GetAddUpdateSqlByPrice(DataReaderItem item, MEditPriceItem itemPrice, string localStatus, ref ParameterArray pArray)
        {
            try
            {
                double maxPrice = item[GroupEditor.MaxPrice];
                double newPrice = itemPrice.GetConvertPrice(maxPrice);
                if (newPrice < 0)
                {
                    newPrice = 0.0;
                }
                // Exact double comparison; any difference, however small, produces an update.
                if (maxPrice == newPrice)
                {
                    return false;
                }

                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                // The status string is rebuilt from the MaxPrice validation merged into the row's
                // existing status list, under the MaxPrice column name.
                localStatus = ValidCommon.GetLocalStatus(GroupValid.ValidColumn(GroupEditor.MaxPrice, newPrice, null, null, 0), statusList, GroupEditor.MaxPrice.Name);

                pArray.Add(GroupEditor.MaxPrice, newPrice);
                pArray.Add(GroupEditor.LocalStatus, localStatus);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("GetAddUpdateSqlByPrice ERROR：", ex);
                return false;
            }
        }


        /// <summary>
        /// Returns the LocalStatus value pending in pArray if there is one, with surrounding single
        /// quotes trimmed, otherwise the given string. Null and the literal texts "null", "NULL"
        /// and "0" are all turned into an empty string; for example a pending "'null'" trims to
        /// "null" and yields "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetNewLocalStatus(string localstatus, ParameterArray pArray)
        {
            string _newPcUrl = localstatus;

            Parameter _p = pArray.ToArray().Find(r => r.Column == GroupEditor.LocalStatus);
            if (_p != null)
            {
                _newPcUrl = _p.Values[0].ToString().Trim('\'');
            }

            if (_newPcUrl == null || _newPcUrl.Equals("null") || _newPcUrl.Equals("NULL") || _newPcUrl.Equals("0"))
            {
                _newPcUrl = string.Empty;
            }

            return _newPcUrl;
        }
        /// <summary>
        /// Merges the base group columns with the requested ones, keeping base columns first and
        /// appending only requested columns not found yet. For example, base [A, B] and requested
        /// [B, C] give [A, B, C]. The final Distinct also removes repeats that were already inside
        /// the base list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<SqlColumn> GetColumn(List<SqlColumn> Columndefined)
        {
            List<SqlColumn> NeedColumn = new List<SqlColumn>();

            NeedColumn.AddRange(GroupBaseColumns);

            foreach (var item in Columndefined)
            {
                if (NeedColumn.Find(r => r == item) == null)
                {
                    NeedColumn.Add(item);
                }
            }

            return NeedColumn.Distinct().ToList();
        }

        /// <summary>
        /// Returns the PcFinalUrl value pending in pArray if present, otherwise the given URL
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetNewPcUrl(string pcurl, ParameterArray pArray)
        {
            string _newPcUrl = pcurl;

            Parameter _p = pArray.ToArray().Find(r => r.Column == GroupEditor.PcFinalUrl);
            if (_p != null)
            {
                _newPcUrl = _p.Values[0].ToString();
            }

            return _newPcUrl;
        }
        /// <summary>
        /// Inserts a copy of an existing group under a freshly allocated id. The caller's pArray is
        /// marked with the Add tag and put first, so its entries are kept and copied parameters
        /// from BGroupEditor.Copy are appended only when no equal entry is already in the list. The
        /// group insert, a tag record and a group-list record carrying localstatus are then
        /// executed together in one ExecuteNonQuery call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CopyOrAdd(DBIndex Index, ParameterArray pArray, long GroupId, string localstatus, string name, long accId)
        {
            // The new id comes from AddMaterialID for the database of Index and the Group material
            // type, and is used for all three inserted records.
            long id = AddMaterialID.GetAddID(Index.ID, ELocalMateriayType.Group);

            pArray.Add(GroupEditor.Tag, (int)ETagType.Add);
            Parameter[] tmpp = BGroupEditor.Copy(Index, GroupId, id);

            List<Parameter> LPPA = pArray.ToArray().ToList();

            List<Command> commands = new List<Command>();
            foreach (var item in tmpp)
            {
                if (LPPA.Find(r => r == item) == null)
                {
                    LPPA.Add(item);
                }
            }
            commands.Add(GroupEditor.Insert(LPPA.ToArray()));

            commands.Add(BTag.InsertTagCommand(id, 0, accId, ETagType.Add, ELocalMateriayType.Group, name, "31,10,40,20,331,1331"));

            commands.Add(BGroupList.InsertCommand(id, accId, localstatus));

            Operation.ExecuteNonQuery(Index, commands.ToArray());
        }

        /// <summary>
        /// Same flow as EditPrice, but for the group price ratio. It selects PriceRatio,
        /// PcPriceRatio and the plan's BidPrefer, and GetUpdateSQLByPriceRatio picks which ratio a
        /// row edits. Changed rows are queued as Updates and run after the scan.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PriceRatioSeniorEditor(Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var _Index = DBKeyHelper.GetTableIndex(0, acc);

                var commands = new List<Command>();

                List<SqlColumn> CommonSqlColumnC = new List<SqlColumn>();

                CommonSqlColumnC.AddRange(GroupBaseColumns);
                CommonSqlColumnC.Add(GroupEditor.PriceRatio);
                CommonSqlColumnC.Add(GroupEditor.PcPriceRatio);
                // BidPrefer is a plan column; it is requested in the group select because the
                // per-row helper reads it to choose the ratio column.
                CommonSqlColumnC.Add(PlanEditor.BidPrefer);

                Command command = GroupEditor.Select(CommonSqlColumnC.ToArray());

                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);

                int i = 0;

                command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    i++;

                    ParameterArray pArray = new ParameterArray();

                    if (!GetUpdateSQLByPriceRatio(item, itemPrice, item[GroupEditor.LocalStatus], ref pArray))
                    {
                        return true;
                    }

                    pArray.Add(GroupEditor.GroupId, item[GroupEditor.GroupId], false);
                    pArray.Add(GroupEditor.AccountId, acc, false);
                    pArray.Add(GroupEditor.PlanId, item[GroupEditor.PlanId], false);
                    commands.Add(GroupEditor.Update(pArray.ToArray()));

                    return true;

                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);

                BTag.Report(aProgress, TfAj54JJAy, ref i);
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("EditPrice ERROR：", ex);
            }
        }


        /// <summary>
        /// Edits the ratio column chosen by the plan's BidPrefer: 1 means PriceRatio, any other
        /// value PcPriceRatio. The stored ratio goes through GetConvertPrice, negatives are clamped
        /// to 0.0, and equal values return false. For example, BidPrefer 0 with PcPriceRatio 1.5
        /// converted to 1.8 adds PcPriceRatio 1.8 and the status revalidated for that column. The
        /// other ratio column is left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool GetUpdateSQLByPriceRatio(DataReaderItem item, MEditPriceItem itemPrice, string localstatus, ref ParameterArray pArray)
        {
            try
            {
                int bidPrefer = item[PlanEditor.BidPrefer];

                Column Column = GroupEditor.PcPriceRatio;
                if (bidPrefer == 1)
                {
                    Column = GroupEditor.PriceRatio;
                }

                double ExitsPrice = item[Column];
                double newPrice = itemPrice.GetConvertPrice(ExitsPrice);
                if (newPrice < 0)
                {
                    newPrice = 0.0;
                }
                if (ExitsPrice == newPrice)
                {
                    return false;
                }

                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localstatus);

                // Validation and the status entry both use the chosen column, so the entry is
                // keyed by the same name as the column written.
                localstatus = ValidCommon.GetLocalStatus(GroupValid.ValidColumn(Column, newPrice, null, null, 0), statusList, Column.Name);

                pArray.Add(Column, newPrice);

                pArray.Add(GroupEditor.LocalStatus, localstatus);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("GetAddUpdateSqlByPrice ERROR：", ex);
                return false;
            }
        }

        /// <summary>
        /// 【推广组】精准 短语 广泛出价比例编辑
        /// </summary>
        /// <param name="accId">当前账户编号</param>
        /// <param name="aColumn">单号</param>
        /// <param name="aValue">对象（类型为PriceRatioEditModel）</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int EditRatio(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> planid, out List<long> groupid)
        {
            // Returns the number of rows that received an update, 0 when the account is out of the
            // selection, the value is not a PriceRatioEditModel or the job is cancelled. The
            // distinct plan and group ids of the updated rows are returned through the out lists.
            int _SuccessCount = 0;
            planid = new List<long>();
            groupid = new List<long>();
            try
            {
                var _plan = new List<long>();
                var _group = new List<long>();

                // The account must be among the selection keys, unless IsExceptSelected is set, in
                // which case the scan goes ahead anyway.
                if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }

                // A value of any other type gives null here and the method returns 0 without
                // querying.
                PriceRatioEditModel _Model = aValue as PriceRatioEditModel;

                if (_Model == null)
                {
                    return _SuccessCount;
                }

                // One validator is built from the whole model before the scan and applied to every
                // row; rows it rejects are skipped without being counted in i.
                EditRatioValid _Valid = GroupValid.ValidColumn(GroupEditor.ExactRotio, aValue, null, null, 0);

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);
                Command command = GetDownloadSelect(new List<SqlColumn>() { aColumn }, accId, isExselect);
                var commands = new List<Command>();

                // Maps each ratio column to the model's value for it. EditColumns names are
                // matched against these keys' names to find both the column to write and its
                // value.
                var _Dic = new Dictionary<Column, object>() { { GroupEditor.ExactRotio, _Model.ExactRatio }, { GroupEditor.PhraseRotio, _Model.PhraseRatio }, { GroupEditor.AbroadRotio, _Model.BroadRatio } };
                int i = 0;

                command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    try
                    {
                        if (!_Valid(item))
                        {
                            return true; //检测一下是否可编辑
                        }

                        int bidPrefer = item[PlanEditor.BidPrefer];

                        // Same choice as GetUpdateSQLByPriceRatio: BidPrefer 1 compares against
                        // PriceRatio, anything else against PcPriceRatio.
                        Column Column = GroupEditor.PcPriceRatio;

                        if (bidPrefer == 1)
                        {
                            Column = GroupEditor.PriceRatio;
                        }

                        double ExitsPrice = item[Column];
                        // Unlike the other editors, i counts only rows that passed the validator.
                        i++;
                        ParameterArray pArray = new ParameterArray();

                        //判断是否值相同
                        if (_Model.EditType == PriceRatioEditType.Exact && _Model.ExactRatio == ExitsPrice)
                        {
                            // The row is skipped when the ratio of the chosen EditType already
                            // equals the stored value; for example EditType Phrase with
                            // PhraseRatio 1.2 and a stored 1.2 adds nothing. Only the ratio for
                            // EditType is compared, even though every column in EditColumns may be
                            // written.
                            return true;
                        }
                        else if (_Model.EditType == PriceRatioEditType.Phrase && _Model.PhraseRatio == ExitsPrice)
                        {
                            return true;
                        }
                        else if (_Model.EditType == PriceRatioEditType.Broad && _Model.BroadRatio == ExitsPrice)
                        {
                            return true;
                        }

                        string localstatus = item[GroupEditor.LocalStatus];

                        // An EditColumns name matching none of the three keys yields a null key.
                        // The dictionary lookup then throws, and the inner catch returns false,
                        // which ends the scan.
                        foreach (var item1 in _Model.EditColumns.ConvertAll(r => r.Name))
                        {
                            // Re-parsed from the latest localstatus on each pass, so each column's
                            // validation builds on the status left by the previous column.
                            List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localstatus);

                            localstatus = ValidCommon.GetLocalStatus(GroupValid.ValidColumn(_Dic.Keys.ToList().Find(x => x.Name == item1), _Dic[_Dic.Keys.ToList().Find(x => x.Name == item1)], null, null, 0), statusList, item1);
                            pArray.Add(_Dic.Keys.ToList().Find(x => x.Name == item1), _Dic[_Dic.Keys.ToList().Find(x => x.Name == item1)]);
                        }

                        pArray.Add(GroupEditor.LocalStatus, localstatus);

                        pArray.Add(GroupEditor.GroupId, item[GroupEditor.GroupId], false);
                        pArray.Add(GroupEditor.AccountId, accId, false);

                        pArray.Add(GroupEditor.PlanId, item[GroupEditor.PlanId], false);
                        commands.Add(GroupEditor.Update(pArray.ToArray()));

                        //计数加1
                        _SuccessCount++;
                        // Ids are recorded only for rows that got an Update; repeats are removed
                        // after the scan.
                        _plan.Add(item[GroupEditor.PlanId]);
                        _group.Add(item[GroupEditor.GroupId]);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Returning false ends the scan, but the commands already queued still run
                        // in ExequteCommand below.
                        LogHelper.Log4Net.Error("【推广组】精准 短语 广泛出价比例编辑 ERROR", ex);
                        return false;
                    }

                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);

                BTag.Report(aProgress, TfAj54JJAy, ref i);

                planid.AddRange(_plan);
                // Many groups can share a plan, so Distinct keeps each plan id once.
                planid = planid.Distinct().ToList();

                groupid.AddRange(_group);
                groupid = groupid.Distinct().ToList();

                // A job cancelled during the scan reports 0 even though the queued updates have
                // already been executed.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("【推广组】精准 短语 广泛出价比例编辑 ERROR", ex);
                // An outer exception returns the count reached so far instead of 0.
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 【推广组】否定关键词编辑
        /// </summary>
        /// <param name="accId">当前账户编号</param>
        /// <param name="aColumn">单号</param>
        /// <param name="aValue">对象（类型为MNegativeWords）</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int EditNegativeWords(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> planid, out List<long> groupid)
        {
            // Returns 1 once the scan and updates finish, and 0 when the account is out of the
            // selection, the value is not an MNegativeWords, the job is cancelled or an exception
            // occurs. Each selected group gets its plain and exact negative keyword lists
            // recomputed by GetGroupEdit and written back as JSON.
            int Count = 0;
            groupid = new List<long>();
            planid = new List<long>();
            try
            {
                var _plan = new List<long>();
                var _group = new List<long>();

                if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }

                MNegativeWords _Model = aValue as MNegativeWords;
                if (_Model == null)
                {
                    return Count;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);

                List<GroupEdit> GroupEdit = new List<GroupEdit>();

                Command command = GetDownloadSelect(new List<SqlColumn>() { aColumn }, accId, isExselect);

                var commands = new List<Command>();

                var i = 0;

                command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    i++;

                    // GetGroupEdit runs its own scalar queries for the row's current lists, so
                    // every row costs two extra lookups. A null result, returned after a logged
                    // error, leaves the row without an update.
                    GroupEdit edit1 = GetGroupEdit(accId, item[GroupEditor.GroupId], _Model);
                    if (edit1 != null)
                    {
                        // Both lists are written in one Update, keyed by the group, the row's plan
                        // and the account.
                        commands.Add(GroupEditor.Update(GroupEditor.NegativeWords.EqualValue(edit1.NegativeWords.ToJson()), GroupEditor.ExactNegativeWords.EqualValue(edit1.ExactNegativeWords.ToJson()), GroupEditor.GroupId.EqualValue(edit1.GroupId), GroupEditor.PlanId.EqualValue(item[GroupEditor.PlanId]), GroupEditor.AccountId.EqualValue(accId)));
                    }

                    // Cancellation is checked again after the row's work, so a cancel raised
                    // during the extra lookups stops the scan before the next row.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);

                BTag.Report(aProgress, TfAj54JJAy, ref i);

                planid.AddRange(_plan);
                groupid.AddRange(_group);

                planid = planid.Distinct().ToList();
                groupid = groupid.Distinct().ToList();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // Success is reported as 1, not as the number of rows updated.
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("【推广组】否定关键词编辑 ERROR", ex);
                return 0;
            }
        }

        /// <summary>
        /// Loads a group's stored NegativeWords and ExactNegativeWords and merges each with the
        /// model through BTag.GetNegative. The replace flag, intersection setting and new words are
        /// taken per list, with mode 0 for plain and 1 for exact negatives. Any exception is logged
        /// and returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static GroupEdit GetGroupEdit(long accId, long groupId, MNegativeWords _Model)
        {
            try
            {
                GroupEdit _n = new GroupEdit() { AccountId = accId, PlanId = groupId };

                // The stored JSON comes from the public GetGroupEdit for platform 0. An empty list
                // is passed as the fallback argument for when no value is stored.
                List<string> _e = MyJson.Deserialize<List<string>>(GetGroupEdit(0, accId, groupId, GroupEditor.NegativeWords), new List<string>());
                _n.NegativeWords = BTag.GetNegative(_e, _Model.IsNegativeWordReplace, _Model.NegativeIntersection, _Model.NegativeWords, 0, _Model);

                _e = MyJson.Deserialize<List<string>>(GetGroupEdit(0, accId, groupId, GroupEditor.ExactNegativeWords), new List<string>());
                _n.ExactNegativeWords = BTag.GetNegative(_e, _Model.IsExactNegativeWordReplace, _Model.ExNegativeIntersection, _Model.ExactNegativeWords, 1, _Model);

                return _n;
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("GetGroupEdit ERROR：", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取推广组参数
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="GroupId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetGroupEdit(int plat, long accId, long GroupId, Column column)
        {
            // Returns one column of one group as a raw scalar: null when accId is 0 or the stored
            // value is DBNull, otherwise the object exactly as read. The select filters by GroupId
            // alone, while accId and plat only choose the table index.
            if (accId == 0)
            {
                return null;
            }

            DBIndex Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command command = GroupEditor.Select(column);
            command.WhereBuilder = GroupEditor.GroupId == GroupId;

            object o = command.ExecuteScalar(Index);
            if (o == DBNull.Value)
            {
                return null;
            }

            return o;
        }

        /// <summary>
        /// 【推广组】URL编辑
        /// </summary>
        /// <param name="acc">当前账户编号</param>
        /// <param name="aModel">对象（类型为URLEditModel[包含SyncPcUrl、PcUrlValue、PcUrlSuffix、SyncMobileUrl、MobileUrlValue、MobileUrlSuffix]）</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel, out List<long> _planid)
        {
            // The out list is created before anything else, so callers get an empty list even on
            // an early return or an exception.
            _planid = new List<long>();

            try
            {
                // Same selection rule as EditRatio: the account must be in the selection keys
                // unless IsExceptSelected is set.
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return;
                }

                // The selected columns are the base group columns plus the ones named in the URL
                // model, without duplicates, so ModifyGroupUrlHttp can read the row's current
                // values.
                List<SqlColumn> _lc = GetColumn(aModel.Columns);

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                var planID = new List<long>();

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var commands = new List<Command>();

                Command command = GroupEditor.Select(_lc.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);

                int i = 0;

                command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    i++;

                    ParameterArray pArray = new ParameterArray();

                    // ModifyGroupUrlHttp fills pArray for the row; a false result skips the row
                    // without an update.
                    if (!ModifyGroupUrlHttp(acc, item[GroupEditor.LocalStatus], item, aModel, ref pArray))
                    {
                        return true;
                    }

                    pArray.Add(GroupEditor.GroupId, item[GroupEditor.GroupId], false);
                    pArray.Add(GroupEditor.AccountId, acc, false);
                    pArray.Add(GroupEditor.PlanId, item[GroupEditor.PlanId], false);
                    commands.Add(GroupEditor.Update(pArray.ToArray()));

                    return true;

                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);

                BTag.Report(aProgress, TfAj54JJAy, ref i);

                planID = planID.Distinct().ToList();
                _planid.AddRange(planID);

                // Runs after the queued updates have been executed, using the same de-duplicated
                // plan id list that is returned through _planid.
                BGroupEditor.UpdateTagRepeat(_Index, planID.ToList());
            }
            catch (Exception ex)
            {
                LogHelper.Log4Net.Error("【推广组】URL编辑 ERROR", ex);
            }
        }
    }
}
