/*
 * Provides 72 parameterless accessors on the partial LocalizedStrings class, each returning one
 * string from ResourceStore. Every accessor takes the same two steps. It passes a fixed integer to
 * ResourceKeyTable.KeyTable.OOrivrTI0b3 to get a byte array, then hands that array and the static
 * resourceCulture to ResourceStore.GetString and returns the result. The accessors share no state
 * except resourceCulture, which each one reads at call time, so the culture current at that moment
 * decides the lookup. None of them caches its bytes or its result, and they need no call order
 * among themselves; the using directive supplies MethodImpl and SpecialName.
 */
using System.Runtime.CompilerServices;

namespace App.Resources {
    partial class LocalizedStrings {
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from copying this body into callers, so every
        /// call enters this method and performs the lookup afresh. SpecialName sets the metadata
        /// flag that marks the method's name as special to tools. Every accessor in this file
        /// carries the same pair, and a new accessor matches the others only if it carries both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString013() {
            // The constant 51758 is the only input that sets this accessor apart from the rest.
            // The byte array is built on every call and not kept here, so two calls make two
            // separate lookups. Constants in this file rise strictly from 51758 to 53030 in the
            // last accessor, and no two accessors share one, so copying a constant into another
            // accessor would give two accessors identical input.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51758);
            // The result comes straight from ResourceStore.GetString with no check, fallback or
            // try block here. Whatever that method returns for these bytes and the current
            // resourceCulture reaches the caller unchanged, null included if it returns null, and
            // any exception it throws passes straight through.
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString02() {
            // 51776 is 18 above the 51758 used by the accessor before it. 18 is the usual gap
            // between neighbouring constants in this file, though not every gap is 18.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51776);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString03() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51794);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString042() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51812);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString05() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51830);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString063() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51848);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString073() {
            // The gap here is 14, not 18: 51862 minus the 51848 of the preceding accessor.
            // Constants therefore cannot be worked out from a fixed step; each value has to be
            // read from its own accessor.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51862);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString083() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51880);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString092() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51898);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString10() {
            // Like every accessor here, this one takes no arguments and returns a string, so a
            // caller cannot choose a culture per call. The culture comes only from resourceCulture
            // as it stands when the call runs.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51916);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString113() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51934);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString123() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51952);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString133() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51970);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString143() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(51988);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString153() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52006);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString16() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52024);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString172() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52042);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString182() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52060);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString19() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52078);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString202() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52096);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString21() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52114);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString222() {
            // 52128 again sits 14 above its predecessor's 52114, the second short gap in the
            // sequence. The constants still ascend strictly in the order the accessors appear.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52128);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString232() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52146);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString243() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52164);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString253() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52182);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString26() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52200);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString273() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52218);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString282() {
            // Because the accessor is static, it needs no LocalizedStrings instance, and
            // resourceCulture must be a static member shared by all 72 accessors. Setting it once
            // therefore affects every accessor's next call.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52236);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString292() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52254);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString30() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52272);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString312() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52290);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString32() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52308);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString33() {
            // resourceCulture is read anew on each call. A caller that changes it between two
            // calls to this accessor may get different strings for the same input of 52326, since
            // only the culture argument differs.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52326);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString34() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52344);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString352() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52362);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString363() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52380);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString372() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52398);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString38() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52416);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString392() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52434);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString402() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52452);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString412() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52470);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString423() {
            // The byte array passed to ResourceStore.GetString is a local that goes out of scope
            // when the method returns, and nothing in this file keeps a reference to it.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52488);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString43() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52506);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString44() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52524);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString452() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52542);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString46() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52560);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString473() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52578);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString483() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52596);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString492() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52614);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString502() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52632);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString51() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52650);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString523() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52668);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString532() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52686);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString542() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52704);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString553() {
            // 52724 is 20 above the 52704 used just before, the only gap of 20 in the file. After
            // this point the step goes back to 18 through to the last accessor.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52724);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString563() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52742);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString57() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52760);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString583() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52778);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString59() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52796);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString602() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52814);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString61() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52832);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString62() {
            // The body matches its neighbours except for 52850. A change to the lookup pattern,
            // such as a different source for the culture, has to be repeated in all 72 accessors
            // to keep them alike.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52850);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString63() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52868);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString642() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52886);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString65() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52904);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString66() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52922);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString67() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52940);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString68() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52958);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString69() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52976);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString70() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(52994);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString71() {
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(53012);
            return ResourceStore.GetString(bytes, resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedString72() {
            // 53030, the last and largest constant in the file, is 18 above 53012. From the first
            // accessor's 51758 to here the span is 1272: 71 gaps, 68 of them 18 plus the 14, 14
            // and 20 noted above, so 1224 + 48 = 1272.
            byte[] bytes = ResourceKeyTable.KeyTable.OOrivrTI0b3(53030);
            return ResourceStore.GetString(bytes, resourceCulture);
        }
    }
}
