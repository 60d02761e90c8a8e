/*
 * Exposes seventy-one parameterless static accessors on LocalizedStrings, each returning a
 * localized string through a two-step lookup. A method first passes its own fixed integer key to
 * ResourceAccessor.LocalizedStrings.GetString. The string that call returns is then used as the
 * resource name handed to Manager.GetString, together with resourceCulture. The methods share
 * nothing but Manager, resourceCulture and the inner accessor, and none calls another, so they can
 * be called in any order and from any caller that can see this internal class. No result is cached
 * here, so every call repeats both lookups.
 */
namespace App.Resources
{
    internal partial class LocalizedStrings
    {
        /// <summary>
        /// Message01 sets the pattern every accessor below follows. Key 427434 goes to the inner
        /// GetString, and that call's result becomes the name looked up for resourceCulture.
        /// Because the key is a plain int literal, any number compiles, so a mistyped or swapped
        /// key silently returns a different resource rather than failing at build time.
        /// </summary>
        internal static string Message01()
        {
            // The inner GetString runs first, as the argument of Manager.GetString.
            // resourceCulture is read at the moment of each call, so a culture change made after
            // startup shows up on the next call to any accessor in this file.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427434), resourceCulture);
        }

        internal static string Message02()
        {
            // Key 427452 is 18 above Message01's 427434. Eighteen is the most common step between
            // neighbouring keys here, but it is not a fixed rule, as the gaps of 20 and 14 further
            // down show.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427452), resourceCulture);
        }

        internal static string Message03()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427470), resourceCulture);
        }

        internal static string Message04()
        {
            // The gap from Message03 is 20 (427490 − 427470). From Message03 to Message14 the
            // steps alternate 20 and 18, giving six steps of 20 and five of 18. Those sum to 210,
            // which is exactly the distance from 427470 to 427680.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427490), resourceCulture);
        }

        internal static string Message05()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427508), resourceCulture);
        }

        internal static string Message06()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427528), resourceCulture);
        }

        internal static string Message07()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427546), resourceCulture);
        }

        internal static string Message08()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427566), resourceCulture);
        }

        internal static string Message09()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427584), resourceCulture);
        }

        internal static string Message10()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427604), resourceCulture);
        }

        internal static string Message11()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427622), resourceCulture);
        }

        internal static string Message12()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427642), resourceCulture);
        }

        internal static string Message13()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427660), resourceCulture);
        }

        internal static string Message14()
        {
            // From Message14 to Message27 every step is 18. Thirteen steps give 427680 + 13 × 18 =
            // 427914, the key in Message27.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427680), resourceCulture);
        }

        internal static string Message15()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427698), resourceCulture);
        }

        internal static string Message16()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427716), resourceCulture);
        }

        internal static string Message17()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427734), resourceCulture);
        }

        internal static string Message18()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427752), resourceCulture);
        }

        internal static string Message19()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427770), resourceCulture);
        }

        internal static string Message20()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427788), resourceCulture);
        }

        internal static string Message21()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427806), resourceCulture);
        }

        internal static string Message22()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427824), resourceCulture);
        }

        internal static string Message23()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427842), resourceCulture);
        }

        internal static string Message24()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427860), resourceCulture);
        }

        internal static string Message25()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427878), resourceCulture);
        }

        internal static string Message26()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427896), resourceCulture);
        }

        internal static string Message27()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427914), resourceCulture);
        }

        internal static string Message28()
        {
            // Key 427928 sits only 14 above Message27's 427914, the smallest gap between
            // neighbours in the file. This confirms that a key cannot be computed as a base plus
            // 18 times the method number. Each key must be taken as written.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427928), resourceCulture);
        }

        internal static string Message29()
        {
            // Message29 through Message33 step by 20 each: 427948, 427968, 427988, 428008, 428028.
            // After this run the spacing returns to 18.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427948), resourceCulture);
        }

        internal static string Message30()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427968), resourceCulture);
        }

        internal static string Message31()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(427988), resourceCulture);
        }

        internal static string Message32()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428008), resourceCulture);
        }

        internal static string Message33()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428028), resourceCulture);
        }

        internal static string Message34()
        {
            // The step here is back to 18 (428046 − 428028). From Message34 to Message71 every gap
            // is 18, so 428046 + 37 × 18 = 428712, matching Message71's key.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428046), resourceCulture);
        }

        internal static string Message35()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428064), resourceCulture);
        }

        internal static string Message36()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428082), resourceCulture);
        }

        internal static string Message37()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428100), resourceCulture);
        }

        internal static string Message38()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428118), resourceCulture);
        }

        internal static string Message39()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428136), resourceCulture);
        }

        internal static string Message40()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428154), resourceCulture);
        }

        internal static string Message41()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428172), resourceCulture);
        }

        internal static string Message42()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428190), resourceCulture);
        }

        internal static string Message43()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428208), resourceCulture);
        }

        internal static string Message44()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428226), resourceCulture);
        }

        internal static string Message45()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428244), resourceCulture);
        }

        internal static string Message46()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428262), resourceCulture);
        }

        internal static string Message47()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428280), resourceCulture);
        }

        internal static string Message48()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428298), resourceCulture);
        }

        internal static string Message49()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428316), resourceCulture);
        }

        /// <summary>
        /// Like its neighbours, Message50 takes no arguments and returns whatever Manager.GetString
        /// yields, with no check or fallback in between. Callers therefore receive that result
        /// unchanged, whatever form it takes.
        /// </summary>
        internal static string Message50()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428334), resourceCulture);
        }

        internal static string Message51()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428352), resourceCulture);
        }

        internal static string Message52()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428370), resourceCulture);
        }

        internal static string Message53()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428388), resourceCulture);
        }

        internal static string Message54()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428406), resourceCulture);
        }

        internal static string Message55()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428424), resourceCulture);
        }

        internal static string Message56()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428442), resourceCulture);
        }

        internal static string Message57()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428460), resourceCulture);
        }

        internal static string Message58()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428478), resourceCulture);
        }

        internal static string Message59()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428496), resourceCulture);
        }

        internal static string Message60()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428514), resourceCulture);
        }

        internal static string Message61()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428532), resourceCulture);
        }

        internal static string Message62()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428550), resourceCulture);
        }

        internal static string Message63()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428568), resourceCulture);
        }

        internal static string Message64()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428586), resourceCulture);
        }

        internal static string Message65()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428604), resourceCulture);
        }

        internal static string Message66()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428622), resourceCulture);
        }

        internal static string Message67()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428640), resourceCulture);
        }

        internal static string Message68()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428658), resourceCulture);
        }

        internal static string Message69()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428676), resourceCulture);
        }

        internal static string Message70()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428694), resourceCulture);
        }

        /// <summary>
        /// Message71 holds the highest key in the file, 428712, and the keys rise strictly from
        /// Message01 to here. An accessor appended after it needs a key the inner GetString
        /// resolves to a real resource name. Continuing the steady 18 step alone does not show that
        /// such a key exists.
        /// </summary>
        internal static string Message71()
        {
            // The structure is the same as Message01, so edits to the lookup pattern must be
            // repeated in all seventy-one methods to keep them consistent.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(428712), resourceCulture);
        }
    }
}
