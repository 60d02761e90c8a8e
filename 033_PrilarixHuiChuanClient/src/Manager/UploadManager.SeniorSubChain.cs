/*
 * Pushes locally edited SeniorSubChain ideas to the remote idea API and removes deleted ones,
 * keeping the local tables and a shared Progress object in step. On the upload path, OnUploadAdd
 * splits the IDs into chunks by the configured limit, PackageData builds IdeaEdit payloads from
 * the editor and IdeaList tables, Idea.SearchAdd sends each chunk, and the returned remote IDs are
 * written back through UploadSaveManager and BCommandHelper. On the delete path, OnUploadDelete
 * calls Idea.Delete per chunk, takes titles from GetIdeaInfo for the failure log, and removes
 * locally only the IDs the API did not reject. Both methods carry the success count in
 * Progress.Value and the failure count in Progress.Tag, so a later run continues from the earlier
 * totals.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Manager
{
    /// <summary>
    /// 上传管理器
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// 上传创意
        /// </summary>
        /// <param name="a">进度信息</param>
        /// <param name="ids">标签ID列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUploadAdd(Progress a, List<long> ids)
        {
            try
            {
                //先校验入参是否正确，错误则直接退出
                if (a == null || ids == null)
                {
                    return;
                }

                //校验任务是否已经取消，如果已取消则不继续执行
                if (a.IsCancel)
                {
                    return;
                }

                //根据配置，把标签以最大上传数切割
                var sourceList = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.慧推, EMaterialType.创意, EOperationType.批量添加));

                //获取在操作开始之前，Progress里面的Value。有可能打开工具的时候下载过一部分，也有可能重新执行的，所以要记住本条开始之前，下载了多少，失败了多少
                int v = a.Value == -1 ? 0 : (int)a.Value;
                // Below, f works as the failure count: it grows only on local or API failures, and
                // it is the 失败 figure in the progress text.
                int f = MyConvert.ToInt(a.Tag);//Tag里面用来记录执行了多少。比如页面加载的时候下载应该是执行了90了，那么这个90可以存到a.Tag，以后每执行一次就累加一次，这样a.Value只要记录下载了多少，a.Tag就能记录总共执行了多少
                // Each chunk is a separate API call, and the progress is updated after each chunk,
                // so the shown totals grow chunk by chunk.
                foreach (List<long> list in sourceList)
                {
                    //校验任务是否已经取消，如果已取消则不继续执行
                    if (a.IsCancel)
                    {
                        return;
                    }

                    var failIdeas = new List<IdeaEdit>();//创建一个List用来装本地校验不通过的创意
                    // 品牌专区 is not 修改, so PackageData takes its full-copy branch and every template
                    // field is sent. Ideas whose plan or group is excluded land in failIdeas
                    // instead of the returned array.
                    var addDatas = PackageData(list, ETagType.品牌专区, failIdeas);//用本地数据组包一个用于上传的创意参数
                    if (addDatas == null)//如果没有数据则全部报告本地错误并跳过搜索上传的步骤
                    {
                        //本地没数据的记录本地错误的日志
                        foreach (long i in list)
                        {
                            //增加操作到日志
                            Interlocked.Increment(ref f);
                            a.Tag = f;
                            _logGroupWrite(i.ToString());
                        }

                        //发送进度信息
                        a.SetText(string.Format("创意上传完成，成功{0}个，失败{1}个", v, f));
                        return;
                    }

                    //记录本地校验不通过的创意的日志
                    if (failIdeas != null && failIdeas.Count > 0)
                    {
                        // Each excluded idea is logged with the local failure code and message and
                        // counted as a failure. a.Tag is only written back after the API call.
                        foreach (IdeaEdit edit in failIdeas)
                        {
                            var t = "";
                            if (edit.Content != null)
                            {
                                t = edit.Content.Title;
                            }

                            // Content is read only for the log title; when it is null the idea is
                            // logged with an empty title.
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.创意.GetAttachBinderData(), edit.IdeaId.ToString(), t, StaticConfig.LOCAL_FAIL_CODE, StaticConfig.LOCAL_FAIL_MESSAGE);
                            Interlocked.Increment(ref f);
                        }
                    }

                    //执行 创意API.批量添加
                    var re = Idea.SearchAdd(COnQgr0X2W, 10144, addDatas);

                    //写入失败样本的日志
                    var successIdeas = addDatas.ToList();//创建一个上传的创意列表，失败的会被移除
                    if (re.Fails != null)
                    {
                        foreach (Fail failInfo in re.Fails)
                        {
                            var title = "选择了系统推荐创意";
                            // Postion indexes addDatas, which matches the Index that PackageData
                            // gave each model. A position out of range is still logged and counted
                            // as a failure, but nothing is removed from successIdeas.
                            if (failInfo.Postion >= 0 && addDatas.Length > failInfo.Postion)
                            {
                                if (addDatas[failInfo.Postion].Content != null)
                                {
                                    title = addDatas[failInfo.Postion].Content.Title;
                                }

                                // Removing rejected entries makes successIdeas line up with
                                // returnDatas. Example: three uploads with a failure at position 1
                                // leave successIdeas as [0, 2], so returnDatas[0] pairs with local
                                // idea 0 and returnDatas[1] with local idea 2.
                                successIdeas.Remove(addDatas[failInfo.Postion]);
                            }

                            OvGQK9dFnA.WriteLog(ELocalMateriayType.创意.GetAttachBinderData(), failInfo.Id.ToString(), title, failInfo.Code.ToString(), failInfo.Message);
                            Interlocked.Increment(ref f);
                        }
                    }

                    //写入成功样本的日志
                    var returnDatas = re.Datas;
                    List<Command> cmdList = new List<Command>();
                    var successIdList = new List<long>();//记录保存成功的创意ID
                    if (returnDatas != null && returnDatas.Length > 0)
                    {
                        // Pairing relies on returnDatas keeping the same order as the uploads that
                        // were accepted. A returnDatas longer than successIdeas would index past
                        // its end.
                        for (int i = 0; i < returnDatas.Length; i++)
                        {
                            if (returnDatas[i] != null)
                            {
                                // A returned IdeaId of 0 is skipped and counted neither as a
                                // success nor as a failure, so v + f can fall short of the number
                                // of IDs.
                                if (returnDatas[i].IdeaId != 0)
                                {
                                    // Passes the local ID and the remote ID, plus the returned
                                    // State converted to EIdeaStatus. SaveIdeaId fills
                                    // successIdList and cmdList, and the next call applies them.
                                    UploadSaveManager.SaveIdeaId(successIdList, cmdList, IlYQNUbRNj, successIdeas[i].IdeaId.Value, returnDatas[i].IdeaId.Value, ToEnum<EIdeaStatus>(returnDatas[i].State));
                                    v++;
                                }
                            }
                        }
                    }

                    // Runs once per chunk, applying every command gathered for that chunk's
                    // successful ideas in one batch.
                    BCommandHelper.IdeaAddUpload(cmdList, successIdList, ELocalMateriayType.创意, IlYQNUbRNj);
                    // Writing both counters back lets the next chunk, or a later run, start from
                    // these totals.
                    a.Tag = f;
                    a.SetValue(v);
                    a.SetText(string.Format("创意上传完成，成功{0}个，失败{1}个", v, f));
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole run. Chunks already finished keep their local
                // writes and progress values.
                Loger.Log4Helper.Logger.Error("创意上传失败", e);
            }
        }

        /// <summary>
        /// 写入本地错误的日志
        /// </summary>
        /// <param name="id">创意ID</param>
        private void _logGroupWrite(string id)
        {
            // Logs an ID that has no usable local data under the fixed local-failure title, code
            // and message.
            OvGQK9dFnA.WriteLog(ELocalMateriayType.创意.GetAttachBinderData(), id, StaticConfig.LOCAL_FAIL, StaticConfig.LOCAL_FAIL_CODE, StaticConfig.LOCAL_FAIL_MESSAGE);
        }

        /// <summary>
        /// 上传删除创意
        /// </summary>
        /// <param name="a">源数据列表</param>
        /// <param name="ids">ids标签ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUploadDelete(Progress a, List<long> ids)
        {
            try
            {
                //先校验入参是否正确，错误则直接退出
                if (a == null || ids == null)
                {
                    return;
                }

                //校验任务是否已经取消，如果已取消则不继续执行
                if (a.IsCancel)
                {
                    return;
                }

                //根据配置，把标签以最大删除数切割
                var sourceList = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.慧推, EMaterialType.创意, EOperationType.批量删除));

                //获取在操作开始之前，Progress里面的Value。有可能打开工具的时候下载过一部分，也有可能重新执行的，所以要记住本条开始之前，下载了多少，失败了多少
                int v = a.Value == -1 ? 0 : (int)a.Value;
                int f = MyConvert.ToInt(a.Tag);//Tag里面用来记录执行了多少。比如页面加载的时候下载应该是执行了90了，那么这个90可以存到a.Tag，以后每执行一次就累加一次，这样a.Value只要记录下载了多少，a.Tag就能记录总共执行了多少
                // Declared outside the loop, so it builds up over all chunks. Despite its name, it
                // holds the IDs the API rejected. The Except below only compares it against the
                // current chunk.
                var successIds = new List<long>();
                // Unlike the add path, the loop does not check IsCancel between chunks.
                foreach (List<long> list in sourceList)
                {
                    //执行 创意API.批量删除
                    var re = Idea.Delete(COnQgr0X2W, list.ToArray());

                    // Titles are read from the local rows, which stay in place until DeleteIdeaId
                    // runs below.
                    var titleDict = GetIdeaInfo(list);

                    //写入接口返回的错误日志
                    if (re.Fails != null)
                    {
                        foreach (Fail failInfo in re.Fails)
                        {
                            //把错误情况显示在日志里
                            if (failInfo.Code != 9016042)//不是找不到创意ID则写入日志
                            {
                                // Only a rejection with a valid position can be tied to an ID and
                                // excluded from the local delete.
                                if (failInfo.Postion >= 0 && list.Count > failInfo.Postion)
                                {
                                    var ideaId = list[failInfo.Postion];
                                    // titleDict only holds IDs that have a local row. An ID
                                    // without one is logged with an empty title.
                                    OvGQK9dFnA.WriteLog(ELocalMateriayType.创意.GetAttachBinderData(), ideaId.ToString(), titleDict.ContainsKey(ideaId) ? titleDict[ideaId] : "", failInfo.Code.ToString(), failInfo.Message);
                                    // The rejected ID goes into successIds, which keeps its local
                                    // row from being deleted.
                                    successIds.Add(ideaId);
                                }
                                else
                                {
                                    // An out-of-range position is only written to the application
                                    // log. No ID is excluded for it, so the whole chunk is still
                                    // treated as deleted.
                                    Loger.Log4Helper.Logger.Error("删除创意失败原因" + failInfo.Code.ToString() + "失败的位置" + failInfo.Postion.ToString());
                                }
                            }
                        }
                    }

                    var returnDatas = re.Datas;
                    var oriSum = 0;
                    // Example: a chunk of five with one in-range rejection other than 9016042
                    // gives thisResult four IDs. A rejection with code 9016042 is not excluded, so
                    // that ID is also removed locally.
                    var thisResult = list.Except(successIds).ToList();
                    // When the API returns no Datas, nothing is deleted locally and oriSum stays
                    // 0.
                    if (returnDatas != null && thisResult.Count > 0)
                    {
                        oriSum = thisResult.Count;
                        UploadSaveManager.DeleteIdeaId(IlYQNUbRNj, thisResult);
                    }

                    v = v + oriSum;
                    // Every ID in the chunk not deleted locally counts as a failure. In the
                    // example above, v grows by 4 and f by 1; with no Datas, all five count as
                    // failures.
                    f = f + (list.Count - oriSum);
                    a.Tag = f;
                    a.SetValue(v);
                    a.SetText(string.Format("创意上传完成，成功{0}个，失败{1}个", v, f));
                }
            }
            catch (Exception e)
            {
                Loger.Log4Helper.Logger.Error("删除创意失败", e);
            }
        }

        /// <summary>
        /// 根据id获取创意标题
        /// </summary>
        /// <param name="ids"> id</param>
        /// <returns>返回存放创意ID和标题的字典</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetIdeaInfo(List<long> ids)
        {
            // Reads the idea ID and title columns only, for the failure log in OnUploadDelete.
            var cmdIdea = ((Table)SEMSeniorSubChainEditor).Select(new SqlColumn[] { ((SEMSeniorTable)SEMSeniorSubChain).IdeaId, SEMSeniorSubChain.Title });
            // Comparing the column with an array turns the filter into a match against any of the
            // given IDs.
            cmdIdea.WhereBuilder = (WhereBuilder)(((SEMSeniorTable)SEMSeniorSubChain).IdeaId == ids.ToArray());
            var ldrIdea = cmdIdea.ExecuteDataReader(IlYQNUbRNj);
            var dict = new Dictionary<long, string>();
            foreach (DataReaderItem item in ldrIdea.Read())
            {
                // If an ID appears on more than one row, the last row read sets its title.
                dict[(long)item[((SEMSeniorTable)SEMSeniorSubChain).IdeaId]] = (string)item[SEMSeniorSubChain.Title];
            }

            return dict;
        }

        /// <summary>
        /// 用本地数据组包用于上传的创意参数
        /// </summary>
        /// <param name="ids">创意ID列表</param>
        /// <param name="tagType">标签类型</param>
        /// <param name="failIdeas">不上传的创意列表</param>
        /// <returns>创意参数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] PackageData(List<long> ids, ETagType tagType, List<IdeaEdit> failIdeas = null)
        {
            // The inner join with IdeaList supplies the plan and group IDs. An editor row with no
            // matching IdeaList row is left out entirely.
            var cmdEditor = ((Table)SEMSeniorSubChainEditor).Select(DGZQ6aEMiH);
            cmdEditor.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(((SEMSeniorTable)SEMSeniorSubChainEditor).IdeaId, IdeaList.IdeaId) });
            cmdEditor.WhereBuilder = (WhereBuilder)(((SEMSeniorTable)SEMSeniorSubChainEditor).IdeaId == ids.ToArray());
            var ldrEditor = cmdEditor.ExecuteDataReader(IlYQNUbRNj);

            // Original rows are only consulted in 修改 mode, but this query runs for every call.
            var cmdOrigin = ((Table)SEMSeniorSubChain).Select(LomQJjsQVS);
            cmdOrigin.WhereBuilder = (WhereBuilder)(((SEMSeniorTable)SEMSeniorSubChain).IdeaId == ids.ToArray());
            var ldrOrigin = cmdOrigin.ExecuteDataReader(IlYQNUbRNj);

            var result = new List<IdeaEdit>();
            int index = 0;
            foreach (DataReaderItem item in ldrEditor.Read())
            {
                var model = new IdeaEdit();
                model.GroupId = (long)item[IdeaList.GroupId];
                model.PlanId = (long)item[IdeaList.PlanId];
                model.IdeaId = (long?)item[SEMIdeaEditor.IdeaId];
                model.ShowMode = (int?)item[SEMIdeaEditor.ShowMode];
                model.Paused = (int)item[SEMIdeaEditor.Pause] == 1;
                // index only advances when a model is added to result, so Index equals the model's
                // position in the returned array. OnUploadAdd relies on this to map Fail.Postion
                // back to a payload.
                model.Index = index;
                // This is the same style number that OnUploadAdd passes to Idea.SearchAdd.
                model.Style = 10144;
                model.Content = null;

                var template = new Template_SeniorSubChain();
                // In 修改 mode a field is set only when BTag.CheckValue reports that the edited
                // value differs from the original. Unchanged fields stay unset in the template.
                if (tagType == ETagType.修改)
                {
                    //只上传与原始数据不同的字段
                    var origin = ldrOrigin.Read().Find(o => (long)o[((SEMSeniorTable)SEMSeniorSubChain).IdeaId] == model.IdeaId);
                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Title, item[SEMSeniorSubChainEditor.Title], origin[SEMSeniorSubChain.Title]))
                    {
                        template.title = (string)item[SEMSeniorSubChainEditor.Title];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.DescText, item[SEMSeniorSubChainEditor.DescText], origin[SEMSeniorSubChain.DescText]))
                    {
                        template.desc_text = (string)item[SEMSeniorSubChainEditor.DescText];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.ShowUrl, item[SEMSeniorSubChainEditor.ShowUrl], origin[SEMSeniorSubChain.ShowUrl]))
                    {
                        template.show_url = (string)item[SEMSeniorSubChainEditor.ShowUrl];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.TargetUrl, item[SEMSeniorSubChainEditor.TargetUrl], origin[SEMSeniorSubChain.TargetUrl]))
                    {
                        template.target_url = (string)item[SEMSeniorSubChainEditor.TargetUrl];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.H11, item[SEMSeniorSubChainEditor.H11], origin[SEMSeniorSubChain.H11]))
                    {
                        template.tag1h1 = (string)item[SEMSeniorSubChainEditor.H11];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Text1, item[SEMSeniorSubChainEditor.Text1], origin[SEMSeniorSubChain.Text1]))
                    {
                        template.text1 = (string)item[SEMSeniorSubChainEditor.Text1];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Target1, item[SEMSeniorSubChainEditor.Target1], origin[SEMSeniorSubChain.Target1]))
                    {
                        template.target1 = (string)item[SEMSeniorSubChainEditor.Target1];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.H21, item[SEMSeniorSubChainEditor.H21], origin[SEMSeniorSubChain.H21]))
                    {
                        template.tag2h1 = (string)item[SEMSeniorSubChainEditor.H21];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Text2, item[SEMSeniorSubChainEditor.Text2], origin[SEMSeniorSubChain.Text2]))
                    {
                        template.text2 = (string)item[SEMSeniorSubChainEditor.Text2];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Target2, item[SEMSeniorSubChainEditor.Target2], origin[SEMSeniorSubChain.Target2]))
                    {
                        template.target2 = (string)item[SEMSeniorSubChainEditor.Target2];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.H31, item[SEMSeniorSubChainEditor.H31], origin[SEMSeniorSubChain.H31]))
                    {
                        template.tag3h1 = (string)item[SEMSeniorSubChainEditor.H31];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Text3, item[SEMSeniorSubChainEditor.Text3], origin[SEMSeniorSubChain.Text3]))
                    {
                        template.text3 = (string)item[SEMSeniorSubChainEditor.Text3];
                    }

                    if (!BTag.CheckValue(SEMSeniorSubChainEditor.Target3, item[SEMSeniorSubChainEditor.Target3], origin[SEMSeniorSubChain.Target3]))
                    {
                        template.target3 = (string)item[SEMSeniorSubChainEditor.Target3];
                    }
                }
                else
                {
                    // In every mode other than 修改, all thirteen fields are copied from the editor
                    // row whether or not they changed.
                    template.title = (string)item[SEMSeniorSubChainEditor.Title];
                    template.desc_text = (string)item[SEMSeniorSubChainEditor.DescText];
                    template.target_url = (string)item[SEMSeniorSubChainEditor.TargetUrl];
                    template.show_url = (string)item[SEMSeniorSubChainEditor.ShowUrl];
                    template.tag1h1 = (string)item[SEMSeniorSubChainEditor.H11];
                    template.text1 = (string)item[SEMSeniorSubChainEditor.Text1];
                    template.target1 = (string)item[SEMSeniorSubChainEditor.Target1];
                    template.tag2h1 = (string)item[SEMSeniorSubChainEditor.H21];
                    template.text2 = (string)item[SEMSeniorSubChainEditor.Text2];
                    template.target2 = (string)item[SEMSeniorSubChainEditor.Target2];
                    template.tag3h1 = (string)item[SEMSeniorSubChainEditor.H31];
                    template.text3 = (string)item[SEMSeniorSubChainEditor.Text3];
                    template.target3 = (string)item[SEMSeniorSubChainEditor.Target3];
                }

                // Serialized only after all fields are set, so in 修改 mode the JSON holds just the
                // changed fields beside the unset ones.
                model.IdeaContent = MyJson.SerializeObject(template, "");

                //所属计划或单元在列表中的创意不上传
                if (failIdeas != null)
                {
                    // The check runs only when the caller passes failIdeas. A model whose plan ID
                    // is in AUhQuCaQ6L, or whose group ID is in RpEQU8lHmE, goes to failIdeas and
                    // does not advance index.
                    if (AUhQuCaQ6L.Contains((long)item[IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[IdeaList.GroupId]))
                    {
                        failIdeas.Add(model);
                        continue;
                    }
                }

                result.Add(model);
                index++;
            }

            // Returns an empty array, not null, when no editor rows match or all of them are
            // excluded.
            return result.ToArray();
        }
    }
}
