/*
 * Keeps a per-platform list of account ids and filters accounts by it. SetAccFilter replaces the
 * lists under a lock, IsFilterAcc checks a single account, and FilterAcc keeps the accounts that
 * pass.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Client;

public class FilterAccountManager
{
	private static Dictionary<int, List<long>> mDicFilter = new Dictionary<int, List<long>>();

	public static List<AccItem> FilterAcc(List<AccItem> aSource)
	{
		try
		{
			// An empty source or empty filter returns the input list itself, not a copy, so
			// accounts of other platforms survive here even though IsFilterAcc rejects them. An
			// error also returns the input list.
			if (aSource == null || aSource.Count == 0 || mDicFilter == null || mDicFilter.Count == 0)
			{
				return aSource;
			}
			List<AccItem> list = new List<AccItem>();
			foreach (AccItem item in aSource)
			{
				if (IsFilterAcc((int)item.Plat, MyConvert.ToLong(item.Aid)))
				{
					list.Add(item);
				}
			}
			return list;
		}
		catch (Exception ex)
		{
			Logger.Error("FilterAccountManager.FilterAcc", ex);
			return aSource;
		}
	}

	public static void SetAccFilter(Dictionary<int, List<long>> aDic)
	{
		lock (mDicFilter)
		{
			mDicFilter.Clear();
			if (aDic != null && aDic.Count > 0)
			{
				foreach (int key in aDic.Keys)
				{
					if (!mDicFilter.ContainsKey(key))
					{
						mDicFilter[key] = new List<long>();
					}
					if (aDic[key] != null && aDic[key].Count > 0)
					{
						mDicFilter[key].AddRange(aDic[key]);
					}
				}
			}
		}
	}

	/// <summary>
	/// Only platform 2 can pass. With an empty filter, every platform-2 account passes; otherwise
	/// the id must be listed under key 2, so account 5 fails when key 2 holds only 3.
	/// </summary>
	public static bool IsFilterAcc(int _plat, long accid)
	{
		if (_plat != 2)
		{
			return false;
		}
		lock (mDicFilter)
		{
			if (mDicFilter.Count > 0 && (!mDicFilter.TryGetValue(_plat, out var value) || !value.Contains(accid)))
			{
				return false;
			}
		}
		return true;
	}

	public static bool IsFilterAcc(long accid)
	{
		return IsFilterAcc(2, accid);
	}
}
