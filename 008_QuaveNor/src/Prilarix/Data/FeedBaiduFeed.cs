namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The Baidu feed database: <see cref="V3.BaiduFeed"/>. </summary>
    public class FeedBaiduFeed : V3.BaiduFeed
    {
        /// <summary> The account's index (the platform is the database's own). </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId) => GetDBIndex(userId, groupId, accId);

    }
}
