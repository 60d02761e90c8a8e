/*
 * Defines parameterless static accessors on the internal partial class LocalizedStrings, each
 * returning one localized string. Every accessor follows the same path: it passes its own integer
 * literal to ResourceIds.KeyLookup.Resolve, hands the resulting name together with resourceCulture
 * to ResourceManager.GetString, and returns that string unchanged. The accessors keep no state of
 * their own and share only ResourceManager and resourceCulture, so they can be called in any order
 * and each call repeats the whole lookup. All seventy-two of them carry NoInlining, so every call
 * stays a real call into its own method.
 */
namespace App.Resources {
    
    
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining tells the JIT never to copy this body into a caller, so LocalizedText014
        /// keeps its own frame in stack traces and profiles; without the attribute the runtime
        /// could inline a body this small. The attribute type is written with global:: so that no
        /// type named System or MethodImplAttribute inside App.Resources can capture the name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText014() {
            // Trace: Resolve(254372) yields a resource name, GetString looks that name up for
            // resourceCulture, and the text it finds is returned as is. Changing 254372 changes
            // which text LocalizedText014 returns while its name and its callers stay the same, so
            // the literal, not the method name, decides the result.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254372), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText023() {
            // The literal here, 254390, differs from the one above. The integer is the only thing
            // that varies between accessors, so two accessors given the same integer would return
            // the same text.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254390), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText033() {
            // resourceCulture is read at the moment of each call rather than captured once, so a
            // change to it made before LocalizedText033 runs changes the language of the returned
            // text without any edit here.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254408), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText043() {
            // No null check or fallback sits between GetString and the return. With the standard
            // System.Resources.ResourceManager, a name found in no resource set along the culture
            // fallback chain gives null, and that null would reach the caller of LocalizedText043
            // directly.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText052() {
            // Any exception thrown by Resolve or by GetString leaves LocalizedText052 unchanged,
            // because nothing here catches it; callers that must not fail need their own handling.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText06() {
            // Method names and literals follow different orders: LocalizedText06 passes 254462,
            // while the next accessor, LocalizedText074, passes 254476. Callers bind to the method
            // name, so renaming an accessor breaks them even when its literal stays the same.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254462), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText074() {
            // Calling LocalizedText074 twice runs Resolve and GetString twice; nothing in this
            // method caches the name or the text, so a culture change between two calls shows up
            // in the second result.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254476), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText082() {
            // To add an accessor, copy this shape: the NoInlining attribute, an internal static
            // string method with no parameters, and a body that passes a new integer to Resolve.
            // The compiler accepts any int here, so an integer Resolve cannot map is only noticed
            // when the accessor actually runs.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254494), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText093() {
            // The literals rise strictly in declaration order through this class, from 254372 in
            // LocalizedText014 to 255644 in LocalizedText724. Keeping new accessors in that order
            // makes a reused integer easy to spot by reading the neighbours.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254512), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText103() {
            // Being internal, like its class, LocalizedText103 can be called only from its own
            // assembly or one granted access to its internals, so the set of callers affected by a
            // change to it stays within that reach.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254530), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText112() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254548), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText124() {
            // The method is static, so callers write LocalizedStrings.LocalizedText124() without
            // an instance, and ResourceManager and resourceCulture are reached the same way, as
            // members needing no instance.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254566), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText13() {
            // Rewriting this body as an expression-bodied member would keep the same behaviour,
            // and the NoInlining attribute would still apply, since it sits on the method rather
            // than on its body.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254584), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText14() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254602), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText15() {
            // The result of Resolve is used directly as the name argument of GetString, so it has
            // to match a resource name exactly; the lookup does not trim or alter it on the way.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254620), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText162() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254638), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText172() {
            // The text returned by LocalizedText172 depends on three things only: the literal
            // 254656, what Resolve maps it to, and the culture held in resourceCulture at the time
            // of the call.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254656), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText184() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254674), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText192() {
            // Moving accessors within this class changes nothing at run time, because each carries
            // its own literal; only the literal and the method name must be kept together when
            // reordering.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254692), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText202() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254710), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText213() {
            // Checking an accessor means calling it once for each culture of interest, with
            // resourceCulture set beforehand, and comparing the result with the expected text; the
            // method adds no logic of its own that needs separate testing.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254728), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText224() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254742), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText232() {
            // Swapping the literals of two accessors, such as 254760 here and its neighbour's,
            // would compile and run but silently swap the texts those two methods return to their
            // callers.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254760), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText244() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254778), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText25() {
            // LocalizedText25 has the same shape as every other accessor here; only its name and
            // the literal 254796 tell it apart from the rest.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254796), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText263() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254814), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText27() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254832), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText28() {
            // Making these accessors properties instead of methods would change every call site
            // from LocalizedText28() to a property access, so such a change reaches all callers
            // and not only this class.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254850), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText293() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254868), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText30() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254886), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText31() {
            // Because GetString is given resourceCulture explicitly, the thread's culture matters
            // to LocalizedText31 only through whatever value resourceCulture holds when the call
            // is made.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254904), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText322() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254922), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText334() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254940), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText34() {
            // Deleting an accessor such as LocalizedText34 breaks its callers at compile time,
            // which is the quickest way to find every place that uses its text.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254958), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText353() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254976), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText36() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(254994), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText373() {
            // The literal grows past 255000 here, passing 255012 to Resolve, and keeps rising
            // through the accessors below.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255012), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText38() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255030), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText394() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255048), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText40() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255066), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText413() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText423() {
            // The namespace App.Resources scopes these names: code elsewhere reaches
            // LocalizedText423 through a using directive or a fully qualified call.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255102), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText432() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255120), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText444() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText45() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText463() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255174), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText472() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255192), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText484() {
            // Since each accessor is a separate method rather than one method taking an index, a
            // caller cannot choose the literal; the set of texts on offer is fixed by the methods
            // declared here.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255210), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText492() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255228), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText502() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255246), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText514() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText524() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText533() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText54() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255318), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText552() {
            // LocalizedText552 passes 255338, twenty above the 255318 of LocalizedText54; like
            // every literal here, it is taken exactly as written and only its exact value reaches
            // Resolve.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255338), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText563() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255356), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText574() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255374), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText583() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255392), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText592() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255410), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText603() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255428), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText613() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255446), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText623() {
            // No accessor in this class takes parameters, so any text needing inserted values must
            // be formatted by the caller after this method returns the template.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText63() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255482), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText642() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255500), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText653() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255518), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText662() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255536), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText672() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255554), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText683() {
            // A resource missing for resourceCulture but present for a parent or neutral culture
            // is left to GetString to resolve; this method passes the culture once and does not
            // retry with another.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText69() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255590), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText703() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255608), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText712() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255626), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText724() {
            // LocalizedText724 ends the class with the highest literal, 255644; a new accessor
            // appended after it would keep the rising order by using a larger integer that Resolve
            // can map.
            return ResourceManager.GetString(ResourceIds.KeyLookup.Resolve(255644), resourceCulture);
        }
    }
}
