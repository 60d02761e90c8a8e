using Prilarix.Data.V3;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Holds one settings object per edit kind plus the kind itself. Every member is a plain
    /// auto-property with no checks, so unset references stay null.
    /// </summary>
    public class WordEditModel
    {
        public WordCommonEditModel  WordCommonEditModel
        {
            get;
            set;
        }

        public WordDeleteEditModel WordDeleteEditModel
        {
            get;set;
        }

        public WordInsertEditModel WordInsertEditModel
        {
            get;set;
        }

        public WordReplaceEditModel WordReplaceEditModel
        {
            get;set;
        }

        public EWordEditType EWordEditType
        {
            get;set;
        }

        public bool IsSkipNull
        {
            get;set;
        }
    }

    public class WordCommonEditModel
    {
        /// <summary> 1: rows whose status has its low bit set are left out of the edit (029 BGroup.WordEdit). </summary>
        public int Status { get; set; }

        /// <summary> The column the edit is for (027 BPlan's word edits): the first of Columns that is a table column. </summary>
        public Column Column => Columns?.Select(c => c.Column).FirstOrDefault(c => !(c is null));

        public string CommonString
        {
            get;set;
        }

        /// <summary> 029 BCrownList's common word edit passes it to the row update; nothing sets it (false). </summary>
        public bool IsSync { get; set; }

        public bool NeedBackup
        {
            get;set;
        }

        public bool IsSkipNull
        {
            get; set;
        }

        public List<SqlColumn> Columns
        {
            get;set;
        }

        public string Key
        {
            get;set;
        }
    }

    public class WordReplaceSeniorModel
    {
        public List<SqlColumn> Columns
        {
            get; set;
        }

        public EWordReplaceOpt ROpt
        {
            get;set;
        }

        /// <summary>
        /// ConcurrentDictionary lets several threads add or read entries without outside locking.
        /// </summary>
        public ConcurrentDictionary<string,string> Dic
        {
            get;set;
        }

        /// <summary>
        /// The text after every find/replace pair of Dic is applied in turn, as
        /// WordEditHelper.BatchWordReplace applies them; the text itself when nothing matched
        /// (032 BGroup.SeniorReplaceName renames groups so).
        /// </summary>
        public string GetNewName(string aOldName)
        {
            var result = Controls.ExWordEdit.WordEditHelper.BatchWordReplace(aOldName, this);
            return result != null && result.Result ? result.NewValue : aOldName;
        }

        /// <summary>
        /// 032 BGroup.SeniorReplaceName names a copied group's list row by Configure.SheelCode. No
        /// screen sets it, so it starts empty (SheelCode null).
        /// </summary>
        public WordReplaceConfigure Configure { get; set; } = new WordReplaceConfigure();

        /// <summary>
        /// 032 BKeyword.Queries SeniorReplaceName writes these to each untagged keyword it selects. No
        /// screen sets it, so it starts null.
        /// </summary>
        public Parameters Parameters { get; set; }
    }

    /// <summary>
    /// The senior replace's settings that 032 BGroup.SeniorReplaceName reads (SheelCode only).
    /// </summary>
    public class WordReplaceConfigure
    {
        public string SheelCode
        {
            get;set;
        }
    }

    public class WordReplaceEditModel
    {
        /// <summary> 1: rows whose status has its low bit set are left out of the edit (029 BGroup.WordEdit). </summary>
        public int Status { get; set; }

        /// <summary> The column the edit is for (027 BPlan's word edits): the first of Columns that is a table column. </summary>
        public Column Column => Columns?.Select(c => c.Column).FirstOrDefault(c => !(c is null));

        public string FindString
        {
            get;set;
        }

        public string ReplaceString
        {
            get;set;
        }

        /// <summary>
        /// ModuleWordReplace sets this, and Both means case-sensitive and whole-word matching were
        /// both ticked.
        /// </summary>
        public EWordReplaceOpt ROpt
        {
            get;set;
        }

        public List<SqlColumn> Columns
        {
            get;set;
        }

        public bool NeedBackup
        {
            get;set;
        }

        public string Key
        {
            // Key is the selected range item's key, paired with Columns taken from the same item.
            get;set;
        }
    }

    public class WordDeleteEditModel
    {
        /// <summary> 1: rows whose status has its low bit set are left out of the edit (029 BGroup.WordEdit). </summary>
        public int Status { get; set; }

        /// <summary> The column the edit is for (027 BPlan's word edits): the first of Columns that is a table column. </summary>
        public Column Column => Columns?.Select(c => c.Column).FirstOrDefault(c => !(c is null));

        /// <summary>
        /// The text the deleted content is replaced by, kept with a backup (029 BPlan.DeleteWord):
        /// the delete clears the column, so it is empty.
        /// </summary>
        public string ReplaceWord { get; set; } = "";

        /// <summary> The name of the column the delete clears (029 BPlan.DeleteWord's backup). </summary>
        public string GetDCName() => Column?.Name;

        /// <summary>
        /// As 029 BGroup's delete row: a row whose text is already empty is unchanged; otherwise
        /// the column is cleared in aPars.
        /// </summary>
        public bool IsChange(string aText, DataReaderItem aItem, ParameterArray aPars)
        {
            if (string.IsNullOrEmpty(aText) || Column is null) return false;
            aPars.Add(Column, ReplaceWord);
            return true;
        }

        /// <summary> The text after the delete: ReplaceWord once aPars clears the column, else the text itself. </summary>
        public string GetChangeString(string aText, ParameterArray aPars)
        {
            return aPars.Any(p => p.Name == Column?.Name) ? ReplaceWord : aText;
        }

        public bool NeedBackup
        {
            get;set;
        }

        public List<SqlColumn> Columns
        {
            get;set;
        }
        public string Key
        {
            get;set;
        }
    }

    public class WordInsertEditModel
    {
        /// <summary> 1: rows whose status has its low bit set are left out of the edit (029 BGroup.WordEdit). </summary>
        public int Status { get; set; }

        /// <summary> The column the edit is for (027 BPlan's word edits): the first of Columns that is a table column. </summary>
        public Column Column => Columns?.Select(c => c.Column).FirstOrDefault(c => !(c is null));

        /// <summary> Whether the text takes the word's place (set by the caller; false inserts by Position). </summary>
        public bool IsReplace { get; set; }

        /// <summary> Where the text goes, as Post says: Start in front, End at the end, Both at each end. </summary>
        public EInsertPosition Position => Post == EWordInsertPost.Start ? EInsertPosition.Front : Post == EWordInsertPost.End ? EInsertPosition.End : EInsertPosition.Both;

        public string InsertString
        {
            get;set;
        }

        public EWordInsertPost Post
        {
            get;set;
        }

        // 027 BKeyword.WordEdit passes the insert position to WordEditHelper.WordEditInsert under this name: Post.
        public EWordInsertPost InsertRegex => Post;
        // 027 BGroup.WordContent's change record names the inserted text so: InsertString.
        public string InsertContent => InsertString;

        public bool NeedBackup
        {
            get;set;
        }

        /// <summary>
        /// This is false whenever the skip-null box was unchecked, including when the panel hides
        /// it.
        /// </summary>
        public bool IsSkipNull
        {
            get;set;
        }

        public List<SqlColumn> Columns
        {
            get; set;
        }
        public string Key
        {
            get;set;
        }
    }
}
