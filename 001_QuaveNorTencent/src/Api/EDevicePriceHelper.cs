/*
 * Maps the five device price band strings onto EDevicePrice and converts the chosen band to its
 * attached string; null or empty input falls back to PRICE_1500_LESS.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EDevicePriceHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EDevicePrice> EDevicePriceDictionary = new()
        {
            { "PRICE_1500_LESS", EDevicePrice.PRICE_1500_LESS },
            { "PRICE_1500_2500", EDevicePrice.PRICE_1500_2500 },
            { "PRICE_2500_3500", EDevicePrice.PRICE_2500_3500 },
            { "PRICE_3500_4500", EDevicePrice.PRICE_3500_4500 },
            { "PRICE_4500_MORE", EDevicePrice.PRICE_4500_MORE }
        };

    public static EDevicePrice GetEnum(string aValue)
    {
        var result = EDevicePrice.PRICE_1500_LESS;
        // A miss such as "PRICE_1500" sets result to default(EDevicePrice), because TryGetValue
        // always assigns its out argument.
        if (!string.IsNullOrEmpty(aValue)) EDevicePriceDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
