// The lookups of the client's screens in the form they call them (ModuleHelper, LogicAccount,
// RetargetingTagData): each hands on to the helper that holds it under a hidden name
// (aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ).
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Common
{
    public static class ModuleHelper
    {
        /// <summary>
        /// The account's creative words as pick-list items (key the word id, tag the bare name).
        /// </summary>
        public static List<KeyValueItem> IdeasType(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.ReadStoredWords(accountId);
    }

    public static class LogicAccount
    {
        /// <summary>
        /// The account's word packages (its creative words) for the title word picker.
        /// </summary>
        public static List<KeyValueItem> GetWordPackage(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.ReadStoredWords(accountId);
    }

    public static class RetargetingTagData
    {
        /// <summary>
        /// The stored names of the account's custom audiences with the given ids.
        /// </summary>
        public static List<string> GetNamesByIds(long accountId, List<long> ids) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.GetCustomAudienceNames(accountId, ids);
    }
}
