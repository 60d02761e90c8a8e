/*
 * Row-level edit helpers for abstract-tag ideas: replacing, inserting or URL-editing the text of a
 * row's chosen columns, reading pending values back, merging query columns, creating ideas, and
 * bulk adding or removing a URL parameter on the three target-URL columns. The three edit methods
 * share one pattern: they deserialize the row's LocalStatus JSON, rewrite each configured column
 * through a helper, add each changed value to the caller's ParameterArray, fold that column's
 * validation result into the status list, and write the status back only when something changed.
 * The creation methods copy an existing idea under a new material id and insert an editor row, a
 * tag and an idea-list entry. AddPara and DeletePara read ideas in chunks, build update commands
 * per row and flush them in batches, stopping when the progress object reports cancellation.
 */
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MHuiChuan = Prilarix.Data.V3.HuiChuan;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMTagAbstract
    {
        #region 修改创意
        /// <summary>
        /// 文章替换
        /// </summary>
        /// <param name="aIdeaID">创意ID</param>
        /// <param name="status">状态</param>
        /// <param name="row">行数据</param>
        /// <param name="setup">设置</param>
        /// <param name="regex">匹配</param>
        /// <param name="parameters">参数(输出)</param>
        /// <returns></returns>
        static bool ReplaceWords(long aIdeaID, string status, DataReaderItem row, WordReplaceEditModel setup, Regex regex, ref ParameterArray parameters)
        {
            // This flag is never reassigned, so each `Bool |= result` below simply marks that at
            // least one column was changed.
            bool result = true;
            // The caller passes the row's current LocalStatus JSON in status and gets a true
            // return only when some column was rewritten; on false, no LocalStatus parameter is
            // added.
            try
            {
                string newSatus = null;
                //反序列化出处理结果
                var Result = MyJson.Deserialize<List<LocalStatusModel>>(status);
                //定义返回结果，只有修改成功才为TRUE
                bool Bool = false;
                //循环处理列
                for (int j = 0; j < setup.Columns.Count; j++)
                {

                    // The column name is used both to read the row's cell and as the key under
                    // which the validation result is stored in the status list.
                    var column = setup.Columns[j].Column;
                    string ColumnName = column.Name;
                    //网址需要特殊处理

                    switch (ColumnName.ToLower())
                    {
                        // The match is on the lower-cased name, so "TargetUrl", "TargetUrl1" and
                        // "TargetUrl2" all land here and use the HTTP-aware replace helper instead
                        // of the plain one.
                        case "targeturl":
                        case "targeturl1":
                        case "targeturl2":
                            //投放链接
                            var WordResultM = WordEditHelper.WordEditReplaceHttp((string)row[ColumnName], setup.ReplaceString, regex);
                            // When the helper reports no result, the column adds nothing to
                            // parameters or status and the loop moves to the next column.
                            if (!WordResultM.Result)
                                continue;

                            // The new value is queued as a pending update for this column in the
                            // caller's parameter array.
                            parameters.Add(column, WordResultM.NewValue, false);
                            // The value is validated against this column and idea id, and the
                            // outcome replaces this column's entry in the status list, which is
                            // then carried into the next iteration.
                            Result = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(column, WordResultM.NewValue, aIdeaID), Result, ColumnName);
                            Bool |= result;
                            // Here `continue` and the `break` in the default branch have the same
                            // effect, since nothing follows the switch in the loop body.
                            continue;

                        // Every column that is not one of the three URL columns goes through the
                        // plain text replace helper.
                        default:
                            //非投放链接
                            var WordResult = WordEditHelper.WordEditReplace((string)row[ColumnName], setup.ReplaceString, regex);
                            if (!WordResult.Result)
                                continue;
                            parameters.Add(column, WordResult.NewValue, false);
                            Result = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(column, WordResult.NewValue, aIdeaID), Result, ColumnName);
                            Bool |= result;
                            break;
                    }

                }
                //判断是否修改
                if (!Bool)
                    return Bool;
                //序列化处理结果,更新状态
                newSatus = MyJson.SerializeObject(Result);
                // The status is written only after the loop, so a row with several changed columns
                // gets one LocalStatus update holding every column's result.
                parameters.Add(MHuiChuan.SEMTagAbstractEditor.LocalStatus, newSatus, false);
                return Bool;
            }
            catch (Exception e)
            {
                // After an exception, any column values added to parameters before the failure
                // stay there, while the method returns false.
                AppLogger.Logger.Error("SEMTagAbstractEditorBll->UpdateWordReplace", e);
                return false;
            }
        }
        /// <summary>
        /// 文章插入
        /// </summary>
        /// <param name="aIdeaID">创意ID</param>
        /// <param name="status">状态</param>
        /// <param name="row">行数据</param>
        /// <param name="setup">设置</param>
        /// <param name="parameters">参数(输出)</param>
        /// <returns></returns>
        static bool InsertWords(long aIdeaID, string status, DataReaderItem row, WordInsertEditModel setup, ref ParameterArray parameters)
        {
            // Works like ReplaceWords, but inserts setup.InsertString using setup.Post, and when
            // setup.IsSkipNull is set it skips columns whose current cell is null or empty,
            // leaving them out of both parameters and status.
            try
            {
                string newSatus = null;
                //反序列化出处理结果
                var Result = MyJson.Deserialize<List<LocalStatusModel>>(status);
                //定义返回结果，只有修改成功才为TRUE
                bool Bool = false;

                //循环处理列
                for (int j = 0; j < setup.Columns.Count; j++)
                {

                    //获取Column
                    var column = setup.Columns[j].Column;
                    // Matching below is case-insensitive because the name is lower-cased before
                    // the switch.
                    string ColumnName = column.Name;

                    //判断是否属于网址列
                    switch (ColumnName.ToLower())
                    {
                        //被特俗处理的列，属于网址列
                        case "targeturl":
                        case "targeturl1":
                        case "targeturl2":
                            //跳过空值
                            if (setup.IsSkipNull)
                                if (string.IsNullOrEmpty((string)row[ColumnName])) continue;

                            // URL columns use the HTTP-aware insert helper; the raw cell value is
                            // cast to string before being passed.
                            var WordResultM = WordEditHelper.WordEditInsertHttp((string)row[ColumnName], setup.InsertString, setup.Post);
                            // A failed insert skips only this column; the remaining columns are
                            // still processed.
                            if (!WordResultM.Result) continue;

                            parameters.Add(column, WordResultM.NewValue, false);
                            Result = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(column, WordResultM.NewValue, aIdeaID), Result, ColumnName);
                            // Any successful insert marks the row as changed, which later triggers
                            // the LocalStatus write.
                            Bool = true;
                            continue;

                        default:
                            //跳过空值
                            if (setup.IsSkipNull)
                                if (string.IsNullOrEmpty((string)row[ColumnName])) continue;

                            // Non-URL columns go through the plain insert helper with the same
                            // insert string and position.
                            var WordResult = WordEditHelper.WordEditInsert((string)row[ColumnName], setup.InsertString, setup.Post);

                            if (!WordResult.Result) continue;

                            parameters.Add(column, WordResult.NewValue, false);
                            Result = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(column, WordResult.NewValue, aIdeaID), Result, ColumnName);
                            Bool = true;
                            break;
                    }
                }

                // With no column changed, the method returns false without serializing the status,
                // so the row's LocalStatus stays untouched.
                if (!Bool) return Bool;
                newSatus = MyJson.SerializeObject(Result);
                // The refreshed status list is queued as one more parameter alongside the column
                // values.
                parameters.Add(MHuiChuan.SEMTagAbstractEditor.LocalStatus, newSatus, false);
                return Bool;
            }
            catch (Exception e)
            {
                // Errors are logged under the "UpdateWordInsert" tag and reported as an unchanged
                // row.
                AppLogger.Logger.Error("SEMTagAbstractEditorBll->UpdateWordInsert", e);
                return false;
            }
        }

        /// <summary>
        /// Applies a URL edit model to a row's configured columns; like the other edit methods, it
        /// fills parameter with changed columns plus a refreshed LocalStatus, and returns true only
        /// when at least one column got a new, different value.
        /// </summary>
        static bool EditUrls(long aIdeaID, string status, DataReaderItem row, URLEditModel setup, ref ParameterArray parameter)
        {
            // This stays true, so `Bool |= result` just records that some column changed.
            bool result = true;
            try
            {
                //定义返回结果，只有修改成功才为TRUE
                bool Bool = false;
                string newSatus = null;
                //反序列化出处理结果
                var Result = MyJson.Deserialize<List<LocalStatusModel>>(status);


                //循环处理列
                foreach (var item in setup.Columns)
                {
                    //获取Column
                    var column = item.Column;
                    // The name both indexes the row and keys the status entry for this column.
                    string ColumnName = column.Name;
                    //判断是否属于网址列
                    switch (ColumnName.ToLower())
                    {
                        //被特俗处理的列，属于网址列
                        case "targeturl":
                            //跳过空值
                            if (setup.IsSkipNull)
                                if (string.IsNullOrEmpty((string)row[ColumnName]))
                                    continue;

                            // Only the exact name "targeturl" (any case) uses URLEdit;
                            // "targeturl1", "targeturl2" and every other column fall into the
                            // default branch and use URLEditHttp.
                            URLEditResult UrlResult = URLEditHelper.URLEdit((string)row[ColumnName], setup);

                            if (!(UrlResult.Result && !UrlResult.NewValue.Equals((string)row[ColumnName]))) continue;
                            Bool |= result;
                            parameter.Add(column, UrlResult.NewValue, false);
                            Result = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(column, UrlResult.NewValue, aIdeaID), Result, ColumnName);
                            continue;

                        default:
                            //跳过空值
                            if (setup.IsSkipNull)
                                if (string.IsNullOrEmpty((string)row[ColumnName]))
                                    continue;
                            //非特殊处理列
                            URLEditResult NewUrlResult = URLEditHelper.URLEditHttp((string)row[ColumnName], setup);
                            // The same success-and-different test applies to the default branch.
                            if (!(NewUrlResult.Result && !NewUrlResult.NewValue.Equals((string)row[ColumnName]))) continue;
                            Bool |= result;
                            parameter.Add(column, NewUrlResult.NewValue, false);
                            Result = ValidCommon.GetLocalStatusModel(SEMTagAbstractValid.ValidColumn(column, NewUrlResult.NewValue, aIdeaID), Result, ColumnName);
                            break;
                    }
                }
                //是否修改
                if (!Bool) return Bool;
                //序列化处理结果,更新状态
                newSatus = MyJson.SerializeObject(Result);
                // The status is written once, after every configured column has been processed.
                parameter.Add(MHuiChuan.SEMTagAbstractEditor.LocalStatus, newSatus, false);
                return Bool;
            }
            catch (Exception e)
            {
                // Errors are logged under the "UpdateURL" tag and reported as false, even if some
                // columns were already queued.
                AppLogger.Logger.Error("SEMTagAbstractEditorBll->UpdateURL", e);
                return false;
            }
        }
        /// <summary>
        /// 获得修改值
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="parameters">参数</param>
        /// <param name="column">修改列</param>
        /// <returns></returns>
        static string GetColumnValue(string value, ParameterArray parameters, Column column) 
        {
            // The original value is the fallback when no pending parameter targets this column.
            var value2 = value;
            // This returns the first value of the first queued parameter for the column; for
            // example, if parameters holds Title = "New" and value is "Old", the result is "New".
            var para = parameters.ToArray().Find(o => o.Column == column);
            if (para != null)
                value2 = para.Values[0].ToString();
            return value2;
        }
        /// <summary>
        /// 去重查询列
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        static List<SqlColumn> MergeColumns(List<SqlColumn> lists) 
        {
            // The result starts from DefaultColumns, so those columns always appear first in the
            // query.
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            // DefaultColumns come first and win on clashes of the same table column; later duplicates
            // are dropped while the first one keeps its place.
            sqlColumns.AddRange(DefaultColumns);
            foreach (var item in lists)
            {
                if (sqlColumns.Find(o => o.Column == item.Column) == null)
                    sqlColumns.Add(item);
            }
            // The final Distinct also removes repeated entries that came in through DefaultColumns
            // itself, since only the later items were checked by column.
            return sqlColumns.Distinct().ToList();
        }
        /// <summary>
        /// 特定值FILTER值返回空
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        static string GetParameterValue(string value, ParameterArray parameters)
        {
            // The value passed in is used unless a status-column parameter is queued.
            var value2 = value;
            // The first queued parameter that ColumnFilterCache marks as a status column supplies
            // the value through its first entry.
            var para = parameters.ToArray().Find(ColumnFilterCache.Instance.IsStatusColumn);
            if (para != null)
                value2 = para.Values[0].ToString();

            // The placeholder "-" is turned into an empty string, so a cell showing "-" reads as
            // "".
            if (value2.Equals("-") || value2.Equals(null))
                value2 = string.Empty;
            return value2;
        }
        #endregion
        #region 新建创意
        /// <summary>
        /// 新建创意
        /// </summary>
        static void InsertIdeaWithTag(DBIndex aDB, ParameterArray parameters, long aIdeaID, string regionName, string regionID, string prjname, long planID, long groupID)
        {
            // A new material id is drawn for the idea type, keyed by the database index's ID.
            long id = AddMaterialID.GetAddID(aDB.ID, ELocalMateriayType.Idea);
            // The existing idea's column values are copied under the new id to fill in whatever
            // the caller did not set.
            var parameter = BSEMTagAbstractEditor.Copy(aDB, aIdeaID, id);
            var list = parameters.ToArray().ToList();
            foreach (var item in parameter)
            {
                // Caller-supplied parameters win: a copied value is added only when no parameter
                // for that column is already in the list.
                if (list.Find(o => o.Column == item.Column) == null)
                    list.Add(item);
            }
            // The editor row is inserted and executed at once, before the tag and idea-list rows
            // that refer to the new id.
            MHuiChuan.SEMTagAbstractEditor.Insert(list.ToArray()).ExecuteNonQuery(aDB);
            // The new idea is tagged as an Add under the given project name with the fixed note
            // "新建物料".
            BTag.InsertTag(aDB, id, planID, groupID, ETagType.Add, ELocalMateriayType.SEMTagAbstract, prjname, "新建物料");
            // The idea-list entry links the new id to its group, plan and region and records the
            // abstract-tag template type.
            BSEMIdeaList.Insert(aDB, id, groupID, planID, regionName, regionID, (int)EIdeaTemplateType.SEMTagAbstract);
        }
        /// <summary>
        /// 新建创意批量
        /// </summary>
        static void BuildInsertCommands(long aIdeaID, List<Command> commands, ParameterArray parameters, DataReaderItem row, string regionName, string regionID, string prjname)
        {
            // Unlike InsertIdeaWithTag, the id here is drawn with aIdeaID as the first argument to
            // GetAddID.
            long id = AddMaterialID.GetAddID(aIdeaID, ELocalMateriayType.Idea);
            // The default insert values are built from the source row for the new id.
            var parameter = BSEMTagAbstractEditor.GetEditorInsertParameter(row, id, null, null);
            var list = parameters.ToArray().ToList();
            foreach (var item in parameter)
            {
                // As in InsertIdeaWithTag, caller parameters take precedence over the row-derived
                // defaults for the same column.
                if (list.Find(o => o.Column == item.Column) == null)
                    list.Add(item);
            }
            // Nothing runs here; the three commands are appended in order (editor row, tag, idea
            // list), and the caller executes them.
            commands.Add(MHuiChuan.SEMTagAbstractEditor.Insert(list.ToArray()));
            commands.Add(BSEMTagAbstractEditor.InsertTagCommand(id, row, ETagType.Add, prjname));
            commands.Add(BSEMIdeaList.InsertCommand(id, row, regionName));
        }
        /// <summary>
        /// 增加URL参数
        /// </summary>
        /// <returns></returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress) {
            // Any exception is logged and makes the method return 0, so a failure partway through
            // leaves earlier batches already executed.
            try
            {
                // When the data link is not open for this account, nothing is touched and the full
                // id count is returned.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID)) return aIDs.Count;
                //分块
                var Lists = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                //计数
                int Count = 0;
                //获取DBIndx
                var _Index = DBKeyHelper.GetDBIndex(aAccID);

                // The ids are processed in chunks of AppConfig.TaskCount, one select query per
                // chunk.
                foreach (var list in Lists)
                {
                    // Returning here, or on the row check below, drops any commands queued for the
                    // current chunk that were not yet flushed.
                    if (aProgress != null && aProgress.IsCancel) return Count;
                    //查询
                    var _Reader = BuildSelectCommand(list).ExecuteDataReader(_Index);
                    //定义提交列表
                    List<Command> commands = new List<Command>();
                    //循环行
                    foreach (var row in _Reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return Count;
                        string targetUrl1;
                        string targetUrl;
                        string targetUrl2;


                        //处理物料网址
                        //投放链接
                        string _paramTargetUrl = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);

                        // An empty URL stays empty; only non-empty URLs get the account's
                        // parameter added at urlParam.Position.
                        if (row[MHuiChuan.SEMTagAbstractEditor.TargetUrl].ToString().Length > 0)
                            targetUrl = BTag.AddUrlParam(urlParam.Position, (string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl], _paramTargetUrl);
                        else
                            targetUrl = "";

                        if (row[MHuiChuan.SEMTagAbstractEditor.TargetUrl1].ToString().Length > 0)
                            targetUrl1 = BTag.AddUrlParam(urlParam.Position, (string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl1], _paramTargetUrl);
                        else
                            targetUrl1 = "";

                        if (row[MHuiChuan.SEMTagAbstractEditor.TargetUrl2].ToString().Length > 0)
                            targetUrl2 = BTag.AddUrlParam(urlParam.Position, (string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl2], _paramTargetUrl);
                        else
                            targetUrl2 = "";

                        //处理创意标记
                        int editorTag = (int)row[MHuiChuan.SEMTagAbstractEditor.EditorTag];
                        // An editor tag of 0 is turned into Update, so a row with no pending tag
                        // is recorded as modified; other tags, such as Add, are kept.
                        if (editorTag == 0) editorTag = (int)ETagType.Update;

                        // All three URL columns and the tag are written in one update, even if
                        // only one URL was non-empty.
                        Command UploadCommand = MHuiChuan.SEMTagAbstractEditor.Update(
                        MHuiChuan.SEMTagAbstractEditor.TargetUrl == targetUrl,
                        MHuiChuan.SEMTagAbstractEditor.TargetUrl1 == targetUrl1,
                        MHuiChuan.SEMTagAbstractEditor.TargetUrl2 == targetUrl2,
                                         MHuiChuan.SEMTagAbstractEditor.EditorTag == editorTag
                        );
                        // The update is limited to the row's own idea id.
                        UploadCommand.WhereBuilder = MHuiChuan.SEMTagAbstractEditor.IdeaId == (string)row[MHuiChuan.SEMTagAbstractEditor.IdeaId];

                        long id = (long)row[MHuiChuan.SEMTagAbstractEditor.IdeaId];
                        string status = (string)row[MHuiChuan.SEMTagAbstractEditor.LocalStatus];

                        // The helper receives the update together with the row's id, tag and
                        // status and adds the resulting commands to the shared list, using
                        // InsertTagCommand to build any tag command.
                        BCommandHelper.IdeaXLPara(commands, UploadCommand, id, row, (ETagType)editorTag, status, BSEMTagAbstractEditor.InsertTagCommand);

                        // Once the buffered commands exceed AppConfig.LargeTaskCount they are
                        // executed and the list is cleared, which keeps each batch bounded.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // The last argument passed is half the number of buffered commands.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    //执行
                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                }
                // Count is returned as is; nothing in this method increments it.
                return Count;
            }
            catch (Exception e)
            {
                // The log tag names AddPara; the caller sees 0.
                AppLogger.Logger.Error("SEMTagAbstractBll->AddPara", e);
                return 0;
            }
        }
        /// <summary>
        /// 移除URL参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress) {
            try
            {
                // With the data link closed, the method makes no changes and reports every id as
                // handled.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID)) return aIDs.Count;
                //分块
                var Lists = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                //计数
                int Count = 0;
                //获取DBIndx
                var _Index = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var list in Lists)
                {
                    // Cancellation is checked before each chunk and before each row.
                    if (aProgress != null && aProgress.IsCancel) return Count;
                    //查询
                    var _Reader = BuildSelectCommand(list).ExecuteDataReader(_Index);
                    //定义提交列表
                    List<Command> commands = new List<Command>();
                    //循环行
                    foreach (var row in _Reader.Read())
                    {
                        // Stopping on this check discards this chunk's commands that were not yet
                        // flushed.
                        if (aProgress != null && aProgress.IsCancel) return Count;
                        //判断网址
                        string targetUrl = DefaultValueConfig.GetDelNewUrl((string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl]);
                        string targetUrl1 = DefaultValueConfig.GetDelNewUrl((string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl1]);
                        string targetUrl2 = DefaultValueConfig.GetDelNewUrl((string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl2]);
                        //如果全部相等，则跳过
                        if (targetUrl.Equals((string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl])
                            && targetUrl1.Equals((string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl1])
                            && targetUrl2.Equals((string)row[MHuiChuan.SEMTagAbstractEditor.TargetUrl2]))
                        {
                            // Count grows only for rows whose three URLs already have no parameter
                            // to remove; such rows get no update command.
                            Interlocked.Increment(ref Count);
                            continue;
                        }
                        //处理创意标记
                        int editorTag = (int)row[MHuiChuan.SEMTagAbstractEditor.EditorTag];
                        // As in AddPara, a tag of 0 becomes Update while other tags are kept.
                        if (editorTag == 0) editorTag = (int)ETagType.Update;

                        // The cleaned values for all three URL columns are written together with
                        // the tag.
                        Command UploadCommand = MHuiChuan.SEMTagAbstractEditor.Update(
                            MHuiChuan.SEMTagAbstractEditor.TargetUrl == targetUrl,
                            MHuiChuan.SEMTagAbstractEditor.TargetUrl1 == targetUrl1,
                            MHuiChuan.SEMTagAbstractEditor.TargetUrl2 == targetUrl2,
                             MHuiChuan.SEMTagAbstractEditor.EditorTag == editorTag
                        );
                        UploadCommand.WhereBuilder = MHuiChuan.SEMTagAbstractEditor.IdeaId == (string)row[MHuiChuan.SEMTagAbstractEditor.IdeaId];

                        long id = (long)row[MHuiChuan.SEMTagAbstractEditor.IdeaId];
                        string status = (string)row[MHuiChuan.SEMTagAbstractEditor.LocalStatus];
                        // Each changed row adds its commands to the shared list, which is flushed
                        // in batches below.
                        BCommandHelper.IdeaXLPara(commands, UploadCommand, id, row, (ETagType)editorTag, status, BSEMTagAbstractEditor.InsertTagCommand);

                        // Buffered commands are executed and cleared once they exceed
                        // AppConfig.LargeTaskCount.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Commands left after the row loop are flushed at the end of each chunk, so
                    // each chunk's select and writes stay together.
                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                }

                return Count;
            }
            catch (Exception e)
            {
                // Errors are logged under the DeletePara tag and the method returns 0.
                AppLogger.Logger.Error("SEMTagAbstractBll->DeletePara", e);
                return 0;
            }
        }

        /// <summary>
        /// 查询命令
        /// </summary>
        private static Command BuildSelectCommand(List<long> aIDs) 
        {
            List<SqlColumn> NeedColumn = new List<SqlColumn>();
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.IdeaId);
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.EditorTag);
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.LocalStatus);
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.RepeatTag);
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.TargetUrl);
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.TargetUrl1);
            NeedColumn.Add(MHuiChuan.SEMTagAbstractEditor.TargetUrl2);
            NeedColumn.Add(MHuiChuan.IdeaList.GroupId);
            NeedColumn.Add(MHuiChuan.IdeaList.PlanId);
            // The select is built on the editor table and then joined with the idea list.
            Command Command = MHuiChuan.SEMTagAbstractEditor.Select();
            // The inner join keeps only editor rows that have a matching idea-list entry.
            Command.InnerJoin(MHuiChuan.IdeaList,
            new ColumnPair(MHuiChuan.IdeaList.IdeaId, MHuiChuan.SEMTagAbstractEditor.IdeaId));


            // A null or empty id list adds no where clause, so the query is not narrowed to any
            // ids.
            if (aIDs != null && aIDs.Count > 0)
                Command.WhereBuilder = (MHuiChuan.SEMTagAbstractEditor.IdeaId == aIDs.ToArray());
            // The command is returned unexecuted; callers run it against their own database index.
            return Command;
        }
        #endregion
        #region 移除创意
        #endregion
    }
}
