/*
 * Runs the startup loading jobs on one shared first-in-first-out task queue, so the caller never
 * waits for the fetches. The jobs load the about-us data, the HuiChuan account permissions, the
 * account list and the data permissions into AppConfig or DataStatementManager. Each init method
 * only wraps its work in a task item and returns at once. Each job catches and logs its own
 * exception, so a failed fetch leaves the AppConfig value it targets as it was.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.LanmeNia;
// The permission models and the plan allow-list (Per.*) stand in QuaveNor.Ellanix.PermissionService.
using Per = QuaveNor.Ellanix.PermissionService;
using Soft = QuaveNor.Soft;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Client.Manager
{
    partial class VieInit
    {
        /// <summary>
        /// 单个队列
        /// </summary>
        private static FIFOTaskQueueManager taskQueueManager = new FIFOTaskQueueManager();

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="taskItemAction"></param>
        /// <param name="aTaskParam"></param>
        internal static void AddFIFOTask(Action<object> taskItemAction, params object[] aTaskParam)
        {
            // The action and its parameter array are stored together in one item; the queue
            // manager decides when the action runs and what object it receives.
            FIFOTaskItem aTaskItem = new FIFOTaskItem(taskItemAction, aTaskParam);
            taskQueueManager.AddTask(aTaskItem);
        }

        /// <summary>
        /// 初始化关于我们
        /// </summary>
        internal static void AboutInit()
        {
            AddFIFOTask(obj =>
            {
                try
                {
                    var res = Soft.SoftAboutData(EProduct.HuiChuan);
                    // A null response, null body or empty body returns without touching
                    // AppConfig.SoftAboutUs, so any earlier value stays.
                    if (res == null || res.body == null || res.body.Count == 0)
                    {
                        return;
                    }
                    AppConfig.SoftAboutUs = res.body;

                }
                catch (Exception ex)
                {
                    Logger.error(GText.rCa("许鎚铁豸лﯼ㞿﮶붹쪉愐㽎㵊Ẫ擎酨ꆺ퉦젵"), ex);
                }
            });
        }
        /// <summary>
        /// 初始化账户权限
        /// </summary>
        internal static void PermissionInit()
        {
            AddFIFOTask(obj =>
            {
                try
                {
                    var resInfo = QuaveNor.Ellanix.User.GetPermissions(new EProduct[] { EProduct.HuiChuan });
                    if (resInfo == null || resInfo.body == null || resInfo.body.Count <= 0)
                    {
                        return;
                    }
                    // Only the first permission entry is read; its Details JSON becomes the
                    // HuiChuan permission detail, and a null result keeps the previous
                    // AppConfig.PerDetail.
                    Per.MFeedHuichuanPerDetail per = MyJson.Deserialize<Per.MFeedHuichuanPerDetail>(resInfo.body[0].Details);
                    if (per != null)
                    {
                        AppConfig.PerDetail = per;
                    }
                }
                catch (Exception ex)
                {
                    Logger.error(GText.rCa("许鎚铁豸ﯨ㞰く륲꽿틪䮽懊捆Ꜫা聱Ĉ縭ⶻﲎ䄎䄾"), ex);
                }
            });
        }

        
        /// <summary>
        /// 初始化账户信息
        /// </summary>
        internal static void AccountInit()
        {
            AddFIFOTask(obj =>
            {
                try
                {
                    AppConfig.AccountList = QuaveNor.Ellanix.Account.GetAccList(EProduct.XiaoLuV3, new EPlatform[] { });
                    if (AppConfig.AccountList != null)
                    {
                        AppConfig.AccountList = AppConfig.AccountList.FindAll(a => a.Plat == EPlatform.HuiChuan).ToList();
                    }
                    if (AppConfig.AccountList == null || AppConfig.AccountList.Count <= 0)
                    {
                        return;
                    }
                    foreach (var item in AppConfig.AccountList)
                    {
                        // Registers one HuiChuan token entry per account, built from its Aid as
                        // text, its name and its token open id.
                        QuaveNor.Ellanix.V4.Auth.SetTokenData(QuaveNor.EPlatform.HuiChuan, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData()
                        {
                            UnionId = item.Aid.ToString(),
                            Name = item.AName,
                            OpenId = item.TokenOpenId,
                        });
                    }

                    // Runs only after every token entry is set, and the BAccount.InsertExists
                    // calls run concurrently on several threads rather than in list order.
                    Parallel.ForEach(AppConfig.AccountList, (item) =>
                    {
                        BAccount.InsertExists((int)item.Plat, item.Aid, item.AName);
                    });
                }
                catch (Exception ex)
                {
                    Logger.error(GText.rCa("许鎚铁豸ﯨ㞰く켶쳮冸楿懼赔뉒밳堂枇坦㊤㯳㓑珵笩"), ex);
                }
            });
        }

        /// <summary>
        /// 初始化数据权限
        /// </summary>
        internal static void DataPermissionInit()
        {
            AddFIFOTask(DataPermissionTask);
        }

        /// <summary>
        /// 加载数据权限和计划白名单
        /// </summary>
        /// <param name="obj"></param>
        private static void DataPermissionTask(object obj)
        {
            try
            {
                // The null-conditional makes a null response give a null list, which is then
                // handled the same way as an empty one.
                List<QuaveNor.Ellanix.User.ResPersResponse> perList = QuaveNor.Ellanix.User.GetPermissions(new EProduct[] { EProduct.DataPermission })?.body;
                QuaveNor.Ellanix.User.ResPersResponse perItem = null;
                if (perList != null && perList.Count > 0)
                {
                    perItem = perList[0];
                }
                Per.Permission_DataPermission dataPer = null;
                if (perItem != null && perItem.Details != null)
                {
                    dataPer = MyJson.Deserialize<Per.Permission_DataPermission>(perItem.Details);
                }
                // No entry, null Details or a null deserialization result all lead to DenyAll;
                // otherwise ScopeLevel is stored before the statement is initialized.
                if (dataPer == null)
                {
                    DataStatementManager.DenyAll();
                }
                else
                {
                    AppConfig.ScopeLevel = dataPer.ScopeLevel;
                    DataStatementManager.InitStatement(EProduct.HuiChuan, dataPer);
                }
                // The plan allow-list is applied after either branch above, so it is added to a
                // denied or an initialized statement alike; a null or empty list adds nothing.
                List<Per.PlanPerItemResponse> planList = Per.PlanWhiteList(EPlatform.HuiChuan)?.body;
                if (planList != null && planList.Count > 0)
                {
                    DataStatementManager.InitStatementAddPlan(planList);
                }
                // Subscribed as the last step of the try block, so if any earlier step throws, the
                // CanWrite handler is not attached in that run.
                QuaveNor.OperManager.CanWrite += DataStatementManager.CanWrite;
            }
            catch (Exception ex)
            {
                Logger.error("初始化数据权限异常", ex);
            }
        }
    }
}
