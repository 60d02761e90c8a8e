namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// What one account download takes (the Baidu editor's download dialogs and report refresh put it in
    /// the progress Tag). Written from its callers: the Sogou editor's DownloadPara with the field lists
    /// of the Baidu download (account/campaign/adgroup/keyword/creative/segment fields, "all" for every
    /// field, null for none) and the recommendation-centre and image switches.
    /// </summary>
    public class DownloadPara
    {
        public int Platform { get; set; }

        public long AccID { get; set; }

        public string AccName { get; set; }

        /// <summary>
        /// Plan ids to download; null means the whole account.
        /// </summary>
        public long[] ItemIds { get; set; }

        public bool DelLocalData { get; set; }

        public bool FilterPlan { get; set; }

        public string[] accountFields { get; set; }

        public string[] campaignFields { get; set; }

        public string[] adgroupFields { get; set; }

        public string[] keywordFields { get; set; }

        public string[] creativeFields { get; set; }

        public string[] segmentFields { get; set; }

        public bool DownRecommendCenter { get; set; }

        public bool DownImage { get; set; }
    }
}
