/*
 * Turns bulk text edits (edit, delete, replace, insert, URL) into column/value pairs on a
 * ParameterArray for one advanced hotspot row, and runs batched SQL updates that add or remove URL
 * parameters on the Targeturl column. Each Apply/Check method reads the row's current values from
 * a DataReaderItem, changes only the columns the edit model names, re-validates each changed
 * column and, if anything changed, appends a re-serialized LocalStatus JSON to the same
 * ParameterArray. The insert helpers merge generated key parameters into a caller's parameter set
 * and either run the editor-row, tag and idea-list inserts at once or queue them as commands.
 * AddPara and DeletePara read rows in batches, build one update per row and flush the queued
 * commands to the account's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Diagnostics;
using HotspotSync;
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
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorHotspot
    {
        /// <summary>
        /// 检查是否符合对应的修改规则
        /// </summary>
        /// <param name="aMeterialID"></param>
        /// <param name="aLocalStatusString"></param>
        /// <param name="item"></param>
        /// <param name="commonModel"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static bool ApplyWordEdit(long aMeterialID, string aLocalStatusString, DataReaderItem item, WordCommonEditModel commonModel, ref ParameterArray para)
        {
            // Set only when at least one column is written to para; it decides whether LocalStatus
            // is appended and is the return value.
            bool modified = false;
            try
            {
                // The status list is deserialized once per row and threaded through every column,
                // so each call to GetLocalStatusModel gets the result of the previous one.
                var localStatusValues = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusString);
                foreach (var i in commonModel.Columns)
                {
                    var column = i.Column;
                    var colName = column.Name;
                    var colNameLower = colName.ToLower();
                    // Label columns go through the Http variant of the helper and take the value
                    // it returns; all other columns take CommonString itself as their new value.
                    if (colNameLower == "pclabel" || colNameLower == "mobilelabel" ||
                        colNameLower == "pclabel" || colNameLower == "mobilelabel"
                        )
                    {
                        // With IsSkipNull set, a column that is null or empty in the source row is
                        // left untouched instead of being filled.
                        if (commonModel.IsSkipNull && string.IsNullOrEmpty((string)item[colName]))
                            continue;
                        var content = WordEditHelper.WordEditCommonHttp((string)item[colName], commonModel.CommonString);
                        var val = content.NewValue;
                        if (content.Result)
                        {
                            para.Add(column, val);
                            // The new value is validated for this column and the result is merged
                            // into the status list under the column's name, replacing or adding
                            // that column's entry as GetLocalStatusModel decides.
                            localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, val, aMeterialID), localStatusValues, colName);
                            modified = true;
                        }
                    }
                    else
                    {
                        if (commonModel.IsSkipNull && string.IsNullOrEmpty((string)item[colName]))
                            continue;

                        var content = WordEditHelper.WordEditCommon((string)item[colName], commonModel.CommonString);
                        if (!content.Result)
                            continue;

                        // Non-label columns are written with CommonString directly; content.Result
                        // only gates whether the edit applies.
                        para.Add(column, commonModel.CommonString);
                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, commonModel.CommonString, aMeterialID), localStatusValues, colName);
                        modified = true;
                    }
                }
                // When no column changed, para gets no LocalStatus entry, so the caller receives
                // the parameters exactly as they were passed in.
                if (!modified)
                    return modified;

                // LocalStatus is appended last, after all column values, so it reflects the
                // validation of every column changed in this call.
                var localStatusString = MyJson.SerializeObject(localStatusValues);
                para.Add(SEMSeniorHotspotEditor.LocalStatus, localStatusString);
                return modified;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as false; parameters added to para before
                // the failure remain in it.
                AppLogger.Logger.Error("BSEMSeniorHotspot.CheckEditCommon方法报错", e);
                return false;
            }
        }
        /// <summary>
        /// 检查是否符合对删除某些字符的修改规则
        /// </summary>
        /// <param name="aLocalStatusString"></param>
        /// <param name="item"></param>
        /// <param name="commonModel"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static bool ApplyWordDelete(string aLocalStatusString, DataReaderItem item, WordDeleteEditModel commonModel, ref ParameterArray para)
        {
            // Unlike the edit and insert rules, this method has no IsSkipNull option: empty
            // columns are always skipped.
            bool modified = false;
            try
            {
                var localStatusValues = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusString);
                foreach (var i in commonModel.Columns)
                {
                    var column = i.Column;
                    var colName = column.Name;
                    var colNameLower = colName.ToLower();

                    // Only columns that currently hold text are cleared; a null or empty column
                    // produces no parameter and does not count as a modification.
                    if (string.IsNullOrEmpty((string)item[colName]))
                        continue;

                    para.Add(column, string.Empty);
                    // The cleared value is validated with a null material ID, unlike the other
                    // rules, which pass aMeterialID.
                    localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, string.Empty, null), localStatusValues, colName);
                    modified = true;
                }
                if (!modified)
                    return modified;

                var localStatusString = MyJson.SerializeObject(localStatusValues);
                para.Add(SEMSeniorHotspotEditor.LocalStatus, localStatusString);
                return modified;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorHotspot.CheckEditDelete方法报错", e);
                return false;
            }
        }
        /// <summary>
        /// 检查是否符合替换某些字符的修改规则
        /// </summary>
        /// <param name="aMeterialID"></param>
        /// <param name="aLocalStatusString"></param>
        /// <param name="item"></param>
        /// <param name="commonModel"></param>
        /// <param name="regex"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static bool CheckEditReplace(long aMeterialID, string aLocalStatusString, DataReaderItem item, WordReplaceEditModel commonModel, Regex regex, ref ParameterArray para)
        {
            try
            {
                var localStatusValues = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusString);
                bool modified = false;

                // There is no IsSkipNull check here; whether an empty source value is changed
                // depends only on content.Result from the replace helper.
                for (var i = 0; i < commonModel.Columns.Count; i++)
                {
                    var column = commonModel.Columns[i].Column;
                    var colName = column.Name;
                    var colNameLower = colName.ToLower();
                    if (colNameLower == "pclabel" ||
                        colNameLower == "mobilelabel" ||
                        colNameLower == "pclabel" ||
                        colNameLower == "mobilelabel")
                    {
                        // Label columns use the Http replace helper with the same regex and
                        // replacement string; both branches write content.NewValue.
                        var content = WordEditHelper.WordEditReplaceHttp((string)item[colName], commonModel.ReplaceString, regex);
                        if (!content.Result)
                            continue;
                        para.Add(column, content.NewValue);
                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, content.NewValue, aMeterialID), localStatusValues, colName);
                        modified = true;
                    }
                    else
                    {
                        var content = WordEditHelper.WordEditReplace((string)item[colName], commonModel.ReplaceString, regex);
                        if (!content.Result)
                            continue;
                        para.Add(column, content.NewValue);
                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, content.NewValue, aMeterialID), localStatusValues, colName);
                        modified = true;
                    }
                }

                if (!modified)
                    return modified;

                var localStatusString = MyJson.SerializeObject(localStatusValues);
                para.Add(SEMSeniorHotspotEditor.LocalStatus, localStatusString);
                return modified;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorHotspot.CheckEditReplace方法报错", e);
                return false;
            }
        }
        /// <summary>
        /// 检查是否符合对插入一段文字的修改规则
        /// </summary>
        /// <param name="aMeterialID"></param>
        /// <param name="aLocalStatusString"></param>
        /// <param name="item"></param>
        /// <param name="commonModel"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static bool ApplyWordInsert(long aMeterialID, string aLocalStatusString, DataReaderItem item, WordInsertEditModel commonModel, ref ParameterArray para)
        {
            try
            {
                var localStatusValues = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusString);
                var modified = false;

                // Each named column is processed independently; a column whose helper reports no
                // change is skipped without stopping the loop.
                for (var i = 0; i < commonModel.Columns.Count; i++)
                {
                    var column = commonModel.Columns[i].Column;
                    var colName = column.Name;
                    var colNameLower = colName.ToLower();
                    if (colNameLower == "pclabel" ||
                        colNameLower == "mobilelabel" ||
                        colNameLower == "pclabel" ||
                        colNameLower == "mobilelabel")
                    {
                        if (commonModel.IsSkipNull && string.IsNullOrEmpty((string)item[colName]))
                            continue;

                        // Post is handed to the insert helper along with InsertString; the helper
                        // decides where the text goes and whether anything changed.
                        var content = WordEditHelper.WordEditInsertHttp((string)item[colName], commonModel.InsertString, commonModel.Post);
                        if (!content.Result)
                            continue;
                        para.Add(column, content.NewValue);
                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, content.NewValue, aMeterialID), localStatusValues, colName);
                        modified = true;
                    }
                    else
                    {
                        if (commonModel.IsSkipNull && string.IsNullOrEmpty((string)item[colName]))
                            continue;

                        var content = WordEditHelper.WordEditInsert((string)item[colName], commonModel.InsertString, commonModel.Post);
                        if (!content.Result)
                            continue;
                        para.Add(column, content.NewValue);

                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, content.NewValue, aMeterialID), localStatusValues, colName);
                        modified = true;
                    }
                }

                if (!modified)
                    return modified;

                var localStatusString = MyJson.SerializeObject(localStatusValues);
                para.Add(SEMSeniorHotspotEditor.LocalStatus, localStatusString);
                return modified;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorHotspot.CheckEditInsert方法报错", e);
                return false;
            }
        }
        /// <summary>
        /// 检查是否符合URL的修改规则
        /// </summary>
        /// <param name="aMeterialID"></param>
        /// <param name="aLocalStatusString"></param>
        /// <param name="item"></param>
        /// <param name="commonModel"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static bool ApplyUrlEdit(long aMeterialID, string aLocalStatusString, DataReaderItem item, URLEditModel commonModel, ref ParameterArray para)
        {
            bool modified = false;
            try
            {
                var localStatusValues = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusString);
                // Declared outside the loop but assigned only after at least one column has
                // changed.
                string localStatusString;


                foreach (var i in commonModel.Columns)
                {
                    var column = i.Column;
                    var colName = column.Name;
                    // The Targeturl column, compared case-insensitively, uses URLEdit; every other
                    // named column uses URLEditHttp.
                    if (colName.ToLower() == SEMSeniorHotspotEditor.Targeturl.Name.ToLower())
                    {
                        if (commonModel.IsSkipNull && string.IsNullOrEmpty((string)item[colName]))
                            continue;
                        var content = URLEditHelper.URLEdit((string)item[colName], commonModel);
                        // A value that comes back equal to the current one is treated as no
                        // change, so rewriting the same URL does not mark the row modified.
                        if (!content.Result || content.NewValue.Equals((string)item[colName]))
                            continue;

                        // Here modified is set before para is written; the outcome is the same as
                        // in the other rules, since nothing between the two can stop the loop.
                        modified = true;
                        para.Add(column, content.NewValue);
                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, content.NewValue, aMeterialID), localStatusValues, colName);
                    }
                    else
                    {
                        if (commonModel.IsSkipNull && string.IsNullOrEmpty((string)item[colName]))
                            continue;

                        var content = URLEditHelper.URLEditHttp((string)item[colName], commonModel);
                        if (!content.Result || content.NewValue.Equals((string)item[colName]))
                            continue;
                        modified = true;
                        para.Add(column, content.NewValue);
                        localStatusValues = ValidCommon.GetLocalStatusModel(SEMSeniorHotspotValid.ValidColumn(column, content.NewValue, aMeterialID), localStatusValues, colName);
                    }
                }
                if (!modified)
                    return modified;

                localStatusString = MyJson.SerializeObject(localStatusValues);
                para.Add(SEMSeniorHotspotEditor.LocalStatus, localStatusString);
                return modified;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorHotspot.CheckEditURL方法报错", e);
                return false;
            }
        }
        /// <summary>
        /// 查找参数值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static string GetParamValue(string filedName, ParameterArray para)
        {
            // The field name doubles as the default, so with no matching parameter the name itself
            // comes back unless it equals one of the two lookup messages below.
            var filedVal = filedName;
            // Takes the first parameter in para whose column FilterCache reports as the
            // local-status column, and uses its first value.
            var col = para.ToArray().Find(FilterCache.Instance.IsLocalStatusColumn);
            if (col != null)
            {
                filedVal = col.Values[0].ToString();
            }

            // A value equal to either lookup message (ids 125974 and 125986) is turned into an
            // empty string, so callers get empty text rather than that message.
            if (filedVal.Equals(StringResources.StringLookup.GetMessage(125974)) || filedVal.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                filedVal = string.Empty;
            }
            return filedVal;
        }

        /// <summary>
        /// 设置字段列
        /// </summary>
        /// <param name="aBlueColumns"></param>
        /// <returns></returns>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aBlueColumns)
        {
            // BaseColumns always come first and keep their order; extra columns are appended in
            // the order of aBlueColumns.
            var bkeys = new List<SqlColumn>();
            bkeys.AddRange(BaseColumns);
            foreach (var t in aBlueColumns)
            {
                var item = t;
                // Duplicates are detected by an exact, case-sensitive column name match; for
                // example BaseColumns [A, B] and aBlueColumns [B, C] give [A, B, C].
                if (bkeys.Find(i => i.Column.Name.Equals(item.Column.Name)) == null)
                {
                    bkeys.Add(item);
                }
            }

            // Distinct runs after the name check, so it removes only entries that SqlColumn
            // equality treats as identical.
            return bkeys.Distinct().ToList();
        }

        /// <summary>
        /// 检查是否符合对target Url的修改规则
        /// </summary>
        /// <param name="colName"></param>
        /// <param name="para"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        private static string GetColumnParamValue(string colName, ParameterArray para,
            Column aColumn)
        {
            // Falls back to the passed colName when para has no entry for aColumn.
            var url = colName;
            // Matching is by exact column name, and only the first value of the first matching
            // parameter is used.
            var paraUrl = para.ToArray().Find(pa => pa.Column.Name.Equals(aColumn.Name));
            if (paraUrl != null)
            {
                url = paraUrl.Values[0].ToString();
            }
            return url;
        }

        /// <summary>
        /// 插入编辑数据
        /// </summary>
        /// <param name="dbIndex">数据库信息</param>
        /// <param name="mParameterArray">插入对象</param>
        /// <param name="mAccID">账户ID</param>
        /// <param name="mAccCode">账户级别信息</param>
        /// <param name="mCamCode">计划级别信息</param>
        /// <param name="mMaterialCreatetime">创建时间</param>
        /// <param name="mAdGroupId">单元ID</param>
        /// <param name="mCamID">计划ID</param>
        private static void InsertEditorRows(DBIndex dbIndex, ParameterArray mParameterArray, long mAccID, string mAccCode, string mCamCode, string mMaterialCreatetime, long mAdGroupId, long mCamID)
        {
            // A fresh material ID is generated for the database's ID and used for the editor row,
            // the tag and the idea-list entry alike.
            var mMaterialID = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Idea);
            var key = HotspotDataAccess.BuildParametersForIdea(dbIndex, mAccID, mMaterialID);
            // The caller's parameters are copied into a new list first, so for a column present in
            // both sets the caller's value wins and the generated key value is dropped.
            var col = mParameterArray.ToArray().ToList();

            foreach (var i in key)
            {
                var item = i;
                if (col.Find(pa => pa.Column.Name.Equals(item.Column.Name)) == null)
                {
                    col.Add(item);
                }
            }

            // The editor row is written before the tag and idea-list rows, and all three run
            // immediately against dbIndex rather than being queued.
            Data.V3.HuiChuan.SEMSeniorHotspotEditor.Insert(col.ToArray()).ExecuteNonQuery(dbIndex);
            BTag.InsertTag(dbIndex, mMaterialID, mAdGroupId, mCamID, ETagType.Add, ELocalMateriayType.SEMSeniorHotspot, mMaterialCreatetime, StringResources.StringLookup.GetMessage(25322));
            BSEMIdeaList.Insert(dbIndex, mMaterialID, mCamID, mAdGroupId, mAccCode, mCamCode, 10137);
        }

        /// <summary>
        /// 生成插入命令
        /// </summary>
        /// <param name="mAccID">账户ID</param>
        /// <param name="mCommandList">批处理命令</param>
        /// <param name="mParameterArray">插入列</param>
        /// <param name="item">源DataReaderItem</param>
        /// <param name="mAccCode">账户级别信息</param>
        /// <param name="mCamCode">计划级别信息</param>
        /// <param name="mMaterialUpdateTime">更新时间</param>
        private static void BuildInsertCommands(long mAccID, List<Command> mCommandList, ParameterArray mParameterArray, DataReaderItem item,
           string mAccCode, string mCamCode, string mMaterialUpdateTime)
        {
            // Here the new material ID is generated from mAccID, whereas InsertEditorRows uses
            // dbIndex.ID.
            var mMaterialID = AddMaterialID.GetAddID(mAccID, ELocalMateriayType.Idea);
            // Key parameters come from the source row, so the new row copies its identity columns
            // from item except where mParameterArray already sets them.
            var key = HotspotDataAccess.BuildHotspotParameters(item, mMaterialID, null, null);
            var col = mParameterArray.ToArray().ToList();
            foreach (var i in key)
            {
                var item1 = i;
                if (col.Find(pa => pa.Column.Name.Equals(item1.Column.Name)) == null)
                {
                    col.Add(item1);
                }
            }
            // Nothing is executed here: the editor insert, the tag insert and the idea-list insert
            // are appended in that order, and the caller must run mCommandList.
            mCommandList.Add(Data.V3.HuiChuan.SEMSeniorHotspotEditor.Insert(col.ToArray()));
            mCommandList.Add(HotspotDataAccess.InsertTagForIdea(mMaterialID, item, ETagType.Add, mMaterialUpdateTime));
            mCommandList.Add(BSEMIdeaList.InsertCommand(mMaterialID, item, mAccCode));
        }

        #region 批量增加URL参数


        /// <summary>
        /// 通过SQL语句批量增加URL参数
        /// </summary>
        /// <param name="aAccID">账户ID</param>
        /// <param name="aIDs">修改配置</param>
        /// <param name="urlParam">URL设置</param>
        /// <param name="aProgress">进度回调方法</param>
        /// <returns>成功数量</returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {

                // When IsOpenDataLink returns false for this account on BelnoDex, the method
                // returns the full count of aIDs without reading or writing any row.
                if (!Per.IsOpenDataLink(EPlatform.BelnoDex, aAccID))
                {
                    return aIDs.Count;
                }

                // IDs are split into batches of AppConfig.TaskCount, and each batch is read with a
                // single select.
                var taskIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                var count = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var ids in taskIDs)
                {
                    // Cancellation is checked before each batch and before each row, and returns
                    // the number of rows counted so far; commands still queued for the current
                    // batch are not run.
                    if (aProgress != null && aProgress.IsCancel) return count;
                    var dr = BuildHotspotSelectCommand(ids).ExecuteDataReader(dbIndex);
                    var commandList = new List<Command>();
                    foreach (var item in dr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return count;
                        // An empty Targeturl stays empty; only a non-empty URL gets the parameter
                        // added.
                        var localTargetUrl = "";

                        if (item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.Targeturl].ToString().Length > 0)
                        {
                            // The default parameter text is built by formatting DefaultXLPara with
                            // the account ID and is passed to BTag.AddUrlParam together with
                            // urlParam.Position.
                            var defaultTgUrl = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            localTargetUrl = BTag.AddUrlParam(urlParam.Position, (string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.Targeturl], defaultTgUrl);
                        }

                        // An EditorTag of 0 is replaced by 2; the resulting value is written back
                        // and also passed on as the ETagType.
                        var tag = (int)item[SEMSeniorHotspotEditor.EditorTag];
                        if (tag == 0)
                        {
                            tag = 2;
                        }
                        var cmd = Data.V3.HuiChuan.SEMSeniorHotspotEditor.Update(
                        Data.V3.HuiChuan.SEMSeniorHotspotEditor.Targeturl == localTargetUrl,
                        SEMSeniorHotspotEditor.EditorTag == tag);


                        cmd.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == (string)item[SEMSeniorHotspotEditor.IdeaId];
                        var materialID = (long)item[SEMSeniorHotspotEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorHotspotEditor.LocalStatus];
                        // IdeaXLPara receives the update command along with the row's ID, tag and
                        // local status, plus InsertTagForIdea as the callback for building the tag
                        // command, and adds the results to commandList.
                        BCommandHelper.IdeaXLPara(commandList, cmd, materialID, item, (ETagType)tag, localStatus, HotspotDataAccess.InsertTagForIdea);
                        Interlocked.Increment(ref count);

                        // Once the queue grows past LargeTaskCount it is executed and cleared
                        // mid-batch, which limits how many commands are held at once.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commandList, aProgress, CommandTag, commandList.Count / 2);
                            commandList.Clear();
                        }
                    }
                    // Whatever is left for the batch is flushed after its last row, so each
                    // batch's commands are run before the next select.
                    BCommandHelper.ExCommand(dbIndex, commandList, aProgress, CommandTag, commandList.Count / 2);
                }
                return count;
            }
            catch (Exception e)
            {
                // An exception returns 0 even though batches flushed earlier have already been
                // executed.
                AppLogger.Logger.Error("BSEMSeniorHotspot.AddPara方法报错", e);
                return 0;
            }
        }

        #endregion

        #region 批量删除URL参数

        /// <summary>
        /// 通过SQL语句批量删除URL参数
        /// </summary>
        /// <param name="aAccID">账户ID</param>
        /// <param name="aIDs">修改配置</param>
        /// <param name="aProgress">进度回调方法</param>
        /// <returns>成功数量</returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // With IsOpenDataLink false, as in AddPara, every ID is reported as done without
                // any database access.
                if (!Per.IsOpenDataLink(EPlatform.BelnoDex, aAccID))
                {
                    return aIDs.Count;
                }
                var taskIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                var count = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var ids in taskIDs)
                {
                    if (aProgress != null && aProgress.IsCancel) return count;
                    var dr = BuildHotspotSelectCommand(ids).ExecuteDataReader(dbIndex);
                    var commandList = new List<Command>();
                    foreach (var item in dr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return count;
                        // GetDelNewUrl produces the URL with the parameter removed; comparing it
                        // to the stored URL tells whether there was anything to remove.
                        var localTargetUrl = DefaultValueConfig.GetDelNewUrl((string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.Targeturl]);
                        // A row whose URL would not change is counted as a success but gets no
                        // update and no tag command.
                        if (localTargetUrl.Equals((string)item[Data.V3.HuiChuan.SEMSeniorHotspotEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref count);
                            continue;
                        }

                        // The same 0-to-2 tag substitution as in AddPara is applied before the
                        // update is built.
                        var tag = (int)item[SEMSeniorHotspotEditor.EditorTag];
                        if (tag == 0)
                        {
                            tag = 2;
                        }
                        var cmd = Data.V3.HuiChuan.SEMSeniorHotspotEditor.Update(
                        Data.V3.HuiChuan.SEMSeniorHotspotEditor.Targeturl == localTargetUrl,
                        SEMSeniorHotspotEditor.EditorTag == tag);
                        cmd.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == (string)item[SEMSeniorHotspotEditor.IdeaId];
                        var materialID = (long)item[SEMSeniorHotspotEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorHotspotEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commandList, cmd, materialID, item, (ETagType)tag, localStatus, HotspotDataAccess.InsertTagForIdea);
                        Interlocked.Increment(ref count);

                        // Commands are flushed in chunks once the queue exceeds LargeTaskCount,
                        // then the remainder is flushed after each batch.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commandList, aProgress, CommandTag, commandList.Count / 2);
                            commandList.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(dbIndex, commandList, aProgress, CommandTag, commandList.Count / 2);
                }
                return count;
            }
            catch (Exception e)
            {
                // Errors are logged and reported as 0 processed rows, even if earlier chunks were
                // already executed.
                AppLogger.Logger.Error("BSEMSeniorHotspot.AddPara方法报错", e);
                return 0;
            }
        }

        #endregion

    }
}
