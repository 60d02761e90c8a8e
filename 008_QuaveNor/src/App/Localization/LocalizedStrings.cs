/*
 * Returns localized text through 72 static accessors that differ only in the integer each one
 * passes to ResourceIds.KeyLookup.GetKey. Every accessor turns its integer into a key with that
 * call, hands the key and resourceCulture to Manager.GetString, and returns the result unchanged.
 * Nothing here writes a field or caches a result, so Manager and resourceCulture are read fresh on
 * each call, and their values at that moment decide the text. No accessor calls another or needs
 * another to run first, so callers may use them in any order.
 */
namespace App.Localization {
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers. Each call therefore
        /// runs as its own frame, and the lookup below runs only when the method itself runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText015() {
            // Trace: the integer 249246 goes to GetKey, and that key plus the current
            // resourceCulture go to GetString. The string that comes back is returned without any
            // check, so an empty or null result reaches the caller as it is.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249246), resourceCulture);
        }
        
        /// <summary>
        /// SpecialName marks the method as having a special name for tools and compilers that
        /// inspect metadata. It does not change what the body computes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText024() {
            // C# evaluates Manager first, then GetKey(249386), then resourceCulture, and only then
            // calls GetString. If GetKey throws, resourceCulture is never read and GetString never
            // runs.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249386), resourceCulture);
        }
        
        /// <summary>
        /// The name suffixes give no ordering. LocalizedText3A sits between LocalizedText024 and
        /// LocalizedText043 but passes 249422, while LocalizedText043 passes 275712, so the
        /// argument cannot be worked out from the name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText3A() {
            // No try or catch surrounds this expression, so any exception thrown by GetKey or
            // GetString goes straight to whoever asked for the text.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249422), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText043() {
            // Changing 275712 changes the argument GetKey receives, and so which text this
            // accessor returns. Callers pick up the new text without any change of their own.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275712), resourceCulture);
        }
        
        /// <summary>
        /// Within this class every accessor passes a different integer, so no two of them give
        /// GetKey the same argument. Copying a number into a second accessor would make both ask
        /// for the same key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText058() {
            // The result is not stored. Each call repeats both GetKey and GetString, so a caller
            // that reads this text many times pays for both lookups every time.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275730), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText3B() {
            // resourceCulture is read only when this line runs. If it changes between two calls to
            // LocalizedText3B, the two calls can return text for different cultures.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249458), resourceCulture);
        }
        
        /// <summary>
        /// Being internal and static, the accessor can be called from anywhere in the same assembly
        /// without an instance of LocalizedStrings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText076() {
            // Trace: 249476 goes to GetKey, and its result and resourceCulture go to GetString,
            // whose string this method returns.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249476), resourceCulture);
        }
        
        /// <summary>
        /// The method takes no parameters, so a caller cannot pick a culture for one call. The
        /// culture comes only from resourceCulture at the time of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText08() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249494), resourceCulture);
        }
        
        /// <summary>
        /// A new accessor that follows this pattern needs both attributes, an internal static
        /// string signature, and an integer no other accessor here uses. What GetKey does with an
        /// integer it does not recognise is decided inside GetKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText094() {
            // The body is a single expression, and the argument 249512 is all that sets it apart
            // from its neighbours.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249512), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText102() {
            // Trace: 249770 becomes a key through GetKey, and GetString resolves that key for
            // resourceCulture. A culture-specific entry, if GetString finds one, decides the
            // returned text.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(249770), resourceCulture);
        }
        
        /// <summary>
        /// Manager and resourceCulture are reached from a static method without qualification, so
        /// neither can belong to an instance of this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText112() {
            // The body writes no field, so the accessor adds no shared state of its own. Whether
            // concurrent calls are fine depends only on GetKey and GetString.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250160), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText126() {
            // Trace: 250178 is handed to GetKey, and the key it returns is paired with
            // resourceCulture for GetString. That result is returned as this method's value.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250178), resourceCulture);
        }
        
        /// <summary>
        /// Callers that use LocalizedText13 by name stop compiling if it is renamed or removed,
        /// because callers inside the assembly are bound to the method name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText13() {
            // Here the argument is 250856, and nothing else in the body differs from the other
            // accessors.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250856), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText3C() {
            // Because GetKey runs before GetString on every call, a failure inside GetKey for
            // 250872 surfaces before any resource lookup is attempted.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250872), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText15() {
            // Trace: 250892 goes to GetKey, and the key and resourceCulture go to GetString, which
            // supplies the returned string.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250892), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText164() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250912), resourceCulture);
        }
        
        /// <summary>
        /// The integer literal is fixed when the code is compiled, so the key this accessor asks
        /// for cannot change at run time. Only GetKey's handling of it and the culture can vary.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText174() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250932), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText18() {
            // Trace: 250952 is passed to GetKey, and the resulting key with resourceCulture goes
            // to GetString, whose answer is returned.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250952), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText19() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250972), resourceCulture);
        }
        
        /// <summary>
        /// Keeping NoInlining on each accessor means every call shows up under this method's own
        /// name in a stack trace. That helps when an exception from GetString needs tracing back to
        /// the accessor that asked for it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText208() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(250992), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText215() {
            // The argument 251012 is the only value that sets LocalizedText215 apart.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251012), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText227() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251032), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText3D and LocalizedText3E, despite adjacent suffixes, are separate lookups
        /// with unrelated results. Editing one leaves the other untouched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText3D() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251052), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText3E() {
            // Trace: 251072 reaches GetKey, and GetString then resolves that key for
            // resourceCulture.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251072), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText258() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251090), resourceCulture);
        }
        
        /// <summary>
        /// The order of the methods in the class has no effect on behaviour. Each one is resolved
        /// only when it is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText26() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251110), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText27() {
            // Trace: 251152 goes to GetKey, and its key with the current resourceCulture is looked
            // up through GetString.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251152), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText286() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251172), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText296() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251192), resourceCulture);
        }
        
        /// <summary>
        /// No argument is validated here. Whatever rules apply to the integer are enforced, if at
        /// all, by GetKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText308() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251212), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText312() {
            // Trace: 251312 is turned into a key by GetKey, and GetString returns the text for
            // that key under resourceCulture.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251312), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText32 passes 275748, from the higher group of integers, even though the
        /// accessors next to it pass values near 251000. Position in the file says nothing about
        /// the argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText32() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275748), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText332() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251330), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText343() {
            // Trace: 251350 goes to GetKey, and the key and resourceCulture go to GetString, whose
            // string is returned unchanged.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251350), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText356() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275768), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText367() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251370), resourceCulture);
        }
        
        /// <summary>
        /// Each call re-evaluates Manager, so if Manager is a property, its getter runs once per
        /// accessor call before GetKey does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText373() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275788), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText384() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251388), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText393() {
            // Trace: 275808 reaches GetKey, and GetString resolves the resulting key against the
            // culture in resourceCulture at this moment.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275808), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText402() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275828), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText413() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275848), resourceCulture);
        }
        
        /// <summary>
        /// Returning the GetString result directly means any fallback to a less specific culture
        /// happens inside GetString. This accessor adds no fallback of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText427() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275868), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText432() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275888), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText44() {
            // Trace: 275908 is passed to GetKey, and the key plus resourceCulture go to GetString,
            // whose answer this method returns.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275908), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText456() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275928), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText46() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275950), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText473() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275972), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText484() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(275992), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText49 passes 251408, while the accessors on either side pass values near
        /// 276000, so the two groups of integers are interleaved across the names.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText49() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251408), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText502() {
            // Trace: 276012 becomes a key through GetKey, and GetString looks it up for
            // resourceCulture.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276012), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText517() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText525() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276032), resourceCulture);
        }
        
        /// <summary>
        /// Callers get a fresh call into GetString on every invocation, so text that Manager
        /// resolves differently after a change is picked up at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText536() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276052), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText544() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276072), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText3F() {
            // Trace: 276092 is given to GetKey, and the resulting key with resourceCulture goes to
            // GetString, which supplies the string returned here.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276092), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText568() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276112), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText572() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276132), resourceCulture);
        }
        
        /// <summary>
        /// GetString receives exactly two arguments, the key and resourceCulture. No format
        /// arguments are applied, so any placeholders in the returned text are left for the caller
        /// to fill.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText582() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276152), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText594() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276172), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText605() {
            // Trace: 251446 goes to GetKey, and its key and resourceCulture are passed to
            // GetString, whose result is returned.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251446), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText616() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276192), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText627() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276212), resourceCulture);
        }
        
        /// <summary>
        /// Deleting the NoInlining attribute would not change the returned text. It would only let
        /// the JIT merge this body into callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText638() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276232), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText644() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(276252), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText652() {
            // Trace: 251482 is handed to GetKey, and GetString resolves the key it returns for
            // resourceCulture.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251482), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText66() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251736), resourceCulture);
        }
        
        /// <summary>
        /// From here to the end, the accessors pass integers in ascending order, but the method
        /// names do not sort the same way, so neither can be used to find the other.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText677() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText686() {
            // Trace: 251894 goes to GetKey, and the key and resourceCulture go to GetString, which
            // yields the returned string.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251894), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText693() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(251992), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText703() {
            // Trace: 252030 becomes a key through GetKey, and that key is resolved with
            // resourceCulture by GetString.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(252030), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText71() {
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(252068), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText723 is the last accessor and works the same way as the others. Adding more
        /// after it needs no change elsewhere in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText723() {
            // Trace: 252086 is passed to GetKey, and GetString returns the text for that key under
            // the current resourceCulture.
            return Manager.GetString(ResourceIds.KeyLookup.GetKey(252086), resourceCulture);
        }
    }
}
