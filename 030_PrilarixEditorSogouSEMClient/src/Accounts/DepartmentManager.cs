// The department tree of the Sogou SEM editor's staff filter (Accounts.AppConfig.LoadDeparts), which no file of
// this part held: written in the plainest form its caller implies, over the Ellanix V4 department service.
// UpdateAllMemberInfo loads the organisation's department tree and each department's staff; GetDepartmentInfos
// answers the loaded tree (loading it when nothing is loaded yet or when asked to).
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Department;

namespace Prilarix.Editor.SogouSEM.Client.Accounts;

internal static class DepartmentManager
{
	/// <summary>
	/// Null until a load succeeds.
	/// </summary>
	private static List<DepartmentInfo> _departments;

	/// <summary>
	/// Reloads the department tree (from the top, id 0) and fills each department's Users with its staff.
	/// On failure the tree loaded before stays. aIsDownInfo is not used.
	/// </summary>
	internal static bool UpdateAllMemberInfo(bool aIsDownInfo)
	{
		try
		{
			Result<List<DepartmentInfo>> tree = Department.GetDepartmentTree(0L);
			if (tree == null || tree.Status != ResutStatus.Success)
			{
				return false;
			}
			List<DepartmentInfo> list = tree.Data ?? new List<DepartmentInfo>();
			FillUsers(list);
			_departments = list;
			return true;
		}
		catch (Exception ex)
		{
			Logger.Error("加载部门人员出错", ex);
			return false;
		}
	}

	/// <summary>
	/// The loaded tree; aIsDownInfo reloads it first. Null when nothing could be loaded.
	/// </summary>
	internal static List<DepartmentInfo> GetDepartmentInfos(bool aIsDownInfo)
	{
		if (aIsDownInfo || _departments == null)
		{
			UpdateAllMemberInfo(aIsDownInfo);
		}
		return _departments;
	}

	private static void FillUsers(List<DepartmentInfo> aDeparts)
	{
		foreach (DepartmentInfo depart in aDeparts)
		{
			Result<List<Department.Users.Data>> users = Department.GetDepartmentUsers(depart.Key);
			depart.Users = new List<UserSimpleInfo>();
			if (users != null && users.Status == ResutStatus.Success && users.Data != null)
			{
				foreach (Department.Users.Data user in users.Data)
				{
					depart.Users.Add(new UserSimpleInfo { UserId = user.UserId, UserName = user.UserName });
				}
			}
			if (depart.Children != null)
			{
				FillUsers(depart.Children);
			}
		}
	}
}
