using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The name BOcpc.Edit gives the target-package writes that BOcpc.cs holds: each member hands on to
    /// the BOcpc method that does that write. Written from BOcpc.Edit, its only caller.
    /// </summary>
    internal static class SaveChangeFactory
    {
        /// <summary>The tag row of a package read from the editor table (BOcpc.GetTagPara).</summary>
        public static Parameters GetParameter(DataReaderItem aItem, ETagType aTagType, long aId) => BOcpc.GetTagPara(aItem, aTagType, aId);

        /// <summary>The tag row of a package (BOcpc.GetTagPara).</summary>
        public static Parameter[] GetTag(long aId, ETagType aTagType, string aLocalStatus, long aRepeatStatus) => BOcpc.GetTagPara(aId, aTagType, aLocalStatus, aRepeatStatus);

        /// <summary>Removes locally added packages from the editor table (BOcpc.DeleteByDelete).</summary>
        public static int Tag_Revert(DBIndex aIndex, List<long> aIds) => BOcpc.DeleteByDelete(aIndex, aIds);

        /// <summary>Marks packages deleted in the editor table (BOcpc.DeleteByUpdate).</summary>
        public static int Tag_Updata(DBIndex aIndex, List<long> aIds) => BOcpc.DeleteByUpdate(aIndex, aIds);

        /// <summary>Writes the saved copy of a package back into the editor table (BOcpc.Insert).</summary>
        public static int Revert(DBIndex aIndex, DataReader aSaved, long aId) => BOcpc.Insert(aIndex, aSaved, aId);

        /// <summary>Updates the editor rows that aWhere selects (BOcpc.Update).</summary>
        public static void SaveChange(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters) => BOcpc.Update(aIndex, aWhere, aParameters);

        /// <summary>
        /// Ends a run of writes. Each write above runs its command at once, so nothing is held back
        /// here to write.
        /// </summary>
        public static void SaveChange(DBIndex aIndex)
        {
        }
    }
}
