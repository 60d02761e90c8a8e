/*
 * Exposes 72 static accessors on the internal Resources class, each returning one localized
 * string. Every accessor reads the class's ResourceManager into a local, gets a resource name by
 * passing a fixed integer to ResourceKeys.KeyTable.yFDGQpE1RvI, and calls GetString with that name
 * and the class's resourceCulture field. The integers start at 82802 and rise by 16 per accessor
 * in declaration order, ending at 83938. Nothing here writes any state. Each result depends on the
 * name returned for the integer, the resources the manager can find, and the culture held in
 * resourceCulture when the call is made.
 */
namespace wMOFqeK0KhAobouu4x {
    internal partial class Resources {
        
        /// <summary>
        /// First of the 72 accessors and the base of the sequence: it passes 82802, and the n-th
        /// accessor in declaration order passes 82802 + 16 × (n − 1). NoInlining stops the JIT from
        /// merging this body into callers, so each use stays a real call with its own frame in
        /// stack traces. SpecialName sets the specialname metadata flag that the C# compiler also
        /// emits on property accessors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText01() {
            // The manager reference is taken before the name is computed. Every accessor in this
            // class uses the same read-then-lookup shape against the same property, so a change to
            // how that property yields the manager affects all 72.
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            // C# evaluates arguments left to right, so yFDGQpE1RvI runs before resourceCulture is
            // read. GetString searches the requested culture, then its parents, then the neutral
            // resources, and returns null if the name is found nowhere. A null culture argument
            // makes it use CurrentUICulture.
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82802), resourceCulture);
        }

        /// <summary>
        /// Second accessor, passing 82818, which is 82802 + 16 × 1. The trailing digits of the
        /// method names do not step with the integers, so the formula above depends on an
        /// accessor's place in the file, not on its name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText022() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            // Nothing is cached between calls. Each call computes the name again and repeats the
            // lookup, so yFDGQpE1RvI runs every time this text is requested.
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82818), resourceCulture);
        }

        /// <summary>
        /// Third accessor, passing 82834 (82818 + 16). If the name resolves to a resource whose
        /// value is not a string, GetString throws InvalidOperationException instead of returning
        /// it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText03() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82834), resourceCulture);
        }

        /// <summary>
        /// Fourth accessor, passing 82850. If no resource set can be located for the culture or the
        /// neutral fallback, GetString throws MissingManifestResourceException rather than
        /// returning null, so absent resources surface at call time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText042() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82850), resourceCulture);
        }

        /// <summary>
        /// Fifth accessor, passing 82866, which is 82802 + 16 × 4 = 82802 + 64. The text follows
        /// whatever resourceCulture holds at the moment of the call, so assigning that field
        /// between two calls can give two different strings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText05() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82866), resourceCulture);
        }

        /// <summary>
        /// Sixth accessor, passing 82882. If the name call ever yields null, GetString throws
        /// ArgumentNullException, because it requires a resource name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText062() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82882), resourceCulture);
        }

        /// <summary>
        /// Seventh accessor, passing 82898. C# string concatenation treats a null result as empty
        /// text, while calling a member on it throws NullReferenceException. A missing entry
        /// therefore shows up differently depending on how the value is used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText072() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82898), resourceCulture);
        }

        /// <summary>
        /// Eighth accessor, passing 82914 (82898 + 16). GetString matches names case-sensitively
        /// unless the manager's IgnoreCase property is true, so the exact casing of the computed
        /// name decides whether an entry is found.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText083() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82914), resourceCulture);
        }

        /// <summary>
        /// Ninth accessor, passing 82930. Working the formula, 82802 + 16 × 8 = 82930, so the step
        /// of 16 holds through the first nine entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText092() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82930), resourceCulture);
        }

        /// <summary>
        /// Tenth accessor, passing 82946, worked from the formula as 82802 + 144. The manager
        /// reference lives only in the local for the length of this call and is not kept in a
        /// field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText102() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82946), resourceCulture);
        }

        /// <summary>
        /// Eleventh accessor, passing 82962. The method takes no parameters, so repeated calls ask
        /// for the same resource under the same culture. Only a change to resourceCulture or to the
        /// available resources alters the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText112() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82962), resourceCulture);
        }

        /// <summary>
        /// Twelfth accessor, passing 82978 (82962 + 16). Internal visibility limits callers to this
        /// assembly and to any assembly it grants access through InternalsVisibleTo.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText12() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82978), resourceCulture);
        }

        /// <summary>
        /// Thirteenth accessor, passing 82994, the last integer below 83000. The next accessor
        /// moves to 83010 and keeps the step of 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText132() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(82994), resourceCulture);
        }
        
        /// <summary>
        /// Fourteenth accessor, passing 83010. Despite the specialname flag, this is declared as an
        /// ordinary static method, so C# callers invoke it with parentheses.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText143() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83010), resourceCulture);
        }

        /// <summary>
        /// Fifteenth accessor, passing 83026. An exception thrown by the name call or by GetString
        /// is not caught here and reaches the caller unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText153() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83026), resourceCulture);
        }
        
        /// <summary>
        /// Sixteenth accessor, passing 83042, which is 82802 + 16 × 15 = 82802 + 240.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText16() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83042), resourceCulture);
        }

        /// <summary>
        /// Seventeenth accessor, passing 83058. No two accessors share an integer, because each
        /// value in the run from 82802 to 83938 appears exactly once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText17() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83058), resourceCulture);
        }

        /// <summary>
        /// Eighteenth accessor, passing 83074. ResourceManager loads and caches a resource set the
        /// first time a culture is used, so the first lookup for a new culture can take longer than
        /// later ones.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText18() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83074), resourceCulture);
        }

        /// <summary>
        /// Nineteenth accessor, passing 83090 (83074 + 16). The body matches its neighbours except
        /// for that integer, so the integer alone determines which text is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText19() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83090), resourceCulture);
        }

        /// <summary>
        /// Twentieth accessor, passing 83106, which is 82802 + 16 × 19 = 82802 + 304.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText20() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83106), resourceCulture);
        }

        /// <summary>
        /// Twenty-first accessor, passing 83122. The string is returned as stored for the resolved
        /// culture; this method does no trimming, formatting or placeholder substitution.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText212() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83122), resourceCulture);
        }

        /// <summary>
        /// Twenty-second accessor, passing 83138. If resourceCulture names a culture with no entry
        /// of this name, the parent and neutral resources are tried before null is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText222() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83138), resourceCulture);
        }

        /// <summary>
        /// Twenty-third accessor, passing 83154 (83138 + 16). Reordering the accessors would not
        /// change any result, since each carries its own integer, but the spacing pattern in
        /// declaration order would no longer hold.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText23() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83154), resourceCulture);
        }

        /// <summary>
        /// Twenty-fourth accessor, passing 83170, which is 82802 + 16 × 23 = 82802 + 368.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText24() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83170), resourceCulture);
        }

        /// <summary>
        /// Twenty-fifth accessor, passing 83186 (82802 + 16 × 24), the first one past the first
        /// third of the run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText252() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83186), resourceCulture);
        }

        /// <summary>
        /// Twenty-sixth accessor, passing 83202. The result is always a string, so a caller that
        /// needs a number or another kind of value must parse the text itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText262() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83202), resourceCulture);
        }

        /// <summary>
        /// Twenty-seventh accessor, passing 83218 (83202 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText272() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83218), resourceCulture);
        }

        /// <summary>
        /// Twenty-eighth accessor, passing 83234, or 82802 + 16 × 27 = 82802 + 432.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText282() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83234), resourceCulture);
        }

        /// <summary>
        /// Twenty-ninth accessor, passing 83250. If no entry has this name, the call yields null
        /// here rather than an exception, provided a resource set exists somewhere along the
        /// culture chain.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText292() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83250), resourceCulture);
        }

        /// <summary>
        /// Thirtieth accessor, passing 83266, which is 82802 + 464.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText302() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83266), resourceCulture);
        }

        /// <summary>
        /// Thirty-first accessor, passing 83282 (83266 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText31() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83282), resourceCulture);
        }

        /// <summary>
        /// Thirty-second accessor, passing 83298. Adding 16 × 31 = 496 to 82802 gives the same
        /// value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText322() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83298), resourceCulture);
        }

        /// <summary>
        /// Thirty-third accessor, passing 83314. It reads the same resourceCulture field as every
        /// other accessor, so one assignment to that field changes the culture used by all 72.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText333() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83314), resourceCulture);
        }

        /// <summary>
        /// Thirty-fourth accessor, passing 83330 (83314 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText342() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83330), resourceCulture);
        }

        /// <summary>
        /// Thirty-fifth accessor, passing 83346, which is 82802 + 16 × 34 = 82802 + 544.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText35() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83346), resourceCulture);
        }

        /// <summary>
        /// Thirty-sixth accessor, passing 83362, the last of the first half of the run: it and the
        /// 35 before it make 36, and the other 36 follow.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText362() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83362), resourceCulture);
        }

        /// <summary>
        /// Thirty-seventh accessor, passing 83378, the first of the second half (82802 + 16 × 36 =
        /// 82802 + 576).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText373() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83378), resourceCulture);
        }

        /// <summary>
        /// Thirty-eighth accessor, passing 83394 (83378 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText38() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83394), resourceCulture);
        }

        /// <summary>
        /// Thirty-ninth accessor, passing 83410. If the name call throws, the manager has been read
        /// but no lookup has begun, so the call leaves nothing half-done.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText392() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83410), resourceCulture);
        }

        /// <summary>
        /// Fortieth accessor, passing 83426, which is 82802 + 16 × 39 = 82802 + 624.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText40() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83426), resourceCulture);
        }

        /// <summary>
        /// Forty-first accessor, passing 83442 (83426 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText41() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83442), resourceCulture);
        }

        /// <summary>
        /// Forty-second accessor, passing 83458. With InvariantCulture in resourceCulture, only the
        /// neutral resources are consulted for this name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText422() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83458), resourceCulture);
        }

        /// <summary>
        /// Forty-third accessor, passing 83474, or 82802 + 672.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText43() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83474), resourceCulture);
        }

        /// <summary>
        /// Forty-fourth accessor, passing 83490 (83474 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText442() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83490), resourceCulture);
        }

        /// <summary>
        /// Forty-fifth accessor, passing 83506, which is 82802 + 16 × 44 = 82802 + 704.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText45() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83506), resourceCulture);
        }

        /// <summary>
        /// Forty-sixth accessor, passing 83522. The returned text depends on the culture, so
        /// comparing it with a fixed literal can give different outcomes under different cultures.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText46() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83522), resourceCulture);
        }

        /// <summary>
        /// Forty-seventh accessor, passing 83538 (83522 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText472() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83538), resourceCulture);
        }

        /// <summary>
        /// Forty-eighth accessor, passing 83554, which ends the second third of the run: 82802 + 16
        /// × 47 = 82802 + 752.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText48() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83554), resourceCulture);
        }

        /// <summary>
        /// Forty-ninth accessor, passing 83570 (83554 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText49() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83570), resourceCulture);
        }

        /// <summary>
        /// Fiftieth accessor, passing 83586, which is 82802 + 784.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText50() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83586), resourceCulture);
        }

        /// <summary>
        /// Fifty-first accessor, passing 83602, the first integer above 83600 (83586 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText51() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83602), resourceCulture);
        }
        
        /// <summary>
        /// Fifty-second accessor, passing 83618. Because of NoInlining, stack traces and profilers
        /// attribute the lookup to this method by its own name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText522() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83618), resourceCulture);
        }

        /// <summary>
        /// Fifty-third accessor, passing 83634, which is 82802 + 16 × 52 = 82802 + 832.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText532() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83634), resourceCulture);
        }

        /// <summary>
        /// Fifty-fourth accessor, passing 83650 (83634 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText542() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83650), resourceCulture);
        }

        /// <summary>
        /// Fifty-fifth accessor, passing 83666. The GetString result is returned directly, so a
        /// null passes to the caller untouched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText55() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83666), resourceCulture);
        }

        /// <summary>
        /// Fifty-sixth accessor, passing 83682, or 82802 + 880.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText56() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83682), resourceCulture);
        }

        /// <summary>
        /// Fifty-seventh accessor, passing 83698 (83682 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText572() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83698), resourceCulture);
        }

        /// <summary>
        /// Fifty-eighth accessor, passing 83714, which is 82802 + 16 × 57 = 82802 + 912.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText582() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83714), resourceCulture);
        }

        /// <summary>
        /// Fifty-ninth accessor, passing 83730 (83714 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText59() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83730), resourceCulture);
        }

        /// <summary>
        /// Sixtieth accessor, passing 83746, or 82802 + 944; twelve accessors follow it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText602() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83746), resourceCulture);
        }

        /// <summary>
        /// Sixty-first accessor, passing 83762 (83746 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText61() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83762), resourceCulture);
        }

        /// <summary>
        /// Sixty-second accessor, passing 83778, which is 82802 + 16 × 61 = 82802 + 976.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText622() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83778), resourceCulture);
        }

        /// <summary>
        /// Sixty-third accessor, passing 83794 (83778 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText63() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83794), resourceCulture);
        }

        /// <summary>
        /// Sixty-fourth accessor, passing 83810, which is 82802 + 1008.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText64() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83810), resourceCulture);
        }

        /// <summary>
        /// Sixty-fifth accessor, passing 83826 (83810 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText652() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83826), resourceCulture);
        }

        /// <summary>
        /// Sixty-sixth accessor, passing 83842, or 82802 + 16 × 65 = 82802 + 1040.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText66() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83842), resourceCulture);
        }

        /// <summary>
        /// Sixty-seventh accessor, passing 83858 (83842 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText67() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83858), resourceCulture);
        }

        /// <summary>
        /// Sixty-eighth accessor, passing 83874, which is 82802 + 1072.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText68() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83874), resourceCulture);
        }

        /// <summary>
        /// Sixty-ninth accessor, passing 83890 (83874 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText69() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83890), resourceCulture);
        }

        /// <summary>
        /// Seventieth accessor, passing 83906, or 82802 + 16 × 69 = 82802 + 1104.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText70() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83906), resourceCulture);
        }

        /// <summary>
        /// Seventy-first accessor, passing 83922 (83906 + 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText713() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83922), resourceCulture);
        }

        /// <summary>
        /// Last accessor, passing 83938, the highest integer in the run. Since 82802 + 16 × 71 =
        /// 82802 + 1136 = 83938, the run holds 72 accessors, and the next value in the same step
        /// would be 83954.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText723() {
            global::System.Resources.ResourceManager temp = global::wMOFqeK0KhAobouu4x.Resources.ResourceManager;
            return temp.GetString(global::ResourceKeys.KeyTable.yFDGQpE1RvI(83938), resourceCulture);
        }
    }
}
