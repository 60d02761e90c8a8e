/*
 * Builds delete and insert commands for group rows. Delete and Insert run them at once against a
 * DBIndex, while the Command variants return them unexecuted for the caller to run.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.LanmeNia.Bll
{
	public class BGroupList
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int Delete(DBIndex aIndex, List<long> aIds)
		{
			// The whole id list becomes one array condition, so a single command covers every id.
			return GroupList.Delete(GroupList.GroupId == aIds.ToArray()).ExecuteNonQuery(aIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command DeleteCommand(List<long> aIds)
		{
			return GroupList.Delete(GroupList.GroupId == aIds.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int Insert(DBIndex aIndex, long aId, string aGroupName)
		{
			// The account column takes its value from aIndex.ID, whereas InsertCommand needs it
			// passed in as aAccID.
			return GroupList.Insert(new Parameter[]{ GroupList.GroupId==aId, GroupList.AccountId==aIndex.ID, GroupList.GroupName==aGroupName }).ExecuteNonQuery(aIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command InsertCommand(long aAccID, long aId, string aGroupName)
		{
			return GroupList.Insert(new Parameter[] { GroupList.GroupId == aId, GroupList.AccountId == aAccID, GroupList.GroupName == aGroupName });
		}
		
	}



}
