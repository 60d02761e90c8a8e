/*
 * Exposes static accessors on the internal partial class LocalizedStrings, each returning one
 * localized text from the class's ResourceManager. Every accessor first turns a fixed integer into
 * a resource name by calling ResourceKeyProvider.KeyTable.jcA3KCC55vk. It then asks
 * ResourceManager.GetString for that name in the culture held by resourceCulture. The accessors
 * keep no state of their own and need no call order. They only read the ResourceManager and
 * resourceCulture members of LocalizedStrings, so each call uses whatever culture that field holds
 * at the moment it runs.
 */
namespace App.Resources {
    using System.Runtime.CompilerServices;
    using System.Resources;
    
    
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its callers. It stays a
        /// separate call with its own stack frame, and the key lookup and GetString call run inside
        /// it on every call. Every accessor in this run carries the same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText83936() {
            // GetString returns null when the name from the key provider is not found for this
            // culture or its fallbacks, so callers must be ready for a null string. It throws
            // MissingManifestResourceException only when no usable resource set can be found at
            // all.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(83936), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText83956() {
            // The numeric suffix in each method name equals the integer it passes, here 83956, but
            // nothing in the language ties the two together. When adding or editing an accessor,
            // keep the name and the argument equal by hand, or the method will read a different
            // entry than its name suggests.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(83956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText83976() {
            // If resourceCulture is null, GetString falls back to the calling thread's
            // CurrentUICulture. The same accessor can then return different text on two threads
            // whose UI cultures differ.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(83976), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText83996() {
            // When resourceCulture is a specific culture such as fr-CA and has no entry for this
            // name, ResourceManager tries the parent culture fr and then the neutral resources. It
            // returns null only after all of these fail.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(83996), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84016() {
            // Nothing is cached here. Every call repeats both the jcA3KCC55vk call and the
            // GetString lookup, so a caller that reads this text in a loop pays for both each time
            // unless it keeps the result itself.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84016), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84036() {
            // No accessor catches anything. An exception thrown inside jcA3KCC55vk passes straight
            // to the caller, and if it returns null, GetString throws ArgumentNullException.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84036), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84056() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84056), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84076() {
            // Trace for 84076: (84076 − 83936) / 20 = 7 steps, so this is the eighth accessor. The
            // literal goes to jcA3KCC55vk, its string result becomes the name handed to GetString,
            // and the looked-up value, or null, is returned unchanged.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84076), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84096() {
            // The return type is string, so a resource stored under this name as a non-string
            // object makes GetString throw InvalidOperationException instead of returning it.
            // Objects need ResourceManager.GetObject.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84096), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84116() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84116), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84136() {
            // Name matching is case-sensitive unless ResourceManager.IgnoreCase has been set to
            // true. The string produced for 84136 must therefore match the stored resource name
            // exactly, character for character.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84136), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84156() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84176() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84176), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84196() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84216() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84216), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84236() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84256() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84256), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84276() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84276), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84296() {
            // Being internal and static, these accessors can be called from anywhere in the same
            // assembly without an instance. They read only the static ResourceManager and
            // resourceCulture members.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84296), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84316() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84316), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84336() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84336), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84356() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84356), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84376() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84376), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84396() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84396), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84416() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84416), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84436() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84436), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84456() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84456), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84476() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84476), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84496() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84496), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84516() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84516), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84536() {
            // 84536 is the thirty-first accessor: (84536 − 83936) / 20 = 30 steps after the first.
            // The arguments rise by exactly 20 from one method to the next across the whole run.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84536), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84556() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84556), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84576() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84576), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84596() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84596), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84616() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84616), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84636() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84636), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84656() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84656), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84676() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84676), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84696() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84696), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84716() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84736() {
            // Changing resourceCulture between two calls to this accessor changes which localized
            // value the second call returns. The integer 84736 and the name derived from it stay
            // the same, so only the culture decides which translation comes back.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84736), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84756() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84756), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84776() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84776), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84796() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84796), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84816() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84816), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84836() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84856() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84856), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84876() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84876), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84896() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84896), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84916() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84916), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84936() {
            // 84936 sits 50 steps of 20 past 83936, which makes it the fifty-first accessor. Its
            // body is identical to every other one apart from the literal.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84936), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84956() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84976() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84976), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText84996() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(84996), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85016() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85016), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85036() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85036), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85056() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85056), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85076() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85076), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85096() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85096), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85116() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85116), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85136() {
            // No two accessors here pass the same integer. Whether two different integers could
            // still yield the same resource name depends only on what jcA3KCC55vk returns for
            // them.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85136), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85156() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85176() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85176), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85196() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85216() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85216), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85236() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85256() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85256), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85276() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85276), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85296() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85296), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85316() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85316), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85336() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85336), resourceCulture);
        }
        
        /// <summary>
        /// This NoInlining attribute, like the others, affects only JIT inlining. It changes
        /// neither the value returned nor the lookup order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText85356() {
            // This is the last accessor in this run: 83936 + 71 × 20 = 85356, giving 72 accessors
            // in all. Each differs only in its name suffix and the integer it passes, so a new
            // entry following the pattern would use 85376.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85356), resourceCulture);
        }
    }
}
