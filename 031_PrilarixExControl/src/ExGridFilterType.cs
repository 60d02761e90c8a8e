/*
 * Lists six filter kinds, from None to Text, with no behavior attached.
 */
namespace Prilarix.ExControl
{
    using System;

    public enum ExGridFilterType
    {
        None,
        Digit,
        DigitPercent,
        Enum,
        EnumString,
        Text
    }
}
