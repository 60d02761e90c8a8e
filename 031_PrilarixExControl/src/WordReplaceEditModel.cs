/*
 * Carries the settings for a find-and-replace over a list of SQL columns; by default it matches by
 * config and whole word, makes no backup, and Columns starts empty.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Runtime;

namespace Prilarix.ExControl
{
    public class WordReplaceEditModel
    {
        public string FindString { get; set; }
        public string ReplaceString { get; set; }
        public EWordReplaceOpt ROpt { get; set; } = EWordReplaceOpt.ByConfig_ByWholeWord;
        public bool NeedBackup { get; set; } = false;
        public List<SqlColumn> Columns { get; set; } = new List<SqlColumn>();
        public string Key { get; set; }
    }
}
