using Prilarix.Data.V3;
using System.Collections.Concurrent;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> What a backup was taken for (029 BPlan.DeleteWord, BackupPlan). </summary>
    public enum EBackupType
    {
        ChangeWord = 0,
    }

    /// <summary>
    /// The backup the word edits keep when "backup" is ticked: the row's id with the name and
    /// local status the edit would give it, the column and the text that replaces it. Kept for the
    /// session; RecallPlanId is the plan a recall was last taken for (029 BCrownCommonKey clears
    /// it after an edit).
    /// </summary>
    public static class BBackup
    {
        public class BackupItem
        {
            public long Id;
            public long IndexId;
            public string Name;
            public string LocalStatus;
            public EBackupType Type;
            public string ColumnName;
            public string ReplaceWord;
        }

        public static readonly ConcurrentQueue<BackupItem> Items = new ConcurrentQueue<BackupItem>();

        public static long RecallPlanId { get; set; }

        public static void Backup(DBIndex aIndex, DataReaderItem aItem, string aName, string aLocalStatus, long aId, EBackupType aType, string aColumnName, string aReplaceWord)
        {
            Items.Enqueue(new BackupItem { Id = aId, IndexId = aIndex?.ID ?? 0, Name = aName, LocalStatus = aLocalStatus, Type = aType, ColumnName = aColumnName, ReplaceWord = aReplaceWord });
        }
    }
}
