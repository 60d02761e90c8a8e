/*
 * Holds one shared boolean callback and checks whether a string is all numeric characters and
 * starts with '1'. The callback is only stored and returned; nothing in this class calls it.
 */
namespace App.Conditions
{
    internal class ConditionHelper
    {
        /// <summary>
        /// Starts as null, so GetCondition returns null until SetCondition has been called.
        /// </summary>
        private static System.Func<bool> condition;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Func<bool> GetCondition()
        {
            return condition;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCondition(System.Func<bool> value)
        {
            condition = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAllDigits(string text)
        {
            // An empty string never enters the loop and counts as all digits. char.IsNumber also
            // accepts Unicode numeric characters other than 0-9.
            for (int i = 0; i < text.Length; i++) {
                if (!char.IsNumber(text, i)) {
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNumericStartingWithOne(string text)
        {
            // The null or empty check comes first, so IsAllDigits never gets null. "123" gives
            // true, "0123" gives false, and "1a" gives false.
            return !string.IsNullOrEmpty(text) && (ConditionHelper.IsAllDigits(text)) && text[0] == '1';
        }
    }
}
