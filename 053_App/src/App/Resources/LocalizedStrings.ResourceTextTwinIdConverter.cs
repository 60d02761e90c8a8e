/*
 * Returns localized strings through 73 parameterless static accessors on the LocalizedStrings
 * partial class. Each accessor passes its own integer constant to ResourceIds.IdConverter.Decode
 * and hands the result, with the class's resourceCulture value, to Manager.GetString, returning
 * what that yields unchanged. Nothing here writes state; the only shared inputs are Manager and
 * resourceCulture, read afresh on every call. The accessors are declared in ordinal order of their
 * names, and their constants rise from 104058 to 105210 in steps of 16 in that same order, so the
 * accessor at position k (counting from zero) carries 104058 + 16 × k.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its callers, so every use is a
        /// real call with its own stack frame and shows up in stack traces. SpecialName sets the
        /// specialname metadata flag on the method, which tools and compilers may treat differently
        /// from an ordinary member. Both attributes appear unchanged on every accessor below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText01() {
            // Two steps run in a fixed order on every call: Decode turns 104058, the first
            // constant in the run (k = 0), into the lookup argument, then GetString resolves it
            // against resourceCulture. Nothing is cached, so repeated calls repeat both steps, and
            // an exception from either step reaches the caller because nothing here catches it.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104058), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText02() {
            // At k = 1 the constant is 104058 + 16 × 1 = 104074, one step above ResourceText01's.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104074), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText0310() {
            // Sits third because "0310" sorts before "042" under ordinal comparison ('3' < '4');
            // its constant follows the same stride, 104058 + 16 × 2 = 104090.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104090), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText042() {
            // At k = 3: 104058 + 48 = 104106. The accessor has no parameters, so this constant is
            // the only input that differs between it and its neighbours.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104106), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText05() {
            // resourceCulture is read when this line runs rather than captured earlier, so
            // changing it before a call changes the culture this lookup uses, while strings
            // already returned stay as they were.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104122), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText064() {
            // At k = 5: 104058 + 80 = 104138.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText075() {
            // Whatever GetString yields goes straight back to the caller with no null or empty
            // check and no fallback text, so any handling of a missing entry is left to the
            // caller.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104154), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText08() {
            // At k = 7: 104058 + 112 = 104170.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104170), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText09() {
            // "09" sorts after "08" and before "103", so this accessor closes the run whose names
            // begin with '0'; at k = 8 the constant is 104058 + 128 = 104186.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104186), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText103() {
            // At k = 9: 104058 + 144 = 104202, the first constant of the names beginning with '1'.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104202), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText113() {
            // The accessor is static and internal, so code elsewhere in the same assembly calls it
            // directly, with no instance to create first.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104218), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText122() {
            // At k = 11: 104058 + 16 × 11 = 104234.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104234), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText132() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104250), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText143() {
            // At k = 13: 104058 + 208 = 104266.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104266), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText152() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText162() {
            // At k = 15: 104058 + 240 = 104298.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104298), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText17() {
            // "17" sorts after "162" because '7' > '6' at the second character, so ResourceText17
            // follows ResourceText162 even though its name is shorter; at k = 16 the constant is
            // 104058 + 256 = 104314.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104314), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText182() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104330), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText193() {
            // At k = 18: 104058 + 288 = 104346.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104346), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText20() {
            // "20" is a prefix of "213", so it sorts first; at k = 19 the constant is 104058 + 304
            // = 104362.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText213() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104378), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText22() {
            // "22" comes after "213" ('2' > '1' at the second character) and before "233"
            // (prefix); at k = 21: 104058 + 336 = 104394.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104394), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText233() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104410), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText242() {
            // At k = 23: 104058 + 368 = 104426. Both steps run on the calling thread with no
            // locking here, so any concurrency rules belong to Decode and Manager.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText253() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104442), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText263() {
            // At k = 25: 104058 + 400 = 104458.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104458), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText27() {
            // "27" follows "263" and precedes "282"; at k = 26 the constant is 104058 + 416 =
            // 104474.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104474), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText282() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104490), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText292() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104506), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText302() {
            // At k = 29: 104058 + 464 = 104522.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104522), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText31() {
            // "31" and "32" are neighbours in ordinal order, so their constants, 104538 and
            // 104554, are neighbours in the stride as well.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104538), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText32() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104554), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText332() {
            // At k = 32: 104058 + 512 = 104570.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104570), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText34() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104586), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText353() {
            // At k = 34: 104058 + 544 = 104602.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104602), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText363() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104618), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText373() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104634), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText383() {
            // At k = 37: 104058 + 592 = 104650.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104650), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText393() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104666), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText402() {
            // At k = 39: 104058 + 624 = 104682, the first constant of the names beginning with
            // '4'.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104682), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText414() {
            // At k = 40: 104058 + 640 = 104698. Only the constant distinguishes this accessor from
            // the others: the call shape, the culture argument and the Manager target are the same
            // in all of them.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104698), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText422() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104714), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText43() {
            // "43" is a prefix of "443", so it comes first; at k = 42: 104058 + 672 = 104730.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104730), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText443() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104746), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText45() {
            // At k = 44: 104058 + 704 = 104762.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104762), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText462() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104778), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText474() {
            // At k = 46: 104058 + 736 = 104794.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText48() {
            // "48" follows "474" and precedes "492"; at k = 47 the constant is 104058 + 752 =
            // 104810.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104810), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText492() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104826), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText503() {
            // At k = 49: 104058 + 784 = 104842, the first constant of the names beginning with
            // '5'.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104842), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText514() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104858), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText52() {
            // At k = 51: 104058 + 816 = 104874; ResourceText53 follows at 104890.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104874), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText53() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104890), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText542() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104906), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText554() {
            // At k = 54: 104058 + 864 = 104922.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104922), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText562() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104938), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText573() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104954), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText583() {
            // At k = 57: 104058 + 912 = 104970.
            return Manager.GetString(ResourceIds.IdConverter.Decode(104970), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText593() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(104986), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText604() {
            // At k = 59 the constant passes 105000: 104058 + 944 = 105002. The argument is an int
            // literal, so values in this range are far from any overflow.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105002), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText613() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(105018), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText622() {
            // At k = 61: 104058 + 976 = 105034.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105034), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText632() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(105050), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText643() {
            // At k = 63: 104058 + 1008 = 105066.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105066), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText65() {
            // "65" is a prefix of none of its neighbours and sorts after "643" because '5' > '4';
            // at k = 64 the constant is 104058 + 1024 = 105082.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105082), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText66() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(105098), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText673() {
            // At k = 66: 104058 + 1056 = 105114, between ResourceText66 (105098) and
            // ResourceText68 (105130).
            return Manager.GetString(ResourceIds.IdConverter.Decode(105114), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText68() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(105130), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText692() {
            // At k = 68: 104058 + 1088 = 105146.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105146), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText702() {
            return Manager.GetString(ResourceIds.IdConverter.Decode(105162), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText71() {
            // "71" follows "702" ('1' > '0' at the second character) and precedes "723"; at k =
            // 70: 104058 + 1120 = 105178.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105178), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText723() {
            // At k = 71: 104058 + 1136 = 105194.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105194), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText73() {
            // Last accessor, k = 72: 104058 + 16 × 72 = 105210, the highest constant in the run.
            // Continuing the same stride past it would give 105226.
            return Manager.GetString(ResourceIds.IdConverter.Decode(105210), resourceCulture);
        }
    }
}
