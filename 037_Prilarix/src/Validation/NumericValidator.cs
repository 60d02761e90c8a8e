/*
 * Holds a static predicate slot and two checks that a string is made only of numeric characters.
 * AllDigits scans every character with char.IsNumber. IsDigitsStartingWithOne adds a non-empty
 * check and requires the first character to be '1'. The condition slot is only read and written
 * through its accessors, and neither check uses it.
 */
#pragma warning disable IDE0073
#pragma warning disable BC40000, BC50000, BC30002, BC30643, BC30311, BC30179, BC36667, BC50008, BC50010, BC50012, BC50013, BC50011, BC50014, BC50016, BC50017, BC50018, BC50024, BC50023, BC50025, BC50026, BC50027, BC50028, BC50029, BC50030, BC50031, BC50032, BC50033, BC50034, BC50035, BC50036, BC50037, BC50038, BC50039, BC36568, BC50040, BC36603
using System.Windows;
using System.Windows.Controls;

using System.Windows.Threading;
using System;
namespace Validation {
    /// <summary>UI扩展</summary>
    internal class NumericValidator {
        /// <summary>
        /// Static storage is shared by all callers and stays null until SetCondition is called.
        /// </summary>
        private static System.Func<bool> condition;

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
        internal static System.Func<bool> GetCondition() {
            return condition;
        }

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
        internal static void SetCondition(System.Func<bool> value) {
            condition = value;
        }

        /// <summary>是否只有数字</summary>
        /// <param name="text"></param>
        /// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
        internal static bool AllDigits(string text) {
            // An empty string returns true, and null throws on text.Length. Because char.IsNumber
            // accepts any Unicode numeric character, full-width digits also pass.
            for (int i = 0; (i < text.Length); i++) {
                if ((char.IsNumber(text, i) == false)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>验证是否为正确的手机格式</summary>
        /// <param name="text"></param>
        /// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
        internal static bool IsDigitsStartingWithOne(string text) {
            // Null and empty are rejected first, so AllDigits never receives null and text[0]
            // always exists. For example, "138" gives true, "238" gives false and "" gives false.
            // Length is not checked, so "1" passes.
            if ((string.IsNullOrEmpty(text)
                        || ((AllDigits(text) == false)
                            || (text[0] != '1')))) {
                return false;
            }
            return true;
        }
    }
}
