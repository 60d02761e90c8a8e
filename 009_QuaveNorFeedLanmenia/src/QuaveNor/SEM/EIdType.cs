namespace QuaveNor.SEM
{
    /// <summary>
    /// The scope of the ids a search-ad (SEM) list query carries (QuaveNor.SEM.Model's PlanList,
    /// IdeaList, KeywordList; the Baidu SEM client's DPA queries). Written from its callers, with the
    /// members they name; the code shows no values, so they are numbered in this order from 0.
    /// </summary>
    public enum EIdType
    {
        account,
        idea,
        keyword,
        accountDPA,
        adgroupIdDPA,
        // Read by 058 Idea.cs; numbered after the last member.
        campaign
    }
}
