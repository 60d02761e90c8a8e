namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// The separator SEMSeniorPopularBoothItem puts between the account id and the creative id of its
    /// row key (no part holds it).
    /// </summary>
    internal static class DBIndexUtility
    {
        // No value is shown in the code: "|", as the sibling rows join their keys (SEMSeniorWindowItem.GetKey) (a choice).
        internal const string CONS_TAG = "|";
    }
}
