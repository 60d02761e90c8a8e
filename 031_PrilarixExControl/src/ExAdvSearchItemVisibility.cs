namespace Prilarix.ExControl
{
    /// <summary>
    /// The button states that ExAdvSearchTemplate passes to ExAdvSearchItem.SetButtonVisibility,
    /// written from them: the numbers are the ones that method reads (0 hides both buttons, 1 shows
    /// both, 3 shows only add).
    /// </summary>
    internal static class ExAdvSearchItemVisibility
    {
        internal const int Delete_Hide_Add_Hide = 0;
        internal const int Delete_Visible_Add_Visible = 1;
        internal const int Delete_Hide_Add_Visible = 3;
    }

    /// <summary>
    /// Search kinds whose display text ExAdvSearchItem keeps out of the column list, written from
    /// that caller; the code shows no values or texts, so they are numbered in order.
    /// </summary>
    internal enum AdvSearchType
    {
        Group,
        Included
    }
}
