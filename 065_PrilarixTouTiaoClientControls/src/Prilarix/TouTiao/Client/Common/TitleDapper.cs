// Written from its caller (Target/Control/Custom/IdeaTitle.SetAccount): the account's saved title
// words, read as the creative words the hidden helper reads (key the word id, tag the bare name).
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.TouTiao.Helper
{
    public static class TitleDapper
    {
        public static List<KeyValueItem> GetDbTitleIdeaTitles(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.ReadStoredWords(accountId);
    }
}
