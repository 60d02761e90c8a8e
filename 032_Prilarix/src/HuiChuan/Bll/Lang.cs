namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Log texts the Bll reads as Lang.&lt;Key&gt; (BSEMHunter.PlanSync's error log). The language resource they came
    /// from is not in the sources; a key gives its own name, as LanguageHelper does for a key with no text.
    /// </summary>
    internal static class Lang
    {
        internal static string Bll_BIdeaList_205 => nameof(Bll_BIdeaList_205);
        internal static string CanNotCopySEMSeniorDAPCIdea => nameof(CanNotCopySEMSeniorDAPCIdea);
        // The LanmeNia BComponentPhone delete batch's log text.
        internal static string Info108368 => nameof(Info108368);
    }
}
