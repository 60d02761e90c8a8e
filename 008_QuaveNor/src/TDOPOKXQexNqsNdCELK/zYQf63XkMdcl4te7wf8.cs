/*
 * Serves localized strings from an embedded .resources set through 67 static accessors, String01
 * to String67. Each accessor computes its key at call time by passing an integer to jQN5T3xqjFP,
 * then asks one shared ResourceManager for that entry. The manager is built the first time
 * ResourceManager is read and kept in a static field, and every later lookup reuses it. Culture
 * holds an optional CultureInfo that every accessor passes to GetString; while it is null, lookups
 * use the calling thread's CurrentUICulture. No call order is required, because any accessor
 * triggers the lazy setup itself, and a Culture assignment affects only lookups made after it.
 */
namespace TDOPOKXQexNqsNdCELK {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class zYQf63XkMdcl4te7wf8 {
        
        /// <summary>
        /// Null until ResourceManager is first read; after that it holds the manager that every
        /// later read returns, for as long as the application domain lives.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is assigned. GetString treats a null culture as the current
        /// thread's CurrentUICulture, so leaving this unset lets threads with different UI cultures
        /// get different text from the same accessor.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The analyzer warning for uncalled private code is turned off here because every lookup
        /// goes through static members, so no instance is needed to read a string.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal zYQf63XkMdcl4te7wf8() {
            // This call is the constructor's only statement, and the string accessors never
            // construct the class, so reading resources does not run it.
            e5vHIgqjNhuGfG9OJ0G.vDwi3NqLk4OC8IBRTHX.CL8frIxzBhM4U();
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // NoInlining keeps this getter a separate method, so it appears in stack traces on its
            // own instead of being folded into each accessor that reads it.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // ReferenceEquals tests the reference directly and bypasses any overloaded
                // equality operator, so this branch runs exactly when no manager has been stored
                // yet.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name is the namespace plus the class name. For the neutral culture,
                    // the manager looks in this class's own assembly for a manifest resource with
                    // that name and ".resources" appended, and for specific cultures it looks in
                    // satellite assemblies. If nothing matches the name, construction still
                    // succeeds, and the failure only appears later as a
                    // MissingManifestResourceException thrown from GetString.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TDOPOKXQexNqsNdCELK.zYQf63XkMdcl4te7wf8", typeof(zYQf63XkMdcl4te7wf8).Assembly);
                    // The manager is fully built in the local before it is stored, so a reader of
                    // the field sees either null or a finished instance.
                    resourceMan = temp;
                }
                // Every call after the first skips the creation branch. The returned manager also
                // caches the resource sets it has loaded for each culture, so repeated lookups
                // avoid reloading them.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the last value assigned, which may be null; null means no override is in
                // effect.
                return resourceCulture;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The field is static, so an assignment changes the culture for all later lookups
                // on every thread, while strings already returned keep their text. Assigning null
                // restores the per-thread CurrentUICulture behavior.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Like the other accessors, this is marked NoInlining so it remains a distinct frame
        /// rather than being merged into its callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String01() {
            // The key is computed on every call rather than written as a literal. GetString then
            // searches the chosen culture and steps back through its parents to the neutral
            // resources. For example, with Culture set to fr-CA and the key missing from fr-CA, it
            // tries fr and then the neutral set. It returns null if none of them has the key, and
            // it throws ArgumentNullException if the computed key is null.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280214), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String02() {
            // The integer argument alone decides which key is fetched, so changing or swapping
            // these arguments changes which text each accessor returns, even though the method
            // names stay the same.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280224), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String03() {
            // Only the manager is cached, not the result, so every call recomputes the key and
            // repeats the lookup. A later change to Culture therefore shows up at the next call.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280244), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String04() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String05() {
            // The accessor's return type is string, and GetString throws InvalidOperationException
            // if the entry found under the key holds a non-string object, such as an image or a
            // byte array.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String06() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280304), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String07() {
            // If Culture is assigned between two calls to this accessor, the two calls can return
            // different text, because resourceCulture is read fresh on each call.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280324), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String08() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String09() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String10() {
            // When Culture is null, the result depends on the calling thread's CurrentUICulture.
            // Two threads with different UI cultures can receive different strings here at the
            // same moment.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280384), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String11() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280404), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String12() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280424), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String13() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String14() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String15() {
            // The accessor does no null check of its own, so a missing key produces null, which
            // passes straight through to the caller.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String16() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String17() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String18() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280544), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String19() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280564), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20() {
            // Key matching is case-sensitive unless the shared manager's IgnoreCase is turned on.
            // Because the manager is shared, turning it on would affect this accessor and all the
            // others.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280584), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String21() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String22() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280624), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String23() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280644), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String24() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280664), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String25() {
            // If no satellite assembly exists for the requested culture, the lookup falls back to
            // the neutral resources in the main assembly instead of failing. The exception appears
            // only if the neutral set itself cannot be found.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String26() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280704), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String27() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280724), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String28() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280744), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String29() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String30() {
            // Between calls, the accessors share no state except the two static fields,
            // resourceMan and resourceCulture, and they read both without writing either, apart
            // from the one-time creation in the ResourceManager getter.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280784), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String31() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280804), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String32() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280824), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String33() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280844), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String34() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280864), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String35() {
            // Calling this accessor before any other is enough to create the manager, because it
            // reads the ResourceManager property rather than the field.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280884), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String36() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280904), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String37() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280924), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String38() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280944), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String39() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280964), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String40() {
            // Like every accessor here, this passes resourceCulture directly rather than reading
            // the Culture property, so a getter added to Culture would not run on this path.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(280984), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String41() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281004), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String42() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281024), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String43() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281044), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String44() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281064), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String45() {
            // GetString can throw MissingManifestResourceException here if neither the requested
            // culture nor the neutral fallback yields a resource set.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String46() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281104), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String47() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String48() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281144), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String49() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281164), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String50() {
            // The returned string belongs to the caller, and the accessor keeps no reference to
            // it.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281184), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String51() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String52() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281224), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String53() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281244), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String54() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String55() {
            // The key depends only on the fixed integer, so the key is the same on every call and
            // only the culture can change the result.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String56() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281304), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String57() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281324), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String58() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String59() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String60() {
            // As with the earlier accessors, a missing entry yields null rather than an exception,
            // so callers that format or display the value need to handle null.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281384), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String61() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281404), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String62() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281424), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String63() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String64() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String65() {
            // This accessor follows the same sequence as the others: compute the key, fetch the
            // shared manager, then look the key up under the current culture setting.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String66() {
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String67() {
            // This is the last accessor, and its integer argument is larger than every earlier
            // one. Any new accessor would follow the same shape: a NoInlining static method that
            // calls GetString with its own key and resourceCulture.
            return ResourceManager.GetString(TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(281524), resourceCulture);
        }
    }
}
