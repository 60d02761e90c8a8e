namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The data-link tracking parameter of the Sogou editor's links (written from BIdeaEditor, its only
    /// caller): the prefix by which an existing tracking parameter is recognised and dropped. The name is
    /// the one the HuiChuan part's DefaultValueConfig.DefaultXLPara uses ("globalid_{0}=1").
    /// </summary>
    public static class SHInfo
    {
        public const string SohuQuery = "globalid_";
    }

    /// <summary>
    /// The tracking query added to a copied idea's links when the account has data link open:
    /// {0} the account id, {1} the platform code BIdeaEditor passes (1 PC link, 2 mobile link).
    /// It starts with <see cref="SHInfo.SohuQuery"/>, so a link that already carries one gets it replaced.
    /// </summary>
    public static class MyDataLinkQuery
    {
        public const string SogouQueryFormat = SHInfo.SohuQuery + "{0}={1}";
    }
}
