/*
 * Returns localized strings through parameterless static accessors. Each accessor passes one fixed
 * integer to ResourceKeys.KeyTable.GetKey and hands the resulting key, together with
 * resourceCulture, to ResourceManager.GetString. Control runs the same way in every accessor: from
 * the caller to the accessor, then to GetKey, then to GetString. The string goes back unchanged,
 * with no caching, null check, fallback or exception handling in between. Every accessor reads the
 * same resourceCulture at the moment it is called, so the value held then sets the culture for all
 * of them. The accessors differ only in their argument, which rises by 16 from each accessor to
 * the next in file order.
 */
namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into callers. Each call therefore enters
        /// its own frame and keeps its own name in stack traces. Every accessor below carries the
        /// same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString013() {
            // The lookup takes two steps: GetKey turns 107380 into a resource key, and GetString
            // then looks that key up for resourceCulture. Whatever GetString yields, including
            // null or an empty string, is returned to the caller unchanged.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString022() {
            // 107396 is 16 above the previous accessor's 107380. The arguments keep that spacing
            // through the whole file, but no code here checks or relies on it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107396), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString034() {
            // Nothing is stored between calls, so each call repeats both GetKey and GetString. A
            // change to resourceCulture made after one call therefore affects the string returned
            // by the next call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107412), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString04() {
            // The digits in a name do not track the argument. LocalizedString04 follows
            // LocalizedString034 and passes 107428, so identify an accessor by the integer it
            // passes, not by its name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107428), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString05() {
            // If GetKey throws for this argument, nothing here catches the exception. It reaches
            // the caller directly, and GetString is never called.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString06() {
            // An exception raised inside GetString also leaves this accessor unhandled, because
            // the single return expression has no try block around it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107460), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString07() {
            // The methods are static and take no arguments, so callers need no instance. The only
            // inputs are the fixed integer and the shared resourceCulture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107476), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString082() {
            // Because the accessor is internal, only code in its own assembly can call it. The
            // returned string is not checked, trimmed or formatted here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107492), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString094() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107508), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString104() {
            // Each accessor is a single expression with no branches. Its behaviour in any
            // situation is simply what GetKey and GetString do for this argument and the current
            // culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString11() {
            // LocalizedString11 is the eleventh accessor, index 10 counting from zero. Its
            // argument is therefore 107380 + 10 × 16 = 107540, which fits the spacing set by the
            // first accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107540), resourceCulture);
        }

        /// <summary>
        /// With NoInlining, every lookup costs a real call, even from a tight loop. Inlining would
        /// change stack traces and call cost, but not the returned string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107556), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString132() {
            // Changing this argument changes which key GetKey produces and so which resource is
            // read. The string a caller sees follows the argument, not the method name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString144() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107588), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString153() {
            // All the arguments shown are distinct, so no two accessors here make the same GetKey
            // call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107620), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString172() {
            // The order in which accessors are called does not matter, because none of them writes
            // any state. Each result depends only on its argument, resourceCulture, and what
            // GetKey and GetString return at that moment.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107636), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString183() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107652), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString192() {
            // The string key is rebuilt from the integer on every call. The accessor does not keep
            // the key that GetKey produced.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107668), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString202() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString212() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107700), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString22() {
            // LocalizedString22 sits at index 21, so its argument is 107380 + 21 × 16 = 107716.
            // LocalizedString212, just before it, passes 107700.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107716), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107732), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString242() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107748), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString252() {
            // The culture comes only from resourceCulture, never from a parameter. A caller cannot
            // request another culture through this accessor; it has to change resourceCulture
            // before the call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString263() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107780), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString273() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107796), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString282() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107812), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString294() {
            // The text comes straight from GetString. Callers that format, concatenate or display
            // it receive it with no escaping or placeholder substitution done here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107828), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString303() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107844), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString313() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107860), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107876), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString333() {
            // The argument is an int literal and no arithmetic is done on it. Every value shown
            // lies between 107380 and 108516, well within int range, so overflow cannot arise
            // here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107892), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString342() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107908), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString353() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107924), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107940), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString383() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107972), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString392() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(107988), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString402() {
            // 108004 marks index 39, the fortieth accessor: (108004 − 107380) / 16 = 624 / 16 =
            // 39. The same calculation gives any entry's place from its argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108004), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString413() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108020), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108036), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString433() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108052), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108068), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString45() {
            // LocalizedString44 and LocalizedString45 sit next to each other and pass 108068 and
            // 108084, one step of 16 apart. Pairs whose names jump further, such as
            // LocalizedString433 before LocalizedString44, are also one step apart.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString462() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108100), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString472() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108116), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108132), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108148), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString502() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108164), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString512() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108180), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString53() {
            // Every accessor reaches GetKey through ResourceKeys.KeyTable. If evaluating that
            // member throws, all accessors here fail the same way, whichever one is called first.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108212), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString543() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108228), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108244), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108260), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108276), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString582() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108292), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString592() {
            // Renaming an accessor affects only its callers. The string it returns depends solely
            // on the integer argument and on resourceCulture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString602() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108324), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString612() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108340), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString622() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108356), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString633() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108372), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108388), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString653() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108404), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString662() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108420), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString673() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108436), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString682() {
            // LocalizedString682 passes 108452 and the next accessor, LocalizedString69, passes
            // 108468. Sorting by name would not give the same order as the rising arguments that
            // the file follows.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108452), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108468), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString702() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString712() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108500), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString723() {
            // This is the last accessor: 107380 + 71 × 16 = 108516. That makes 72 accessors from
            // the first argument to this one, with no gaps in the 16-step sequence.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(108516), resourceCulture);
        }
    }
}
