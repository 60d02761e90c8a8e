/*
 * Supplies text through parameterless static accessors on the partial LocalizedStrings class, one
 * string per accessor. Each accessor turns a fixed integer into a resource name by calling
 * ResourceKeys.KeyTable.GetKey, then passes that name and the shared resourceCulture member to
 * ResourceManager.GetString and returns the result. No accessor stores what it returns, so every
 * call repeats both lookups and reads resourceCulture afresh. All 72 accessors have the same shape
 * and differ only in name and integer. In declaration order the integers run from 94322 upward in
 * steps of 16.
 */
namespace wMOFqeK0KhAobouu4x {
    internal partial class LocalizedStrings {

        /// <summary>
        /// LocalizedText1301 passes 94322, the lowest integer here, to GetKey and uses the returned
        /// key unchanged as the resource name. The NoInlining attribute, repeated on every
        /// accessor, tells the JIT not to copy the body into callers, so each accessor keeps its
        /// own call frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1301() {
            // GetKey runs first because its result is an argument to GetString. Nothing here
            // catches exceptions, so a failure in either call goes straight to the caller of the
            // accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94322), resourceCulture);
        }
        
        /// <summary>
        /// A name's numeric suffix does not follow its integer. LocalizedText027 passes 94338, just
        /// 16 more than LocalizedText1301, so you cannot work out an integer from a name or a name
        /// from an integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText027() {
            // resourceCulture is read each time the accessor runs, not once. If its value changes
            // between two calls, the same accessor can return text for a different culture with no
            // change to this method.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94338), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText03 passes 94354, which is 94322 plus 2 × 16 = 32, matching its place as the
        /// third accessor in declaration order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94354), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText04 passes 94370, which is 94322 + 3 × 16 = 94370. The stride of 16 from the
        /// accessor before it holds for every adjacent pair in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94370), resourceCulture);
        }
        
        /// <summary>
        /// These methods take no parameters, so a caller cannot choose a culture or key per call.
        /// The only inputs are the fixed integer and the shared resourceCulture member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94386), resourceCulture);
        }
        
        /// <summary>
        /// The string goes back exactly as GetString returns it, with no trimming, formatting or
        /// null check. Callers see whatever the lookup produced.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText062() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94402), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText1307 passes 94418, which is six steps of 16 above 94322. The same offset
        /// appears in the name, since 1307 minus 1301 is also six.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1307() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94418), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText088 passes 94434, which is 94322 + 7 × 16 = 94434, the eighth accessor's
        /// integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText088() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94434), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText092() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94450), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText105 passes 94466, which is 9 × 16 = 144 above 94322. Its suffix 105 has no
        /// arithmetic link to that offset.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText105() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94466), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText116() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94482), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText125() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94498), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText13 passes 94514, which is 94322 + 12 × 16 = 94514. The name's 13 and the 12
        /// steps do not correspond.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText13() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94514), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText147() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94530), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText154() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94546), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText162() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94562), resourceCulture);
        }
        
        /// <summary>
        /// The accessors differ only in their integer. An accessor given the same integer as
        /// another would make identical GetKey and GetString calls and so read the same entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText175() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94578), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText182() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94594), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText193() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94610), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText203() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94626), resourceCulture);
        }
        
        /// <summary>
        /// For LocalizedText1301, 1307, 1321, 1323, 1325, 1331, 1335, 1352, 1354 and 1356, the
        /// suffix minus 1301 equals the number of 16-steps above 94322. For example, 1321 gives 20,
        /// and 94322 + 20 × 16 = 94642, the integer used here. No other name in this class follows
        /// that rule.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1321() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94642), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText222() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94658), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText1323 passes 94674, which is 22 steps of 16 above 94322. This matches the
        /// 1323 minus 1301 rule.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1323() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94674), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText245() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94690), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1325() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94706), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText26 passes 94722, which is 94322 + 25 × 16 = 94722, the twenty-sixth
        /// accessor in order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94722), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText274() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94738), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText286() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94754), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText294() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94770), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText305() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94786), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText1331 passes 94802, and 30 × 16 = 480 above 94322 gives that value. The
        /// suffix rule for 13xx names holds again here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1331() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94802), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText325() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94818), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText336() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94834), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText342() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94850), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1335() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94866), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText362 passes 94882, which is 94322 + 35 × 16 = 94882. The gap of 16 from
        /// LocalizedText1335's 94866 is the usual step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText362() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94882), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText372() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94898), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText388() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94914), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText395() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94930), resourceCulture);
        }
        
        /// <summary>
        /// Being internal static, every accessor can be called from anywhere in the assembly
        /// without creating a LocalizedStrings instance. The class-level ResourceManager and
        /// resourceCulture members are what they share.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText403() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94946), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText414() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94962), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText426() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94978), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText435() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(94994), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText446 passes 95010, which is 43 steps of 16 above 94322 (43 × 16 = 688).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText446() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95010), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText452() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95026), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText463() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95042), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText474() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95058), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText486() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95074), resourceCulture);
        }
        
        /// <summary>
        /// Each call repeats the key lookup and the resource lookup. A caller that needs the same
        /// text many times in a loop pays for both lookups on every call unless it keeps the
        /// returned string itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText497() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95090), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText507() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95106), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText512() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95122), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText1352 passes 95138, which is 51 steps above 94322 (51 × 16 = 816), as the
        /// 13xx suffix rule predicts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1352() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText533() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95154), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1354() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95170), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText554() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95186), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText1356 passes 95202, which is 55 × 16 = 880 above 94322. It is the last
        /// accessor whose name follows the 13xx suffix rule.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1356() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95202), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText576() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95218), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText586() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95234), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText59 passes 95250, which is 94322 + 58 × 16 = 95250. The short suffix 59 does
        /// not reflect that position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95250), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText603() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95266), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText623() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95298), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText633() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95314), resourceCulture);
        }
        
        /// <summary>
        /// The integer literal is the only thing that ties an accessor to its text. Changing it
        /// here changes which key GetKey produces, and so which entry comes back, while every
        /// caller keeps the same method name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText643() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95330), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText653() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95346), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText665() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText673() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95378), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText684 passes 95394, which is 67 steps of 16 above 94322 (67 × 16 = 1072).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText684() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95394), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText694() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95410), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText704() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText713() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95442), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText727 passes 95458, the highest integer here, which is 94322 + 71 × 16 =
        /// 95458. That makes it the seventy-second and last accessor in the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText727() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(95458), resourceCulture);
        }
    }
}
