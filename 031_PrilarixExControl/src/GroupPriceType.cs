namespace Prilarix.ExControl
{
    /// <summary>
    /// Kinds of price limit that can be applied to a group.
    /// </summary>
    public enum GroupPriceType
    {
        NotLimit,
        Price,
        Proportion,
        ChangePrice,
        // PER, TDCPM, TCPA, Custom (033 UpdateBid): the HuiChuan bid kinds its check names, after the last value.
        PER,
        TDCPM,
        TCPA,
        Custom
    }
}
