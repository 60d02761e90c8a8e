/*
 * Provides nineteen parameterless accessors, each returning one localized string. Every accessor
 * passes a fixed integer to ResourceIds.KeyLookup.Get, uses the result as the resource name, and
 * asks ResourceManager for that name under resourceCulture. No state is kept between calls, so the
 * accessors can be called in any order. The culture is read from resourceCulture at the moment of
 * each call, so changing that field changes the text that later calls return.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {

        /// <summary>
        /// NoInlining stops the JIT from copying this body into callers, so every call runs as its
        /// own frame. SpecialName sets the metadata flag that marks the method as special to tools.
        /// Every accessor in this class carries the same pair of attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message01() {
            // The literal 261034 is the only input. KeyLookup.Get turns it into the name that
            // GetString searches for, and whatever GetString returns is handed back unchanged,
            // with no fallback or caching in this method.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261034), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message02() {
            // The steps are the same as in Message01, with 261054 as the input. The literals do
            // not follow the method numbering, so a message's number can only be read from its
            // call and not worked out from the method name.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261054), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message03() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261074), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message04() {
            // Message04 passes 261094, which is 20 more than Message03's 261074. Nothing in this
            // class computes one literal from another, so each one can be edited without touching
            // its neighbours.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261094), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message05() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261114), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message06() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261134), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message07() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261154), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message08() {
            // From here on the step between neighbouring literals is 18 rather than 20 (261154 in
            // Message07 to 261172 here), apart from 261190 to 261210 between Message09 and
            // Message10. The code does not depend on these gaps.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261172), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message09() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261190), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message10() {
            // Message10 resolves 261210 through the same lookup. A lookup that yields a name
            // missing from the resources for the current culture is decided entirely inside
            // GetString, not here.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261210), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message11() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261230), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message12() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261250), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message13() {
            // Message13 passes 261268. If two accessors were given the same literal, they would
            // return the same resource, since the integer is their only difference.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261268), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message14() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261286), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message15() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261304), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message16() {
            // Message16 uses 261322 and follows the same pattern. The returned string is not
            // cached, so each call repeats the lookup.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261322), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message17() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261340), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message18() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261358), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string Message19() {
            // Message19 is the last accessor and passes 261376. Editing any literal here silently
            // changes the text that every caller of that accessor receives, because the method
            // name and signature stay the same.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Get(261376), resourceCulture);
        }
    }
}
