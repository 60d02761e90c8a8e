/*
 * Caches name-to-id lookups for accounts, groups and plans so that batch work does not repeat the
 * same search. Accounts are matched by name against AppConfig.AccountList. Groups and plans are
 * searched in the database that DBKeyHelper picks for the account id. Each Check method first
 * reads its static dictionary and queries only on a miss. It then caches the outcome, a "not
 * found" marker included, so the same name is never queried twice. The dictionaries are static and
 * shared by all callers, and nothing here locks them or clears them.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Prilarix.HuiChuan.BatchWork
{
	public class BatchCheckParent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long CheckAccount(string aAccName)
		{
			long result;
			if (BatchCheckParent.mAccountSFPPC.TryGetValue(aAccName, out result))
			{
				return result;
			}
			// A miss is stored as 0 before the search. A name that is not in AccountList therefore
			// stays cached as 0, and callers read 0 as "no such account".
			BatchCheckParent.mAccountSFPPC[aAccName] = 0L;
			// Only the first entry whose AName equals the name exactly (ordinal, case-sensitive)
			// is used, and its Aid replaces the 0.
			QuaveNor.Ellanix.Account.AccItem accItem = AppConfig.AccountList.Find((QuaveNor.Ellanix.Account.AccItem a) => a.AName.Equals(aAccName));
			if (accItem != null)
			{
				BatchCheckParent.mAccountSFPPC[aAccName] = accItem.Aid;
			}
			return BatchCheckParent.mAccountSFPPC[aAccName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long CheckGroup(long aAid, string aGroupName)
		{
			Dictionary<string, long> dictionary;
			// The inner dictionary for an account is created the first time that account is seen,
			// so later lookups for it can index mGroupInfo[aAid] directly.
			if (!BatchCheckParent.mGroupInfo.TryGetValue(aAid, out dictionary))
			{
				Dictionary<string, long> newGroups = new Dictionary<string, long>();
				BatchCheckParent.mGroupInfo[aAid] = newGroups;
				dictionary = newGroups;
			}
			long result;
			if (dictionary.TryGetValue(aGroupName, out result))
			{
				return result;
			}
			// On a miss, the group name is turned into a repeat tag, and the group with that tag
			// is found in the account's own database, reading only the GroupId column.
			DBIndex dbindex = DBKeyHelper.GetDBIndex(aAid);
			long aTagId = BTag.ComputeRepeatTag(aGroupName);
			List<SqlColumn> list = new List<SqlColumn>();
			list.Add(GroupEditor.GroupId);
			DataReaderItem? groupInfo = BGroup.FindRepeatItem(dbindex, aTagId, list);
			// 0 is cached first so that an unknown group name is remembered as 0 and never queried
			// again.
			BatchCheckParent.mGroupInfo[aAid][aGroupName] = 0L;
			if (groupInfo != null)
			{
				BatchCheckParent.mGroupInfo[aAid][aGroupName] = (long)groupInfo.Value[GroupEditor.GroupId];
			}
			return BatchCheckParent.mGroupInfo[aAid][aGroupName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long CheckPlan(long aAid, long aGId, string aPlanName)
		{
			// Plans are cached three levels deep: account id, then group id, then plan name. The
			// same plan name under two groups gives two separate entries.
			Dictionary<long, Dictionary<string, long>> dictionary;
			if (!BatchCheckParent.mPlanInfo.TryGetValue(aAid, out dictionary))
			{
				Dictionary<long, Dictionary<string, long>> newGroups = new Dictionary<long, Dictionary<string, long>>();
				BatchCheckParent.mPlanInfo[aAid] = newGroups;
				dictionary = newGroups;
			}
			Dictionary<string, long> plans;
			if (!dictionary.TryGetValue(aGId, out plans))
			{
				Dictionary<string, long> newPlans = new Dictionary<string, long>();
				BatchCheckParent.mPlanInfo[aAid][aGId] = newPlans;
				plans = newPlans;
			}
			long result;
			if (plans.TryGetValue(aPlanName, out result))
			{
				return result;
			}
			DBIndex dbindex = DBKeyHelper.GetDBIndex(aAid);
			long aTagId = BTag.ComputeRepeatTag(aPlanName);
			// The plan is found by group id plus the repeat tag of its name, with no column list
			// passed.
			DataReaderItem? planInfo = BPlan.FindRepeatPlanRow(dbindex, aGId, aTagId, null);
			BatchCheckParent.mPlanInfo[aAid][aGId][aPlanName] = 0L;
			if (planInfo != null)
			{
				// Here plans is the same dictionary object as mPlanInfo[aAid][aGId], so writing
				// through it replaces the 0 stored just above.
				plans[aPlanName] = (long)planInfo.Value[PlanEditor.PlanId];
			}
			return plans[aPlanName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long CheckPlanType(long aAid, long aGId, string aPlanName)
		{
			Dictionary<long, Dictionary<string, long>> dictionary;
			if (!BatchCheckParent.mPlanType.TryGetValue(aAid, out dictionary))
			{
				Dictionary<long, Dictionary<string, long>> newGroups = new Dictionary<long, Dictionary<string, long>>();
				BatchCheckParent.mPlanType[aAid] = newGroups;
				dictionary = newGroups;
			}
			Dictionary<string, long> plans;
			if (!dictionary.TryGetValue(aGId, out plans))
			{
				Dictionary<string, long> newPlans = new Dictionary<string, long>();
				BatchCheckParent.mPlanType[aAid][aGId] = newPlans;
				plans = newPlans;
			}
			long result;
			if (plans.TryGetValue(aPlanName, out result))
			{
				return result;
			}
			DBIndex dbindex = DBKeyHelper.GetDBIndex(aAid);
			// Unlike CheckPlan, this lookup passes the raw plan name instead of a computed tag.
			DataReaderItem? planInfoType = BPlan.FindPlanRow(dbindex, aGId, aPlanName, null);
			// The "not found" marker here is -1, not the 0 the other Check methods use, so callers
			// must test for -1.
			BatchCheckParent.mPlanType[aAid][aGId][aPlanName] = -1L;
			if (planInfoType != null)
			{
				plans[aPlanName] = (long)planInfoType.Value[PlanEditor.PlanId];
			}
			return plans[aPlanName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long CheckGroupType(long aAid, string aGroupName, int objtype)
		{
			Dictionary<string, long> dictionary;
			if (!BatchCheckParent.mGroupType.TryGetValue(aAid, out dictionary))
			{
				Dictionary<string, long> newGroups = new Dictionary<string, long>();
				BatchCheckParent.mGroupType[aAid] = newGroups;
				dictionary = newGroups;
			}
			long result;
			if (!dictionary.TryGetValue(aGroupName, out result))
			{
				Dictionary<string, long> resetGroups = new Dictionary<string, long>();
				BatchCheckParent.mGroupType[aAid] = resetGroups;
				dictionary = resetGroups;
			}
			if (dictionary.TryGetValue(aGroupName, out result))
			{
				return result;
			}
			DBIndex dbindex = DBKeyHelper.GetDBIndex(aAid);
			List<SqlColumn> list = new List<SqlColumn>();
			list.Add(GroupEditor.GroupId);
			// The group is matched by both name and object type, reading only GroupId. A found id
			// replaces the 0 cached on the next line.
			DataReaderItem? groupInfoType = BGroup.FindGroupByNameAndType(dbindex, aGroupName, objtype, list);
			BatchCheckParent.mGroupType[aAid][aGroupName] = 0L;
			if (groupInfoType != null)
			{
				dictionary[aGroupName] = (long)groupInfoType.Value[GroupEditor.GroupId];
			}
			return dictionary[aGroupName];
		}

		/// <summary>
		/// Maps an account name to its Aid, with 0 for names not found. mGroupInfo and mPlanInfo
		/// are public, so other code can read or change them directly.
		/// </summary>
		private static Dictionary<string, long> mAccountSFPPC = new Dictionary<string, long>();
		public static Dictionary<long, Dictionary<string, long>> mGroupInfo = new Dictionary<long, Dictionary<string, long>>();
		public static Dictionary<long, Dictionary<long, Dictionary<string, long>>> mPlanInfo = new Dictionary<long, Dictionary<long, Dictionary<string, long>>>();
		private static Dictionary<long, Dictionary<long, Dictionary<string, long>>> mPlanType = new Dictionary<long, Dictionary<long, Dictionary<string, long>>>();
		private static Dictionary<long, Dictionary<string, long>> mGroupType = new Dictionary<long, Dictionary<string, long>>();
	}
}
