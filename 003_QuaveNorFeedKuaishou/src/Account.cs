/*
 * Bridges Kuaishou advertiser API calls to the feed's own account and whitelist models, and
 * announces each successful result through static events. Each public static entry point looks up
 * the Kuaishou authorization for an account ID and calls an instance method on the shared
 * instance. That method converts the raw response through the inherited Result helper. When the
 * returned data is non-null, the entry point passes it to the matching event-raising method.
 * Subscribers to those events receive every result fetched or edited through this class.
 */
using Prilarix.Common;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Feed.Kuaishou.Model;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Kuaishou
{
	public class Account : BasicApi
	{
		/// <summary>
		/// Shared instance that lets the static entry points reach the instance methods inherited
		/// from BasicApi.
		/// </summary>
		private static readonly Account api = new Account();

		/// <summary>
		/// Each event keeps its own static backing field, so a handler stays subscribed for the
		/// whole process until it is removed.
		/// </summary>
		private static DataRoutedEventHandler<AccountInfo> infoEvent;
		public static event DataRoutedEventHandler<AccountInfo> InfoEvent
		{
			add => infoEvent += value;
			remove => infoEvent -= value;
		}

		private static DataRoutedEventHandler<AccountInfo> editEvent;
		public static event DataRoutedEventHandler<AccountInfo> EditEvent
		{
			add => editEvent += value;
			remove => editEvent -= value;
		}

		private static DataRoutedEventHandler<WhiteListInfo> listWhiteListEvent;
		public static event DataRoutedEventHandler<WhiteListInfo> ListWhiteListEvent
		{
			add => listWhiteListEvent += value;
			remove => listWhiteListEvent -= value;
		}

		private static DataRoutedEventHandler deleteWhiteListEvent;
		public static event DataRoutedEventHandler DeleteWhiteListEvent
		{
			add => deleteWhiteListEvent += value;
			remove => deleteWhiteListEvent -= value;
		}

		/// <summary>
		/// 获取账户信息
		/// </summary>
		/// <param name="accountId">账户ID</param>
		/// <returns></returns>
		public static Return<AccountInfo> Info(long accountId)
		{
			var auth = Auth.GetAuth(EPlatform.快手, accountId);

			var res = api.Info(auth);
			// The info event fires only when data came back, so a failed lookup notifies no
			// subscriber.
			if (res.Data != null) List(auth, res.Data);

			return res;
		}

		/// <summary>
		/// 修改账户信息
		/// </summary>
		/// <param name="accountId">账户ID</param>
		/// <param name="data">资料参数</param>
		/// <returns></returns>
		public static Return<AccountInfo> Edit(long accountId, AccountEdit data)
		{
			var auth = Auth.GetAuth(EPlatform.快手, accountId);

			var res = api.Edit(Auth.GetAuth(EPlatform.快手, accountId), data);
			// Subscribers receive the edit built from the caller's input, not a fresh read from
			// the platform.
			if (res.Data != null) Edit(auth, res.Data);

			return res;
		}

		/// <summary>
		/// 获取白名单信息
		/// </summary>
		/// <param name="accountId">账户ID</param>
		/// <returns></returns>
		public static Return<WhiteListInfo> ListWhiteList(long accountId)
		{
			var auth = Auth.GetAuth(EPlatform.快手, accountId);

			var res = api.ListWhiteList(Auth.GetAuth(EPlatform.快手, accountId));
			if (res.Data != null) ListWhiteList(auth, res.Data);

			return res;
		}

		/// <summary>
		/// Fetches the base advertiser info first, and only fetches budget and balance into the
		/// same object when that succeeds.
		/// </summary>
		internal Return<AccountInfo> Info(Auth auth)
		{
			var resData = Result(
				auth,
				() =>
				{
					return (Return<QuaveNor.Kuaishou.Advertiser.Info.Data>)QuaveNor.Kuaishou.Advertiser.Info.Post(auth);
				},
				data =>
				{
					if (data == null) return null;

					var info = data.GetInfo();
					// The raw info is stamped with the authorized account ID so the result can be
					// matched to its account.
					info.AccountId = auth.AccountId;
					return info;
				});

			// A failed or empty base call is returned as is, without the budget and fund requests.
			if (resData.Status == EStatus.成功 && resData.Data != null)
			{
				Result(auth,
					() => { return (Return<QuaveNor.Kuaishou.Advertiser.Budget.Get.Data>)QuaveNor.Kuaishou.Advertiser.Budget.Get.Post(auth); },
					data =>
					{
						if (data == null) return;

						// The platform budget is scaled down by 1000; for example, 50000 becomes
						// 50.0.
						resData.Data.Budget = data.day_budget / 1000.0;
						// A missing schedule stays null instead of becoming an empty array.
						resData.Data.DayBudgetSchedule = data.day_budget_schedule?.Select(o => 1.0 * o / 1000).ToArray();
					});

				Result(auth,
					() => (Return<QuaveNor.Kuaishou.Advertiser.Fund.Get.Data>)QuaveNor.Kuaishou.Advertiser.Fund.Get.Post(auth),
					data =>
					{
						if (data == null) return;

						resData.Data.Balance = data.balance;
					});
			}

			return resData;
		}

		/// <summary>
		/// The budget and each weekly value are scaled up by 1000 and truncated by the cast, so
		/// 12.3456 is sent as 12345; the returned info comes from the edit input.
		/// </summary>
		public Return<AccountInfo> Edit(Auth auth, AccountEdit edit)
		{
			return Result(auth,
				() => (Return<object>)QuaveNor.Kuaishou.Advertiser.Update.Budget.Post(auth, new QuaveNor.Kuaishou.Advertiser.Update.Budget.Model
				{
					advertiser_id = edit.AccountId,
					day_budget = (long)(edit.Budget * 1000),
					day_budget_schedule = edit.WeeklyBudget?.Select(o => (long)(o * 1000)).ToArray(),
				}),
				data => edit.ToInfo());
		}

		internal Return<WhiteListInfo> ListWhiteList(Auth auth)
		{
			return Result(auth,
				() =>
				{
					return (Return<QuaveNor.Kuaishou.Advertiser.WhiteList.Data>)QuaveNor.Kuaishou.Advertiser.WhiteList.Post(auth, auth.AccountId);
				},
				data =>
				{
					// A null whitelist response yields null data, so the caller raises no event.
					if (data == null) return null;

					return new WhiteListInfo
					{
						AccountId = auth.AccountId,
						AllianceAccount = data.alliance_account,
						CreativeCategorySwitch = data.creative_category_switch,
						ActionbarClickUrlSwitch = data.actionbar_click_url_switch,
						AdPhotoPlayedT3sUrlSwitch = data.ad_photo_played_t3s_url_switch,
					};
				});
		}

		/// <summary>
		/// 发送账户信息List事件
		/// </summary>
		/// <param name="auth">权限信息</param>
		/// <param name="datas">账户信息列表</param>
		/// <returns></returns>
		public static int List(Auth auth, params AccountInfo[] datas)
		{
			// Null or empty input returns 0 without invoking any handler.
			if (datas == null || datas.Length == 0) return 0;

			// With several subscribers, the delegate call returns only the last handler's value,
			// and no subscriber gives 0.
			return infoEvent?.Invoke(auth, datas) ?? 0;
		}

		/// <summary>
		/// 发送账户信息Edit事件
		/// </summary>
		/// <param name="auth">权限信息</param>
		/// <param name="datas">账户信息列表</param>
		/// <returns></returns>
		public static int Edit(Auth auth, params AccountInfo[] datas)
		{
			if (datas == null || datas.Length == 0) return 0;

			return editEvent?.Invoke(auth, datas) ?? 0;
		}

		/// <summary>
		/// 发送账户信息ListWhiteList事件
		/// </summary>
		/// <param name="auth">权限信息</param>
		/// <param name="datas">白名单信息列表</param>
		/// <returns></returns>
		public static int ListWhiteList(Auth auth, params WhiteListInfo[] datas)
		{
			if (datas == null || datas.Length == 0) return 0;

			return listWhiteListEvent?.Invoke(auth, datas) ?? 0;
		}

		/// <summary>
		/// 发送账户信息DeleteWhiteList事件
		/// </summary>
		/// <param name="auth">权限信息</param>
		/// <returns></returns>
		public static int DeleteWhiteList(Auth auth)
		{
			// Raised with only the authorization, since this event carries no data payload.
			return deleteWhiteListEvent?.Invoke(auth) ?? 0;
		}
	}
}
