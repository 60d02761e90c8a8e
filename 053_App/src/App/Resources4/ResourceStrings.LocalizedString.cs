/*
 * Exposes a run of parameterless static accessors that each return one localized string by a
 * two-step lookup: a fixed integer goes to ResourceKeys.KeyTable.GetKey, and the key it yields is
 * passed with the shared static resourceCulture to Manager.GetString. The integers rise by 16 from
 * one method to the next in declaration order, from 97660 up to 98796, so the 72 accessors pass 72
 * distinct integers. The accessors hold no state of their own; they share only Manager,
 * resourceCulture and the key table, and no call order is needed among them. Every accessor is
 * marked NoInlining, so each call really enters that method.
 */
namespace App.Resources4 {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class ResourceStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into callers, so each call enters the
        /// method itself and it shows as its own frame in stack traces; the same attribute sits on
        /// every accessor below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString014() {
            // Argument 97660 is the lowest in the run. C# evaluates the Manager receiver first,
            // then GetKey(97660), then reads resourceCulture, and only then calls GetString, so
            // the key is resolved before the culture is read.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97660), resourceCulture);
        }
        
        /// <summary>
        /// 97676 is 97660 plus 16, the same step that separates every neighboring pair of accessors
        /// in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString022() {
            // Which entry comes back depends only on the integer, not on the method name: renaming
            // LocalizedString022 leaves its result as it is, while editing 97676 changes which key
            // GetKey returns.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97676), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString032() {
            // Nothing is cached here, so each call repeats both the GetKey and the GetString
            // lookup; if resourceCulture changes between two calls, the second call already uses
            // the new culture.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97692), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString042() {
            // If GetKey throws for 97708, GetString is never reached and the exception goes
            // straight to the caller, because the argument is evaluated before the call.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97708), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString05() {
            // Fifth accessor in declaration order; its integer 97724 equals 97660 + 4 × 16.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97724), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString064() {
            // The result is whatever Manager.GetString returns for this key and culture; this
            // accessor adds no null check, default text or fallback, so any handling of a missing
            // entry falls to the caller.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97740), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString074() {
            // Being internal and static, this accessor can be called from any code in the same
            // assembly without an instance of ResourceStrings.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97756), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString083() {
            // 97772 = 97660 + 7 × 16, the eighth value in the run.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97772), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString095() {
            // Two accessors passing the same integer would get the same key and so the same
            // string. In this class no integer repeats, because each one is 16 above the one
            // before.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97788), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString105() {
            // 97804 = 97660 + 9 × 16; the tenth accessor.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97804), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString112() {
            // The culture argument is the shared static resourceCulture, not a parameter, so every
            // accessor follows one culture setting at a time and a caller cannot ask for another
            // culture through this method.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97820), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString122() {
            // Twelfth value: 97836 = 97660 + 11 × 16.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString134() {
            // The method takes no arguments and has no side effects of its own; its whole behavior
            // comes from GetKey(97852) and from Manager.GetString.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97852), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString144() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97868), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString154() {
            // 97884 = 97660 + 14 × 16, the fifteenth step.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97884), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString165() {
            // Because the key is computed on each call through GetKey, a change in what GetKey
            // returns for 97900 shows up here with no edit to this method.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97900), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString173() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97916), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString18() {
            // Eighteenth value: 97932 = 97660 + 17 × 16.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97932), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString194() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97948), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString205() {
            // 97964 = 97660 + 19 × 16; the next accessor continues with 97980.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97964), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString213() {
            // 97980 = 97660 + 20 × 16 = 97660 + 320.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97980), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString22() {
            // The return type is string and the lookup result is passed through unchanged, so
            // formatting or placeholder substitution, if any, happens in the caller.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97996), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString232() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98012), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString243() {
            // 98028 = 97660 + 23 × 16, the twenty-fourth value.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString253() {
            // 98044 = 97660 + 24 × 16 = 97660 + 384.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98044), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString26() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98060), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString274() {
            // An exception from Manager.GetString, for example for a culture or key it cannot
            // serve, is not caught here and reaches the caller unchanged.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98076), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString285() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98092), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString293() {
            // 98108 = 97660 + 28 × 16, the twenty-ninth step.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98108), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString305() {
            // Like its neighbors, this accessor reads Manager and resourceCulture again on every
            // call; it keeps no copy of either.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString314() {
            // 98140 = 97660 + 30 × 16 = 97660 + 480, the thirty-first value.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98140), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString32() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString332() {
            // 98172 = 97660 + 32 × 16 = 97660 + 512; the thirty-third accessor.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98172), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString344() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98188), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString35() {
            // Thirty-fifth in order: 98204 = 97660 + 34 × 16.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString365() {
            // 98220 = 97660 + 35 × 16 = 97660 + 560.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98220), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString372() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString384() {
            // Only the integer literal tells this accessor apart from the others, so swapping the
            // literals of two accessors swaps the strings they return.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98252), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString393() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98268), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString403() {
            // 98284 = 97660 + 39 × 16; the next accessor reaches 98300, forty steps above the
            // start.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString414() {
            // 98300 = 97660 + 40 × 16 = 97660 + 640.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString425() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98316), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString435() {
            // NoInlining keeps this call a real call even when the JIT would otherwise fold such a
            // short body into its caller.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98332), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString44() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98348), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString45() {
            // 98364 = 97660 + 44 × 16, the forty-fifth value.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString463() {
            // 98380 = 97660 + 45 × 16 = 97660 + 720.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString472() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98396), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString483() {
            // Nothing checks the result for null or for an empty string; callers that show it
            // directly get whatever the lookup produced.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98412), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString494() {
            // 98428 = 97660 + 48 × 16 = 97660 + 768; the forty-ninth accessor.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98428), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString503() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString512() {
            // 98460 = 97660 + 50 × 16 = 97660 + 800, the fifty-first value.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98460), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString523() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98476), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString533() {
            // The same GetKey-then-GetString order applies here: the key for 98492 is resolved
            // before resourceCulture is read.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98492), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString544() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98508), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString553() {
            // 98524 = 97660 + 54 × 16; the fifty-fifth step.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString564() {
            // 98540 = 97660 + 55 × 16 = 97660 + 880.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98540), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString572() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98556), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString584() {
            // Being static, this accessor works without constructing ResourceStrings, and
            // concurrent callers share the same Manager and resourceCulture.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString592() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98588), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString60() {
            // 98604 = 97660 + 59 × 16, the sixtieth value; the next accessor, with 98620, is 60
            // steps above the start.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString613() {
            // 98620 = 97660 + 60 × 16 = 97660 + 960.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98620), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString622() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98636), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString633() {
            // No validation is done on the integer before GetKey receives it; whatever GetKey does
            // with 98652 decides the key.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98652), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString644() {
            // 98668 = 97660 + 63 × 16; the sixty-fourth accessor.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98668), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString652() {
            // 98684 = 97660 + 64 × 16 = 97660 + 1024.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString664() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98700), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString674() {
            // A change to resourceCulture takes effect here on the next call, since the field is
            // read afresh inside this method each time.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString683() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98732), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString692() {
            // 98748 = 97660 + 68 × 16, the sixty-ninth value.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98748), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString705() {
            // Seventieth accessor: 98764 = 97660 + 69 × 16.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString712() {
            // 98780 = 97660 + 70 × 16 = 97660 + 1120; one step remains after this.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98780), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString722() {
            // Last and highest integer in the run: 98796 = 97660 + 71 × 16 = 97660 + 1136, so the
            // class holds 72 accessors, numbered 0 through 71 by their step from 97660.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(98796), resourceCulture);
        }
    }
}
