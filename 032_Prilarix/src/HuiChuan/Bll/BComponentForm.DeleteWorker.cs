/*
 * Deletes component form editor rows for a set of ids by sorting each row on its EditorTag. Rows
 * tagged 0 only count as successes. Rows tagged 1 are removed from ComponentFormEditor and
 * ComponentList. Every other row is restored from its ComponentForm row through
 * CreateComponentUpdate. _SuccessCount gathers these results, and tags for the ids are deleted
 * last unless aProgress is cancelled first.
 */
using ComponentFormData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
  using HuiChuan = Prilarix.Data.V3.HuiChuan;
  using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

  public partial class BComponentForm
  {
    private sealed partial class ComponentFormDeleteJob
    {
        public Prilarix.Common.Progress aProgress;
        public Prilarix.Data.V3.DBIndex _Index;
        public int _SuccessCount;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void DeleteByIds(List<long> ids)
      {
        if (aProgress != null && aProgress.IsCancel)
          return;
        Command command = HuiChuan.ComponentFormEditor.Select(HuiChuan.ComponentFormEditor.ComponentID, HuiChuan.ComponentFormEditor.EditorTag);
        // A null or empty ids list sets no filter, so every editor row is read, while
        // BTag.DeleteTag still receives the original ids.
        if (ids != null && ids.Count > 0)
          command.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentID == ids.ToArray();
        DataReader dataReader = command.ExecuteDataReader(_Index);
        Command formCommand = HuiChuan.ComponentList.Select(BComponentForm.pasteColumns.ToArray());
        formCommand.LeftJoin(HuiChuan.ComponentForm, new[]
        {
          new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentForm.ComponentID)
        });
        List<long> addedIds = new List<long>();
        List<long> editedIds = new List<long>();
        foreach (DataReaderItem dataReaderItem in dataReader.Read())
        {
          // A cancel here returns before any delete, update or tag removal runs.
          if (aProgress != null && aProgress.IsCancel)
            return;
          // Any tag other than 0 and 1, including the 3 set by MarkForDeletion, goes to editedIds.
          if ((int) dataReaderItem[HuiChuan.ComponentFormEditor.EditorTag] == 0)
            Interlocked.Increment(ref _SuccessCount);
          else if ((int) dataReaderItem[HuiChuan.ComponentFormEditor.EditorTag] == 1)
            addedIds.Add((long) dataReaderItem[HuiChuan.ComponentFormEditor.ComponentID]);
          else
            editedIds.Add((long) dataReaderItem[HuiChuan.ComponentFormEditor.ComponentID]);
        }
        int deletedCount = 0;
        if (addedIds.Count > 0)
        {
          deletedCount = ComponentFormQueries.DeleteComponents(_Index, addedIds);
          if (deletedCount <= 0)
            global::Diagnostics.AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(184368));
          // ComponentList rows are deleted even when the editor delete reported no rows.
          BComponentList.Delete(_Index, addedIds);
          _SuccessCount += deletedCount;
        }
        int restoredCount = 0;
        if (editedIds.Count > 0)
        {
          // The filter is on ComponentForm.ComponentID, so only ids that have a ComponentForm row
          // produce a restore command.
          formCommand.WhereBuilder = HuiChuan.ComponentForm.ComponentID == editedIds.ToArray();
          DataReader formReader = formCommand.ExecuteDataReader(_Index);
          List<Command> commandList = new List<Command>();
          foreach (DataReaderItem formItem in formReader.Read())
          {
            Command updateCommand = ComponentFormQueries.CreateComponentUpdate(formItem, (long) formItem[HuiChuan.ComponentForm.ComponentID]);
            if (updateCommand != null)
              commandList.Add(updateCommand);
          }
          if (commandList.Count > 0)
          {
            restoredCount = Operation.ExecuteNonQuery(_Index, commandList.ToArray());
            _SuccessCount += restoredCount;
          }
          if (aProgress != null)
          {
            // Progress gets the whole _SuccessCount, including tag-0 rows and deleted rows, and
            // only when editedIds is non-empty. The lock serialises this read, add and write with
            // other code that locks pasteTargetTag.
            lock (BComponentForm.pasteTargetTag)
            {
              int progressValue = MyConvert.ToInt(aProgress.Value, 0);
              progressValue += _SuccessCount;
              aProgress.SetValue(progressValue);
            }
          }
        }
        BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentForm, true, null);
      }
    }
  }
}
