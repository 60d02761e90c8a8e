/*
 * Copies or moves the Android idea components of one plan into another plan, possibly in a
 * different account and database. Both methods read every idea of the source plan by joining
 * IdeaList with SEMSeniorAndroidEditor on IdeaId and rebuild each row as a column-to-value
 * dictionary. When the target plan passes the PlanEditor Type 4 check, the app fields are taken
 * from the target plan's PlanEditorObjective row instead. CopyIdeasToPlan sends insert commands in
 * batches. SyncIdeasToPlan collects parameter lists, bulk-inserts them into the target after its
 * loop, and then re-tags or deletes the source ideas. Both build their rows while holding the lock
 * on Program.object_0, and both catch and log any exception.
 */
using AdIdeaData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class BSEMSeniorAndroid
	{
		/// <summary>
		/// Copies every idea of _fromPlanId into _toUnitId/_toPlanId and leaves the source
		/// untouched. pa controls the target URL: Yes adds the default parameter, No strips it, and
		/// None leaves it as it is. An exception ends the copy and is only logged, so batches
		/// already flushed stay written while the pending batch is dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyIdeasToPlan(long _from, long _fromPlanId, long _to, long _toPlanId, long _toUnitId, ParameterOperat pa = ParameterOperat.None)
		{
			try
			{
				// Reads go through dBIndex, resolved from _from, and every write goes through
				// dBIndex2, resolved from _to.
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(_from);
				DBIndex dBIndex2 = DBKeyHelper.GetDBIndex(_to);
				// The select list combines idea columns and editor columns, so each row carries
				// the IdeaList fields as well as the editor fields used below.
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(BSEMSeniorAndroid.IdeaColumns);
				list.AddRange(BSEMSeniorAndroid.EditorColumns);
				Command command = HuiChuan.IdeaList.Select(list.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorAndroidEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroidEditor.IdeaId));
				// Only ideas of the source plan are read, and other plans in the same database are
				// not affected.
				command.WhereBuilder = (HuiChuan.IdeaList.PlanId == _fromPlanId);
				DataReader dataReader = command.ExecuteDataReader(dBIndex);
				List<Command> list2 = new List<Command>();
				// The lock is held across the read, every batch and the final flush, so other code
				// locking Program.object_0 waits until the whole copy is done.
				lock (Program.object_0)
				{
					foreach (DataReaderItem item in dataReader.Read())
					{
						// Title and AppDesc are captured before any adjustment and are passed to
						// IdeaPasteByParent as publish and desc.
						string publish = (string)item[HuiChuan.SEMSeniorAndroidEditor.Title];
						string desc = (string)item[HuiChuan.SEMSeniorAndroidEditor.AppDesc];
						string text = (string)item[HuiChuan.SEMSeniorAndroidEditor.Apppic];
						long num = (long)item[HuiChuan.SEMSeniorAndroidEditor.Appid];
						long num2 = (long)item[HuiChuan.SEMSeniorAndroidEditor.Channelid];
						string value = (string)item[HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations];
						// In a cross-account copy the app id, channel id and material library
						// relations belong to the source account, so they are reset to 0, 0 and
						// null, and the picture path is remapped. A same-account copy keeps all
						// four values.
						if (_to != _from)
						{
							// A positive channel id resolves the picture to its local path.
							// Otherwise ConvertImagePath is tried first, and a null result falls
							// back to the local path of the original value, so picture "p" becomes
							// GetApppicLocalPath("p").
							if (num2 > 0)
							{
								text = BTag.GetApppicLocalPath(text);
							}
							else
							{
								string apppic = text;
								text = BTag.ConvertImagePath(_to, _from, text);
								if (text == null)
								{
									text = BTag.GetApppicLocalPath(apppic);
								}
							}
							num = 0L;
							num2 = 0L;
							value = null;
						}
						// The URL adjustment runs for both same-account and cross-account copies.
						string url = (string)item[HuiChuan.SEMSeniorAndroidEditor.Targeturl];
						if (pa == ParameterOperat.Yes)
						{
							// The default parameter text is formatted with the target id, so a {0}
							// placeholder in DefaultXLPara receives the value of _to.
							string faultValue = string.Format(DefaultValueConfig.DefaultXLPara, _to);
							url = BTag.GetAddXlParamNewUrl(url, faultValue);
						}
						else if (pa == ParameterOperat.No)
						{
							url = BTag.GetDelXlParamNewUrl(url);
						}
						// Title, AppDesc, Showurl and the app metadata come straight from the
						// source row. Targeturl, Appid, Channelid, Apppic and MaterialLibRelations
						// take the adjusted values computed above.
						Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>
						{
							{
								HuiChuan.SEMSeniorAndroidEditor.Title,
								item[HuiChuan.SEMSeniorAndroidEditor.Title]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.AppDesc,
								item[HuiChuan.SEMSeniorAndroidEditor.AppDesc]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Showurl,
								item[HuiChuan.SEMSeniorAndroidEditor.Showurl]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Targeturl,
								url
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appid,
								num
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Channelid,
								num2
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appname,
								item[HuiChuan.SEMSeniorAndroidEditor.Appname]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Apppic,
								text
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl,
								item[HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appversionname,
								item[HuiChuan.SEMSeniorAndroidEditor.Appversionname]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appdeveloper,
								item[HuiChuan.SEMSeniorAndroidEditor.Appdeveloper]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appprivacy,
								item[HuiChuan.SEMSeniorAndroidEditor.Appprivacy]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Apppermission,
								item[HuiChuan.SEMSeniorAndroidEditor.Apppermission]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations,
								value
							}
						};
						// The validation string is computed against the target account and is
						// computed again below whenever the dictionary is replaced, so it always
						// matches the values actually inserted.
						string text2 = SEMSeniorAndroidValid.ValidColumns(dictionary, _to);
						// This count query runs once per idea inside the loop, and the override
						// applies only when exactly one Type 4 row exists for the target plan.
						Command command2 = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
						command2.WhereBuilder = (HuiChuan.PlanEditor.PlanId == _toPlanId & HuiChuan.PlanEditor.Type == 4);
						if (command2.ExecuteCount(dBIndex2) == 1)
						{
							Command command3 = HuiChuan.PlanEditorObjective.Select(new SqlColumn[0]);
							command3.WhereBuilder = (HuiChuan.PlanEditorObjective.PlanId == _toPlanId);
							// First() throws if the target plan has no objective row, which aborts
							// the rest of the copy through the catch below.
							DataReaderItem dataReaderItem = command3.ExecuteDataReader(dBIndex2).Read().First();
							// The app fields come from the target plan's objective, so Apppic
							// becomes AppLogo and replaces the remapped picture. Title, AppDesc,
							// Showurl and the adjusted url still come from the source row.
							dictionary = new Dictionary<SqlColumn, object>
							{
								{
									HuiChuan.SEMSeniorAndroidEditor.Title,
									item[HuiChuan.SEMSeniorAndroidEditor.Title]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.AppDesc,
									item[HuiChuan.SEMSeniorAndroidEditor.AppDesc]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Showurl,
									item[HuiChuan.SEMSeniorAndroidEditor.Showurl]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Targeturl,
									url
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appid,
									dataReaderItem[HuiChuan.PlanEditorObjective.AppKey]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Channelid,
									dataReaderItem[HuiChuan.PlanEditorObjective.PackageKey]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appname,
									dataReaderItem[HuiChuan.PlanEditorObjective.AppName]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Apppic,
									dataReaderItem[HuiChuan.PlanEditorObjective.AppLogo]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl,
									dataReaderItem[HuiChuan.PlanEditorObjective.DownloadUrl]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appversionname,
									dataReaderItem[HuiChuan.PlanEditorObjective.VersionName]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appdeveloper,
									dataReaderItem[HuiChuan.PlanEditorObjective.Developer]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appprivacy,
									dataReaderItem[HuiChuan.PlanEditorObjective.Privacy]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Apppermission,
									dataReaderItem[HuiChuan.PlanEditorObjective.Permission]
								}
							};
							value = null;
							// A PackageKey that is empty or not numeric converts to 0 and yields
							// no relation. A PackageKey of "123" yields a JSON array holding one
							// relation with LibId 123.
							long num3 = MyConvert.ToLong((string)dataReaderItem[HuiChuan.PlanEditorObjective.PackageKey], 0L);
							if (num3 > 0)
							{
								MaterialLibRelationVo materialLibRelationVo = new MaterialLibRelationVo
								{
									LibType = 2,
									IndexInMaterial = 1,
									LibId = num3
								};
								value = MyJson.SerializeObject(new MaterialLibRelationVo[1]
								{
									materialLibRelationVo
								}, "");
							}
							// The relation is added after the initializer and is null when the
							// package key is not positive.
							dictionary.Add(HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations, value);
							text2 = SEMSeniorAndroidValid.ValidColumns(dictionary, _to);
						}
						// Each copied idea gets a fresh id allocated in the target account.
						long addID = AddMaterialID.GetAddID(_to, ELocalMateriayType.Idea);
						BCommandHelper.IdeaPasteByParent(list2, addID, _toUnitId, _toPlanId, item, dictionary, text2, IdeaRepository.CreateInsertIdeaCommand, IdeaRepository.CreateTagInsert, publish, desc, 10011);
						// Once the batch exceeds LargeTaskCount it is executed and cleared, so no
						// command is run twice. The flush after the loop sends the remainder and
						// is called even when no rows were read.
						if (list2.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommandNoProgress(dBIndex2, list2);
							list2.Clear();
						}
					}
					BCommandHelper.ExCommandNoProgress(dBIndex2, list2);
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error("精简版安卓组件复制出错", ex);
			}
		}

		/// <summary>
		/// Moves the ideas of _fromPlanId into _toUnitId/_toPlanId and applies the same field rules
		/// as the copy, but the target URL is never changed. All target rows are inserted after the
		/// loop. Source ideas with EditorTag 1 are then deleted, and every other source idea has
		/// its editor tag updated and a Delete tag recorded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SyncIdeasToPlan(long _from, long _fromPlanId, long _fromUnitId, long _to, long _toPlanId, long _toUnitId)
		{
			try
			{
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(_from);
				DBIndex dBIndex2 = DBKeyHelper.GetDBIndex(_to);
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(BSEMSeniorAndroid.IdeaColumns);
				list.AddRange(BSEMSeniorAndroid.EditorColumns);
				Command command = HuiChuan.IdeaList.Select(list.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorAndroidEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroidEditor.IdeaId));
				command.WhereBuilder = (HuiChuan.IdeaList.PlanId == _fromPlanId);
				DataReader dataReader = command.ExecuteDataReader(dBIndex);
				// list2 holds editor rows, list3 idea-list rows, list4 Delete tags for the source,
				// and list5 Add tags for the target. For each row, one entry goes into list2,
				// list3 and list5, and the idea id goes into either list6, together with a list4
				// entry, or list7.
				List<Parameters> list2 = new List<Parameters>();
				List<Parameters> list3 = new List<Parameters>();
				List<Parameters> list4 = new List<Parameters>();
				List<Parameters> list5 = new List<Parameters>();
				List<long> list6 = new List<long>();
				List<long> list7 = new List<long>();
				// The lock covers only the read and the building of parameters; the inserts and
				// the source updates run after it is released.
				lock (Program.object_0)
				{
					foreach (DataReaderItem item in dataReader.Read())
					{
						string publish = (string)item[HuiChuan.SEMSeniorAndroidEditor.Title];
						string desc = (string)item[HuiChuan.SEMSeniorAndroidEditor.AppDesc];
						string text = (string)item[HuiChuan.SEMSeniorAndroidEditor.Apppic];
						long appId = (long)item[HuiChuan.SEMSeniorAndroidEditor.Appid];
						long num = (long)item[HuiChuan.SEMSeniorAndroidEditor.Channelid];
						string value = (string)item[HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations];
						if (_to != _from)
						{
							if (num > 0)
							{
								text = BTag.GetApppicLocalPath(text);
							}
							else
							{
								string apppic = text;
								text = BTag.ConvertImagePath(_to, _from, text);
								if (text == null)
								{
									text = BTag.GetApppicLocalPath(apppic);
								}
							}
							appId = 0L;
							num = 0L;
							value = null;
						}
						// Targeturl is copied unchanged here, unlike in CopyIdeasToPlan.
						Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>
						{
							{
								HuiChuan.SEMSeniorAndroidEditor.Title,
								item[HuiChuan.SEMSeniorAndroidEditor.Title]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.AppDesc,
								item[HuiChuan.SEMSeniorAndroidEditor.AppDesc]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Showurl,
								item[HuiChuan.SEMSeniorAndroidEditor.Showurl]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Targeturl,
								item[HuiChuan.SEMSeniorAndroidEditor.Targeturl]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appid,
								appId
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Channelid,
								num
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appname,
								item[HuiChuan.SEMSeniorAndroidEditor.Appname]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Apppic,
								text
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl,
								item[HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appversionname,
								item[HuiChuan.SEMSeniorAndroidEditor.Appversionname]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appdeveloper,
								item[HuiChuan.SEMSeniorAndroidEditor.Appdeveloper]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Appprivacy,
								item[HuiChuan.SEMSeniorAndroidEditor.Appprivacy]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.Apppermission,
								item[HuiChuan.SEMSeniorAndroidEditor.Apppermission]
							},
							{
								HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations,
								value
							}
						};
						// colsString ends up both in the editor parameters and in the target Add
						// tag.
						string colsString = SEMSeniorAndroidValid.ValidColumns(dictionary, _to);
						Command command2 = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
						command2.WhereBuilder = (HuiChuan.PlanEditor.PlanId == _toPlanId & HuiChuan.PlanEditor.Type == 4);
						if (command2.ExecuteCount(dBIndex2) == 1)
						{
							Command command3 = HuiChuan.PlanEditorObjective.Select(new SqlColumn[0]);
							command3.WhereBuilder = (HuiChuan.PlanEditorObjective.PlanId == _toPlanId);
							DataReaderItem dataReaderItem = command3.ExecuteDataReader(dBIndex2).Read().First();
							dictionary = new Dictionary<SqlColumn, object>
							{
								{
									HuiChuan.SEMSeniorAndroidEditor.Title,
									item[HuiChuan.SEMSeniorAndroidEditor.Title]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.AppDesc,
									item[HuiChuan.SEMSeniorAndroidEditor.AppDesc]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Showurl,
									item[HuiChuan.SEMSeniorAndroidEditor.Showurl]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Targeturl,
									item[HuiChuan.SEMSeniorAndroidEditor.Targeturl]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appid,
									dataReaderItem[HuiChuan.PlanEditorObjective.AppKey]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Channelid,
									dataReaderItem[HuiChuan.PlanEditorObjective.PackageKey]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appname,
									dataReaderItem[HuiChuan.PlanEditorObjective.AppName]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Apppic,
									dataReaderItem[HuiChuan.PlanEditorObjective.AppLogo]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl,
									dataReaderItem[HuiChuan.PlanEditorObjective.DownloadUrl]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appversionname,
									dataReaderItem[HuiChuan.PlanEditorObjective.VersionName]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appdeveloper,
									dataReaderItem[HuiChuan.PlanEditorObjective.Developer]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Appprivacy,
									dataReaderItem[HuiChuan.PlanEditorObjective.Privacy]
								},
								{
									HuiChuan.SEMSeniorAndroidEditor.Apppermission,
									dataReaderItem[HuiChuan.PlanEditorObjective.Permission]
								}
							};
							value = null;
							long num3 = MyConvert.ToLong((string)dataReaderItem[HuiChuan.PlanEditorObjective.PackageKey], 0L);
							if (num3 > 0)
							{
								MaterialLibRelationVo materialLibRelationVo = new MaterialLibRelationVo
								{
									LibType = 2,
									IndexInMaterial = 1,
									LibId = num3
								};
								value = MyJson.SerializeObject(new MaterialLibRelationVo[1]
								{
									materialLibRelationVo
								}, "");
							}
							dictionary.Add(HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations, value);
							colsString = SEMSeniorAndroidValid.ValidColumns(dictionary, _to);
						}
						long addID = AddMaterialID.GetAddID(_to, ELocalMateriayType.Idea);
						// EditorTag 1 puts the source idea on the delete list. Any other value
						// marks it for a tag update and records a Delete tag built from its
						// LocalStatus and RepeatTag.
						if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == 1)
						{
							list7.Add((long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId]);
						}
						else
						{
							list6.Add((long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId]);
							// The Delete tag uses the source unit and plan ids because it is
							// written to the source database.
							list4.Add(BTag.GetParameter((long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId], _fromUnitId, _fromPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorAndroid, (string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus], (string)item[HuiChuan.SEMSeniorAndroidEditor.RepeatTag]));
						}
						list2.Add(IdeaRepository.BuildIdeaParameters(item, addID, colsString, dictionary));
						list3.Add(BSEMIdeaList.GetParameter(addID, _toUnitId, _toPlanId, publish, desc, 10011));
						// The target Add tag passes colsString where the source Delete tag passes
						// LocalStatus.
						list5.Add(BTag.GetParameter(addID, _toUnitId, _toPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroid, colsString, (string)item[HuiChuan.SEMSeniorAndroidEditor.RepeatTag]));
					}
				}
				// The three bulk inserts run in the order editors, idea list, tags. An exception
				// in any of them skips the remaining steps, including every change to the source.
				HuiChuan.SEMSeniorAndroidEditor.Insert(list2.ToArray()).ExecuteNonQuery(dBIndex2);
				HuiChuan.IdeaList.Insert(list3.ToArray()).ExecuteNonQuery(dBIndex2);
				HuiChuan.Tag.Insert(list5.ToArray()).ExecuteNonQuery(dBIndex2);
				// Source-side changes go through dBIndex and run only after all three target
				// inserts have returned.
				if (list6.Count > 0)
				{
					IdeaRepository.UpdateEditorTagByIds(dBIndex, list6);
					HuiChuan.Tag.Insert(list4.ToArray()).ExecuteNonQuery(dBIndex);
				}
				// For the ideas in list7, the editor rows, their tags and their idea-list rows are
				// all removed from the source database.
				if (list7.Count > 0)
				{
					IdeaRepository.DeleteIdeasByIds(dBIndex, list7);
					BTag.DeleteTag(dBIndex, list7, ELocalMateriayType.SEMSeniorAndroid, true, null);
					BIdeaList.Delete(dBIndex, list7);
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error("精简版安卓组件替换出错", ex);
			}
		}

		/// <summary>
		/// Returns true only when the row's EditorTag equals 0. The int cast throws if the column
		/// holds a value that is not a boxed int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsUntagged(DBIndex dbIndex, DataReaderItem item)
		{
			if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == 0)
			{
				return true;
			}
			return false;
		}
	}
}
