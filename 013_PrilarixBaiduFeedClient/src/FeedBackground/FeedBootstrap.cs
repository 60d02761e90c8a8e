/*
 * Queues background sync jobs on one shared FIFO task queue and sets up data-scope permissions.
 * Each Queue* method enqueues a delegate that fetches remote data through QuaveNor calls and
 * stores the result in static AppConfig properties. Failures are logged and not rethrown.
 * InitializePermissions instead runs on the caller's thread: it configures DataStatementManager,
 * adds whitelisted plans and then hooks the write check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Strings;

namespace FeedBackground
{
    internal class FeedBootstrap
    {
        /// <summary>
        /// Single queue shared by every enqueue call; the static constructor creates it before any
        /// member is used.
        /// </summary>
        private static Prilarix.Baidu.Feed.FIFOTaskQueueManager taskQueue;

        static FeedBootstrap()
        {
            taskQueue = new Prilarix.Baidu.Feed.FIFOTaskQueueManager();
        }

        internal static void EnqueueTask(Action<object> action, params object[] aTaskParam)
        {
            // The action and its parameter array are wrapped together; when and on which thread
            // the item runs is decided by FIFOTaskQueueManager.
            Prilarix.Baidu.Feed.FIFOTaskItem fIFOTaskItem = new Prilarix.Baidu.Feed.FIFOTaskItem(action, aTaskParam);
            taskQueue.AddTask(fIFOTaskItem);
        }

        internal static void QueueAccountSync()
        {
            EnqueueTask(delegate (object obj)
            {
                try
                {
                    // A null result leaves AccountList null, so both the filter and the insert
                    // step are skipped.
                    Prilarix.Baidu.Feed.AppConfig.AccountList = QuaveNor.Account.GetAccList((Prilarix.Common.EProduct)199, new Prilarix.Common.EPlatform[0]);
                    if (Prilarix.Baidu.Feed.AppConfig.AccountList != null)
                    {
                        // Keeps only the accounts whose Plat equals platform 9, replacing the
                        // fetched list in AppConfig.
                        Prilarix.Baidu.Feed.AppConfig.AccountList = Prilarix.Baidu.Feed.AppConfig.AccountList.FindAll((QuaveNor.Account.AccItem a) => a.Plat == (Prilarix.Common.EPlatform)9).ToList();
                    }
                    if (Prilarix.Baidu.Feed.AppConfig.AccountList != null && Prilarix.Baidu.Feed.AppConfig.AccountList.Count > 0)
                    {
                        // Inserts run concurrently, so BAccount.InsertExists is called from
                        // several threads at once, in no fixed order.
                        Parallel.ForEach(Prilarix.Baidu.Feed.AppConfig.AccountList, delegate (QuaveNor.Account.AccItem item)
                        {
                            Prilarix.Baidu.Feed.Bll.BAccount.InsertExists((int)item.Plat, item.Aid, item.AName);
                        });
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the fetch, the filter or any insert is logged here and
                    // ends this task quietly.
                    LogManager.Log.Error(StringResources.GetString(990), ex);
                }
            });
        }

        internal static void QueuePermissionSync()
        {
            EnqueueTask(delegate (object obj)
            {
                try
                {
                    List<QuaveNor.User.ProPerItem> permissions = QuaveNor.User.GetPermissions(Prilarix.Common.EProduct.feed_baidu_feed);
                    // A null list throws at this point and is handled by the catch below.
                    if (permissions.Count > 0)
                    {
                        // Only the first entry's Details is read; a null result leaves the earlier
                        // PerDetail in place.
                        QuaveNor.Per.MFeedBaiduFeedPerDetail mFeedBaiduFeedPerDetail = Prilarix.Common.MyJson.Deserialize<QuaveNor.Per.MFeedBaiduFeedPerDetail>(permissions[0].Details);
                        if (mFeedBaiduFeedPerDetail != null)
                        {
                            Prilarix.Baidu.Feed.AppConfig.PerDetail = mFeedBaiduFeedPerDetail;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log.Error(StringResources.GetString(82106), ex);
                }
            });
        }

        internal static void QueueSoftAboutSync()
        {
            EnqueueTask(delegate (object obj)
            {
                try
                {
                    List<QuaveNor.Soft.AboutDataResponse> list = QuaveNor.Soft.SoftAboutData(Prilarix.Common.EProduct.feed_baidu_feed);
                    // A null or empty response keeps the previously stored SoftAboutUs.
                    if (list != null && list.Count > 0)
                    {
                        Prilarix.Baidu.Feed.AppConfig.SoftAboutUs = list;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log.Error(StringResources.GetString(82152), ex);
                }
            });
        }

        internal static void InitializePermissions()
        {
            try
            {
                List<QuaveNor.User.ProPerItem> permissions = QuaveNor.User.GetPermissions((Prilarix.Common.EProduct)1000);
                QuaveNor.User.ProPerItem proPerItem = null;
                if (permissions != null && permissions.Count > 0)
                {
                    proPerItem = permissions[0];
                }
                QuaveNor.Per.Permission_DataPermission permission_DataPermission = null;
                if (proPerItem != null && proPerItem.Details != null)
                {
                    permission_DataPermission = Prilarix.Common.MyJson.Deserialize<QuaveNor.Per.Permission_DataPermission>(proPerItem.Details);
                }
                // A missing item, null Details or a null deserialization result all lead to
                // DenyAll.
                if (permission_DataPermission == null)
                {
                    Prilarix.Baidu.Feed.Client.Common.DataSope.DataStatementManager.DenyAll();
                }
                else
                {
                    Prilarix.Baidu.Feed.Client.Common.DataSope.DataStatementManager.InitStatement(permission_DataPermission, null);
                }
                // Whitelisted plans are added on top of whichever statement the branch above set
                // up.
                List<QuaveNor.Per.PlanPerItemResponse> planWhiteList = QuaveNor.Per.PlanWhiteList(unchecked((Prilarix.Common.EPlatform)(-1)), null, null);
                if (planWhiteList != null && planWhiteList.Count > 0)
                {
                    Prilarix.Baidu.Feed.Client.Common.DataSope.DataStatementManager.InitStatementAddPlan(planWhiteList);
                }
                // Each call adds the handler again, because it subscribes to the event without
                // removing an earlier subscription.
                QuaveNor.OperManager.CanWrite += Prilarix.Baidu.Feed.Client.Common.DataSope.DataStatementManager.CanWrite;
            }
            catch (Exception ex)
            {
                // An exception skips the remaining steps; for example, if PlanWhiteList throws,
                // CanWrite is never subscribed.
                LogManager.Log.Error(StringResources.GetString(960), ex);
            }
        }
    }
}
