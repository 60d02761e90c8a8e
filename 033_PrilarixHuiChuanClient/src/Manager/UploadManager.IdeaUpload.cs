/*
 * Uploads locally stored ideas to the online account through the Idea API: the dictionary overload
 * of UploadIdea sizes the progress bar from every id list and then runs the add, state, modify and
 * delete workers in that order. Each worker splits its ids into slices sized by
 * OperManager.GetQuantityLimit and reads the matching local rows. It then calls the remote service
 * once per slice, logs each failure through OvGQK9dFnA.WriteLog and writes confirmed results back
 * to the local database IlYQNUbRNj. The workers share their counts through the Progress object:
 * Value holds the success count, and Tag holds a counter raised for ids that were logged or not
 * confirmed. The dispatcher reports Fails when Tag ends above zero.
 */
using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;

using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// 删除线上创意
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadIdeaDelete(Progress a, List<long> b)
        {
            // Deletes the given online ideas slice by slice and removes from the local database
            // only those the service did not report as failed. A null progress or id list, or a
            // cancel set before the call, ends it with no work. Any exception is logged and
            // swallowed, so slices already processed stay deleted.
            try
            {
                if (a == null || b == null)
                {
                    return;
                }
                if (a.IsCancel)
                {
                    return;
                }


                // Each slice holds at most the delete quantity limit; for example 250 ids with a
                // limit of 100 give slices of 100, 100 and 50, each sent as its own request.
                var slices = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.Huichuan, EMaterialType.Idea, EOperationType.Delete));
                // Counters resume from the progress object, so workers called in a row keep adding
                // to one running total; a Value of -1 is read as no progress yet, and a Tag that
                // does not convert gives 0.
                int addvalue = (int)(a.Value == -1 ? 0 : a.Value);
                int sumvalue = MyConvert.ToInt(a.Tag, 0);
                // Collects the ids the service reported as failed; it is kept across slices and
                // used only to exclude those ids from the local delete.
                List<long> successlist = new List<long>();
                foreach (var slice in slices)
                {
                    var data1 = Idea.Delete(COnQgr0X2W, slice.ToArray());
                    // Local titles are read before the response is examined, so failure log
                    // entries can show a readable name.
                    var badIdDic = GetBadIdsName(slice);


                    if (data1.Fails != null)
                    {
                        foreach (var fail in data1.Fails)
                        {
                            // Failures with code 9016042 are neither logged nor excluded, so those
                            // ids are deleted locally like successes when the response carries
                            // data.
                            if (fail.Code == 9016042)
                            {
                                continue;
                            }

                            // A failure position outside the slice cannot be mapped to an id, so
                            // it is only written to the error log, and that id stays in the local
                            // delete.
                            if (fail.Postion < 0 || slice.Count <= fail.Postion)
                            {
                                LogHelper.Error("触发伴随质量改写无法删除的异常:" + fail.Code + "    " + fail.Postion);
                                continue;
                            }
                            // Postion indexes the array built from this slice, so it maps straight
                            // back to the id that was sent.
                            var errorid = slice[fail.Postion];
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), errorid.ToString(),
                                badIdDic.ContainsKey(errorid) ? badIdDic[errorid] : "未知名称", fail.Code.ToString(), fail.Message);
                            successlist.Add(errorid);
                        }
                    }

                    int nowvlaue = 0;
                    // Except drops the failed ids and also collapses duplicate ids within the
                    // slice.
                    var current = slice.Except(successlist).ToList();

                    // Local rows are deleted only when the response carries data. With a slice of
                    // 10 and 2 failures, this gives 8 successes and 2 added to Tag when data comes
                    // back, or 0 successes and 10 added when Datas is null.
                    if (data1.Datas != null && current.Count > 0)
                    {

                        nowvlaue = current.Count;

                        UploadSaveManager.DeleteIdea(IlYQNUbRNj, current);
                    }
                    addvalue += nowvlaue;
                    sumvalue += slice.Count - nowvlaue;
                    a.Tag = sumvalue;
                    a.SetValue(addvalue); //进行进度条
                    a.SetText(string.Format("成功任务数:{0} 总任务数:{1}", addvalue, sumvalue));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("触发伴随质量改写无法删除的异常:", ex);
            }
        }
        /// <summary>
        /// Maps idea ids to their local titles for failure logs; ids with no local row are absent,
        /// and if an id has several rows the last title read wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetBadIdsName(List<long> badIds)
        {
            var cmd = SEMIdeaEditor
                       .Select(SEMIdeaEditor.IdeaId, SEMIdeaEditor.Title);
            cmd.WhereBuilder = SEMIdeaEditor.IdeaId == badIds.ToArray();
            var dtIdea = cmd.ExecuteDataReader(IlYQNUbRNj);
            Dictionary<long, string> dict = new Dictionary<long, string>();
            foreach (DataReaderItem item in dtIdea.Read())
            {
                // The casts require every row to hold a long id and a string title.
                dict[(long)item[SEMIdeaEditor.IdeaId]] = (string)item[SEMIdeaEditor.Title];
            }
            return dict;
        }

        /// <summary>
        /// Creates ideas online for the given local ids and writes the new online ids and states
        /// back through save commands. Ideas whose plan is in AUhQuCaQ6L or whose group is in
        /// RpEQU8lHmE are not sent; they are logged with the code 伴随创建 and counted in Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadIdeaAdd(Progress a, List<long> b)
        {
            try
            {
                if (a == null || b == null)
                {
                    return;
                }
                if (a.IsCancel)
                {
                    return;
                }
                // Slices use the add quantity limit, which the platform settings can set apart
                // from the delete and save limits used by the other workers.
                var slices = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.Huichuan, EMaterialType.Idea, EOperationType.Add));
                int addvalue = (int)(a.Value == -1 ? 0 : a.Value);
                int sumvalue = MyConvert.ToInt(a.Tag, 0);
                foreach (var slice in slices)

                {
                    // Cancellation is checked before every slice, so a cancel stops the loop while
                    // slices already sent stay created and written back.
                    if (a.IsCancel)
                    {
                        return;
                    }
                    List<IdeaEdit> cloneError = new List<IdeaEdit>();
                    // GetIdeaEdit puts the diverted ideas into cloneError and returns only the
                    // rest, numbered by Index from 0 upward.
                    var editlist = this.GetIdeaEdit(slice, cloneError);
                    // A null edit list ends the whole method, not just this slice: every id of the
                    // slice is counted and logged as data lost, and later slices are not
                    // processed.
                    if (editlist == null)
                    {
                        foreach (var errId in slice)
                        {
                            Interlocked.Increment(ref sumvalue);
                            a.Tag = sumvalue;
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), errId.ToString(), "未知名称", "", "上传时数据丢失");
                        }
                        a.SetText(string.Format("成功任务数:{0} 总任务数:{1}", addvalue, sumvalue));
                        return;
                    }
                    if (cloneError != null && cloneError.Count > 0)
                    {
                        foreach (var cloneIdea in cloneError)
                        {
                            string cloneTitle = "";
                            if (cloneIdea.Content != null)
                            {
                                cloneTitle = cloneIdea.Content.Title;
                            }
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), cloneIdea.IdeaId.ToString(), cloneTitle, "伴随创建", "");
                            Interlocked.Increment(ref sumvalue);
                        }
                    }
                    // When every id of the slice was diverted or had no local row, nothing is sent
                    // and only the progress text is refreshed.
                    if (editlist.Length == 0)
                    {
                        a.Tag = sumvalue;
                        a.SetText(string.Format("成功任务数:{0} 总任务数:{1}", addvalue, sumvalue));
                        continue;
                    }
                    // The whole slice is sent with the style of its first idea, so ideas of
                    // different styles in one slice all go out under that style.
                    var res = Idea.SearchAdd(COnQgr0X2W, (long)editlist[0].Style, editlist);



                    // Starts as a copy of the sent ideas; each failure with a usable position
                    // removes its idea, which leaves the ideas expected in the returned data.
                    List<IdeaEdit> IdeaNoError = editlist.ToList();
                    if (res.Fails != null)
                    {
                        foreach (var fail in res.Fails)
                        {
                            string title = "未知名称";
                            // A failure whose position is outside the array, or whose idea has
                            // null content, is still logged and counted, but its idea stays in
                            // IdeaNoError.
                            if (fail.Postion >= 0 && fail.Postion < editlist.Length && editlist[fail.Postion].Content != null)
                            {
                                title = editlist[fail.Postion].Content.Title;
                                IdeaNoError.Remove(editlist[fail.Postion]); //先当做错误，后面如果不是错误再加回来
                            }
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), fail.Id.ToString(), title, fail.Code.ToString(), fail.Message);
                            Interlocked.Increment(ref sumvalue);
                        }
                    }

                    //回写
                    var databack = res.Datas;

                    List<Command> cmdlist = new List<Command>();
                    List<long> errToDelIds = new List<long>();
                    if (databack != null && databack.Length > 0)
                    {
                        // Datas[i] is paired with IdeaNoError[i] to link the local id to the new
                        // online id, so the response must list the created ideas in the same order
                        // as the ideas left after failures are removed. Entries that are null or
                        // carry online id 0 are skipped and not counted as successes.
                        for (int i = 0; i < databack.Length; i++)
                        {
                            if (databack[i] == null)
                            {
                                continue;
                            }
                            if (databack[i].IdeaId == 0)
                            {
                                continue;
                            }
                            // Adds the write-back for this idea to cmdlist and errToDelIds, with
                            // the returned state converted to the local idea status enum.
                            UploadSaveManager.CreateSaveCmd(errToDelIds, cmdlist, IlYQNUbRNj, (long)IdeaNoError[i].IdeaId, (long)databack[i].IdeaId, this.ToEnum<EIdeaStatus>(databack[i].State));
                            addvalue++;
                        }
                    }

                    // All write-back commands gathered for the slice are handed over together,
                    // once per slice.
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaAddUpload(cmdlist, errToDelIds,
                        ELocalMateriayType.Idea, IlYQNUbRNj);
                    a.Tag = sumvalue;
                    a.SetValue(addvalue); //进行进度条
                    a.SetText(string.Format("成功任务数:{0} 总任务数:{1}", addvalue, sumvalue));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(EMaterialType.Idea.ToString(), ex);
            }
        }
        /// <summary>
        /// Loads the local edit rows for the given ids, joined to their plan and group, and builds
        /// one IdeaEdit per row in reader order. Ids without a row in both tables yield nothing, so
        /// the array can be shorter than the id list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] GetIdeaEdit(List<long> sli, List<IdeaEdit> cloneIdea = null)
        {
            var cmd = SEMIdeaEditor
               .Select(rjhQGq1ULQ);

            // The inner join supplies PlanId and GroupId; an editor row without a matching
            // IdeaList row is dropped.
            cmd.InnerJoin(IdeaList, new ColumnPair(SEMIdeaEditor.IdeaId, IdeaList.IdeaId));
            cmd.WhereBuilder = SEMIdeaEditor.IdeaId == sli.ToArray();
            var dt = cmd.ExecuteDataReader(IlYQNUbRNj);

            List<IdeaEdit> lst2 = new List<IdeaEdit>();
            int index = 0;
            foreach (DataReaderItem row in dt.Read())
            {
                IdeaEdit idea = new IdeaEdit();

                idea.GroupId = (long)row[IdeaList.GroupId];
                idea.PlanId = (long)row[IdeaList.PlanId];
                idea.IdeaId = (long)row[SEMIdeaEditor.IdeaId];
                idea.ShowMode = (int)row[SEMIdeaEditor.ShowMode];
                // A Pause value of 1 means paused; any other value leaves the idea active.
                idea.Paused = ((int)row[SEMIdeaEditor.Pause]) == 1 ? true : false;
                // Index counts only ideas kept in the result: if row A is kept, B diverted and C
                // kept, A gets index 0 and C index 1, while B carries index 1 without advancing
                // the counter.
                idea.Index = index;
                idea.Style = (int)row[SEMIdeaEditor.Style];
                idea.Content = new IdeaContent();
                idea.Content.Title = (string)row[SEMIdeaEditor.Title];
                idea.Content.Desctext = (string)row[SEMIdeaEditor.Desctext];
                idea.Content.TargetUrl = (string)row[SEMIdeaEditor.Targeturl];
                idea.Content.ShowUrl = (string)row[SEMIdeaEditor.Showurl];
                // Ideas are diverted only when a list is passed; with null, every row is returned.
                if (cloneIdea != null)
                {
                    if (AUhQuCaQ6L.Contains((long)row[IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)row[IdeaList.GroupId]))
                    {
                        cloneIdea.Add(idea);
                        continue;
                    }
                }


                lst2.Add(idea);
                index++;
            }
            return lst2.ToArray();

        }





        /// <summary>
        /// 上传线上
        /// </summary>
        /// <param name="a">进度条</param>
        /// <param name="b">上传的创意Id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadIdea(Progress a, List<long> b, ELocalMateriayType ct)
        {
            // Saves edited ideas online. For each slice it loads the edits, uploads or converts
            // local media according to ct and calls Idea.Edit. It then logs failures and lets
            // UploadSaveManager.ModifyIdea write the returned data back and report how many ids
            // succeeded.
            try
            {
                // Declared outside the slice loop, so ids from every successful slice build up and
                // are listed again after each later success.
                List<long> notErrCopyId = new List<long>();
                if (a == null || b == null)
                {
                    return;
                }
                if (a.IsCancel)
                {
                    return;
                }
                // Slices use the save limit of the FeedIdea material type.
                var slices = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.Huichuan, EMaterialType.FeedIdea, EOperationType.Save));
                int addvalue = (int)(a.Value == -1 ? 0 : a.Value);
                int sumvalue = MyConvert.ToInt(a.Tag, 0);
                foreach (var slice in slices)
                {
                    if (a.IsCancel)
                    {
                        return;
                    }
                    List<long> copyIds = new List<long>();
                    // This overload fills copyIds, which is later passed to ModifyIdea together
                    // with the returned data.
                    var editlist = this.GetIdeaEdit(slice, ref copyIds, ct, null);
                    if (editlist == null)
                    {
                        foreach (var errId in slice)
                        {
                            Interlocked.Increment(ref sumvalue);
                            a.Tag = sumvalue;
                            // Lost data is logged under the Picture material type whatever ct is,
                            // and a null list ends the whole method.
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Picture.GetAttachBinderData(), errId.ToString(), "未知名称", "", "上传时数据丢失");
                        }
                        a.SetText(string.Format("成功任务数:{0} 总任务数:{1}", addvalue, sumvalue));
                        return;
                    }
                    switch (ct)
                    {
                        // An image whose path does not contain the account id text is treated as
                        // local and uploaded. Its path is replaced by the returned online URL only
                        // when the upload succeeds with data; otherwise the local path is sent
                        // unchanged.
                        case ELocalMateriayType.Picture:
                        case ELocalMateriayType.Picture2:
                        case ELocalMateriayType.TextExtension:

                            foreach (var edit in editlist)
                            {
                                if (!edit.Content.Pic1Img.Contains(this.COnQgr0X2W.ToString().Trim()))
                                {
                                    var pic1Item = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(this.COnQgr0X2W, edit.Content.Pic1Img);
                                    var result = Material.UploadImageInfo(this.COnQgr0X2W, new string[] { edit.Content.Pic1Img }, new string[] { pic1Item.FileMd5 }, new string[] { pic1Item.Extension });
                                    if (result.Datas != null && result.Status == EStatus.Success)
                                    {
                                        edit.Content.Pic1Img = result.Datas[0].HcImageUrl;
                                    }
                                }
                            }
                            break;
                        // App ideas carry three images, each checked and uploaded on its own, so
                        // one image can be replaced while another keeps its local path.
                        case ELocalMateriayType.AppIdea:
                            foreach (var edit in editlist)
                            {
                                if (!edit.Content.Pic1Img.Contains(this.COnQgr0X2W.ToString().Trim()))
                                {
                                    var pic1Item = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(this.COnQgr0X2W, edit.Content.Pic1Img);
                                    var result = Material.UploadImageInfo(this.COnQgr0X2W, new string[] { edit.Content.Pic1Img }, new string[] { pic1Item.FileMd5 }, new string[] { pic1Item.Extension });
                                    if (result.Datas != null && result.Status == EStatus.Success)
                                    {
                                        edit.Content.Pic1Img = result.Datas[0].HcImageUrl;
                                    }
                                }
                                if (!edit.Content.Pic2Img.Contains(this.COnQgr0X2W.ToString().Trim()))
                                {
                                    var pic2Item = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(this.COnQgr0X2W, edit.Content.Pic2Img);
                                    var result = Material.UploadImageInfo(this.COnQgr0X2W, new string[] { edit.Content.Pic2Img }, new string[] { pic2Item.FileMd5 }, new string[] { pic2Item.Extension });
                                    if (result.Datas != null && result.Status == EStatus.Success)
                                    {
                                        edit.Content.Pic2Img = result.Datas[0].HcImageUrl;
                                    }
                                }

                                if (!edit.Content.Pic3Img.Contains(this.COnQgr0X2W.ToString().Trim()))
                                {
                                    var pic3Item = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(this.COnQgr0X2W, edit.Content.Pic3Img);
                                    var result = Material.UploadImageInfo(this.COnQgr0X2W, new string[] { edit.Content.Pic3Img }, new string[] { pic3Item.FileMd5 }, new string[] { pic3Item.Extension });
                                    if (result.Datas != null && result.Status == EStatus.Success)
                                    {
                                        edit.Content.Pic3Img = result.Datas[0].HcImageUrl;
                                    }
                                }
                            }
                            break;
                        // Pic1Img is converted to an online image and Pic2Img is looked up for an
                        // uploaded video id; VideoId is set only when the lookup returns a
                        // positive value.
                        case ELocalMateriayType.SiteLinkIdea:
                        case ELocalMateriayType.Video2:
                            foreach (var edit in editlist)
                            {
                                var lcVideo = this.ejEQnBe1Tb.ConvertToOnlieImage(this.COnQgr0X2W, edit.Content.Pic1Img, false);
                                var aftVideo = this.ejEQnBe1Tb.GetAfterUploadMessage(this.COnQgr0X2W, edit.Content.Pic2Img);
                                if (aftVideo > 0)
                                {
                                    edit.VideoId = aftVideo;
                                }
                                edit.Content.Pic1Img = lcVideo;
                            }
                            break;
                        case ELocalMateriayType.DynamicIdea:
                            foreach (var edit in editlist)
                            {

                                // The lookup below reads b1_img before it is overwritten with the
                                // converted value, so it sees the original path.
                                var bOne = this.ejEQnBe1Tb.ConvertToOnlieImage(this.COnQgr0X2W, edit.Content.b1_img, false);

                                var aftimageB1 = this.ejEQnBe1Tb.GetAfterUploadMessage(this.COnQgr0X2W, edit.Content.b1_img);
                                if (aftimageB1 > 0)
                                {
                                    edit.VideoId = aftimageB1;
                                }
                                edit.Content.b1_img = bOne;
                            }
                            break;
                        // Text link ideas and AppIdea2 are sent without media handling; any other
                        // ct value also skips this step.
                        case ELocalMateriayType.TextLinkIdea:
                        case ELocalMateriayType.AppIdea2:
                            break;
                    }

                    var res = Idea.Edit(COnQgr0X2W, editlist);

                    // On success, every sent id and the ideas that GetSamePlanIdeas returns for
                    // them are requested again with Idea.List. Fails are read only when the status
                    // is not Success.
                    if (res.Status == EStatus.Success)
                    {
                        foreach (var edit in editlist)
                        {
                            notErrCopyId.Add(edit.IdeaId.Value);
                        }

                        var dcopyIds = Prilarix.HuiChuan.Bll.BIdea.GetSamePlanIdeas(this.COnQgr0X2W, notErrCopyId);
                        notErrCopyId.AddRange(dcopyIds);
                        Idea.List(COnQgr0X2W, notErrCopyId.ToArray(), EIdType.IdeaId);
                    }
                    else if (res.Fails != null)
                    {
                        foreach (var fail in res.Fails)
                        {
                            string title = "未知名称";
                            // A failure with a position outside the array or without content is
                            // logged under the default name.
                            if (fail.Postion >= 0 && editlist.Length > fail.Postion && editlist[fail.Postion].Content != null)
                            {
                                title = editlist[fail.Postion].Content.Title;
                            }
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Picture.GetAttachBinderData(), fail.Id.ToString(), title, fail.Code.ToString(), fail.Message);
                            Interlocked.Increment(ref sumvalue);
                        }
                    }

                    var data = res.Datas;
                    int nowvlaue = 0;
                    if (data != null && data.Length > 0)
                    {
                        // ModifyIdea returns the success count, and ids of the slice it does not
                        // count are added to Tag.
                        nowvlaue = UploadSaveManager.ModifyIdea(this.IlYQNUbRNj, data, copyIds, ct);
                    }
                    addvalue += nowvlaue;
                    sumvalue += slice.Count - nowvlaue;

                    a.Tag = sumvalue;
                    a.SetValue(addvalue); //进行进度条
                    a.SetText(string.Format("成功任务数:{0} 总任务数:{1}", addvalue, sumvalue));
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("创意篇", ex);
            }
        }

        /// <summary>
        /// Runs one upload pass for ids grouped by tag and reports the outcome; it does not reset
        /// Value or Tag, so the workers continue from whatever counts the progress object already
        /// holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState UploadIdea(Progress proggres, IProgress OpenCall, Dictionary<ETagType, List<long>> idlist, ELocalMateriayType ct)
        {


            try
            {
                // A cancel set before the call skips all work, and a null or empty dictionary
                // counts as success with nothing sent.
                if (proggres.IsCancel)
                {
                    return ProgressState.IsCancel;
                }
                if (idlist == null || idlist.Count == 0)
                {
                    return ProgressState.Success;
                }

                // The total counts the ids of every list, with a null list counting 0; for example
                // Add 3, Modify 5 and Delete 2 give a total of 10.
                int count = 0;
                foreach (var item in idlist)
                {
                    count += item.Value?.Count ?? 0;
                }

                proggres.SetTotalValue(count);
                List<long> adddata;
                // Workers run in the fixed order add, state, modify, delete, each only when its
                // tag key is present; a key mapped to null still calls its worker.
                if (idlist.TryGetValue(ETagType.Add, out adddata))
                {
                    UploadIdeaAdd(proggres, adddata, ct);
                }

                List<long> changedata;
                if (idlist.TryGetValue(ETagType.State, out changedata))
                {
                    UploadIdeaState(proggres, changedata, ct);
                }

                List<long> modifydata;
                if (idlist.TryGetValue(ETagType.Modify, out modifydata))
                {

                    UploadIdea(proggres, modifydata, ct);
                }
                List<long> deletelist;
                if (idlist.TryGetValue(ETagType.Delete, out deletelist))
                {

                    UploadIdeaDelete(proggres, deletelist);
                }
                // A cancel seen after the workers return gives IsCancel, even though some slices
                // may already be uploaded.
                if (proggres.IsCancel)
                {
                    return ProgressState.IsCancel;
                }

                // A Tag above 0, whether raised in this pass or carried in, gives Fails.
                if (MyConvert.ToInt(proggres.Tag, 0) > 0)
                {
                    return ProgressState.Fails;
                }
                return ProgressState.Success;
            }
            catch (Exception ex)
            {
                // An exception that escapes a worker or the counting step is logged and reported
                // as Fails.
                LogHelper.Error("上传创意出现错误:", ex);
                return ProgressState.Fails;
            }
        }
    }
}
