// Written for this build: the text form of a money amount that HuichuanConverter.ToAliBids
// (SDKV3/Huichuan) hands to the API, named by its callers and found nowhere else in the tree.
using System.Globalization;

namespace Prilarix.Common
{
    public static class DecimalStringExtensions
    {
        /// <summary>
        /// The amount with at most two decimals and no trailing zeros (12.50 gives "12.5",
        /// 3.0 gives "3"); null stays null.
        /// </summary>
        public static string TrimDecimalString2(this double? value) => value?.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
