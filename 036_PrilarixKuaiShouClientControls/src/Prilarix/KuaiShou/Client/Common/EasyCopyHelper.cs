/*
 * Copies Kuaishou ad plans, ad groups and ideas by reading an existing item through AdmCodeHelper,
 * adjusting its fields and submitting it again through the SDK's Add calls. PlanCopy walks plan,
 * then its groups, then each group's ideas or program ideas; GroupCopy starts at the group level
 * and IdeaCopy at the idea level, and they repeat the same group and idea steps. Before an idea is
 * re-added, ResolutionProcess may enlarge its cover image, upload it and swap in the new image
 * token. Failures go to the Progress log, and exceptions go to LogHelper.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
// Plan, Group and Idea are the Kuaishou feed SDK's (003), not QuaveNor's.
using Plan = QuaveNor.Feed.Kuaishou.Plan;
using Group = QuaveNor.Feed.Kuaishou.Group;
using Idea = QuaveNor.Feed.Kuaishou.Idea;

#nullable disable

namespace Prilarix.KuaiShou.Client.Common
{
    /// <summary>
    /// 复制帮助类
    /// </summary>
    public class EasyCopyHelper
    {
        /// <summary>
        /// 计划复制
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="copyNum"></param>
        /// <param name="sp"></param>
        public static void PlanCopy(long accId, long planId, int copyNum, Progress sp)
        {
            // Any exception from loading, the SDK calls or logging ends the whole copy here and is
            // only logged; copies already created stay in place.
            try
            {
                // Set by the first failed Add at any level, but only checked at the start of each
                // copy round, so the remaining groups and ideas of the current round are still
                // attempted.
                var isError = false;

                // Takes the first result without a check, so an unknown plan id throws and ends in
                // the catch block.
                var plan = AdmCodeHelper.GetPlans(accId, new List<long> { planId })[0];
                // The original name is kept so every copy is named from it and not from the
                // previous copy's name.
                var planName = plan.PlanName;

                // Rounds count from 1, so a copyNum of zero or less creates nothing.
                for (var i = 1; i <= copyNum; i++)
                {
                    if (isError)
                    {
                        break;
                    }

                    // 名称
                    plan.PlanName = $"{planName}副本_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}";

                    // The same plan object is resubmitted every round with only its name changed;
                    // two rounds within the same second produce identical names, because the
                    // timestamp stops at seconds.
                    var pRet = Plan.Add(accId, plan);

                    // On failure the log gets the loaded plan's id and original name, and no
                    // groups are copied for this round.
                    if (pRet.Status != EStatus.Success)
                    {
                        isError = true;
                        sp.WriteLog(accId.ToString(), plan.PlanId.ToString(), planName, null, null, null, null, pRet.Code.ToString(), pRet.Message, "计划复制");
                    }
                    else
                    {
                        //修改投放状态
                        Plan.EditPutStatus(accId, new long[] { pRet.Data.PlanId.Value }, EPutStatus.Suspend);

                        // The result of this list call is not used here.
                        Plan.List(accId, new PlanList { Id = pRet.Data.PlanId }, true);

                        var newPlanId = pRet.Data.PlanId.Value;

                        // Groups are read again from the source plan on every round and then
                        // rewritten to point at the new plan.
                        var groupInfos = AdmCodeHelper.GetGroups(accId, planId);

                        foreach (var group in groupInfos)
                        {
                            group.AccountId = accId;
                            group.PlanId = newPlanId;

                            // A begin time already in the past is moved to now; a null begin time
                            // is left unset.
                            if (group.BeginTime != null && group.BeginTime < DateTime.Now)
                            {
                                group.BeginTime = DateTime.Now;
                            }

                            //代码包逻辑，如果场景包含代码包，需要将智能扩量的值置为空
                            if (group.SceneId.Contains(5))
                            {
                                group.Target.IntelliExtend = null;
                            }

                            // Only a Suspend put status is carried over; any other value is
                            // cleared to null before the group is added.
                            if (group.PutStatus != null && group.PutStatus != EPutStatus.Suspend)
                            {
                                group.PutStatus = null;
                            }

                            var gRet = Group.Add(accId, group);

                            if (gRet.Status != EStatus.Success)
                            {
                                isError = true;
                                // The log entry names the source group, because the new group was
                                // never created.
                                sp.WriteLog(accId.ToString(), plan.PlanId.ToString(), planName, group.GroupId.ToString(), group.GroupName, null, null, gRet.Code.ToString(), gRet.Message, "计划复制");
                            }
                            else
                            {
                                // The new group id becomes the parent of every idea copied below.
                                var groupId = gRet.Data.GroupId.Value;

                                Group.List(accId, new GroupList() { Ids = new long[] { gRet.Data.GroupId.Value } }, DataOperation.Equal);

                                //普通单元，创意复制
                                if (group.UnitType == 4)
                                {
                                    // Ideas are looked up by the source plan and source group, not
                                    // the new ones.
                                    var ideas = AdmCodeHelper.GetIdeas(accId, planId, group.GroupId.Value);

                                    //创意复制
                                    foreach (var idea in ideas)
                                    {
                                        // All three parent ids are rewritten so the idea is
                                        // created under the new account, plan and group.
                                        idea.AccountId = accId;
                                        idea.PlanId = newPlanId;
                                        idea.GroupId = groupId;

                                        if (idea.PutStatus != null && idea.PutStatus != EPutStatus.Suspend)
                                        {
                                            idea.PutStatus = null;
                                        }

                                        // 图片展示创意
                                        if (!string.IsNullOrEmpty(idea.OverlayBgImageToken))
                                        {
                                            // An overlay background token is reused directly as
                                            // the image token, and the resolution check is
                                            // skipped.
                                            idea.ImageToken = idea.OverlayBgImageToken;
                                        }
                                        else
                                        {
                                            // Otherwise ResolutionProcess may replace the image
                                            // token with an uploaded, enlarged image or clear it.
                                            ResolutionProcess(accId, idea);
                                        }

                                        var iRet = Idea.Add(accId, idea);

                                        if (iRet.Status != EStatus.Success)
                                        {
                                            isError = true;
                                            // A failed idea sets isError but does not stop the
                                            // remaining ideas of this group.
                                            sp.WriteLog(accId.ToString(), plan.PlanId.ToString(), planName, group.GroupId.ToString(), group.GroupName, idea.IdeaId.ToString(), idea.IdeaName, iRet.Code.ToString(), iRet.Message, "计划复制");
                                        }
                                        else
                                        {
                                            Idea.List(accId, new IdeaList()
                                            {
                                                Ids = new long[] { iRet.Data.IdeaId.Value }
                                            });
                                        }
                                    }
                                }
                                //程序化创意复制
                                else
                                {
                                    // Program ideas are looked up only by the source group id.
                                    var programIdeas = AdmCodeHelper.GetProgramIdeas(accId, group.GroupId.Value);

                                    //创意复制
                                    foreach (var programIdea in programIdeas)
                                    {
                                        programIdea.AccountId = accId;

                                        // Only the group id is rewritten; no plan id is set on
                                        // program ideas.
                                        programIdea.GroupId = groupId;

                                        //智能封面
                                        if (group.SmartCover == true)
                                        {
                                            // With smart cover on, explicit cover tokens and every
                                            // photo's image token are emptied before the idea is
                                            // submitted again.
                                            programIdea.CoverImageTokens = new string[] { };

                                            if (programIdea.PhotoList != null && programIdea.PhotoList.Length > 0)
                                            {
                                                foreach (var photo in programIdea.PhotoList)
                                                {
                                                    photo.ImageToken = null;
                                                }
                                            }
                                        }

                                        var piRet = Idea.Add(accId, programIdea);

                                        if (piRet.Status != EStatus.Success)
                                        {
                                            isError = true;
                                            // The idea slots of the log receive the program idea's
                                            // group id, already rewritten to the new group, and
                                            // its package name.
                                            sp.WriteLog(accId.ToString(), plan.PlanId.ToString(), planName, group.GroupId.ToString(), group.GroupName, programIdea.GroupId.ToString(), programIdea.PackageName, piRet.Code.ToString(), piRet.Message, "计划复制");
                                        }
                                        else
                                        {
                                            // Program ideas are listed by the group id returned
                                            // from Add, not by an idea id.
                                            Idea.List(accId, new ProgramIdeaList()
                                            {
                                                Ids = new long[] { piRet.Data.GroupId.Value }
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is swallowed, so the caller learns of a failure only from the log.
                LogHelper.Log.Error("计划复制错误:" + ex);
            }
        }

        /// <summary>
        /// 广告组复制
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="destPlanIds">要复制到的目标计划ID,如为空则复制所在计划</param>
        /// <param name="copyNum"></param>
        /// <param name="sp"></param>
        public static void GroupCopy(long accId, long groupId, List<long> destPlanIds = null, int copyNum = 1, Progress sp = null)
        {
            // Same error handling as PlanCopy: exceptions are logged and the copy ends quietly.
            try
            {
                var isError = false;

                // The first result is taken without a check; an unknown group id throws into the
                // catch block.
                var groupEdit = AdmCodeHelper.GetGroupsById(accId, groupId)[0];

                // Null means copying into the group's own plan; an empty list copies nothing.
                if (destPlanIds == null)
                {
                    destPlanIds = new List<long> { groupEdit.PlanId.Value };
                }

                // Name and plan id are saved before the loop overwrites GroupName and PlanId on
                // the same object.
                var groupEditName = groupEdit.GroupName;
                // The source plan id is still needed later to look up the source group's ideas.
                var planId = groupEdit.PlanId.Value;

                // These adjustments run once, before the loop, because the same group object is
                // reused for every copy.
                if (groupEdit.BeginTime != null && groupEdit.BeginTime < DateTime.Now)
                {
                    groupEdit.BeginTime = DateTime.Now;
                }

                //代码包逻辑，如果场景包含代码包，需要将智能扩量的值置为空
                if (groupEdit.SceneId.Contains(5))
                {
                    groupEdit.Target.IntelliExtend = null;
                }

                if (groupEdit.PutStatus != null && groupEdit.PutStatus != EPutStatus.Suspend)
                {
                    groupEdit.PutStatus = null;
                }

                // Each round copies the group once into each target plan, so copyNum 2 with three
                // targets gives six new groups.
                for (var i = 1; i <= copyNum; i++)
                {
                    if (isError)
                    {
                        break;
                    }

                    foreach (var destPlanId in destPlanIds)
                    {

                        groupEdit.AccountId = accId;
                        // The name is rebuilt from the saved original each time, so copies do not
                        // accumulate suffixes.
                        groupEdit.GroupName = $"{groupEditName}副本_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}";
                        groupEdit.PlanId = destPlanId;

                        var gRet = Group.Add(accId, groupEdit);

                        if (gRet.Status != EStatus.Success)
                        {
                            isError = true;
                            // The log carries no plan fields and names the source group id, which
                            // the loop never changes.
                            sp.WriteLog(accId.ToString(), null, null, groupEdit.GroupId.ToString(), groupEditName, null, null, gRet.Code.ToString(), gRet.Message, "广告组复制");
                        }
                        else
                        {
                            Group.List(accId, new GroupList() { Ids = new long[] { gRet.Data.GroupId.Value } }, DataOperation.Equal);

                            // The id of the group just created, used as the parent for the copied
                            // ideas.
                            var groupId2 = gRet.Data.GroupId.Value;

                            //普通单元，创意复制
                            if (groupEdit.UnitType == 4)
                            {
                                // Ideas are fetched again for every target and round, always from
                                // the source plan and group.
                                var ideas = AdmCodeHelper.GetIdeas(accId, planId, groupEdit.GroupId.Value);

                                //创意复制
                                foreach (var idea in ideas)
                                {
                                    idea.AccountId = accId;
                                    // Each idea is placed under the current target plan, matching
                                    // the group just created there.
                                    idea.PlanId = destPlanId;
                                    idea.GroupId = groupId2;

                                    if (idea.PutStatus != null && idea.PutStatus != EPutStatus.Suspend)
                                    {
                                        idea.PutStatus = null;
                                    }

                                    // 图片展示创意
                                    if (!string.IsNullOrEmpty(idea.OverlayBgImageToken))
                                    {
                                        idea.ImageToken = idea.OverlayBgImageToken;
                                    }
                                    else
                                    {
                                        ResolutionProcess(accId, idea);
                                    }

                                    var iRet = Idea.Add(accId, idea);

                                    if (iRet.Status != EStatus.Success)
                                    {
                                        isError = true;
                                        sp.WriteLog(accId.ToString(), null, null, groupEdit.GroupId.ToString(), groupEditName, idea.IdeaId.ToString(), idea.IdeaName, iRet.Code.ToString(), iRet.Message, "广告组复制");
                                    }
                                    else
                                    {
                                        Idea.List(accId, new IdeaList()
                                        {
                                            Ids = new long[] { iRet.Data.IdeaId.Value }
                                        });
                                    }
                                }
                            }
                            //程序化创意复制
                            else
                            {
                                // Program ideas come from the source group id, which stays
                                // unchanged on groupEdit.
                                var programIdeas = AdmCodeHelper.GetProgramIdeas(accId, groupEdit.GroupId.Value);

                                //创意复制
                                foreach (var programIdea in programIdeas)
                                {
                                    programIdea.AccountId = accId;

                                    // Only the group id is rewritten; the program idea keeps
                                    // whatever plan value it was loaded with.
                                    programIdea.GroupId = groupId2;

                                    //智能封面
                                    if (groupEdit.SmartCover == true)
                                    {
                                        programIdea.CoverImageTokens = new string[] { };

                                        if (programIdea.PhotoList != null && programIdea.PhotoList.Length > 0)
                                        {
                                            foreach (var photo in programIdea.PhotoList)
                                            {
                                                photo.ImageToken = null;
                                            }
                                        }
                                    }

                                    var pRet = Idea.Add(accId, programIdea);

                                    if (pRet.Status != EStatus.Success)
                                    {
                                        isError = true;
                                        // As in PlanCopy, the idea slots get the new group id and
                                        // the package name.
                                        sp.WriteLog(accId.ToString(), null, null, groupEdit.GroupId.ToString(), groupEditName, programIdea.GroupId.ToString(), programIdea.PackageName, pRet.Code.ToString(), pRet.Message, "广告组复制");
                                    }
                                    else
                                    {
                                        Idea.List(accId, new ProgramIdeaList()
                                        {
                                            Ids = new long[] { pRet.Data.GroupId.Value }
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the whole exception text and not rethrown.
                LogHelper.Log.Error("广告组复制错误:" + ex);
            }
        }

        /// <summary>
        /// 创意复制
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <param name="destGroupIds">要复制到的目标广告组ID,如为空则复制所在广告组</param>
        /// <param name="copyNum"></param>
        /// <param name="sp"></param>
        public static void IdeaCopy(long accId, long ideaId, List<long> destGroupIds = null, int copyNum = 1, Progress sp = null)
        {
            try
            {
                var isError = false;
                // This overload looks the idea up by its own id; the first result is used
                // unchecked.
                var idea = AdmCodeHelper.GetIdeas(accId, ideaId)[0];

                if (destGroupIds == null)
                {
                    // Null targets mean the idea's current group; an empty list copies nothing.
                    destGroupIds = new List<long> { idea.GroupId };
                }

                var ideaName = idea.IdeaName;

                // Status clearing and image handling run once before the loop, so the image upload
                // happens at most once for all copies.
                if (idea.PutStatus != null && idea.PutStatus != EPutStatus.Suspend)
                {
                    idea.PutStatus = null;
                }

                // 图片展示创意
                if (!string.IsNullOrEmpty(idea.OverlayBgImageToken))
                {
                    idea.ImageToken = idea.OverlayBgImageToken;
                }
                else
                {
                    ResolutionProcess(accId, idea);
                }

                for (var i = 1; i <= copyNum; i++)
                {
                    if (isError)
                    {
                        break;
                    }

                    // Each round adds one copy to every target group, with AccountId, GroupId and
                    // IdeaName overwritten on the same object.
                    foreach (var destGroupId in destGroupIds)
                    {
                        idea.AccountId = accId;
                        idea.GroupId = destGroupId;
                        idea.IdeaName = $"{ideaName}副本_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}";

                        var ret = Idea.Add(accId, idea);

                        if (ret.Status != EStatus.Success)
                        {
                            isError = true;
                            // The log names the source idea id, which stays unchanged on the
                            // reused object.
                            sp.WriteLog(accId.ToString(), null, null, null, null, idea.IdeaId.ToString(), ideaName, ret.Code.ToString(), ret.Message, "创意复制");
                        }
                        else
                        {
                            // The listing result is not used here.
                            Idea.List(accId, new IdeaList()
                            {
                                Ids = new long[] { ret.Data.IdeaId.Value }
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Like the other copy methods, failures end in the log with no return value.
                LogHelper.Log.Error("创意复制错误:" + ex);
            }
        }

        /// <summary>
        /// 获取工作文件夹
        /// </summary>
        /// <returns></returns>
        private static string GetTempDir()
        {
            // The returned path ends in imageTemp.png, and ResolutionProcess treats it as a folder
            // and appends its own file name to it.
            return Path.Combine(Config.TempFilePath, "tempImage", "imageTemp.png");
        }

        /// <summary>
        /// 图片分辨率处理
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="idea"></param>
        private static void ResolutionProcess(long accId, IdeaEdit idea)
        {
            try
            {
                // Tokens starting with "ksyun" or "proxy-" are cleared to null and no download is
                // attempted.
                if (idea.ImageToken.StartsWith("ksyun") || idea.ImageToken.StartsWith("proxy-"))
                {
                    idea.ImageToken = null;
                    return;
                }

                var wClient = new WebClient();
                // The image that gets checked is downloaded from the idea's cover URL, not from
                // its image token.
                byte[] bytes = wClient.DownloadData(idea.CoverUrl);

                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    using Bitmap image = new Bitmap(stream);
                    var width = image.Width;
                    var height = image.Height;

                    // Only images with a side under 540 pixels are resized; otherwise the token is
                    // left as it is.
                    if (width < 540 || height < 540)
                    {
                        // Finds the smallest whole factor of at least 2 that brings both sides to
                        // 540 or more: 300×600 stops at 2 (600×1200), and 200×200 needs 3
                        // (600×600).
                        var index = 1;
                        var tempW = width;
                        var tempH = height;
                        while (tempW < 540 || tempH < 540)
                        {
                            index += 1;
                            tempW = width * index;
                            tempH = height * index;
                        }

                        // The temp file is named from the MD5 of the token plus the token's
                        // extension, so the same token always maps to the same file.
                        var filename = $"{GetMd5Hash(idea.ImageToken)}{Path.GetExtension(idea.ImageToken)}";
                        // 图片临时文件
                        var imageTempPath = Path.Combine(GetTempDir(), filename);

                        // The loaded bitmap is written to the temp path using the computed factor
                        // and JPEG format.
                        ImageSizeHelper.ImageSized(image, imageTempPath, index, ImageFormat.Jpeg);

                        // The resized file is uploaded as a file upload for the same account.
                        var sRet = QuaveNor.Feed.Kuaishou.Image.UploadImage(accId, EUploadImageType.File, imageTempPath);

                        if (sRet.Status == EStatus.Success)
                        {
                            // On success the returned id replaces the old image token; on failure
                            // the old token is kept and only an error is logged.
                            idea.ImageToken = sRet.Data.Id;
                        }
                        else
                        {
                            LogHelper.Log.Error("图片创意:" + idea.IdeaId + "，上传图片处理失败：" + sRet.Message);
                        }

                        // The temp file is deleted whatever the upload result, but not when an
                        // exception skips this step.
                        if (File.Exists(imageTempPath))
                        {
                            File.Delete(imageTempPath);
                        }
                    }
                    else
                    {
                        image.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here is logged and the idea keeps whatever token it had, so the
                // caller goes on to add it.
                LogHelper.Log.Error("上传分辨率处理失败", ex);
            }
        }

        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string GetMd5Hash(string text)
        {
            // Encoding.Default depends on the runtime, for example UTF-8 on .NET Core and the
            // system ANSI code page on .NET Framework, so the hash of the same text can differ
            // between runtimes.
            var data = MD5.Create().ComputeHash(Encoding.Default.GetBytes(text));
            var stringBuilder = new StringBuilder();

            for (var i = 0; i < data.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, giving a 32-character string for the
                // 16-byte MD5 result.
                stringBuilder.Append(data[i].ToString("x2"));
            }

            return stringBuilder.ToString();
        }
    }
}
