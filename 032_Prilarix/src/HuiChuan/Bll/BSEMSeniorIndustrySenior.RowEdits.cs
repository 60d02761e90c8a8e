/*
 * Turns bulk edits on creatives into column parameters and batched update commands for one
 * material table. Each Apply* helper takes one row and its local-status JSON. It runs an edit
 * helper over each chosen column, adds every written value to the caller's ParameterArray and
 * refreshes that column's status entry. It appends the reserialized list as the LocalStatus
 * parameter only when at least one column was written. The insert helpers merge edited parameters
 * with ones built from an existing idea under a newly allocated ID, while AddPara and DeletePara
 * rewrite target URLs for a list of idea IDs part by part, queue updates through BCommandHelper
 * and flush them in batches.
 */
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService
namespace Prilarix.HuiChuan.Bll
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using Advertising.IdeaSync;
    using Diagnostics;
    using Prilarix.Common;
    using EPlatform = Prilarix.Common.EPlatform;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Huichuan;
    using Prilarix.ExControl;
    using Prilarix.ExControl.Controls.ExWordEdit;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Valid;
    using QuaveNor;
    using QuaveNor.Ellanix;

    public partial class BSEMSeniorIndustrySenior
    {
        /// <summary>
        ///  批量修改
        /// </summary>
        /// <param name="aIdieaId">创意ID</param>
        /// <param name="aJSONColunm">本地状态</param>
        /// <param name="aRow">关键词数据</param>
        /// <param name="aEditModel">修改数据</param>
        /// <param name="aPara">输出参数</param>
        /// <returns></returns>
        private static bool ApplyWordEdit(long aIdieaId, string aJSONColunm, DataReaderItem aRow, WordCommonEditModel aEditModel, ref ParameterArray aPara)
        {
            bool result = true;
            try
            {
                string newJSON = null;
                // The status list is parsed once and threaded through the whole loop, since each
                // GetLocalStatusModel call returns the list the next column builds on; it is
                // serialized back only after the last column.
                List<LocalStatusModel> localList = MyJson.Deserialize<List<LocalStatusModel>>(aJSONColunm);
                bool flag = false;
                for (int i = 0; i < aEditModel.Columns.Count; i++)
                {
                    Column column = aEditModel.Columns[i].Column;
                    string newName = column.Name;
                    // The target URL column is matched by lowercasing its name and goes through
                    // WordEditCommonHttp, whose NewValue is what gets stored; every other column
                    // uses WordEditCommon.
                    if (newName.ToLower() == "targeturl")
                    {
                        // With IsSkipNull set, a column whose current value is null or empty is
                        // left untouched and adds nothing to aPara or to the status list.
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aRow[newName])) continue;

                        WordEditResult r = WordEditHelper.WordEditCommonHttp((string)aRow[newName], aEditModel.CommonString);
                        string checkResult = r.NewValue;
                        if (r.Result)
                        {
                            aPara.Add(column, checkResult);
                            localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, checkResult, aIdieaId), localList, newName);
                            // result is never changed from true, so this line simply marks that at
                            // least one column was written for this row.
                            flag |= result;
                        }
                    }
                    else
                    {
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aRow[newName])) continue;

                        WordEditResult r = WordEditHelper.WordEditCommon((string)aRow[newName], aEditModel.CommonString);
                        if (r.Result)
                        {
                            // For non-URL columns the value stored and validated is CommonString
                            // itself, not r.NewValue; r.Result only decides whether the column is
                            // written.
                            aPara.Add(column, aEditModel.CommonString);
                            localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, aEditModel.CommonString, aIdieaId), localList, newName);
                            flag |= result;
                        }
                    }
                }

                // When no column was written, the method returns false before LocalStatus is
                // touched; for example, two chosen columns that are both skipped as empty leave
                // flag false and aPara without a status parameter.
                if (!flag) return flag;

                newJSON = MyJson.SerializeObject(localList, "");

                // LocalStatus is added after the column parameters, so it carries the validation
                // results for every column written above.
                aPara.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus, newJSON);
                return flag;
            }
            catch (System.Exception err)
            {
                // Any exception is logged and turned into false; column parameters already added
                // to aPara before the failure stay in it.
                AppLogger.Logger.Error("WordCommonEdit", err);
                return false;
            }
        }

        /// <summary>
        ///  批量删除
        /// </summary>
        /// <param name="aJSONColunm">本地状态</param>
        /// <param name="aRow">关键词数据</param>
        /// <param name="aEditModel">修改数据</param>
        /// <param name="aPara">输出参数</param>
        /// <returns></returns>
        private static bool ApplyWordDelete(string aJSONColunm, DataReaderItem aRow, WordDeleteEditModel aEditModel, ref ParameterArray aPara)
        {
            bool result = true;
            try
            {
                string newJSON = null;
                List<LocalStatusModel> localList = MyJson.Deserialize<List<LocalStatusModel>>(aJSONColunm);
                bool flag = false;
                for (int i = 0; i < aEditModel.Columns.Count; i++)
                {
                    Column column = aEditModel.Columns[i].Column;
                    string columnName = column.Name;
                    // A column that is already null or empty is skipped whatever the skip setting,
                    // so clearing an empty column never counts as a change.
                    if (string.IsNullOrEmpty((string)aRow[columnName])) continue;

                    // Deleting means writing an empty string, and the status entry is revalidated
                    // against that empty value through the overload that takes no idea ID.
                    aPara.Add(column, "");

                    localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, string.Empty), localList, columnName);
                    flag |= result;
                }

                // Example: three chosen columns where only one holds text give one empty-string
                // parameter, flag true and a LocalStatus parameter; if all three are empty, the
                // method returns false and adds nothing.
                if (!flag) return flag;

                newJSON = MyJson.SerializeObject(localList, "");

                aPara.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus, newJSON);
                return flag;
            }
            catch (System.Exception err)
            {
                AppLogger.Logger.Error("WordDeleteEdit", err);
                return false;
            }
        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="aIdieaId"></param>
        /// <param name="aJSONColunm"></param>
        /// <param name="aRow"></param>
        /// <param name="aReplaceEditModel"></param>
        /// <param name="aRegex"></param>
        /// <param name="aPara"></param>
        /// <returns></returns>
        private static bool ApplyWordReplace(long aIdieaId, string aJSONColunm, DataReaderItem aRow, WordReplaceEditModel aReplaceEditModel, Regex aRegex, ref ParameterArray aPara)
        {
            bool result = true;
            try
            {
                string newJSON = null;
                List<LocalStatusModel> localList = MyJson.Deserialize<List<LocalStatusModel>>(aJSONColunm);
                bool flag = false;
                // Unlike the edit, insert and URL paths, replace has no skip-empty check, so every
                // chosen column is passed to the replace helper and only its Result decides
                // whether the column is written.
                for (int i = 0; i < aReplaceEditModel.Columns.Count; i++)
                {
                    Column column = aReplaceEditModel.Columns[i].Column;
                    string newName = column.Name;
                    if (newName.ToLower() == "targeturl")
                    {
                        // The same caller-supplied Regex and ReplaceString are used for every
                        // column; the target URL column goes through WordEditReplaceHttp and the
                        // rest through WordEditReplace.
                        WordEditResult r = WordEditHelper.WordEditReplaceHttp((string)aRow[newName], aReplaceEditModel.ReplaceString, aRegex);
                        string checkResult = r.NewValue;
                        if (r.Result)
                        {
                            aPara.Add(column, checkResult);
                            localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, checkResult, aIdieaId), localList, newName);
                            flag |= result;
                        }
                    }
                    else
                    {
                        WordEditResult r = WordEditHelper.WordEditReplace((string)aRow[newName], aReplaceEditModel.ReplaceString, aRegex);
                        string checkResult = r.NewValue;
                        if (r.Result)
                        {
                            // In both branches the stored and validated value is the helper's
                            // NewValue.
                            aPara.Add(column, checkResult);
                            localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, checkResult, aIdieaId), localList, newName);
                            flag |= result;
                        }
                    }
                }

                // Example: replacing in two columns where only the second matches yields one
                // column parameter plus LocalStatus and a true result.
                if (!flag) return flag;

                newJSON = MyJson.SerializeObject(localList, "");

                aPara.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus, newJSON);
                return flag;
            }
            catch (System.Exception err)
            {
                AppLogger.Logger.Error("WordReplaceEdit", err);
                return false;
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aIdieaId"></param>
        /// <param name="aJSONColunm"></param>
        /// <param name="aRow"></param>
        /// <param name="aInsertEditModel"></param>
        /// <param name="aPara"></param>
        /// <returns></returns>
        private static bool ApplyWordInsert(long aIdieaId, string aJSONColunm, DataReaderItem aRow, WordInsertEditModel aInsertEditModel, ref ParameterArray aPara)
        {
            try
            {
                string newJSON = null;
                List<LocalStatusModel> localList = MyJson.Deserialize<List<LocalStatusModel>>(aJSONColunm);

                bool flag = false;
                // Here flag is set directly to true; otherwise the per-column pattern matches the
                // edit path, with InsertString and the Post setting handed to the insert helper.
                for (int i = 0; i < aInsertEditModel.Columns.Count; i++)
                {
                    Column column = aInsertEditModel.Columns[i].Column;
                    string newName = column.Name;
                    if (newName.ToLower() == "targeturl")
                    {
                        if (aInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)aRow[newName])) continue;

                        // The target URL column goes through WordEditInsertHttp; other columns use
                        // WordEditInsert, and both store the helper's NewValue.
                        WordEditResult r = WordEditHelper.WordEditInsertHttp((string)aRow[newName], aInsertEditModel.InsertString, aInsertEditModel.Post);
                        if (r.Result)
                        {
                            aPara.Add(column, r.NewValue);
                            localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, r.NewValue, aIdieaId), localList, newName);
                            flag = true;
                        }
                    }
                    else
                    {
                        if (aInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)aRow[newName])) continue;

                        WordEditResult tResult = WordEditHelper.WordEditInsert((string)aRow[newName], aInsertEditModel.InsertString, aInsertEditModel.Post);
                        if (tResult.Result)
                        {
                            aPara.Add(column, tResult.NewValue);
                            localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, tResult.NewValue, aIdieaId), localList, newName);
                            flag = true;
                        }
                    }
                }

                // A row where every column was skipped or rejected by the helper returns false
                // with aPara unchanged.
                if (!flag) return flag;

                newJSON = MyJson.SerializeObject(localList, "");

                aPara.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus, newJSON);

                return flag;
            }
            catch (System.Exception err)
            {
                AppLogger.Logger.Error("WordInsertEdit", err);
                return false;
            }
        }

        /// <summary>
        /// URL后缀
        /// </summary>
        /// <param name="aIdieaId"></param>
        /// <param name="aJSONColunm"></param>
        /// <param name="aRow"></param>
        /// <param name="aEditModel"></param>
        /// <param name="aPara"></param>
        /// <returns></returns>
        private static bool ApplyUrlEdit(long aIdieaId, string aJSONColunm, DataReaderItem aRow, URLEditModel aEditModel, ref ParameterArray aPara)
        {
            bool result = true;
            try
            {
                bool flag = false;
                List<LocalStatusModel> localList = MyJson.Deserialize<List<LocalStatusModel>>(aJSONColunm);
                string newJSON = null;

                // Only the Column of each SqlColumn item is used; its name picks the helper below.
                foreach (SqlColumn item in aEditModel.Columns)
                {
                    Column column = item.Column;
                    string newName = column.Name;
                    if (newName.ToLower() == "targeturl")
                    {
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aRow[newName])) continue;

                        // The target URL column is passed to URLEdit, while every other column
                        // goes through URLEditHttp, each with the whole edit model.
                        URLEditResult returnResult = URLEditHelper.URLEdit((string)aRow[newName], aEditModel);

                        // A column is written only when the helper succeeds and yields text
                        // different from the current value, so an edit that leaves "abc" as "abc"
                        // neither sets flag nor adds a parameter.
                        if (!returnResult.Result || returnResult.NewValue.Equals((string)aRow[newName])) continue;

                        // flag is raised before the parameter is added; if a later line throws,
                        // the catch still returns false.
                        flag |= result;

                        aPara.Add(column, returnResult.NewValue);
                        localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, returnResult.NewValue, aIdieaId), localList, newName);
                    }
                    else
                    {
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aRow[newName])) continue;

                        URLEditResult returnResult = URLEditHelper.URLEditHttp((string)aRow[newName], aEditModel);

                        if (!returnResult.Result || returnResult.NewValue.Equals((string)aRow[newName])) continue;

                        flag |= result;

                        aPara.Add(column, returnResult.NewValue);
                        localList = ValidCommon.GetLocalStatusModel(SEMSeniorIndustrySeniorValid.ValidColumn(column, returnResult.NewValue, aIdieaId), localList, newName);
                    }
                }

                if (!flag) return flag;

                newJSON = MyJson.SerializeObject(localList, "");

                aPara.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus, newJSON);
                return flag;
            }
            catch (System.Exception err)
            {
                // Any exception is logged and turned into false, leaving whatever was already
                // added to aPara.
                AppLogger.Logger.Error("URLTailEdit", err);
                return false;
            }
        }

        /// <summary>
        /// 取当前记录的值
        /// </summary>
        /// <param name="str">原始数据</param>
        /// <param name="para">参数列表</param>
        /// <returns>如果找到修改数据则返回，否则返回原内容</returns>
        private static string GetParameterValue(string str, ParameterArray para)
        {
            string result = str;
            // Looks only for a pending Targeturl parameter, whichever column str came from, and
            // takes that parameter's first value as the current value.
            Parameter j = para.ToArray().Find(a => a.Column == HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl);
            if (!j.IsNull())
            {
                result = j.Values[0].ToString();
            }
            // Both "-" and "--" are normalized to an empty string, whether they came from the
            // parameter or from str; for example, no Targeturl parameter and str "--" give "",
            // while a parameter holding "abc" gives "abc".
            if (result.Equals("-")
                 || result.Equals("--"))
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// 更新字段检查执行是否真的更新
        /// </summary>
        /// <param name="update">更新字段</param>
        /// <returns></returns>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> update)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            // baseColumns come first and each update column is appended only when not already
            // present, so base [A,B] and update [B,C] give [A,B,C]; Distinct then removes any
            // repeats left, such as duplicates inside baseColumns itself.
            list.AddRange(baseColumns);
            foreach (var item in update)
            {
                if (list.Find(x => x == item).IsNull())
                {
                    list.Add(item);
                }
            }

            list = list.Distinct().ToList();

            return list;
        }

        /// <summary>
        /// 取当前记录的值
        /// </summary>
        /// <param name="str">原始数据</param>
        /// <param name="para">参数列表</param>
        /// <returns>如果找到修改数据则返回，否则返回原内容</returns>
        private static string GetColumnParameterValue(string str, ParameterArray para, Column aColumn)
        {
            string result = str;
            // Same lookup as GetParameterValue but for the given column and without mapping "-" or
            // "--"; with no parameter for aColumn, str is returned unchanged.
            Parameter j = para.ToArray().Find(a => a.Column == aColumn);
            if (!j.IsNull())
            {
                result = j.Values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// 新增参数
        /// </summary>
        /// <param name="aDataIndex">ddindex</param>
        /// <param name="aPara">参数列表</param>
        /// <param name="aID">广告ID</param>
        /// <param name="aMaterialName">素材名</param>
        /// <param name="aPosition">源素材管理ID</param>
        /// <param name="aTemplateName"></param>
        /// <param name="aCgid">组ID</param>
        /// <param name="aCID">广告CID</param>
        private static void SaveIdeaParameters(DBIndex aDataIndex, ParameterArray aPara, long aID, string aMaterialName, string aPosition, string aTemplateName, long aCgid, long aCID)
        {
            //先插入ID
            long newID = AddMaterialID.GetAddID(aDataIndex.ID, ELocalMateriayType.Idea);
            // Parameters are built from the existing idea aID but keyed to the newly allocated
            // newID. The material insert, its tag and the idea-list entry then run immediately
            // against aDataIndex in that order.
            var newPara = IdeaSyncQueries.BuildIdeaParametersById(aDataIndex, aID, newID);
            //"广告素材中的固定数据设定(CID,ID)为参数优先,广告素材中的固定数据设定(CID,ID)"新组合参数
            var newEditPara = aPara.ToArray().ToList();
            // Edited parameters from aPara come first and a built parameter is added only when no
            // equal one is already in the list, so edits take precedence over the copied values.
            foreach (var item in newPara)
            {
                if (newEditPara.Find(row => row == item).IsNull())
                {
                    newEditPara.Add(item);
                }
            }

            //"广告素材(参数)"
            HuiChuan.SEMSeniorIndustrySeniorEditor.Insert(newEditPara.ToArray()).ExecuteNonQuery(aDataIndex);
            //"素材扩展"
            BTag.InsertTag(aDataIndex, newID, aCgid, aCID, ETagType.Add, ELocalMateriayType.SEMSeniorIndustrySenior, aTemplateName, "1002501");

            //"素材列表"
            BSEMIdeaList.Insert(aDataIndex, newID, aCID, aCgid, aMaterialName, aPosition, 10113);
        }

        /// <summary>
        /// 新增参数(一键挂副链信息)
        /// </summary>
        /// <param name="aAccountID"></param>
        /// <param name="aCommands"></param>
        /// <param name="aPara"></param>
        /// <param name="aRow"></param>
        /// <param name="aMaterialName"></param>
        /// <param name="aPosition"></param>
        /// <param name="TemplateName"></param>
        private static void BuildInsertCommands(long aAccountID, List<Command> aCommands, ParameterArray aPara, DataReaderItem aRow, string aMaterialName, string aPosition, string TemplateName)
        {
            //先插入ID
            long newID = AddMaterialID.GetAddID(aAccountID, ELocalMateriayType.Idea);

            // Same merge as SaveIdeaParameters, but the base parameters come from the reader row,
            // and nothing is executed here: the insert, tag and idea-list commands are appended to
            // aCommands in that order for the caller to run.
            var newPara = IdeaSyncQueries.BuildIdeaParameters(aRow, newID, null, null);
            //"广告素材中的固定数据设定(CID,ID)为参数优先,广告素材中的固定数据设定(CID,ID)"新组合参数
            var newEditPara = aPara.ToArray().ToList();
            foreach (var item in newPara)
            {
                if (newEditPara.Find(row => row == item).IsNull())
                {
                    newEditPara.Add(item);
                }
            }

            aCommands.Add(HuiChuan.SEMSeniorIndustrySeniorEditor.Insert(newEditPara.ToArray()));
            //添加提示
            aCommands.Add(IdeaSyncQueries.CreateTagInsertFromReader(newID, aRow, ETagType.Add, TemplateName));
            //"素材
            aCommands.Add(BSEMIdeaList.InsertCommand(newID, aRow, aMaterialName));
        }

        /// <summary>
        /// 添加副链参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int AddPara(long aAccID,
             List<long> aIDs,
             MUrlParam urlParam,
             Progress aProgress)
        {
            try
            {
                // When the data-link check fails, the method returns the full ID count without
                // reading or changing anything.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID)) return aIDs.Count;

                // The IDs are split by AppConfig.TaskCount, and each part is read with one
                // GenParameter query against the account's database index.
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int result = 0;
                DBIndex param = DBKeyHelper.GetDBIndex(aAccID);

                foreach (List<long> eachList in list)
                {
                    // Cancellation is checked per part and per row. Returning here skips the flush
                    // below, so commands queued for the current part but not yet flushed are not
                    // executed, and result counts only rows queued so far.
                    if (aProgress.IsNotNull() && aProgress.IsCancel) return result;

                    DataReader dr = GenParameter(eachList).ExecuteDataReader(param);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem row in dr.Read())
                    {
                        if (aProgress.IsNotNull() && aProgress.IsCancel) return result;

                        string url = string.Empty;
                        // An empty target URL stays empty, so the update writes an empty string;
                        // otherwise the DefaultXLPara template, formatted with the account ID, is
                        // added at the position given by urlParam.
                        if (row[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl].ToString().Length > 0)
                        {
                            string overURLPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            url = BTag.AddUrlParam(urlParam.Position, (string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl], overURLPara);
                        }

                        // An EditorTag of 0 becomes (int)ETagType.Edit; any nonzero tag is kept,
                        // so a row already tagged Add stays Add.
                        int edit = (int)row[HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                        if (edit == 0)
                        {
                            edit = (int)ETagType.Edit;
                        }

                        Command UpdateCommand = HuiChuan.SEMSeniorIndustrySeniorEditor.Update(
                            HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl == url,
                            HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag == edit);
                        UpdateCommand.WhereBuilder = HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == (string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId];

                        long id = (long)row[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId];
                        string jSONColunm = (string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                        // IdeaXLPara receives the update, the row, the tag, the local-status JSON
                        // and the tag-insert factory, and adds the resulting commands to this
                        // part's shared list.
                        BCommandHelper.IdeaXLPara(commands, UpdateCommand, id, row, (ETagType)edit,
                            jSONColunm, IdeaSyncQueries.CreateTagInsertFromReader);
                        // Each row handed to IdeaXLPara adds one to result, so the count reflects
                        // rows queued, not rows confirmed written.
                        Interlocked.Increment(ref result);

                        // Once the queue grows past LargeTaskCount it is executed and cleared, so
                        // a large part is written in several batches instead of one.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            //入库动作
                            BCommandHelper.ExCommand(param, commands, aProgress, exCommandTag, commands.Count / 2);

                            commands.Clear();
                        }
                    }

                    // Whatever remains for the part is executed after its rows; this call can
                    // receive an empty list when the last row just triggered a flush.
                    BCommandHelper.ExCommand(param, commands, aProgress, exCommandTag, commands.Count / 2);
                }

                return result;
            }
            catch (System.Exception err)
            {
                // On any exception the error is logged and 0 is returned, even if earlier parts
                // were already written.
                AppLogger.Logger.Error("AddPara", err);
                return 0;
            }
        }

        /// <summary>
        /// 删除副链参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeletePara(long aAccID,
             List<long> aIDs,
             Progress aProgress)
        {
            try
            {
                // As in AddPara, a failed data-link check reports every ID as handled without
                // reading or changing anything.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID)) return aIDs.Count;

                List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int result = 0;
                DBIndex param = DBKeyHelper.GetDBIndex(aAccID);

                foreach (List<long> eachList in list)
                {
                    if (aProgress.IsNotNull() && aProgress.IsCancel) return result;

                    DataReader dr = GenParameter(eachList).ExecuteDataReader(param);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem row in dr.Read())
                    {
                        if (aProgress.IsNotNull() && aProgress.IsCancel) return result;

                        string url = DefaultValueConfig.GetDelNewUrl((string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl]);
                        // If stripping leaves the URL unchanged, the row is counted and skipped
                        // with no update command.
                        if (url.Equals((string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref result);
                            continue;
                        }

                        // Rows whose URL does change follow the same tag handling and command
                        // queuing as AddPara, with the stripped URL as the new Targeturl.
                        int edit = (int)row[HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                        if (edit == 0)
                        {
                            edit = (int)ETagType.Edit;
                        }

                        Command UpdateCommand = HuiChuan.SEMSeniorIndustrySeniorEditor.Update(
                            HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl == url,
                            HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag == edit);
                        UpdateCommand.WhereBuilder = HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == (string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId];

                        long id = (long)row[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId];
                        string jSONColunm = (string)row[HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, UpdateCommand, id, row, (ETagType)edit,
                            jSONColunm, IdeaSyncQueries.CreateTagInsertFromReader);
                        // Changed and unchanged rows both count, so the return value is the number
                        // of rows read before cancellation or failure.
                        Interlocked.Increment(ref result);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            //入库动作
                            BCommandHelper.ExCommand(param, commands, aProgress, exCommandTag, commands.Count / 2);

                            commands.Clear();
                        }
                    }

                    // The remaining commands of each part are flushed here, and on cancellation
                    // inside a part that flush is skipped, as in AddPara.
                    BCommandHelper.ExCommand(param, commands, aProgress, exCommandTag, commands.Count / 2);
                }

                return result;
            }
            catch (System.Exception err)
            {
                AppLogger.Logger.Error("AddPara", err);
                return 0;
            }
        }

        /// <summary>
        /// URL还原
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int ResotreSEMSeniorIndustrySenior(long acc,
            List<long> list,
            Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancellation requested before the call returns 0 immediately, before any
                // database index is resolved.
                if (aProgress.IsNotNull() && aProgress.IsCancel) return _SuccessCount;

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Each split part is read on its own worker through Parallel.ForEach; a return
                // inside the lambda ends only that part, while other parts run until they see the
                // cancel flag themselves.
                Parallel.ForEach(
                         ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount),
                         param =>
                         {
                             if (aProgress.IsNotNull() && aProgress.IsCancel) return;

                             DataReader dr = GenParameter(param).ExecuteDataReader(_Index);
                             foreach (DataReaderItem row in dr.Read())
                             {
                                 if (aProgress.IsNotNull() && aProgress.IsCancel) return;
                             }
                         }
                     );
                return _SuccessCount;
            }
            catch (System.Exception err)
            {
                // Exceptions, including the AggregateException that Parallel.ForEach raises for
                // worker failures, are logged and the current count is returned.
                AppLogger.Logger.Error("ResotreSEMSeniorIndustrySenior", err);
                return _SuccessCount;
            }
        }
    }
}
