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
    // StartStepV4, moved word for word out of ModuleNewCopy.Models.cs: another version of Upload's worker
    // (PublishCopies with PlanPublisher) that nothing calls; it stays out of the build (BaiduPlanAPI,
    // BaiduResponse<>, V3Manager, the Bf edits' feed ids).
    public partial class ModuleNewCopy
    {
        #region 执行 - 开始 ?
        /// <summary>
        /// 投放
        /// </summary>
        void StartStepV4()
        {
            // Plans, groups and ideas are all read before any upload starts; groups and ideas
            // serve only to find idea ids for each plan.
            List<PlanEdit> planUploadModes = GetPlanUploadModes();
            List<GroupEdit> groups = GetGroupUploadModes();
            List<IdeaEdit> ideas = GetIdeaUploadModes();
            // Counts groups and ideas as well as plans, yet the loop below increments
            // publishSuccessCount at most once per plan.
            var allCount = groups.Count + planUploadModes.Count + ideas.Count;
            var publishCount = 0;
            var publishSuccessCount = 0;
            var results = new List<Result<ModuleAccountCopyItem>>();

            #region 创建计划
            // Plans upload in parallel, so the body touches shared state only through Interlocked
            // counters and locks on results; results end up in completion order, not plan order.
            Parallel.ForEach(planUploadModes, (upmode) =>
            {
                // Collects the FeedIds of ideas whose group belongs to this plan, joining group
                // FeedId to idea GroupFeedId; a group with several ideas yields one id per idea,
                // and a plan with none gives an empty list.
                var ids = groups
                .Where(_ => _.PlanFeedId == upmode.PlanFeedId)
                .Join(ideas, l => l.FeedId, r => r.GroupFeedId, (l, r) => r.FeedId)
                .ToList();

                BaiduResponse<bool> response;
                if (ids.Count() > 0)
                {
                    //有创意不批量上传 这样有问题
                    response = new BaiduResponse<bool>();
                    // Each idea id is sent with its own SetEx call on the same plan, and response
                    // is overwritten each time, so only the last call's outcome decides success or
                    // failure for the plan.
                    foreach (var id in ids)
                    {
                        // The shared upmode object is mutated per call; after the loop its FeedId
                        // holds the last idea id, not the plan's original value.
                        upmode.FeedId = id;
                        response = BaiduPlanAPI.SetEx(upmode.OperationFeedId, upmode, V3Manager.Instance.BaiduAccountCurrent.Account);
                    }
                }
                else
                {
                    response = BaiduPlanAPI.SetEx(upmode.OperationFeedId, upmode, V3Manager.Instance.BaiduAccountCurrent.Account);
                }
                // The condition reads as failures == null OR (failures empty AND failCount <= 0),
                // because && binds tighter than ||; a null failures list counts as success
                // whatever failCount says.
                if (response.failures == null || response.failures.Count == 0 && response.failCount <= 0)
                {
                    Interlocked.Increment(ref publishSuccessCount);
                    if (response.values != null && response.values.Count > 0)
                    {
                        // Only the first returned value is used to build the copy item for this
                        // plan.
                        lock (results) results.Add(new Result<ModuleAccountCopyItem>() { Status = true, Message = "计划发布成功：" + upmode.PlanName, Value = ModuleAccountCopyItem.CreateFromPlanEdit(upmode, V3Manager.Instance.BaiduAccountCurrent.Account, response.values[0]) });
                    }
                    else
                    {
                        // The API reported no failure but returned no values, so there is nothing
                        // to build a copy item from and the entry is recorded as not successful
                        // even though the success counter was already raised.
                        lock (results) results.Add(new Result<ModuleAccountCopyItem>() { Status = false, Message = "计划发布成功，但未获取到上传成功的计划", Value = null });
                    }
                }
                else
                {
                    // Reached when failures is non-null with entries, or empty with failCount
                    // above zero; in the empty case failures[0] throws inside the parallel loop,
                    // which surfaces as an AggregateException from Parallel.ForEach.
                    lock (results) results.Add(new Result<ModuleAccountCopyItem>() { Status = false, Message = "计划发布失败：" + response.failures[0].message, Value = null });
                }
                // Counts every attempted plan, whether it succeeded or failed.
                Interlocked.Increment(ref publishCount);
            });
            #endregion

            // Only plans add to publishSuccessCount, so with 2 plans, 3 groups and 4 ideas
            // allCount is 9 and the best success count is 2; IsFinish is set only when groups and
            // ideas are both empty and every plan succeeded.
            if (publishSuccessCount == allCount)
            {
                IsFinish = true;
            }

            // Runs after Parallel.ForEach returns, which blocks until every plan has been
            // processed, so loading is cleared only once all uploads are done.
            Loading(false);

            ButtonLoading(false);
        }
        #endregion
    }
}
