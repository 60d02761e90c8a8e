/*
 * Exposes seventy-two static accessors that each return one localized string from a resource
 * table. Every accessor passes its own integer literal to ResourceKeys.KeyTable.yFDGQpE1RvI and
 * hands the result, as the resource name, to ResourceManager.GetString along with resourceCulture.
 * The literals climb by 16 from 89714 in Text01 to 90850 in Text72, so accessor n passes 89714 +
 * 16 × (n − 1). Nothing is stored or cached here: each call repeats the whole lookup, and
 * ResourceManager and resourceCulture are members that every accessor shares.
 */
namespace wMOFqeK0KhAobouu4x {
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;


    internal partial class pDgnnromnWIRG02Pf3 {

        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its callers, so each call is a
        /// real method call. SpecialName sets the metadata flag that marks the method name as
        /// special to tools and compilers. The same pair of attributes sits on every accessor
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text01() {
            // The key 89714 is the base of the sequence. Its yFDGQpE1RvI result names the
            // resource, and GetString resolves it for resourceCulture. With
            // System.Resources.ResourceManager, a null culture falls back to the thread's
            // CurrentUICulture, and a name with no entry in any culture yields null, so callers
            // must cope with a null return.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89714), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text02() {
            // 89730 is 89714 + 16, one step past Text01. Two accessors passing the same literal
            // would return the same string, so a new accessor needs a literal that no other
            // accessor uses.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89730), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89746), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89762), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text05() {
            // 89778 = 89714 + 4 × 16 = 89714 + 64, which matches position five in the sequence.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89778), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text06() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89794), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text07() {
            // GetString can throw instead of returning: InvalidOperationException when the named
            // resource exists but is not a string, and MissingManifestResourceException when no
            // usable resources are found even for the neutral culture. No accessor catches either
            // exception, so both reach the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89810), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89826), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89842), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text10() {
            // 89858 = 89714 + 9 × 16 = 89714 + 144. Each key is a literal rather than a value
            // computed from the method's position, so reordering the accessors in the class
            // changes nothing at run time.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89858), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89874), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89890), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text13() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89906), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89922), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text15() {
            // 89938 = 89714 + 14 × 16 = 89714 + 224. Editing this literal changes only what Text15
            // returns, because no other accessor reads it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89938), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89954), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text17() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89970), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(89986), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text19() {
            // 90002 = 89714 + 18 × 16 = 89714 + 288, the first key above 90000. The step stays 16
            // across that point, so the formula in the class holds for every accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90002), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text20() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90018), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90034), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90050), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90066), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90082), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text25() {
            // 90098 = 89714 + 24 × 16 = 89714 + 384. Each call runs both the key call and
            // GetString again. A caller that needs the string many times can keep the returned
            // value instead of calling repeatedly.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90098), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90114), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90130), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90146), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90162), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text30() {
            // 90178 = 89714 + 29 × 16 = 89714 + 464.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90178), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90194), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90210), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text33() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90226), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90242), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90258), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text36() {
            // 90274 = 89714 + 35 × 16 = 89714 + 560, the middle of the range. Text01 through
            // Text36 use keys 89714 to 90274, and Text37 through Text72 use keys 90290 to 90850.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90274), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90290), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90306), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90322), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text40() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90338), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90354), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text42() {
            // 90370 = 89714 + 41 × 16 = 89714 + 656. The result depends on resourceCulture at the
            // moment of the call, so a culture change between calls can return different text for
            // the same accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90370), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90386), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90402), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90418), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90434), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90450), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text48() {
            // 90466 = 89714 + 47 × 16 = 89714 + 752.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90466), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90482), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text50() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90498), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text51() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90514), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90530), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90546), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text54() {
            // 90562 = 89714 + 53 × 16 = 89714 + 848. Like every accessor here, this one takes no
            // arguments. The culture can only be changed through resourceCulture, not per call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90562), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90578), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90594), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90610), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text58() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90626), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90642), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text60() {
            // 90658 = 89714 + 59 × 16 = 89714 + 944.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90658), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90674), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90690), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text63() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90706), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90722), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90738), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text66() {
            // 90754 = 89714 + 65 × 16 = 89714 + 1040.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90754), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text67() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90770), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90786), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90802), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text70() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90818), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text71() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90834), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string Text72() {
            // 90850 = 89714 + 71 × 16 = 89714 + 1136, the last and highest key in the class. A
            // Text73 that followed the same step would pass 90866.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(90850), resourceCulture);
        }
    }
}
