/*
 * Holds per-batch worker state for Android app components in the editor table. One worker writes
 * the current AppInfo into each selected editor row. Another sets a binding level and binding IDs,
 * and a third deletes or rebuilds components according to their editor tag. Each worker takes a
 * list of component IDs, reads the matching editor rows through the shared DBIndex, writes its
 * changes, and records a tag insert or update per row through BTag. Each checks aProgress for
 * cancellation and adds to _SuccessCount and the progress value through Interlocked or a lock.
 */
using ComponentData2;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Threading;
using ComponentEditorTable = Prilarix.Data.V3.Huichuan.ComponentEditorTable;
using ComponentTable = Prilarix.Data.V3.Huichuan.ComponentTable;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
	public partial class BComponentAndroidApp
	{
		private sealed partial class AndroidAppSyncState
		{
			/// <summary>
			/// Optional; when null, cancellation checks and progress reporting are skipped.
			/// </summary>
			public Prilarix.Common.Progress aProgress;
			public Prilarix.Data.V3.DBIndex _Index;
			/// <summary>
			/// Counts rows whose update affected at least one database row.
			/// </summary>
			public int _SuccessCount;
			internal void SyncAppsToComponents(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Column[] returnColumns =
				{
					ComponentAndroidAppEditor.MaterialLibRelations,
					ComponentAndroidAppEditor.Appid,
					ComponentAndroidAppEditor.Channelid
				};
				DataReader updateData = BuildEditorSelect(ids, returnColumns).ExecuteDataReader(_Index);
				// One update command is created and reused for every row; its Parameters and
				// WhereBuilder are replaced on each pass, so each execution touches only the
				// current row.
				Command cmd = ComponentAndroidAppEditor.Update();
				foreach (DataReaderItem row in updateData.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel)
						{
							return;
						}
						// Progress advances by one for each row read, before its update runs, so
						// rows whose update affects nothing still count toward progress.
						lock (statusLabel)
						{
							int proc = MyConvert.ToInt(aProgress.Value);
							Interlocked.Increment(ref proc);
							aProgress.SetValue(proc);
						}
					}
					// The stored status list is deserialized and passed through
					// SEMSeniorAndroidValid.RemoveAppError; the returned string is written to the
					// row and also passed to the tag call below.
					string localStatus = SEMSeniorAndroidValid.RemoveAppError(MyJson.Deserialize<List<LocalStatusModel>>((string)row[ComponentAndroidAppEditor.LocalStatus]));
					ParameterArray appParamArray = new ParameterArray();
					// Every row gets the same values taken from AppInfo, so all components in the
					// batch end up pointing at one app.
					appParamArray.Add(ComponentAndroidAppEditor.Appid, AppInfo.appKey);
					appParamArray.Add(ComponentAndroidAppEditor.Channelid, AppInfo.packageKey);
					appParamArray.Add(ComponentAndroidAppEditor.Apppackagename, AppInfo.packageName);
					appParamArray.Add(ComponentAndroidAppEditor.Appname, AppInfo.appName);
					appParamArray.Add(ComponentAndroidAppEditor.Apppic, AppInfo.appLogo);
					appParamArray.Add(ComponentAndroidAppEditor.Appdownloadurl, AppInfo.downloadUrl);
					appParamArray.Add(ComponentAndroidAppEditor.Appversionname, AppInfo.versionName);
					appParamArray.Add(ComponentAndroidAppEditor.Appdeveloper, AppInfo.developer);
					appParamArray.Add(ComponentAndroidAppEditor.Appprivacy, AppInfo.privacy);
					appParamArray.Add(ComponentAndroidAppEditor.Apppermission, AppInfo.permission);
					// The row's material link is replaced with a single entry whose LibId is the
					// package key, serialized as a one-element JSON array.
					MaterialLibRelationVo materialLink = new MaterialLibRelationVo
					{
						LibType = 2,
						IndexInMaterial = 1,
						LibId = AppInfo.packageKey
					};
					string componentAppLink = MyJson.SerializeObject(new MaterialLibRelationVo[1]
					{
						materialLink
					});
					// The row's EditorTag goes into BuildUpdateParameters along with the app
					// values, the cleaned status and the link.
					cmd.Parameters = new Parameters[]
					{
						BuildUpdateParameters(appParamArray, (int)row[ComponentAndroidAppEditor.EditorTag], localStatus, componentAppLink)
					};
					cmd.WhereBuilder = (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == (string)row[ComponentAndroidAppEditor.ComponentID]);
					if (cmd.ExecuteNonQuery(_Index) > 0)
					{
						Interlocked.Increment(ref _SuccessCount);
					}
					// A new Update tag is inserted when LacksEditorTag reports none for the row;
					// otherwise the existing tag is updated with the row's EditorTag and the new
					// status.
					if (LacksEditorTag(_Index, row))
					{
						BTag.InsertTag(_Index, (long)row[ComponentAndroidAppEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentAndroidApp, localStatus, null);
					}
					else
					{
						BTag.UpdateTag(_Index, (long)row[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)row[ComponentAndroidAppEditor.EditorTag], localStatus);
					}
				}
			}
		}

		/// <summary>
		/// Applies one binding level and one binding ID string to a batch of components. All
		/// changes are queued while reading and then written in two batched executions.
		/// </summary>
		private sealed class AndroidAppBindingState
		{
			public Progress aProgress;

			public EComponentBindLevel aBindLevel;

			public string aBindIDs;

			public DBIndex _Index;

			public int _SuccessCount;

			internal void UnbindComponents(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Column[] returnColumns =
				{
					((ComponentTable)ComponentAndroidAppEditor).ComponentBindings,
					((ComponentTable)ComponentAndroidAppEditor).ComponentLevel
				};
				DataReader componentData = BuildEditorSelect(ids, returnColumns).ExecuteDataReader(_Index);
				List<Command> listCmd = new List<Command>();
				List<Command> listCmdTag = new List<Command>();
				foreach (DataReaderItem row in componentData.Read())
				{
					// Cancelling mid-loop returns before either batch runs, so queued updates and
					// tag commands are dropped.
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					object componentLeverObj = row[ComponentAndroidAppEditor.ComponentLevel];
					// Rows whose level and bindings already equal the targets are skipped and add
					// no update, no tag command and no success.
					if (BTag.CheckValue(ComponentAndroidAppEditor.ComponentLevel, componentLeverObj, (int)aBindLevel) && BTag.CheckValue(ComponentAndroidAppEditor.ComponentBindings, row[ComponentAndroidAppEditor.ComponentBindings], aBindIDs))
					{
						continue;
					}
					ParameterArray pa = new ParameterArray();
					BTag.GetParameter(ComponentAndroidAppEditor.ComponentLevel, (int)aBindLevel, ref pa);
					BTag.GetParameter(ComponentAndroidAppEditor.ComponentBindings, aBindIDs, ref pa);
					// An EditorTag of 0 becomes 2 when this row is updated; other tag values are
					// left unchanged.
					if ((int)row[ComponentAndroidAppEditor.EditorTag] == 0)
					{
						pa.Add(ComponentAndroidAppEditor.EditorTag, 2);
					}
					listCmd.Add(ComponentAndroidAppEditor.Update(pa, (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == (string)row[ComponentAndroidAppEditor.ComponentID])));
					// LacksEditorTag picks between inserting and updating the tag, as in the sync
					// path; here the status is the row's stored LocalStatus, unchanged.
					bool isSerious = LacksEditorTag(_Index, row);
					string status = (string)row[ComponentAndroidAppEditor.LocalStatus];
					if (isSerious)
					{
						listCmdTag.Add(BTag.InsertTagCommand((long)row[ComponentAndroidAppEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentAndroidApp, status));
					}
					else
					{
						listCmdTag.Add(BTag.UpdateTagCommand((long)row[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)row[ComponentAndroidAppEditor.EditorTag], status));
					}
				}
				if (listCmd.Count > 0)
				{
					// _SuccessCount grows by the total affected rows that the batch reports.
					int result = Operation.ExecuteNonQuery(_Index, listCmd.ToArray());
					lock (statusLabel)
					{
						_SuccessCount += result;
					}
				}
				if (listCmdTag.Count > 0)
				{
					Operation.ExecuteNonQuery(_Index, listCmdTag.ToArray());
				}
				// Progress grows by the whole batch size, skipped rows included; for 50 ids with
				// 10 already matching, progress still rises by 50.
				if (aProgress != null)
				{
					lock (statusLabel)
					{
						int proc = MyConvert.ToInt(aProgress.Value);
						proc += ids.Count;
						aProgress.SetValue(proc);
					}
				}
			}
		}

		/// <summary>
		/// Matches a LocalStatusModel whose ColumnName equals ValidColumn; both methods run the
		/// same comparison.
		/// </summary>
		private sealed class ValidColumnFilter
		{
			public string ValidColumn;

			internal bool MatchesColumnName(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			internal bool MatchesColumnNameAlt(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}

		/// <summary>
		/// Deletes, rebuilds or simply counts components according to their EditorTag, then removes
		/// their tags.
		/// </summary>
		private sealed class AndroidAppDeleteState
		{
			public Progress aProgress;

			public int _SuccessCount;

			public DBIndex _Index;

			internal void DeleteComponentsAndTags(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command cmd = ComponentAndroidAppEditor.Select(new SqlColumn[2]
				{
					ComponentAndroidAppEditor.ComponentID,
					((ComponentEditorTable)ComponentAndroidAppEditor).EditorTag
				});
				// With null or empty ids no filter is set, so every editor row is read.
				if (ids != null && ids.Count > 0)
				{
					cmd.WhereBuilder = (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == ids.ToArray());
				}
				DataReader data = cmd.ExecuteDataReader(_Index);
				Command cmdSelect = ComponentList.Select(SecondaryColumns.ToArray());
				cmdSelect.LeftJoin(ComponentAndroidApp, new ColumnPair[1]
				{
					new ColumnPair(ComponentList.ComponentId, ComponentAndroidApp.ComponentID)
				});
				List<long> delList = new List<long>();
				List<long> modifyList = new List<long>();
				foreach (DataReaderItem row in data.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					int resultValue = (int)row[ComponentAndroidAppEditor.EditorTag];
					// EditorTag 0 counts as success with no write; 1 queues a delete; any other
					// value queues a rebuild of the component from its app row.
					switch (resultValue)
					{
					case 0:
						Interlocked.Increment(ref _SuccessCount);
						break;
					case 1:
						delList.Add((long)row[ComponentAndroidAppEditor.ComponentID]);
						break;
					default:
						modifyList.Add((long)row[ComponentAndroidAppEditor.ComponentID]);
						break;
					}
				}
				int deleteCount = 0;
				if (delList.Count > 0)
				{
					deleteCount = ComponentQueries.DeleteComponentsByIds(_Index, delList);
					// A delete count of zero or less is logged, but the list removal and the
					// success count still run.
					if (deleteCount <= 0)
					{
						AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184368));
					}
					BComponentList.Delete(_Index, delList);
					_SuccessCount += deleteCount;
				}
				int modifyCount = 0;
				if (modifyList.Count > 0)
				{
					// Rebuild rows come from ComponentList left-joined to ComponentAndroidApp on
					// component ID, reading SecondaryColumns; rows for which
					// BuildComponentUpdateFromApp returns null are dropped.
					cmdSelect.WhereBuilder = (WhereBuilder)(ComponentAndroidApp.ComponentID == modifyList.ToArray());
					DataReader modifyData = cmdSelect.ExecuteDataReader(_Index);
					List<Command> listCmd = new List<Command>();
					foreach (DataReaderItem row2 in modifyData.Read())
					{
						Command cmdUpdateParam = ComponentQueries.BuildComponentUpdateFromApp(row2, (long)row2[ComponentAndroidApp.ComponentID]);
						if (cmdUpdateParam != null)
						{
							listCmd.Add(cmdUpdateParam);
						}
					}
					if (listCmd.Count > 0)
					{
						modifyCount = Operation.ExecuteNonQuery(_Index, listCmd.ToArray());
						_SuccessCount += modifyCount;
					}
					// Runs only when rows were queued for rebuild, and adds the current
					// _SuccessCount, which already holds the tag-0, delete and rebuild counts; 2
					// tag-0 rows, 3 deletes and 4 updates add 9.
					if (aProgress != null)
					{
						lock (sourceLabel)
						{
							int proc = MyConvert.ToInt(aProgress.Value);
							proc += _SuccessCount;
							aProgress.SetValue(proc);
						}
					}
				}
				// Tags for the passed ids are removed after the component changes, whatever each
				// row's outcome.
				BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentAndroidApp, true);
			}
		}
	}
}
