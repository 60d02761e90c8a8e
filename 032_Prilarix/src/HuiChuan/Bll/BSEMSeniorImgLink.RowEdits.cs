/*
 * Builds column updates for rows of the senior image-link editor table and runs bulk
 * URL-parameter, copy and restore jobs against the account's database. Each Apply* method takes
 * one row, its LocalStatus JSON and an edit model. For each selected column it computes a new
 * value with WordEditHelper or URLEditHelper and adds it to the caller's ParameterArray, passed by
 * ref. It then revalidates the value through SEMImgLinkValid and folds the result into the status
 * list, which is written back as LocalStatus only when some column changed. AddPara and DeletePara
 * read rows in chunks of AppConfig.TaskCount IDs and flush update commands in batches through
 * BCommandHelper.ExCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using SemImgLinkEditor;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorImgLink
    {
        /// <summary>
        /// 基础编辑
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="localStatus"></param>
        /// <param name="data"></param>
        /// <param name="wordEditModel"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordEdit(long accId, string localStatus, DataReaderItem data, WordCommonEditModel wordEditModel, ref ParameterArray pars)
        {
            // flag is set once and never reassigned, so each `isCanEdit |= flag` below simply
            // turns isCanEdit to true.
            bool flag = true;
            try
            {
                string status = null;
                // The status list is parsed once per row and then carried from column to column:
                // each successful column replaces it with the list returned by
                // GetLocalStatusModel, so later columns build on earlier results.
                List<LocalStatusModel> localStatusCollect = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isCanEdit = false;
                for (int i = 0; i < wordEditModel.Columns.Count; i++)
                {
                    // The cell is cast directly to string; a non-string cell throws, which ends in
                    // the catch and makes the whole row report false.
                    var column = wordEditModel.Columns[i].Column; var orgValue = (string)data[column.Name];
                    // The three URL columns are matched case-insensitively through ToLower and go
                    // to the HTTP-aware helper; every other selected column uses the plain helper.
                    if (column.Name.ToLower() == "targeturl" /*目标URL*/ || column.Name.ToLower() == "clickurl" /*点击跟踪URL*/ || column.Name.ToLower() == "displayurl" /*显示URL*/)
                    {
                        #region URL编辑

                        // With IsSkipNull set, a null or empty original value leaves the column
                        // out entirely, with no parameter and no status change.
                        if (wordEditModel.IsSkipNull && string.IsNullOrEmpty(orgValue))
                        {
                            continue;
                        }

                        // Only a result whose Result flag is true is written; a false result
                        // leaves the column as it is.
                        var wordEditModelResult = WordEditHelper.WordEditCommonHttp(orgValue, wordEditModel.CommonString);
                        if (wordEditModelResult.Result)
                        {
                            // pars belongs to the caller, so parameters from every changed column
                            // accumulate in it and can go into one update.
                            pars.Add(column, wordEditModelResult.NewValue);
                            // The new value is validated with the account ID, and the outcome is
                            // merged into the status list under this column's name.
                            localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, wordEditModelResult.NewValue, accId), localStatusCollect, column.Name);
                            isCanEdit |= flag;
                        }
                        #endregion
                    }
                    else
                    {

                        if (wordEditModel.IsSkipNull && string.IsNullOrEmpty(orgValue))
                        {
                            continue;
                        }
                        // In this branch the helper's NewValue is not used: when it reports
                        // success, CommonString itself is written to the column as it stands.
                        if (WordEditHelper.WordEditCommon(orgValue, wordEditModel.CommonString).Result)
                        {

                            pars.Add(column, wordEditModel.CommonString);

                            localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, wordEditModel.CommonString, accId), localStatusCollect, column.Name);
                            isCanEdit |= flag;
                        }
                    }
                }
                // Returning here before serialization means a row with no changed column adds
                // nothing at all to pars, not even LocalStatus, and the caller gets false.
                if (!isCanEdit)
                {
                    return isCanEdit;
                }
                // LocalStatus is appended after all column parameters and holds the merged status
                // list as JSON.
                status = MyJson.SerializeObject(localStatusCollect);
                pars.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, status);
                return isCanEdit;
            }
            catch (Exception ex)
            {
                // Any exception, such as malformed status JSON or a failed cast, is logged and
                // reported as false; parameters already added to pars before the exception are not
                // removed.
                AppLogger.Logger.Error("WordEditCanEdit", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="localStatus"></param>
        /// <param name="data"></param>
        /// <param name="wordEditDelModel"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordDelete(string localStatus, DataReaderItem data, WordDeleteEditModel wordEditDelModel, ref ParameterArray pars)
        {
            // As in the edit method, flag stays true, so `isCanEdit |= flag` just marks the row as
            // changed.
            bool flag = true;
            try
            {
                string status = null;
                List<LocalStatusModel> localStatusCollect = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isCanEdit = false;
                for (int i = 0; i < wordEditDelModel.Columns.Count; i++)
                {
                    var column = wordEditDelModel.Columns[i].Column;
                    var columnName = column.Name;
                    var columnNameTmp = columnName.ToLower();

                    // Only columns that currently hold a non-empty value are cleared; an
                    // already-empty column adds nothing. No IsSkipNull setting is consulted here.
                    if (string.IsNullOrEmpty((string)data[columnName]))
                    {
                        continue;
                    }
                    // Clearing writes an empty string rather than null.
                    pars.Add(column, "");
                    // The empty value is validated with null in place of an account ID, unlike the
                    // other methods, which pass accId.
                    localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, "", null), localStatusCollect, columnName);
                    isCanEdit |= flag;
                }
                if (!isCanEdit)
                {
                    return isCanEdit;
                }
                // The status list is serialized only after at least one column was cleared,
                // matching the early return above.
                status = MyJson.SerializeObject(localStatusCollect);
                pars.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, status);
                return isCanEdit;
            }
            catch (Exception ex)
            {
                // Errors are logged under their own tag and turn the whole row into "not changed".
                AppLogger.Logger.Error("WordDeleteCanEdit", ex);
                return false;
            }
        }
        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="localStatus"></param>
        /// <param name="data"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="regexTmp">正则</param>
        /// <param name="pars"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplace(long accId, string localStatus, DataReaderItem data, WordReplaceEditModel wordReplaceEditModel, Regex regexTmp, ref ParameterArray pars)
        {
            // flag is never reassigned, so it only serves to set isCanEdit to true.
            bool flag = true;
            try
            {
                string status = null;
                List<LocalStatusModel> localStatusCollect = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isCanEdit = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    var column = wordReplaceEditModel.Columns[i].Column;
                    var columnName = column.Name;
                    var columnNameTmp = columnName.ToLower();
                    // URL columns use the HTTP-aware replace helper; the match is on the
                    // lowercased column name.
                    if (columnNameTmp == "targeturl" /*目标URL*/ || columnNameTmp == "clickurl" /*点击跟踪URL*/ || columnNameTmp == "displayurl" /*显示URL*/)
                    {
                        #region url编辑
                        // There is no IsSkipNull check for replace: every selected column, empty
                        // or not, goes to the helper, and only its Result decides. The caller
                        // builds regexTmp once and shares it across columns.
                        var wordEditModelResult = WordEditHelper.WordEditReplaceHttp((string)data[columnName], wordReplaceEditModel.ReplaceString, regexTmp);
                        if (!wordEditModelResult.Result)
                        {
                            // A false Result means nothing was replaced in this column, so the
                            // column is skipped.
                            continue;
                        }
                        pars.Add(column, wordEditModelResult.NewValue);
                        localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, wordEditModelResult.NewValue, accId), localStatusCollect, columnName);
                        isCanEdit |= flag;
                        #endregion

                    }
                    else
                    {
                        // Unlike the plain edit branch, replace writes the helper's NewValue
                        // rather than the raw ReplaceString.
                        var wordEditModelResult = WordEditHelper.WordEditReplace((string)data[columnName], wordReplaceEditModel.ReplaceString, regexTmp);
                        if (!wordEditModelResult.Result)
                        {
                            continue;
                        }
                        pars.Add(column, wordEditModelResult.NewValue);
                        localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, wordEditModelResult.NewValue, accId), localStatusCollect, columnName);
                        isCanEdit |= flag;

                    }
                }
                // With no replacement in any column, pars stays untouched and false is returned.
                if (!isCanEdit)
                {
                    return isCanEdit;
                }
                status = MyJson.SerializeObject(localStatusCollect);
                pars.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, status);
                return isCanEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordReplaceCanEdit", ex);
                return false;
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="localStatus"></param>
        /// <param name="data"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(long accId, string localStatus, DataReaderItem data, WordInsertEditModel wordInsertEditModel, ref ParameterArray pars)
        {
            // This method has no flag variable; isCanEdit is assigned true directly, with the same
            // effect as in the other Apply methods.
            try
            {
                string status = null;
                List<LocalStatusModel> localStatusCollect = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isCanEdit = false;
                for (int i = 0; i < wordInsertEditModel.Columns.Count; i++)
                {
                    var column = wordInsertEditModel.Columns[i].Column;
                    var columnName = column.Name;
                    var columnNameTmp = columnName.ToLower();
                    if (columnNameTmp == "targeturl" /*目标URL*/ || columnNameTmp == "clickurl" /*点击跟踪URL*/ || columnNameTmp == "displayurl" /*显示URL*/)
                    {
                        #region url编辑
                        // With IsSkipNull set, empty URL cells are left as they are and are not
                        // inserted into.
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[columnName]))
                        {
                            continue;
                        }
                        // InsertString and the model's Post value go to the HTTP-aware insert
                        // helper, which decides the new value.
                        var wordEditModelResult = WordEditHelper.WordEditInsertHttp((string)data[columnName], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                        if (!wordEditModelResult.Result)
                        {
                            continue;
                        }
                        pars.Add(column, wordEditModelResult.NewValue);
                        localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, wordEditModelResult.NewValue, accId), localStatusCollect, columnName);
                        isCanEdit = true;
                        #endregion
                    }
                    else
                    {
                        // The same skip rule applies to non-URL columns.
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[columnName]))
                        {
                            continue;
                        }
                        // The plain insert helper gets the same InsertString and Post, and its
                        // NewValue is what gets written.
                        var wordEditModelResult = WordEditHelper.WordEditInsert((string)data[columnName], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                        if (!wordEditModelResult.Result)
                        {
                            continue;
                        }
                        pars.Add(column, wordEditModelResult.NewValue);
                        localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, wordEditModelResult.NewValue, accId), localStatusCollect, columnName);
                        isCanEdit = true;


                    }
                }
                // No insert in any column leaves pars unchanged and returns false.
                if (!isCanEdit)
                {
                    return isCanEdit;
                }
                status = MyJson.SerializeObject(localStatusCollect);
                pars.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, status);
                return isCanEdit;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the row counts as not changed.
                AppLogger.Logger.Error("WordInsertCanEdit", ex);
                return false;
            }
        }

        /// <summary>
        /// URL编辑
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="localStatus"></param>
        /// <param name="data"></param>
        /// <param name="urlEditModel"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long accId, string localStatus, DataReaderItem data, URLEditModel urlEditModel, ref ParameterArray pars)
        {
            // flag stays true, so `isCanEdit |= flag` only marks that some column changed.
            bool flag = true;
            try
            {
                bool isCanEdit = false;
                List<LocalStatusModel> localStatusCollect = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string status = null;
                // The routing here is the reverse of the word edits: only imagepath uses URLEdit,
                // and every other selected column, including the target, click and display URLs,
                // uses URLEditHttp.
                foreach (var columnModel in urlEditModel.Columns)
                {
                    var column = columnModel.Column;
                    var columnName = column.Name;
                    if (columnName.ToLower() == "imagepath" /*图片地址*/)
                    {
                        if (urlEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[columnName]))
                        {
                            continue;
                        }
                        var URLEditModelResult = URLEditHelper.URLEdit((string)data[columnName], urlEditModel);
                        // A new value equal to the original counts as no change, so repeating the
                        // same URL edit on a row that already has it returns false. Result is
                        // tested first, so NewValue is read only on success.
                        if (!URLEditModelResult.Result || URLEditModelResult.NewValue.Equals((string)data[columnName]))
                        {
                            continue;
                        }
                        // The row is marked changed before the parameter is added. If the add or
                        // the validation throws, the catch still returns false.
                        isCanEdit |= flag;
                        pars.Add(column, URLEditModelResult.NewValue);
                        localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, URLEditModelResult.NewValue, accId), localStatusCollect, columnName);
                    }
                    else
                    {
                        if (urlEditModel.IsSkipNull && string.IsNullOrEmpty((string)data[columnName]))
                        {
                            continue;
                        }
                        var URLEditModelResult = URLEditHelper.URLEditHttp((string)data[columnName], urlEditModel);
                        // The same unchanged-value test applies to the HTTP branch. For example,
                        // if the current value is already the edited URL, the column is skipped.
                        if (!URLEditModelResult.Result || URLEditModelResult.NewValue.Equals((string)data[columnName]))
                        {
                            continue;
                        }
                        isCanEdit |= flag;
                        pars.Add(column, URLEditModelResult.NewValue);
                        localStatusCollect = ValidCommon.GetLocalStatusModel(SEMImgLinkValid.ValidColumn(column, URLEditModelResult.NewValue, accId), localStatusCollect, columnName);
                    }

                }
                // When no column produced a different URL, nothing is added and false is returned.
                if (!isCanEdit)
                {
                    return isCanEdit;
                }
                status = MyJson.SerializeObject(localStatusCollect);
                pars.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus, status);
                return isCanEdit;
            }
            catch (Exception ex)
            {
                // A failure anywhere in the row is logged and the row is treated as unchanged.
                AppLogger.Logger.Error("URLCanEdit", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="someStirng"></param>
        /// <param name="parameterArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ResolveParamValue(string someStirng, ParameterArray parameterArray)
        {
            // Starts from the given value and overrides it with the first value of a
            // DestinationUrl parameter already in the array, so a pending edit wins. For example,
            // with a stored "a" and a pending DestinationUrl "b", the result is "b".
            var str = someStirng;
            // The parameter is matched by column name against ColumnName.DestinationUrl, not by
            // column object.
            var parameter = parameterArray.ToArray().Find(a => a.Column.Name == ColumnName.DestinationUrl);
            if (parameter != null)
                str = parameter.Values[0].ToString();
            // The two placeholder markers are mapped to an empty string. str must be non-null at
            // this point, since Equals is called on it and this method has no catch.
            if (str.Equals("[无链接URL]") || str.Equals("[无落地URL]"))
            {
                str = string.Empty;
            }
            return str;
        }

        /// <summary>
        /// 移除重复的Columns
        /// </summary>
        /// <param name="columns">要移除重复的列表</param>
        /// <returns>返回去除重复添加的列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> columns)
        {
            // BaseColumns always come first and keep their order; each requested column is
            // appended only if no == match is already present. For example, Base [A,B] with
            // columns [B,C,C] gives [A,B,C].
            var editColumns = new List<SqlColumn>();
            editColumns.AddRange(BaseColumns);
            foreach (var item in columns)
            {
                if (editColumns.Find(a => a == item) == null)
                {
                    editColumns.Add(item);
                }
            }
            // Distinct applies default equality to the merged list, which also removes duplicates
            // inside BaseColumns itself.
            return editColumns.Distinct().ToList();
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="somelyStirng"></param>
        /// <param name="parameterArray"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnParamValue(string somelyStirng, ParameterArray parameterArray, Column column)
        {
            // Works like ResolveParamValue but matches the exact Column with == and maps no
            // placeholder values; with no matching parameter the given value is returned
            // unchanged.
            var str = somelyStirng;
            var parameter = parameterArray.ToArray().Find(a => a.Column == column);
            if (parameter != null)
                str = parameter.Values[0].ToString();
            return str;
        }

        /// <summary>
        /// 插入数据至编辑器
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="parameterArray"></param>
        /// <param name="adgroupID"></param>
        /// <param name="destinationUrl"></param>
        /// <param name="displayUrl"></param>
        /// <param name="createTime"></param>
        /// <param name="ad_CampaignID"></param>
        /// <param name="agencyID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertParameters(DBIndex dbIndex, ParameterArray parameterArray, long adgroupID, string destinationUrl, string displayUrl, string createTime, long ad_CampaignID, long agencyID)
        {
            // One new idea ID is allocated from the database index and is shared by the editor
            // row, the tag and the idea-list insert below, which ties the three records together.
            var ideaID = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Idea);
            // The template values for the new row are built from the ad group and the new idea ID.
            Parameter[] parameterArrayTemp = ImageLinkQueries.BuildValuesByIdea(dbIndex, adgroupID, ideaID);
            var parameterArrays = parameterArray.ToArray().ToList();
            // The caller's parameters come first, and a template parameter is added only when no
            // == match is already present, so edited values override the template.
            foreach (var item in parameterArrayTemp)
            {
                if (parameterArrays.Find(a => a == item) == null)
                {
                    parameterArrays.Add(item);
                }
            }
            // The editor insert runs at once, before the tag and idea-list inserts; the three run
            // as separate statements, not as one batch.
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Insert(parameterArrays.ToArray()).ExecuteNonQuery(dbIndex);

            //插入tag表
            BTag.InsertTag(dbIndex, ideaID, ad_CampaignID, agencyID, ETagType.Add, ELocalMateriayType.SEMSeniorImgLink, createTime, "复制");
            //插入Idea表
            BSEMIdeaList.Insert(dbIndex, ideaID, agencyID, ad_CampaignID, destinationUrl, displayUrl, 10012);
        }

        /// <summary>
        /// 插入数据至编辑器 命令
        /// </summary>
        /// <param name="adgroupID"></param>
        /// <param name="commands"></param>
        /// <param name="parameterArray"></param>
        /// <param name="dataReaderItem"></param>
        /// <param name="iD"></param>
        /// <param name="adCampaignID"></param>
        /// <param name="destinationUrl"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildInsertCommands(long adgroupID, List<Command> commands, ParameterArray parameterArray, DataReaderItem dataReaderItem, string iD, string adCampaignID, string destinationUrl)
        {
            // Here the idea ID is allocated from the ad group ID rather than from a database
            // index.
            var ideaID = AddMaterialID.GetAddID(adgroupID, ELocalMateriayType.Idea);
            // The template values are copied from the source row, and the last two arguments are
            // passed as null.
            Parameter[] parameterArrayTemp = ImageLinkQueries.BuildImgLinkValues(dataReaderItem, ideaID, null, null);
            var parameterArrays = parameterArray.ToArray().ToList();
            // The merge works as in InsertParameters: the caller's parameters win and template
            // values fill the gaps.
            foreach (var item in parameterArrayTemp)
            {
                if (parameterArrays.Find(a => a == item) == null)
                {
                    parameterArrays.Add(item);
                }
            }
            // Nothing is executed here. Three commands are appended in order (editor insert, tag
            // insert, idea-list insert), and the caller runs them.
            commands.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Insert(parameterArrays.ToArray()));
            commands.Add(ImageLinkQueries.InsertTagFromReader(ideaID, dataReaderItem, ETagType.Add, destinationUrl));
            commands.Add(BSEMIdeaList.InsertCommand(ideaID, dataReaderItem, iD));
        }

        /// <summary>
        /// 添加UTM命令
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When data linking is not open for this account, no row is touched, yet every ID
                // is reported as edited.
                if (!Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID))
                {
                    return aIDs.Count;
                }
                // IDs are split into chunks of AppConfig.TaskCount, and each chunk takes one
                // reader query.
                var IDsLst = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int editcount = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var idStr in IDsLst)
                {
                    // Cancellation is checked per chunk and per row. On cancel, the count so far
                    // is returned, and commands gathered for the current batch but not yet flushed
                    // are not executed.
                    if (aProgress != null && aProgress.IsCancel)
                        return editcount;

                    var sqlWhere = SelectLinkEditorsByIdea(idStr);
                    DataReader reader = sqlWhere.ExecuteDataReader(dbIndex);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem dri in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return editcount;

                        var destinationUrl = "";

                        // A row with an empty target URL keeps destinationUrl as "", so its update
                        // writes an empty target URL.
                        if (dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl].ToString().Length > 0)
                        {
                            // The default parameter text is formatted with the account ID and
                            // passed to AddUrlParam together with the requested position.
                            var defaultxl = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            //添加URL参数
                            destinationUrl = BTag.AddUrlParam(urlParam.Position, (string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl], defaultxl);
                        }

                        // EditorTag 0 is replaced with the Edit tag so a row not yet touched
                        // becomes marked edited; any nonzero tag, such as Add, is kept as it is.
                        var editTag = (int)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag];
                        if(editTag ==0){
                            editTag = (int)ETagType.Edit;
                        }

                        
                        // The update sets only Targeturl and EditorTag.
                        var command = Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Update(new Parameter[]{
                            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl == destinationUrl,
                            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag == editTag
                        });
                        command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId == (string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId];
                        var uID = (long)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId];
                        var localStatus = (string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus];
                        // IdeaXLPara receives the update, the row, its tag, its local status and
                        // the tag-insert factory, and appends to commands.
                        HuiChuan.Common.BCommandHelper.IdeaXLPara(commands, command, uID, dri, (ETagType)editTag, localStatus, ImageLinkQueries.InsertTagFromReader);

                        // The count includes every row that got an update command, including rows
                        // whose target URL was empty.
                        editcount++;
                        // The batch is flushed as soon as it exceeds AppConfig.LargeTaskCount and
                        // then cleared, so the next rows start a new batch.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {

                            HuiChuan.Common.BCommandHelper.ExCommand(dbIndex, commands, aProgress, ExecutionTag,commands.Count/2);
                            commands.Clear();

                        }

                    }

                    // After each chunk the remaining commands are flushed, even when the list is
                    // empty.
                    HuiChuan.Common.BCommandHelper.ExCommand(dbIndex, commands, aProgress, ExecutionTag,commands.Count/2);
                }


                return editcount;
            }

            catch (Exception ex)
            {
                // On any exception 0 is returned, although batches from earlier chunks may already
                // have been executed.
                AppLogger.Logger.Error(MethodInfo.GetCurrentMethod(), ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除 UTM参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // As in AddPara, an account without data linking gets every ID reported as done
                // and no row changes.
                if (!Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID))
                {
                    return aIDs.Count;
                }
                var IDsLst = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int editcount = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var idStr in IDsLst)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return editcount;

                    var sqlWhere = SelectLinkEditorsByIdea(idStr);
                    DataReader reader = sqlWhere.ExecuteDataReader(dbIndex);
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem dri in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return editcount;

                        // GetDelNewUrl gives the target URL with the parameters removed; an
                        // unchanged result means there was nothing to remove.
                        var destinationUrl = DefaultValueConfig.GetDelNewUrl((string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl]);
                        if (destinationUrl.Equals((string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl]))
                        {
                            // A row that needs no change still counts as done, but no command is
                            // built for it. The counter is only touched on this thread, so
                            // Interlocked has the same effect as ++ here.
                            Interlocked.Increment(ref editcount);
                            continue;
                        }

                        // The 0-to-Edit tag rule matches AddPara.
                        var editTag = (int)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag];
                        if(editTag ==0){
                            editTag = (int)ETagType.Edit;
                        }

                        // Only the target URL and the editor tag are updated.
                        var command = Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Update(new Parameter[]{
                            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl == destinationUrl,
                            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag == editTag});
                        command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId == (string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId];
                        var uID = (long)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId];
                        var localStatus = (string)dri[Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus];
                        HuiChuan.Common.BCommandHelper.IdeaXLPara(commands, command, uID, dri, (ETagType)editTag, localStatus, ImageLinkQueries.InsertTagFromReader);
                        // Unlike rows with no change, these rows are counted after their commands
                        // are queued.
                        Interlocked.Increment(ref editcount);

                        // The batching rule matches AddPara: flush when the list exceeds
                        // LargeTaskCount, then clear it.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {

                            HuiChuan.Common.BCommandHelper.ExCommand(dbIndex, commands, aProgress, ExecutionTag,commands.Count/2);
                            commands.Clear();
                        }
                    }
                    // The remainder of each chunk is flushed before the next chunk is read.
                    HuiChuan.Common.BCommandHelper.ExCommand(dbIndex, commands, aProgress, ExecutionTag,commands.Count/2);
                }
                return editcount;
            }
            catch (Exception ex)
            {
                // Any failure returns 0 even if some chunks were already written.
                AppLogger.Logger.Error(MethodInfo.GetCurrentMethod(), ex);
                return 0;
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestoreSeniorImgLink(long acc, List<long> list, Progress aProgress = null)
        {
            // One counter is shared by ref with every parallel restore call; the lambda captures
            // it, so every call updates the same variable.
            int _SuccessCount = 0;
            try
            {
                // Cancellation is checked only once here, before any work; after that it is left
                // to RestoreTags through aProgress.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // The database index is resolved once and shared by all chunks.
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Each chunk is restored as the other senior creatives restore (SEMSeniorRestore.RestoreTags on the
                // editor table; the Exist flag and per-database ExecSql this restore set stand on another version's API).
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), item =>
                {
                    // Chunks run in parallel in no fixed order; Parallel.ForEach returns only
                    // after every chunk has finished.
                    SEMSeniorRestore.RestoreTags(_Index, Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor, ELocalMateriayType.SEMSeniorImgLink, item, aProgress, ref _SuccessCount);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Unlike AddPara and DeletePara, a failure returns the count reached so far
                // instead of 0; a failure inside a chunk surfaces here wrapped by
                // Parallel.ForEach.
                AppLogger.Logger.Error("BSEMGlobalComponent.Restore", ex);
                return _SuccessCount;
            }
        }

    }
}
