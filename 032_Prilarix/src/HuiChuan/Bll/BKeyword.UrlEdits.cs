/*
 * Edits keyword rows in an account's local database in batches: price changes, destination URL
 * rewrites, and adding or removing an acctid query parameter on destination URLs. Each public
 * batch method resolves the account's DBIndex, selects the chosen keyword ids, and reads the rows
 * through a callback. For each row, a helper fills a ParameterArray with new column values; a row
 * that changed becomes an update command keyed by its KeywordId. The commands are collected and
 * run together by BCommandHelper.ExCommand once reading ends, with the progress object and the
 * number of queued rows. Price and URL edits also re-validate the changed column and write the
 * merged result back into the row's LocalStatus JSON.
 */
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ali;
using QuaveNor.Common;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// 修改关键词价格
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="itemPrice"></param>
        public static void EditPrice(Progress aProgress, long acc, GetExSelectedModel list, MEditPriceItem itemPrice)
        {
            try
            {
                // A null progress object skips the cancel check entirely, and cancellation is only
                // checked here, before any row is read.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel) return;
                }

                // The account's DBIndex selects the database that the read and all the later
                // updates run against.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Besides Price, the row handler reads LocalStatus, KeywordId and
                // KeywordList.PlanId, so the selected column set must supply them through
                // BaseColumns.
                List<SqlColumn> collection = new List<SqlColumn> { KeywordEditor.Price };
                collection.AddRange(BaseColumns);
                Command Selection = KeywordEditor.Select(collection.ToArray());
                Selection.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, KeywordEditor.KeywordId, list);
                List<Command> _Commands = new List<Command>();
                int progressCount = 0;
                // The callback only gathers commands; nothing is written while rows are being
                // read.
                Selection.ExecuteDataReader(_Index, (reader) =>
                {
                    ParameterArray _Array = new ParameterArray();
                    // A fresh ParameterArray per row keeps one keyword's new values from leaking
                    // into the next keyword's update.
                    bool changed = ApplyPriceRow(reader, itemPrice, reader[KeywordEditor.LocalStatus].ToString(), ref _Array, acc);
                    if (changed)
                    {
                        // The update is keyed by this row's KeywordId, which is cast to long, so
                        // the column must come back as a long.
                        _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (long)reader[KeywordEditor.KeywordId], _Array));
                        // The count of queued updates, not of rows read, is what ExCommand
                        // receives for progress.
                        progressCount++;
                    }
                    // A row left as it is must not stop the read: false would end it here.
                    return true;
                }, 10000, true);
                // Commands run only after the read finishes, so an exception thrown while reading
                // lands in the catch below and no update is executed at all.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller gets no result or exception to tell
                // success from failure.
                AppLogger.Logger.Error("EditPrice错误", ex);
            }
        }

        /// <summary>
        /// Returns true only when the price really changes, after queueing both the new Price and a
        /// LocalStatus revalidated for it; false means the row gets no update.
        /// </summary>
        private static bool ApplyPriceRow(DataReaderItem reader, MEditPriceItem itemPrice, string localStatus, ref ParameterArray _Array, long acc)
        {
            try
            {
                // The cast requires the Price column to come back as a double.
                double Price = (double)reader[KeywordEditor.Price];
                // GetConvertPrice receives 2 together with the old price; a negative result is
                // clamped below, so a conversion giving -1.5 stores 0, and if the old price was
                // already 0 the row is skipped.
                double newPrice = itemPrice.GetConvertPrice(Price, 2);
                if (newPrice < 0) newPrice = 0;
                // Exact equality; returning here also avoids the plan-budget query for rows that
                // would not change.
                if (Price == newPrice) return false;
                var resultModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                DBIndex dbIndex = Helper.DBKeyHelper.GetDBIndex(acc);
                Command command = PlanEditor.Select(PlanEditor.Budget);
                // The owning plan is looked up by comparing PlanId with the row's plan id as a
                // string.
                command.WhereBuilder = PlanEditor.PlanId == reader[KeywordList.PlanId].ToString();
                // When no plan row matches, ExecuteScalar yields null, and the null-conditional
                // below passes a null budget on to validation.
                object oBudget = command.ExecuteScalar(dbIndex);
                // The validation result for the new price is merged into the row's existing status
                // entries under the Price column name, and the result is stored directly as the
                // new LocalStatus value.
                var args = Valid.ValidCommon.GetLocalStatus(KeywordValid.ValidColumn(KeywordEditor.Price, newPrice, null, oBudget?.ToString()), resultModels, KeywordEditor.Price.Name);
                // Price and LocalStatus are queued together so the stored status always describes
                // the stored price.
                _Array.Add(KeywordEditor.Price, newPrice, false);
                _Array.Add(KeywordEditor.LocalStatus, args, false);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure for one row is logged and reported as "no change", so the read goes
                // on with the next row.
                AppLogger.Logger.Error("EditPrice", ex);
                return false;
            }
        }

        /// <summary>
        /// URL修改
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel) return;
                }
                MergeColumns(aModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> sqlColumn = new List<SqlColumn>();
                sqlColumn.AddRange(BaseColumns);
                sqlColumn.AddRange(aModel.Columns);
                // Distinct drops repeats of the same column (by SqlColumn's own equality) when the
                // requested columns overlap BaseColumns.
                List<SqlColumn> coll = Enumerable.ToList(Enumerable.Distinct(sqlColumn));
                Command Selection = KeywordEditor.Select(coll.ToArray());
                Selection.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, KeywordEditor.KeywordId, Ids);
                List<Command> _Command = new List<Command>();
                int progressCount = 0;
                Selection.ExecuteDataReader(_Index, (reader) =>
                {
                    ParameterArray _Array = new ParameterArray();
                    // ApplyUrlEditRow decides per row whether an update is needed and fills _Array
                    // with DestinationUrl and LocalStatus when it is.
                    bool changed = ApplyUrlEditRow(acc, reader[KeywordEditor.LocalStatus].ToString(), reader, aModel, ref _Array);
                    if (changed)
                    {
                        _Command.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (long)reader[KeywordEditor.KeywordId], _Array));
                        progressCount++;
                    }
                    return true;
                }, 10000, true);
                // The label passed to ExCommand tags this batch; the row count is what the
                // progress object reports.
                Common.BCommandHelper.ExCommand(_Index, _Command, aProgress, "批量修改", progressCount);
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("UrlEdit2:", er);
            }
        }

        /// <summary>
        /// Walks the requested columns and, for each whose name lowercases to "jwnameurl", runs
        /// URLEditHelper.URLEditHttp on the row's DestinationUrl; a row is queued only if some
        /// rewrite succeeds and yields different text.
        /// </summary>
        private static bool ApplyUrlEditRow(long acc, string localStatus, DataReaderItem reader, URLEditModel aModel, ref ParameterArray _Array)
        {
            bool isChanged = true;
            try
            {
                //目标URL
                bool IsEdit = false;
                // The row's current status entries are parsed once and updated in place by each
                // accepted URL, then serialized back at the end.
                var resultModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                foreach (SqlColumn o in aModel.Columns)
                {
                    // Name matching is case-insensitive because the column name is lowercased
                    // before comparing.
                    if (o.Column.Name.ToLower() == "jwnameurl")
                    {
                        // With IsSkipNull set, a keyword that has no destination URL is left
                        // without one instead of being given a generated URL.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty(reader[KeywordEditor.DestinationUrl].ToString()))
                        {
                            continue;
                        }
                        var Result = URLEditHelper.URLEditHttp(reader[KeywordEditor.DestinationUrl].ToString(), aModel);
                        // A failed rewrite leaves this row's URL as it is and moves on to the next
                        // column.
                        if (!Result.Result)
                        {
                            continue;
                        }
                        // An ordinal string comparison; a rewrite that returns the same text
                        // queues nothing.
                        if (Result.NewValue.Equals(reader[KeywordEditor.DestinationUrl].ToString()))
                        {
                            continue;
                        }
                        // isChanged is true, so reaching this point marks the row as edited.
                        IsEdit |= isChanged;
                        _Array.Add(KeywordEditor.DestinationUrl, Result.NewValue, false);
                        // The validation of the new URL is folded into resultModels, so every
                        // accepted rewrite contributes to the single LocalStatus written below.
                        resultModels = Valid.ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(KeywordEditor.DestinationUrl, Result.NewValue, acc, null), resultModels, KeywordEditor.DestinationUrl.Name);

                    }
                }
                // Returning before LocalStatus is serialized means unchanged rows carry no
                // parameters and get no update command.
                if (!IsEdit) return IsEdit;
                localStatus = MyJson.SerializeObject(resultModels);
                _Array.Add(KeywordEditor.LocalStatus, localStatus, false);
                return IsEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit错误", ex);
                // A parse or rewrite failure skips the whole row, including any URL already queued
                // in _Array, since the caller only uses _Array when this returns true.
                return false;
            }
        }

        /// <summary>
        /// Takes the first value of a queued LocalStatus parameter if one exists, else
        /// defaultValue; either of two strings from StringLookup is then turned into an empty
        /// string.
        /// </summary>
        private static string GetParameterValueOrEmpty(string defaultValue, ParameterArray parameters)
        {
            string value = defaultValue;
            Parameter parameter = QuaveNor.Extensions.Find(parameters.ToArray(), IsLocalStatusParameter);
            if (parameter != null)
            {
                value = parameter.Values[0].ToString();
            }
            if (value.Equals(StringResources.StringLookup.GetMessage(125974)) || value.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                value = string.Empty;
            }
            return value;
        }

        /// <summary>
        /// 防重复添加列
        /// </summary>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            // Starts from BaseColumns and appends each requested column whose Name is not already
            // present, so a name match keeps the base column. For example, with base columns named
            // A and B and requested B and C, the result is A, B, C.
            List<SqlColumn> Common = new List<SqlColumn>();
            Common.AddRange(BaseColumns);
            foreach (SqlColumn item in aColumns)
            {
                SqlColumn con = Common.Find((m) =>
                {
                    return m.Name.Equals(item.Name);
                });
                if (con == null)
                {
                    Common.Add(item);
                }
            }
            // Distinct then removes any repeats that remain by SqlColumn's own equality.
            return Common.Distinct().ToList();
        }

        // The predicates of the lookups above and below: a queued parameter is found by its column's name.
        private static bool IsLocalStatusParameter(Parameter p) => p.Column.Name == KeywordEditor.LocalStatus.Name;
        private static bool IsKeywordParameter(Parameter p) => p.Column.Name == KeywordEditor.Keyword.Name;
        /// <summary>
        /// Both comparisons use case-sensitive string Equals on the column names.
        /// </summary>
        private static bool MatchesParameterColumn(Parameter a, Parameter b) => a.Column.Name.Equals(b.Column.Name);
        private static bool MatchesTargetColumn(Parameter a, Parameter b) => a.Column.Name.Equals(b.Column.Name);

        /// <summary>
        /// Returns the first value of a queued Keyword parameter, or defaultValue when none is
        /// queued; unlike the LocalStatus lookup, no value is mapped to empty.
        /// </summary>
        private static string GetParameterValueOrDefault(string defaultValue, ParameterArray parameters)
        {
            string value = defaultValue;
            Parameter parameter = QuaveNor.Extensions.Find(parameters.ToArray(), IsKeywordParameter);
            if (parameter != null)
            {
                value = parameter.Values[0].ToString();
            }
            return value;
        }

        /// <summary>
        /// Inserts a copy of the source keyword under a newly issued id right away, then adds its
        /// tag and its keyword-list entry. Values already queued in parameters take priority over
        /// the copied ones.
        /// </summary>
        private static void InsertCopiedKeyword(DBIndex index, ParameterArray parameters, long sourceKeywordId, string keyword, string tagText, long planId, long groupId)
        {
            // The new id is issued per database ID and material type, so copies in the same
            // database get distinct ids.
            long newId = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Keyword);
            // EditorTag is added to the caller's own array, so it stays there after this method
            // returns.
            parameters.Add(KeywordEditor.EditorTag, 1, false);
            Parameter[] copied = BKeywordEditor.Copy(index, sourceKeywordId, newId);
            List<Parameter> merged = parameters.ToArray().ToList();
            foreach (Parameter para in copied)
            {
                // A copied parameter is added only when no queued parameter has the same column
                // name, which lets queued values override the source row's values.
                if (merged.Find((m) => MatchesParameterColumn(m, para)) == null)
                {
                    merged.Add(para);
                }
            }
            // Unlike AddInsertCommands, this executes at once against the index instead of
            // queueing a command.
            KeywordEditor.Insert(merged.ToArray()).ExecuteNonQuery(index);
            BTag.InsertTag(index, newId, groupId, planId, ETagType.Add, ELocalMateriayType.Keyword, tagText, StringResources.StringLookup.GetMessage(25322));
            BKeywordList.Insert(index, newId, groupId, planId, keyword);
        }

        /// <summary>
        /// Builds the same kind of merged insert from a row that is being read, but only queues
        /// commands, in order: keyword insert, tag, then keyword-list entry. The reader must carry
        /// GroupId and PlanId as longs.
        /// </summary>
        private static void AddInsertCommands(long accountId, List<Command> commands, ParameterArray parameters, DataReaderItem reader, string keyword, string tagText)
        {
            long newId = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Keyword);
            Parameter[] insertParameters = BKeywordEditor.GetInsertParameter(reader, newId, null);
            List<Parameter> merged = parameters.ToArray().ToList();
            foreach (Parameter para in insertParameters)
            {
                // Queued parameters win over values taken from the reader, matched by column name
                // as in the copy path.
                if (merged.Find((m) => MatchesTargetColumn(m, para)) == null)
                {
                    merged.Add(para);
                }
            }
            commands.Add(KeywordEditor.Insert(merged.ToArray()));
            commands.Add(BKeywordEditor.InsertTagCommand(newId, reader, ETagType.Add, tagText));
            commands.Add(BKeywordList.InsertCommand(newId, (long)reader[KeywordList.GroupId], (long)reader[KeywordList.PlanId], keyword));
        }

        /// <summary>
        /// 内存Url处理
        /// </summary>
        /// <param name="aSource"></param>
        /// <param name="aModel"></param>
        /// <param name="_Array"></param>
        /// <returns></returns>
        public static bool URLTrackFun(MKeyword aSource, MConditionTemplate aModel, ref ParameterArray _Array)
        {
            //记录是否对URL进行了处理，如果进行了处理要执行数据库修改
            bool result = false;
            try
            {
                // For each "jwnameurl" column, the in-memory keyword's VisitUrl is rewritten. Only
                // a successful rewrite updates VisitUrl and sets the result, but the
                // DestinationUrl parameter is queued with NewValue in either case.
                foreach (SqlColumn itemName in aModel.URLModel.Columns)
                {
                    if (itemName.Name.ToLower() == "jwnameurl")
                    {
                        var valueResult = URLEditHttp(aSource.VisitUrl, aModel);
                        if (valueResult.Result)
                        {
                            aSource.VisitUrl = valueResult.NewValue;
                            result = true;
                        }
                        _Array.Add(KeywordEditor.DestinationUrl, valueResult.NewValue, false);
                    }
                }


            }
            catch (Exception er)
            {
                // Exceptions are logged, and the method returns whatever result had been reached
                // before the failure.
                AppLogger.Logger.Error(er);
            }
            return result;
        }

        /// <summary>
        /// URL批量跟踪修改
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="ids"></param>
        /// <param name="aTemplate"></param>
        /// <param name="aProgress"></param>
        public static int SetTrackURL(long accid, GetExSelectedModel ids, MConditionTemplate aTemplate, Progress aProgress)
        {
            try
            {
                DBIndex _Index = DBKeyHelper.GetDBIndex(accid);
                bool _TaskResult = true;
                int Count = 0;
                // Keyword, group and plan columns are read together so each row carries its group
                // name, plan name, keyword and destination URL.
                List<SqlColumn> list = new List<SqlColumn>() { KeywordEditor.EditorTag, KeywordList.GroupId, KeywordList.KeywordId, KeywordList.PlanId, KeywordEditor.LocalStatus };
                list.AddRange(new SqlColumn[] { GroupEditor.GroupName, PlanEditor.PlanName, KeywordEditor.Keyword, KeywordEditor.DestinationUrl });
                Command Selection = KeywordEditor.Select(list.ToArray());
                Selection.WhereBuilder = GetSelectKeyHelper.GetExWhere(accid, KeywordEditor.KeywordId, ids);
                List<Command> _Commands = new List<Command>();
                int progressCount = 0;
                MConditionTemplate _NewTemplate = new MConditionTemplate();
                _NewTemplate.Copy(aTemplate);
                Selection.ExecuteDataReader(_Index, (reader) =>
                {

                    return false;
                }, 10000, true);
                Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, "跟踪修改的变更", progressCount);
                return Count;

            }
            catch (Exception er)
            {
                // Failures are logged and reported as zero.
                AppLogger.Logger.Error(er);
                return 0;
            }
        }

        /// <summary>
        /// 批量添加参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int AddPara(long aAccID, GetExSelectedModel aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When IsOpenDataLink is false for this account on the hc platform, nothing is
                // changed and the number of selected ids is returned as if all succeeded.
                if (!Per.IsOpenDataLink(EPlatform.hc, aAccID))
                {
                    return aIDs.GetDic.Values.Count();
                }
                int SuccessCount = 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAccID);
                // The handler reads DestinationUrl and KeywordId from each row.
                Command Selection = KeywordEditor.Select();
                Selection.WhereBuilder = GetSelectKeyHelper.GetExWhere(aAccID, KeywordEditor.KeywordId, aIDs);
                List<Command> _Commands = new List<Command>();
                int progressCount = 0;
                Selection.ExecuteDataReader(_Index, (reader) =>
                {
                    try
                    {
                        ParameterArray _Array = new ParameterArray();
                        string visitUrl = reader[KeywordEditor.DestinationUrl].ToString();
                        // CombinationArg puts acctid first in the query, replacing any acctid
                        // already present.
                        visitUrl = CombinationArg(visitUrl, aAccID);
                        // Each row read is queued, even when the rebuilt URL equals the old one.
                        _Array.Add(KeywordEditor.DestinationUrl, visitUrl, false);
                        _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (long)reader[KeywordEditor.KeywordId], _Array));
                        progressCount++;
                        SuccessCount++;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("AddPara key:" + reader[KeywordEditor.KeywordId.Name].ToString() + ",url" + reader[KeywordEditor.DestinationUrl.Name].ToString(), ex);
                        // Returning false ends the read, so rows after a failing one are not
                        // visited, but updates queued before it still run below.
                        return false;
                    }
                }, 10000, true);
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                // The count of queued updates is returned, not a count of rows confirmed written.
                return SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddPara错误", ex);
                return 0;
            }
        }

        static string CombinationArg(string visitUrl, long accId)
        {
            if (visitUrl.Equals(""))
            {
                return "";
            }
            string result = "";
            string temp = "acctid={0}";
            string acctid = string.Format(temp, accId);
            string text = visitUrl;
            string nolydURLContact = string.Empty;
            // Everything from the first "nolydURLContact" onward is cut off before parsing and
            // appended unchanged to the rebuilt URL.
            if (visitUrl.Contains("nolydURLContact"))
            {
                var index = text.IndexOf("nolydURLContact");
                nolydURLContact = text.Substring(index);
                text = text.Substring(0, index);
            }
            //获取第一个问号所在的位置
            int indexOf = text.IndexOf("?");
            if (indexOf == -1)
            {
                // A full-width question mark is accepted as the separator only when no ASCII '?'
                // is present.
                indexOf = text.IndexOf("？");
            }
            if (indexOf == -1)  // 没有带参数
            {
                result = text + "?" + acctid;
                if (!string.IsNullOrEmpty(nolydURLContact))
                {
                    result += nolydURLContact;
                }
                return result;
            }
            string text2 = text.Substring(indexOf + 1);
            // A query that begins with "%{" is left completely as it was, suffix included.
            if (text2.StartsWith("%{"))
            {
                return visitUrl;
            }
            if (string.IsNullOrEmpty(text2))
            {
                result = text + acctid;
                if (!string.IsNullOrEmpty(nolydURLContact))
                {
                    result += nolydURLContact;
                }
                return result;
            }
            // text3 keeps the separator, so the rebuilt URL uses whichever question mark the
            // original had.
            string text3 = text.Substring(0, indexOf + 1);
            string[] array = text2.Split(new char[]
            {
                    '&'
            });

            string newChars = string.Empty;
            for (int i = 0; i < array.Length; i++)
            {
                // Every old acctid segment and every empty segment (as from "&&" or a trailing
                // "&") is dropped, and the other segments keep their order.
                if (!array[i].StartsWith("acctid=") && !string.IsNullOrEmpty(array[i]))
                {
                    newChars += array[i];
                    newChars += "&";
                }
            }

            if (newChars.Length > 0)
            {
                var index = newChars.Length - 1;
                // Removes the "&" added after the last kept segment.
                newChars = newChars.Substring(0, index);
            }

            //如果剩下的参数为空，则只添加当前账户id
            if (string.IsNullOrEmpty(newChars))
            {
                result = text3 + acctid;
                if (!string.IsNullOrEmpty(nolydURLContact))
                {
                    result += nolydURLContact;
                }
                if (!visitUrl.Equals(result))
                {
                    return result;
                }
            }


            // The new account parameter goes before the remaining segments.
            newChars = acctid + "&" + newChars;

            result = text3 + newChars;
            if (!string.IsNullOrEmpty(nolydURLContact))
            {
                result += nolydURLContact;
            }
            return result;


        }


        /// <summary>
        /// 批量取消参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeletePara(long aAccID, GetExSelectedModel aIDs, Progress aProgress)
        {
            try
            {
                // The same platform check as AddPara: when it fails, nothing changes and every
                // selected id is counted.
                if (!Per.IsOpenDataLink(EPlatform.hc, aAccID))
                {
                    return aIDs.GetDic.Values.Count();
                }
                int _SuccessCount = 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAccID);
                // The handler reads DestinationUrl and KeywordId from each row.
                List<SqlColumn> list = new List<SqlColumn>() { };
                Command Selection = KeywordEditor.Select(list.ToArray());
                Selection.WhereBuilder = GetSelectKeyHelper.GetExWhere(aAccID, KeywordEditor.KeywordId, aIDs);
                List<Command> _Commands = new List<Command>();
                int progressCount = 0;
                Selection.ExecuteDataReader(_Index, (reader) =>
                {
                    try
                    {
                        ParameterArray _Array = new ParameterArray();
                        string visitUrl = reader[KeywordEditor.DestinationUrl].ToString();
                        // Removes acctid and empty segments from the stored URL; as in AddPara,
                        // every row read is queued.
                        visitUrl = StripEmptyQueryParams(visitUrl);
                        _Array.Add(KeywordEditor.DestinationUrl, visitUrl, false);
                        _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (long)reader[KeywordEditor.KeywordId], _Array));
                        progressCount++;
                        _SuccessCount++;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("DeletePara key:" + reader[KeywordEditor.KeywordId.Name].ToString(), ex);
                        // As in AddPara, a failing row ends the read, and the updates already
                        // queued still run.
                        return false;
                    }
                }, 10000, true);
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddPara错误", ex);
                return 0;
            }
        }

        static string StripEmptyQueryParams(string visitUrl)
        {
            string text = visitUrl;
            string nolydURLContact = string.Empty;
            string result = "";
            if (text.Contains("nolydURLContact"))
            {
                var index = text.IndexOf("nolydURLContact");
                nolydURLContact = text.Substring(index);
                text = text.Substring(0, index);
            }
            //获取第一个问号所在的位置
            int indexOf = text.IndexOf("?");
            if (indexOf == -1)
            {
                indexOf = text.IndexOf("？");
            }
            if (indexOf == -1)  // 没有带参数
            {
                result = text;
                return result;
            }
            string text2 = text.Substring(indexOf + 1);
            if (string.IsNullOrEmpty(text2))
            {
                result = text;
                return result;
            }
            // text3 excludes the separator, so when query segments remain they are rejoined with
            // an ASCII '?' even if the original used the full-width mark.
            string text3 = text.Substring(0, indexOf);
            string[] array = text2.Split(new char[]
            {
                    '&'
            });
            string newChars = string.Empty;
            for (int i = 0; i < array.Length; i++)
            {
                if (!array[i].StartsWith("acctid=") && !string.IsNullOrEmpty(array[i]))
                {
                    newChars += array[i];
                    newChars += "&";
                }
            }

            if (newChars.Length > 0)
            {
                var index = newChars.Length - 1;
                newChars = newChars.Substring(0, index);
            }

            if (string.IsNullOrEmpty(newChars))
            {
                // With nothing left, the separator is dropped together with the query.
                result = text3;
            }
            else
            {
                result = text3 + "?" + newChars;

            }

            if (!string.IsNullOrEmpty(nolydURLContact))
            {
                result += nolydURLContact;
            }
            return result;
        }
    }
}
