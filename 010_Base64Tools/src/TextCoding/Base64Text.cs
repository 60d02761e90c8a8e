/*
 * Converts strings to and from Base64 through their UTF-8 bytes; the static helpers never run the
 * instance constructor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System;
namespace TextCoding
{
    internal class Base64Text
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Encode(string text)
        {
            // Example: "hi" becomes bytes 0x68 0x69, which encode to "aGk=".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Decode(string text)
        {
            // Input that is not valid Base64 throws FormatException before any UTF-8 decoding.
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Base64Text()
        {
            ModuleProtection.ProtectionBootstrap.Initialize();
        }
    }
}
