/*
 * Computes what a set of ad groups have in common, such as shared target regions and shared
 * negative query or negative word lists, and reads single group rows from the GroupEditor table.
 * Each query picks its database through DBKeyHelper.GetDBIndex(accId), so the account id decides
 * where rows come from. The region check reads all rows at once and folds them into one running
 * list. The word checks stream rows into an intersector object through a callback.
 * BuildEditorParameters assembles the parameter set for an editor write.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BGroup
	{
		/// <summary>
		/// Returns the regions shared by every group in keys, or null when an exception occurs or
		/// when two region lists have no overlap, so callers cannot tell those two nulls apart.
		/// Rows whose AllRegion is 1, or whose region list is empty, can only seed the running list
		/// and never narrow it. rtype is 0 when a common list remains and 1 otherwise.
		/// </summary>
		public static RegionEditModel GetSameRegion(long accId, List<long> keys)
		{
			RegionEditModel result;
			try
			{
				// Hard-coded region tree used to expand a stored parent value into the values of
				// its direct children. Each node holds a value, a label and a children array.
				string text = "[{\"children\":[{\"children\":[],\"value\":27,\"label\":\"安徽\"},{\"children\":[{\"children\":null,\"value\":31,\"label\":\"苏州市\"},{\"children\":null,\"value\":32,\"label\":\"无锡市\"},{\"children\":null,\"value\":33,\"label\":\"常州市\"},{\"children\":null,\"value\":34,\"label\":\"南京市\"},{\"children\":null,\"value\":35,\"label\":\"徐州市\"},{\"children\":null,\"value\":36,\"label\":\"宿迁市\"},{\"children\":null,\"value\":37,\"label\":\"盐城市\"},{\"children\":null,\"value\":38,\"label\":\"连云港市\"},{\"children\":null,\"value\":39,\"label\":\"淮安市\"},{\"children\":null,\"value\":40,\"label\":\"南通市\"},{\"children\":null,\"value\":41,\"label\":\"扬州市\"},{\"children\":null,\"value\":42,\"label\":\"丹阳市\"},{\"children\":null,\"value\":43,\"label\":\"泰州市\"},{\"children\":null,\"value\":44,\"label\":\"宜兴市\"},{\"children\":null,\"value\":45,\"label\":\"昆山市\"},{\"children\":null,\"value\":46,\"label\":\"张家港市\"},{\"children\":null,\"value\":47,\"label\":\"太仓市\"}],\"value\":30,\"label\":\"江苏\"},{\"children\":[{\"children\":null,\"value\":48,\"label\":\"杭州市\"},{\"children\":null,\"value\":49,\"label\":\"慈溪市\"},{\"children\":null,\"value\":50,\"label\":\"永康市\"},{\"children\":null,\"value\":51,\"label\":\"桐乡市\"},{\"children\":null,\"value\":52,\"label\":\"义乌市\"},{\"children\":null,\"value\":53,\"label\":\"宁波市\"},{\"children\":null,\"value\":54,\"label\":\"温州市\"},{\"children\":null,\"value\":55,\"label\":\"嘉兴市\"},{\"children\":null,\"value\":56,\"label\":\"台州市\"},{\"children\":null,\"value\":57,\"label\":\"绍兴市\"},{\"children\":null,\"value\":58,\"label\":\"湖州市\"},{\"children\":null,\"value\":59,\"label\":\"金华市\"},{\"children\":null,\"value\":60,\"label\":\"舟山市\"}],\"value\":59,\"label\":\"浙江\"},{\"children\":[{\"children\":null,\"value\":61,\"label\":\"福州市\"},{\"children\":null,\"value\":62,\"label\":\"泉州市\"},{\"children\":null,\"value\":63,\"label\":\"厦门市\"},{\"children\":null,\"value\":64,\"label\":\"石狮市\"},{\"children\":null,\"value\":65,\"label\":\"莆田市\"},{\"children\":null,\"value\":66,\"label\":\"晋江市\"},{\"children\":null,\"value\":67,\"label\":\"龙岩市\"},{\"children\":null,\"value\":68,\"label\":\"漳州市\"},{\"children\":null,\"value\":69,\"label\":\"三明市\"},{\"children\":null,\"value\":70,\"label\":\"南平市\"},{\"children\":null,\"value\":71,\"label\":\"宁德市\"}],\"value\":73,\"label\":\"福建\"},{\"children\":[{\"children\":null,\"value\":72,\"label\":\"广州市\"},{\"children\":null,\"value\":73,\"label\":\"深圳市\"},{\"children\":null,\"value\":74,\"label\":\"珠海市\"},{\"children\":null,\"value\":75,\"label\":\"佛山市\"},{\"children\":null,\"value\":76,\"label\":\"韶关市\"},{\"children\":null,\"value\":77,\"label\":\"东莞市\"},{\"children\":null,\"value\":78,\"label\":\"中山市\"},{\"children\":null,\"value\":79,\"label\":\"清远市\"},{\"children\":null,\"value\":80,\"label\":\"云浮市\"},{\"children\":null,\"value\":81,\"label\":\"汕头市\"},{\"children\":null,\"value\":82,\"label\":\"梅州市\"},{\"children\":null,\"value\":83,\"label\":\"惠州市\"},{\"children\":null,\"value\":84,\"label\":\"潮州市\"},{\"children\":null,\"value\":85,\"label\":\"江门市\"},{\"children\":null,\"value\":86,\"label\":\"肇庆市\"},{\"children\":null,\"value\":87,\"label\":\"河源市\"},{\"children\":null,\"value\":88,\"label\":\"揭阳市\"},{\"children\":null,\"value\":89,\"label\":\"阳江市\"},{\"children\":null,\"value\":90,\"label\":\"汕尾市\"},{\"children\":null,\"value\":91,\"label\":\"海口市\"}],\"value\":91,\"label\":\"广东\"}],\"value\":24,\"label\":\"华东\"},{\"children\":[{\"children\":[{\"children\":null,\"value\":92,\"label\":\"北京\"}],\"value\":92,\"label\":\"北京市\"},{\"children\":[{\"children\":null,\"value\":93,\"label\":\"东直门直营\"},{\"children\":null,\"value\":94,\"label\":\"复兴门直营\"},{\"children\":null,\"value\":95,\"label\":\"西大望直营\"},{\"children\":null,\"value\":96,\"label\":\"前门直营\"},{\"children\":null,\"value\":97,\"label\":\"崇文门直营\"},{\"children\":null,\"value\":98,\"label\":\"望京直营\"},{\"children\":null,\"value\":99,\"label\":\"前门回收\"},{\"children\":null,\"value\":100,\"label\":\"北京往复\"},{\"children\":null,\"value\":101,\"label\":\"朝阳\"},{\"children\":null,\"value\":102,\"label\":\"石景山\"},{\"children\":null,\"value\":103,\"label\":\"东直门回收\"},{\"children\":null,\"value\":106,\"label\":\"崇文门\"},{\"children\":null,\"value\":107,\"label\":\"东外直营\"},{\"children\":null,\"value\":108,\"label\":\"广渠门直营\"},{\"children\":null,\"value\":109,\"label\":\"广渠门回收\"},{\"children\":null,\"value\":110,\"label\":\"安贞直营\"},{\"children\":null,\"value\":111,\"label\":\"定福庄直营\"},{\"children\":null,\"value\":112,\"label\":\"望京回收\"},{\"children\":null,\"value\":113,\"label\":\"石门直营\"},{\"children\":null,\"value\":114,\"label\":\"三元直营\"},{\"children\":null,\"value\":115,\"label\":\"定福庄回收\"},{\"children\":null,\"value\":116,\"label\":\"三环路直营\"},{\"children\":null,\"value\":117,\"label\":\"十里堡直营\"},{\"children\":null,\"value\":118,\"label\":\"通州直营\"},{\"children\":null,\"value\":119,\"label\":\"三元回收\"},{\"children\":null,\"value\":120,\"label\":\"西龙门直营\"},{\"children\":null,\"value\":121,\"label\":\"石门回收\"},{\"children\":null,\"value\":122,\"label\":\"大北窑\"},{\"children\":null,\"value\":123,\"label\":\"劲松\"},{\"children\":null,\"value\":124,\"label\":\"西三环直营\"},{\"children\":null,\"value\":125,\"label\":\"世纪\"},{\"children\":null,\"value\":126,\"label\":\"昌平回收\"}],\"value\":105,\"label\":\"北京\"}],\"value\":25,\"label\":\"华北\"},{\"children\":[{\"children\":[{\"children\":null,\"value\":127,\"label\":\"长沙市\"},{\"children\":null,\"value\":128,\"label\":\"武汉市\"},{\"children\":null,\"value\":129,\"label\":\"宜昌市\"},{\"children\":null,\"value\":130,\"label\":\"汉口市\"},{\"children\":null,\"value\":131,\"label\":\"湖州市\"},{\"children\":null,\"value\":132,\"label\":\"武昌市\"},{\"children\":null,\"value\":133,\"label\":\"常德市\"},{\"children\":null,\"value\":134,\"label\":\"岳阳市\"},{\"children\":null,\"value\":135,\"label\":\"益阳市\"},{\"children\":null,\"value\":136,\"label\":\"襄阳市\"},{\"children\":null,\"value\":137,\"label\":\"黄冈市\"},{\"children\":null,\"value\":138,\"label\":\"荆州市\"},{\"children\":null,\"value\":139,\"label\":\"娄底市\"},{\"children\":null,\"value\":140,\"label\":\"十堰市\"},{\"children\":null,\"value\":141,\"label\":\"张家界市\"},{\"children\":null,\"value\":142,\"label\":\"嘉鱼市\"},{\"children\":null,\"value\":143,\"label\":\"衡阳市\"},{\"children\":null,\"value\":144,\"label\":\"钟祥市\"},{\"children\":null,\"value\":145,\"label\":\"汉阳市\"},{\"children\":null,\"value\":146,\"label\":\"鄂州市\"},{\"children\":null,\"value\":147,\"label\":\"潜江市\"},{\"children\":null,\"value\":148,\"label\":\"黄石市\"},{\"children\":null,\"value\":149,\"label\":\"邵阳市\"},{\"children\":null,\"value\":150,\"label\":\"孝感市\"},{\"children\":null,\"value\":151,\"label\":\"仙桃市\"},{\"children\":null,\"value\":152,\"label\":\"株洲市\"},{\"children\":null,\"value\":153,\"label\":\"荆州市\"}],\"value\":179,\"label\":\"华中\"}],\"value\":26,\"label\":\"华中\"}],\"value\":1,\"label\":\"中国\"}]";
				Command command = GroupEditor.Select();
				// The key list becomes the GroupId filter, so only the requested groups' editor
				// rows are read.
				command.WhereBuilder = GroupEditor.GroupId == keys.ToArray();
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
				List<int> list = null;
				int num = 0;
				foreach (DataReaderItem current in dataReader.Read())
				{
					// A null Regions value deserializes to null and becomes an empty list, so
					// later steps never see a null list2.
					int[] value = MyJson.Deserialize<int[]>((string)current[GroupEditor.Regions]);
					List<int> list2 = ((value == null) ? null : value.ToList()) ?? new List<int>();
					// AllRegion is parsed with 0 as the fallback, so a missing or non-numeric
					// value counts as "not all regions".
					int num2 = MyConvert.ToInt((string)current[GroupEditor.AllRegion], 0);
					bool flag = num2 == 1;
					if (flag)
					{
						// An all-region row only copies its list when nothing has been collected
						// yet. Once a list exists, the row leaves it unchanged.
						if (list == null || list.Count == 0)
						{
							list = new List<int>(list2);
						}
					}
					else
					{
						// Only top-level nodes are checked, and only their direct children are
						// appended. For example, a stored list [X], where X is a top-level node
						// with children A and B, becomes [X, A, B] before intersecting. Deeper
						// levels are not expanded.
						List<RegionTreeItem> list3 = MyJson.Deserialize<List<RegionTreeItem>>(text);
						foreach (RegionTreeItem current2 in list3)
						{
							int item = current2.value.Value;
							bool flag2 = list2.Contains(item);
							if (flag2)
							{
								foreach (RegionTreeItem current3 in current2.children)
								{
									list2.Add(current3.value.Value);
								}
							}
						}
						// A row with no regions after expansion is skipped and does not narrow the
						// shared list.
						bool flag3 = list2 != null && list2.Count != 0;
						if (flag3)
						{
							bool flag4 = list == null || list.Count == 0;
							if (flag4)
							{
								list = new List<int>(list2);
							}
							else
							{
								bool flag5 = list != null || list2 != null;
								if (flag5)
								{
									bool flag6 = list == null || list2 == null;
									if (flag6)
									{
										result = null;
										return result;
									}
									// The running list is narrowed to the values this row shares
									// with it. For example, a running list [5,6,7] and a row list
									// [6,7,8] give [6,7]. The running list is cleared and refilled
									// so that it stays the same object.
									List<int> list4 = list.Intersect(list2).ToList<int>();
									bool flag7 = list4 != null && list4.Count != 0;
									if (flag7)
									{
										list.Clear();
										list.AddRange(list4);
									}
									// No overlap ends the whole check at once, for example [6,7]
									// against [9]. The remaining rows are not read.
									bool flag8 = list4.Count == 0;
									if (flag8)
									{
										result = null;
										return result;
									}
								}
							}
						}
					}
				}
				// An empty or never-assigned list yields rtype 1. In that case same_regions is
				// null if no row ever seeded the list, or an empty array if an all-region row with
				// no regions seeded it.
				bool flag9 = list != null && list.Count > 0;
				if (flag9)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				RegionEditModel regionEditModel = new RegionEditModel();
				regionEditModel.rtype = num;
				regionEditModel.same_regions = (list == null) ? null : list.ToArray();
				result = regionEditModel;
			}
			catch (Exception ex)
			{
				// Any failure in the query, JSON parsing or tree walk is logged with an empty
				// message, and the method returns null.
				AppLogger.Logger.Error(string.Empty, ex);
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Exposes the static GroupColumns array. Because it is static, setting it changes the
		/// columns seen by every caller in the process.
		/// </summary>
		public static Column[] SelectedColumn
		{
			get
			{
				return GroupColumns;
			}
			set
			{
				GroupColumns = value;
			}
		}
		/// <summary>
		/// Returns the negative queries common to the groups chosen by list. Only the
		/// NegativeQuerys column is read, joined to GroupList on GroupId, with the filter built by
		/// GetSelectKeyHelper.GetExWhere. Null is returned after a logged exception.
		/// </summary>
		public static List<string> GetSameExWord(long accId, GetExSelectedModel list)
		{
			List<string> result;
			try
			{
				ExWordsIntersector exWordsIntersector = new ExWordsIntersector();
				Command command = GroupEditor.Select(new SqlColumn[]
				{
					GroupEditor.NegativeQuerys
				});
				command.InnerJoin(GroupList, new ColumnPair[]
				{
					new ColumnPair(GroupEditor.GroupId, GroupList.GroupId)
				});
				command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, GroupEditor.GroupId, list);
				// The accumulator is cleared before the query so that the result reflects only
				// rows from this call.
				exWordsIntersector._SameExWords = null;
				// Each row is handed to IntersectExWords as it is read, and the result is whatever
				// that intersector has accumulated in _SameExWords once the reader finishes.
				command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), (DataReaderItem item) => exWordsIntersector.IntersectExWords(item), 10000, true);
				result = exWordsIntersector._SameExWords;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(string.Empty, ex);
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Works the same way as GetSameExWord, but for the NegativeWords column and the
		/// NeWordsIntersector, returning its _SameNeWords list, or null after a logged exception.
		/// </summary>
		public static List<string> GetSameNeWord(long accId, GetExSelectedModel list)
		{
			List<string> result;
			try
			{
				NeWordsIntersector neWordsIntersector = new NeWordsIntersector();
				Command command = GroupEditor.Select(new SqlColumn[]
				{
					GroupEditor.NegativeWords
				});
				command.InnerJoin(GroupList, new ColumnPair[]
				{
					new ColumnPair(GroupEditor.GroupId, GroupList.GroupId)
				});
				command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, GroupEditor.GroupId, list);
				neWordsIntersector._SameNeWords = null;
				command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), (DataReaderItem item) => neWordsIntersector.IntersectNeWords(item), 10000, true);
				result = neWordsIntersector._SameNeWords;
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(string.Empty, ex);
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Builds the parameter set for writing one editor column. BTag.GetParameter adds the
		/// column's own value first. Derived columns are then added according to the column, the
		/// tag and the data value. LocalStatus is always added, even when it is null.
		/// </summary>
		private static Parameters BuildEditorParameters(Column column, object data, int tag, string localStatus = null)
		{
			string value = "1";
			DateTime date = DateTime.Now.Date;
			DateTime value2 = new DateTime(2099, 1, 1);
			ParameterArray parameterArray = new ParameterArray();
			BTag.GetParameter(column, data, ref parameterArray, true);
			// Renaming a group also stores a repeat tag computed from the new name text by
			// BTag.ComputeRepeatTag.
			bool flag = column.Name.Equals(GroupEditor.GroupName.Name);
			if (flag)
			{
				long value3 = BTag.ComputeRepeatTag(data.ToString());
				parameterArray.Add(GroupEditor.Repeat, value3, false);
			}
			// A tag of 0 marks the row with EditorTag 2. Any other tag leaves EditorTag out of the
			// parameter set.
			bool flag2 = tag == 0;
			if (flag2)
			{
				parameterArray.Add(GroupEditor.EditorTag, 2, false);
			}
			// The check looks only at data, whatever the column. A value that converts to 1, such
			// as "1", sets schedule "1", a start date of today, a fixed end date, AllRegion 1 and
			// an empty region array. Anything else, which ToInt falls back to 0 for, clears the
			// same five columns.
			bool flag3 = MyConvert.ToInt(data, 0) == 1;
			if (flag3)
			{
				parameterArray.Add(GroupEditor.Schedule, value, false);
				parameterArray.Add(GroupEditor.StartDate, date, false);
				parameterArray.Add(GroupEditor.EndDate, value2, false);
				parameterArray.Add(GroupEditor.AllRegion, 1, false);
				parameterArray.Add(GroupEditor.Regions, new int[0], false);
			}
			else
			{
				// A typed null is passed so that all five columns are explicitly written as null
				// rather than left unchanged.
				string value4 = null;
				parameterArray.Add(GroupEditor.Schedule, value4, false);
				parameterArray.Add(GroupEditor.StartDate, value4, false);
				parameterArray.Add(GroupEditor.EndDate, value4, false);
				parameterArray.Add(GroupEditor.AllRegion, value4, false);
				parameterArray.Add(GroupEditor.Regions, value4, false);
			}
			parameterArray.Add(GroupEditor.LocalStatus, localStatus, false);
			return parameterArray;
		}
		/// <summary>
		/// Reads every GroupEditor column for one group and returns the first row. It returns null
		/// only when Read() itself yields null.
		/// </summary>
		public static DataReaderItem? GetSelectedItem(long aAccId, long aGroupId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);
			Command command = GroupEditor.Select();
			command.WhereBuilder = GroupEditor.GroupId == aGroupId;
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			IEnumerable<DataReaderItem> enumerable = dataReader.Read();
			if (enumerable != null)
			{
				return enumerable.ToList<DataReaderItem>().First<DataReaderItem>();
			}
			return null;
		}
		/// <summary>
		/// Reads only the given columns for one group. Columns is copied into a new list before
		/// being turned into the select array.
		/// </summary>
		public static DataReaderItem? SelectSingeGroup(long accId, long aId, List<SqlColumn> Columns)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(Columns);
			Command command = GroupEditor.Select(list.ToArray());
			command.WhereBuilder = GroupEditor.GroupId == aId;
			DataReader result = command.ExecuteDataReader(dBIndex);
			// The reader is checked for null and for at least one row before a row is taken.
			// Otherwise the method falls through and returns null.
			bool flag = result != null && result.Read().Count<DataReaderItem>() > 0;
			DataReaderItem? result2;
			if (flag)
			{
				// Read() is called again here, and the first row it yields is returned at once.
				foreach (DataReaderItem current in result.Read())
				{
					result2 = new DataReaderItem?(current);
					return result2;
				}
			}
			result2 = null;
			return result2;
		}
	}
}
