/*
 * Reads edited keyword, group and image-segment rows from the local upload database and pushes
 * keyword changes to the remote SEM service in batches. RunProgress picks a handler by material
 * type. RunProgressKeyword totals the pending IDs, then runs progressDelete, progressAdd and
 * progressEdit in that order. Those three phases share prog.Value as the running success count and
 * prog.Tag as the running error count, and the final result is judged from the error count. Each
 * phase splits its IDs by the platform quantity limit, builds request objects with the Retrieve
 * methods, logs each failure through _logProgress, and writes accepted results back to the local
 * database through UploadSaveManager.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Manager;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using log4net.Core;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using GroupEdit = QuaveNor.Model.GroupEdit;
using KeywordEdit = QuaveNor.Model.KeywordEdit;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>
    /// 直接上传类
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// 检索推广组
        /// </summary>
        /// <param name="groupIds">推广组ID（传0，查下载所有）</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupEdit[] RetrieveGroup(List<long> groupIds)
        {
            // Joins each editor row to its GroupList, Group and PlanEditor rows. Each edited field
            // can then be compared with the GroupList value, and only fields that differ are set
            // on the GroupEdit; fields left unset stay null.
            var select = Data.V3.Sem.GroupEditor.Select(_groupEditColumns);
            select.InnerJoin(Data.V3.Sem.GroupList, new ColumnPair(Data.V3.Sem.GroupEditor.GroupId, Data.V3.Sem.GroupList.GroupId));
            select.InnerJoin(Data.V3.Sem.Group, new ColumnPair(Data.V3.Sem.Group.GroupId, Data.V3.Sem.GroupList.GroupId));
            select.InnerJoin(Data.V3.Sem.PlanEditor, new ColumnPair(Data.V3.Sem.PlanEditor.PlanId, Data.V3.Sem.GroupList.PlanId));
            // Only rows whose GroupId is in groupIds are read. Because every join is an inner
            // join, a group with no matching GroupList, Group or PlanEditor row produces no
            // GroupEdit at all.
            select.WhereBuilder = Data.V3.Sem.GroupEditor.GroupId == groupIds.ToArray();
            DataReader reader = select.ExecuteDataReader(this._uploadDb);
            List<GroupEdit> list = new List<GroupEdit>();
            foreach (DataReaderItem item in reader.Read())
            {
                GroupEdit ge = new GroupEdit();
                // PlatId is fixed at 0. PlanId comes from the GroupList row, while GroupId comes
                // from the editor row.
                ge.PlatId = 0;               
                ge.PlanId = (long?)item[Data.V3.Sem.GroupList.PlanId];
                ge.GroupId = (long?)item[Data.V3.Sem.GroupEditor.GroupId];
                ge.PcFinalUrl = MyConvert.ToString(item[Data.V3.Sem.GroupEditor.PcFinalUrl]);
                ge.MobileFinalUrl = MyConvert.ToString(item[Data.V3.Sem.GroupEditor.MobileFinalUrl]);
                ge.PcTrackParam = MyConvert.ToString(item[Data.V3.Sem.GroupEditor.PcTrackParam]);
                // SegmentRecommendStatus falls back to 0 when the stored string cannot be
                // converted to an int.
                ge.SegmentRecommendStatus = MyConvert.ToInt((string)item[Data.V3.Sem.GroupEditor.SegmentRecommendStatus], 0);
                ge.MobileTrackParam = MyConvert.ToString(item[Data.V3.Sem.GroupEditor.MobileTrackParam]);
                // GroupName is copied only when it differs from the string that a null Value
                // converts to, so an absent name leaves GroupName unset.
                if ((string)item[Data.V3.Sem.GroupEditor.GroupName] != (string)new Value(null))
                {
                    ge.GroupName = (string)item[Data.V3.Sem.GroupEditor.GroupName];
                }
                
                // Exact negative words are compared as raw strings between the editor and list
                // rows, and when they match the field stays null. An editor value that is empty or
                // the JSON text "[]" gives an empty array rather than null, so an explicit empty
                // list is sent. For example, editor "[]" against list "[\"a\"]" yields an empty
                // array.
                if (item[Data.V3.Sem.GroupEditor.ExactNegativeWords].ToString() != item[Data.V3.Sem.GroupList.ExactNegativeWords].ToString())
                {
                    if (string.IsNullOrEmpty(item[Data.V3.Sem.GroupEditor.ExactNegativeWords].ToString()) || item[Data.V3.Sem.GroupEditor.ExactNegativeWords].ToString() == "[]")
                    {
                        ge.ExactNegativeWords = new string[] { };
                    }
                    else
                    {
                        ge.ExactNegativeWords = MyJson.Deserialize<string[]>((string)item[Data.V3.Sem.GroupEditor.ExactNegativeWords]);
                    }
                }
                // MaxPrice is compared numerically, and unparseable text counts as 0. For example,
                // editor "1.50" and list "1.5" both convert to 1.5, so no price is sent even
                // though the strings differ.
                if ((string)item[Data.V3.Sem.GroupEditor.MaxPrice] != (string)new Value(null))
                {
                    if (MyConvert.ToDouble((string)item[Data.V3.Sem.GroupEditor.MaxPrice], 0d) != MyConvert.ToDouble((string)item[Data.V3.Sem.GroupList.MaxPrice], 0d))
                    {
                        ge.MaxPrice = (double?)item[Data.V3.Sem.GroupEditor.MaxPrice];
                    }
                }
                // Negative words follow the same rule as exact negative words: equal raw strings
                // send nothing, and empty or "[]" sends an empty array.
                if (item[Data.V3.Sem.GroupEditor.NegativeWords].ToString() != item[Data.V3.Sem.GroupList.NegativeWords].ToString())
                {
                    if (string.IsNullOrEmpty(item[Data.V3.Sem.GroupEditor.NegativeWords].ToString()) || item[Data.V3.Sem.GroupEditor.NegativeWords].ToString() == "[]")
                    {
                        ge.NegativeWords = new string[] { };
                    }
                    else
                    {
                        ge.NegativeWords = MyJson.Deserialize<string[]>((string)item[Data.V3.Sem.GroupEditor.NegativeWords]);
                    }
                }
                // Both Pause values are mapped through PauseToBool before comparing, so two
                // different stored codes that map to the same bool send nothing. The list side is
                // parsed from text with 0 as the fallback.
                if ((string)item[Data.V3.Sem.GroupEditor.Pause] != (string)new Value(null))
                {
                    if (PauseToBool((int)item[Data.V3.Sem.GroupEditor.Pause]) != PauseToBool(MyConvert.ToInt((string)item[Data.V3.Sem.GroupList.Pause], 0)))
                    {
                        ge.Pause = PauseToBool((int)item[Data.V3.Sem.GroupEditor.Pause]);
                    }
                }
                list.Add(ge);
            }
            return list.ToArray();
        }
        /// <summary>
        /// 检索图片分类编辑信息
        /// </summary>
        /// <param name="segmentId">图片ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImageSegmentEdit RetrieveImageSegmentEditInfo(long[] segmentId)
        {
            // Reads every editor row for the given segment IDs and wraps them all into a single
            // ImageSegmentEdit. With no matching rows, SegmentTypes is an empty array. Desc is
            // stored as a JSON string array.
            var select = Data.V3.Sem.ImageSegmentEditor.Select();
            select.WhereBuilder = Data.V3.Sem.ImageSegmentEditor.SegmentId == segmentId.ToArray();
            DataReader reader = select.ExecuteDataReader(this._uploadDb);
            List<ImageSegmentInfo> list = new List<ImageSegmentInfo>();
            foreach (var item in reader.Read())
            {
                list.Add(new ImageSegmentInfo() { SegmentId = (long)item[Data.V3.Sem.ImageSegmentEditor.SegmentId], Desc = MyJson.Deserialize<string[]>((string)item[Data.V3.Sem.ImageSegmentEditor.Desc]) });
            }
            ImageSegmentEdit ise = new ImageSegmentEdit();
            ise.SegmentTypes = list.ToArray();
            return ise;
        }
        /// <summary>
        /// 检索新增的加图片分类信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AddImageSegmentType RetrieveAddImageSegmentType(DataReaderItem imageSegmentEditors)
        {
            // Reads the whole image file at the stored local path and base64-encodes it into
            // SrcImageContent. A missing or unreadable file makes File.ReadAllBytes throw out of
            // this method.
            AddImageSegmentType ast = new AddImageSegmentType();
            string imgbase = Convert.ToBase64String(File.ReadAllBytes((string)imageSegmentEditors[Data.V3.Sem.ImageSegmentEditor.ImageLocalpath]));
            ast.SegmentType = (long)imageSegmentEditors[Data.V3.Sem.ImageSegmentEditor.SegmentType];
            ast.Desc = MyJson.Deserialize<string[]>(imageSegmentEditors[Data.V3.Sem.ImageSegmentEditor.Desc].ToString());
            ast.SrcImageContent = imgbase;
            return ast;
        }

        /// <summary>
        /// 检索关键词信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private KeywordEdit[] RetrieveKeword(List<long> keywordIds, List<KeywordEdit> disableList = null)
        {
            // Joins KeywordEditor to KeywordList on KeywordId to get the keyword's PlanId and
            // GroupId. Unlike RetrieveGroup, every field is filled whether or not it changed.
            // Keywords with no KeywordList row are not returned.
            var select = Data.V3.Sem.KeywordEditor.Select(_keywordEditColumns);
            select.InnerJoin(Data.V3.Sem.KeywordList, new ColumnPair(Data.V3.Sem.KeywordEditor.KeywordId, Data.V3.Sem.KeywordList.KeywordId));
            select.WhereBuilder = Data.V3.Sem.KeywordEditor.KeywordId == keywordIds.ToArray();
            DataReader reader = select.ExecuteDataReader(this._uploadDb);
            List<KeywordEdit> list = new List<KeywordEdit>();
            foreach (var item in reader.Read())
            {
                KeywordEdit ke = new KeywordEdit();
                ke.PlatId = 0;

                ke.GroupId = (long?)item[Data.V3.Sem.KeywordList.GroupId];
                ke.KeywordId = (long?)item[Data.V3.Sem.KeywordEditor.KeywordId];
                ke.Keyword = (string)item[Data.V3.Sem.KeywordEditor.Keyword];
                // Only when a disableList is passed, keywords whose plan or group ID is in
                // _failedPlanIds or _failedGroupIds are moved into disableList. They are then
                // skipped, so they never reach the returned array. progressAdd passes a list;
                // progressEdit does not, so edits under those plans or groups are still returned.
                if (disableList != null)
                {
                    if (this._failedPlanIds.Contains((long)item[Data.V3.Sem.KeywordList.PlanId]) || this._failedGroupIds.Contains((long)item[Data.V3.Sem.KeywordList.GroupId]))
                    {
                        disableList.Add(ke);
                        continue;
                    }
                }
                ke.DeeplinkUrl = (string)item[Data.V3.Sem.KeywordEditor.DeeplinkUrl];                
                // Tabs is stored as a JSON int list. Null or empty becomes a single 0; for example
                // "[]" gives [0].
                List<int> tabs = MyJson.Deserialize<List<int>>((string)item[Data.V3.Sem.KeywordEditor.Tabs]);
                if (tabs == null || tabs.Count == 0)
                {
                    tabs = new List<int>() { 0 };
                }
                ke.Tabs = tabs.ToArray();
                ke.MatchType = (int?)item[Data.V3.Sem.KeywordEditor.MatchType];

                ke.MiniProgramUrl = (string)item[Data.V3.Sem.KeywordEditor.MiniProgramUrl];
                ke.MobileDestinationUrl = (string)item[Data.V3.Sem.KeywordEditor.MobileDestinationUrl];
                // When the stored mobile destination is the literal "K99999", it is sent as an
                // empty string. The PC destination below gets the same treatment.
                if (ke.MobileDestinationUrl != null && ke.MobileDestinationUrl.Equals("K99999"))
                {
                    ke.MobileDestinationUrl = "";
                }
                ke.Pause = PauseToBool((int)item[Data.V3.Sem.KeywordEditor.Pause]);
                ke.PcDestinationUrl = (string)item[Data.V3.Sem.KeywordEditor.PcDestinationUrl];
                if (ke.PcDestinationUrl != null && ke.PcDestinationUrl.Equals("K99999"))
                {
                    ke.PcDestinationUrl = "";
                }
                // Price is left null only when Tag converts to 1 and the price converts to 0. For
                // example, Tag "1" with Price "0" gives null, Tag "0" with Price "0" sends 0, and
                // Tag "1" with Price "2.5" sends 2.5.
                if (MyConvert.ToInt((string)item[Data.V3.Sem.KeywordEditor.Tag], 0) == 1 && MyConvert.ToDouble((string)item[Data.V3.Sem.KeywordEditor.Price], 0d) == 0)
                {
                    ke.Price = null;
                }
                else
                {
                    ke.Price = (double?)item[Data.V3.Sem.KeywordEditor.Price];
                }
                list.Add(ke);
            }
            return list.ToArray();
        }

        /// <summary>
        /// 执行上传
        /// </summary>
        /// <param name="prog">进度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState RunProgress(Prilarix.Common.Progress prog, Prilarix.Common.IProgress progress, ELocalMateriayType eLocal, Dictionary<ETagType, List<long>> dicSendId)
        {
            // The cancel check runs first, so a cancelled progress returns before any settings
            // change. The progress is then switched to seconds with MinInterval -1, the same
            // settings RunProgressKeyword applies.
            try
            {
                if (prog.IsCancel)
                {
                    return ProgressState.取消;
                }
                prog.ValueType = ProgressValueType.秒;
                prog.MinInterval = -1;
                // Material types other than the three handled here return success without doing
                // any work.
                switch (eLocal)
                {
                    case ELocalMateriayType.关键词:
                        {
                            return RunProgressKeyword(prog, progress, dicSendId);
                        }
                    case ELocalMateriayType.推广单元:
                        {
                            return RunProgressFlow(prog, progress, dicSendId);
                        }
                    case ELocalMateriayType.推广计划:
                        {
                            return RunProgressPlan(prog, progress, dicSendId);
                        }
                    default:
                        {
                            return ProgressState.成功;
                        }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the dispatched handler is logged and reported as failure
                // instead of propagating.
                Common.Installer.AppGlobal.Log.Error("下载", ex);
                return ProgressState.失败;
            }
        }
        /// <summary>
        /// 关键词执行上传
        /// </summary>
        /// <param name="prog">进度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState RunProgressKeyword(Prilarix.Common.Progress prog, Prilarix.Common.IProgress progress, Dictionary<ETagType, List<long>> dicSendId)
        {
            try
            {
                // A null or empty dictionary counts as success, and the progress is left
                // untouched.
                if (dicSendId == null || dicSendId.Count == 0)
                {
                    return ProgressState.成功;
                }
                if (prog.IsCancel)
                {
                    return ProgressState.取消;
                }
                int n = 0;
                prog.ValueType = ProgressValueType.秒;
                prog.MinInterval = -1;
                // The total is the sum of all ID lists, and a null list counts as 0. For example,
                // 3 delete IDs and 5 add IDs give a total of 8.
                foreach (var item in dicSendId)
                {
                    n += item.Value?.Count ?? 0;
                }
                prog.SetTotalValue(n);
                // The phases run in the order delete, add, edit. Each phase starts from the
                // current prog.Value and prog.Tag, so success and error counts build up across all
                // three, and the displayed progress grows monotonically against the total.
                if (dicSendId.TryGetValue(ETagType.删除ID, out List<long> itemDelete))
                {
                    this.progressDelete(prog, itemDelete);
                }
                if (dicSendId.TryGetValue(ETagType.新增ID, out List<long> ItemAdd))
                {
                    this.progressAdd(prog, ItemAdd);
                }
                if (dicSendId.TryGetValue(ETagType.修改ID, out List<long> itemEdit))
                {
                    this.progressEdit(prog, dicSendId[ETagType.修改ID]);
                }
                // 取消
                if (prog.IsCancel)
                {
                    return ProgressState.取消;
                }
                // The outcome depends only on the accumulated error count in prog.Tag. A run with
                // many successes and one error still reports failure.
                if (MyConvert.ToInt(prog.Tag, 0) > 0)
                {
                    return ProgressState.失败;
                }
                return ProgressState.成功;
            }
            catch (Exception ex)
            {
                Common.Installer.AppGlobal.Log.Error("关键词上传", ex);
                return ProgressState.失败;
            }
        }
        /// <summary>
        /// 修改ID写入方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void progressEdit(Prilarix.Common.Progress prog, List<long> keywordIds)
        {
            try
            {
                // A null progress or a null ID list makes the phase a silent no-op, with no error
                // counted.
                if (prog == null || keywordIds == null)
                {
                    return;
                }
                // 取消
                if (prog.IsCancel)
                {
                    return;
                }
                //修改
                List<List<long>> splitData = ListSplitHelper<long>.SplitByCount(keywordIds, OperManager.GetQuantityLimit(EPlatform.BaiduSem, EMaterialType.关键词, EOperationType.修改));
                Auth auth = AuthHelper.GetAuth(_authAccountId);
                // A Value of -1 is treated as no progress yet, so counting starts at 0. Otherwise
                // counting continues from earlier phases.
                int n = prog.Value == -1 ? 0 : (int)prog.Value;

                int editError = MyConvert.ToInt(prog.Tag, 0);
                foreach (var item in splitData)
                {
                    // 取消
                    if (prog.IsCancel)
                    {
                        return;
                    }
                    // No disableList is passed here, so keywords under failed plans or groups are
                    // still sent for editing.
                    KeywordEdit[] keyword = this.RetrieveKeword(item);
                    //已拒绝的不能更新
                    if (keyword == null)
                    {
                        foreach (var item2 in item)
                        {
                            Interlocked.Increment(ref editError);
                            prog.Tag = editError;
                            this._logProgress.WriteLog(EMaterialType.关键词.GetAttachBinderData(), item2.ToString(), MySchedulesConfig.NOTNAME, ((int)UploadErrorType.关键词已被拒绝).ToString(), UploadErrorType.关键词已被拒绝.GetRemark());
                        }
                        prog.SetText(string.Format(MySchedulesConfig.ProcessText, n, editError));
                        return;
                    }
                    // Sends one remote Edit call per batch, with the batch's KeywordEdit array.
                    var ret = QuaveNor.SEM.Keyword.Edit(auth, keyword);
                    // 输出日志
                    if (ret.Fails != null)
                    {
                        foreach (var item3 in ret.Fails)
                        {
                            string nameLog = MySchedulesConfig.NOTNAME;
                            // Postion indexes into the array that was sent. Out-of-range positions
                            // log the NOTNAME placeholder instead of a keyword text.
                            if (keyword.Length > item3.Postion)
                            {
                                nameLog = keyword[item3.Postion].Keyword;
                            }
                            this._logProgress.WriteLog(EMaterialType.关键词.GetAttachBinderData(), item3.Id.ToString(), nameLog, item3.Code.ToString(), item3.Message);
                        }
                    }
                    var arrRsyncData = ret.Datas;
                    var number = 0;
                    if (arrRsyncData != null && arrRsyncData.Length > 0)
                    {
                        List<long> rsyncNameData = arrRsyncData.Select(p => (long)p.KeywordId).ToList();
                        // number is the count that RsyncUploadOnlyEditId reports for the
                        // KeywordIds the service returned.
                        number = UploadSaveManager.RsyncUploadOnlyEditId(this._uploadDb, rsyncNameData);
                    }
                    n += number;
                    // Every ID in the batch not counted as synced becomes an error, so failures
                    // are not counted twice. For example, a batch of 100 with 97 synced adds 3
                    // errors.
                    editError = editError + (item.Count - number);
                    prog.Tag = editError;
                    prog.SetValue(n);
                    prog.SetText(string.Format(MySchedulesConfig.ProcessText, n, editError));
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and counted in prog.Tag. The caller then judges the outcome
                // only by prog.Tag and IsCancel.
                Common.Installer.AppGlobal.Log.Error("关键词上传写入修改ID", ex);
                prog.Tag = MyConvert.ToInt(prog.Tag, 0) + 1;
            }
        }
        /// <summary>
        /// 新增ID写入方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void progressAdd(Prilarix.Common.Progress prog, List<long> keywordIds)
        {
            try
            {
                if (prog == null || keywordIds == null)
                {
                    return;
                }
                // 取消
                if (prog.IsCancel)
                {
                    return;
                }
                // The same batching as the edit phase, but using the platform limit for adding
                // keywords.
                List<List<long>> splitData = ListSplitHelper<long>.SplitByCount(keywordIds, OperManager.GetQuantityLimit(EPlatform.BaiduSem, EMaterialType.关键词, EOperationType.新增));
                Auth auth = AuthHelper.GetAuth(_authAccountId);
                int n = prog.Value == -1 ? 0 : (int)prog.Value;

                int addError = MyConvert.ToInt(prog.Tag, 0);
                foreach (var item in splitData)
                {
                    // 取消
                    if (prog.IsCancel)
                    {
                        return;
                    }
                    List<KeywordEdit> disableList = new List<KeywordEdit>();
                    // Passing disableList filters out keywords whose plan or group failed earlier
                    // in the upload, so only the rest are sent.
                    KeywordEdit[] keyword = this.RetrieveKeword(item, disableList);
                    //已拒绝的不能更新
                    if (keyword == null)
                    {
                        foreach (var item2 in item)
                        {
                            Interlocked.Increment(ref addError);
                            prog.Tag = addError;
                            this._logProgress.WriteLog(EMaterialType.关键词.GetAttachBinderData(), item2.ToString(), MySchedulesConfig.NOTNAME, ((int)UploadErrorType.关键词已被拒绝).ToString(), UploadErrorType.关键词已被拒绝.GetRemark());
                        }
                        prog.SetText(string.Format(MySchedulesConfig.ProcessText, n, addError));
                        return;
                    }
                    // Each filtered keyword is logged with the rejected-plan error type and
                    // counted as one error.
                    if (disableList != null && disableList.Count > 0)
                    {
                        foreach (var item2 in disableList)
                        {
                            _logProgress.WriteLog(EMaterialType.关键词.GetAttachBinderData(), item2.KeywordId.ToString(), item2.Keyword, UploadErrorType.待新建的计划已拒绝.GetAttachBinderData(), UploadErrorType.待新建的计划已拒绝.GetRemark());
                            Interlocked.Increment(ref addError);
                        }
                    }
                    // Sends one remote Add call per batch of the remaining keywords.
                    var ret = QuaveNor.SEM.Keyword.Add(auth, keyword);
                    // 输出日志
                    if (ret.Fails != null)
                    {
                        foreach (var item3 in ret.Fails)
                        {
                            string nameLog = MySchedulesConfig.NOTNAME;
                            if (keyword.Length > item3.Postion)
                            {
                                nameLog = keyword[item3.Postion].Keyword;
                            }
                            this._logProgress.WriteLog(EMaterialType.关键词.GetAttachBinderData(), item3.Id.ToString(), nameLog, item3.Code.ToString(), item3.Message);
                            // Unlike the edit and delete phases, the add phase counts each failure
                            // entry as an error directly, instead of deriving errors from batch
                            // size minus successes.
                            Interlocked.Increment(ref addError);
                        }
                    }
                    var arrRsyncData = ret.Datas;
                    var number = 0;
                    if (arrRsyncData != null && arrRsyncData.Length > 0)
                    {
                        // The i-th returned entry is paired with the i-th sent keyword.
                        // RsyncUploadAddId maps the local KeywordId to the new remote one. Null
                        // entries and entries with KeywordId 0 are skipped and not counted. For
                        // example, 3 sent keywords with results [x, null, y] give 2 mappings.
                        for (int i = 0; i < arrRsyncData.Length; i++)
                        {
                            if (arrRsyncData[i] != null)
                            {
                                if (arrRsyncData[i].KeywordId != 0)
                                {
                                    UploadSaveManager.RsyncUploadAddId(this._uploadDb, (long)keyword[i].KeywordId, (long)arrRsyncData[i].KeywordId);
                                    number++;
                                }
                            }

                        }
                    }
                    n += number;
                    prog.Tag = addError;
                    prog.SetValue(n);
                    prog.SetText(string.Format(MySchedulesConfig.ProcessText, n, addError));
                }

            }
            catch (Exception ex)
            {
                Common.Installer.AppGlobal.Log.Error("关键词上传新增", ex);
                prog.Tag = MyConvert.ToInt(prog.Tag, 0) + 1;
            }
        }
        /// <summary>
        /// 删除写入方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void progressDelete(Prilarix.Common.Progress prog, List<long> keywordIds)
        {
            try
            {
                if (prog == null || keywordIds == null)
                {
                    return;
                }
                // 取消
                if (prog.IsCancel)
                {
                    return;
                }
                // The same batching again, but using the platform limit for deleting keywords.
                List<List<long>> splitData = ListSplitHelper<long>.SplitByCount(keywordIds, OperManager.GetQuantityLimit(EPlatform.BaiduSem, EMaterialType.关键词, EOperationType.删除));
                Auth auth = AuthHelper.GetAuth(_authAccountId);
                int n = prog.Value == -1 ? 0 : (int)prog.Value;

                int delError = MyConvert.ToInt(prog.Tag, 0);
                foreach (var item in splitData)
                {
                    // 取消
                    if (prog.IsCancel)
                    {
                        return;
                    }
                    // The delete request goes out before names are fetched. The name lookup is
                    // used only to label failure log entries.
                    var ret = QuaveNor.SEM.Keyword.Delete(auth, new KeywordDelete { KeywordIds = item.ToArray() });
                    Dictionary<long, string> dNameList = this.RetrieveKeywordNameDic(item);//获取名称列表
                    List<long> reLocalSyncDeleteIds = new List<long>();
                    // 输出日志
                    if (ret.Fails != null)
                    {
                        foreach (var item3 in ret.Fails)
                        {
                            // Failures with codes 90113 or 90117 are not logged. Their IDs are
                            // added to the IDs removed locally, the same as successful deletes;
                            // every other failure is logged with the keyword's name.
                            if (item3.Code == 90113 || item3.Code == 90117)
                            {
                                reLocalSyncDeleteIds.Add((long)item3.Id);
                            }
                            else
                            {
                                _logProgress.WriteLog(EMaterialType.关键词.GetAttachBinderData(), item3.Id.ToString(), dNameList[(long)item3.Id], item3.Code.ToString(), item3.Message);
                            }
                        }
                    }
                    var arrRsyncData = ret.Datas;
                    var number = 0;
                    List<long> rsyncNameData = new List<long>();
                    if (arrRsyncData != null)
                    {
                        // Successful IDs from the response are combined with the IDs of the
                        // specially coded failures. Local deletion then runs once for the whole
                        // combined list.
                        rsyncNameData = arrRsyncData.Select(p => p.Id).ToList();
                    }
                    if (reLocalSyncDeleteIds.Count > 0)
                    {
                        rsyncNameData.AddRange(reLocalSyncDeleteIds);
                    }
                    if (rsyncNameData.Count > 0)
                    {
                        number = UploadSaveManager.RsyncUploadOnlyDelId(this._uploadDb, rsyncNameData);
                    }
                    n += number;
                    // Errors equal the batch size minus the number deleted locally. For example,
                    // 100 IDs with 95 returned, 2 specially coded failures and 97 removed locally
                    // add 3 errors.
                    delError = delError + (item.Count - number);
                    prog.Tag = delError;
                    prog.SetValue(n);
                    prog.SetText(string.Format(MySchedulesConfig.ProcessText, n, delError));
                }

            }
            catch (Exception ex)
            {
                Common.Installer.AppGlobal.Log.Error("关键词上传删除ID", ex);
                // An exception in this phase adds one error on top of the current count, then the
                // next phase still runs.
                prog.Tag = MyConvert.ToInt(prog.Tag, 0) + 1;
            }
        }
        /// <summary>
        /// 根据ID返回关键词字典
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> RetrieveKeywordNameDic(List<long> listId)
        {            
            // Maps KeywordId to keyword text from the editor table for the given IDs. A repeated
            // ID keeps the last row read, and IDs with no row are absent from the dictionary.
            var select = Data.V3.Sem.KeywordEditor.Select(Data.V3.Sem.KeywordEditor.KeywordId, Data.V3.Sem.KeywordEditor.Keyword);
            select.WhereBuilder = Data.V3.Sem.KeywordEditor.KeywordId == listId.ToArray();
            DataReader reader = select.ExecuteDataReader(this._uploadDb);
            Dictionary<long, string> dListKeyword = new Dictionary<long, string>();
            foreach (var item in reader.Read())
            {
                dListKeyword[(long)item[Data.V3.Sem.KeywordEditor.KeywordId]] = (string)item[Data.V3.Sem.KeywordEditor.Keyword];
            }
            return dListKeyword;
        }
    }
}
