/*
 * Each of the 72 parameterless static methods returns one localized string. It passes a fixed
 * integer to ResourceKeys.KeyTable.GetKey, hands the resulting key to ResourceManager.GetString
 * together with resourceCulture, and returns the result unchanged. The methods share no state of
 * their own: the only inputs are the constant written in each body and whatever ResourceManager
 * and resourceCulture hold when the call runs. The constants start at 97778 and rise by 16 per
 * method, in the order the methods appear. That order follows the method names sorted as text
 * rather than as numbers. Nothing is cached, so each call repeats both lookups.
 */
namespace wMOFqeK0KhAobouu4x {
    internal partial class ResourceStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into callers, so each call runs as a
        /// separate frame for LocalizedString014. The same attribute is written with the fully
        /// qualified global:: name so a local type named System or Runtime cannot capture it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString014() {
            // C# evaluates arguments left to right, so GetKey(97778) runs first and
            // resourceCulture is read second. The key then names the resource to fetch. Any
            // exception from either call reaches the caller directly, because no try or catch
            // surrounds the return.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97778), resourceCulture);
        }
        
        /// <summary>
        /// Each accessor repeats the NoInlining attribute, so every one stays a distinct call
        /// rather than being folded into its callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString022() {
            // The constant here is 97794, which is 97778 + 16. Every later accessor keeps this 16
            // step, so the position of a method in the list and its argument stay in lockstep.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString035() {
            // This accessor passes 97810, the third value in the sequence (97778 + 2 × 16).
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97810), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString045() {
            // The global:: prefix makes ResourceKeys resolve from the root namespace. Without it,
            // a type named ResourceKeys inside wMOFqeK0KhAobouu4x would be found first and
            // silently change which GetKey is called.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97826), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString052() {
            // Because resourceCulture is read at call time rather than captured, a change to it
            // between two calls of LocalizedString052 can yield different text for the same key
            // 97842.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97842), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString065() {
            // The returned value is passed through with no null check or fallback text. A caller
            // that needs a non-null string must test it after calling LocalizedString065.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97858), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString074() {
            // The argument is a literal constant, so every call of LocalizedString074 passes
            // 97874. Any variation in the result comes from GetKey, ResourceManager or
            // resourceCulture, not from this method.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97874), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString082() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97890), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString093() {
            // Going by the pattern, 97906 sits nine steps of 16 above 97778.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97906), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString105() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97922), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString114() {
            // The method takes no parameters and keeps no local state beyond the two nested calls.
            // Calling it twice in a row simply performs both lookups twice.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97938), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString122() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97954), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString134() {
            // Here 97970 is 97778 + 12 × 16. This matches LocalizedString134 being the thirteenth
            // accessor.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97970), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString142() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(97986), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString153() {
            // The argument passes 98002 here, the first value above 98000. It is still exactly 16
            // above the 97986 used by LocalizedString142.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98002), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString164() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98018), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString173() {
            // Callers that fetch this string repeatedly, for example inside a loop, pay for a
            // GetKey call and a GetString call every time. Any reuse has to be done by storing the
            // result at the call site.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98034), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString182() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98050), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString193() {
            // LocalizedString193 uses 98066. The next accessor is LocalizedString20, not
            // LocalizedString200.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98066), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString20() {
            // Names are sorted as text: "193" < "20" < "212", because the second characters
            // compare '9' > '0' and '0' < '1'. The argument still climbs steadily: 98066, then
            // 98082 here, then 98098.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98082), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString212() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98098), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString223() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98114), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString23() {
            // LocalizedString23 follows LocalizedString223 for the same text ordering. Its
            // argument 98130 keeps the 16 step after 98114.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98130), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString243() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98146), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString252() {
            // As with every accessor here, the method is internal static. It can be called from
            // anywhere in the same assembly without an instance of ResourceStrings.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98162), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString262() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98178), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString273() {
            // 98194 is 97778 + 26 × 16, placing LocalizedString273 twenty-seventh in the list.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98194), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString284() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98210), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString294() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98226), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString302() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98242), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString313() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98258), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString32() {
            // LocalizedString32 sits between LocalizedString313 and LocalizedString334 because
            // "313" < "32" < "334" as text. Its argument is 98274.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98274), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString334() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98290), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString345() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98306), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString353() {
            // No argument checking happens here. Whatever GetKey returns for 98322, including an
            // empty or unexpected key, is handed to GetString as is.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98322), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString365() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98338), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString37() {
            // LocalizedString37 again shows text ordering, falling after LocalizedString365 and
            // before LocalizedString382. The arguments read 98338, 98354, 98370.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98354), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString382() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98370), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString394() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98386), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString40() {
            // LocalizedString40 uses 98402, which is 97778 + 39 × 16. So it is the fortieth
            // accessor, coincidentally matching its numeric suffix.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98402), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString413() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98418), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString425() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98434), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString433() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98450), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString443() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98466), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString453() {
            // The nested call shape is identical across all 72 methods. Only the method name and
            // the integer differ, so a change to how strings are fetched must be repeated in every
            // body.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98482), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString465() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98498), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString474() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98514), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString484() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98530), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString493() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98546), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString503() {
            // 98562 is 97778 + 49 × 16, making LocalizedString503 the fiftieth accessor.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98562), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString514() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98578), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString524() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98594), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString534() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98610), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString543() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98626), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString552() {
            // The argument continues the sequence with 98642, 16 above the 98626 used by
            // LocalizedString543.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98642), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString565() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98658), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString575() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98674), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString584() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98690), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString59() {
            // LocalizedString59 comes after LocalizedString584 and before LocalizedString605. Its
            // argument 98706 sits between their 98690 and 98722.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98706), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString605() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98722), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString61() {
            // Here 98738 belongs to LocalizedString61, while LocalizedString605 above took 98722.
            // This shows again that arguments follow list position, not the numeric suffix.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98738), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString622() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98754), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString633() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98770), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString64() {
            // LocalizedString64 falls between LocalizedString633 and LocalizedString654 under text
            // ordering and passes 98786.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98786), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString654() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98802), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString663() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98818), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString673() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98834), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString683() {
            // 98850 is 97778 + 67 × 16, the sixty-eighth accessor.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98850), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString695() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98866), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString702() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98882), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString712() {
            // The second-to-last accessor passes 98898, 16 below the final value.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98898), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString724() {
            // The final accessor passes 98914, which is 97778 + 71 × 16. This confirms 72
            // accessors spaced evenly by 16 from the first to the last.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(98914), resourceCulture);
        }
    }
}
