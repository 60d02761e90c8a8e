namespace Prilarix.HuiChuan.BatchWork
{
    /// <summary>
    /// The level of BatchWorkManager's account / app name / channel cache at which a lookup missed,
    /// and so where AndroidJsonMake stores the row it reads: a new account entry, a new app name
    /// under a cached account, or a new channel under a cached app name.
    /// </summary>
    public enum CacheLevel
    {
        ID,
        Name,
        Channel
    }
}
