namespace QuaveNor.SEM
{
    /// <summary>
    /// How a keyword is priced, stored as a short in KeywordEditor.PriceType (written from its
    /// callers). Every caller sets one of two states: no price of its own (empty text or 0, the
    /// group's bid is used) or a price of its own. Each platform's import helper and the editor
    /// name the two states in their own words; those names stand for the same two values.
    /// </summary>
    public enum EPriceType : short
    {
        /// <summary>
        /// No price of the keyword's own: the price is 0 and the group's bid is used.
        /// </summary>
        Default = 0,
        /// <summary>
        /// The keyword has its own price.
        /// </summary>
        Custom = 1,

        Uniform = Default,
        Handle = Default,
        Increase = Default,
        adgroup = Default,
        Dynamic = Default,
        Auto = Default,
        Manual = Default,

        Price = Custom,
        FixedPrice = Custom,
        keyword = Custom,
        Lock = Custom,
        Intelligent = Custom,
    }
}
