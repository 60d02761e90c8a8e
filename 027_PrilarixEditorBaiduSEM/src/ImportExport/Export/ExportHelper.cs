/*
 * Turns raw column values from plan, group, keyword and idea rows into display strings for export
 * tables, and builds the column titles. Each Get*Content method first checks a fixed set of
 * lower-cased column names. When no name matches, it formats by the column's data type. If
 * anything throws, it logs the error and falls back to the value's plain ToString(). Plan
 * schedules take an extra path: GetSchedule deserializes the JSON, and FormatSchedule renders each
 * weekday entry as hour ranges.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Export
{
	/// <summary>
	/// Stateless static helpers; the only shared state is the table-name lookup below.
	/// </summary>
	public class ExportHelper
	{
        /// <summary>
        /// Maps each editor's table name to its material type. The collection initializer calls
        /// Add, so a repeated table name would throw while the type initializes.
        /// </summary>
        public static Dictionary<string, ELocalMateriayType> TableNameTypes= new Dictionary<string, ELocalMateriayType>
        {
            {
                Sem.Account.GetTableName(),
                ELocalMateriayType.Account
            },
            {
                PlanEditor.GetTableName(),
                ELocalMateriayType.Plan
            },
            {
                GroupEditor.GetTableName(),
                ELocalMateriayType.Group
            },
            {
                KeywordEditor.GetTableName(),
                ELocalMateriayType.Keyword
            },
            {
                IdeaEditor.GetTableName(),
                ELocalMateriayType.Idea
            }
        };

        /// <summary>
        /// 获取计划的内容数据
        /// </summary>
        public static string GetPlanContent(SqlColumn column, object value, int regionType = 0)
		{
			string result;
			try
			{
				// A null value becomes "-" before any column logic runs, so the named-column
				// branches never see null.
				if (value == null)
				{
					result = "-";
				}
				else
				{
					// Column names are compared lower-cased, and named columns are checked before
					// data types, so a listed name never falls through to the Decimal or Int32
					// formatting.
					string text = column.Name.ToLower().ToLower();
					if (text == "zhidao_id")
					{
					    // The pattern accepts digits only, including the empty string. "123"
					    // becomes "ID:123", while "abc12" is returned unchanged.
					    Regex regex = new Regex("^[0-9]*$");
					    if (regex.IsMatch(value.ToString()))
					    {
					        result = "ID:" + value.ToString();
					    }
					    else
					    {
					        result = value.ToString();
					    }
					}
					else if (text == "platform_type")
					{
					    int key = MyConvert.ToInt(value, 0);
					    string value2;
					    // The platform code is converted with default 0 and looked up by key; a
					    // code missing from the table shows as "-".
					    if (EnumFilterManager.PlatformName.TryGetValue(key, out value2))
					    {
					        result = value2;
					    }
					    else
					    {
					        result = "-";
					    }
					}
					else if (text == "status")
					{
					    int materialStatus = MyConvert.ToInt(value, 0);
					    // The status is resolved for the Xiaolu platform using the plan material
					    // type; an unknown status code shows as "-".
					    StatusItem status = StatusManager.GetStatus(EPlatform.Xiaolu, EMaterialType.Plan, materialStatus);
					    if (status == null)
					    {
					        result = "-";
					    }
					    else
					    {
					        result = status.Name;
					    }
					}
					else if (text == "device_pause")
					{
					    result = CommonTypeManager.GetPauseDesc(value);
					}
					else if (text == "price")
					{
					    double num = MyConvert.ToDouble(value, 0.0);
					    // Zero means no limit and shows "不限". Otherwise the value gets thousands
					    // separators and two decimals, for example 1234.5 becomes "1,234.50".
					    result = ((num != 0.0) ? num.ToString("#,##0.00") : "不限");
					}
					else if (text == "schedule_ext")
					{
					    result = GetSchedule(value);
					}
					else if (text == "market_type")
					{
						result = value.ToString();
					}
					else if (text == "mobile_price_switch")
					{
					    string text2 = string.Empty;
					    text2 = ((MyConvert.ToInt(value, 0) != 1) ? "" : "");
					    result = text2;
					}
					else if (text == "device_show")
					{
					    if (regionType == 0)
					    {
					        result = "";
					    }
					    else if (regionType == 1)
					    {
					        result = "";
					    }
					    else
					    {
					        result = "";
					    }
					}
					else if (text == "device_region")
					{
						// The stored value is a JSON list of region ints, which RegionManager
						// turns into text.
						result = RegionManager.ToRegionText(MyJson.Deserialize<List<int>>(value.ToString()));
					}
					else if (text == "regional_suite_id")
					{
						result = ((value.ToString() == "0") ? "" : "");
					}
					else if (text == "bid")
					{
						result = value.ToString();
					}
					else if (column.Column.Type == DataType.Decimal)
					{
						double value3 = MyConvert.ToDouble(value, 0.0);
						// Decimal columns whose title contains 率 or 比 are shown as percentages;
						// all other decimals use the plain double format.
						if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
						{
							result = DisplayHelper.DoublePercent(value3);
						}
						else
						{
							result = DisplayHelper.Double(value3);
						}
					}
					else if (column.Column.Type == DataType.Int32)
					{
						result = MyConvert.ToInt(value, 0).ToString();
					}
					else
					{
						result = value.ToString();
					}
				}
            }
			catch (Exception arg)
			{
				LogHelper.Logger.Error("ExportHelper获取计划数据", arg);
				// On any failure the raw value text is exported instead of an error marker.
				result = value.ToString();
			}
			return result;
		}

		public static string GetSchedule(object value)
		{
			try
			{
				string text = value.ToString();
				// An empty schedule or an empty JSON array means no restriction and is shown as
				// every day 00:00-24:00.
				if (string.IsNullOrEmpty(text) || text.Equals("[]"))
				{
					return "每日 00:00-24:00";
				}
				// Each array element describes one weekday and its per-hour flags.
				PlanSchedule[] array = MyJson.Deserialize<PlanSchedule[]>(value);
				StringBuilder stringBuilder = new StringBuilder();
				PlanSchedule[] array2 = array;
				foreach (PlanSchedule e in array2)
				{
					string text2 = FormatSchedule(e);
					// Entries that produce no text are skipped. Every kept entry is followed by "
					// | ".
					if (!string.IsNullOrEmpty(text2))
					{
						stringBuilder.Append(text2);
						stringBuilder.Append(" | ");
					}
				}
				return stringBuilder.ToString();
			}
			catch (Exception arg)
			{
				LogHelper.Logger.Error("获取计划的排期数据解析异常", arg);
				// Any parse or format failure is logged and replaced by a fixed error text in
				// place of the schedule.
				return "逻辑错误:计划排期";
			}
		}

		/// <summary>
		/// 把配置的排期的Json转换成表格显示的文本
		/// </summary>
		private static string FormatSchedule(PlanSchedule e)
		{
			// Scans the hourly flags for runs of non-zero hours. A run is written as "start-end时,"
			// where end is the first zero hour after the run. For example, with Week 2 and hours
			// 9-11 and 20-23 set, the result is "每个周一9-12时,20-24时".
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = false;
			string text = "";
			// A run that is still open at the end of the array keeps this default end of 24.
			string text2 = "24";
			for (int i = 0; i < e.Hour.Length; i++)
			{
				if (e.Hour[i] == 0)
				{
					// A zero hour closes the open run, if there is one, and resets the start and
					// end for the next run.
					if (!string.IsNullOrEmpty(text))
					{
						text2 = i.ToString();
						stringBuilder.Append(text + "-" + text2);
						stringBuilder.Append("时,");
						text = "";
						text2 = "24";
					}
					continue;
				}
				flag = true;
				if (string.IsNullOrEmpty(text))
				{
					text = i.ToString();
				}
			}
			if (flag)
			{
				// The weekday prefix is added only if at least one hour is set. Week 1 maps to
				// Sunday through 7 to Saturday, and any other value gets no prefix.
				switch (e.Week)
				{
				case 1:
					stringBuilder.Insert(0, "每个周日");
					break;
				case 2:
					stringBuilder.Insert(0, "每个周一");
					break;
				case 3:
					stringBuilder.Insert(0, "每个周二");
					break;
				case 4:
					stringBuilder.Insert(0, "每个周三");
					break;
				case 5:
					stringBuilder.Insert(0, "每个周四");
					break;
				case 6:
					stringBuilder.Insert(0, "每个周五");
					break;
				case 7:
					stringBuilder.Insert(0, "每个周六");
					break;
				}
			}
			// Closes a run that reaches the last hour, using the default end of 24.
			if (!string.IsNullOrEmpty(text))
			{
				stringBuilder.Append(text + "-" + text2);
				stringBuilder.Append("时,");
			}
			// Drops the trailing comma left by the last range.
			if (stringBuilder.Length > 0)
			{
				int index = stringBuilder.Length - 1;
				stringBuilder = stringBuilder.Remove(index, 1);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// 获取推广组的内容数据
		/// </summary>
		public static string GetGroupContent(SqlColumn column, object value, DataReaderItem? aData)
		{
			string result;
			try
			{
				if (value == null)
				{
					// Same null handling as the plan method; the named branches below apply to
					// group rows.
					result = "-";
				}
				else
				{
					string text = column.Name.ToLower();
					if (text == "zhidao_id")
					{
					    Regex regex = new Regex("^[0-9]*$");
					    if (regex.IsMatch(value.ToString()))
					    {
					        result = "ID:" + value.ToString();
					    }
					    else
					    {
					        result = value.ToString();
					    }
					}
					else if (text == "platform_type")
					{
					    int key = MyConvert.ToInt(value, 0);
					    string value2;
					    if (EnumFilterManager.PlatformName.TryGetValue(key, out value2))
					    {
					        result = value2;
					    }
					    else
					    {
					        result = "-";
					    }
					}
					else if (text == "status")
					{
					    int materialStatus = MyConvert.ToInt(value, 0);
					    // Status names are looked up with the group material type.
					    StatusItem status = StatusManager.GetStatus(EPlatform.Xiaolu, EMaterialType.Group, materialStatus);
					    if (status == null)
					    {
					        result = "-";
					    }
					    else
					    {
					        result = status.Name;
					    }
					}
					else if (text == "device_pause")
					{
					    result = CommonTypeManager.GetPauseDesc(value);
					}
					else if (text == "max_price")
					{
					    // Short-circuit evaluation means the row is read only when the price is
					    // zero. With a Mobile bid preference, the value is then taken from the
					    // row. If aData has no value, .Value throws, and the catch returns the raw
					    // value.
					    if (MyConvert.ToDouble(value, 0.0) == 0.0 && ((Prilarix.Editor.BaiduSEM.Common.EBidPrefer)(int)aData.Value[PlanEditor.BidPrefer] == Prilarix.Editor.BaiduSEM.Common.EBidPrefer.Mobile))
					    {
					        value = aData.Value[""];
					    }
					    result = value.ToString();
					}
					else if (text == "mobile_max_price")
					{
					    // Mirror of the max_price rule, applied when the bid preference is PC.
					    if (MyConvert.ToDouble(value, 0.0) == 0.0 && ((Prilarix.Editor.BaiduSEM.Common.EBidPrefer)(int)aData.Value[PlanEditor.BidPrefer] == Prilarix.Editor.BaiduSEM.Common.EBidPrefer.PC))
					    {
					        value = aData.Value[""];
					    }
					    result = value.ToString();
					}
					else if (text == "market_type")
					{
					    // "0" shows as 原生; any other value shows as 信息流.
					    result = ((value.ToString() == "0") ? "原生" : "信息流");
					}
					else if (column.Column.Type == DataType.Decimal)
					{
						double value3 = MyConvert.ToDouble(value, 0.0);
						if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
						{
							result = DisplayHelper.DoublePercent(value3);
						}
						else
						{
							result = DisplayHelper.Double(value3);
						}
					}
					else if (column.Column.Type == DataType.Int32)
					{
						result = MyConvert.ToInt(value, 0).ToString();
					}
					else
					{
						result = value.ToString();
					}
				}
            }
			catch (Exception arg)
			{
				LogHelper.Logger.Error("ExportHelper获取计划数据", arg);
				result = value.ToString();
			}
			return result;
		}

		/// <summary>
		/// 获取关键词的内容数据
		/// </summary>
		public static string GetKeywordContent(SqlColumn column, object value, DataReaderItem? dataReader)
		{
			string result;
			try
			{
				// Unlike the other content methods, this one also treats DBNull as missing and
				// shows "-".
				if (value == null || value == DBNull.Value)
				{
					result = "-";
				}
				else
				{
					string text = column.Name.ToLower();
					if (text == "zhidao_id")
					{
					    Regex regex = new Regex("^[0-9]*$");
					    if (regex.IsMatch(value.ToString()))
					    {
					        result = "ID:" + value.ToString();
					    }
					    else
					    {
					        result = value.ToString();
					    }
					}
					else if (text == "platform_type")
					{
					    int key = MyConvert.ToInt(value, 0);
					    string value2;
					    if (EnumFilterManager.PlatformName.TryGetValue(key, out value2))
					    {
					        result = value2;
					    }
					    else
					    {
					        result = "-";
					    }
					}
					else if (text == "status")
					{
					    int materialStatus = MyConvert.ToInt(value, 0);
					    StatusItem status = StatusManager.GetStatus(EPlatform.Xiaolu, EMaterialType.Keyword, materialStatus);
					    if (status == null)
					    {
					        result = "-";
					    }
					    else
					    {
					        result = status.Name;
					    }
					}
					else if (text == "device_pause")
					{
					    result = CommonTypeManager.GetPauseDesc(value);
					}
					else if (text == "match_type")
					{
					    // Match types are described through MatchTypeManager's Xiaolu mapping.
					    result = MatchTypeManager.GetXiaoluDesc(value);
					}
					else if (text == "max_price")
					{
					    // A zero keyword price is replaced by the group's max price from the same
					    // row, prefixed with "PC:" and followed by a fixed suffix. If dataReader
					    // is empty, this throws and the catch returns the raw zero.
					    if (MyConvert.ToDouble(value, 0.0) == 0.0)
					    {
					        value = dataReader.Value[GroupEditor.MaxPrice];
					        result = "PC:" + value.ToString() + "；移动端继承附加价格：匹配方式-移动日志：";
					    }
					    else
					    {
					        result = value.ToString();
					    }
					}
					else if (column.Column.Type == DataType.Decimal)
					{
						double value3 = MyConvert.ToDouble(value, 0.0);
						if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
						{
							result = DisplayHelper.DoublePercent(value3);
						}
						else
						{
							result = DisplayHelper.Double(value3);
						}
					}
					else if (column.Column.Type == DataType.Int32)
					{
						result = MyConvert.ToInt(value, 0).ToString();
					}
					else
					{
						result = value.ToString();
					}
				}
			}
			catch (Exception arg)
			{
				LogHelper.Logger.Error("ExportHelper获取计划数据", arg);
				result = value.ToString();
			}
			return result;
		}

		/// <summary>
		/// 获取创意的内容数据
		/// </summary>
		public static string GetIdeaContent(SqlColumn column, object value)
		{
			string result;
			try
			{
				if (value == null)
				{
					result = "-";
				}
				else
				{
					string text = column.Name.ToLower();
					if (text == "zhidao_id")
					{
					    Regex regex = new Regex("^[0-9]*$");
					    if (regex.IsMatch(value.ToString()))
					    {
					        result = "ID:" + value.ToString();
					    }
					    else
					    {
					        result = value.ToString();
					    }
					}
					else if (text == "platform_type")
					{
					    int key = MyConvert.ToInt(value, 0);
					    string value2;
					    if (EnumFilterManager.PlatformName.TryGetValue(key, out value2))
					    {
					        result = value2;
					    }
					    else
					    {
					        result = "-";
					    }
					}
					else if (text == "status")
					{
					    int materialStatus = MyConvert.ToInt(value, 0);
					    // Idea rows need no extra named columns beyond the shared ones, so they go
					    // straight to the type-based formatting.
					    StatusItem status = StatusManager.GetStatus(EPlatform.Xiaolu, EMaterialType.Idea, materialStatus);
					    if (status == null)
					    {
					        result = "-";
					    }
					    else
					    {
					        result = status.Name;
					    }
					}
					else if (text == "device_pause")
					{
					    result = CommonTypeManager.GetPauseDesc(value);
					}
					else if (column.Column.Type == DataType.Decimal)
					{
						double value3 = MyConvert.ToDouble(value, 0.0);
						if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
						{
							result = DisplayHelper.DoublePercent(value3);
						}
						else
						{
							result = DisplayHelper.Double(value3);
						}
					}
					else if (column.Column.Type == DataType.Int32)
					{
						result = MyConvert.ToInt(value, 0).ToString();
					}
					else
					{
						result = value.ToString();
					}
				}
			}
			catch (Exception arg)
			{
				LogHelper.Logger.Error("ExportHelper获取计划数据", arg);
				result = value.ToString();
			}
			return result;
		}

		/// <summary>
		/// 获取表格的Title
		/// </summary>
		public static string GetTitle(ELocalMateriayType item, SqlColumn column)
		{
			// The prefix comes from the material type. A title that already contains it is
			// returned unchanged, so it is never prefixed twice.
			string attachBinderData = item.GetAttachBinderData();
			if (column.Title.Contains(attachBinderData))
			{
				return column.Title;
			}
			// A title that already names its own material type is also kept as is; Account has no
			// case here and relies only on the check above.
			switch (item)
			{
			case ELocalMateriayType.Plan:
				if (column.Title.Contains("计划"))
				{
					return column.Title;
				}
				break;
			case ELocalMateriayType.Group:
				if (column.Title.Contains("组"))
				{
					return column.Title;
				}
				break;
			case ELocalMateriayType.Idea:
				if (column.Title.Contains("创意"))
				{
					return column.Title;
				}
				break;
			case ELocalMateriayType.Keyword:
				if (column.Title.Contains("关键词"))
				{
					return column.Title;
				}
				break;
			}
			// Every other title gets the material-type prefix, for example a group title without
			// "组" is prefixed.
			return attachBinderData + column.Title;
		}
	}
}
