/*
 * Syncs component service-booking rows by sorting each component's editor tag into one of three
 * outcomes. Rows tagged None only count as successes. Rows tagged EditByLocal are deleted by
 * component id from the booking data and the component list. Any other tag leads to a joined
 * detail read, and update commands built from those rows run as one batch. Results add to the
 * success count and, under a lock, to the progress value, and the tags for the given ids are
 * deleted last. Cancellation returns early, which skips that final tag deletion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;
using ComponentBookingOps;
using Diagnostics;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using EditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentServiceBooking
    {
        private sealed partial class BookingSyncWorker
        {
            /// <summary>
            /// May be null, in which case cancellation checks and progress updates are skipped.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public Prilarix.Data.V3.DBIndex _Index;
            public int _SuccessCount;
            internal void SyncComponentBookings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var aCommand = ComponentServiceBookingEditor.Select(new SqlColumn[]
                {
                    ComponentServiceBookingEditor.ComponentID,
                    ComponentServiceBookingEditor.EditorTag
                });
                // With null or empty ids no filter is set, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    aCommand.WhereBuilder = (ComponentServiceBookingEditor.ComponentID == ids.ToArray());
                }

                var aReader = aCommand.ExecuteDataReader(_Index);

                // Left-joins the component list to bookings on component id; it gets a filter and
                // runs only when the delete list is non-empty.
                var aDeleteCommand = ComponentList.Select(detailColumns.ToArray());
                aDeleteCommand.LeftJoin(ComponentServiceBooking, new ColumnPair(ComponentList.ComponentId, ComponentServiceBooking.ComponentID));

                List<long> aMarkList = new List<long>();
                List<long> aDeleteList = new List<long>();

                foreach (var item in aReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A tag of None is counted, EditByLocal is queued for deletion, and any other
                    // value is queued for update.
                    if ((int)item[ComponentServiceBookingEditor.EditorTag] == (int)EditorTag.None)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else if ((int)item[ComponentServiceBookingEditor.EditorTag] ==
                             (int)EditorTag.EditByLocal)
                    {
                        aMarkList.Add((long)item[ComponentServiceBookingEditor.ComponentID]);
                    }
                    else
                    {
                        aDeleteList.Add((long)item[ComponentServiceBookingEditor.ComponentID]);
                    }
                }
                int aDeleteFlag = 0;
                if (aMarkList.Count > 0)
                {
                    // The result counts as affected rows; zero or less is logged, and the value is
                    // still added to the success count.
                    aDeleteFlag = BookingCommands.DeleteByComponentIds(_Index, aMarkList);
                    if (aDeleteFlag <= 0)
                    {
                        AppLogger.Logger.Error("Delete:mark write failed");
                    }

                    //以防万一把自己删干净了
                    BComponentList.Delete(_Index, aMarkList);
                    _SuccessCount += aDeleteFlag;
                }

                int aAllFlag = 0;
                if (aDeleteList.Count > 0)
                {
                    aDeleteCommand.WhereBuilder = (ComponentServiceBooking.ComponentID == aDeleteList.ToArray());
                    var aDataReader = aDeleteCommand.ExecuteDataReader(_Index);
                    var aCommands = new List<Command>();
                    foreach (var item in aDataReader.Read())
                    {
                        // Null results are skipped, so a detail row that yields no command adds
                        // nothing to the batch.
                        var aUpdateCommand = BookingCommands.BuildUpdateCommand(item, (long)item[ComponentServiceBooking.ComponentID]);
                        if (aUpdateCommand != null)
                        {
                            aCommands.Add(aUpdateCommand);
                        }
                    }

                    if (aCommands.Count > 0)
                    {
                        aAllFlag = Operation.ExecuteNonQuery(_Index, aCommands.ToArray());
                        _SuccessCount += aAllFlag;
                    }
                    if (aProgress != null)
                    lock (copyLockKey)
                    {
                        // Reads the current progress as an int with 0 as the fallback, adds the
                        // success count and writes it back, holding copyLockKey for the whole
                        // read-modify-write.
                        var aTemp = MyConvert.ToInt(aProgress.Value, 0);
                        aTemp += _SuccessCount;
                        aProgress.SetValue(aTemp);
                    }
                }

                // Uses the original ids, which may be null or empty, not the sorted lists.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentServiceBooking, true);
            }
        }
    }
}
