/*
 * Builds delimited text of idea rows for copying. For each account key it queries the requested
 * columns of the ideas joined to the given table, limited to that account's idea ids, on the
 * account's own database. It then appends one line per row. The HcImage column is replaced by a
 * channel name looked up from the row's ChannelName, and IsPaused becomes "0" or "1". Progress
 * advances once per row, and cancelling stops output early. Any exception is logged, and the
 * builder keeps whatever was already appended.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;


namespace Prilarix.HuiChuan.Bll.SEMSeniorCreative
{
	public class BSEMSeniorIdeaBatchAdd
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, Table table, char spltChar, ref StringBuilder _Builder)
		{
			try
			{
				List<long> list = aDic.Keys.ToList();
				int num = 0;
				for (int i = 0; i < list.Count; i++)
				{
					long accountId = list[i];
					// The database index is derived from the account id, so each account's query
					// and lookups run against that account's database.
					DBIndex dbindex = DBKeyHelper.GetDBIndex(accountId);
					List<long> ideaIds = aDic[accountId];
					Command command = IdeaList.Select(sqlColumns.ToArray());
					command.InnerJoin(table, new ColumnPair(IdeaList.IdeaId, table[MaterialUploadImage.Id.Name]));
					command.WhereBuilder = (IdeaList.IdeaId == ideaIds.ToArray());
					foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(dbindex).Read())
					{
						if (aProgress != null)
						{
							if (aProgress.IsCancel)
							{
								// Returning here leaves the rows already appended in the builder.
								return;
							}
							// The counter is not reset between accounts, so progress is a running
							// total of rows across all accounts.
							Interlocked.Increment(ref num);
							aProgress.SetValue(num);
						}
						foreach (SqlColumn sqlColumn in sqlColumns)
						{
							if (sqlColumn.Name.Equals("HcImage"))
							{
								_Builder.Append(BSEMSeniorIdeaBatchAdd.GetHuichuanMaterialNameByAppName((string)dataReaderItem["ChannelName"], (string)dataReaderItem[sqlColumn], dbindex));
								// A separator follows every column, including the last, so each
								// line ends with spltChar.
								_Builder.Append(spltChar);
							}
							else
							{
								_Builder.Append(BSEMSeniorIdeaBatchAdd.GetStringValue(sqlColumn, dataReaderItem));
								_Builder.Append(spltChar);
							}
						}
						_Builder.AppendLine();
					}
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error("复制创意组件数据", ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetStringValue(SqlColumn column, DataReaderItem item)
		{
			string text;
			if ((text = column.Name.ToLower()) != null)
			{
				if (text == "activateurl")
				{
					return item[column.Name].ToString();
				}
				if (text == "ispaused")
				{
					return BSEMSeniorIdeaBatchAdd.DefaultBProperty(item[column.Name]);
				}
			}
			return item[column.Name].ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetHuichuanMaterialNameByAppName(string appName, string value, DBIndex dbIndex)
		{
			Command command = MaterialAndroidApp.Select(new SqlColumn[]
			{
				MaterialAndroidApp.AppId
			});
			command.WhereBuilder = (MaterialAndroidApp.AppName == appName);
			object obj = command.ExecuteScalar(dbIndex);
			Command command2 = MaterialAndroidAppChannelPackage.Select(new SqlColumn[]
			{
				MaterialAndroidAppChannelPackage.ChannelName
			});
			// If no app matches, obj is null and converts to 0, so the package query looks for
			// AppId 0.
			command2.WhereBuilder = (MaterialAndroidAppChannelPackage.AppId == MyConvert.ToLong(obj, 0L));
			return MyConvert.ToString(command2.ExecuteScalar(dbIndex));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string DefaultBProperty(object value)
		{
			// Null stays null, the exact text "启用" maps to "0", and any other value maps to "1".
			if (value == null)
			{
				return null;
			}
			if (value.ToString() == "启用")
			{
				return "0";
			}
			return "1";
		}
	}
}
