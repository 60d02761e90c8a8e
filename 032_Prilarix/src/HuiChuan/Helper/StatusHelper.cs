namespace Prilarix.HuiChuan.Helper
{
    /// <summary>
    /// Written from its callers (BSEMSeniorPopularBooth.RowEdits: FindParameterValue, BuildInsertCommands): the two
    /// local-status marker values that a row's status is cleared for. They are the same two entries of the
    /// hidden string table that the sibling families' FindParameterValue/GetParameterValue compare in the same
    /// place and order (125974, 125986); they stay lookups.
    /// </summary>
    public static class StatusHelper
    {
        public static string ADD => StringResources.StringLookup.GetMessage(125974);

        public static string UPDATE_PRICE => StringResources.StringLookup.GetMessage(125986);
    }
}
