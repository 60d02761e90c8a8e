// The readers 065 ProceduralIdeaEditControl asks BIdea for, which no part holds: the account's creative
// words as its word-package list (the stored-word reader qR13RY7To7It9cT0iQ.ReadStoredWords, as 065
// WordHelper), and the stored industry of a level under the name it calls (GetThirdIndustry's).
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.TouTiao.Bll
{
    public partial class BIdea
    {
        public static List<KeyValueItem> GetDictList(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.ReadStoredWords(accountId);

        public static List<KeyValueUnionItem> GetThirdIndustryList(long accountId, long? industryId, int level) => GetThirdIndustry(accountId, industryId, level);
    }
}
