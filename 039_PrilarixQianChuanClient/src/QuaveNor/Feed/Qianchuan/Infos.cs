// QianChuan SDK answers and list requests of Account, Plan, Group, Idea and Keywords (QuaveNor.Feed.Qianchuan),
// which no part holds: written from the client's callers, with only the members they use.
using System.Collections.Generic;

namespace QuaveNor.Feed.Qianchuan
{
    public class AccountInfo
    {
        public long? AccountId { get; set; }
        public string AccountName { get; set; }
        public string Company { get; set; }
    }

    /// <summary>
    /// One failed object of an edit call.
    /// </summary>
    public class EditError
    {
        public long? ObjectId { get; set; }
        public int? ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class PlanInfo
    {
        public long? AccountId { get; set; }
        public long? PlanId { get; set; }
        public string PlanName { get; set; }
        public EMarketingScene? MarketingScene { get; set; }
        public List<EditError> ErrorList { get; set; }
    }

    public class GroupInfo
    {
        public long? AccountId { get; set; }
        public long? GroupId { get; set; }
        public string GroupName { get; set; }
    }

    public class IdeaInfo
    {
        public long? AccountId { get; set; }
        public long? PlanId { get; set; }
        public long? IdeaId { get; set; }
    }

    /// <summary>
    /// Answer of the creative status call: the creatives it changed.
    /// </summary>
    public class IdeaStatusInfo
    {
        public long[] IdeaIds { get; set; }
    }

    public class KeywordInfo
    {
        public string Keyword { get; set; }
        public int? Degree { get; set; }
        public int? SearchSum { get; set; }
    }

    /// <summary>
    /// One group of Group.SimpleList (the platform's field names).
    /// </summary>
    public class GroupSimpleInfo
    {
        public long groupId { get; set; }
        public string groupName { get; set; }
        public bool? pause { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Request of Idea.List.
    /// </summary>
    public class IdeaList
    {
        public long[] PlanIds { get; set; }
        public long? IdeaId { get; set; }
    }

    /// <summary>
    /// Request of Group.List and Group.SimpleList.
    /// </summary>
    public class GroupList
    {
        public long[] Ids { get; set; }
    }

    /// <summary>
    /// Request of Keywords.List (suggestions for a word, work or product) and Keywords.KeywordList
    /// (a plan's keywords).
    /// </summary>
    public class KeywordList
    {
        public string Keyword { get; set; }
        public long? AwemeId { get; set; }
        public long? ProductId { get; set; }
        public long? PlanId { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; }
    }

    public class PlanBudgetEdit
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public double Budget { get; set; }
    }
}
