/*
 * Copies and moves senior hotspot ideas between plans, and provides helpers that build the related
 * selects, parameters and status JSON. PasteHotspots reads every idea in a plan that has a hotspot
 * editor row and rewrites image paths and, if asked, tracking parameters. It then hands each row
 * to BCommandHelper and executes the queued commands in batches against the target database.
 * SyncHotspots reads the same kind of rows, bulk-inserts hotspot, idea and tag rows into the
 * target database, and then updates the source side according to each row's EditorTag. Both
 * methods log any exception and do not rethrow it.
 */
using Diagnostics;
using HotspotSync;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

	public partial class BSEMSeniorHotspot
	{
		/// <summary>
		/// Reads through the index derived from plfeeidfrom and writes through the one derived from
		/// actionidfrom, so the two can be different databases. With para left at None, the URLs
		/// are copied unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PasteHotspots(long plfeeidfrom, long plfeeidto, long actionidfrom, long actionidto, long creative, ParameterOperat para = ParameterOperat.None)
		{
			try
			{
				// Database used for reading source rows.
				DBIndex dbindex = DBKeyHelper.GetDBIndex(plfeeidfrom);
				// Database that receives the queued insert commands.
				DBIndex dbindex2 = DBKeyHelper.GetDBIndex(actionidfrom);
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(HotspotColumns);
				list.AddRange(ExtraColumns);
				// The inner join keeps only ideas that have a hotspot editor row, so plain ideas
				// in the plan are skipped.
				Command command = HuiChuan.IdeaList.Select(list.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorHotspotEditor, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHotspotEditor.IdeaId)
				});
				// Rows are filtered on plfeeidto even though the read uses the database of
				// plfeeidfrom.
				command.WhereBuilder = (HuiChuan.IdeaList.PlanId == plfeeidto);
				DataReader dataReader = command.ExecuteDataReader(dbindex);
				// Command queue that BCommandHelper appends to for each row; it is flushed in
				// batches below.
				List<Command> list2 = new List<Command>();
				foreach (DataReaderItem current in dataReader.Read())
				{
					// The unmodified title and description are kept apart and passed to the paste
					// helper on their own, besides being in the column map.
					string effecttitle = (string)current[HuiChuan.SEMSeniorHotspotEditor.Title];
					string effectdesc = (string)current[HuiChuan.SEMSeniorHotspotEditor.Desctext];
					string newimage = (string)current[HuiChuan.SEMSeniorHotspotEditor.Picimg];
					// Image paths are only rewritten when source and action ids differ; for equal
					// ids the stored path is reused as is.
					if (plfeeidfrom != actionidfrom)
					{
						newimage = BTag.ConvertImagePath(actionidfrom, plfeeidfrom, newimage);
					}
					string text = (string)current[HuiChuan.SEMSeniorHotspotEditor.Targeturl];
					string text2 = (string)current[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1];
					string text3 = (string)current[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2];
					string text4 = (string)current[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3];
					// Yes adds the tracking parameter, formatted with actionidfrom, to the target
					// URL and all three sub-path URLs. No strips it from the same four URLs. Any
					// other value leaves them untouched.
					if (para == ParameterOperat.Yes)
					{
						string xlparam = string.Format(DefaultValueConfig.DefaultXLPara, actionidfrom);
						text = BTag.GetAddXlParamNewUrl(text, xlparam);
						text2 = BTag.GetAddXlParamNewUrl(text2, xlparam);
						text3 = BTag.GetAddXlParamNewUrl(text3, xlparam);
						text4 = BTag.GetAddXlParamNewUrl(text4, xlparam);
					}
					else if (para == ParameterOperat.No)
					{
						text = BTag.GetDelXlParamNewUrl(text);
						text2 = BTag.GetDelXlParamNewUrl(text2);
						text3 = BTag.GetDelXlParamNewUrl(text3);
						text4 = BTag.GetDelXlParamNewUrl(text4);
					}
					// Column map for the new hotspot row: the four URLs and the image come from
					// the adjusted locals, and every other column is copied straight from the
					// source row.
					Dictionary<SqlColumn, object> columnsAndValues = new Dictionary<SqlColumn, object>
					{
						{
							HuiChuan.SEMSeniorHotspotEditor.Title,
							current[HuiChuan.SEMSeniorHotspotEditor.Title]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Desctext,
							current[HuiChuan.SEMSeniorHotspotEditor.Desctext]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Showurl,
							current[HuiChuan.SEMSeniorHotspotEditor.Showurl]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Targeturl,
							text
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Tag1h1,
							current[HuiChuan.SEMSeniorHotspotEditor.Tag1h1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Tag2h1,
							current[HuiChuan.SEMSeniorHotspotEditor.Tag2h1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Tag3h1,
							current[HuiChuan.SEMSeniorHotspotEditor.Tag3h1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1,
							text2
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2,
							text3
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3,
							text4
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Picimg,
							newimage
						}
					};
					// The repeat tag is computed from the final column values, so it must run
					// after the URL and image rewrites above.
					string repeatTag = SEMSeniorHotspotValid.ValidColumns(columnsAndValues, actionidfrom);
					long num = actionidfrom;
					// A fresh local idea id is allocated per row, so each pasted row gets its own
					// id.
					long idToMate = AddMaterialID.GetAddID(num, ELocalMateriayType.Idea);
					// The two delegates let the helper build the hotspot insert and the tag insert
					// for this row.
					BCommandHelper.IdeaPasteByParent(list2, idToMate, creative, actionidto, current, columnsAndValues, repeatTag, new Func<DataReaderItem, long, string, Dictionary<SqlColumn, object>, Command>(HotspotDataAccess.CreateInsertHotspot), new Func<long, long, long, ETagType, string, Command>(HotspotDataAccess.InsertTag), effecttitle, effectdesc, 10137);
					// Flushing once the queue exceeds AppConfig.LargeTaskCount keeps each batch
					// bounded. For example, with a limit of 500, a flush runs when the count first
					// passes 500 and the queue restarts empty.
					if (list2.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommandNoProgress(dbindex2, list2);
						list2.Clear();
					}
				}
				// Final flush for the rows left after the last in-loop batch.
				BCommandHelper.ExCommandNoProgress(dbindex2, list2);
			}
			catch (Exception ex)
			{
				// The error is logged and swallowed, so the caller gets no sign that the paste
				// failed.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
			}
		}
		/// <summary>
		/// Reads from the database of plfeeidfrom and inserts into the database of
		/// plfeeidto_server. Each source row is copied, and its source copy is then either deleted
		/// or reset, depending on EditorTag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SyncHotspots(long plfeeidfrom, long plfeeidto, long plfeeidfrom_server, long plfeeidto_server, long actionidto, long creative)
		{
			try
			{
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(plfeeidfrom);
				DBIndex dBIndex2 = DBKeyHelper.GetDBIndex(plfeeidto_server);
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(HotspotColumns);
				list.AddRange(ExtraColumns);
				Command command = HuiChuan.IdeaList.Select(list.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorHotspotEditor, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHotspotEditor.IdeaId)
				});
				// As in PasteHotspots, the filter uses plfeeidto while the read uses the database
				// of plfeeidfrom.
				command.WhereBuilder = (HuiChuan.IdeaList.PlanId == plfeeidto);
				DataReader dataReader = command.ExecuteDataReader(dBIndex);
				// list2, list3 and list4 collect hotspot, idea and add-tag parameters for the
				// target side. list5 collects delete-tag parameters for the source side. list6 and
				// list7 split the source idea ids by EditorTag.
				List<Parameters> list2 = new List<Parameters>();
				List<Parameters> list3 = new List<Parameters>();
				List<Parameters> list4 = new List<Parameters>();
				List<Parameters> list5 = new List<Parameters>();
				List<long> list6 = new List<long>();
				List<long> list7 = new List<long>();
				foreach (DataReaderItem current in dataReader.Read())
				{
					string text = (string)current[HuiChuan.SEMSeniorHotspotEditor.Title];
					string text2 = (string)current[HuiChuan.SEMSeniorHotspotEditor.Desctext];
					string text3 = (string)current[HuiChuan.SEMSeniorHotspotEditor.Picimg];
					// The image path is converted only when the target server id differs from the
					// source plan id.
					if (plfeeidto_server != plfeeidfrom)
					{
						text3 = BTag.ConvertImagePath(plfeeidto_server, plfeeidfrom, text3);
					}
					// Unlike PasteHotspots, every URL is copied verbatim; only the image can
					// change.
					Dictionary<SqlColumn, object> columnsAndValues = new Dictionary<SqlColumn, object>
					{
						{
							HuiChuan.SEMSeniorHotspotEditor.Title,
							current[HuiChuan.SEMSeniorHotspotEditor.Title]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Desctext,
							current[HuiChuan.SEMSeniorHotspotEditor.Desctext]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Showurl,
							current[HuiChuan.SEMSeniorHotspotEditor.Showurl]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Targeturl,
							current[HuiChuan.SEMSeniorHotspotEditor.Targeturl]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Tag1h1,
							current[HuiChuan.SEMSeniorHotspotEditor.Tag1h1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Tag2h1,
							current[HuiChuan.SEMSeniorHotspotEditor.Tag2h1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Tag3h1,
							current[HuiChuan.SEMSeniorHotspotEditor.Tag3h1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3,
							current[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3]
						},
						{
							HuiChuan.SEMSeniorHotspotEditor.Picimg,
							text3
						}
					};
					string repeatTag = SEMSeniorHotspotValid.ValidColumns(columnsAndValues, plfeeidto_server);
					long num = plfeeidto_server;
					long num2 = AddMaterialID.GetAddID(num, ELocalMateriayType.Idea);
					// Rows with EditorTag 1 are queued for removal from the source. All others are
					// queued for an EditorTag reset and a Delete tag. For example, rows tagged 1,
					// 0 and 2 put the first id in list7 and the other two in list6.
					if ((int)current[HuiChuan.SEMSeniorHotspotEditor.EditorTag] == 1)
					{
						list7.Add((long)current[HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
					}
					else
					{
						list6.Add((long)current[HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
						list5.Add(BTag.GetParameter((long)current[HuiChuan.SEMSeniorHotspotEditor.IdeaId], plfeeidfrom_server, plfeeidto, ETagType.Delete, ELocalMateriayType.SEMSeniorHotspot, (string)current[HuiChuan.SEMSeniorHotspotEditor.LocalStatus], (string)current[HuiChuan.SEMSeniorHotspotEditor.RepeatTag]));
					}
					// Every row is inserted into the target, whichever branch it took above, under
					// the newly allocated id num2.
					list2.Add(HotspotDataAccess.BuildHotspotParameters(current, num2, repeatTag, columnsAndValues));
					list3.Add(BSEMIdeaList.GetParameter(num2, creative, actionidto, text, text2, 10137));
					list4.Add(BTag.GetParameter(num2, creative, actionidto, ETagType.Add, ELocalMateriayType.SEMSeniorHotspot, repeatTag, (string)current[HuiChuan.SEMSeniorHotspotEditor.RepeatTag]));
				}
				// Inserts run as one bulk statement per table in the order hotspot, idea, tag, and
				// only after all rows have been read.
				HuiChuan.SEMSeniorHotspotEditor.Insert(list2.ToArray()).ExecuteNonQuery(dBIndex2);
				HuiChuan.IdeaList.Insert(list3.ToArray()).ExecuteNonQuery(dBIndex2);
				HuiChuan.Tag.Insert(list4.ToArray()).ExecuteNonQuery(dBIndex2);
				// The source-side update runs only when at least one row had an EditorTag other
				// than 1.
				if (list6.Count > 0)
				{
					HotspotDataAccess.ResetEditorTagForIds(dBIndex, list6);
					HuiChuan.Tag.Insert(list5.ToArray()).ExecuteNonQuery(dBIndex);
				}
				// For rows tagged 1, the hotspot rows, their hotspot tags and the idea rows are
				// removed from the source database.
				if (list7.Count > 0)
				{
					HotspotDataAccess.DeleteByIds(dBIndex, list7);
					BTag.DeleteTag(dBIndex, list7, ELocalMateriayType.SEMSeniorHotspot, true, null);
					BIdeaList.Delete(dBIndex, list7);
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
			}
		}
		/// <summary>
		/// Returns true only when EditorTag is 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsHotspotRecord(DBIndex plfeeid, DataReaderItem item)
		{
			return (int)item[HuiChuan.SEMSeniorHotspotEditor.EditorTag] == 0;
		}
		/// <summary>
		/// Replaces or clears the entry for columnName in the error list and returns it as JSON, or
		/// an empty string if no entries remain. When errors is non-null, the caller's list is
		/// changed in place. Example: errors [{A,1},{B,2}] with a B error of code 5 gives
		/// [{A,1},{B,5}]. Errors [{A,1}] with no error for A gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string BuildValidationStatusJson(ValidResult validerror, List<LocalStatusModel> errors, string columnName)
		{
			if (validerror != null)
			{
				if (errors == null)
				{
					errors = new List<LocalStatusModel>();
				}
				else
				{
					// Removing first ensures there is at most one entry per column.
					errors.RemoveAll((LocalStatusModel q) => q.ColumnName == columnName);
				}
				errors.Add(new LocalStatusModel
				{
					ColumnName = columnName,
					ErrorCode = validerror.ErrorCode
				});
			}
			else if (errors != null)
			{
				errors.RemoveAll((LocalStatusModel q) => q.ColumnName == columnName);
			}
			if (errors == null || errors.Count == 0)
			{
				return "";
			}
			return Prilarix.Common.MyJson.SerializeObject(errors, "");
		}
		/// <summary>
		/// Selects the given column plus the idea's group, idea and plan ids and the hotspot's
		/// local status and editor tag, joined on IdeaId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command BuildIdeaSelectCommand(Column column, List<long> IDs)
		{
			Command command = HuiChuan.IdeaList.Select(new SqlColumn[]
			{
				column,
				HuiChuan.IdeaList.GroupId,
				HuiChuan.IdeaList.IdeaId,
				HuiChuan.IdeaList.PlanId,
				HuiChuan.SEMSeniorHotspotEditor.LocalStatus,
				HuiChuan.SEMSeniorHotspotEditor.EditorTag
			});
			command.InnerJoin(HuiChuan.SEMSeniorHotspotEditor, new ColumnPair[]
			{
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHotspotEditor.IdeaId)
			});
			// A null or empty id list adds no filter, so the command covers every joined row.
			if (IDs != null && IDs.Count > 0)
			{
				command.WhereBuilder = (HuiChuan.IdeaList.IdeaId == IDs.ToArray());
			}
			return command;
		}
		/// <summary>
		/// Builds update parameters for one column value, which BTag.GetParameter writes into the
		/// array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Parameters BuildHotspotParameters(Column column, object value, int istag, string status = null, string imageid = null)
		{
			ParameterArray parameterArray = new ParameterArray();
			BTag.GetParameter(column, value, ref parameterArray, false);
			// An istag of 0 also sets EditorTag to 2 in the same update.
			if (istag == 0)
			{
				parameterArray.Add(HuiChuan.SEMSeniorHotspotEditor.EditorTag, new int?(2), false);
			}
			// The image library relation is written only when an image id is supplied.
			if (imageid != null)
			{
				parameterArray.Add(HuiChuan.SEMSeniorHotspotEditor.ImageLibRelations, imageid, false);
			}
			// LocalStatus is always written, so a null status overwrites any stored value.
			parameterArray.Add(HuiChuan.SEMSeniorHotspotEditor.LocalStatus, status, false);
			return parameterArray;
		}
		/// <summary>
		/// Selects the hotspot status fields and target URL together with the idea title, group and
		/// plan, driven from the hotspot table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command BuildHotspotSelectCommand(List<long> IdeaIds)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			list.Add(HuiChuan.SEMSeniorHotspotEditor.IdeaId);
			list.Add(HuiChuan.SEMSeniorHotspotEditor.EditorTag);
			list.Add(HuiChuan.SEMSeniorHotspotEditor.LocalStatus);
			list.Add(HuiChuan.SEMSeniorHotspotEditor.RepeatTag);
			list.Add(HuiChuan.SEMSeniorHotspotEditor.Targeturl);
			list.Add(HuiChuan.IdeaList.Title);
			list.Add(HuiChuan.IdeaList.GroupId);
			list.Add(HuiChuan.IdeaList.PlanId);
			Command command = HuiChuan.SEMSeniorHotspotEditor.Select(list.ToArray());
			command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[]
			{
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHotspotEditor.IdeaId)
			});
			// As in BuildIdeaSelectCommand, a null or empty id list leaves the select unfiltered.
			if (IdeaIds != null && IdeaIds.Count > 0)
			{
				command.WhereBuilder = (HuiChuan.SEMSeniorHotspotEditor.IdeaId == IdeaIds.ToArray());
			}
			return command;
		}
		/// <summary>
		/// Exposes the shared static SqlColumnCache, so a value set here is seen by every caller of
		/// the class.
		/// </summary>
		public static SqlColumn[] SelectedColumn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return SqlColumnCache;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SqlColumnCache = value;
			}
		}
	}
}
