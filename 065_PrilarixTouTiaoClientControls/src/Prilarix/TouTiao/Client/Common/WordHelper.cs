using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Common
{
    /// <summary>
    /// The form 065 ModuleIdeaContent calls for an account's creative words (key: word id, tag: its
    /// name): hands on to the stored-word reader qR13RY7To7It9cT0iQ.ReadStoredWords.
    /// </summary>
    public static class WordHelper
    {
        public static List<KeyValueItem> GetCreativeWords(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.ReadStoredWords(accountId);
    }
}
