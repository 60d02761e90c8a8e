/*
 * Builds the client's account and department lists. SetAccount loads accounts from the account
 * library and keeps only Sogou-platform ones. It copies them into the shared AllAccountList and
 * AccountList, then registers each with the business layer. LoadDeparts flattens the department
 * tree into tree items that each carry their parent's id. FilterAccount narrows AllAccountList to
 * accounts owned by chosen users and replaces AccountList with the result, so SetAccount must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Control.Shell;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Department;
using JwTreeViewItemV2 = Prilarix.Control.JwTreeViewItemV2;

namespace Prilarix.Editor.SogouSEM.Client.Accounts;

internal class AppConfig
{
	/// <summary>
	/// Only the keys are used, so only Sogou accounts pass GetSogouSemAccountList and
	/// FilterAccount.
	/// </summary>
	private static readonly Dictionary<EPlatform, bool> SUPPORTPLATS = new Dictionary<EPlatform, bool>
	{
		{
			EPlatform.Sogou,
			true
		}
	};

	internal static void SetAccount()
	{
		try
		{
			Prilarix.Editor.SogouSEM.AppConfig.AllAccountList = GetAccountList(false);
			// AccountList starts as a full copy of AllAccountList; FilterAccount later narrows it.
			Prilarix.Editor.SogouSEM.AppConfig.AccountList.Clear();
			Prilarix.Editor.SogouSEM.AppConfig.AccountList.AddRange(Prilarix.Editor.SogouSEM.AppConfig.AllAccountList);
			if (Prilarix.Editor.SogouSEM.AppConfig.AccountList.Count <= 0)
			{
				return;
			}
			// Accounts are passed to InsertExists concurrently, so registration order is not
			// fixed; a failure in any call reaches the outer handler and is logged.
			Parallel.ForEach(Prilarix.Editor.SogouSEM.AppConfig.AccountList, delegate(AccItem item)
			{
				Prilarix.Editor.SogouSEM.Bll.BAccount.InsertExists((int)item.Plat, MyConvert.ToLong(item.Aid), item.AName, item.ANote, item.CmpId);
			});
		}
		catch (Exception ex)
		{
			Logger.Error("加载账户出错", ex);
		}
	}

	/// <summary>
	/// The flag is ignored; the list always comes from GetSogouSemAccountList.
	/// </summary>
	internal static List<AccItem> GetAccountList(bool aIsDownInfo)
	{
		return GetSogouSemAccountList();
	}

	internal static List<JwTreeViewItemV2> LoadDeparts()
	{
		bool aIsDownInfo = false;
		List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
		DepartmentManager.UpdateAllMemberInfo(aIsDownInfo);
		List<DepartmentInfo> departmentInfos = DepartmentManager.GetDepartmentInfos(aIsDownInfo);
		list.AddRange(GetDeparts(null, departmentInfos));
		return list;
	}

	/// <summary>
	/// Flattens the tree depth-first: each department, then its subdepartments, then its users,
	/// with each item carrying its parent id. For department 1 with child 2 and user 7, the result
	/// is 1 (parent aPid), 2 (parent "1"), 7 (parent "1"). Returns null if building fails.
	/// </summary>
	internal static List<JwTreeViewItemV2> GetDeparts(string aPid, List<DepartmentInfo> aDepartLs)
	{
		try
		{
			List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
			if (aDepartLs == null)
			{
				return list;
			}
			foreach (DepartmentInfo aDepartL in aDepartLs)
			{
				list.Add(new JwTreeViewItemV2(new KeyValueUnionItem(aDepartL.DepId, aDepartL.Name, aPid), "depart"));
				if (aDepartL.Children != null && aDepartL.Children.Count > 0)
				{
					list.AddRange(GetDeparts(aDepartL.DepId.ToString(), aDepartL.Children));
				}
				if (aDepartL.Users == null || aDepartL.Users.Count <= 0)
				{
					continue;
				}
				foreach (UserSimpleInfo user in aDepartL.Users)
				{
					list.Add(new JwTreeViewItemV2(new KeyValueUnionItem(user.UserId, user.UserName, aDepartL.DepId.ToString()), "emp"));
				}
			}
			return list;
		}
		catch (Exception ex)
		{
			Logger.Error("组装部门树出错", ex);
			return null;
		}
	}

	private static List<AccItem> GetSogouSemAccountList()
	{
		List<AccItem> accList = QuaveNor.Ellanix.V4.Account.GetAccList();
		List<AccItem> list = new List<AccItem>();
		foreach (AccItem item2 in accList)
		{
			// SogouPC accounts are rewritten to None, which is not in SUPPORTPLATS, so the check
			// below drops them.
			if (item2.Plat == EPlatform.SogouPC)
			{
				item2.Plat = EPlatform.None;
			}
			if (SUPPORTPLATS.ContainsKey(item2.Plat))
			{
				list.Add(item2);
			}
		}
		return list;
	}

	/// <summary>
	/// With a null aEmpIds, every supported account is kept. Otherwise an account is kept when any
	/// owner's UserId is in the list, and accounts with no owners are dropped.
	/// </summary>
	internal static List<AccItem> FilterAccount(List<long> aEmpIds)
	{
		List<AccItem> list = new List<AccItem>();
		try
		{
			foreach (AccItem allAccount in Prilarix.Editor.SogouSEM.AppConfig.AllAccountList)
			{
				if (!SUPPORTPLATS.ContainsKey(allAccount.Plat))
				{
					continue;
				}
				if (aEmpIds != null)
				{
					bool flag = false;
					if (allAccount.BelongUsers != null)
					{
						foreach (BelongUser belongUser in allAccount.BelongUsers)
						{
							flag = aEmpIds.Contains(belongUser.UserId);
							if (flag)
							{
								break;
							}
						}
					}
					if (!flag)
					{
						continue;
					}
				}
				// Only these six fields are copied; BelongUsers is not carried into the filtered
				// items.
				list.Add(new AccItem
				{
					Aid = allAccount.Aid,
					AInnerId = allAccount.AInnerId,
					AName = allAccount.AName,
					ANote = allAccount.ANote,
					Plat = allAccount.Plat,
					CmpId = allAccount.CmpId
				});
			}
			// An error in the loop skips this, so AccountList stays unchanged and the accounts
			// gathered so far are returned.
			Prilarix.Editor.SogouSEM.AppConfig.AccountList.Clear();
			Prilarix.Editor.SogouSEM.AppConfig.AccountList.AddRange(list);
			return list;
		}
		catch (Exception ex)
		{
			Logger.Error("筛选账户", ex);
			return list;
		}
	}
}
