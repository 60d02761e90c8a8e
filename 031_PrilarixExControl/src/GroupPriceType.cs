/*
 * Lists four price modes, from NotLimit to ChangePrice, with no logic attached.
 */
namespace Prilarix.ExControl
{
    public enum GroupPriceType
    {
        NotLimit,
        Price,
        Proportion,
        ChangePrice
    }
}
