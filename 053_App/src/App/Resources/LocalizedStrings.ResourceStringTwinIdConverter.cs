/*
 * Gives the rest of the program one static accessor per localized text, each returning the string
 * stored under a fixed integer id. Every accessor turns its id literal into a lookup key with
 * ResourceIds.IdConverter.ToKey and passes that key, with the shared resourceCulture field, to
 * Manager.GetString. Nothing is cached here, so the text an accessor returns depends on what
 * resourceCulture holds at the moment of the call. The 73 id literals run from 109898 to 111050 in
 * steps of 16, one per accessor in file order, and none repeats.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        /// <summary>
        /// The lowest id, 109898, is where the sequence starts. The key is not stored. ToKey
        /// rebuilds it on every call, so each call repeats both the conversion and the lookup, and
        /// a caller using the text in a loop can hold on to the result.
        /// </summary>
        internal static string ResourceString01() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109898), resourceCulture);
        }

        /// <summary>
        /// 109914 is 109898 + 16, and every later accessor keeps that step. The accessor at
        /// position n, counting from zero in file order, uses 109898 + 16·n. For example, n = 2
        /// gives 109930 in the next method.
        /// </summary>
        internal static string ResourceString024() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109914), resourceCulture);
        }

        /// <summary>
        /// The id is a literal, not derived from the method's name. Renaming an accessor never
        /// changes the text it returns, and editing this number is the only way to point it at
        /// another entry.
        /// </summary>
        internal static string ResourceString0310() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109930), resourceCulture);
        }

        internal static string ResourceString043() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109946), resourceCulture);
        }

        internal static string ResourceString054() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109962), resourceCulture);
        }

        /// <summary>
        /// 109978 = 109898 + 5·16, the sixth accessor in file order. If this literal were changed
        /// to one already used by another accessor, both would return the same text, because the
        /// key depends on the integer alone.
        /// </summary>
        internal static string ResourceString06() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109978), resourceCulture);
        }

        internal static string ResourceString072() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(109994), resourceCulture);
        }

        internal static string ResourceString082() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110010), resourceCulture);
        }

        internal static string ResourceString093() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110026), resourceCulture);
        }

        internal static string ResourceString103() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110042), resourceCulture);
        }

        internal static string ResourceString113() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110058), resourceCulture);
        }

        /// <summary>
        /// The culture argument is read when the call runs. If resourceCulture changes between two
        /// calls, this accessor can return different text for the same id, 110074.
        /// </summary>
        internal static string ResourceString12() {
            // The result goes straight back to the caller with no check or fallback. Whatever
            // GetString yields for this key and culture is exactly what the caller receives.
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110074), resourceCulture);
        }

        internal static string ResourceString13() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110090), resourceCulture);
        }

        internal static string ResourceString142() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110106), resourceCulture);
        }

        internal static string ResourceString15() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110122), resourceCulture);
        }

        internal static string ResourceString16() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110138), resourceCulture);
        }

        internal static string ResourceString17() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110154), resourceCulture);
        }

        internal static string ResourceString183() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110170), resourceCulture);
        }

        internal static string ResourceString19() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110186), resourceCulture);
        }

        /// <summary>
        /// 110202 - 109898 = 304 = 19·16, so this is the twentieth accessor in file order. The
        /// digits in the method name do not follow that position.
        /// </summary>
        internal static string ResourceString202() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110202), resourceCulture);
        }

        internal static string ResourceString213() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110218), resourceCulture);
        }

        internal static string ResourceString222() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110234), resourceCulture);
        }

        internal static string ResourceString23() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110250), resourceCulture);
        }

        internal static string ResourceString24() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110266), resourceCulture);
        }

        /// <summary>
        /// 110282 = 109898 + 24·16. The method body matches its neighbours except for the literal,
        /// so changing the lookup pattern means editing every accessor the same way.
        /// </summary>
        internal static string ResourceString252() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110282), resourceCulture);
        }

        internal static string ResourceString26() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110298), resourceCulture);
        }

        internal static string ResourceString272() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110314), resourceCulture);
        }

        internal static string ResourceString282() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110330), resourceCulture);
        }

        internal static string ResourceString29() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110346), resourceCulture);
        }

        internal static string ResourceString302() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110362), resourceCulture);
        }

        internal static string ResourceString31() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110378), resourceCulture);
        }

        internal static string ResourceString32() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110394), resourceCulture);
        }

        internal static string ResourceString33() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110410), resourceCulture);
        }

        internal static string ResourceString34() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110426), resourceCulture);
        }

        internal static string ResourceString35() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110442), resourceCulture);
        }

        /// <summary>
        /// 110458 = 109898 + 35·16, the thirty-sixth id. An exception thrown by ToKey or GetString
        /// is not caught here and reaches the caller unchanged.
        /// </summary>
        internal static string ResourceString362() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110458), resourceCulture);
        }

        internal static string ResourceString37() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110474), resourceCulture);
        }

        internal static string ResourceString382() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110490), resourceCulture);
        }

        internal static string ResourceString392() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110506), resourceCulture);
        }

        internal static string ResourceString402() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110522), resourceCulture);
        }

        internal static string ResourceString41() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110538), resourceCulture);
        }

        internal static string ResourceString422() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110554), resourceCulture);
        }

        internal static string ResourceString432() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110570), resourceCulture);
        }

        internal static string ResourceString44() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110586), resourceCulture);
        }

        internal static string ResourceString452() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110602), resourceCulture);
        }

        internal static string ResourceString462() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110618), resourceCulture);
        }

        internal static string ResourceString472() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110634), resourceCulture);
        }

        internal static string ResourceString48() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110650), resourceCulture);
        }

        internal static string ResourceString492() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110666), resourceCulture);
        }

        /// <summary>
        /// 110682 = 109898 + 49·16. The accessor is static and reads only shared members, so it can
        /// be called without any instance of LocalizedStrings.
        /// </summary>
        internal static string ResourceString50() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110682), resourceCulture);
        }

        internal static string ResourceString51() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110698), resourceCulture);
        }

        internal static string ResourceString52() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110714), resourceCulture);
        }

        internal static string ResourceString533() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110730), resourceCulture);
        }

        internal static string ResourceString542() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110746), resourceCulture);
        }

        internal static string ResourceString553() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110762), resourceCulture);
        }

        internal static string ResourceString56() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110778), resourceCulture);
        }

        internal static string ResourceString573() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110794), resourceCulture);
        }

        internal static string ResourceString58() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110810), resourceCulture);
        }

        internal static string ResourceString59() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110826), resourceCulture);
        }

        /// <summary>
        /// 110842 = 109898 + 59·16. Moving this method elsewhere in the file breaks the n-to-id
        /// pattern for reading, but the lookup itself stays the same, since the id is fixed in the
        /// body.
        /// </summary>
        internal static string ResourceString603() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110842), resourceCulture);
        }

        internal static string ResourceString612() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110858), resourceCulture);
        }

        internal static string ResourceString62() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110874), resourceCulture);
        }

        internal static string ResourceString633() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110890), resourceCulture);
        }

        internal static string ResourceString643() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110906), resourceCulture);
        }

        internal static string ResourceString65() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110922), resourceCulture);
        }

        internal static string ResourceString662() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110938), resourceCulture);
        }

        internal static string ResourceString672() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110954), resourceCulture);
        }

        /// <summary>
        /// 110970 = 109898 + 67·16. Adding an accessor after the last one and keeping the spacing
        /// would give it 111066, the next value not yet used here.
        /// </summary>
        internal static string ResourceString682() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110970), resourceCulture);
        }

        internal static string ResourceString692() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(110986), resourceCulture);
        }

        internal static string ResourceString702() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(111002), resourceCulture);
        }

        internal static string ResourceString71() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(111018), resourceCulture);
        }

        internal static string ResourceString72() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(111034), resourceCulture);
        }

        /// <summary>
        /// 111050 = 109898 + 72·16, the last of the 73 accessors, so it holds the highest id in
        /// this class part.
        /// </summary>
        internal static string ResourceString733() {
            return Manager.GetString(ResourceIds.IdConverter.ToKey(111050), resourceCulture);
        }
    }
}
