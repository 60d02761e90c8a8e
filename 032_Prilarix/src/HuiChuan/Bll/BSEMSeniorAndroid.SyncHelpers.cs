/*
 * Builds the queries and parameter sets used to sync an idea's editor row, and keeps a per-column
 * status list serialized as JSON. Each command builder inner-joins the editor table with the idea
 * list on IdeaId, so ideas without an editor row never appear. The two parameter builders share
 * one rule: a currentTag of 0 adds EditorTag 2. GetAndroidApps reads one idea's app fields from
 * the database picked by the account id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class BSEMSeniorAndroid
	{
		/// <summary>
		/// Reads and writes the shared static DefaultColumns, so a set here changes the columns
		/// seen by every caller in the process.
		/// </summary>
		public static SqlColumn[] SelectedColumn
		{
			get { return DefaultColumns; }
			set { DefaultColumns = value; }
		}

		/// <summary>
		/// The caller's list is changed in place. With a validResult, entries matched by
		/// MatchesColumnName are removed and one entry with the new ErrorCode is appended. Without
		/// one, entries matched by MatchesColumnNameCheck are removed. An empty or null outcome
		/// yields "" rather than "[]".
		/// </summary>
		private static string BuildValidStatusJson(ValidResult validResult, List<LocalStatusModel> statusList, string validColumn)
		{
			var filter = new ColumnFilter();
			filter.ValidColumn = validColumn;
			if (validResult != null)
			{
				// A new list is made only here, so a caller that passed null never sees it. It
				// lives only long enough to be serialized.
				if (statusList == null)
				{
					statusList = new List<LocalStatusModel>();
				}
				else
				{
					statusList.RemoveAll(filter.MatchesColumnName);
				}
				statusList.Add(new LocalStatusModel() { ColumnName = filter.ValidColumn, ErrorCode = validResult.ErrorCode });
			}
			else if (statusList != null)
			{
				statusList.RemoveAll(filter.MatchesColumnNameCheck);
			}
			if (statusList == null || statusList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(statusList, "");
		}

		/// <summary>
		/// Selects the requested column next to the idea ids and editor state. A null or empty
		/// ideaIds adds no WHERE clause, so every joined row is returned.
		/// </summary>
		private static Command BuildIdeaStatusCommand(Column column, List<long> ideaIds)
		{
			var command = HuiChuan.IdeaList.Select(new SqlColumn[]
			{
				column,
				HuiChuan.IdeaList.GroupId,
				HuiChuan.IdeaList.IdeaId,
				HuiChuan.IdeaList.PlanId,
				HuiChuan.SEMSeniorAndroidEditor.LocalStatus,
				HuiChuan.SEMSeniorAndroidEditor.EditorTag
			});
			command.InnerJoin(HuiChuan.SEMSeniorAndroidEditor, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroidEditor.IdeaId) });
			if (ideaIds != null && ideaIds.Count > 0)
			{
				command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaIds.ToArray();
			}
			return command;
		}

		private static Parameters BuildEditorParameters(Column column, object value, int currentTag, string localStatus = null, string imageLibRelations = null)
		{
			var parameters = new ParameterArray();
			BTag.GetParameter(column, value, ref parameters, false);
			// A column whose name equals looked-up message 2278 also resets Appid and Channelid to
			// 0.
			if (column.Name == StringResources.StringLookup.GetMessage(2278))
			{
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.Appid, (int?)0, false);
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.Channelid, (int?)0, false);
			}
			if (currentTag == 0)
			{
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int?)2, false);
			}
			if (imageLibRelations != null)
			{
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.ImageLibRelations, imageLibRelations, false);
			}
			// LocalStatus is always written, so a null localStatus clears it.
			// AppendEditorParameters instead skips a null value.
			parameters.Add(HuiChuan.SEMSeniorAndroidEditor.LocalStatus, localStatus, false);
			return parameters;
		}

		/// <summary>
		/// Adds to the array the caller passes in and returns that same object, so the caller's
		/// array also holds the new entries.
		/// </summary>
		private static Parameters AppendEditorParameters(ParameterArray parameters, int currentTag, string localStatus = null, string materialLibRelations = null)
		{
			if (currentTag == 0)
			{
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int?)2, false);
			}
			if (materialLibRelations != null)
			{
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations, materialLibRelations, false);
			}
			if (localStatus != null)
			{
				parameters.Add(HuiChuan.SEMSeniorAndroidEditor.LocalStatus, localStatus, false);
			}
			return parameters;
		}

		/// <summary>
		/// Reads the editor table first and joins the idea list for title, group and plan. As
		/// above, no ids means no filter.
		/// </summary>
		private static Command BuildEditorListCommand(List<long> ideaIds)
		{
			var selected = new List<SqlColumn>();
			selected.Add(HuiChuan.SEMSeniorAndroidEditor.IdeaId);
			selected.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag);
			selected.Add(HuiChuan.SEMSeniorAndroidEditor.LocalStatus);
			selected.Add(HuiChuan.SEMSeniorAndroidEditor.RepeatTag);
			selected.Add(HuiChuan.SEMSeniorAndroidEditor.Targeturl);
			selected.Add(HuiChuan.IdeaList.Title);
			selected.Add(HuiChuan.IdeaList.GroupId);
			selected.Add(HuiChuan.IdeaList.PlanId);
			var command = HuiChuan.SEMSeniorAndroidEditor.Select(selected.ToArray());
			command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroidEditor.IdeaId) });
			if (ideaIds != null && ideaIds.Count > 0)
			{
				command.WhereBuilder = HuiChuan.SEMSeniorAndroidEditor.IdeaId == ideaIds.ToArray();
			}
			return command;
		}

		public static DataReaderItem? GetAndroidApps(long aAccID, long aIdeaID)
		{
			try
			{
				var selected = new List<SqlColumn>()
				{
					HuiChuan.SEMSeniorAndroidEditor.Appid,
					HuiChuan.SEMSeniorAndroidEditor.Appname,
					HuiChuan.SEMSeniorAndroidEditor.Apppic,
					HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl,
					HuiChuan.SEMSeniorAndroidEditor.Appversionname,
					HuiChuan.SEMSeniorAndroidEditor.Appdeveloper,
					HuiChuan.SEMSeniorAndroidEditor.Apppermission,
					HuiChuan.SEMSeniorAndroidEditor.Appprivacy,
					HuiChuan.SEMSeniorAndroidEditor.UpdateTime,
					HuiChuan.SEMSeniorAndroidEditor.EditorTag,
					HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations
				};
				var command = HuiChuan.SEMSeniorAndroidEditor.Select(selected.ToArray());
				command.WhereBuilder = HuiChuan.SEMSeniorAndroidEditor.IdeaId == aIdeaID;

				// The database index comes from the account id, not the idea id.
				var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
				// No rows gives null. Any exception is logged and also gives null, so callers
				// can't tell a missing row from a failure.
				if (reader == null || reader.Count == 0)
				{
					return null;
				}
				return reader.Read().FirstOrDefault();
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error("【BSEMSeniorAndroid.GetAndroidApps】异常：", ex);
				return null;
			}
		}
	}
}
