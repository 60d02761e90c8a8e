namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The screen texts 013 PlanModel shows (UILanguage.X): hidden strings, so each answers "#" and
    /// its name; nothing is decoded.
    /// </summary>
    internal static partial class UILanguage
    {
        internal static string PlanModel_SetColumns_FailedtoSetTheSchema => "#" + nameof(PlanModel_SetColumns_FailedtoSetTheSchema);
        internal static string Unlimited => "#" + nameof(Unlimited);
        internal static string Amountsperhourareaveraged => "#" + nameof(Amountsperhourareaveraged);
        internal static string SmartControlRate => "#" + nameof(SmartControlRate);
    }
}
