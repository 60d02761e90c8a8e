/*
 * Builds two TokenCipher instances once, when the class is first used, and hands them out through
 * getters. HashText and HashFragment hash a string with the second instance. Because Normalize and
 * Reverse hash only the text they are given, the salt and key of that instance do not affect those
 * hashes.
 */
using StringLookup;

namespace App.Registry
{
    internal class CodecRegistry
    {
        private static TextTransforms.ITextTransform primary;
        private static TextTransforms.ITextTransform secondary;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TextTransforms.ITextTransform GetPrimary()
        {
            return primary;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TextTransforms.ITextTransform GetSecondary()
        {
            return secondary;
        }

        /// <summary>
        /// Returns the MD5 hash of the text as lowercase hex, with every occurrence of a looked-up
        /// string removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string HashText(string text)
        {
            return GetSecondary().Normalize(text);
        }

        /// <summary>
        /// Hashes only 8 of the 16 MD5 bytes, starting at byte 4. Null or empty text gives an empty
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string HashFragment(string text)
        {
            return GetSecondary().Reverse(text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CodecRegistry()
        {
            // The primary instance uses separate salt and key strings, a 6-character random prefix
            // and no random padding around the encrypted body.
            primary = new App.Tokens.TokenCipher(StringLookup.StringTable.Get(9106), StringLookup.StringTable.Get(9126), 6, 0, 0);
            // The secondary instance uses one looked-up string as both salt and key, a 6-character
            // prefix and 5 padding entries on each side.
            secondary = new App.Tokens.TokenCipher(StringLookup.StringTable.Get(9146), StringLookup.StringTable.Get(9146), 6, 5, 5);
        }
    }
}
