/*
 * Provides static accessors that each return one localized string. Every method passes a fixed
 * integer id to ResourceIds.IdConverter.GetKey and hands the result, along with the class's
 * resourceCulture, to Manager.GetString. The methods keep no state of their own. Instead they read
 * the shared Manager and resourceCulture members of the partial class on every call, so a change
 * to either is seen by the next call. No method depends on another, so they can be called in any
 * order and any number of times.
 */
namespace App.Resources
{
    internal partial class LocalizedStrings
    {
        /// <summary>
        /// Passes id 113402 to GetKey and looks up the resulting key for resourceCulture. Nothing
        /// is cached here, so every call repeats both steps and reflects the culture in effect at
        /// that moment.
        /// </summary>
        internal static string ResourceText01()
        {
            // GetKey's result is an argument to GetString, so GetKey always runs first. If it
            // throws, GetString is never reached and the exception goes to the caller.
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113402), resourceCulture);
        }

        /// <summary>
        /// The digits in a method's name do not track its id. This method reads 113418, the id that
        /// follows 113402, so use the literal in the body, not the name, to find which key a method
        /// uses.
        /// </summary>
        internal static string ResourceText022()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113418), resourceCulture);
        }

        /// <summary>
        /// The id is a literal, not an offset from a base value. Renaming or moving this method
        /// keeps its string, but changing 113434 sends the lookup to a different key.
        /// </summary>
        internal static string ResourceText03()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113434), resourceCulture);
        }

        /// <summary>
        /// The lookup uses 113450. Nothing prevents two methods from sharing an id, so a copied
        /// accessor keeps its source's string until the literal is changed.
        /// </summary>
        internal static string ResourceText0411()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113450), resourceCulture);
        }

        internal static string ResourceText056()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113466), resourceCulture);
        }

        /// <summary>
        /// The culture goes to GetString, not to GetKey. Only the lookup depends on
        /// resourceCulture, so the key derived from 113482 is the same whatever culture is active.
        /// </summary>
        internal static string ResourceText06()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113482), resourceCulture);
        }

        internal static string ResourceText074()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113498), resourceCulture);
        }

        /// <summary>
        /// Each accessor is a single expression with no branch. Whatever GetString returns for the
        /// key from 113514 reaches the caller unchanged, with no check or fallback in between.
        /// </summary>
        internal static string ResourceText084()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113514), resourceCulture);
        }

        internal static string ResourceText092()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113530), resourceCulture);
        }

        /// <summary>
        /// Reads id 113546. Because the method takes no parameters, the only inputs that can change
        /// its result are resourceCulture and whatever Manager holds.
        /// </summary>
        internal static string ResourceText10()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113546), resourceCulture);
        }

        internal static string ResourceText112()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113562), resourceCulture);
        }

        /// <summary>
        /// Resolves id 113578 the same way as the other accessors. It differs from them only in the
        /// number passed to GetKey.
        /// </summary>
        internal static string ResourceText12()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113578), resourceCulture);
        }

        internal static string ResourceText133()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113594), resourceCulture);
        }

        internal static string ResourceText144()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113610), resourceCulture);
        }

        /// <summary>
        /// Id 113626 is resolved afresh on each call. A caller that reads this in a loop pays for
        /// GetKey and GetString every time, since this code keeps no copy.
        /// </summary>
        internal static string ResourceText15()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113626), resourceCulture);
        }

        internal static string ResourceText164()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113642), resourceCulture);
        }

        internal static string ResourceText174()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113658), resourceCulture);
        }

        /// <summary>
        /// Uses 113674. The accessors are internal, so they can be reached from anywhere in the
        /// same assembly.
        /// </summary>
        internal static string ResourceText183()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113674), resourceCulture);
        }

        internal static string ResourceText192()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113690), resourceCulture);
        }

        internal static string ResourceText203()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113706), resourceCulture);
        }

        internal static string ResourceText212()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113722), resourceCulture);
        }

        /// <summary>
        /// Looks up the key for 113738. When adding a string, follow this pattern: choose the id,
        /// pass it to GetKey, and pass resourceCulture as the second argument.
        /// </summary>
        internal static string ResourceText222()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113738), resourceCulture);
        }

        internal static string ResourceText234()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113754), resourceCulture);
        }

        internal static string ResourceText244()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113770), resourceCulture);
        }

        internal static string ResourceText252()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113786), resourceCulture);
        }

        /// <summary>
        /// Reads id 113802. Leaving out resourceCulture would make the call select a different
        /// GetString overload, so the culture argument must stay.
        /// </summary>
        internal static string ResourceText26()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113802), resourceCulture);
        }

        internal static string ResourceText274()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113818), resourceCulture);
        }

        internal static string ResourceText28()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113834), resourceCulture);
        }

        internal static string ResourceText29()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113850), resourceCulture);
        }

        /// <summary>
        /// The key for 113866 is fetched with the current resourceCulture. Two calls made either
        /// side of a culture change can return different text.
        /// </summary>
        internal static string ResourceText30()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113866), resourceCulture);
        }

        internal static string ResourceText314()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113882), resourceCulture);
        }

        internal static string ResourceText322()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113898), resourceCulture);
        }

        internal static string ResourceText33()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113914), resourceCulture);
        }

        internal static string ResourceText342()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113930), resourceCulture);
        }

        /// <summary>
        /// Uses id 113946. As with every accessor here, nothing beyond GetKey and GetString runs,
        /// so any formatting of the text is left to the caller.
        /// </summary>
        internal static string ResourceText35()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113946), resourceCulture);
        }

        internal static string ResourceText362()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113962), resourceCulture);
        }

        internal static string ResourceText37()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113978), resourceCulture);
        }

        internal static string ResourceText382()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(113994), resourceCulture);
        }

        internal static string ResourceText394()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114010), resourceCulture);
        }

        /// <summary>
        /// Resolves id 114026, one in this file's ascending run of literal ids. Each method's
        /// position matches the order of its id.
        /// </summary>
        internal static string ResourceText40()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114026), resourceCulture);
        }

        internal static string ResourceText41()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114042), resourceCulture);
        }

        internal static string ResourceText423()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114058), resourceCulture);
        }

        internal static string ResourceText432()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114074), resourceCulture);
        }

        internal static string ResourceText44()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114090), resourceCulture);
        }

        internal static string ResourceText454()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114106), resourceCulture);
        }

        /// <summary>
        /// Looks up 114122. The method holds no lock and touches no mutable field of its own, so
        /// concurrent calls share only the Manager and resourceCulture members.
        /// </summary>
        internal static string ResourceText46()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114122), resourceCulture);
        }

        internal static string ResourceText473()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114138), resourceCulture);
        }

        internal static string ResourceText482()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114154), resourceCulture);
        }

        internal static string ResourceText49()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114170), resourceCulture);
        }

        internal static string ResourceText502()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114186), resourceCulture);
        }

        internal static string ResourceText51()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114202), resourceCulture);
        }

        /// <summary>
        /// Fetches the string for 114218. Its body has the same shape as its neighbours', so a
        /// change to the lookup pattern must be made in every accessor.
        /// </summary>
        internal static string ResourceText522()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114218), resourceCulture);
        }

        internal static string ResourceText533()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114234), resourceCulture);
        }

        internal static string ResourceText54()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114250), resourceCulture);
        }

        internal static string ResourceText55()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114266), resourceCulture);
        }

        internal static string ResourceText56()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114282), resourceCulture);
        }

        internal static string ResourceText574()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114298), resourceCulture);
        }

        /// <summary>
        /// Reads id 114314 through GetKey and then GetString, in that fixed order, like the rest of
        /// the file.
        /// </summary>
        internal static string ResourceText58()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114314), resourceCulture);
        }

        internal static string ResourceText59()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114330), resourceCulture);
        }

        internal static string ResourceText603()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114346), resourceCulture);
        }

        internal static string ResourceText61()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114362), resourceCulture);
        }

        internal static string ResourceText62()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114378), resourceCulture);
        }

        internal static string ResourceText63()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114394), resourceCulture);
        }

        /// <summary>
        /// Uses 114410. An exception from Manager.GetString is not caught here and reaches the
        /// caller.
        /// </summary>
        internal static string ResourceText64()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114410), resourceCulture);
        }

        internal static string ResourceText653()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114426), resourceCulture);
        }

        internal static string ResourceText662()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114442), resourceCulture);
        }

        internal static string ResourceText674()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114458), resourceCulture);
        }

        internal static string ResourceText683()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114474), resourceCulture);
        }

        /// <summary>
        /// Resolves id 114490. The accessor returns the string directly, without storing it, so
        /// later culture changes are picked up.
        /// </summary>
        internal static string ResourceText69()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114490), resourceCulture);
        }

        internal static string ResourceText703()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114506), resourceCulture);
        }

        internal static string ResourceText713()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114522), resourceCulture);
        }

        /// <summary>
        /// Looks up the key for 114536. This method and the one below are the last two ids in this
        /// file.
        /// </summary>
        internal static string ResourceText722()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114536), resourceCulture);
        }

        /// <summary>
        /// The final accessor here uses 114552, the highest id in this file. A new accessor needs
        /// its own literal id passed to GetKey in the same way.
        /// </summary>
        internal static string ResourceText732()
        {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(114552), resourceCulture);
        }
    }
}
