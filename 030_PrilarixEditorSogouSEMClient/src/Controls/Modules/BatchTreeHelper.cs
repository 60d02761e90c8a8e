/*
 * Builds database readers that feed a batch tree of plans and, under each plan, their groups,
 * optionally narrowed by a filter key. The two public methods pick a table index, select fixed id,
 * name and pause columns, and ask a private builder for an extra filter. Those builders run their
 * own queries first, collect matching ids into a list, and return a filter comparing the id column
 * with that id array. Errors in the public and dispatching methods are logged and turned into a
 * null result, so callers must handle a null reader.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
	public class BatchTreeHelper
	{
		/// <summary>
		/// Returns a reader over plan id, name and pause for one account. The filter comes from
		/// DoSelectedPlanDataReader. Only when that gives null and aType is n5, n4 or n3 are plans
		/// limited to AdType 0 instead. For example, aShowType t1 with aKey 2 reads only plans
		/// whose Pause equals EPause.Enable, and the AdType limit is then not added. Any exception
		/// is logged and null is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader SelectedPlanDataReader(EExBatchTreeType aShowType, long accID, int aKey, ELocalMateriayType aType = default(ELocalMateriayType))
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(2, accID);
				Command command = Sem.PlanEditor.Select(BatchTreeHelper.PlanColumns);
				WhereBuilder whereBuilder = BatchTreeHelper.DoSelectedPlanDataReader(aShowType, accID, aKey);
				if (whereBuilder != null)
				{
					command.WhereBuilder = whereBuilder;
				}
				if (aType == ELocalMateriayType.n5 || aType == ELocalMateriayType.n4 || aType == ELocalMateriayType.n3)
				{
					// The AdType limit is applied only when no key filter was built, so the two
					// are never combined.
					if (whereBuilder == null)
					{
						command.WhereBuilder = (Sem.PlanEditor.AdType == 0);
					}
				}
				return command.ExecuteDataReader(tableIndex);
			}
			catch (Exception e)
			{
				Log.Error(Res.Get(102), e);
			}
			return null;
		}

		/// <summary>
		/// Returns a reader over group id, name and pause for the groups of one plan. The plan
		/// restriction is always set, and any builder result is ANDed onto it, so a null builder
		/// result leaves just that plan's groups. For example, aShowType t2, aKey 1 and aType n5
		/// read only those groups of aPlanID that have no keyword.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader SelectedGroupDataReader(EExBatchTreeType aShowType, ELocalMateriayType aType, long accID, long aPlanID, int aKey)
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(accID);
				Command command = Sem.GroupList.Select(BatchTreeHelper.GroupColumns);
				command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
				WhereBuilder whereBuilder = BatchTreeHelper.DoSelectedGroupDataReader(aShowType, aType, accID, aPlanID, aKey);
				if (whereBuilder != null)
				{
					// And is called on the existing builder rather than replacing it, so the plan
					// restriction set above must already be in place.
					command.WhereBuilder.And(whereBuilder);
				}
				return command.ExecuteDataReader(tableIndex);
			}
			catch (Exception e)
			{
				Log.Error(Res.Get(102), e);
			}
			return null;
		}

		/// <summary>
		/// Maps aKey to a plan filter, but only for show type t1; any other show type gives null.
		/// Key 0 gives null, so there is no filter. Key 1 selects plans without any group, key 2
		/// plans whose Pause is EPause.Enable, and key 3 plans whose Pause is EPause.Pause. A key
		/// outside 0 to 3 returns the newly created, empty WhereBuilder instead of null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedPlanDataReader(EExBatchTreeType a, long b, int d)
		{
			try
			{
				if (a != EExBatchTreeType.t1)
				{
					return null;
				}
				int num = d;
				WhereBuilder whereBuilder = new WhereBuilder();
				switch (num)
				{
				case 0:
					return null;
				case 1:
					whereBuilder = BatchTreeHelper.DoSelectedErrorPlanDataReader(b);
					break;
				case 2:
					whereBuilder = BatchTreeHelper.DoSelectedErrorPlanDataReader(b, EPause.Enable);
					break;
				case 3:
					whereBuilder = BatchTreeHelper.DoSelectedErrorPlanDataReader(b, EPause.Pause);
					break;
				}
				return whereBuilder;
			}
			catch (Exception e)
			{
				Log.Error(Res.Get(146), e);
			}
			return null;
		}

		/// <summary>
		/// Maps aKey to a group filter in the same way, but only for show type t2. Key 1 picks the
		/// child check by material type b, and keys 2 and 3 match the group Pause value within plan
		/// e. A key outside 0 to 3 returns the new, empty WhereBuilder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedGroupDataReader(EExBatchTreeType a, ELocalMateriayType b, long d, long e, int i)
		{
			try
			{
				if (a != EExBatchTreeType.t2)
				{
					return null;
				}
				int num = i;
				WhereBuilder whereBuilder = new WhereBuilder();
				switch (num)
				{
				case 0:
					return null;
				case 1:
					whereBuilder = BatchTreeHelper.DoSelectedErrorGroupDataReader(b, d, e);
					break;
				case 2:
					whereBuilder = BatchTreeHelper.DoSelectedErrorGroupDataReader(d, e, EPause.Enable);
					break;
				case 3:
					whereBuilder = BatchTreeHelper.DoSelectedErrorGroupDataReader(d, e, EPause.Pause);
					break;
				}
				return whereBuilder;
			}
			catch (Exception e2)
			{
				Log.Error(Res.Get(148), e2);
			}
			return null;
		}

		/// <summary>
		/// Finds plans that have no group. It reads every plan id of the account, then runs one
		/// scalar query per plan for a group id under that plan.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorPlanDataReader(long aAccid)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccid);
			DataReader dataReader = Sem.PlanEditor.Select(new SqlColumn[]
			{
				Sem.PlanEditor.PlanId
			}).ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long aPlanID = (long)dataReaderItem[Sem.PlanEditor.PlanId];
				Command command = Sem.GroupList.Select(new SqlColumn[]
				{
					Sem.GroupEditor.GroupId
				});
				command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
				object obj = command.ExecuteScalar(tableIndex);
				// A null scalar is taken to mean that no group exists under this plan, so the plan
				// id is kept.
				bool flag = obj == null;
				if (flag)
				{
					list.Add(aPlanID);
				}
			}
			return Sem.PlanEditor.PlanId == list.ToArray();
		}

		/// <summary>
		/// Collects the ids of every plan whose Pause column equals the numeric value of a, then
		/// filters the plan id column against that array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorPlanDataReader(long b, EPause a)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(b);
			Command obj = Sem.PlanEditor.Select(new SqlColumn[]
			{
				Sem.PlanEditor.PlanId
			});
			obj.WhereBuilder = (Sem.PlanEditor.Pause == (int)a);
			DataReader dataReader = obj.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long item = (long)dataReaderItem[Sem.PlanEditor.PlanId];
				list.Add(item);
			}
			return Sem.PlanEditor.PlanId == list.ToArray();
		}

		/// <summary>
		/// Collects the ids of groups in plan aPlanID whose Pause column equals the numeric value
		/// of c. Both conditions are ANDed on the same builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorGroupDataReader(long b, long aPlanID, EPause c)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(b);
			Command obj = Sem.GroupList.Select(new SqlColumn[]
			{
				Sem.GroupEditor.GroupId
			});
			obj.WhereBuilder = (Sem.GroupEditor.Pause == (int)c);
			obj.WhereBuilder.And(Sem.GroupList.PlanId == aPlanID);
			DataReader dataReader = obj.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				list.Add((long)dataReaderItem[Sem.GroupEditor.GroupId]);
			}
			return Sem.GroupEditor.GroupId == list.ToArray();
		}

		/// <summary>
		/// Chooses the child-existence check by material type. n5 checks keywords, n4 ideas, and
		/// n6, n7 and n8 check three kinds of advanced style rows. Any other type leaves the result
		/// null, so SelectedGroupDataReader then applies only the plan restriction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorGroupDataReader(ELocalMateriayType a, long b, long c)
		{
			WhereBuilder result = null;
			switch (a)
			{
			case ELocalMateriayType.n5:
				result = BatchTreeHelper.DoSelectedErrorKeywordGroupDataReader(b, c);
				break;
			case ELocalMateriayType.n4:
				result = BatchTreeHelper.DoSelectedErrorIdeaGroupDataReader(b, c);
				break;
			case ELocalMateriayType.n6:
				result = BatchTreeHelper.DoSelectedErrorCrownStyleGroupDataReader(b, c);
				break;
			case ELocalMateriayType.n7:
				result = BatchTreeHelper.DoSelectedErrorCrownStyleIconGroupDataReader(b, c);
				break;
			case ELocalMateriayType.n8:
				result = BatchTreeHelper.DoSelectedErrorCrownKeyGroupDataReader(b, c);
				break;
			}
			return result;
		}

		/// <summary>
		/// Keeps each group of the plan for which a scalar query finds no keyword row with that
		/// group id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorKeywordGroupDataReader(long aAccid, long aPlanID)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccid);
			Command command = Sem.GroupList.Select(new SqlColumn[]
			{
				Sem.GroupEditor.GroupId
			});
			command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
			DataReader dataReader = command.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long num = (long)dataReaderItem[Sem.GroupEditor.GroupId];
				Command command2 = Sem.KeywordList.Select(new SqlColumn[]
				{
					Sem.KeywordEditor.KeywordId
				});
				command2.WhereBuilder = (Sem.KeywordList.GroupId == num);
				object obj = command2.ExecuteScalar(tableIndex);
				bool flag = obj == null;
				if (flag)
				{
					list.Add(num);
				}
			}
			return Sem.GroupEditor.GroupId == list.ToArray();
		}

		/// <summary>
		/// Keeps each group of the plan for which a scalar query finds no idea row with that group
		/// id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorIdeaGroupDataReader(long aAccid, long aPlanID)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccid);
			Command command = Sem.GroupList.Select(new SqlColumn[]
			{
				Sem.GroupEditor.GroupId
			});
			command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
			DataReader dataReader = command.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long num = (long)dataReaderItem[Sem.GroupEditor.GroupId];
				Command command2 = Sem.IdeaList.Select(new SqlColumn[]
				{
					Sem.IdeaEditor.IdeaId
				});
				command2.WhereBuilder = (Sem.IdeaList.GroupId == num);
				object obj = command2.ExecuteScalar(tableIndex);
				bool flag = obj == null;
				if (flag)
				{
					list.Add(num);
				}
			}
			return Sem.GroupEditor.GroupId == list.ToArray();
		}

		/// <summary>
		/// A group is kept when none of its AdvancedStylesList rows joins to a CrownStyleEditor row
		/// on Id. Style rows of the other two kinds do not count here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorCrownStyleGroupDataReader(long aAccid, long aPlanID)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccid);
			Command command = Sem.GroupList.Select(new SqlColumn[]
			{
				Sem.GroupEditor.GroupId
			});
			command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
			DataReader dataReader = command.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long num = (long)dataReaderItem[Sem.GroupEditor.GroupId];
				Command command2 = Sem.AdvancedStylesList.Select(new SqlColumn[]
				{
					Sem.CrownStyleEditor.Id
				});
				command2.InnerJoin(Sem.CrownStyleEditor, new ColumnPair[]
				{
					new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownStyleEditor.Id)
				});
				command2.WhereBuilder = (Sem.AdvancedStylesList.GroupId == num);
				object obj = command2.ExecuteScalar(tableIndex);
				bool flag = obj == null;
				if (flag)
				{
					list.Add(num);
				}
			}
			return Sem.GroupEditor.GroupId == list.ToArray();
		}

		/// <summary>
		/// Same check as the style variant, but a group's rows count only when they join to
		/// CrownListEditor on Id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorCrownStyleIconGroupDataReader(long aAccid, long aPlanID)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccid);
			Command command = Sem.GroupList.Select(new SqlColumn[]
			{
				Sem.GroupEditor.GroupId
			});
			command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
			DataReader dataReader = command.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long num = (long)dataReaderItem[Sem.GroupEditor.GroupId];
				Command command2 = Sem.AdvancedStylesList.Select(new SqlColumn[]
				{
					Sem.CrownListEditor.Id
				});
				command2.InnerJoin(Sem.CrownListEditor, new ColumnPair[]
				{
					new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownListEditor.Id)
				});
				command2.WhereBuilder = (Sem.AdvancedStylesList.GroupId == num);
				object obj = command2.ExecuteScalar(tableIndex);
				bool flag = obj == null;
				if (flag)
				{
					list.Add(num);
				}
			}
			return Sem.GroupEditor.GroupId == list.ToArray();
		}

		/// <summary>
		/// Same check as the style variant, but a group's rows count only when they join to
		/// CrownCommonKeyEditor on Id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WhereBuilder DoSelectedErrorCrownKeyGroupDataReader(long aAccid, long aPlanID)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccid);
			Command command = Sem.GroupList.Select(new SqlColumn[]
			{
				Sem.GroupEditor.GroupId
			});
			command.WhereBuilder = (Sem.GroupList.PlanId == aPlanID);
			DataReader dataReader = command.ExecuteDataReader(tableIndex);
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				long num = (long)dataReaderItem[Sem.GroupEditor.GroupId];
				Command command2 = Sem.AdvancedStylesList.Select(new SqlColumn[]
				{
					Sem.CrownCommonKeyEditor.Id
				});
				command2.InnerJoin(Sem.CrownCommonKeyEditor, new ColumnPair[]
				{
					new ColumnPair(Sem.AdvancedStylesList.Id, Sem.CrownCommonKeyEditor.Id)
				});
				command2.WhereBuilder = (Sem.AdvancedStylesList.GroupId == num);
				object obj = command2.ExecuteScalar(tableIndex);
				bool flag = obj == null;
				if (flag)
				{
					list.Add(num);
				}
			}
			return Sem.GroupEditor.GroupId == list.ToArray();
		}

		/// <summary>
		/// Delegate returning nested concurrent maps from long keys to lists of long. It holds null
		/// until something assigns it, so it must be set before being invoked.
		/// </summary>
		public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;

		private static List<ELocalMateriayType> CrownMateriayTypes = new List<ELocalMateriayType>
		{
			ELocalMateriayType.n6,
			ELocalMateriayType.n7,
			ELocalMateriayType.n8
		};

		/// <summary>
		/// Columns read for each group row, in the order id, name, pause.
		/// </summary>
		private static SqlColumn[] GroupColumns = new SqlColumn[]
		{
			Sem.GroupEditor.GroupId,
			Sem.GroupEditor.GroupName,
			Sem.GroupEditor.Pause
		};

		/// <summary>
		/// Columns read for each plan row, in the order id, name, pause.
		/// </summary>
		private static SqlColumn[] PlanColumns = new SqlColumn[]
		{
			Sem.PlanEditor.PlanId,
			Sem.PlanEditor.PlanName,
			Sem.PlanEditor.Pause
		};
	}
}
