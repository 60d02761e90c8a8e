/*
 * Copies the senior golden-zone ideas of one plan from a source account's database into a target
 * account's group and plan, and keeps a per-column validation status for such ideas. Both copy
 * paths read the plan's ideas through an inner join of the idea list with the editor table. They
 * rebuild the editor column values, converting image paths when the accounts differ, validate them
 * against the target account and give each copy a new idea id. PasteIdeasToTarget writes only to
 * the target, in batches, and can add or strip a URL parameter. SyncGoldenzoneEditors writes the
 * target in one pass, then removes or Delete-tags the source rows, and both methods log and
 * swallow any exception, so callers get no failure signal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using SemGoldenzoneSync;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class BSEMSeniorGoldenzone
	{
		/// <summary>
		/// Copies each idea of the source plan that has a row in the senior golden-zone editor
		/// table into the target group and plan, and never changes the source. Each copy gets a
		/// fresh idea id from AddMaterialID for the target account and a status from ValidColumns.
		/// BCommandHelper.IdeaPasteByParent builds the insert commands, and they run in batches, so
		/// a large plan does not hold every command in memory at once.
		/// </summary>
		internal static void PasteIdeasToTarget(long huichuanAccountId, long huichuanPlanId, long xiaoluAccountId, long xiaoluGroupId, long xiaoluPlanId, ParameterOperat parameterOperat = ParameterOperat.None)
		{
			try
			{
				// The source and target databases are chosen from the account ids alone, so when
				// both ids are equal the reads and the writes go to the same database index.
				DBIndex sourceDBIndex = DBKeyHelper.GetDBIndex(huichuanAccountId);
				DBIndex targetDBIndex = DBKeyHelper.GetDBIndex(xiaoluAccountId);

				// detailColumns is a shared column list of this class, and the row reads below
				// depend on every editor column they use being selected here.
				Command command = HuiChuan.IdeaList.Select(detailColumns.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorGoldenzoneEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId));
				// Only the plan id filters the rows; the inner join drops ideas without an editor
				// row, so a plan with no golden-zone ideas gives no rows and only the final flush
				// runs, with an empty list.
				command.WhereBuilder = HuiChuan.IdeaList.PlanId == huichuanPlanId;

				DataReader dataReader = command.ExecuteDataReader(sourceDBIndex);

				List<Command> bdCommands = new List<Command>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					string title = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Title];
					string desctext = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Desctext];
					string picimg = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Picimg];
					// Image paths are rewritten only for a cross-account paste; a paste within one
					// account keeps the stored path.
					if (huichuanAccountId != xiaoluAccountId)
					{
						picimg = BTag.ConvertImagePath(xiaoluAccountId, huichuanAccountId, picimg);
					}
					string targeturl = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl];
					string subPathUrl_1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1];
					string subPathUrl_1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2];
					string subPathUrl_1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3];
					string subPathUrl_2_1 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1];
					string subPathUrl_2_2 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2];
					string subPathUrl_2_3 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3];
					string subPathUrl_3_1 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1];
					string subPathUrl_3_2 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2];
					string subPathUrl_3_3 = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3];
					// parameterOperat decides what happens to the landing URLs: Yes adds a
					// parameter, No strips it through GetDelXlParamNewUrl, and None, the default,
					// leaves every URL as read. The same treatment goes to the target URL and to
					// all nine sub-path URLs, so they stay consistent with each other.
					if (parameterOperat == ParameterOperat.Yes)
					{
						// defVal depends only on the target account, so it is the same for every
						// row; for example, target account 42 formats DefaultXLPara with 42.
						string defVal = string.Format(DefaultValueConfig.DefaultXLPara, xiaoluAccountId);
						targeturl = BTag.GetAddXlParamNewUrl(targeturl, defVal);
						subPathUrl_1_1 = BTag.GetAddXlParamNewUrl(subPathUrl_1_1, defVal);
						subPathUrl_1_2 = BTag.GetAddXlParamNewUrl(subPathUrl_1_2, defVal);
						subPathUrl_1_3 = BTag.GetAddXlParamNewUrl(subPathUrl_1_3, defVal);
						subPathUrl_2_1 = BTag.GetAddXlParamNewUrl(subPathUrl_2_1, defVal);
						subPathUrl_2_2 = BTag.GetAddXlParamNewUrl(subPathUrl_2_2, defVal);
						subPathUrl_2_3 = BTag.GetAddXlParamNewUrl(subPathUrl_2_3, defVal);
						subPathUrl_3_1 = BTag.GetAddXlParamNewUrl(subPathUrl_3_1, defVal);
						subPathUrl_3_2 = BTag.GetAddXlParamNewUrl(subPathUrl_3_2, defVal);
						subPathUrl_3_3 = BTag.GetAddXlParamNewUrl(subPathUrl_3_3, defVal);
					}
					else if (parameterOperat == ParameterOperat.No)
					{
						targeturl = BTag.GetDelXlParamNewUrl(targeturl);
						subPathUrl_1_1 = BTag.GetDelXlParamNewUrl(subPathUrl_1_1);
						subPathUrl_1_2 = BTag.GetDelXlParamNewUrl(subPathUrl_1_2);
						subPathUrl_1_3 = BTag.GetDelXlParamNewUrl(subPathUrl_1_3);
						subPathUrl_2_1 = BTag.GetDelXlParamNewUrl(subPathUrl_2_1);
						subPathUrl_2_2 = BTag.GetDelXlParamNewUrl(subPathUrl_2_2);
						subPathUrl_2_3 = BTag.GetDelXlParamNewUrl(subPathUrl_2_3);
						subPathUrl_3_1 = BTag.GetDelXlParamNewUrl(subPathUrl_3_1);
						subPathUrl_3_2 = BTag.GetDelXlParamNewUrl(subPathUrl_3_2);
						subPathUrl_3_3 = BTag.GetDelXlParamNewUrl(subPathUrl_3_3);
					}

					// items holds the editor columns that ValidColumns checks and that are written
					// to the copy. The picture and URL entries carry the rewritten values, while
					// the title, description, show URL, headings and sub-path texts are taken from
					// the row as read. Dictionary.Add throws on a repeated key, so each column may
					// be added only once.
					Dictionary<SqlColumn, object> items = new Dictionary<SqlColumn, object>();
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Title, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Title]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Desctext, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Desctext]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Picimg, picimg);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl, targeturl);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Showurl, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Showurl]);
					// The editor fields form three groups, each a heading H1_n followed by three
					// text and URL pairs, n_1 to n_3.
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.H1_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.H1_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1, subPathUrl_1_1);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2, subPathUrl_1_2);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3, subPathUrl_1_3);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.H1_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.H1_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1, subPathUrl_2_1);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2, subPathUrl_2_2);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3, subPathUrl_2_3);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.H1_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.H1_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1, subPathUrl_3_1);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2, subPathUrl_3_2);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3, subPathUrl_3_3);

					// Validation runs against the target account, so a copied idea can get a
					// different status from its source after a cross-account paste.
					string localStatus = Valid.SEMSeniorGoldenzoneValid.ValidColumns(items, xiaoluAccountId);
					long newIdeaId = AddMaterialID.GetAddID(xiaoluAccountId, ELocalMateriayType.Idea);
					// The helper appends this row's commands to bdCommands rather than running
					// them; title and desctext are passed on their own for the idea list entry.
					BCommandHelper.IdeaPasteByParent(bdCommands, newIdeaId, xiaoluPlanId, xiaoluGroupId, dataReaderItem, items, localStatus, GoldenzoneIdeaQueries.InsertIdeaFromRow, GoldenzoneIdeaQueries.InsertTag, title, desctext, (int)ETemplateType.SEMSeniorGoldenZone);

					// The count is checked after each row, so a batch runs against the target as
					// soon as it grows past AppConfig.LargeTaskCount, and the list is then emptied
					// for the next rows.
					if (bdCommands.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommandNoProgress(targetDBIndex, bdCommands);
						bdCommands.Clear();
					}
				}

				// Runs whatever is left after the loop, including every command when no batch was
				// flushed inside it.
				BCommandHelper.ExCommandNoProgress(targetDBIndex, bdCommands);
			}
			catch (Exception e)
			{
				// Any failure is logged with message 120540 and swallowed; batches already run
				// stay in the target, so a failed paste can leave part of the plan copied.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), e);
			}
		}

		/// <summary>
		/// Copies the plan's golden-zone ideas into the target group and plan, then cleans up the
		/// source. Unlike PasteIdeasToTarget, it never rewrites URLs, and it collects all parameter
		/// sets in memory and inserts them in one statement per table. The source rows are handled
		/// by their editor tag, as set out at the branch below.
		/// </summary>
		internal static void SyncGoldenzoneEditors(long huichuanAccountId, long huichuanPlanId, long huichuanGroupId, long xiaoluAccountId, long xiaoluPlanId, long xiaoluGroupId)
		{
			try
			{
				DBIndex sourceDBIndex = DBKeyHelper.GetDBIndex(huichuanAccountId);
				DBIndex targetDBIndex = DBKeyHelper.GetDBIndex(xiaoluAccountId);

				List<SqlColumn> columns = new List<SqlColumn>();
				// The select list is baseColumns followed by editorSelectColumns, both shared
				// fields of this class.
				columns.AddRange(baseColumns);

				columns.AddRange(editorSelectColumns);
				Command command = HuiChuan.IdeaList.Select(columns.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorGoldenzoneEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId));
				command.WhereBuilder = HuiChuan.IdeaList.PlanId == huichuanPlanId;

				DataReader dataReader = command.ExecuteDataReader(sourceDBIndex);

				// Three of these lists feed the target: editor rows, idea list rows and Add tags;
				// the fourth holds Delete tags for the source. The two id lists split the source
				// ideas by how they are cleaned up.
				List<Parameters> ideaParameters = new List<Parameters>();
				List<Parameters> ideaListParameters = new List<Parameters>();
				List<Parameters> tagParameters = new List<Parameters>();
				List<Parameters> tagDeleteParameters = new List<Parameters>();

				List<long> tagDelIds = new List<long>();
				List<long> delIds = new List<long>();

				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					string title = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Title];
					string desctext = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Desctext];
					string picimg = (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Picimg];
					// The same image path rule as the paste applies: the path is rewritten only
					// when the accounts differ.
					if (xiaoluAccountId != huichuanAccountId)
					{
						picimg = BTag.ConvertImagePath(xiaoluAccountId, huichuanAccountId, picimg);
					}

					// Unlike the paste, every URL goes into items exactly as it is stored in the
					// source.
					Dictionary<SqlColumn, object> items = new Dictionary<SqlColumn, object>();

					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Title, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Title]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Desctext, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Desctext]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Showurl, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Showurl]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Picimg, picimg);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.H1_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.H1_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.H1_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.H1_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.H1_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.H1_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3]);
					items.Add(HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3, dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3]);

					string localStatus = Valid.SEMSeniorGoldenzoneValid.ValidColumns(items, xiaoluAccountId);
					long newIdeaId = AddMaterialID.GetAddID(xiaoluAccountId, ELocalMateriayType.Idea);
					// Rows whose editor tag is Add are removed from the source outright once the
					// copy is written. All other rows stay in the source and instead get a Delete
					// tag, so the removal is carried out at the next sync.
					if ((int)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Add)
					{
						delIds.Add((long)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId]);
					}
					else
					{
						tagDelIds.Add((long)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId]);

						// The Delete tag points at the source idea in the source group and plan
						// and keeps that row's existing local status and repeat tag.
						tagDeleteParameters.Add(BTag.GetParameter((long)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId],
														huichuanGroupId, huichuanPlanId,
														ETagType.Delete,
														ELocalMateriayType.SEMSeniorGoldenZone,
														(string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.LocalStatus],
														(string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.RepeatTag]));
					}
					// Each row, whatever its tag, yields one editor row, one idea list row and one
					// Add tag for the target under newIdeaId. The Add tag reuses the source repeat
					// tag but takes the freshly computed local status.
					ideaParameters.Add(GoldenzoneIdeaQueries.BuildIdeaParameters(dataReaderItem, newIdeaId, localStatus, items));
					ideaListParameters.Add(BSEMIdeaList.GetParameter(newIdeaId, xiaoluGroupId, xiaoluPlanId, title, desctext, (int)ETemplateType.SEMSeniorGoldenZone));
					tagParameters.Add(BTag.GetParameter(newIdeaId, xiaoluGroupId, xiaoluPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorGoldenZone, localStatus, (string)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.RepeatTag]));
				}

				// The target writes come first, in the order editor rows, idea list, tags. The
				// source cleanup runs only after all three succeed, because an exception jumps
				// straight to the catch.
				HuiChuan.SEMSeniorGoldenzoneEditor.Insert(ideaParameters.ToArray()).ExecuteNonQuery(targetDBIndex);
				HuiChuan.IdeaList.Insert(ideaListParameters.ToArray()).ExecuteNonQuery(targetDBIndex);
				HuiChuan.Tag.Insert(tagParameters.ToArray()).ExecuteNonQuery(targetDBIndex);

				// The ids of source rows kept for later removal go to UpdateEditorTagByIds, and
				// their Delete tags are inserted; this is skipped when every row was tagged Add.
				if (tagDelIds.Count > 0)
				{
					GoldenzoneIdeaQueries.UpdateEditorTagByIds(sourceDBIndex, tagDelIds);
					HuiChuan.Tag.Insert(tagDeleteParameters.ToArray()).ExecuteNonQuery(sourceDBIndex);
				}

				// Rows that were tagged Add are removed from the source editor table, from its
				// tags and from its idea list.
				if (delIds.Count > 0)
				{
					GoldenzoneIdeaQueries.DeleteIdeasByIds(sourceDBIndex, delIds);
					// 删除被替换掉的。 仅采用了直接删除的方式
					BTag.DeleteTag(sourceDBIndex, delIds, ELocalMateriayType.SEMSeniorGoldenZone, true, null);
					BIdeaList.Delete(sourceDBIndex, delIds);
				}
			}
			catch (Exception e)
			{
				// Logged and swallowed as in the paste. If a source step fails after the target
				// inserts, the copies stay in the target while the source is only partly cleaned.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), e);
			}
		}

		/// <summary>
		/// 是否增加
		/// </summary>
		static bool IsActiveEditorRow(DBIndex dBIndex, DataReaderItem dataReaderItem)
        {
			// Returns true only when the editor tag equals Add; any other tag gives false. The
			// unboxing cast needs the column to hold an int, so a null or any other type throws
			// InvalidCastException.
			if ((int)dataReaderItem[HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Add)
            {
				return true;
            }
			return false;
        }

		/// <summary>
		/// Builds, without running it, a select of the given column plus group, idea and plan ids,
		/// local status and editor tag for ideas joined to the editor table. A null or empty
		/// ideaIds adds no filter, so the command covers every joined row; for example, ideaIds [7,
		/// 9] limits it to those two ideas.
		/// </summary>
		private static Command BuildEditorSelect(Column column, List<long> ideaIds)
		{
			Command command = HuiChuan.IdeaList.Select(new SqlColumn[]
			{
				column,
				HuiChuan.IdeaList.GroupId,
				HuiChuan.IdeaList.IdeaId,
				HuiChuan.IdeaList.PlanId,
				HuiChuan.SEMSeniorGoldenzoneEditor.LocalStatus,
				HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag
			});
			command.InnerJoin(HuiChuan.SEMSeniorGoldenzoneEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId));
			if (ideaIds != null && ideaIds.Count > 0)
			{
				command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaIds.ToArray();
			}
			return command;
		}

		/// <summary>
		/// Keeps one validation entry for the given column in localStatusList and returns the list
		/// as JSON. A non-null result replaces that column's entries with a single one holding its
		/// error code, and a null result removes them. For [{Title,E1},{Picimg,E2}] and a null
		/// result for Title, the Title entry goes and the JSON holds Picimg only; a null list with
		/// a null result gives string.Empty.
		/// </summary>
		private static string UpdateValidationStatus(ValidResult SEMSeniorGoldenzoneEditorResult, List<LocalStatusModel> localStatusList, string columnName)
		{
			if (SEMSeniorGoldenzoneEditorResult != null)
			{
				if (localStatusList == null)
				{
					// A list created here is only serialized, and the caller's reference stays
					// null; a list that was passed in is changed in place.
					localStatusList = new List<LocalStatusModel>();
				}
				else
				{
					localStatusList.RemoveAll(_ => _.ColumnName == columnName);
				}
				localStatusList.Add(new LocalStatusModel { ColumnName = columnName, ErrorCode = SEMSeniorGoldenzoneEditorResult.ErrorCode });
			}
			else
			{
				if (localStatusList != null)
				{
					localStatusList.RemoveAll(_ => _.ColumnName == columnName);
				}
			}
			// An emptied list yields string.Empty rather than an empty JSON array, so "no errors"
			// is stored as an empty status.
			if (localStatusList == null || localStatusList.Count == 0)
			{
				return string.Empty;
			}
			else
			{
				return MyJson.SerializeObject(localStatusList, "");
			}
		}
	}
}
