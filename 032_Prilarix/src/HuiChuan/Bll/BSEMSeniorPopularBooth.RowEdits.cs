/*
 * Applies batch text and URL edits to promotion-group rows and adds or strips a URL parameter on
 * their target URLs. Each Apply helper takes one row from a DataReaderItem and runs every selected
 * column through a word or URL edit helper. It appends the changed values to a ParameterArray,
 * folds each column's validation result into the row's LocalStatus JSON, and returns whether
 * anything changed. FindParameterValue and GetColumnParameterValue let a value already in that
 * array take precedence over the stored one, and MergeColumns widens a column list with
 * SearchColumns. InsertPopularBooth writes a new row at once, BuildInsertCommands only queues the
 * same writes, and AddPara and DeletePara process rows in chunks, executing queued commands in
 * batches.
 */
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using HuiChuanData = Prilarix.Data.V3.HuiChuan;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 修改推广组(小路搜索专享)
    /// </summary>
    public partial class BSEMSeniorPopularBooth
    {
        /// <summary>
        /// Runs the common word edit over every selected column of one row and collects the changes
        /// in validParameter. For each changed column it adds the new value and merges that
        /// column's validation result into the status list parsed from localStatus. Only when at
        /// least one column changed is the re-serialized list added as the LocalStatus parameter.
        /// Returns true when something changed, and false when nothing did or any step threw, in
        /// which case the exception is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordCommonEdit(long task, string localStatus, DataReaderItem reader, WordCommonEditModel model, ref ParameterArray validParameter)
        {
            // Always true. Each changed column ORs it into isUpdate, so isUpdate becomes true as
            // soon as one column is edited.
            bool haveUpdate = true;
            try
            {
                var status = new List<LocalStatusModel>();
                // The list parsed from the row's stored LocalStatus JSON is the base that each
                // column's validation result is merged into. The empty list created above is
                // replaced at once.
                status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                var isUpdate = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnForeignKey = column.Name;
                    // The lower-cased column name picks the helper: the four SEMSeniorTable
                    // constants below go through the Http variant, and every other column goes
                    // through the plain one.
                    switch (columnForeignKey.ToLower())
                    {
                        case SEMSeniorTable.PRE_TargetUrl:
                        case SEMSeniorTable.PRE_HName:
                        case SEMSeniorTable.PRE_MobileTargetUrl:
                        case SEMSeniorTable.PRE_MobileHName:
                            // With IsSkipNull set, a column whose stored value is null or empty is
                            // left untouched, so blank fields are not filled in.
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            // Result tells whether the value should change, and NewValue carries
                            // the edited text that is queued when it does.
                            var httpRes = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommonHttp((string)reader[columnForeignKey], model.CommonString);
                            var replaceString = httpRes.NewValue;

                            //判断字符串是否需要修改
                            if (httpRes.Result)
                            {
                                validParameter.Add(column, replaceString);

                                // ValidColumn checks the new value for this column under the given
                                // task. GetLocalStatusModel merges that outcome into the status
                                // list for this column name, and status is replaced with the list
                                // it returns.
                                status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, replaceString, task), status, columnForeignKey);
                                isUpdate |= haveUpdate;
                            }
                            break;
                        default:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            var res = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string)reader[columnForeignKey], model.CommonString);

                            //判断字符串是否需要修改
                            if (res.Result)
                            {
                                // In this branch the value queued and validated is
                                // model.CommonString itself rather than the helper's NewValue, so
                                // a reported change sets the column to the common string.
                                validParameter.Add(column, model.CommonString);

                                status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, model.CommonString, task), status, columnForeignKey);
                                isUpdate |= haveUpdate;
                            }
                            break;
                    }
                }

                // Without any change, no column value and no LocalStatus is added, and false tells
                // the caller there is nothing to save for this row.
                if (!isUpdate)
                {
                    //不需要修改
                    return isUpdate;
                }

                // The merged status list goes back as JSON on the LocalStatus parameter, so the
                // saved row carries the validation state of its edited columns.
                var localStatusValue = MyJson.SerializeObject(status, "");
                validParameter.Add(HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus, localStatusValue);
                return isUpdate;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as no update, including unreadable
                // localStatus JSON or a reader value that cannot be cast to string.
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return false;
            }
        }

        /// <summary>
        /// Clears every selected column that currently holds text by adding an empty string for it
        /// to validParameter. Unlike the other edits, it has no column-specific cases and always
        /// skips empty columns, whatever IsSkipNull says. It validates the empty value with a null
        /// task. Status merging and the return value follow the same rules as the common edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordDeleteEdit(string localStatus, DataReaderItem reader, WordDeleteEditModel model, ref ParameterArray validParameter)
        {
            bool haveUpdate = true;
            try
            {
                var status = new List<LocalStatusModel>();
                status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                var isUpdate = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnForeignKey = column.Name;
                    switch (columnForeignKey.ToLower())
                    {
                        default:
                            // A null or empty value has nothing to delete, so the column adds no
                            // parameter and does not mark the row updated.
                            if (string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            validParameter.Add(column, "");

                            // ValidColumn receives null for the task because this method takes no
                            // task argument.
                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, "", null), status, columnForeignKey);
                            isUpdate |= haveUpdate;
                            break;
                    }
                }

                if (!isUpdate)
                {
                    return isUpdate;
                }

                var localStatusValue = MyJson.SerializeObject(status, "");
                validParameter.Add(HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus, localStatusValue);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return false;
            }
        }

        /// <summary>
        /// Passes each selected column's stored value, model.ReplaceString and the regex reg to a
        /// replace helper. The Http variant handles the four URL and HName columns and the plain
        /// one handles the rest. There is no IsSkipNull check here, so empty values also reach the
        /// helpers, which decide through Result whether anything changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordReplaceEdit(long task, string localStatus, DataReaderItem reader, WordReplaceEditModel model, Regex reg, ref ParameterArray validParameter)
        {
            bool haveUpdate = true;
            try
            {
                var status = new List<LocalStatusModel>();
                status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                var isUpdate = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnForeignKey = column.Name;
                    switch (columnForeignKey.ToLower())
                    {
                        case SEMSeniorTable.PRE_TargetUrl:
                        case SEMSeniorTable.PRE_HName:
                        case SEMSeniorTable.PRE_MobileTargetUrl:
                        case SEMSeniorTable.PRE_MobileHName:
                            var httpRes = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplaceHttp((string)reader[columnForeignKey], model.ReplaceString, reg);
                            // A false Result means no replacement applied, so the column is
                            // neither queued nor validated.
                            if (!httpRes.Result)
                            {
                                break;
                            }
                            validParameter.Add(column, httpRes.NewValue);

                            // The validated value is the same NewValue that was queued, so the
                            // status reflects what will be saved.
                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, httpRes.NewValue, task), status, columnForeignKey);
                            isUpdate |= haveUpdate;
                            break;
                        default:
                            var res = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplace((string)reader[columnForeignKey], model.ReplaceString, reg);
                            if (!res.Result)
                            {
                                break;
                            }
                            validParameter.Add(column, res.NewValue);

                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, res.NewValue, task), status, columnForeignKey);
                            isUpdate |= haveUpdate;
                            break;
                    }
                }

                if (!isUpdate)
                {
                    return isUpdate;
                }

                // This is reached only after at least one replacement, so an untouched row never
                // gets a rewritten LocalStatus.
                var localStatusValue = MyJson.SerializeObject(status, "");
                validParameter.Add(HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus, localStatusValue);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return false;
            }
        }

        /// <summary>
        /// Inserts model.InsertString into each selected column, passing model.Post to the helper
        /// alongside it. The four URL and HName columns use the Http variant. With IsSkipNull set,
        /// columns whose stored value is empty are skipped. Changes are queued and LocalStatus is
        /// rebuilt as in the other edits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordInsertEdit(long task, string localStatus, DataReaderItem reader, WordInsertEditModel model, ref ParameterArray validParameter)
        {
            bool haveUpdate = true;
            try
            {
                var status = new List<LocalStatusModel>();
                status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                var isUpdate = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnForeignKey = column.Name;
                    switch (columnForeignKey.ToLower())
                    {
                        case SEMSeniorTable.PRE_TargetUrl:
                        case SEMSeniorTable.PRE_HName:
                        case SEMSeniorTable.PRE_MobileTargetUrl:
                        case SEMSeniorTable.PRE_MobileHName:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            var httpRes = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsertHttp((string)reader[columnForeignKey], model.InsertString, model.Post);
                            if (!httpRes.Result)
                            {
                                break;
                            }
                            validParameter.Add(column, httpRes.NewValue);

                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, httpRes.NewValue, task), status, columnForeignKey);
                            // This is a plain assignment instead of |=. The outcome is the same,
                            // because haveUpdate is always true and the assignment only happens on
                            // a change, so once isUpdate is true it stays true.
                            isUpdate = haveUpdate;
                            break;
                        default:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            var res = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsert((string)reader[columnForeignKey], model.InsertString, model.Post);
                            if (!res.Result)
                            {
                                break;
                            }
                            validParameter.Add(column, res.NewValue);

                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, res.NewValue, task), status, columnForeignKey);
                            isUpdate = haveUpdate;
                            break;
                    }
                }

                if (!isUpdate)
                {
                    return isUpdate;
                }

                var localStatusValue = MyJson.SerializeObject(status, "");
                validParameter.Add(HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus, localStatusValue);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the URL edit described by model to each selected column. The target URL column
        /// goes through URLEdit and every other column through URLEditHttp. A column is queued only
        /// when the helper succeeds and its new value differs from the stored one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyUrlEdit(long task, string localStatus, DataReaderItem reader, URLEditModel model, ref ParameterArray validParameter)
        {
            bool haveUpdate = true;
            try
            {
                var isUpdate = false;
                var status = new List<LocalStatusModel>();
                status = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                string localStatusValue;
                foreach (var item in model.Columns)
                {
                    var column = item.Column;
                    var columnForeignKey = column.Name;
                    switch (columnForeignKey.ToLower())
                    {
                        case SEMSeniorTable.PRE_TargetUrl:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            var res = ExControl.Controls.ExWordEdit.URLEditHelper.URLEdit((string)reader[columnForeignKey], model);
                            // The equality check keeps an edit that reproduces the stored URL from
                            // counting as an update. For example, a stored "a" returned as "a" is
                            // skipped even though Result is true.
                            if (!res.Result || res.NewValue.Equals((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            isUpdate |= haveUpdate;
                            validParameter.Add(column, res.NewValue);

                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, res.NewValue, task), status, columnForeignKey);
                            break;
                        default:
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            var httpRes = ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string)reader[columnForeignKey], model);
                            if (!httpRes.Result || httpRes.NewValue.Equals((string)reader[columnForeignKey]))
                            {
                                break;
                            }
                            isUpdate |= haveUpdate;
                            validParameter.Add(column, httpRes.NewValue);

                            status = ValidCommon.GetLocalStatusModel(SEMSeniorPopularBoothValid.ValidColumn(column, httpRes.NewValue, task), status, columnForeignKey);
                            break;
                    }
                }

                if (!isUpdate)
                {
                    return isUpdate;
                }

                // LocalStatus is rewritten only for rows where at least one URL actually changed.
                localStatusValue = MyJson.SerializeObject(status, "");
                validParameter.Add(HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus, localStatusValue);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the local status to work with. The first value of a LocalStatus parameter
        /// already in pas overrides the stored status. The ADD and UPDATE_PRICE markers are turned
        /// into an empty string, so those two markers never leave this method. For example, a
        /// pending StatusHelper.ADD yields "". When pas has no LocalStatus parameter, status must
        /// not be null, because Equals is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string FindParameterValue(string status, ParameterArray pas)
        {
            string localStatus = status;
            // Matching is by name against the LocalStatus column, and Find takes the first
            // matching parameter.
            var pa1 = pas.ToArray().Find(p => p.Name.Equals(HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus.Name));
            if (pa1 != null)
            {
                localStatus = pa1.Values[0].ToString();
            }
            if (localStatus.Equals(StatusHelper.ADD) || localStatus.Equals(StatusHelper.UPDATE_PRICE))
            {
                localStatus = string.Empty;
            }

            return localStatus;
        }

        /// <summary>
        /// Builds a column list that starts with SearchColumns and then adds each requested column
        /// not already present, compared with SqlColumn's == operator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<SqlColumn> MergeColumns(List<SqlColumn> columns)
        {
            var columns_final = new List<SqlColumn>();
            columns_final.AddRange(SearchColumns);
            foreach (var item in columns)
            {
                var exist = columns_final.Find(x => x == item);
                if (exist == null)
                {
                    columns_final.Add(item);
                }
            }
            // Distinct also drops duplicates that SearchColumns itself may hold, using the type's
            // own equality.
            return columns_final.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value, as a string, of the parameter in pas named after aColumn, or
        /// the Value passed in when there is none. A value already queued in pas thus takes
        /// precedence over the one read from the row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetColumnParameterValue(string Value, ParameterArray pas, Column aColumn)
        {
            string value = Value;
            var param = pas.ToArray().Find(x => x.Name.Equals(aColumn.Name));
            if (param != null)
            {
                // Values[0] requires the matched parameter to hold at least one value.
                value = param.Values[0].ToString();
            }

            return value;
        }

        /// <summary>
        /// Inserts a new row straight away. tag is a fresh ID from AddMaterialID for this database,
        /// and the parameters built for row newId under that tag fill every field pas does not set.
        /// After the insert it records an Add tag and an idea-list entry under the same tag, so all
        /// three writes share one ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InsertPopularBooth(DBIndex db, ParameterArray pas, long newId, string idea, string pc, string mob, long mobileDevice, long excludeIP)
        {
            var tag = AddMaterialID.GetAddID(db.ID, ELocalMateriayType.Idea);

            var param_keys_exist = IdeaBoothQueries.BuildBoothParametersById(db, newId, tag);
            var param_keys_target = new List<Parameter>(pas.ToArray());
            // Parameters from pas win: an existing parameter is added only when no parameter of
            // the same name is present. For example, when pas holds Targeturl, the existing row's
            // Targeturl is dropped.
            foreach (var para in param_keys_exist)
            {
                if (param_keys_target.Find(x => x.Name.Equals(para.Name)) == null)
                {
                    param_keys_target.Add(para);
                }
            }
            // ExecuteNonQuery runs the insert on db before the tag and idea-list writes.
            HuiChuanData.SEMSeniorPopularBoothEditor.Insert(param_keys_target.ToArray()).ExecuteNonQuery(db);

            BTag.InsertTag(db, tag, mobileDevice, excludeIP, ETagType.Add, ELocalMateriayType.SEMSeniorPopularBooth, mob, StatusHelper.ADD);
            BSEMIdeaList.Insert(db, tag, excludeIP, mobileDevice, idea, pc, 10116);
        }

        /// <summary>
        /// Queues the same three writes as InsertPopularBooth without running them. It builds a
        /// booth insert from pas, completed from the reader row under a fresh ID, then the Add tag
        /// insert and the idea-list insert for that ID, appended to querys in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BuildInsertCommands(long dbId, List<Command> querys, ParameterArray pas, DataReaderItem reader, string idea, string pc, string mob)
        {
            var newId = AddMaterialID.GetAddID(dbId, ELocalMateriayType.Idea);
            // Parameters come from the reader row already in memory, unlike InsertPopularBooth,
            // which builds them from a row ID on the database.
            var param_keys_exist = IdeaBoothQueries.BuildBoothParameters(reader, newId, null, null);
            var param_keys_target = new List<Parameter>(pas.ToArray());
            foreach (var para in param_keys_exist)
            {
                if (param_keys_target.Find(x => x.Name.Equals(para.Name)) == null)
                {
                    param_keys_target.Add(para);
                }
            }

            querys.Add(HuiChuanData.SEMSeniorPopularBoothEditor.Insert(param_keys_target.ToArray()));
            querys.Add(IdeaBoothQueries.CreateTagInsert(newId, reader, ETagType.Add, mob));
            querys.Add(BSEMIdeaList.InsertCommand(newId, reader, idea));
        }

        #region 小路搜索专享
        /// <summary>
        /// 添加参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            // Adds the account's URL parameter to the target URL of every listed row and returns
            // how many rows it handled. IDs are split by AppConfig.TaskCount and each piece is
            // read with one query. Each row queues an update of Targeturl and EditorTag plus the
            // commands IdeaXLPara adds, and the queue is executed in batches.
            try
            {
                // When IsOpenDataLink is false for this account on Huichuan, nothing is read or
                // written, and the full ID count is returned as if every row were handled.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }

                var divIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var count = 0;
                DBIndex con = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var divID in divIDs)
                {
                    // Cancellation is checked before each chunk and each row, and returns the
                    // count reached so far.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return count;
                    }

                    // Rows are read for the current chunk's IDs only, through the shared
                    // BuildPopularBoothQuery.
                    var reader = BuildPopularBoothQuery(divID).ExecuteDataReader(con);
                    #region 准备期
                    var commands = new List<Command>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return count;
                        }
                        var url = "";
                        // Only a non-empty target URL gets the parameter. A row without one keeps
                        // url as the empty string, which is what the update writes.
                        if (item[HuiChuanData.SEMSeniorPopularBoothEditor.Targeturl].ToString().Length > 0)
                        {
                            // DefaultXLPara is a format string filled with the account ID. The
                            // result goes to AddUrlParam together with urlParam.Position and the
                            // stored target URL.
                            var param = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            url = BTag.AddUrlParam(urlParam.Position, (string)item[HuiChuanData.SEMSeniorPopularBoothEditor.Targeturl], param);
                        }

                        var editorTag = (int)item[HuiChuanData.SEMSeniorPopularBoothEditor.EditorTag];
                        // An EditorTag of 0 is written as 2, and that final value is also passed
                        // to IdeaXLPara as an ETagType.
                        if (editorTag == 0)
                        {
                            editorTag = 2;
                        }

                        var query = HuiChuanData.SEMSeniorPopularBoothEditor.Update(
                            HuiChuanData.SEMSeniorPopularBoothEditor.Targeturl == url,
                            HuiChuanData.SEMSeniorPopularBoothEditor.EditorTag == editorTag);
                        // The update targets the row by IdeaId, and the same column read as a long
                        // is the ID handed to IdeaXLPara.
                        query.WhereBuilder = HuiChuanData.SEMSeniorPopularBoothEditor.IdeaId == (string)item[HuiChuanData.SEMSeniorPopularBoothEditor.IdeaId];
                        var newId = (long)item[HuiChuanData.SEMSeniorPopularBoothEditor.IdeaId];
                        var status = (string)item[HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus];

                        // IdeaXLPara adds the update and its related commands to commands. It
                        // receives the row, its EditorTag and LocalStatus, and CreateTagInsert to
                        // build the tag insert.
                        BCommandHelper.IdeaXLPara(commands, query, newId, item, (ETagType)editorTag, status, IdeaBoothQueries.CreateTagInsert);
                        // The count rises once per queued row, before that row's commands are
                        // executed.
                        Interlocked.Increment(ref count);

                        // Once more than AppConfig.LargeTaskCount commands are queued, they are
                        // executed and the list is cleared, so a large chunk is saved in several
                        // batches. The last argument is half the queued count rounded down, for
                        // example 7 for 15 commands.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(con, commands, aProgress, DefaultMessage, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    #endregion
                    #region 执行期
                    // Executes whatever remains of the chunk, which may be an empty list when the
                    // last batch was flushed inside the loop.
                    BCommandHelper.ExCommand(con, commands, aProgress, DefaultMessage, commands.Count / 2);
                    #endregion
                }

                return count;
            }
            catch (Exception ex)
            {
                // On any exception, the error is logged and 0 is returned, even when earlier
                // chunks were already executed.
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            // Strips the account URL parameter from the target URL of every listed row. It follows
            // the same permission gate, chunking, cancellation, batching and return rules as
            // AddPara.
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }

                var divIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var count = 0;
                DBIndex con = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var divID in divIDs)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return count;
                    }

                    var reader = BuildPopularBoothQuery(divID).ExecuteDataReader(con);
                    #region 准备期
                    var commands = new List<Command>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return count;
                        }

                        // When the stripped URL equals the stored one there is nothing to remove.
                        // The row is counted without queuing any command.
                        var url = DefaultValueConfig.GetDelNewUrl((string)item[HuiChuanData.SEMSeniorPopularBoothEditor.Targeturl]);
                        if (url.Equals((string)item[HuiChuanData.SEMSeniorPopularBoothEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref count);
                            continue;
                        }

                        // EditorTag 0 becomes 2 here as well, before the update is built and
                        // passed to IdeaXLPara.
                        var editorTag = (int)item[HuiChuanData.SEMSeniorPopularBoothEditor.EditorTag];
                        if (editorTag == 0)
                        {
                            editorTag = 2;
                        }

                        var query = HuiChuanData.SEMSeniorPopularBoothEditor.Update(
                            HuiChuanData.SEMSeniorPopularBoothEditor.Targeturl == url,
                            HuiChuanData.SEMSeniorPopularBoothEditor.EditorTag == editorTag);
                        query.WhereBuilder = HuiChuanData.SEMSeniorPopularBoothEditor.IdeaId == (string)item[HuiChuanData.SEMSeniorPopularBoothEditor.IdeaId];
                        var newId = (long)item[HuiChuanData.SEMSeniorPopularBoothEditor.IdeaId];
                        var status = (string)item[HuiChuanData.SEMSeniorPopularBoothEditor.LocalStatus];

                        BCommandHelper.IdeaXLPara(commands, query, newId, item, (ETagType)editorTag, status, IdeaBoothQueries.CreateTagInsert);
                        // Rows that needed a change are counted here, and unchanged rows are
                        // counted above, so the total covers every row read.
                        Interlocked.Increment(ref count);

                        // Batches are flushed on the same LargeTaskCount threshold as in AddPara,
                        // with half the queued count as the last argument.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(con, commands, aProgress, DefaultMessage, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    #endregion
                    #region 执行期
                    // Executes the rest of the chunk's queued commands before the next chunk is
                    // read.
                    BCommandHelper.ExCommand(con, commands, aProgress, DefaultMessage, commands.Count / 2);
                    #endregion
                }
                return count;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as 0 handled rows.
                AppLogger.Logger.Error("批量处理工具 > 批量处理 > 推广组", ex);
                return 0;
            }
        }
        #endregion

    }
}
