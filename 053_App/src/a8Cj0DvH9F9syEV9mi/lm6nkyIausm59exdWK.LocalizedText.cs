/*
 * Exposes seventy-three internal static accessors that each fetch one localized string. Every
 * accessor takes the same path: it passes a fixed integer to ResourceKeys.KeyTable.GHPY7u5jVTi,
 * uses what comes back as the resource name, and hands that name with resourceCulture to
 * ResourceManager.GetString. The accessors hold no state of their own and share only the static
 * ResourceManager and resourceCulture in scope, so changing either changes what every accessor
 * returns. No call order is required, and nothing is cached here, so every call repeats the whole
 * lookup.
 */
namespace a8Cj0DvH9F9syEV9mi
{
    internal partial class lm6nkyIausm59exdWK {
        /// <summary>
        /// The SuppressMessage attribute only silences the code-analysis rule about private code
        /// that has no callers; it has no effect at run time, so removing it changes build warnings
        /// and never changes behaviour.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText014() {
            // The integer is turned into a resource name on every call and never stored. GetString
            // then looks that name up in the resource set for resourceCulture. If no entry has
            // that name anywhere along the culture chain, the result is null and no exception is
            // raised, so callers must allow for a null string.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49806), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText025() {
            // If the resource manager finds no usable resource set at all, not even the neutral
            // one, GetString throws MissingManifestResourceException instead of returning null,
            // and this accessor does not catch it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49824), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string VersionIdentifierText() {
            // GetString throws InvalidOperationException when the entry found under the name is
            // not a string, for example a stored image. The accessor passes that exception on
            // unchanged.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49842), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText046() {
            // When resourceCulture is null, GetString uses the calling thread's current UI culture
            // at the moment of the call. Two threads set to different UI cultures can then get
            // different text from the same accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49858), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText054() {
            // When the requested culture has no entry for this name, the lookup falls back through
            // parent cultures to the neutral resources. For example, a specific regional culture
            // falls back first to its language-only parent and then to the neutral set, so a
            // partial translation still yields text.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49876), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText062() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49894), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText073() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49912), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText08() {
            // The digits in an accessor's name do not set its key. LocalizedText08 passes 49930,
            // which sits between the 49912 of LocalizedText073 and the 49948 of LocalizedText093.
            // Only the constant decides which entry is read.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49930), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText093() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49948), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText103() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49966), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string XmlCodeErrorText() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(49982), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText12() {
            // Every key argument in this file is distinct, and the values rise from top to bottom,
            // from 49806 in the first accessor to 51114 in the last. Neighbouring values differ by
            // 14 to 22; for example, 49982 to 50000 is a step of 18.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50000), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText135() {
            // An accessor added here needs a constant no sibling uses. A duplicate would give
            // GHPY7u5jVTi the same argument as an existing accessor, so both methods would resolve
            // the same resource name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50016), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText143() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50036), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText153() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50056), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText162() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50076), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText174() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50096), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText184() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50116), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText194() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50136), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText20() {
            // The returned string is handed straight to the caller with no formatting, trimming or
            // null replacement. If a caller passes it to string.Format as the format string and
            // the lookup returned null, string.Format throws ArgumentNullException.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50154), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText214() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50172), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText224() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50190), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText234() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50208), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText244() {
            // The step between neighbouring constants is not fixed. Here it is 14, from 50208 in
            // LocalizedText234 to 50222, while the next step, to LocalizedText255, is 16, to
            // 50238.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50222), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText255() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50238), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string RequestNotRecognizedText() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50258), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText274() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50278), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText286() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50300), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText296() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50320), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText305() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50340), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText313() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50358), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText324() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50376), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText333() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50394), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText346() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50412), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText354() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50430), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText365() {
            // Internal visibility limits these accessors to the declaring assembly. Code outside
            // it cannot reach the strings through this class, even though the members are static.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50444), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText375() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50464), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText385() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50484), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText395() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50504), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText405() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50522), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText413() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50538), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50556), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50574), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText442() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50592), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText452() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50610), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string SavingUpdatesText() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50628), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText476() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50646), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText485() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50664), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText495() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50682), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText503() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50700), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText514() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50718), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText525() {
            // These accessors write no shared data. Concurrent calls share only the static
            // ResourceManager and resourceCulture that every accessor reads.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50736), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText534() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50754), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText542() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50772), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText553() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50790), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText565() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50808), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50826), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText584() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50844), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText595() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50862), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText60() {
            // If a caller caches the string this accessor returns, a later change to
            // resourceCulture or to the thread's UI culture does not reach the copy the caller
            // holds. Calling again picks up the current culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50880), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50898), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText624() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50916), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText636() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50934), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50952), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText652() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50970), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText666() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(50988), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText675() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51006), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText68() {
            // When the resources for the selected culture hold an empty string under this name,
            // GetString returns that empty string, not null. A caller that tests only for null
            // will pass empty text on to the display.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51024), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText696() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51042), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText70() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51060), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText716() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51078), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText72() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51096), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string LocalizedText732() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(51114), resourceCulture);
        }
    }
}
