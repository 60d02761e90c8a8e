/*
 * Copies Baidu feed plans, groups and ideas through the QuaveNor API: it reads the source objects,
 * gives each copy a time-stamped name, points it at its new parent and adds it again; it can also
 * rebuild an idea by deleting it and adding it back. PlanCopy goes from a plan to its groups and
 * then to their ideas, GroupCopy copies a group and its ideas into each target plan, and IdeaCopy
 * adds one idea to each target group, each repeated copyNum times. Failed adds are written to the
 * Progress log, and any exception ends the method and is only written to LogHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Common
{
    // The API classes, and the V3 tables for GroupOcpcSetting; inside the namespace so that the
    // aliases win over QuaveNor.Plan/Group/Idea and the Baidufeed table types.
    using static Prilarix.Data.V3.BaiduFeed;
    using Plan = QuaveNor.Baidu.Feed.Plan;
    using Group = QuaveNor.Baidu.Feed.Group;
    using Idea = QuaveNor.Baidu.Feed.Idea;
    using OCPCType = QuaveNor.Baidu.Feed.Model.OCPCType;
    using GroupInfo = QuaveNor.Model.GroupBfInfo;
    using IdeaInfo = QuaveNor.Model.IdeaBfInfo;

    /// <summary>
    /// Stateless static helper; every method reports problems through the supplied Progress or
    /// LogHelper and returns nothing.
    /// </summary>
    public class EasyCopyHelper
    {
        /// <summary>
        /// 计划复制
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="copyNum">份数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlanCopy(long accId, long planId, int copyNum, Progress sp)
        {
            try
            {
                // Set by the first failed add; the current round still finishes its remaining
                // groups and ideas, but the next round stops at the check at the top of the loop.
                var flag = false;
                var acc_id = accId;
                var plan_ids = new List<long>() { planId };
                // The fetched objects are changed in place and sent back as new objects, so their
                // ids and parent ids are overwritten before each add.
                var planEditList = ApiHelper.GetPlans(acc_id, plan_ids);
                foreach (var planEdit in planEditList)
                {
                    //需要复制计划
                    var planName = planEdit.PlanName;
                    // Runs copyNum rounds; with copyNum zero or negative nothing is copied and
                    // nothing is logged.
                    for (var i = 1; i <= copyNum; i++)
                    {
                        if (flag) break;
                        //复制计划
                        planEdit.PlanName = planName + "_" + DateTime.Now.ToString("MMddHHmmss");
                        var planR = Plan.Add(accId, new[] { planEdit });
                        // The default EStatus value is treated as success; any other status is
                        // logged, sets the flag and skips to the next round, which then breaks
                        // out.
                        if (planR.Status != default(EStatus))
                        {
                            flag = true;
                            sp.WriteLog(accId + "", planEdit.PlanId + "", planR.Fails[0].ToString(), null, null, null, null, planR.Code + "",
                                planR.Message);
                            continue;
                        }

                        // The id of the plan just created becomes the parent of every group copied
                        // in this round.
                        long newPlanId = planR.Datas[0].PlanId.Value;
                        //取出得到的组列表,进行新计划内组循环
                        foreach (var groupEdit in ApiHelper.GetGroupsByPlan(accId, planId))
                        {
                            // Keeps the source group id before the object is changed, because the
                            // ideas are still read from the source group.
                            var groupId = groupEdit.GroupId;
                            //改计划ID为新复制的计划Id
                            groupEdit.PlanId = newPlanId;
                            // For this campaign type only the listed Ocpc fields go into a fresh
                            // OCPCType and every other field keeps its OCPCType default; a null
                            // Ocpc throws here and ends the whole copy through the catch.
                            if (planEdit.CampaignType == 4)
                            {
                                groupEdit.Ocpc = new OCPCType
                                {
                                    AppTransId = groupEdit.Ocpc.AppTransId,
                                    LpUrl = groupEdit.Ocpc.LpUrl,
                                    OptimizeDeepTrans = groupEdit.Ocpc.OptimizeDeepTrans,
                                    PayMode = groupEdit.Ocpc.PayMode,
                                    TransFrom = groupEdit.Ocpc.TransFrom,
                                    TransType = groupEdit.Ocpc.TransType,
                                    DeepTransType = groupEdit.Ocpc.DeepTransType,
                                    MonitorURL = groupEdit.Ocpc.MonitorURL,
                                };
                            }
                            //复制组
                            ReturnArray<GroupInfo> groupR = Group.Add(accId, new[] { groupEdit });
                            // A failed group add skips only this group's ideas; the remaining
                            // groups of this round are still tried.
                            if (groupR.Status != default(EStatus))
                            {
                                flag = true;
                                sp.WriteLog(accId + "", planEdit.PlanId + "", planName, groupEdit.GroupId + "", groupEdit.GroupName, null, null, groupR.Code + "", groupR.Message);
                                continue;
                            }

                            // New parent for the copied ideas; the ideas themselves are read with
                            // the old group id and the source planId.
                            long newGroupId = groupR.Datas[0].GroupId.Value;
                            foreach (var ideaEdit in ApiHelper.GetIdeasByGroup(accId, groupId.GetValueOrDefault(), planId))
                            {
                                var ideaName = ideaEdit.IdeaName;
                                ideaEdit.GroupId = newGroupId;
                                // Each copied idea gets the same ten-digit time suffix as the
                                // copied plan name.
                                ideaEdit.IdeaName = ideaName + "_" + DateTime.Now.ToString("MMddHHmmss");
                                //复制创意
                                ReturnArray<IdeaInfo> ideaR = IdeaHelper.Add(accId, new[] { ideaEdit });
                                if (ideaR.Status != default(EStatus))
                                {
                                    flag = true;
                                    sp.WriteLog(accId + "", null, null, null, null, ideaEdit.IdeaId + "", planName, ideaR.Code + "", ideaR.Message);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing Datas entry or a null Ocpc, stops
                // all remaining rounds and is only logged.
                LogHelper.Log.Error("" + ex);
            }
        }

        /// <summary>
        /// 组复制
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="copyNum">份数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GroupCopy(long accId, long groupId, List<long> destPlanIds, int copyNum, Progress sp)
        {
            // Copies one group copyNum times into each target plan, or back into its own plan when
            // destPlanIds is null.
            try
            {
                Dictionary<long, int> desSubjectDict = null;
                // Subject of the source group; a target plan whose subject differs is skipped with
                // a log entry instead of being copied into.
                var subject = BPlan.GetSubjectByGroupId(accId, groupId);
                //复制组
                var flag = false;
                //取出原组信息
                foreach (var groupEdit in ApiHelper.GetGroups(accId, groupId))
                {
                    //目标计划如果没设定则为原始计划ID
                    if (destPlanIds == null) destPlanIds = new List<long>() { MyConvert.ToLong(groupEdit.PlanId, 0L) };
                    // Filled once, from the first source group, with one subject per target plan;
                    // a duplicate id in destPlanIds shares one entry but is visited twice, so it
                    // gets two copies per round.
                    if (desSubjectDict == null)
                    {
                        desSubjectDict = new Dictionary<long, int>();
                        foreach (var planId in destPlanIds)
                        {
                            desSubjectDict[planId] = BPlan.GetSubjectByPlanId(accId, planId);
                        }
                    }

                    //取出组名
                    var groupName = groupEdit.GroupName;
                    // The source plan id, kept because groupEdit.PlanId is overwritten with each
                    // target plan below.
                    var oldPlanId = MyConvert.ToLong(groupEdit.PlanId, 0L);

                    // Rounds run from 1, and the round number i is written to the log so a failure
                    // can be matched to its round.
                    for (var i = 1; i <= copyNum; i++)
                    {
                        if (flag) break;
                        foreach (var planId in destPlanIds)
                        {
                            if (desSubjectDict[planId] != subject)
                            {
                                sp.WriteLog(accId + "", groupId + "", planId + "", i + "", (-19) + "", "该组不能复制到该计划!");
                                continue;
                            }
                            //改组名
                            groupEdit.GroupName = groupName + "_" + DateTime.Now.ToString("MMddHHmmss");
                            //获取新计划ID
                            groupEdit.PlanId = planId;
                            // Reads the target plan from the local store; the sixth value of its
                            // first row, parsed as an int with 0 as fallback, decides the Ocpc
                            // handling. A plan missing from the store throws and ends the method.
                            var mt = BPlan.Select(accId, planId).ToList();
                            var ct = MyConvert.ToInt((string)mt[0].Data[5], 0);
                            // Type 4 keeps these Ocpc fields, including MonitorURL, as the plan
                            // copy does.
                            if (ct == 4)
                            {
                                groupEdit.Ocpc = new OCPCType
                                {
                                    DeepTransType = groupEdit.Ocpc.DeepTransType,
                                    AppTransId = groupEdit.Ocpc.AppTransId,
                                    LpUrl = groupEdit.Ocpc.LpUrl,
                                    TransFrom = groupEdit.Ocpc.TransFrom,
                                    TransType = groupEdit.Ocpc.TransType,
                                    PayMode = groupEdit.Ocpc.PayMode,
                                    OptimizeDeepTrans = groupEdit.Ocpc.OptimizeDeepTrans,
                                    MonitorURL = groupEdit.Ocpc.MonitorURL
                                };
                            }
                            // For this value the Ocpc bids come from the local group record rather
                            // than from the API object.
                            if (ct == 1)
                            {
                                // groupEdit.PlanId already holds the target plan here, so the
                                // local lookup uses the source group id together with its original
                                // plan id.
                                var mp = BGroup.Select(accId, groupId, oldPlanId).ToList();
                                // OcpcBid is stored as JSON and deserialized as a double; a value
                                // that does not parse throws and ends the method through the
                                // catch.
                                double ocpcBid = MyJson.Deserialize<double>(mp[0][GroupOcpcSetting.OcpcBid].Value);
                                // A blank OptimizeDeepTrans becomes null, and then DeepOcpcBid
                                // below falls back to a fresh OCPCType's default.
                                object optimizeDeepTrans = string.IsNullOrWhiteSpace(mp[0][GroupOcpcSetting.OptimizeDeepTrans].Value.ToString()) ? null : mp[0][GroupOcpcSetting.OptimizeDeepTrans].Value;
                                // A stored TransType of 1 turns on IsSkipStageOne; any other
                                // value, or one that does not convert to an int (which yields 0),
                                // leaves it false.
                                var skipStageOne = MyConvert.ToInt(mp[0][GroupOcpcSetting.TransType].Value, 0) == 1;
                                // With no Ocpc on the fetched group none of the stored values are
                                // applied, and the group is added without them.
                                if (groupEdit.Ocpc != null)
                                {
                                    groupEdit.Ocpc = new OCPCType
                                    {
                                        DeepTransType = groupEdit.Ocpc.DeepTransType,
                                        AppTransId = groupEdit.Ocpc.AppTransId,
                                        LpUrl = groupEdit.Ocpc.LpUrl,
                                        TransFrom = groupEdit.Ocpc.TransFrom,
                                        TransType = groupEdit.Ocpc.TransType,
                                        PayMode = groupEdit.Ocpc.PayMode,
                                        OptimizeDeepTrans = groupEdit.Ocpc.OptimizeDeepTrans,
                                        IsSkipStageOne = skipStageOne,
                                        DeepOcpcBid = optimizeDeepTrans != null ? MyConvert.ToDouble(optimizeDeepTrans, 0) : new OCPCType().DeepOcpcBid,
                                        OcpcBid = ocpcBid,
                                        MonitorURL = groupEdit.Ocpc.MonitorURL
                                    };
                                }
                            }
                            // groupEdit is shared across target plans and rounds, so whatever this
                            // add sends carries the name, plan and Ocpc set in this pass.
                            ReturnArray<GroupInfo> groupR = Group.Add(accId, new[] { groupEdit });
                            // A failed group add logs with code -19, sets the flag and moves on to
                            // the next target plan in this round.
                            if (groupR.Status != default(EStatus))
                            {
                                flag = true;
                                sp.WriteLog(accId + "", groupId + "", planId + "", i + "", (-19) + "", groupR.Message);
                                continue;
                            }

                            long newGroupId = groupR.Datas[0].GroupId.Value;
                            // Ideas are read again from the source group and its original plan for
                            // every target, so each copy gets its own fetched objects.
                            foreach (var ideaEdit in ApiHelper.GetIdeasByGroup(accId, groupId, oldPlanId))
                            {
                                var ideaName = ideaEdit.IdeaName;
                                ideaEdit.GroupId = newGroupId;
                                // The suffix is rebuilt from the saved name, so it does not pile
                                // up across targets.
                                ideaEdit.IdeaName = ideaName + "_" + DateTime.Now.ToString("MMddHHmmss");
                                ReturnArray<IdeaInfo> ideaR = IdeaHelper.Add(accId, new[] { ideaEdit });
                                if (ideaR.Status != default(EStatus))
                                {
                                    flag = true;
                                    sp.WriteLog(accId + "", groupId + "", planId + "", i + "", (-19) + "", ideaR.Message);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("" + ex);
            }
        }

        /// <summary>
        /// 创意复制
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <param name="copyNum">份数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IdeaCopy(long accId, long ideaId, List<long> destGroupIds, int copyNum, Progress sp)
        {
            // Copies one idea copyNum times into each target group, or back into its own group
            // when destGroupIds is null.
            try
            {
                var flag = false;
                var ideaEditList = ApiHelper.GetIdeas(accId, ideaId);
                // Subject of the source idea, compared with each target group's subject before
                // anything is added.
                var subject = BPlan.GetSubjectByIdeaId(accId, ideaId);
                Dictionary<long, int> desSubjectDict = null;
                foreach (var ideaEdit in ideaEditList)
                {
                    //目标组如果没设定则为原始组ID
                    if (destGroupIds == null) destGroupIds = new List<long>() { ideaEdit.GroupId.GetValueOrDefault() };
                    // Filled once, from the first fetched idea; the same ideaEdit object is then
                    // reused for every group and round.
                    if (desSubjectDict == null)
                    {
                        desSubjectDict = new Dictionary<long, int>();
                        foreach (var groupId in destGroupIds)
                        {
                            desSubjectDict[groupId] = BPlan.GetSubjectByGroupId(accId, groupId);
                        }
                    }

                    var ideaName = ideaEdit.IdeaName;

                    for (var i = 1; i <= copyNum; i++)
                    {
                        if (flag) break;
                        foreach (var groupId in destGroupIds)
                        {
                            // A mismatched group is skipped with code -19 and does not set the
                            // flag, so later groups and rounds still run.
                            if (desSubjectDict[groupId] != subject)
                            {
                                sp.WriteLog(accId + "", ideaId + "", groupId + "", i + "", (-19) + "", "该创意不能复制到该组!");
                                continue;
                            }
                            // Pointing the reused object at the target group and renaming it from
                            // the saved ideaName is all that changes between adds.
                            ideaEdit.GroupId = groupId;
                            ideaEdit.IdeaName = ideaName + "_" + DateTime.Now.ToString("MMddHHmmss");

                            var ideaR = IdeaHelper.Add(accId, new[] { ideaEdit });
                            // A failure sets the flag, so the rest of this round's groups are
                            // still tried but no further round starts.
                            if (ideaR.Status != default(EStatus))
                            {
                                flag = true;
                                sp.WriteLog(accId + "", ideaId + "", groupId + "", i + "", (-19) + "", ideaR.Message);
                                continue;
                            }
                            else
                            {
                                Idea.List(accId, EIdType.Idea, new[] { ideaR.Datas[0].IdeaId.GetValueOrDefault() });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("" + ex);
            }
        }

        /// <summary>
        /// 创意删除子链出错时恢复
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId">创意ID</param>
        /// <param name="sp"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IdeaSubDel(long accId, long ideaId, Progress sp)
        {
            // Rebuilds an idea by deleting it and adding back the data read just before the
            // delete.
            try
            {
                // An empty result passes the null check, and indexing it then throws into the
                // catch, so nothing is deleted.
                var ideaList = ApiHelper.GetIdeas(accId, ideaId).ToArray();//根据创意Id获取创意列表
                if (ideaList != null)
                {
                    var groupId = ideaList[0].GroupId.Value;
                    //删除当前创意，用于后面恢复使用
                    var ideaR = Idea.Delete(accId, new[] { ideaId });
                    if (ideaR.Status != default(EStatus))
                    {
                        sp.WriteLog("", accId + "", ideaId + "", ideaR.Code + "", ideaR.Message);
                        return;
                    }

                    // Adds back every fetched idea; if this fails the original has already been
                    // deleted, and only the log entry records it.
                    var ideaAddR = IdeaHelper.Add(accId, ideaList);
                    if (ideaAddR.Status != default(EStatus))
                    {
                        sp.WriteLog("", accId + "", ideaId + "", ideaAddR.Code + "", ideaAddR.Message);
                        return;
                    }
                    Idea.List(accId, EIdType.Idea, new[] { ideaAddR.Datas[0].IdeaId.GetValueOrDefault() });
                }

            }
            catch (Exception ex)
            {
                // Any exception after the delete leaves the idea deleted and not added back; it is
                // only logged here.
                LogHelper.Log.Error("" + ex);
            }

        }

        #region 暂无用处

        /// <summary>
        /// 创意二维码获取，暂无用处
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GenCaesarCachePath()
        {
            // Builds the path from the configured temp folder and two fixed subfolder names;
            // nothing is created on disk.
            return Path.Combine(Config.TempFilePath, "tmpqrcode", "yyyyMMdd");
        }

        /// <summary>
        /// MD5加密方法，暂无用处
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetMd5(string str)
        {
            var md5 = MD5.Create();
            // Encoding.Default depends on the platform, so the same string can hash differently on
            // different systems.
            var arrTemp = md5.ComputeHash(Encoding.Default.GetBytes(str));
            var sb = new StringBuilder();
            for (var i = 0; i < arrTemp.Length; i++)
            {
                // "X" does not pad to two digits: byte 0x0A gives "A" and 0xFF gives "FF", so the
                // result is between 16 and 32 characters long.
                sb.Append(arrTemp[i].ToString("X"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 形状图片放大处理，暂无用处
        /// </summary>
        /// <param name="postFile"></param>
        /// <param name="savepath"></param>
        /// <param name="multiple"></param>
        /// <param name="ifm"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetLargerImage(Bitmap postFile, string savepath, int multiple, ImageFormat ifm)
        {
            try
            {
                // Scales both sides by the same whole-number factor; a 100x50 image with multiple
                // 3 becomes 300x150.
                var newWidth = (postFile.Width) * multiple;
                var newHeight = (postFile.Height) * multiple;
                var bm = new Bitmap(newWidth, newHeight);
                var drawingGraphics = Graphics.FromImage(bm);
                drawingGraphics.InterpolationMode = InterpolationMode.High;
                drawingGraphics.SmoothingMode = SmoothingMode.HighQuality;//使绘图质量最高，即消除锯齿  
                drawingGraphics.CompositingQuality = CompositingQuality.HighQuality;
                // Overrides the HighQuality smoothing set above, so AntiAlias is the mode used
                // when drawing.
                drawingGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Draws the whole source rectangle into the whole target rectangle, stretching the
                // image to the new size with high-quality interpolation.
                drawingGraphics.DrawImage(postFile, new Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, postFile.Width, postFile.Height), GraphicsUnit.Pixel);
                bm.Save(savepath, ifm);
                drawingGraphics.Dispose();
                bm.Dispose();
                // Disposes the caller's bitmap too, so the caller must not use postFile after this
                // call.
                postFile.Dispose();
            }
            catch (Exception ex)
            {
                // If any step above throws, the disposals after it are skipped and only the error
                // is logged.
                LogHelper.Log.Error("", ex);
            }
        }

        #endregion
    }
}
