/*
 * Removes hot-guide components for the given ids by reading each component's editor tag and
 * choosing an action. Rows tagged Default are only counted as done. Rows tagged Add have their
 * editor rows and component-list entries deleted. Every other tag gets a copy-update command built
 * from its joined component and hot-guide row. Counts from these steps build up in _SuccessCount,
 * which is added to the shared progress value, and the tags for the ids are deleted last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Diagnostics;
using HotGuideData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentHotGuide
    {
        private sealed partial class HotGuideSyncWorker
        {
            /// <summary>
            /// Optional; when null, cancellation checks and progress reporting are skipped.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Running total of handled rows; Default-tagged rows raise it without any database
            /// change.
            /// </summary>
            public int _SuccessCount;
            internal void RemoveGuides(List<long> ids)
            {
                // Cancellation is checked before any query and again for each row; returning early
                // also skips the tag deletion at the end.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                //delete editor delete status actions.
                var _DataReaderSelectCommand =
                    ComponentHotGuideEditor.Select(ComponentHotGuideEditor.ComponentID, ComponentHotGuideEditor.EditorTag);

                // With null or empty ids no filter is set, so the editor rows of every component
                // are read.
                if (ids != null && ids.Count > 0)
                {
                    _DataReaderSelectCommand.WhereBuilder = ComponentHotGuideEditor.ComponentID == ids.ToArray();
                }

                var _DataReader = _DataReaderSelectCommand.ExecuteDataReader(_Index);

                // Built before the loop, but its filter is only set once the ids that need a copy
                // update are known.
                var _ComponentSelectCommand = ComponentList.Select(ReportColumns.ToArray());
                _ComponentSelectCommand.LeftJoin(ComponentHotGuide,
                    new ColumnPair(ComponentList.ComponentId, ComponentHotGuide.ComponentID));

                var _EditDeletes = new List<long>();
                var _DeletesComponentId = new List<long>();

                foreach (var _DataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Default-tagged rows need no change and count as successes straight away.
                    if ((int)_DataReaderItem[ComponentHotGuideEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Default)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }

                    if ((int)_DataReaderItem[ComponentHotGuideEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Add)
                    {
                        _EditDeletes.Add((long)_DataReaderItem[ComponentHotGuideEditor.ComponentID]);
                        continue;
                    }

                    _DeletesComponentId.Add((long)_DataReaderItem[ComponentHotGuideEditor.ComponentID]);
                }

                //执行编辑后部分行删除.
                int _N = 0;

                if (_EditDeletes.Count > 0)
                {
                    _N = HotGuideQueries.DeleteEditorRows(_Index, _EditDeletes);
                    // Zero deleted rows is only logged; the component-list delete still runs and a
                    // count of zero is added.
                    if (_N <= 0)
                    {
                        AppLogger.Logger.Error(Bll.Constant.AndroidLanguage.Instance.LNoDataSynchronize);
                    }

                    BComponentList.Delete(_Index, _EditDeletes);
                    _SuccessCount += _N;
                }

                _N = 0;

                if (_DeletesComponentId.Count > 0)
                {
                    _ComponentSelectCommand.WhereBuilder =
                        ComponentHotGuide.ComponentID == _DeletesComponentId.ToArray();
                    var _DataReader2 = _ComponentSelectCommand.ExecuteDataReader(_Index);

                    var _Commands = new List<Command>();
                    foreach (var _DataReaderItem in _DataReader2.Read())
                    {
                        // Rows for which no command comes back are left out.
                        var _Command = HotGuideQueries.CreateCopyUpdate(_DataReaderItem,
                            (long)_DataReaderItem[ComponentHotGuide.ComponentID]);

                        if (_Command != null)
                        {
                            _Commands.Add(_Command);
                        }
                    }

                    if (_Commands.Count > 0)
                    {
                        // All updates run in one call, and the count it returns is added to the
                        // total.
                        _N = Operation.ExecuteNonQuery(_Index, _Commands.ToArray());
                        _SuccessCount += _N;
                    }

                    if (aProgress != null)
                    {
                        // The read-add-write on the shared progress value runs under a lock so
                        // concurrent callers do not overwrite each other, and it only happens when
                        // this branch runs. For example, a value of 10 with _SuccessCount at 3
                        // becomes 13.
                        lock (ColumnNameKeyA)
                        {
                            var _Result = aProgress.Value.ToInt(0);
                            _Result += _SuccessCount;

                            aProgress.SetValue(_Result);
                        }
                    }
                }

                // Runs after both delete paths and passes the ids as given, even when they are
                // null or empty.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentHotGuide, true);
            }
        }
    }
}
