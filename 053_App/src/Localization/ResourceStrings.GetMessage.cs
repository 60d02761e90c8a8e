/*
 * Each of the 72 parameterless methods returns one text by passing a fixed integer to
 * ResourceKeys.KeyTable.Lookup and then passing that result, together with the resourceCulture
 * value, to Manager.GetString. The methods keep no state of their own: the only things they share
 * are Manager, resourceCulture and KeyTable, which are read on every call. Nothing has to be
 * called first, and the methods do not depend on each other. No two methods pass the same
 * constant, so the constant alone decides which text a method returns. The method names only label
 * those constants.
 */
using System.Runtime.CompilerServices;

namespace Localization {
    internal partial class ResourceStrings {

        /// <summary>
        /// NoInlining stops the JIT from folding this small body into its callers. Each
        /// GetMessageNN call therefore stays a real call with its own stack frame, and the frame
        /// shows up under that method's name in stack traces and profilers. Keep the attribute pair
        /// on every method in this file so that they all behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage01() {
            // The steps run in a fixed order. Lookup runs first with the constant, then
            // resourceCulture is read, and then GetString runs with both. There is no try/catch,
            // so any exception thrown by Lookup or GetString reaches the caller unchanged. The
            // method adds no default text or fallback of its own.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72790), resourceCulture);
        }

        /// <summary>
        /// SpecialName sets the specialname flag in the method's metadata. Compilers and tools read
        /// that flag when they decide how to treat or show the member. It does not change what the
        /// method body computes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage02() {
            // Nothing is cached. Every call repeats both the key lookup and the GetString call, so
            // a change to resourceCulture between two calls is seen by the second call.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62778), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage03() {
            // Callers bind to the method name, while the constant picks the text. Changing only
            // the constant changes what every caller gets, but nothing at the call sites shows it.
            // Renaming a method breaks its callers at compile time and leaves the text unchanged.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72810), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage04() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62796), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage05() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72830), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage06() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62814), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage07() {
            // If two constants are swapped between methods, the code still compiles. Two callers
            // then silently get each other's text, so check any edit to a constant against the
            // string it is meant to fetch.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72850), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage08() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62832), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage09() {
            // The method number does not follow the order of the constants. GetMessage09 passes
            // 62850, GetMessage10 passes 72870 and GetMessage11 passes 62868. Look up each
            // method's own constant rather than working it out from its number or from the methods
            // next to it.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62850), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage10() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72870), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage11() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62868), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage12() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72890), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage13() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62886), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage14() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72910), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage15() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62904), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage16() {
            // The body is the same one-line expression in every method. Only the method name and
            // the integer differ, so a change to how texts are fetched has to be made in all 72
            // methods in the same way.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72930), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage17() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62922), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage18() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72950), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage19() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62940), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage20() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(72970), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage21() {
            // From GetMessage21 to the last method, the constants rise strictly. For example,
            // GetMessage21 passes 62958, GetMessage22 passes 62976 and GetMessage72 passes 64304.
            // That order can help when looking for a constant in this stretch, but the code does
            // not rely on it.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62958), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage22() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62976), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage23() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(62994), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage24() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63012), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage25() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63030), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage26() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63048), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage27() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63066), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage28() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63084), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage29() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63102), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage30() {
            // The methods are static and hold no locals beyond the call chain. Any concurrency
            // concerns therefore come only from Manager, resourceCulture and KeyTable, which every
            // method reads in the same way.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63120), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage31() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63138), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage32() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63156), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage33() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63174), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage34() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63210), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage35() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63608), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage36() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63628), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage37() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63648), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage38() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63668), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage39() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63688), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage40() {
            // When adding a new message, copy a whole method: both attributes, the internal static
            // string signature with no parameters, and the return expression. Give it a constant
            // that no other method in this file uses, so that it does not return the same text as
            // an existing method.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63728), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage41() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63746), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage42() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63764), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage43() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63782), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage44() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63800), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage45() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63818), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage46() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63836), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage47() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63854), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage48() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63872), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage49() {
            // The return type is string and the result is returned as GetString gives it. This
            // method does not trim, format or check that result, so callers that need formatting
            // apply it themselves.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63890), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage50() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63908), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage51() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63926), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage52() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63944), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage53() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63962), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage54() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63980), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage55() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(63998), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage56() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64016), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage57() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64034), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage58() {
            // Methods with no parameters cannot take format arguments. Any text with placeholders
            // is returned with the placeholders still in it, for the caller to fill.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64052), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage59() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64070), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage60() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64088), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage61() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64106), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage62() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64124), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage63() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64142), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage64() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64160), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage65() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64178), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage66() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64196), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage67() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64214), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage68() {
            // The culture used is whatever resourceCulture holds when this line runs. No culture
            // parameter is accepted here, so a caller cannot ask for another culture through this
            // method.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64232), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage69() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64250), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage70() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64268), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage71() {
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64286), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string GetMessage72() {
            // The last method follows the same pattern as the others. Its constant, 64304, is the
            // largest one passed by any method in this file.
            return Manager.GetString(ResourceKeys.KeyTable.Lookup(64304), resourceCulture);
        }
    }
}
