#pragma warning disable 1591

namespace App.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining makes the JIT compile this accessor as a method of its own rather than
        /// copying its body into each caller, so it keeps a distinct frame in stack traces. Every
        /// accessor below carries the same attribute, and removing it from one would let the JIT
        /// fold only that one into its callers. The global:: prefix resolves the attribute types
        /// from the root namespace, so a type named System declared under App cannot capture them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString01() {
            // C# evaluates arguments left to right, so OOrivrTI0b3 runs before resourceCulture is
            // read. If either OOrivrTI0b3 or GetString throws, the exception goes straight to the
            // caller, because nothing here catches it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53048), resourceCulture);
        }
        
        /// <summary>
        /// SpecialName sets the specialname flag on this method in its metadata. No code in this
        /// class reads that flag. Like NoInlining, it applies only to the accessor itself and does
        /// not change how OOrivrTI0b3 or GetString are compiled or called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString022() {
            // Only the integer argument decides which resource is looked up, and the digits in the
            // method name play no part. Renaming an accessor therefore keeps its text, while
            // changing the argument changes which entry GetString is asked for.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53066), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString032() {
            // Every accessor in this class passes a different constant, and the constants rise
            // from the top of the class to the bottom. To add an accessor, copy this shape, keep
            // both attributes and choose a constant that no other accessor uses, so that both
            // properties still hold.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString043() {
            // resourceCulture is read on every call, so a change to it takes effect at the next
            // call of any accessor. Strings that callers fetched earlier keep the culture that was
            // in force when they were read.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53102), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString053() {
            // GetString's result is returned with no null check, trimming or fallback. Whatever
            // Resources.GetString yields for a missing entry or culture therefore reaches the
            // caller as it is.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53120), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString06() {
            // The method is static and takes no parameters, so a caller cannot pick a culture for
            // a single call. The only culture input is the static field, and all accessors in the
            // class share it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString072() {
            // resourceCulture is read without any lock. If another thread replaces it while
            // accessors are running, the culture a given call uses depends on whether its read
            // came before or after that write.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString082() {
            // Calling an accessor twice repeats both the OOrivrTI0b3 call and the lookup. A caller
            // that needs the same text many times can keep the returned string. That kept copy
            // will not follow a later change to resourceCulture.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53174), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString093() {
            // The constant is passed as a plain int literal, with no arithmetic here. How a
            // constant maps to a resource name is therefore decided entirely inside OOrivrTI0b3.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53192), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString102() {
            // Trace of one call: OOrivrTI0b3 is given 53210, its result becomes the name, and
            // resourceCulture is read and passed as the culture. GetString's string is then
            // returned. If resourceCulture does not change between two calls, both calls ask
            // GetString for the same name and culture.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53210), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString112() {
            // The name OOrivrTI0b3 returns is not checked here. An unusable name shows up only in
            // what GetString returns or throws for it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53228), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString12() {
            // internal limits this accessor to code in the same assembly. Its name and signature
            // can change without affecting other assemblies, but every caller inside the assembly
            // binds to them and must be updated with them.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53246), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString13() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString142() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString152() {
            // No accessor calls another, and none writes any field. They can be called in any
            // order, and a failing lookup in one leaves the rest as they were, because each
            // accessor only reads KeyTable, Resources and resourceCulture.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString163() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53318), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString173() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53336), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString183() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53354), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString192() {
            // As with every accessor here, the resource is chosen by the argument alone. The
            // method name stays only as the handle that callers use to reach this entry.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53372), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString20() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53390), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString213() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53408), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString222() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString233() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString242() {
            // Because the lookup happens at call time and not when the class is loaded, setting
            // resourceCulture before the first call is enough for this accessor to return text in
            // that culture.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53462), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString252() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53480), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString262() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53498), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString27() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53516), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString283() {
            // Every accessor body has exactly one statement, so there is no branching: each call
            // follows the same two steps, whatever the culture or key.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53534), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString29() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53552), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString303() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString31() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53590), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString323() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53608), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString332() {
            // A caller that formats the returned text should expect whatever GetString returned,
            // including what it returns for an absent entry, since this accessor passes it on
            // without inspecting it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53626), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString342() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53644), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString353() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53662), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString36() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53680), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString37() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53698), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString382() {
            // When changing resourceCulture for a test, set it before calling this accessor and
            // restore it afterwards. Every other accessor reads the same field, so a value left
            // behind affects them too.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString393() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53734), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString403() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53752), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString41() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53770), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString42() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53788), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString432() {
            // This accessor's constant differs from every other in the class, keeping the rule
            // that no two accessors pass the same argument to OOrivrTI0b3.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53806), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString442() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53824), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString453() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53842), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString463() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53860), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString47() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53878), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString482() {
            // The JIT cannot fold this call into its caller, so each call pays the cost of a real
            // method call in addition to the OOrivrTI0b3 call and the lookup.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53896), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString49() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53914), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString50() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53932), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString513() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53950), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString522() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53968), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString533() {
            // Any exception from OOrivrTI0b3 surfaces before GetString is reached, because the
            // name argument is built first. An exception from GetString surfaces only after
            // OOrivrTI0b3 has returned.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(53986), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString543() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54004), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString552() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54022), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString562() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54040), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString572() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54058), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString58() {
            // The result depends only on this constant, on what OOrivrTI0b3 and Resources return,
            // and on resourceCulture at the moment of the call. No earlier call to any accessor
            // changes it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54076), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString593() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54094), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString603() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54112), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString612() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54130), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString623() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54150), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString632() {
            // The argument order matches GetString's name-then-culture form. Swapping or dropping
            // resourceCulture would change which culture the lookup uses.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54168), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString643() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54188), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString653() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54206), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString662() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54226), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString673() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54244), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString683() {
            // Accessors further down follow exactly the same two steps as those above. Only the
            // constant and the method name differ from one to the next.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString692() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString702() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54302), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString712() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54320), resourceCulture);
        }
        
        /// <summary>
        /// The last accessor keeps the same attributes as the rest. An accessor added after it
        /// should do the same, so that all accessors behave alike with respect to inlining and
        /// metadata.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString722() {
            // This is the largest constant in the class, so a new accessor appended below with a
            // larger unused constant keeps the constants rising from top to bottom.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(54338), resourceCulture);
        }
    }
}

#pragma warning restore 1591
