/*
 * Exposes a set of localized text fragments as static read-only string properties. Each property
 * looks up one fixed key through ResourceManager.GetString and passes TUaIpiGdQfV as the second
 * argument. Nothing is cached, so every read does a fresh lookup, and the current state of
 * ResourceManager and TUaIpiGdQfV decides the text returned. The keys form several families of
 * Part-suffixed or numbered pieces for two magazine kinds, plus PublicPackage_, WT_, STR_ and
 * BranchMagazine_ variants. The class only hands the pieces out and never joins them, and no
 * property depends on another, so they can be read in any order.
 */
namespace QuaveNor.Resources {
    internal partial class NotAvailableInCountryUiData {

        /// <summary>
        /// Every getter in this class has the same shape: the string literal is the resource key
        /// and is spelled like the property name. The lookup uses only the literal, so renaming the
        /// property without the key, or the key without the property, makes the two drift apart
        /// without any compile-time error.
        /// </summary>
        internal static string DefaultUnavailableCountryMessageContent {
            get {
                // The lookup runs on each access rather than once. Two reads of this property can
                // therefore return different text if TUaIpiGdQfV changes between them.
                return ResourceManager.GetString("DefaultUnavailableCountryMessageContent", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This key is separate from DefaultUnavailableCountryMessageContent, so the title and the
        /// message content are fetched independently and can be shown in either order.
        /// </summary>
        internal static string DefaultUnavailableCountryTitle {
            get {
                return ResourceManager.GetString("DefaultUnavailableCountryTitle", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This is the first of three BodyIntro pieces for PublicWitnessMagazine. Part1, Part2 and
        /// Part3 are distinct keys, so each can be read on its own. Nothing here fixes the order in
        /// which they are put together.
        /// </summary>
        internal static string NotAvailable_BodyIntro_PublicWitnessMagazine_Part1 {
            get {
                return ResourceManager.GetString("NotAvailable_BodyIntro_PublicWitnessMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_BodyIntro_PublicWitnessMagazine_Part2 {
            get {
                return ResourceManager.GetString("NotAvailable_BodyIntro_PublicWitnessMagazine_Part2", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_BodyIntro_PublicWitnessMagazine_Part3 {
            get {
                return ResourceManager.GetString("NotAvailable_BodyIntro_PublicWitnessMagazine_Part3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This StudyMagazine BodyIntro trio mirrors the PublicWitnessMagazine one key for key,
        /// differing only in the magazine word. Adding a piece to one family does not add it to the
        /// other.
        /// </summary>
        internal static string NotAvailable_BodyIntro_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("NotAvailable_BodyIntro_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_BodyIntro_StudyMagazine_Part2 {
            get {
                return ResourceManager.GetString("NotAvailable_BodyIntro_StudyMagazine_Part2", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_BodyIntro_StudyMagazine_Part3 {
            get {
                return ResourceManager.GetString("NotAvailable_BodyIntro_StudyMagazine_Part3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Body keys end in a bare number after an underscore, with no "Part" word, unlike the
        /// BodyIntro keys. The literal must keep that exact form to match its entry.
        /// </summary>
        internal static string NotAvailable_Body_PublicWitnessMagazine_1 {
            get {
                return ResourceManager.GetString("NotAvailable_Body_PublicWitnessMagazine_1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Body_PublicWitnessMagazine_2 {
            get {
                return ResourceManager.GetString("NotAvailable_Body_PublicWitnessMagazine_2", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Body_PublicWitnessMagazine_3 {
            get {
                return ResourceManager.GetString("NotAvailable_Body_PublicWitnessMagazine_3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The StudyMagazine Body pieces run from 1 to 3, matching the PublicWitnessMagazine Body
        /// set above.
        /// </summary>
        internal static string NotAvailable_Body_StudyMagazine_1 {
            get {
                return ResourceManager.GetString("NotAvailable_Body_StudyMagazine_1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Body_StudyMagazine_2 {
            get {
                return ResourceManager.GetString("NotAvailable_Body_StudyMagazine_2", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Body_StudyMagazine_3 {
            get {
                return ResourceManager.GetString("NotAvailable_Body_StudyMagazine_3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The Header families stop at Part2, one piece fewer than the BodyIntro and Title families
        /// for the same magazine.
        /// </summary>
        internal static string NotAvailable_Header_PublicWitnessMagazine_Part1 {
            get {
                return ResourceManager.GetString("NotAvailable_Header_PublicWitnessMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Header_PublicWitnessMagazine_Part2 {
            get {
                return ResourceManager.GetString("NotAvailable_Header_PublicWitnessMagazine_Part2", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Header_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("NotAvailable_Header_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Header_StudyMagazine_Part2 {
            get {
                return ResourceManager.GetString("NotAvailable_Header_StudyMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// SuggestionTitle has a single key per magazine, with no Part or number suffix.
        /// </summary>
        internal static string NotAvailable_SuggestionTitle_PublicWitnessMagazine {
            get {
                return ResourceManager.GetString("NotAvailable_SuggestionTitle_PublicWitnessMagazine", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_SuggestionTitle_StudyMagazine {
            get {
                return ResourceManager.GetString("NotAvailable_SuggestionTitle_StudyMagazine", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The PublicWitnessMagazine Title family in this naming scheme runs from Part1 to Part3.
        /// </summary>
        internal static string NotAvailable_Title_PublicWitnessMagazine_Part1 {
            get {
                return ResourceManager.GetString("NotAvailable_Title_PublicWitnessMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Title_PublicWitnessMagazine_Part2 {
            get {
                return ResourceManager.GetString("NotAvailable_Title_PublicWitnessMagazine_Part2", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Title_PublicWitnessMagazine_Part3 {
            get {
                return ResourceManager.GetString("NotAvailable_Title_PublicWitnessMagazine_Part3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The StudyMagazine Title family has Part1, Part2, Part2_2 and, further down, Part2_3, but
        /// no Part3. Its pieces therefore do not line up one-to-one with the PublicWitnessMagazine
        /// titles.
        /// </summary>
        internal static string NotAvailable_Title_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("NotAvailable_Title_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string NotAvailable_Title_StudyMagazine_Part2 {
            get {
                return ResourceManager.GetString("NotAvailable_Title_StudyMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Part2_2 is its own key and is looked up by itself. Nothing in this getter derives its
        /// text from Part2 or falls back to Part2.
        /// </summary>
        internal static string NotAvailable_Title_StudyMagazine_Part2_2 {
            get {
                return ResourceManager.GetString("NotAvailable_Title_StudyMagazine_Part2_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The PublicPackage_ prefix begins a set that repeats earlier key names with the prefix
        /// put in front. Because the prefix is part of the literal, these keys resolve to entries
        /// separate from the unprefixed ones.
        /// </summary>
        internal static string PublicPackage_NotAvailable_BodyIntro_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_BodyIntro_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_BodyIntro_StudyMagazine_Part2 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_BodyIntro_StudyMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// PublicPackage StudyMagazine Body has only pieces 1 and 2 here, against 1 to 3 in the
        /// unprefixed StudyMagazine Body family.
        /// </summary>
        internal static string PublicPackage_NotAvailable_Body_StudyMagazine_1 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Body_StudyMagazine_1", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_Body_StudyMagazine_2 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Body_StudyMagazine_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Only Part1 of the StudyMagazine Header has a PublicPackage key in this class.
        /// </summary>
        internal static string PublicPackage_NotAvailable_Header_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Header_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_SuggestionTitle_StudyMagazine {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_SuggestionTitle_StudyMagazine", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_Title_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Title_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_Title_StudyMagazine_Part2 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Title_StudyMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Part2_2 under PublicPackage parallels StudyMagazine_Part2_2 above but is looked up under
        /// its own prefixed key.
        /// </summary>
        internal static string PublicPackage_NotAvailable_Title_StudyMagazine_Part2_2 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Title_StudyMagazine_Part2_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// For PublicWitnessMagazine, the PublicPackage keys cover Header Part1 and Part2,
        /// SuggestionTitle and Title Part2. No PublicPackage key exists here for the BodyIntro,
        /// Body or other Title pieces.
        /// </summary>
        internal static string PublicPackage_NotAvailable_Header_PublicWitnessMagazine_Part1 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Header_PublicWitnessMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_Header_PublicWitnessMagazine_Part2 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Header_PublicWitnessMagazine_Part2", TUaIpiGdQfV);
            }
        }

        internal static string PublicPackage_NotAvailable_SuggestionTitle_PublicWitnessMagazine {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_SuggestionTitle_PublicWitnessMagazine", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This is the only PublicPackage Title key for PublicWitnessMagazine in this class, and it
        /// carries the Part2 suffix.
        /// </summary>
        internal static string PublicPackage_NotAvailable_Title_PublicWitnessMagazine_Part2 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Title_PublicWitnessMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This is a third naming scheme that puts the magazine name first, then NotAvailable, then
        /// the section, as in PublicWitnessMagazine_NotAvailable_BodyIntro_1. That is a different
        /// key from NotAvailable_BodyIntro_PublicWitnessMagazine_Part1, and neither getter falls
        /// back to the other.
        /// </summary>
        internal static string PublicWitnessMagazine_NotAvailable_BodyIntro_1 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_BodyIntro_1", TUaIpiGdQfV);
            }
        }

        internal static string PublicWitnessMagazine_NotAvailable_BodyIntro_2 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_BodyIntro_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Body pieces in this scheme are numbered 1 and 2 and share the magazine-first order of
        /// the BodyIntro keys above.
        /// </summary>
        internal static string PublicWitnessMagazine_NotAvailable_Body_1 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Body_1", TUaIpiGdQfV);
            }
        }

        internal static string PublicWitnessMagazine_NotAvailable_Body_2 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Body_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Only Header_1 exists in this scheme, so there is no second header piece to read for
        /// PublicWitnessMagazine here.
        /// </summary>
        internal static string PublicWitnessMagazine_NotAvailable_Header_1 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Header_1", TUaIpiGdQfV);
            }
        }

        internal static string PublicWitnessMagazine_NotAvailable_SuggestionTitle {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_SuggestionTitle", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Title in this scheme runs from Part1 to Part4, one piece more than the
        /// NotAvailable_Title_PublicWitnessMagazine family.
        /// </summary>
        internal static string PublicWitnessMagazine_NotAvailable_Title_Part1 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Title_Part1", TUaIpiGdQfV);
            }
        }

        internal static string PublicWitnessMagazine_NotAvailable_Title_Part2 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Title_Part2", TUaIpiGdQfV);
            }
        }

        internal static string PublicWitnessMagazine_NotAvailable_Title_Part3 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Title_Part3", TUaIpiGdQfV);
            }
        }

        internal static string PublicWitnessMagazine_NotAvailable_Title_Part4 {
            get {
                return ResourceManager.GetString("PublicWitnessMagazine_NotAvailable_Title_Part4", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This StudyMagazine magazine-first family uses BodyIntro_1, BodyIntro_1_2 and
        /// BodyIntro_2. The middle key has its own entry and is not built from the other two.
        /// </summary>
        internal static string StudyMagazine_NotAvailable_BodyIntro_1 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_BodyIntro_1", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The _1_2 suffix is part of the literal. A lookup with only _1 or _2 would return a
        /// different entry.
        /// </summary>
        internal static string StudyMagazine_NotAvailable_BodyIntro_1_2 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_BodyIntro_1_2", TUaIpiGdQfV);
            }
        }

        internal static string StudyMagazine_NotAvailable_BodyIntro_2 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_BodyIntro_2", TUaIpiGdQfV);
            }
        }

        internal static string StudyMagazine_NotAvailable_Body_1 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Body_1", TUaIpiGdQfV);
            }
        }

        internal static string StudyMagazine_NotAvailable_Body_2 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Body_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// As with PublicWitnessMagazine in this scheme, the Header has only a single numbered key.
        /// </summary>
        internal static string StudyMagazine_NotAvailable_Header_1 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Header_1", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The Title keys here are Part1, Part2, Part2_2 and, later in the class, Part2_3, with no
        /// Part3. This follows the same pattern as the NotAvailable_Title_StudyMagazine family.
        /// </summary>
        internal static string StudyMagazine_NotAvailable_Title_Part1 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Title_Part1", TUaIpiGdQfV);
            }
        }

        internal static string StudyMagazine_NotAvailable_Title_Part2 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Title_Part2", TUaIpiGdQfV);
            }
        }

        internal static string StudyMagazine_NotAvailable_Title_Part2_2 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Title_Part2_2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The WT_NotAvailableCountry prefix gives a further SuggestionTitle key per magazine,
        /// separate from the three SuggestionTitle families above.
        /// </summary>
        internal static string WT_NotAvailableCountry_SuggestionTitle_PublicWitnessMagazine {
            get {
                return ResourceManager.GetString("WT_NotAvailableCountry_SuggestionTitle_PublicWitnessMagazine", TUaIpiGdQfV);
            }
        }

        internal static string WT_NotAvailableCountry_SuggestionTitle_StudyMagazine {
            get {
                return ResourceManager.GetString("WT_NotAvailableCountry_SuggestionTitle_StudyMagazine", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// STR_ keys do not follow one order: here Body comes before NotAvailableFinanceMag, while
        /// in the next key the order is reversed. The exact literal therefore has to be copied
        /// rather than rebuilt from a pattern.
        /// </summary>
        internal static string STR_Body_NotAvailableFinanceMag {
            get {
                return ResourceManager.GetString("STR_Body_NotAvailableFinanceMag", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This value is returned the same way as every other property. The getter reads the string
        /// through GetString and does not parse or alter its contents.
        /// </summary>
        internal static string STR_NotAvailableFinanceMag_HeaderCSS {
            get {
                return ResourceManager.GetString("STR_NotAvailableFinanceMag_HeaderCSS", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// Title1 and Title2 with the TopBar_DUP_DYB suffix are two separate keys. Nothing here
        /// ties their texts together.
        /// </summary>
        internal static string STR_NotAvailableFinanceMag_Title1_TopBar_DUP_DYB {
            get {
                return ResourceManager.GetString("STR_NotAvailableFinanceMag_Title1_TopBar_DUP_DYB", TUaIpiGdQfV);
            }
        }

        internal static string STR_NotAvailableFinanceMag_Title2_TopBar_DUP_DYB {
            get {
                return ResourceManager.GetString("STR_NotAvailableFinanceMag_Title2_TopBar_DUP_DYB", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The STR_Suggestion_DUP keys shorten Magazine to Mag, so they differ in spelling from
        /// every other SuggestionTitle key in the class.
        /// </summary>
        internal static string STR_Suggestion_DUP_Title_PublicWitnessMag {
            get {
                return ResourceManager.GetString("STR_Suggestion_DUP_Title_PublicWitnessMag", TUaIpiGdQfV);
            }
        }

        internal static string STR_Suggestion_DUP_Title_StudyMag {
            get {
                return ResourceManager.GetString("STR_Suggestion_DUP_Title_StudyMag", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// The literal starts with STR followed by two underscores. A key written with a single
        /// underscore would name a different entry and not this one.
        /// </summary>
        internal static string STR__NotAvailableCountry_Title_PublicWitnessMagazine_Part2 {
            get {
                return ResourceManager.GetString("STR__NotAvailableCountry_Title_PublicWitnessMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This is the StudyMagazine counterpart with the same double-underscore prefix. It has
        /// Part1 and Part2 here, while the PublicWitnessMagazine side has only Part2.
        /// </summary>
        internal static string STR__NotAvailableCountry_Title_StudyMagazine_Part1 {
            get {
                return ResourceManager.GetString("STR__NotAvailableCountry_Title_StudyMagazine_Part1", TUaIpiGdQfV);
            }
        }

        internal static string STR__NotAvailableCountry_Title_StudyMagazine_Part2 {
            get {
                return ResourceManager.GetString("STR__NotAvailableCountry_Title_StudyMagazine_Part2", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This Part2_3 key belongs to the StudyMagazine_NotAvailable_Title family even though it
        /// sits away from its siblings. Lookup goes by key, so where the property appears in the
        /// class has no effect.
        /// </summary>
        internal static string StudyMagazine_NotAvailable_Title_Part2_3 {
            get {
                return ResourceManager.GetString("StudyMagazine_NotAvailable_Title_Part2_3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This is the PublicPackage counterpart of Part2_3 and follows the same rule: it is a
        /// separately keyed entry, not one derived from Part2 or Part2_2.
        /// </summary>
        internal static string PublicPackage_NotAvailable_Title_StudyMagazine_Part2_3 {
            get {
                return ResourceManager.GetString("PublicPackage_NotAvailable_Title_StudyMagazine_Part2_3", TUaIpiGdQfV);
            }
        }

        /// <summary>
        /// This is the only key with the BranchMagazine prefix in this class. It has no Part or
        /// number suffix, so it is a single piece with no siblings to read alongside it.
        /// </summary>
        internal static string BranchMagazine_NotAvailable_BodyIntro {
            get {
                return ResourceManager.GetString("BranchMagazine_NotAvailable_BodyIntro", TUaIpiGdQfV);
            }
        }
    }
}
