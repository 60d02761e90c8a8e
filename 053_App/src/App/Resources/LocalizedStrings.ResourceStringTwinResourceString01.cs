namespace App.Resources {
    /// <summary>
    ///   Represents a strongly typed resource class used to access culture-specific strings.
    /// </summary>
    internal partial class LocalizedStrings {

        /// <summary>
        /// Each accessor looks up its text on every call and keeps no cached copy, so a later
        /// change to resourceCulture shows up on the next call without any reset here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString01() {
            // The key must match the resource entry name exactly, character for character.
            // Changing either the key here or the entry name on its own makes this lookup stop
            // finding its text.
            return ResourceStore.GetString("RQB4AGMAZQBsAA==", resourceCulture);
        }
        
        /// <summary>
        /// NoInlining keeps each accessor as its own method, so it keeps its own frame and stays
        /// visible by name even when callers are optimized. Removing the attribute can change what
        /// reflection or stack traces show for these calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString022() {
            // Every accessor passes the same resourceCulture, so all text returned by this class
            // follows one culture setting rather than a per-call choice.
            return ResourceStore.GetString("RABPAC4AVwBvAHIAZAA=", resourceCulture);
        }
        
        /// <summary>
        /// Accessor names are not in sequence and do not follow the order of the keys. Callers bind
        /// to each name directly, so renaming or renumbering one breaks those callers even when its
        /// key stays the same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString032() {
            return ResourceStore.GetString("UABvAHcAZQByAFAAbwBpAG4AdAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString04() {
            // Two accessors sharing one key would return the same text. Keep each key distinct
            // unless duplicate text is meant.
            return ResourceStore.GetString("QwBvAHUAcgBpAGUAcgBOAGUAdwA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString05() {
            return ResourceStore.GetString("UwB1AGIA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString06() {
            return ResourceStore.GetString("RQBuAGQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString07() {
            return ResourceStore.GetString("SQBzAEQAbwBiAGwAZQBSAGUAZgByAGEAYwB0AA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString08() {
            return ResourceStore.GetString("SQBzAEUAdgBlAG4A", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString09() {
            return ResourceStore.GetString("QwBvAHUAbgB0AGUAcgA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString10() {
            return ResourceStore.GetString("UwBhAG0AcABsAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString11() {
            return ResourceStore.GetString("RQBvAGYA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString122() {
            return ResourceStore.GetString("QwByAGUAZABpAHQAQQBkAHYAYQBuAGMAZQBkAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString132() {
            return ResourceStore.GetString("QQB2AGEAaQBsAGEAYgBsAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString14() {
            return ResourceStore.GetString("RwBsAG8AYgBhAGwASQBkAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString152() {
            return ResourceStore.GetString("VgBhAGwAdQBlAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString162() {
            return ResourceStore.GetString("RABlAGYAYQB1AGwAdABWAGEAbAB1AGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString172() {
            return ResourceStore.GetString("RwBlAHQASAB0AG0AbAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString182() {
            return ResourceStore.GetString("VABoAGUAbQBlAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString19() {
            return ResourceStore.GetString("VABoAGUAbQBlAFYAYQBsAHUAZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString20() {
            return ResourceStore.GetString("VABoAGUAbQBlAEMAbwBsAG8AcgBTAGMAaABlAG0AZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString212() {
            return ResourceStore.GetString("RgBvAG8AdABlAHIA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString22() {
            return ResourceStore.GetString("VABhAGcAcwA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString232() {
            return ResourceStore.GetString("QwBvAG4AdABpAG4AZQBuAHQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString242() {
            return ResourceStore.GetString("WABNAEwAQwBvAG4AdABlAG4AdAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString25() {
            return ResourceStore.GetString("VgBhAGwAdQBlAEMAbwBsAG8AcgBTAGMAaABlAG0AZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString262() {
            return ResourceStore.GetString("VwBhAHQAZQByAE0AYQByAGsA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString272() {
            // This key is shorter than most, but it is looked up exactly like the others, and the
            // same exact-match rule applies.
            return ResourceStore.GetString("WwBdAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString282() {
            return ResourceStore.GetString("VQBuAGQAZQByAEwAaQBuAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString29() {
            return ResourceStore.GetString("VABoAGUAbQBlAE4AYQBtAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString30() {
            return ResourceStore.GetString("VABoAGUAbQBlAFUAcwBlAHIA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString31() {
            return ResourceStore.GetString("VABoAGUAbQBlAEkAZAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString322() {
            return ResourceStore.GetString("VABpAHQAbABlAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString33() {
            return ResourceStore.GetString("TgBvAHQAZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString34() {
            return ResourceStore.GetString("RgBvAGwAZABlAHIA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString35() {
            return ResourceStore.GetString("TgBvAHQAZQBzAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString36() {
            return ResourceStore.GetString("VABvAHAAaQBjAEkAZAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString372() {
            return ResourceStore.GetString("VABvAHAAaQBjAE4AYQBtAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString38() {
            return ResourceStore.GetString("VABvAHAAaQBjAEYAbwBsAGQAZQByAFAAYQB0AGgA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString392() {
            return ResourceStore.GetString("VABvAHAAaQBjAEMAYQB0AGUAZwBvAHIAeQBJAGQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString402() {
            return ResourceStore.GetString("VABvAHAAaQBjAEMAcgBlAGEAdABvAHIATgBhAG0AZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString412() {
            return ResourceStore.GetString("VABvAHAAaQBjAEMAcgBlAGEAdABvAHIARgBpAHIAcwB0AE4AYQBtAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString422() {
            return ResourceStore.GetString("VABvAHAAaQBjAEMAcgBlAGEAdABvAHIAUwB1AHIAZgBlAHIA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString432() {
            return ResourceStore.GetString("VABvAHAAaQBjAEwAYQBuAGcAdQBhAGcAZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString442() {
            return ResourceStore.GetString("WgBpAHAAUABhAHQAaAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString452() {
            return ResourceStore.GetString("UwBvAGwAdQB0AGkAbwBuAEoAcwBvAG4A", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString46() {
            return ResourceStore.GetString("RgBlAGEAdAB1AHIAZQBzAEoAcwBvAG4A", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString472() {
            return ResourceStore.GetString("QwByAGUAYQB0AGUAZABCAHkAVQBzAGUAcgA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString48() {
            return ResourceStore.GetString("QwByAGUAYQB0AGUAZABCAHkAVQBzAGUAcgBJAGQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString49() {
            return ResourceStore.GetString("QwByAGUAYQB0AGUAZABBAHQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString502() {
            return ResourceStore.GetString("TQBvAGQAaQBmAGkAZQBkAEIAeQBVAHMAZQByAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString512() {
            return ResourceStore.GetString("TQBvAGQAaQBmAGkAZQBkAEIAeQBVAHMAZQByAEkAZAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString522() {
            return ResourceStore.GetString("TQBvAGQAaQBmAGkAZQBkAEEAdAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString53() {
            return ResourceStore.GetString("SABpAGQAZABlAG4AUABoAG8AeABtAGYAZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString54() {
            return ResourceStore.GetString("VwBhAHQAZQByAFUAcwBhAGcAZQBNAGUAdABlAHIA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString55() {
            return ResourceStore.GetString("VwBhAHQAZQByAEQAcgBhAGkAbgBhAGcAZQA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString56() {
            return ResourceStore.GetString("VwBhAHQAZQByAEYAZQBlAGQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString572() {
            return ResourceStore.GetString("VwBhAHQAZQByAFMAcABvAHQA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString582() {
            return ResourceStore.GetString("VwBhAHQAZQByAEMAbwBuAHMAdQBtAHAA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString592() {
            return ResourceStore.GetString("VwBhAHQAZQByAEkATwAuAFAAYQB0AGgA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString60() {
            return ResourceStore.GetString("UwBhAHQAZQByAEIAeQBQAHIAbwBkAHUAYwB0AA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString612() {
            return ResourceStore.GetString("VwBhAHQAZQByAEYAbwBsAGQAZQByAFMAaQB6AGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString62() {
            return ResourceStore.GetString("VwBhAHQAZQByAEYAbwBsAGQAZQByAEwAaQBtAGkAdAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString632() {
            return ResourceStore.GetString("TQBhAHgASQBuAGMAbAB1AGQAZQBFAG4AZABwAG8AaQBuAHQAcwA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString642() {
            return ResourceStore.GetString("SQBuAGMAbAB1AGQAZQBTAHUAYgBmAG8AbABkAGUAcgBlAHMA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString652() {
            // This key mixes characters unlike its neighbours, so copy it whole when moving or
            // duplicating it. Retyping it by hand risks a mismatch that this lookup will not
            // report.
            return ResourceStore.GetString("SQBuAGMAbAB1AGQAZQBBAGwAYgBhAG4Az2i1YuSss1nxAlkAdQB5AGkAbgBnAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString66() {
            return ResourceStore.GetString("QQBjAHQAaQB2AGUASAB0AG0AbAA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString67() {
            // Copy this key byte for byte. Its form differs from the plainer keys nearby.
            return ResourceStore.GetString("SQBuAGQAZQB4A5NCVwEB_3TgCwA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString682() {
            // Copy this key byte for byte. Its form differs from the plainer keys nearby.
            return ResourceStore.GetString("SQB0VUJZAQG5AGgA1yYDZw==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString692() {
            // Copy this key byte for byte. Its form differs from the plainer keys nearby.
            return ResourceStore.GetString("RGFIAQHMYDMA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString702() {
            // Copy this key byte for byte. Its form differs from the plainer keys nearby.
            return ResourceStore.GetString("VABhAG4AZwBjAHkA8v8B_0SZAwA=", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString71() {
            // Copy this key byte for byte. Its form differs from the plainer keys nearby.
            return ResourceStore.GetString("VABhAG4AZwBjAHkBAc90p74hYD4BAaxvZQ==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString722() {
            return ResourceStore.GetString("UwBpAGcAbgBhAHQAdQByAGUA", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString732() {
            return ResourceStore.GetString("UwBvAGwAdQB0AGkAbwBuAEQAbwBtAGEAaQBuAA==", resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString74() {
            // The class is partial, so ResourceStore and resourceCulture are declared in another
            // part of it. These accessors depend on both being set up before the first call.
            return ResourceStore.GetString("UwBvAGwAdQB0AGkAbwBuAEUAeABlAGMAbgBhAG0AZQA=", resourceCulture);
        }
    }
}
