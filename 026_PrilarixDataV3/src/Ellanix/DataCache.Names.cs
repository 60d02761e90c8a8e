namespace Prilarix.Data.V3.Ellanix
{
    public partial class DataCache
    {
        /// <summary>The Baidu feed platform (013 GroupControl.DataSource's advanced search): QuaveNor's EPlatform.BaiduFeed.</summary>
        public static int FeedPlatform => (int)QuaveNor.EPlatform.BaiduFeed;
    }
}
