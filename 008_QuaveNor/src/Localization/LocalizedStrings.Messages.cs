/*
 * Exposes a fixed set of parameterless accessors, each returning one localized text. Every
 * accessor passes its own integer to Blobs.KeyResolver.GetKey to get a resource name, then asks
 * ResourceLoader.GetString for that name in resourceCulture. resourceCulture is the only state
 * these accessors share, so the culture it holds at the moment of a call decides the language of
 * the returned text. Nothing is cached here: each call repeats both the key resolution and the
 * lookup, and the accessors may be called in any order.
 */
namespace Localization {
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// This accessor's integer, 277458, lies well apart from the run the other accessors use,
        /// which starts at 253964 in Message002. Keys can't be inferred from the method number, so
        /// any new or edited accessor must carry the exact value GetKey expects.
        /// </summary>
        internal static string Message001() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(277458), resourceCulture);
        }
        
        /// <summary>
        /// Message002 through Message022 use integers that rise by 18 at each step: 253964, 253982,
        /// 254000 and so on, up to 253964 + 18 × 20 = 254324 for Message022.
        /// </summary>
        internal static string Message002() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(253964), resourceCulture);
        }
        
        /// <summary>
        /// The text returned depends on resourceCulture at the time of the call, so a caller that
        /// switches culture between two calls of this accessor can get two different strings for
        /// the same key.
        /// </summary>
        internal static string Message003() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(253982), resourceCulture);
        }
        
        /// <summary>
        /// Only the integer inside the call ties an accessor to its text. Renaming or reordering
        /// these methods leaves results unchanged, while altering the integer points the accessor
        /// at another resource without any error here.
        /// </summary>
        internal static string Message004() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254000), resourceCulture);
        }
        
        internal static string Message005() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254018), resourceCulture);
        }
        
        internal static string Message006() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254036), resourceCulture);
        }
        
        /// <summary>
        /// The result of ResourceLoader.GetString is returned as is. This layer adds no fallback,
        /// formatting or null check, so what a caller sees for a missing resource is whatever
        /// ResourceLoader returns or throws.
        /// </summary>
        internal static string Message007() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254054), resourceCulture);
        }
        
        internal static string Message008() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254072), resourceCulture);
        }
        
        internal static string Message009() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254090), resourceCulture);
        }
        
        internal static string Message010() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254108), resourceCulture);
        }
        
        /// <summary>
        /// GetKey runs first, and its result is the name passed to GetString. The two calls can't
        /// be swapped, because the lookup needs the resolved name, not the raw integer.
        /// </summary>
        internal static string Message011() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254126), resourceCulture);
        }
        
        internal static string Message012() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254144), resourceCulture);
        }
        
        internal static string Message013() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254162), resourceCulture);
        }
        
        internal static string Message014() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254180), resourceCulture);
        }
        
        internal static string Message015() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254198), resourceCulture);
        }
        
        internal static string Message016() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254216), resourceCulture);
        }
        
        internal static string Message017() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254234), resourceCulture);
        }
        
        internal static string Message018() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254252), resourceCulture);
        }
        
        internal static string Message019() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254270), resourceCulture);
        }
        
        internal static string Message020() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254288), resourceCulture);
        }
        
        internal static string Message021() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254306), resourceCulture);
        }
        
        internal static string Message022() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254324), resourceCulture);
        }
        
        /// <summary>
        /// The step here is 14, not 18 (254324 in Message022 to 254338), so the spacing of
        /// neighbouring keys can't be used to derive this one.
        /// </summary>
        internal static string Message023() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254338), resourceCulture);
        }
        
        /// <summary>
        /// From this accessor on, the step is 18 again, running 254356, 254374 and so on up to
        /// 254338 + 18 × 14 = 254590 in Message037.
        /// </summary>
        internal static string Message024() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254356), resourceCulture);
        }
        
        internal static string Message025() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254374), resourceCulture);
        }
        
        internal static string Message026() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254392), resourceCulture);
        }
        
        internal static string Message027() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254410), resourceCulture);
        }
        
        internal static string Message028() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254428), resourceCulture);
        }
        
        internal static string Message029() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254446), resourceCulture);
        }
        
        /// <summary>
        /// Each call repeats the full resolve-and-lookup. Code that needs this text many times in a
        /// loop can read it once into a local, as long as resourceCulture does not change in the
        /// meantime.
        /// </summary>
        internal static string Message030() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254464), resourceCulture);
        }
        
        internal static string Message031() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254482), resourceCulture);
        }
        
        internal static string Message032() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254500), resourceCulture);
        }
        
        internal static string Message033() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254518), resourceCulture);
        }
        
        internal static string Message034() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254536), resourceCulture);
        }
        
        internal static string Message035() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254554), resourceCulture);
        }
        
        internal static string Message036() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254572), resourceCulture);
        }
        
        internal static string Message037() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254590), resourceCulture);
        }
        
        /// <summary>
        /// Another step of 14 occurs here, from 254590 to 254604. From Message039 on, each key is
        /// again 18 above the previous one.
        /// </summary>
        internal static string Message038() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254604), resourceCulture);
        }
        
        internal static string Message039() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254622), resourceCulture);
        }
        
        internal static string Message040() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254640), resourceCulture);
        }
        
        internal static string Message041() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254658), resourceCulture);
        }
        
        internal static string Message042() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254676), resourceCulture);
        }
        
        internal static string Message043() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254694), resourceCulture);
        }
        
        internal static string Message044() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254712), resourceCulture);
        }
        
        /// <summary>
        /// No two accessors here share an integer, so each one resolves its own resource name. If
        /// two ever did, they would return identical text.
        /// </summary>
        internal static string Message045() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254730), resourceCulture);
        }
        
        internal static string Message046() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254748), resourceCulture);
        }
        
        internal static string Message047() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254766), resourceCulture);
        }
        
        internal static string Message048() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254784), resourceCulture);
        }
        
        internal static string Message049() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254802), resourceCulture);
        }
        
        /// <summary>
        /// Every accessor is static and parameterless, so it can be called before any instance of
        /// the class exists. It relies only on resourceCulture and the two helper types being ready
        /// at that point.
        /// </summary>
        internal static string Message050() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254820), resourceCulture);
        }
        
        internal static string Message051() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254838), resourceCulture);
        }
        
        internal static string Message052() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254856), resourceCulture);
        }
        
        internal static string Message053() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254874), resourceCulture);
        }
        
        internal static string Message054() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254892), resourceCulture);
        }
        
        internal static string Message055() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254910), resourceCulture);
        }
        
        internal static string Message056() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254928), resourceCulture);
        }
        
        internal static string Message057() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254946), resourceCulture);
        }
        
        internal static string Message058() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254964), resourceCulture);
        }
        
        internal static string Message059() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(254982), resourceCulture);
        }
        
        /// <summary>
        /// The 18 spacing from Message038 gives 254604 + 18 × 22 = 255000 here, which confirms that
        /// the stretch from Message039 to this accessor is evenly spaced.
        /// </summary>
        internal static string Message060() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255000), resourceCulture);
        }
        
        internal static string Message061() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255018), resourceCulture);
        }
        
        internal static string Message062() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255036), resourceCulture);
        }
        
        internal static string Message063() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255054), resourceCulture);
        }
        
        internal static string Message064() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255072), resourceCulture);
        }
        
        internal static string Message065() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255090), resourceCulture);
        }
        
        internal static string Message066() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255108), resourceCulture);
        }
        
        /// <summary>
        /// Message067 through Message070 continue the 18 step: 255126, 255144, 255162 and 255180.
        /// </summary>
        internal static string Message067() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255126), resourceCulture);
        }
        
        internal static string Message068() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255144), resourceCulture);
        }
        
        internal static string Message069() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255162), resourceCulture);
        }
        
        internal static string Message070() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255180), resourceCulture);
        }
        
        /// <summary>
        /// The last accessor steps by 20, from 255180 in Message070 to 255200, so the series also
        /// ends off the 18-unit spacing.
        /// </summary>
        internal static string Message071() {
            return ResourceLoader.GetString(Blobs.KeyResolver.GetKey(255200), resourceCulture);
        }
    }
}
