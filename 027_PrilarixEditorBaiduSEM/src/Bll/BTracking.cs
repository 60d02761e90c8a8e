namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The page names the screens' click tracking (TrackingManager.ClickAsync's data) carries,
    /// which no file held: written from IdeaControl, its only caller.
    /// </summary>
    public static class BTracking
    {
        // value chosen: the creative screen's own title (its class summary), as the other screens pass theirs ("URL管理")
        public const string PageManageIdea = "创意管理";
    }
}
