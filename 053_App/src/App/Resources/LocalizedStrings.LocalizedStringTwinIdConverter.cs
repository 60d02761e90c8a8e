/*
 * Returns localized strings through a set of static accessors, each with no parameters. Each
 * accessor passes one fixed integer to ResourceIds.IdConverter.GetKey and hands the key it gets
 * back, together with the class's resourceCulture, to Manager.GetString. The accessors share no
 * state of their own. They only read Manager and resourceCulture, which belong to this partial
 * class, so the text a call returns depends on the culture set when the call is made. No accessor
 * calls another, and they can be called in any order. The integers run from 95882 to 97034 in
 * steps of 16, one per accessor, which makes 73 accessors.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {

        /// <summary>
        /// Passes 95882, the lowest integer in this file, to ResourceIds.IdConverter.GetKey and
        /// looks up the resulting key in Manager under resourceCulture. The string is returned
        /// unchanged. NoInliningAttribute stops the JIT from copying this body into callers, so
        /// every use is a real call to this method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString012() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95882), resourceCulture); }
        /// <summary>
        /// Follows the same path with 95898, one step of 16 above the accessor before it.
        /// SpecialNameAttribute sets the specialname flag in this method's metadata. It does not
        /// change what the body computes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString022() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95898), resourceCulture); }
        /// <summary>
        /// Nothing is cached here or in any other accessor. Each call repeats both the GetKey
        /// conversion of 95914 and the Manager lookup, so a repeated call does the same work as the
        /// first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString033() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95914), resourceCulture); }
        /// <summary>
        /// resourceCulture is read on every call, not captured once. If it changes between two
        /// calls to this accessor, the results can come from different cultures even though the key
        /// from 95930 stays the same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString04() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95930), resourceCulture); }
        /// <summary>
        /// Whatever Manager.GetString yields for the key from 95946 is passed straight back. This
        /// method adds no fallback text and no check, so a caller sees the lookup's exact outcome,
        /// including for an entry that is not there.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString05() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95946), resourceCulture); }
        /// <summary>
        /// 95962 is 95930 + 32, two steps past LocalizedString04. The method name plays no part in
        /// building the key, so the text returned depends only on this literal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString06() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95962), resourceCulture); }
        /// <summary>
        /// Changing the literal 95978 would point this accessor at a different entry with no
        /// compile-time error, because only the integer selects the resource.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString074() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95978), resourceCulture); }
        /// <summary>
        /// Callers bind to the name LocalizedString083, so renaming it breaks every call site at
        /// compile time. The text it returns is still selected only by 95994.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString083() { return Manager.GetString(ResourceIds.IdConverter.GetKey(95994), resourceCulture); }
        /// <summary>
        /// No try/catch surrounds the calls. Any exception thrown by GetKey for 96010, or by
        /// Manager.GetString, reaches the caller directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString093() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96010), resourceCulture); }
        /// <summary>
        /// Because it is static, no LocalizedStrings instance is needed. Because it is internal,
        /// only code in the same assembly can reach it. Its key comes from 96026.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString103() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96026), resourceCulture); }
        /// <summary>
        /// Worked trace: 96042 = 95882 + 10 × 16, the tenth step. That number goes to GetKey, and
        /// the key it returns goes to Manager.GetString together with resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString112() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96042), resourceCulture); }
        /// <summary>
        /// The two attributes are placed on each accessor separately, not on the class. A new
        /// accessor needs its own pair to match the others. This one uses 96058.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString122() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96058), resourceCulture); }
        /// <summary>
        /// The key from 96074 is passed as GetString's first argument and resourceCulture as its
        /// second. Swapping them would not type-check against a name-then-culture signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString132() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96074), resourceCulture); }
        /// <summary>
        /// Inside this expression, GetKey(96090) has to finish before Manager.GetString can start,
        /// because its result is the name being looked up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString143() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96090), resourceCulture); }
        /// <summary>
        /// 96106 = 96090 + 16. The accessor writes no fields, so concurrent calls do nothing here
        /// beyond reading Manager and resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString152() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96106), resourceCulture); }
        /// <summary>
        /// Looks up the key from 96122. The result is not stored. A caller that keeps the returned
        /// string after the culture changes keeps the text from the earlier culture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString162() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96122), resourceCulture); }
        /// <summary>
        /// Worked trace: the key argument 96138 is 16 steps above 95882 (16 × 16 = 256, and 95882 +
        /// 256 = 96138).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString173() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96138), resourceCulture); }
        /// <summary>
        /// Every literal in this file is distinct, 16 apart from its neighbour, so no two accessors
        /// pass the same number to GetKey. This one passes 96154.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString182() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96154), resourceCulture); }
        /// <summary>
        /// Takes no parameters, so a caller cannot choose a culture for a single call. Looking up
        /// the key from 96170 always uses whatever resourceCulture currently holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString19() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96170), resourceCulture); }
        /// <summary>
        /// 96186 = 95882 + 19 × 16. Because of NoInlining, this method also stays visible as its
        /// own frame in stack traces taken during the lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString203() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96186), resourceCulture); }
        /// <summary>
        /// Returns the looked-up text for 96202 exactly as found. Any formatting or concatenation
        /// is left to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString212() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96202), resourceCulture); }
        /// <summary>
        /// Uses 96218, two steps of 16 above LocalizedString203's 96186.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString222() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96218), resourceCulture); }
        /// <summary>
        /// Like the others, this accessor is a single expression with no branches. The only work is
        /// one GetKey call on 96234 and one GetString call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString233() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96234), resourceCulture); }
        /// <summary>
        /// 96250 = 95882 + 23 × 16. Each call reads resourceCulture afresh, as the earlier
        /// accessors do.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString24() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96250), resourceCulture); }
        /// <summary>
        /// The key argument is 96266. Exceptions from GetKey or Manager propagate unchanged, the
        /// same as for every other accessor here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString252() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96266), resourceCulture); }
        /// <summary>
        /// 96282 = 95882 + 400, the twenty-fifth step of 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString26() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96282), resourceCulture); }
        /// <summary>
        /// Passes 96298. Changing this literal, not the method name, is what changes the returned
        /// text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString273() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96298), resourceCulture); }
        /// <summary>
        /// Uses 96314, one step below LocalizedString292's 96330.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString282() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96314), resourceCulture); }
        /// <summary>
        /// 96330 = 95882 + 28 × 16. The result is sent straight back to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString292() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96330), resourceCulture); }
        /// <summary>
        /// Key from 96346. There is no per-call cache, so a culture change is visible on the very
        /// next call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString302() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96346), resourceCulture); }
        /// <summary>
        /// 96362 = 95882 + 30 × 16 (480).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString313() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96362), resourceCulture); }
        /// <summary>
        /// Uses 96378. Because this accessor is static and the class is internal, call sites reach
        /// it through the class name within the assembly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString32() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96378), resourceCulture); }
        /// <summary>
        /// 96394 = 95882 + 512, which is 32 steps of 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString333() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96394), resourceCulture); }
        /// <summary>
        /// Passes 96410. The same two attributes and the same call shape apply as in every other
        /// accessor in this file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString342() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96410), resourceCulture); }
        /// <summary>
        /// Worked trace: 96426 = 95882 + 34 × 16 = 95882 + 544.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString352() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96426), resourceCulture); }
        /// <summary>
        /// Uses 96442. Only the argument to GetKey sets this accessor apart from the one above it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString363() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96442), resourceCulture); }
        /// <summary>
        /// 96458 = 96442 + 16, the thirty-seventh step above 95882.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString372() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96458), resourceCulture); }
        /// <summary>
        /// Key from 96474. resourceCulture is read in the same expression as the lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString383() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96474), resourceCulture); }
        /// <summary>
        /// 96490 = 95882 + 38 × 16 (608).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString39() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96490), resourceCulture); }
        /// <summary>
        /// Passes 96506. Nothing here changes Manager or resourceCulture, so calling this accessor
        /// leaves the other accessors' results unaffected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString403() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96506), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString412() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96522), resourceCulture); }
        /// <summary>
        /// 96538 = 95882 + 41 × 16 (656).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString42() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96538), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString432() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96554), resourceCulture); }
        /// <summary>
        /// Uses 96570, two steps past LocalizedString42's 96538.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString44() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96570), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString452() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96586), resourceCulture); }
        /// <summary>
        /// 96602 = 95882 + 45 × 16 (720).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString46() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96602), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString472() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96618), resourceCulture); }
        /// <summary>
        /// Passes 96634. Any exception from Manager.GetString reaches the caller unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString48() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96634), resourceCulture); }
        /// <summary>
        /// 96650 = 96634 + 16, the forty-eighth step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString49() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96650), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString502() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96666), resourceCulture); }
        /// <summary>
        /// Key from 96682. Each call repeats the full conversion and lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString512() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96682), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString522() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96698), resourceCulture); }
        /// <summary>
        /// 96714 = 95882 + 52 × 16 (832).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString53() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96714), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString542() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96730), resourceCulture); }
        /// <summary>
        /// Uses 96746, two steps above LocalizedString53's 96714.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString552() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96746), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString563() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96762), resourceCulture); }
        /// <summary>
        /// 96778 = 95882 + 56 × 16 (896).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString57() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96778), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString58() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96794), resourceCulture); }
        /// <summary>
        /// Passes 96810. The result follows the culture set when the call is made.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString592() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96810), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString60() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96826), resourceCulture); }
        /// <summary>
        /// 96842 = 95882 + 60 × 16 (960).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString61() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96842), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString623() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96858), resourceCulture); }
        /// <summary>
        /// Uses 96874, two steps past LocalizedString61's 96842.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString633() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96874), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString64() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96890), resourceCulture); }
        /// <summary>
        /// 96906 = 95882 + 64 × 16 (1024).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString653() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96906), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString663() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96922), resourceCulture); }
        /// <summary>
        /// Key from 96938. The accessor reads only Manager and resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString673() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96938), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString682() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96954), resourceCulture); }
        /// <summary>
        /// 96970 = 95882 + 68 × 16 (1088).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString692() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96970), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString703() { return Manager.GetString(ResourceIds.IdConverter.GetKey(96986), resourceCulture); }
        /// <summary>
        /// Uses 97002, two steps above LocalizedString692's 96970.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString713() { return Manager.GetString(ResourceIds.IdConverter.GetKey(97002), resourceCulture); }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString722() { return Manager.GetString(ResourceIds.IdConverter.GetKey(97018), resourceCulture); }
        /// <summary>
        /// This is the last and highest literal: 97034 = 95882 + 72 × 16. Counting 95882 itself,
        /// that gives 73 accessors in this file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString73() { return Manager.GetString(ResourceIds.IdConverter.GetKey(97034), resourceCulture); }
    }
}
