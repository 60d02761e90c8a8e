namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Local validation codes written to a row's RepeatTag. Repeat is the code BGroup.Paste writes at
    /// the same step (a row whose name already exists in its parent).
    /// </summary>
    public enum ELocalValidStatusCode
    {
        /// <summary>BIndustryUrl.Add: the URL already exists in the item's group.</summary>
        Repeat = 901411
    }
}
