namespace QuaveNor.Velsalix.Api
{
    /// <summary>
    /// The ad group and task routes that AdgroupService and BulkJobService post to. The code names
    /// only the constants; each route is the object and the name of the service method that posts
    /// to it, in the form of the routes written out beside them ("account/getAccountInfo",
    /// "task/v1/getTaskState").
    /// </summary>
    internal static class Constants
    {
        internal const string API_ADGROUP_ADD_ADGROUP = "adgroup/addAdgroup";
        internal const string API_ADGROUP_update = "adgroup/updateAdgroup";
        internal const string API_ADGROUP_delete = "adgroup/deleteAdgroup";
        internal const string API_ADGROUP_Ids = "adgroup/getAllAdgroupId";
        internal const string API_ADGROUP_ADGROUPIDSBYCAMPAIGNIDS = "adgroup/getAdgroupIdByCampaignId";
        internal const string API_ADGROUP_ADGROUPBYCAMPAIGNIDS = "adgroup/getAdgroupByCampaignId";
        internal const string API_ADGROUP_ADGROUPBYADGROUPIDS = "adgroup/getAdgroupByAdgroupId";
        internal const string API_ADGROUP_SUGSBYADGROUPLIST = "adgroup/getSugRatioByAdgroupId";
        internal const string API_TASK_GETALLOBJECTS = "task/v1/getAllObjects";
    }

    /// <summary>
    /// The keyword routes that KeywordService posts to, made the same way as Constants.
    /// </summary>
    internal static class apiMethod
    {
        internal static class KEY_WORD
        {
            internal const string get_keyword_id_by_adgroup_id = "keyword/getKeywordIdByAdgroupId";
            internal const string get_keyword_by_adgroup_id = "keyword/getKeywordByAdgroupId";
            internal const string get_keyword = "keyword/getKeywordByKeywordId";
            internal const string add_keyword = "keyword/addKeyword";
            internal const string update_keyword = "keyword/updateKeyword";
            internal const string delete_keyword = "keyword/deleteKeyword";
            internal const string active_keyword = "keyword/activateKeyword";
            internal const string getStatus = "keyword/getKeywordStatus";
            internal const string getQuality10 = "keyword/getKeyword10Quality";
        }
    }
}
