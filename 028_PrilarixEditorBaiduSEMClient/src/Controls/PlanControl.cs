/*
 * Turns one search-filter entry into a WhereBuilder condition on a plan-editor column, one builder
 * method per kind of column: schedule, local status, code lists, JSON arrays of region codes or
 * text, and numbers. Each builder reads the entry's FilterSign and ValueList, creates its own
 * builder and returns it. On an exception it logs under a StringTable key and returns whatever
 * builder it holds at that point, usually empty. The ClickPlanNameEvent accessors update their
 * shared handler field with a compare-and-swap loop, so adding and removing handlers needs no
 * lock.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using Logging;
using Sem = Prilarix.Data.V3.Sem;
using EPlatform = QuaveNor.EPlatform;
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	public partial class PlanControl : MainControlContent, IComponentConnector
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildScheduleWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			try
			{
				Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = filter.FilterItem;
				// A missing or empty ValueList leaves num at 0, which selects the else branch
				// below and so the "has a schedule" condition. Only a first value that converts to
				// 1 selects the "no schedule" branch.
				int num = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
				{
					num = MyConvert.ToInt(filterItem.ValueList[0], 0);
				}
				bool flag = num == 1;
				if (flag)
				{
					// With num == 1 a row matches when Schedule is null, empty or equal to either
					// of the two StringTable entries. The else branch is the exact negation: all
					// four inequalities joined with &.
					whereBuilder = (Sem.PlanEditor.Schedule == new Value(null) | Sem.PlanEditor.Schedule == StringTable.Get(4130) | Sem.PlanEditor.Schedule == "" | Sem.PlanEditor.Schedule == StringTable.Get(8404));
				}
				else
				{
					whereBuilder = (Sem.PlanEditor.Schedule != new Value(null) & Sem.PlanEditor.Schedule != StringTable.Get(4130) & Sem.PlanEditor.Schedule != "" & Sem.PlanEditor.Schedule != StringTable.Get(8404));
				}
				return whereBuilder;
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(7106), e);
			}
			// Reached only after a logged exception; the builder is still the empty one created at
			// the start.
			return whereBuilder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildLocalStatusWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder result;
			try
			{
				Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = filter.FilterItem;
				// With exactly two values the method returns null rather than a builder, so
				// callers must handle a null result. A null ValueList makes this false and
				// continues with num = 0.
				bool flag = filterItem.ValueList != null && filterItem.ValueList.Count == 2;
				if (flag)
				{
					result = null;
				}
				else
				{
					int num = 0;
					if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
					{
						num = MyConvert.ToInt(filterItem.ValueList[0], 0);
					}
					bool flag2 = num == 0;
					if (flag2)
					{
						// For num == 0 a row matches if LocalStatus is non-empty, not null and not
						// the table string, or if RepeatTag is set to a non-null, non-zero value.
						// For example, a row with empty LocalStatus and RepeatTag 3 still matches
						// through the Or.
						whereBuilder = (Sem.PlanEditor.LocalStatus != "" & Sem.PlanEditor.LocalStatus != StringTable.Get(4130) & Sem.PlanEditor.LocalStatus != new Value(null));
						whereBuilder.Or(Sem.PlanEditor.RepeatTag != 0 & Sem.PlanEditor.RepeatTag != new Value(null));
					}
					else
					{
						// The other case is the complement: LocalStatus is empty, the table string
						// or null, and RepeatTag is 0 or null. Both parts are added with And to
						// the empty builder.
						whereBuilder.And(Sem.PlanEditor.LocalStatus == "" | Sem.PlanEditor.LocalStatus == StringTable.Get(4130) | Sem.PlanEditor.LocalStatus == new Value(null));
						whereBuilder.And(Sem.PlanEditor.RepeatTag == 0 | Sem.PlanEditor.RepeatTag == new Value(null));
					}
					result = whereBuilder;
				}
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(12312), e);
				result = whereBuilder;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoNothing()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildCodeListWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder result;
			try
			{
				Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = filter.FilterItem;
				List<long> list = new List<long>();
				// Column names are compared in lower case against three StringTable entries. Only
				// the first two collect codes into list and go on to the FilterSign switch; the
				// third and any other name return early.
				bool flag2 = column.Name.ToLower() == StringTable.Get(6756);
				if (flag2)
				{
					for (int i = 0; i < filterItem.ValueList.Count; i++)
					{
						// TextList is read at the same index as ValueList. If it is shorter, the
						// index throws, the exception is logged and the empty builder is returned.
						string text = filterItem.TextList[i];
						IList<long> code = CommonFilterHelper.GetCode(EMaterialType.COUNTRY, text);
						bool flag3 = code != null;
						if (flag3)
						{
							// When the text maps to codes through GetCode, all of them are added,
							// so one entry can add several codes. Otherwise the raw value,
							// converted to int, is used as the single code.
							list.AddRange(code);
						}
						else
						{
							list.Add((long)MyConvert.ToInt(filterItem.ValueList[i], 0));
						}
					}
				}
				else
				{
					bool flag4 = column.Name.ToLower() == StringTable.Get(8156);
					if (flag4)
					{
						foreach (object obj in filterItem.ValueList)
						{
							bool flag5 = obj != null;
							if (flag5)
							{
								// Null entries are skipped. Each other value is converted to int
								// and mapped through RegionManager.ToCode for BAIDU_SEM before it
								// is added.
								list.Add(RegionManager.ToCode(EPlatform.BAIDU_SEM, MyConvert.ToInt(obj, 0)));
							}
						}
					}
					else
					{
						bool flag6 = column.Name.ToLower() == StringTable.Get(8354);
						if (flag6)
						{
							bool flag7 = filterItem.ValueList == null;
							if (flag7)
							{
								result = whereBuilder;
								return result;
							}
							// The first value picks the test: 1 means the column equals the table
							// string, any other positive number means it does not. Zero, a
							// negative number or an unconvertible value falls through to return
							// the empty builder.
							int num = MyConvert.ToInt(filterItem.ValueList[0], 0);
							bool flag8 = num > 0;
							if (flag8)
							{
								bool flag9 = num == 1;
								if (flag9)
								{
									whereBuilder = (column == StringTable.Get(4130));
								}
								else
								{
									whereBuilder = (column != StringTable.Get(4130));
								}
								result = whereBuilder;
								return result;
							}
						}
						result = whereBuilder;
						return result;
					}
				}
				// When no codes were collected, the list becomes a single 999999 entry, so the
				// comparisons below still receive a non-empty value array.
				bool flag10 = list.Count <= 0;
				if (flag10)
				{
					list = new List<long>
					{
						999999L
					};
				}
				switch (filterItem.FilterSign)
				{
				// These three signs compare the column with the whole code array using ==. For
				// example, codes 11 and 12 give column == {11, 12}; the three negative signs below
				// use != with the same array.
				case EFilterSign.等于:
				case EFilterSign.包含:
				case EFilterSign.或者:
				{
					List<Value> list2 = new List<Value>();
					foreach (long value in list)
					{
						list2.Add(new Value(value));
					}
					whereBuilder.And(column == list2.ToArray());
					break;
				}
				case EFilterSign.不包含:
				case EFilterSign.不等于_组:
				case EFilterSign.不等于:
				{
					List<Value> list3 = new List<Value>();
					foreach (long value2 in list)
					{
						list3.Add(new Value(value2));
					}
					whereBuilder.And(column != list3.ToArray());
					break;
				}
				// Any other sign, such as a range or prefix sign, yields the empty builder.
				default:
					result = whereBuilder;
					return result;
				}
				result = whereBuilder;
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(7106), e);
				result = whereBuilder;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildRegionJsonWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder result;
			try
			{
				Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = filter.FilterItem;
				List<int> list = new List<int>();
				foreach (object obj in filterItem.ValueList)
				{
					bool flag2 = obj == null;
					if (!flag2)
					{
						// Each non-null value is treated as an area name and looked up for the
						// XIAOLU platform. Names with no match are dropped, and matched region
						// codes are converted with ToCode before they are added.
						RegionItem regionContainAreaName = RegionManager.GetRegionContainAreaName(obj.ToString(), EPlatform.XIAOLU);
						bool flag3 = regionContainAreaName != null;
						if (flag3)
						{
							list.Add(RegionManager.ToCode(EPlatform.XIAOLU, MyConvert.ToInt(regionContainAreaName.Code, 0)));
						}
					}
				}
				bool flag4 = list.Count <= 0;
				if (flag4)
				{
					list = new List<int>
					{
						999999
					};
				}
				// Sorting makes the serialized arrays below independent of selection order. Picks
				// of 20 and then 10 serialize as 10 followed by 20 either way.
				list.Sort();
				switch (filterItem.FilterSign)
				{
				case EFilterSign.等于:
				{
					// The same sorted codes are serialized once as strings and once as ints, and
					// the two are joined by Or. The column therefore matches either JSON form, for
					// example ["10","20"] or [10,20].
					List<string> list2 = new List<string>();
					foreach (int i in list)
					{
						list2.Add(i.ToString());
					}
					List<int> list3 = new List<int>();
					foreach (int item in list)
					{
						list3.Add(item);
					}
					whereBuilder.And(column == MyJson.SerializeObject(list2, ""));
					whereBuilder.Or(column == MyJson.SerializeObject(list3, ""));
					break;
				}
				case EFilterSign.包含:
				case EFilterSign.或者:
				{
					List<Value> list4 = new List<Value>();
					foreach (int num in list)
					{
						// Each code yields two patterns, each built by wrapping the number between
						// StringTable entries. All patterns are passed together to the * operator.
						list4.Add(StringTable.Get(12338) + num.ToString() + StringTable.Get(12346));
						list4.Add(StringTable.Get(6262) + num.ToString() + StringTable.Get(6262));
					}
					whereBuilder.And(column * list4.ToArray());
					break;
				}
				case EFilterSign.不等于:
				{
					List<string> list5 = new List<string>();
					foreach (int num2 in list)
					{
						list5.Add(num2.ToString());
					}
					List<int> list6 = new List<int>();
					foreach (int item2 in list)
					{
						list6.Add(item2);
					}
					// Here both serialized forms must differ from the column, so the two
					// conditions are joined with And rather than Or.
					whereBuilder.And(column != MyJson.SerializeObject(list5, ""));
					whereBuilder.And(column != MyJson.SerializeObject(list6, ""));
					break;
				}
				case EFilterSign.不包含:
				case EFilterSign.不等于_组:
				{
					List<Value> list7 = new List<Value>();
					foreach (int num3 in list)
					{
						list7.Add(StringTable.Get(12338) + num3.ToString() + StringTable.Get(12346));
						list7.Add(StringTable.Get(6262) + num3.ToString() + StringTable.Get(6262));
					}
					// Uses the same two patterns per code as the 包含 case but combines them with ^.
					whereBuilder.And(column ^ list7.ToArray());
					break;
				}
				case EFilterSign.开头是:
				{
					List<Value> list8 = new List<Value>();
					foreach (int num4 in list)
					{
						// The 开头是 and 结尾是 cases also build two patterns per code but place the
						// number at a different position among the table strings, and both go
						// through *.
						list8.Add(StringTable.Get(12354) + num4.ToString() + StringTable.Get(6262));
						list8.Add(StringTable.Get(9400) + num4.ToString() + StringTable.Get(6262));
					}
					whereBuilder.And(column * list8.ToArray());
					break;
				}
				case EFilterSign.结尾是:
				{
					List<Value> list9 = new List<Value>();
					foreach (int num5 in list)
					{
						list9.Add(StringTable.Get(6262) + num5.ToString() + StringTable.Get(12362));
						list9.Add(StringTable.Get(6262) + num5.ToString() + StringTable.Get(9406));
					}
					whereBuilder.And(column * list9.ToArray());
					break;
				}
				default:
					result = whereBuilder;
					return result;
				}
				result = whereBuilder;
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(7106), e);
				result = whereBuilder;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildTextJsonWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder result;
			try
			{
				Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = filter.FilterItem;
				List<string> list = new List<string>();
				// Null values are skipped. Unlike the region builder there is no sorting and no
				// sentinel, so an empty selection is serialized as an empty array in the 等于 and
				// 不等于 cases.
				foreach (object obj in filterItem.ValueList)
				{
					bool flag2 = obj == null;
					if (!flag2)
					{
						list.Add(obj.ToString());
					}
				}
				switch (filterItem.FilterSign)
				{
				case EFilterSign.等于:
				{
					List<string> list2 = new List<string>();
					foreach (string item in list)
					{
						list2.Add(item.ToString());
					}
					List<string> list3 = new List<string>();
					foreach (string item2 in list)
					{
						list3.Add(item2);
					}
					// As in the region builder, the two serializations are joined with Or for 等于
					// and with And for 不等于.
					whereBuilder.And(column == MyJson.SerializeObject(list2, ""));
					whereBuilder.Or(column == MyJson.SerializeObject(list3, ""));
					break;
				}
				case EFilterSign.包含:
				case EFilterSign.或者:
				{
					List<Value> list4 = new List<Value>();
					foreach (string text in list)
					{
						// The pattern shapes match the region builder's, with the raw text in
						// place of a numeric code.
						list4.Add(StringTable.Get(12338) + text.ToString() + StringTable.Get(12346));
						list4.Add(StringTable.Get(6262) + text.ToString() + StringTable.Get(6262));
					}
					whereBuilder.And(column * list4.ToArray());
					break;
				}
				case EFilterSign.不等于:
				{
					List<string> list5 = new List<string>();
					foreach (string text2 in list)
					{
						list5.Add(text2.ToString());
					}
					List<string> list6 = new List<string>();
					foreach (string item3 in list)
					{
						list6.Add(item3);
					}
					whereBuilder.And(column != MyJson.SerializeObject(list5, ""));
					whereBuilder.And(column != MyJson.SerializeObject(list6, ""));
					break;
				}
				case EFilterSign.不包含:
				case EFilterSign.不等于_组:
				{
					List<Value> list7 = new List<Value>();
					foreach (string text3 in list)
					{
						list7.Add(StringTable.Get(12338) + text3.ToString() + StringTable.Get(12346));
						list7.Add(StringTable.Get(6262) + text3.ToString() + StringTable.Get(6262));
					}
					whereBuilder.And(column ^ list7.ToArray());
					break;
				}
				case EFilterSign.开头是:
				{
					List<Value> list8 = new List<Value>();
					foreach (string text4 in list)
					{
						list8.Add(StringTable.Get(12354) + text4.ToString() + StringTable.Get(6262));
						list8.Add(StringTable.Get(9400) + text4.ToString() + StringTable.Get(6262));
					}
					whereBuilder.And(column * list8.ToArray());
					break;
				}
				case EFilterSign.结尾是:
				{
					List<Value> list9 = new List<Value>();
					foreach (string text5 in list)
					{
						list9.Add(StringTable.Get(6262) + text5.ToString() + StringTable.Get(12362));
						list9.Add(StringTable.Get(6262) + text5.ToString() + StringTable.Get(9406));
					}
					whereBuilder.And(column * list9.ToArray());
					break;
				}
				default:
					result = whereBuilder;
					return result;
				}
				result = whereBuilder;
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(7106), e);
				result = whereBuilder;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildNumberWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder result;
			try
			{
				Column column = sqlColumn.Column;
				// There is no guard on ValueList: a null or short list throws, the exception is
				// logged and the empty builder is returned. 介于 reads two values.
				switch (filter.FilterItem.FilterSign)
				{
				case EFilterSign.等于:
					whereBuilder = (column == MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0));
					break;
				case EFilterSign.不等于:
					whereBuilder = (column != MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0));
					break;
				case EFilterSign.介于:
					// 介于 is exclusive here. Values 5 and 10 give 5 < column < 10, so rows at
					// exactly 5 or 10 are left out.
					whereBuilder = (column > MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0) & column < MyConvert.ToDouble(filter.FilterItem.ValueList[1], 0.0));
					break;
				case EFilterSign.大于:
					whereBuilder = (column > MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0));
					break;
				case EFilterSign.大于等于:
					whereBuilder = (column >= MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0));
					break;
				case EFilterSign.小于:
					// Both less-than signs also require column != 0. A filter of 小于 3 therefore
					// drops rows whose value is 0.
					whereBuilder = (column < MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0) & column != 0);
					break;
				case EFilterSign.小于等于:
					whereBuilder = (column <= MyConvert.ToDouble(filter.FilterItem.ValueList[0], 0.0) & column != 0);
					break;
				default:
					result = whereBuilder;
					return result;
				}
				result = whereBuilder;
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(7106), e);
				result = whereBuilder;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WhereBuilder BuildNumberOrZeroWhere(SqlColumn sqlColumn, MSearchFilter filter)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			WhereBuilder result;
			try
			{
				Column column = sqlColumn.Column;
				MSearchFilterItem filterItem = filter.FilterItem;
				// A null entry or an empty ValueList returns the empty builder before the switch,
				// which this method's numeric sibling does not check.
				bool flag = filterItem == null || filterItem.ValueList == null || filterItem.ValueList.Count == 0;
				if (flag)
				{
					result = whereBuilder;
				}
				else
				{
					switch (filterItem.FilterSign)
					{
					case EFilterSign.等于:
						whereBuilder.And(column == MyConvert.ToDouble(filterItem.ValueList[0], 0.0));
						break;
					case EFilterSign.不等于:
						whereBuilder.And(column != MyConvert.ToDouble(filterItem.ValueList[0], 0.0));
						break;
					case EFilterSign.介于:
						// Unlike BuildNumberWhere, 介于 is inclusive here. Values 5 and 10 give 5 <=
						// column <= 10.
						whereBuilder.And(column >= MyConvert.ToDouble(filterItem.ValueList[0], 0.0) & column <= MyConvert.ToDouble(filterItem.ValueList[1], 0.0));
						break;
					case EFilterSign.大于:
						// The greater-than signs also accept column == 0. 大于 5 therefore matches
						// rows at 0 as well as rows above 5, while the less-than signs below still
						// exclude 0.
						whereBuilder.And(column > MyConvert.ToDouble(filterItem.ValueList[0], 0.0) | column == 0);
						break;
					case EFilterSign.大于等于:
						whereBuilder.And(column >= MyConvert.ToDouble(filterItem.ValueList[0], 0.0) | column == 0);
						break;
					case EFilterSign.小于:
						whereBuilder.And(column < MyConvert.ToDouble(filterItem.ValueList[0], 0.0) & column != 0);
						break;
					case EFilterSign.小于等于:
						whereBuilder.And(column <= MyConvert.ToDouble(filterItem.ValueList[0], 0.0) & column != 0);
						break;
					}
					// An unlisted sign leaves the builder empty but still returns it.
					result = whereBuilder;
				}
			}
			catch (Exception e)
			{
				AppLog.Logger.Error(StringTable.Get(6956), e);
				result = whereBuilder;
			}
			return result;
		}

		public event Action<KeyValueItem> ClickPlanNameEvent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Each attempt builds a new combined delegate from a snapshot of the field and
				// stores it only if the field still holds that snapshot. If another thread changed
				// the field in between, CompareExchange returns the newer value and the loop
				// retries with it.
				Action<KeyValueItem> action = this._clickPlanNameHandlers;
				Action<KeyValueItem> action2;
				do
				{
					action2 = action;
					Action<KeyValueItem> value2 = (Action<KeyValueItem>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange(ref this._clickPlanNameHandlers, value2, action2);
				}
				while (action != action2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Mirrors add, using Delegate.Remove inside the same compare-and-swap retry loop.
				Action<KeyValueItem> action = this._clickPlanNameHandlers;
				Action<KeyValueItem> action2;
				do
				{
					action2 = action;
					Action<KeyValueItem> value2 = (Action<KeyValueItem>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange(ref this._clickPlanNameHandlers, value2, action2);
				}
				while (action != action2);
			}
		}
	}
}
