using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.PasteEdits.cs (out on hidden names): the restore/delete step BSEMIdea.EditWorkers/.ParaWorkers call.
    public partial class BSEMIdea
    {
        /// <summary>
        /// 从已删除恢复
        /// </summary>
        /// <param name="db"></param>
        /// <param name="NeedRestoreIds"></param>
        /// <param name="NeedDeleteIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ApplyRestoreAndDelete(DBIndex db, ref List<long> NeedRestoreIds, ref List<long> NeedDeleteIds)
        {
            // Every delete and restore command runs in one ExecuteNonQuery call, and the method
            // returns that call's affected-row total.
            try
            {
                var cmds = new List<Command>();
                if (NeedDeleteIds.Count > 0)
                {
                    // Discarded ideas lose their editor row, their list row and their SEMIdea tag
                    // together, so no orphaned tag or list entry is left behind.
                    cmds.Add(BSEMIdeaEditor.DeleteCommand(NeedDeleteIds));
                    cmds.Add(BIdeaList.Delete(NeedDeleteIds));
                    cmds.Add(BTag.DeleteTagCommand(NeedDeleteIds, ELocalMateriayType.SEMIdea));
                }
                if (NeedRestoreIds.Count > 0)
                {
                    // Restored ideas are copied back through InsertSelectCommand and then lose
                    // their Delete tag, which leaves them without a pending change.
                    cmds.Add(BSEMIdeaEditor.InsertSelectCommand(NeedRestoreIds.ToArray()));
                    cmds.Add(BTag.DeleteTagCommand(NeedRestoreIds, ELocalMateriayType.SEMIdea));
                }
                var result = Operation.ExecuteNonQuery(db, cmds.ToArray());
                // The lists are passed by ref and cleared here, so the caller's lists are empty
                // afterwards. On an exception they are left as they were.
                NeedRestoreIds.Clear();
                NeedDeleteIds.Clear();
                cmds = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(ApplyRestoreAndDelete)}从已删除恢复", ex);
                return 0;
            }
        }
    }
}
