/*
 * Builds parameter sets for writing plan columns and reads single plan rows. CreateParameters and
 * CreateColumnParameters pass each column and value through AddColumnParameter, which converts the
 * value according to the column, and then they append Tag and LocalStatus. BuildLocalStatus keeps
 * a list of errors for each column and turns it into the JSON text used for LocalStatus. The read
 * helpers pick a table index from the account and filter by plan id.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
	public partial class BPlan
	{
		private static Column[] QBV39rGkRM;

		/// <summary>
		/// Static, so one selection is shared by every caller of BPlan.
		/// </summary>
		public static Column[] SelectedColumn
		{
			get
			{
				return QBV39rGkRM;
			}
			set
			{
				QBV39rGkRM = value;
			}
		}

		/// <summary>
		/// Columns that AddColumnParameter does not recognise add nothing. Tag is set to 2 only
		/// when aStatic is 0. LocalStatus is appended even when it is null.
		/// </summary>
		private static Parameters CreateParameters(Dictionary<Column, object> aDictionary, int aStatic, string aStatus = null)
		{
			ParameterArray parameterArray = new ParameterArray();
			foreach (KeyValuePair<Column, object> keyValuePair in aDictionary)
			{
				BPlan.AddColumnParameter(keyValuePair.Key, keyValuePair.Value, parameterArray);
			}
			if (aStatic == 0)
			{
				parameterArray.Add(PlanEditor.Tag, new int?(2), false);
			}
			parameterArray.Add(PlanEditor.LocalStatus, aStatus, false);
			return parameterArray;
		}

		/// <summary>
		/// Converts the value according to the column name. Id and negative-word columns are
		/// skipped when the value is null, while PlanName writes an explicit null. Repeat has no
		/// null check, so its value must not be null.
		/// </summary>
		private static void AddColumnParameter(Column where, object AParameters, ParameterArray aParameterArray)
		{
			string name = where.Name;
			if (name == PlanEditor.PlanId.Name || name == PlanEditor.AccountId.Name || name == PlanEditor.TargetId.Name || name == PlanEditor.NegativeWords.Name || name == PlanEditor.ExactNegativeWords.Name)
			{
				if (AParameters != null)
				{
					string text = AParameters.ToString();
					aParameterArray.Add(where, text, true);
				}
			}
			else if (name == PlanEditor.PlanName.Name)
			{
				if (AParameters != null)
				{
					string text2 = AParameters.ToString();
					aParameterArray.Add(where, text2, true);
				}
				else
				{
					aParameterArray.Add(where, (string)null, true);
				}
			}
			else if (name == PlanEditor.Repeat.Name)
			{
				string text3 = AParameters.ToString();
				aParameterArray.Add(where, text3, true);
				// Repeat is written twice: first as text, then as the numeric value that
				// BTag.RepeatTagOf derives from that text.
				long value = BTag.RepeatTagOf(text3);
				aParameterArray.Add(PlanEditor.Repeat, new long?(value), false);
			}
			else if (name == PlanEditor.Budget.Name)
			{
				double num = MyConvert.ToDouble(AParameters, 0.0);
				aParameterArray.Add(where, new double?(num), true);
			}
			else if (name == PlanEditor.Pause.Name || name == PlanEditor.Addition.Name || name == PlanEditor.ShowMode.Name || name == PlanEditor.MobileDiscount.Name || name == PlanEditor.JoinUnion.Name || name == PlanEditor.PlanType.Name)
			{
				int num2 = MyConvert.ToInt(AParameters, 0);
				aParameterArray.Add(where, new int?(num2), true);
			}
			else if (name == PlanEditor.Device.Name)
			{
				// Device is parsed as an int but stored as a double. A value of 2 also sets
				// PriceRatio to 0, and a value of 1 sets PcPriceRatio to 0. For example, "2" adds
				// Device=2.0 and PriceRatio=0, and any other value adds only Device.
				double num4 = MyConvert.ToInt(AParameters, 0);
				aParameterArray.Add(where, new double?(num4), true);
				if (num4 == 2.0)
				{
					aParameterArray.Add(PlanEditor.PriceRatio, new int?(0), true);
				}
				else if (num4 == 1.0)
				{
					aParameterArray.Add(PlanEditor.PcPriceRatio, new int?(0), true);
				}
			}
			else
			{
				// Any column not handled above returns here without adding a parameter.
				if (!(name == PlanEditor.PriceRatio.Name || name == PlanEditor.PcPriceRatio.Name))
				{
					return;
				}
				double num3 = MyConvert.ToDouble(AParameters, 0.0);
				aParameterArray.Add(where, new double?(num3), true);
			}
		}

		/// <summary>
		/// Single-column form of CreateParameters. Status is added only when aServieStatus has a
		/// value.
		/// </summary>
		private static Parameters CreateColumnParameters(Column aColumn, object aValue, int aStatic, string aLocalStatus = null, int? aServieStatus = default(int?))
		{
			ParameterArray parameterArray = new ParameterArray();
			BPlan.AddColumnParameter(aColumn, aValue, parameterArray);
			if (aStatic == 0)
			{
				parameterArray.Add(PlanEditor.Tag, new int?(2), false);
			}
			if (aServieStatus != null)
			{
				parameterArray.Add(PlanEditor.Status, aServieStatus, false);
			}
			parameterArray.Add(PlanEditor.LocalStatus, aLocalStatus, false);
			return parameterArray;
		}

		/// <summary>
		/// Selects with an empty column list, and returns the first row, or null when the reader
		/// yields nothing.
		/// </summary>
		public static DataReaderItem? GetSelectedItem(long aAccId, long aPlanId)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccId);
			Command command = PlanEditor.Select(new SqlColumn[0]);
			command.WhereBuilder = (PlanEditor.PlanId == aPlanId);
			IEnumerable<DataReaderItem> dataReaders = command.ExecuteDataReader(tableIndex).Read();
			if (dataReaders != null)
			{
				List<DataReaderItem> items = dataReaders.ToList<DataReaderItem>();
				if (items.Count > 0)
				{
					return items.First<DataReaderItem>();
				}
			}
			return null;
		}

		/// <summary>
		/// Appends to the caller's list rather than a copy, so passing the same list twice adds
		/// LocalStatus, PlanId and Tag again.
		/// </summary>
		private static Command GetExSelectCommand(GetExSelectedModel model, List<SqlColumn> columns, long repeat)
		{
			if (columns == null)
			{
				columns = new List<SqlColumn>();
			}
			columns.Add(PlanEditor.LocalStatus);
			columns.Add(PlanEditor.PlanId);
			columns.Add(PlanEditor.Tag);
			Command result = PlanEditor.Select(columns.ToArray());
			result.WhereBuilder = BTag.GetExWhere(repeat, PlanEditor.PlanId, model);
			return result;
		}

		public static DataReaderItem? SelectSingePlan(long accId, long aPlanId, List<SqlColumn> Columns, EPlatform aType = EPlatform.Sogou)
		{
			// The table index here also depends on the platform code, unlike GetSelectedItem.
			DBIndex tableIndex = DBKeyHelper.GetTableIndex((int)aType, accId);
			// Copies Columns so the caller's list stays unchanged when PlanId is added.
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(Columns);
			list.Add(PlanEditor.PlanId);
			Command command = PlanEditor.Select(list.ToArray());
			command.WhereBuilder = (PlanEditor.PlanId == aPlanId);
			DataReader dataReader = command.ExecuteDataReader(tableIndex);
			// Read is called once to count rows and again to enumerate them. The first row yielded
			// is returned.
			if (dataReader != null && dataReader.Read().Count<DataReaderItem>() > 0)
			{
				foreach (DataReaderItem result in dataReader.Read())
				{
					return new DataReaderItem?(result);
				}
				return null;
			}
			return null;
		}

		private static bool IsUntagged(DBIndex it, DataReaderItem s2)
		{
			// The cast assumes Tag holds a boxed int.
			return (int)s2[PlanEditor.Tag] == 0;
		}

		/// <summary>
		/// The two parameters are not used. PlanReportConvertStatis is joined once.
		/// </summary>
		public static JoinTable[] GetPlanJoins(int plat, DBIndex dBIndex)
		{
			return new List<JoinTable>
			{
				new JoinTable(PlanList, TableJoin.LeftJoin, PlanEditor),
				new JoinTable(PlanList, TableJoin.LeftJoin, Account),
				new JoinTable(PlanList, TableJoin.Join, PlanReportConvertStatis)
			}.ToArray();
		}

		/// <summary>
		/// Keeps at most one entry for ValidColumn in localModel, which is edited in place. For
		/// example, with [{Budget,5}], ValidColumn PlanName and ErrorCode 3, the result is
		/// [{Budget,5},{PlanName,3}]. With aValid null and ValidColumn Budget, the Budget entry is
		/// removed, the list is empty and null is returned.
		/// </summary>
		private static string BuildLocalStatus(ValidResult aValid, List<LocalStatusModel> localModel, string ValidColumn)
		{
			if (aValid != null)
			{
				if (localModel == null)
				{
					localModel = new List<LocalStatusModel>();
				}
				else
				{
					localModel.RemoveAll((LocalStatusModel e) => e.ColumnName == ValidColumn);
				}
				localModel.Add(new LocalStatusModel
				{
					ColumnName = ValidColumn,
					ErrorCode = aValid.ErrorCode
				});
			}
			else if (localModel != null)
			{
				localModel.RemoveAll((LocalStatusModel e) => e.ColumnName == ValidColumn);
			}
			if (localModel != null && localModel.Count != 0)
			{
				return MyJson.SerializeObject(localModel, "");
			}
			return null;
		}
	}
}
