/*
 * Builds delete and insert commands on the group list. Each comes in two forms: one runs the
 * command at once on the given database index and returns ExecuteNonQuery's result, and the other
 * returns the Command unexecuted for the caller to run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Prilarix.Data.V3;
namespace Prilarix.Editor.SogouSEM.Bll
{
	public class BGroupList
	{
		#region Interface
		/// <summary>
		/// Deletes the rows whose GroupId is compared against the array made from aIds.
		/// </summary>
		public static int Delete(DBIndex aIndex,List<long> aIds)
		{
			return Sem.GroupList.Delete(Sem.GroupList.GroupId == aIds.ToArray()).ExecuteNonQuery(aIndex);
		}
		
		public static Command DeleteCommand(List<long> aIds)
		{
			return Sem.GroupList.Delete(Sem.GroupList.GroupId == aIds.ToArray());
		}
		
		/// <summary>
		/// Inserts one row, using aId as its GroupId, together with its PlanId and GroupName.
		/// </summary>
		public static int Insert(DBIndex aIndex,long aId,long aPlanID,string aGroupName)
		{
			return Sem.GroupList.Insert(Sem.GroupList.GroupId == aId,Sem.GroupList.PlanId == aPlanID,Sem.GroupList.GroupName == aGroupName).ExecuteNonQuery(aIndex);
		}
		
		public static Command InsertCommand(long aId,long aPlanID,string aGroupName)
		{
			return Sem.GroupList.Insert(Sem.GroupList.GroupId == aId,Sem.GroupList.PlanId == aPlanID,Sem.GroupList.GroupName == aGroupName);
		}
		#endregion
	}
}
