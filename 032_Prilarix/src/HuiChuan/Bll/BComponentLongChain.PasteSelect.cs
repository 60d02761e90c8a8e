/*
 * Reads long-chain component editor rows from the per-account database and returns them as raw
 * values, single rows, row sequences or delimited text. Each public method derives a DBIndex from
 * an account id with DBKeyHelper.GetDBIndex, builds a Command on the editor table, filters it by
 * component id and executes it against that index. PasteFromGrid groups component ids by account
 * and writes each account's rows into a shared StringBuilder while reporting progress.
 * GetComponentLongChainObj runs the same per-account grouping to check the EditorTag of every
 * fetched row.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BComponentLongChain
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterValue(string aAdId, ParameterArray paras, Column aColumn)
		{
			// Falls back to aAdId when no parameter name matches the column name; for example,
			// with no "Budget" parameter the caller gets aAdId back unchanged.
			string result = aAdId;
			Parameter parameter = paras.ToArray().Find((Parameter _Par) => _Par.Name == aColumn.Name);
			if (parameter != null)
			{
				// Only the first value of the matched parameter is used, even if it holds several.
				result = parameter.Values[0].ToString();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PasteFromGrid(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
		{
			try
			{
				// Keys are account ids, and each maps to the component ids that belong to that
				// account, so one query runs per account against that account's database.
				List<long> list = aDic.Keys.ToList();
				int cnt = 0;
				for (int j = 0; j < list.Count; j++)
				{
					long aid = list[j];
					DBIndex index = DBKeyHelper.GetDBIndex(aid);
					List<long> list2 = aDic[aid];
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(sqlColumns.ToArray());
					// The joins to ComponentList and Account let sqlColumns include columns from
					// those tables as well as editor columns.
					command.InnerJoin(Prilarix.Data.V3.HuiChuan.ComponentList, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
					command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
					command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == list2.ToArray();
					DataReader dataReader = command.ExecuteDataReader(index);
					foreach (DataReaderItem item in dataReader.Read())
					{
						if (aProgress != null)
						{
							if (aProgress.IsCancel)
							{
								// Cancelling returns at once, leaving the rows appended so far in
								// _Builder.
								return;
							}
							// cnt keeps growing across all accounts, so the progress value is the
							// total number of rows read so far, not a per-account count.
							Interlocked.Increment(ref cnt);
							aProgress.SetValue(cnt);
						}
						foreach (SqlColumn sqlColumn in sqlColumns)
						{
							// A separator follows every column, including the last; with two
							// columns and a tab separator a row becomes "a\tb\t" followed by a
							// newline.
							_Builder.Append(BComponentLongChain.GetColumnValueText(sqlColumn, item));
							_Builder.Append(spltChar);
						}
						_Builder.AppendLine();
					}
				}
			}
			catch (Exception e)
			{
				// On failure the error is logged and not rethrown, so _Builder keeps whatever text
				// was written before the exception.
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetComponentLongChain(long accId, long groupId, SqlColumn column)
		{
			// An account id of zero returns null without touching the database.
			if (accId == 0L)
			{
				return null;
			}
			DBIndex index = DBKeyHelper.GetDBIndex(accId);
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(column);
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == groupId);
			object obj = command.ExecuteScalar(index);
			// SQL NULL and an empty result are both reported to the caller as null.
			if (obj == DBNull.Value)
			{
				return null;
			}
			return obj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader Select(long accId, params SqlColumn[] groupColumns)
		{
			return Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
		{
			return Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
		{
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(columns);
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == groupId);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
			// Returns the first matching row, or null when the reader is null or has no rows.
			if (dataReader != null && dataReader.Count > 0)
			{
				DataReaderItem dataReaderItem = dataReader.Read().FirstOrDefault();
				return dataReaderItem;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
		{
			DBIndex index = DBKeyHelper.GetDBIndex(accId);
			// Selects every column in ExportColumn, filtered to one component id.
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(BComponentLongChain.ExportColumn.Values.ToArray());
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == groupid);
			command.GetSqlText(index);
			return command.ExecuteDataReader(index).Read();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
		{
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(aColumn);
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == groupid);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
			if (dataReader != null)
			{
				foreach (DataReaderItem item in dataReader.Read())
				{
					// Returns the first row the reader yields; null when the reader is null or
					// yields nothing.
					return item;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
		{
			// Without any keys the method returns null instead of running an unfiltered query.
			if (searchKey.keys == null || searchKey.keys.Count <= 0)
			{
				return null;
			}
			// Both dates are turned into day numbers and used as inclusive bounds, so a single-day
			// range has beginDate equal to endDate.
			int day = DateTimeHelper.GetDay(beginDate);
			int day2 = DateTimeHelper.GetDay(endDate);
			List<Value> list = new List<Value>();
			foreach (long key in searchKey.keys)
			{
				list.Add(key);
			}
			Command command = Prilarix.Data.V3.HuiChuan.ComponentList.Select(columns);
			command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId == list.ToArray() & Prilarix.Data.V3.HuiChuan.ComponentReport.Day >= day & Prilarix.Data.V3.HuiChuan.ComponentReport.Day <= day2;
			return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command BuildEditorSelect(List<long> aId, params Column[] aColumn)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			foreach (Column column in aColumn)
			{
				list.Add(column);
			}
			// ComponentID, LocalStatus and EditorTag are always added after the caller's columns,
			// so later code can read them whatever aColumn holds.
			list.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID);
			list.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
			list.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.EditorTag);
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(list.ToArray());
			// A null or empty id list leaves the command without a filter, so it selects every
			// editor row.
			if (aId != null && aId.Count > 0)
			{
				command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == aId.ToArray());
			}
			return command;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GetComponentLongChainObj(Dictionary<long, List<long>> _ids)
		{
			try
			{
				// A null map returns false, while an empty map skips the loop and returns true.
				if (_ids == null)
				{
					return false;
				}
				foreach (long key in _ids.Keys)
				{
					DBIndex index = DBKeyHelper.GetDBIndex(key);
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select();
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _ids[key].ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					// First throws on an empty result, and the catch below turns that into false.
					_ = (int)dataReader.Read().First()[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.EditorTag];
					foreach (DataReaderItem item in dataReader.Read())
					{
						// Any row whose EditorTag is not 1 ends the check at once with false; true
						// needs every row of every account to carry 1.
						if (1 != (int)item[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.EditorTag])
						{
							return false;
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129908), e);
				// Any exception, including a failed cast of EditorTag to int, is logged and
				// reported as false.
				return false;
			}
		}

	}
}
