/*
 * Applies bulk edits to creative (idea) rows and writes them to the database. Each Apply* method
 * reads current cell values from a DataReaderItem, runs a WordEditHelper or URLEditHelper
 * transform on each selected column, and appends every changed value to the caller's
 * ParameterArray. It adds the re-serialized LocalStatus only when at least one column changed. The
 * insert helpers merge the caller's parameters with generated ones under a new material ID, then
 * either run or queue the row insert, the tag and the idea-list entry. AddPara and DeletePara page
 * through IDs, rewrite Targeturl, queue update commands through BCommandHelper and flush them in
 * batches.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.HuiChuan.Valid;
using System;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using System.Linq;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    ///
    /// 创意 更新物料
    /// </summary>
    public partial class BSEMSenitorLabeltext
    {
        #region 词包

        #region 文本编辑


        /// <summary>
        /// 文字编辑
        /// </summary>
        static bool ApplyWordCommonEdit(long aID, string aLocalStatus, DataReaderItem aReader, WordCommonEditModel aModel, ref ParameterArray aParameterArray)
        {
            var mRet = true;
            try
            {
                string mLocalStatus = null;

                // aLocalStatus is the row's LocalStatus JSON. Each successful column replaces its
                // own entry through GetLocalStatusModel, and the list is written back once, after
                // the loop.
                var mLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);



                var mIsChanged = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var sqlColumn = aModel.Columns[i];
                    var column = sqlColumn.Column;
                    var name = column.Name;

                    // Description, headline1, headline2 and Targeturl, compared case-insensitively
                    // through ToLower, go through the Http variant of the helper. Every other
                    // selected column uses the plain variant.
                    if (name.ToLower() == "description" ||
                        name.ToLower() == "headline1" ||
                        name.ToLower() == "headline2" ||
                        name.ToLower() == HuiChuan.SEMSenitorLabeltextEditor.Targeturl.Name.ToLower())
                    {
                        // With IsSkipNull set, null or empty cells are left untouched. Without it,
                        // empty values are still handed to the helper and may be filled.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name]))
                        {
                            continue;
                        }

                        var mReplaceResult = WordEditHelper.WordEditCommonHttp((string)aReader[name], aModel.CommonString);
                        var mNewValue = mReplaceResult.NewValue;
                        if (mReplaceResult.Result)
                        {
                            aParameterArray.Add(column, mNewValue, false);

                            mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mNewValue, aID), mLocalStatusModels, name);
                            // mRet is never changed from true, so this line sets mIsChanged once
                            // any column's edit succeeds.
                            mIsChanged = mIsChanged || mRet;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name]))
                        {
                            continue;
                        }

                        var mReplaceResult = WordEditHelper.WordEditCommon((string)aReader[name], aModel.CommonString);
                        if (mReplaceResult.Result)
                        {
                            // This branch stores and validates aModel.CommonString itself, not the
                            // helper's NewValue as the branch above does, so the column is set to
                            // the whole common string whenever the helper reports Result.
                            aParameterArray.Add(column, aModel.CommonString, false);

                            mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, aModel.CommonString, aID), mLocalStatusModels, name);
                            mIsChanged = mIsChanged || mRet;
                        }
                    }
                }

                // When no column changed, the method returns false without adding LocalStatus, so
                // aParameterArray is left exactly as the caller passed it.
                if (mIsChanged == false)
                {
                    return mIsChanged;
                }

                mLocalStatus = MyJson.SerializeObject(mLocalStatusModels);
                aParameterArray.Add(HuiChuan.SEMSenitorLabeltextEditor.LocalStatus, mLocalStatus, false);

                return mIsChanged;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false. Parameters already added for
                // earlier columns stay in aParameterArray.
                AppLogger.Logger.Error("替换常规编辑", ex);
                return false;
            }
        }

        #region 删词


        /// <summary>
        /// 文字编辑
        /// </summary>
        static bool ApplyWordDelete(string aLocalStatus, DataReaderItem aReader, WordDeleteEditModel aModel, ref ParameterArray aParameterArray)
        {
            var mRet = true;
            try
            {
                string mLocalStatus = null;

                var mLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                var mIsChanged = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var sqlColumn = aModel.Columns[i];
                    var column = sqlColumn.Column;
                    var name = column.Name;

                    // Empty cells are always skipped here, with no IsSkipNull check. Every
                    // non-empty selected column is cleared to an empty string.
                    if (string.IsNullOrEmpty((string)aReader[name]))
                    {
                        continue;
                    }
                    var mNewValue = "";
                    aParameterArray.Add(column, mNewValue, false);
                    // This ValidColumn call takes no row ID, unlike the calls in the other edit
                    // methods.
                    mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mNewValue), mLocalStatusModels, name);

                    mIsChanged = mIsChanged || mRet;
                }

                if (mIsChanged == false)
                {
                    return mIsChanged;
                }

                mLocalStatus = MyJson.SerializeObject(mLocalStatusModels);
                aParameterArray.Add(HuiChuan.SEMSenitorLabeltextEditor.LocalStatus, mLocalStatus, false);

                return mIsChanged;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删词", ex);
                return false;
            }
        }

        #endregion

        #region 替换词


        /// <summary>
        /// 替换
        /// </summary>
        static bool ApplyWordReplace(long aID, string aLocalStatus, DataReaderItem aReader, WordReplaceEditModel aModel, Regex aReg, ref ParameterArray aParameterArray)
        {
            var mRet = true;
            try
            {
                string mLocalStatus = null;

                var mLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                var mIsChanged = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var sqlColumn = aModel.Columns[i];
                    var column = sqlColumn.Column;
                    var name = column.Name;

                    if (name.ToLower() == "description" ||
                        name.ToLower() == "headline1" ||
                        name.ToLower() == "headline2" ||
                        name.ToLower() == HuiChuan.SEMSenitorLabeltextEditor.Targeturl.Name.ToLower())
                    {
                        // There is no IsSkipNull check, so every selected column, empty or not, is
                        // handed to the replace helper along with aReg. Only a true Result writes
                        // a value.
                        var mReplaceResult = WordEditHelper.WordEditReplaceHttp((string)aReader[name], aModel.ReplaceString, aReg);
                        if (mReplaceResult.Result == false)
                        {
                            continue;
                        }

                        aParameterArray.Add(column, mReplaceResult.NewValue, false);
                        mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mReplaceResult.NewValue, aID), mLocalStatusModels, name);
                    }
                    else
                    {
                        var mReplaceResult = WordEditHelper.WordEditReplace((string)aReader[name], aModel.ReplaceString, aReg);
                        if (mReplaceResult.Result == false)
                        {
                            continue;
                        }

                        aParameterArray.Add(column, mReplaceResult.NewValue, false);
                        mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mReplaceResult.NewValue, aID), mLocalStatusModels, name);
                    }

                    // This line is reached only after a column was written, because failed
                    // replacements continue earlier in the loop.
                    mIsChanged = mIsChanged || mRet;
                }

                if (mIsChanged == false)
                {
                    return mIsChanged;
                }

                mLocalStatus = MyJson.SerializeObject(mLocalStatusModels);
                aParameterArray.Add(HuiChuan.SEMSenitorLabeltextEditor.LocalStatus, mLocalStatus, false);

                return mIsChanged;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("替换替换词", ex);
                return false;
            }
        }

        #endregion

        #region 插入词


        /// <summary>
        /// 插入
        /// </summary>
        static bool ApplyWordInsert(long aID, string aLocalStatus, DataReaderItem aReader, WordInsertEditModel aModel, ref ParameterArray aParameterArray)
        {
            try
            {
                string mLocalStatus = null;

                var mLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                var mIsChanged = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var sqlColumn = aModel.Columns[i];
                    var column = sqlColumn.Column;
                    var name = column.Name;

                    if (name.ToLower() == "description" ||
                        name.ToLower() == "headline1" ||
                        name.ToLower() == "headline2" ||
                        name.ToLower() == HuiChuan.SEMSenitorLabeltextEditor.Targeturl.Name.ToLower())
                    {
                        // The IsSkipNull check reads the same cell as the name-based lookup below,
                        // since name is column.Name.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[column.Name]))
                        {
                            continue;
                        }

                        // InsertString and the Post flag are passed straight to the helper, which
                        // decides where the text goes.
                        var mReplaceResult = WordEditHelper.WordEditInsertHttp((string)aReader[name], aModel.InsertString, aModel.Post);
                        if (mReplaceResult.Result)
                        {
                            aParameterArray.Add(column, mReplaceResult.NewValue, false);

                            mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mReplaceResult.NewValue, aID), mLocalStatusModels, name);
                            // Unlike the other edit methods, this one sets the flag directly to
                            // true.
                            mIsChanged = true;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[column.Name]))
                        {
                            continue;
                        }

                        var mReplaceResult = WordEditHelper.WordEditInsert((string)aReader[name], aModel.InsertString, aModel.Post);

                        if (mReplaceResult.Result)
                        {
                            aParameterArray.Add(column, mReplaceResult.NewValue, false);

                            mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mReplaceResult.NewValue, aID), mLocalStatusModels, name);
                            mIsChanged = true;
                        }
                    }


                }

                if (mIsChanged == false)
                {
                    return mIsChanged;
                }

                mLocalStatus = MyJson.SerializeObject(mLocalStatusModels);
                aParameterArray.Add(HuiChuan.SEMSenitorLabeltextEditor.LocalStatus, mLocalStatus, false);

                return mIsChanged;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("替换插入词", ex);
                return false;
            }
        }
        #endregion

        #endregion

        #region URL编辑


        /// <summary>
        /// URL编辑
        /// </summary>
        static bool ApplyUrlEdit(long aID, string aLocalStatus, DataReaderItem aReader, URLEditModel aModel, ref ParameterArray aParameterArray)
        {
            var mRet = true;
            try
            {
                var mIsChanged = false;
                var mLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                string mLocalStatus = null;

                foreach (var sqlColumn in aModel.Columns)
                {
                    var column = sqlColumn.Column;
                    var name = column.Name;

                    // Targeturl goes through URLEdit, and every other selected column goes through
                    // URLEditHttp.
                    if (name.ToLower() == HuiChuan.SEMSenitorLabeltextEditor.Targeturl.Name.ToLower())
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name]))
                        {
                            continue;
                        }

                        var mReplaceResult = URLEditHelper.URLEdit((string)aReader[name], aModel);

                        // A successful edit that returns the original string counts as no change,
                        // so nothing is written for that column. For example, a URL that already
                        // carries the requested parameters yields the same string and is skipped.
                        // If NewValue were null, Equals would throw and the catch would return
                        // false.
                        if (!mReplaceResult.Result || mReplaceResult.NewValue.Equals((string)aReader[name]))
                        {
                            continue;
                        }

                        mIsChanged = true;
                        aParameterArray.Add(column, mReplaceResult.NewValue, false);
                        mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mReplaceResult.NewValue, aID), mLocalStatusModels, name);
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[name]))
                        {
                            continue;
                        }

                        var mReplaceResult = URLEditHelper.URLEditHttp((string)aReader[name], aModel);

                        if (!mReplaceResult.Result || mReplaceResult.NewValue.Equals((string)aReader[name]))
                        {
                            continue;
                        }

                        mIsChanged = true;
                        aParameterArray.Add(column, mReplaceResult.NewValue, false);
                        mLocalStatusModels = Valid.ValidCommon.GetLocalStatusModel(Valid.SEMSenitorLabeltextValid.ValidColumn(column, mReplaceResult.NewValue, aID), mLocalStatusModels, name);
                    }

                }


                if (mIsChanged == false)
                {
                    return mIsChanged;
                }

                mLocalStatus = MyJson.SerializeObject(mLocalStatusModels);
                aParameterArray.Add(HuiChuan.SEMSenitorLabeltextEditor.LocalStatus, mLocalStatus, false);

                return mIsChanged;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("URL编辑", ex);
                return false;
            }
        }
        #endregion

        #endregion

        #region 批量

        /// <summary>
        /// 批量
        /// </summary>
        static string FindParameterValue(string aBatchValue, ParameterArray aParameterArray)
        {
            // A pending MobileDestinationUrl parameter overrides aBatchValue, using its first
            // value. With no such parameter and a null aBatchValue, the Equals call below throws.
            var mAutoBatchValue = aBatchValue;
            var mParameter = aParameterArray.ToArray().Find(item => item.Name == "MobileDestinationUrl");
            if (mParameter != null)
            {
                mAutoBatchValue = mParameter.Values[0].ToString();
            }

            // The automatic markers become an empty string. For example, aBatchValue "Auto" with
            // no pending parameter returns "", and a pending value "自动" also returns "".
            if (mAutoBatchValue.Equals("自动") || mAutoBatchValue.Equals("Auto"))
            {
                mAutoBatchValue = string.Empty;
            }

            return mAutoBatchValue;
        }

        /// <summary>
        /// 合并列，去掉重名
        /// </summary>
        static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> aColumns)
        {
            var mColumns = new List<SqlColumn>();
            // The DefaultColumns entries are placed first, so when a name clashes, the default
            // column wins over the caller's column.
            mColumns.AddRange(DefaultColumns);

            foreach (var item in aColumns)
            {
                // The name check runs against the growing list, so a repeated name within aColumns
                // is also kept only once, at its first occurrence.
                if (mColumns.Find(value => value.Column.Name == item.Column.Name) == null)
                {
                    mColumns.Add(item);
                }
            }

            // Distinct compares SqlColumn instances by their own equality, not by the name
            // comparison above.
            return mColumns.Distinct().ToList();
        }

        /// <summary>
        /// 取指定列的参数值
        /// </summary>
        static string FindParameterValueForColumn(string aValue, ParameterArray aParameterArray, Column aColumn)
        {
            var mValue = aValue;
            // This behaves like FindParameterValue but matches aColumn's name and has no Auto
            // mapping. Without a pending parameter, aValue is returned unchanged.
            var mParameter = aParameterArray.ToArray().Find(item => item.Name == aColumn.Name);
            if (mParameter != null)
            {
                mValue = mParameter.Values[0].ToString();
            }

            return mValue;
        }

        #endregion

        #region 新增



        /// <summary>
        /// Inserts a copy of an existing idea right away. The copy gets a new material ID, and the
        /// method then adds its Add tag and its idea-list row, in that order, each executed at once
        /// against aDbIndex.
        /// </summary>
        static void InsertParametersAndTag(DBIndex aDbIndex, ParameterArray aParameterArray, long aIdeaID, string aIdeaSns, string aFullUrl, string aTagUrl, long aAccID, long aAdGroupID)
        {
            // The new ID is allocated from the database index ID. BuildInsertCommands below
            // allocates it from the account ID instead.
            var mGenID = AddMaterialID.GetAddID(aDbIndex.ID, ELocalMateriayType.Idea);
            var mOtherParas = IdeaQueryBuilder.BuildIdeaParametersById(aDbIndex, aIdeaID, mGenID);

            var mList = aParameterArray.ToArray().ToList();
            // Only generated parameters whose column name is not already in the caller's array are
            // appended, so the caller's edited values take precedence over the copied ones.
            foreach (var item in mOtherParas)
            {
                if (mList.Find(value => value.Column.Name == item.Column.Name) == null)
                {
                    mList.Add(item);
                }
            }

            HuiChuan.SEMSenitorLabeltextEditor.Insert(mList.ToArray()).ExecuteNonQuery(aDbIndex);

            // The tag refers to mGenID, the new row, not the source aIdeaID.
            BTag.InsertTag(aDbIndex, mGenID, aAccID, aAdGroupID, ETagType.Add, ELocalMateriayType.SEMSeniorLabeltext, aTagUrl);

            //插入到创意物料表

            BSEMIdeaList.Insert(aDbIndex, mGenID, aAdGroupID, aAccID, aIdeaSns, aFullUrl, 34);

        }

        /// <summary>
        /// 增加数据
        /// </summary>
        static void BuildInsertCommands(long aAccID, List<Data.V3.Command> aCommands, ParameterArray aParameterArray, DataReaderItem aReader, string aIdeaSns, string aIDName, string aFullUrl)
        {
            var mGenID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
            // The remaining column values come from the reader's current row and are keyed to the
            // new ID.
            var mOtherParas = IdeaQueryBuilder.BuildIdeaParameters(aReader, mGenID, null, null);

            var mList = aParameterArray.ToArray().ToList();
            foreach (var item in mOtherParas)
            {
                if (mList.Find(value => value.Column.Name == item.Column.Name) == null)
                {
                    mList.Add(item);
                }
            }
            // Nothing is executed here. The insert, tag and idea-list commands are appended to
            // aCommands in that order, and the caller runs them.
            aCommands.Add(HuiChuan.SEMSenitorLabeltextEditor.Insert(mList.ToArray()));

            //加标签
            aCommands.Add(IdeaQueryBuilder.InsertTagForPlan(mGenID, aReader, ETagType.Add, aFullUrl));

            //插入到创意物料表
            aCommands.Add(BSEMIdeaList.InsertCommand(mGenID, aReader, aIdeaSns));
        }
        #endregion

        #region 增加参数

        /// <summary>
        /// 增加参数
        /// </summary>
        /// <returns>成功数量</returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // Without an open data link for the account, no rows are read and every ID is
                // reported as a success.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Huichuan, aAccID)) return aIDs.Count;

                // IDs are processed in chunks of AppConfig.TaskCount. Each chunk is one query and
                // one command list.
                var mIDss = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                var mSuccessCount = 0;

                var mDbIndex = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var item in mIDss)
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                        return mSuccessCount;

                    var mCmd = BuildEditorQuery(item);

                    var mReader = mCmd.ExecuteDataReader(mDbIndex);

                    var mCommands = new List<Data.V3.Command>();

                    foreach (var reader in mReader.Read())
                    {
                        // Returning on cancel skips the final flush, so commands queued in the
                        // current chunk are never executed, although their rows were already
                        // counted.
                        if (aProgress != null && aProgress.IsCancel == true)
                            return mSuccessCount;

                        string mNewurl = "";

                        // Only a non-empty Targeturl gets the account's formatted parameter
                        // inserted at urlParam.Position. An empty one stays "", and the update
                        // writes that empty string.
                        if (reader[HuiChuan.SEMSenitorLabeltextEditor.Targeturl].ToString().Length > 0)
                        {
                            var mOldXLPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            mNewurl = BTag.AddUrlParam(urlParam.Position, (string)reader[HuiChuan.SEMSenitorLabeltextEditor.Targeturl], mOldXLPara);
                        }

                        var mEditorTag = (int)reader[HuiChuan.SEMSenitorLabeltextEditor.EditorTag];
                        // An EditorTag of 0 is promoted to Edit. Any other existing tag is kept as
                        // it is.
                        if (mEditorTag == 0) mEditorTag = (int)ETagType.Edit;

                        //执行命令，修改创意信息，并且更改本地状态
                        var command = HuiChuan.SEMSenitorLabeltextEditor.Update(
                            HuiChuan.SEMSenitorLabeltextEditor.Targeturl == mNewurl,
                            HuiChuan.SEMSenitorLabeltextEditor.EditorTag == mEditorTag);

                        // The update is keyed on the row's IdeaId.
                        command.WhereBuilder = ((WhereBuilder)(HuiChuan.SEMSenitorLabeltextEditor.IdeaId == (string)reader[HuiChuan.SEMSenitorLabeltextEditor.IdeaId]));

                        var mAccountID = (long)reader[HuiChuan.SEMSenitorLabeltextEditor.IdeaId];
                        var mLocalStatus = (string)reader[HuiChuan.SEMSenitorLabeltextEditor.LocalStatus];

                        // IdeaXLPara receives the update command, the row and its LocalStatus, and
                        // adds the row's commands to mCommands. InsertTagForPlan is passed in as
                        // the tag builder.
                        BCommandHelper.IdeaXLPara(mCommands, command, mAccountID, reader, (ETagType)mEditorTag, mLocalStatus, IdeaQueryBuilder.InsertTagForPlan);
                        Interlocked.Increment(ref mSuccessCount);

                        // Once the queue exceeds LargeTaskCount, it is flushed and cleared. The
                        // last argument is half the queue size, so a queue of 10 commands passes
                        // 5.
                        if (mCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(mDbIndex, mCommands, aProgress, rAlnkAMBdm, mCommands.Count / 2);
                            mCommands.Clear();
                        }
                    }

                    //将剩余操作执行
                    BCommandHelper.ExCommand(mDbIndex, mCommands, aProgress, rAlnkAMBdm, mCommands.Count / 2);
                }


                return mSuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception returns 0, even when earlier batches were already executed.
                AppLogger.Logger.Error("创意上移方法", ex);
                return 0;
            }
        }
        #endregion

        #region 删除参数

        /// <summary>
        /// 删除参数
        /// </summary>
        /// <returns>成功数量</returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // The same permission rule as AddPara applies: without a data link, every ID is
                // reported as done.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Huichuan, aAccID)) return aIDs.Count;

                var mIDss = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                var mSuccessCount = 0;

                var mDbIndex = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var item in mIDss)
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                        return mSuccessCount;

                    var mCmd = BuildEditorQuery(item);

                    var mReader = mCmd.ExecuteDataReader(mDbIndex);

                    var mCommands = new List<Data.V3.Command>();

                    foreach (var reader in mReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                            return mSuccessCount;


                        // GetDelNewUrl produces the Targeturl with the parameter removed.
                        var mNewurl = DefaultValueConfig.GetDelNewUrl((string)reader[HuiChuan.SEMSenitorLabeltextEditor.Targeturl]);

                        // A URL with nothing to remove counts as a success but queues no command,
                        // so such rows are never updated or tagged.
                        if (mNewurl.Equals((string)reader[HuiChuan.SEMSenitorLabeltextEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref mSuccessCount);

                            continue;
                        }

                        // From here on, the flow matches AddPara: the EditorTag is defaulted, the
                        // update is keyed on IdeaId, IdeaXLPara adds the row's commands, and the
                        // queue is flushed in batches.
                        var mEditorTag = (int)reader[HuiChuan.SEMSenitorLabeltextEditor.EditorTag];
                        if (mEditorTag == 0) mEditorTag = (int)ETagType.Edit;

                        //执行命令，修改创意信息，并且更改本地状态
                        var command = HuiChuan.SEMSenitorLabeltextEditor.Update(
                            HuiChuan.SEMSenitorLabeltextEditor.Targeturl == mNewurl,
                            HuiChuan.SEMSenitorLabeltextEditor.EditorTag == mEditorTag);

                        command.WhereBuilder = ((WhereBuilder)(HuiChuan.SEMSenitorLabeltextEditor.IdeaId == (string)reader[HuiChuan.SEMSenitorLabeltextEditor.IdeaId]));

                        var mAccountID = (long)reader[HuiChuan.SEMSenitorLabeltextEditor.IdeaId];
                        var mLocalStatus = (string)reader[HuiChuan.SEMSenitorLabeltextEditor.LocalStatus];

                        BCommandHelper.IdeaXLPara(mCommands, command, mAccountID, reader, (ETagType)mEditorTag, mLocalStatus, IdeaQueryBuilder.InsertTagForPlan);
                        Interlocked.Increment(ref mSuccessCount);

                        if (mCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(mDbIndex, mCommands, aProgress, rAlnkAMBdm, mCommands.Count / 2);
                            mCommands.Clear();
                        }
                    }
                    //将剩余操作执行
                    BCommandHelper.ExCommand(mDbIndex, mCommands, aProgress, rAlnkAMBdm, mCommands.Count / 2);
                }

                // The count includes both the rows that were updated and the rows that had nothing
                // to remove.
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("创意上移方法", ex);
                return 0;
            }
        }
        #endregion
    }
}
