/*
 * Fetches the Baidu feed product's permission details, its software about data, the data-scope
 * permission and the plan whitelist, and stores the results in AppConfig, DataStatementManager and
 * OperManager. Each Load method only wraps its work in a delegate and hands it to the one static
 * task queue through AddTask, so the fetch happens when that queue runs it, not during the call.
 * Every task catches and logs its own exceptions, so a failed fetch leaves the earlier values in
 * place.
 */
using System;
using System.Collections.Generic;
using Prilarix.Baidu.Feed;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.PermissionService;
using ResPersResponse = QuaveNor.Ellanix.User.ResPersResponse;
using User = QuaveNor.Ellanix.User;
using EProduct = Prilarix.Common.EProduct;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// 后台加载权限与软件信息
    /// </summary>
    class PermissionLoader
    {
		/// <summary>
		/// Wraps the action and its parameters in one FIFOTaskItem and enqueues it, and the caller
		/// does not wait for the action to run.
		/// </summary>
		internal static void AddTask(Action<object> a, params object[] aTaskParam)
		{
			FIFOTaskItem task = new FIFOTaskItem(a, aTaskParam);

			_taskQueue.AddTask(task);
		}

		internal static void LoadFeedPermission()
		{
			AddTask(delegate (object o)
			{
				try
				{
					// The null-conditional leaves lResP null when the call returns no response
					// object, and the check below treats that like an empty list.
					List<ResPersResponse> lResP = User.GetPermissions(EProduct.百度信息流)?.body;

					if (lResP == null || lResP.Count <= 0)
					{
						return;
					}

					// Only the first permission entry is read, and its Details text is parsed as
					// JSON. A null result keeps the previous AppConfig.PerDetail.
					MFeedBaiduFeedPerDetail perDetail = MyJson.Deserialize<MFeedBaiduFeedPerDetail>(lResP[0].Details);

					if (perDetail != null)
					{
						AppConfig.PerDetail = perDetail;
					}
				}
				catch (Exception ex)
				{
					MeLogger.Instance.Error("Err:153866", ex);
				}
			});
		}

		internal static void LoadSoftAboutData()
		{
			AddTask(delegate (object obj)
			{
				try
				{
					List<Soft.AboutDataResponse> lResp = Soft.SoftAboutData(EProduct.百度信息流)?.body;
					if (lResp == null || lResp.Count <= 0)
					{
						return;
					}

					// The whole list replaces AppConfig.SoftAboutUs, but only when it has at least
					// one item.
					AppConfig.SoftAboutUs = lResp;
				}
				catch (Exception ex)
				{
					MeLogger.Instance.Error("Err:153912", ex);
				}
			});
		}

		internal static void LoadPermissions()
		{
			// InitPermissions receives the queue's object parameter and ignores it.
			AddTask(InitPermissions);
		}
		internal static void InitPermissions(object a)
		{
			try
			{
				List<ResPersResponse> lResP = User.GetPermissions(EProduct.百度信息流)?.body;

				// With no feed permission entry nothing below runs: data permissions and the plan
				// whitelist are not loaded, DenyAll is not called and OperManager.CanWrite stays
				// as it was.
				if (lResP != null && lResP.Count > 0)
				{
					MFeedBaiduFeedPerDetail mFeedBaiduFeedPerDetail = MyJson.Deserialize<MFeedBaiduFeedPerDetail>(lResP[0].Details);
					if (mFeedBaiduFeedPerDetail != null)
					{
						AppConfig.PerDetail = mFeedBaiduFeedPerDetail;
					}
					List<ResPersResponse> lResPer = User.GetPermissions(EProduct.数据权限)?.body;
					ResPersResponse dataPerResp = null;
					if (lResPer != null && lResPer.Count > 0)
					{
						dataPerResp = lResPer[0];
					}

					Permission_DataPermission dataPer = null;

					// dataPer stays null when the data-permission list is empty, when its first
					// entry has no Details, or when deserialising yields null, and each of these
					// leads to DenyAll.
					if (dataPerResp != null && dataPerResp.Details != null)
					{
						dataPer = MyJson.Deserialize<Permission_DataPermission>(dataPerResp.Details);
					}

					// 没有数据权限默认返回 无权限
					if (dataPer == null)
					{
						DataStatementManager.DenyAll();
					}
					else
					{
						//设置权限范围Level 可根据该值判断当前是否需要数据权限过滤等
						AppConfig.ScopeLevel = dataPer.ScopeLevel;
						DataStatementManager.InitStatement(EProduct.百度信息流, dataPer);
					}

					// The plan whitelist is requested for all platforms and is applied only after
					// the data-permission step above, and an empty or missing list adds nothing.
					List<PlanPerItemResponse> PlanItems = QuaveNor.Ellanix.PermissionService.PlanWhiteList(EPlatform.ALL)?.body;

					if (PlanItems != null && PlanItems.Count > 0)//计划白名单
					{
						DataStatementManager.InitStatementAddPlan(PlanItems);
					}

					// The value is combined with the current OperManager.CanWrite through +, not
					// assigned, so each run of this method applies DataStatementManager.CanWrite
					// again.
					OperManager.CanWrite = OperManager.CanWrite + DataStatementManager.CanWrite;
				}
			}
			catch (Exception ex)
			{
				MeLogger.Instance.Error("Err:6052", ex);
			}
		}

		private static Prilarix.Baidu.Feed.FIFOTaskQueueManager _taskQueue;
		/// <summary>
		/// The static constructor creates the queue before any member is first used, so AddTask
		/// never finds it null.
		/// </summary>
		static PermissionLoader()
		{
			_taskQueue = new Prilarix.Baidu.Feed.FIFOTaskQueueManager();
		}

		}
}
