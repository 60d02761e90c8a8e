/*
 * Defines the data holders used by the batch-copy popup for OCPC naming, targeting packages, brand
 * settings, industry tags, mini-program traffic, pictures and video, logos and audience targeting,
 * and runs the publish step for plan edits. StartStepV4 collects plan, group and idea edit lists
 * from the GetPlanUploadModes, GetGroupUploadModes and GetIdeaUploadModes helpers. It then sends
 * each plan edit to BaiduPlanAPI.SetEx concurrently. A plan is linked to ideas through groups: a
 * group matches a plan by PlanFeedId, and an idea matches a group by GroupFeedId. Each plan's
 * outcome goes into a shared result list and counters, and the loading indicators are switched off
 * after every request returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using QuaveNor.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.Common;
using System.Web;
using System.Threading;
using System.Net;

using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using System.Threading.Tasks.Dataflow;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy;
using static System.Net.WebRequestMethods;
using CsvHelper.TypeConversion;
using File = System.IO.File;
using CsvHelper.Configuration;
using System.Windows.Controls;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup
    {
        #region 单元复制 ?
        /// <summary>
        /// Pairs a display name with an OCPCType setting.
        /// </summary>
        public class OcpcConver
        {
            /// <summary>
            /// 名称转换
            /// </summary>
            public string TransName { get; set; }
            /// <summary>
            /// OCPC配置类型
            /// </summary>
            public OCPCType oCPC { get; set; }
        }
        #endregion
        #region 目标投放
        /// <summary>
        /// Holds a targeting package name together with its AtpFeedId.
        /// </summary>
        public class TargetingPackage
        {
            /// <summary>
            /// 定向包名称
            /// </summary>
            public string PackageName { get; set; }
            /// <summary>
            /// 定向包FeedId
            /// </summary>
            public long AtpFeedId { get; set; }
        }
        #endregion
        #region 创意批量修改
        #region 【品牌专区调整】

        /// <summary>
        /// Holds a brand name with an image URL and a monitoring URL.
        /// </summary>
        public class BrandPromotion
        {
            /// <summary>
            /// 品牌名称
            /// </summary>
            public string BrandName { get; set; }
            /// <summary>
            /// 图片地址
            /// </summary>
            public string ImgUrl { get; set; }
            /// <summary>
            /// 监测链接
            /// </summary>
            public string MonitorUrl { get; set; }
        }
        #endregion
        #region 配置行业标签

        /// <summary>
        /// Holds industry tag labels as strings, industry codes as ints, and a description.
        /// </summary>
        public class IdeaTagItem
        {
            /// <summary>
            /// 行业标签名称
            /// </summary>
            public string[] Label { get; set; }
            /// <summary>
            /// 行业列表
            /// </summary>
            public int[] Industry { get; set; }
            /// <summary>
            /// 描述
            /// </summary>
            public string Descript { get; set; }
        }

        #endregion
        #region 闪投引流

        /// <summary>
        /// Holds a mini-program name, an int Subject code and an AppinfoType.
        /// </summary>
        public class AppinfoTypeModel
        {
            /// <summary>
            /// 微信小程序名称
            /// </summary>
            public string AppName { get; set; }
            /// <summary>
            /// 行业标签，什么都不填默认理财财保
            /// </summary>
            public int Subject { get; set; }
            /// <summary>
            /// 闪投引流类型
            /// </summary>
            public AppinfoType AppinfoType { get; set; }

        }
        #endregion
        #region 修改图片/视频

        /// <summary>
        /// Describes up to three pictures and one video, each by an id, a local path and a network
        /// URL.
        /// </summary>
        public class PicsModel
        {
            /// <summary>
            /// 图片[1]id
            /// </summary>
            public long Pic1Id { get; set; }
            /// <summary>
            /// 图片[2]id
            /// </summary>
            public long Pic2Id { get; set; }
            /// <summary>
            /// 图片[3]id
            /// </summary>
            public long Pic3Id { get; set; }
            /// <summary>
            /// 图片[1] 本地路径
            /// </summary>
            public string Pic1LocalPath { get; set; }
            /// <summary>
            /// 图片[2] 本地路径
            /// </summary>
            public string Pic2LocalPath { get; set; }
            /// <summary>
            /// 图片[3] 本地路径
            /// </summary>
            public string Pic3LocalPath { get; set; }
            /// <summary>
            /// 图片[1] 网络地址
            /// </summary>
            public string Pic1Url { get; set; }
            /// <summary>
            /// 图片[2] 网络地址
            /// </summary>
            public string Pic2Url { get; set; }
            /// <summary>
            /// 图片[3] 网络地址
            /// </summary>
            public string Pic3Url { get; set; }

            /// <summary>
            /// 视频 id
            /// </summary>
            public long VideoId { get; set; }
            /// <summary>
            /// 视频 本地路径
            /// </summary>
            public string VideoLocalPath { get; set; }
            /// <summary>
            /// 视频 网络地址
            /// </summary>
            public string VideoUrl { get; set; }

        }

        #endregion
        #region 修改logo

        /// <summary>
        /// LogoId is nullable, unlike the long ids in PicsModel, so an unset logo id is null rather
        /// than 0.
        /// </summary>
        public class IdeaLogoModel
        {
            /// <summary>
            /// logoId
            /// </summary>
            public long? LogoId { get; set; }
            /// <summary>
            /// 网络地址
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// 本地路径
            /// </summary>
            public string LocalPath { get; set; }
        }

        #endregion
        #endregion
        #region 人群定向

        /// <summary>
        /// Holds interest ids as an int array and their names as a separate list of strings.
        /// </summary>
        public class TargetingInterestModel
        {
            /// <summary>
            /// 行为兴趣id列表
            /// </summary>
            public int[] TargetingInterest { get; set; }
            /// <summary>
            /// 行为兴趣名称
            /// </summary>
            public List<string> InterestName { get; set; }
        }
        #endregion
        #region 数盟人群包

        /// <summary>
        /// Holds crowd package ids as a long array and their names as a single string.
        /// </summary>
        public class UmInterestModel
        {
            /// <summary>
            /// 数盟人群包id列表
            /// </summary>
            public long[] UmInterest { get; set; }
            /// <summary>
            /// 行为兴趣名称
            /// </summary>
            public string UmInterestNames { get; set; }
        }
        #endregion

        #region 执行 - 开始 ?
        /// <summary>
        /// 投放
        /// </summary>
        void StartStepV4()
        {
            List<PlanEdit> planUploadModes = GetPlanUploadModes();
            List<GroupEdit> groups = GetGroupUploadModes();
            List<IdeaEdit> ideas = GetIdeaUploadModes();
            // Includes groups and ideas, although only plan requests are sent below; for example,
            // 3 plans, 2 groups and 5 ideas give 10.
            var allCount = groups.Count + planUploadModes.Count + ideas.Count;
            var publishCount = 0;
            // Updated from parallel iterations, so it is only changed through Interlocked.
            var publishSuccessCount = 0;
            // List<T> is not thread-safe, so every Add below takes a lock on this list.
            var results = new List<Result<ModuleAccountCopyItem>>();

            #region 创建计划
            // Parallel.ForEach blocks until every plan has been processed, so the code after it
            // sees the final counters.
            Parallel.ForEach(planUploadModes, (upmode) =>
            {
                // Joins groups of this plan to their ideas and keeps idea FeedIds; plan P with
                // group G1 holding ideas I1 and I2 and group G2 holding I3 yields [I1, I2, I3].
                var ids = groups
                .Where(_ => _.PlanFeedId == upmode.PlanFeedId)
                .Join(ideas, l => l.FeedId, r => r.GroupFeedId, (l, r) => r.FeedId)
                .ToList();

                BaiduResponse<bool> response;
                if (ids.Count() > 0)
                {
                    //有创意不批量上传 这样有问题
                    response = new BaiduResponse<bool>();
                    foreach (var id in ids)
                    {
                        // The same upmode object is reused, so FeedId is overwritten before each
                        // call and holds the last idea id once the loop ends.
                        upmode.FeedId = id;
                        // Each call replaces response, so only the outcome of the last idea's call
                        // is checked below.
                        response = BaiduPlanAPI.SetEx(upmode.OperationFeedId, upmode, V3Manager.Instance.BaiduAccountCurrent.Account);
                    }
                }
                else
                {
                    // With no linked ideas, one request is sent with FeedId left as it was.
                    response = BaiduPlanAPI.SetEx(upmode.OperationFeedId, upmode, V3Manager.Instance.BaiduAccountCurrent.Account);
                }
                // Because && binds tighter than ||, a null failures list counts as success
                // whatever failCount holds.
                if (response.failures == null || response.failures.Count == 0 && response.failCount <= 0)
                {
                    Interlocked.Increment(ref publishSuccessCount);
                    if (response.values != null && response.values.Count > 0)
                    {
                        // Builds the copy item from the first returned value only.
                        lock (results) results.Add(new Result<ModuleAccountCopyItem>() { Status = true, Message = "计划发布成功：" + upmode.PlanName, Value = ModuleAccountCopyItem.CreateFromPlanEdit(upmode, V3Manager.Instance.BaiduAccountCurrent.Account, response.values[0]) });
                    }
                    else
                    {
                        lock (results) results.Add(new Result<ModuleAccountCopyItem>() { Status = false, Message = "计划发布成功，但未获取到上传成功的计划", Value = null });
                    }
                }
                else
                {
                    // Reports only the first failure's message.
                    lock (results) results.Add(new Result<ModuleAccountCopyItem>() { Status = false, Message = "计划发布失败：" + response.failures[0].message, Value = null });
                }
                // Counts every attempted plan, successful or not.
                Interlocked.Increment(ref publishCount);
            });
            #endregion

            // Compares plan successes against a total that also includes groups and ideas; 3
            // successful plans with no groups or ideas give 3 == 3 and set IsFinish, while 3 plans
            // with 2 groups give 3 != 5.
            if (publishSuccessCount == allCount)
            {
                IsFinish = true;
            }

            // Runs only after all plan requests have returned, so the indicators stay on for the
            // whole publish.
            Loading(false);

            ButtonLoading(false);
        }
        #endregion
    }
}
