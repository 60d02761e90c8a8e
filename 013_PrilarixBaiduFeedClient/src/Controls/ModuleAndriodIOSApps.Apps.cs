namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleAndriodIOSApps
    {
        /// <summary> ModuleCopyPlan's form of LoadApps: the account's registered apps. </summary>
        internal void SetAndroidIosApps(long accountId) => LoadApps(accountId);
        /// <summary> ModuleNewCopy's form of it. </summary>
        internal void Initialize(long accountId) => LoadApps(accountId);
        /// <summary> BatchAddPublishItem's form of it. </summary>
        internal void SetAccid(long accountId) => LoadApps(accountId);
    }
}
