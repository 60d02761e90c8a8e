/*
 * Exposes 73 static accessors, each returning one localized string from a fixed integer. Each
 * method turns its integer into a lookup key with ResourceIds.IdConverter.Resolve, then passes
 * that key and resourceCulture to Manager.GetString and returns the result unchanged. The methods
 * hold no state of their own. They read Manager and resourceCulture on every call, so the culture
 * in effect at call time decides the text, and nothing is cached here. No call order is required:
 * the integers start at 106394 and rise by 16 per method in declaration order, ending at 107546.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {

        /// <summary>
        /// NoInlining stops the JIT from inlining this body into callers, so each call runs as its
        /// own method. SpecialName sets the specialname metadata flag, which compilers and tools
        /// may use to treat the member differently from an ordinary method. All 73 methods carry
        /// this same pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText013() {
            // Step 0 of the sequence, with 106394 as the lowest integer in the class. Arguments
            // are evaluated left to right, so Resolve runs and returns before resourceCulture is
            // read and before GetString is called.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106394), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText02() {
            // 106410 is 106394 + 1 × 16. Nothing here catches exceptions, so a failure in Resolve
            // or in GetString reaches the caller directly.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106410), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText034() {
            // 106426 is 106394 + 2 × 16. Two calls made under different resourceCulture values can
            // return different text for the same key.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106426), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText043() {
            // 106442 is 106394 + 3 × 16. The string is returned as GetString gives it, with no
            // trimming, formatting or fallback applied here.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106442), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText051() {
            // 106458 is 106394 + 4 × 16. Resolve runs on every call, because the key is never
            // stored between calls.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106458), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText066() {
            // 106474 is 106394 + 5 × 16. The method takes no parameters, so its only inputs are
            // the constant and the two class members it reads.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106474), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText072() {
            // 106490 is 106394 + 6 × 16, the seventh step.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106490), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText084() {
            // 106506 is 106394 + 7 × 16. Because of NoInlining, this frame appears in stack traces
            // when the lookup throws.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106506), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText096() {
            // 106522 is 106394 + 8 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106522), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText10() {
            // 106538 is 106394 + 9 × 16. The name's digits do not follow the numeric order of the
            // integers: LocalizedText10 comes after LocalizedText096 and holds the tenth value.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106538), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText11() {
            // 106554 is 106394 + 10 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106554), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText12() {
            // 106570 is 106394 + 11 × 16, with the same Resolve-then-GetString order as the
            // others.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106570), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText134() {
            // 106586 is 106394 + 12 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106586), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText144() {
            // 106602 is 106394 + 13 × 16. Whatever GetString returns for a missing entry is passed
            // straight back to the caller.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106602), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText155() {
            // 106618 is 106394 + 14 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106618), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText164() {
            // 106634 is 106394 + 15 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106634), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText176() {
            // 106650 is 106394 + 16 × 16, exactly 256 above the first integer.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106650), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText184() {
            // 106666 is 106394 + 17 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106666), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText19() {
            // 106682 is 106394 + 18 × 16. The name has two digits, but the position is the
            // nineteenth, like every other method counted from zero.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106682), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText20() {
            // 106698 is 106394 + 19 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106698), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText213() {
            // 106714 is 106394 + 20 × 16, which is 320 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106714), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText222() {
            // 106730 is 106394 + 21 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106730), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText234() {
            // 106746 is 106394 + 22 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106746), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText242() {
            // 106762 is 106394 + 23 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106762), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText25() {
            // 106778 is 106394 + 24 × 16, which is 384 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106778), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText262() {
            // 106794 is 106394 + 25 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106794), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText273() {
            // 106810 is 106394 + 26 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106810), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText283() {
            // 106826 is 106394 + 27 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106826), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText293() {
            // 106842 is 106394 + 28 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106842), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText30() {
            // 106858 is 106394 + 29 × 16, which is 464 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106858), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText312() {
            // 106874 is 106394 + 30 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106874), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText326() {
            // 106890 is 106394 + 31 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106890), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText335() {
            // 106906 is 106394 + 32 × 16, exactly 512 above the first integer.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106906), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText345() {
            // 106922 is 106394 + 33 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106922), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText352() {
            // 106938 is 106394 + 34 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106938), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText365() {
            // 106954 is 106394 + 35 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106954), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText372() {
            // 106970 is 106394 + 36 × 16, the midpoint of the 73 steps numbered 0 to 72.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106970), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText382() {
            // 106986 is 106394 + 37 × 16, the last integer below 107000.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(106986), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText39() {
            // 107002 is 106394 + 38 × 16, the first integer above 107000.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107002), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText405() {
            // 107018 is 106394 + 39 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107018), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText414() {
            // 107034 is 106394 + 40 × 16, which is 640 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107034), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText425() {
            // 107050 is 106394 + 41 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107050), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText433() {
            // 107066 is 106394 + 42 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107066), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText443() {
            // 107082 is 106394 + 43 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107082), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText453() {
            // 107098 is 106394 + 44 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107098), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText466() {
            // 107114 is 106394 + 45 × 16, which is 720 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107114), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText47() {
            // 107130 is 106394 + 46 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107130), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText482() {
            // 107146 is 106394 + 47 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107146), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText492() {
            // 107162 is 106394 + 48 × 16, which is 768 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107162), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText506() {
            // 107178 is 106394 + 49 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107178), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText512() {
            // 107194 is 106394 + 50 × 16, which is 800 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107194), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText52() {
            // 107210 is 106394 + 51 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107210), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText536() {
            // 107226 is 106394 + 52 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107226), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText545() {
            // 107242 is 106394 + 53 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107242), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText552() {
            // 107258 is 106394 + 54 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107258), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText56() {
            // 107274 is 106394 + 55 × 16, which is 880 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107274), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText572() {
            // 107290 is 106394 + 56 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107290), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText58() {
            // 107306 is 106394 + 57 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107306), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText593() {
            // 107322 is 106394 + 58 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107322), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText605() {
            // 107338 is 106394 + 59 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107338), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText612() {
            // 107354 is 106394 + 60 × 16, which is 960 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107354), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText625() {
            // 107370 is 106394 + 61 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107370), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText63() {
            // 107386 is 106394 + 62 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107386), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText645() {
            // 107402 is 106394 + 63 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107402), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText654() {
            // 107418 is 106394 + 64 × 16, exactly 1024 above the first integer.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107418), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText666() {
            // 107434 is 106394 + 65 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107434), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText676() {
            // 107450 is 106394 + 66 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107450), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText684() {
            // 107466 is 106394 + 67 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107466), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText693() {
            // 107482 is 106394 + 68 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107482), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText702() {
            // 107498 is 106394 + 69 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107498), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText713() {
            // 107514 is 106394 + 70 × 16, which is 1120 above the first.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107514), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText724() {
            // 107530 is 106394 + 71 × 16.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107530), resourceCulture);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText732() {
            // 107546 is 106394 + 72 × 16, the highest integer here. It closes the sequence 1152
            // above the first, across 73 methods in all.
            return Manager.GetString(ResourceIds.IdConverter.Resolve(107546), resourceCulture);
        }

    }
}
