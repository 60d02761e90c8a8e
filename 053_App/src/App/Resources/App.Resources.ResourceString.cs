/*
 * Gives typed access to localized strings stored in this assembly's embedded resources. Each
 * accessor method goes through the Manager property, which builds one ResourceManager on first use
 * and keeps it in a static field. It then asks that manager for one fixed key, under the culture
 * held in the shared resourceCulture field. That field starts out null, so lookups follow the
 * calling thread's UI culture until Culture is assigned; one assignment changes the result of
 * every accessor at once. Callers need no setup step, because the first accessor call creates the
 * manager itself.
 */
namespace App.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// Lazily filled by the Manager getter and then reused, so the base name and assembly below
        /// are resolved once per application domain rather than on each string lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceManager;
        
        /// <summary>
        /// Shared by every accessor. While it is null, ResourceManager picks the culture from the
        /// current thread at each lookup, so two threads with different UI cultures can get
        /// different text from the same method.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Has no body and sets no state. Every member of the class is static, so nothing here
        /// depends on an instance existing.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager {
            get {
                // A plain null test with no lock. If two threads reach it together, each may build
                // its own manager, and the later assignment is the one kept. Both managers read
                // the same embedded resources, so either one gives the same strings.
                if (object.ReferenceEquals(resourceManager, null)) {
                    // The base name must match a manifest resource name embedded in the assembly
                    // that holds this class. If it matches none, GetString calls throw
                    // MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lUY2Kw4MVJKxVUhOUq.rZYkDtordVMPFYBBw0", typeof(LocalizedStrings).Assembly);
                    // The manager is built in a local and stored only once the constructor has
                    // returned. Another thread therefore sees either null or a complete manager.
                    resourceManager = temp;
                }
                // Later calls skip construction and return the cached instance.
                return resourceManager;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns null until something assigns a culture, and null here means "use the
            // thread's current UI culture".
            get {
                return resourceCulture;
            }
            // The value is stored as given, and assigning null restores the thread-culture
            // behaviour. The field is static, so the value applies to every thread at once.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each accessor pairs one method with one resource key. The key literal is the only link
        /// between this method and its entry in the resource file.
        /// </summary>
        internal static string ResourceString001() {
            // With resourceCulture null and a UI culture such as fr-CA, ResourceManager tries
            // fr-CA, then fr, then the neutral resources, and returns the first value it finds. It
            // returns null when the key is absent from all of them.
            return Manager.GetString("pDKrHtEev7J", resourceCulture);
        }
        
        internal static string ResourceString002() {
            return Manager.GetString("atqrH01lN3v", resourceCulture);
        }
        
        internal static string ResourceString003() {
            return Manager.GetString("VfkrHRjtC0O", resourceCulture);
        }
        
        internal static string ResourceString004() {
            return Manager.GetString("KobrHN5IVuB", resourceCulture);
        }
        
        /// <summary>
        /// The result is not cached here. Every call performs a new lookup, so assigning Culture
        /// between two calls can return two different strings.
        /// </summary>
        internal static string ResourceString005() {
            return Manager.GetString("oN9rHnZPvrQ", resourceCulture);
        }
        
        internal static string ResourceString006() {
            return Manager.GetString("MbprHdEI3x4", resourceCulture);
        }
        
        internal static string ResourceString007() {
            return Manager.GetString("IdhrH1Z3SZL", resourceCulture);
        }
        
        internal static string ResourceString008() {
            return Manager.GetString("C9TrHm0oMNJ", resourceCulture);
        }
        
        internal static string ResourceString009() {
            return Manager.GetString("SPerHS8i24M", resourceCulture);
        }
        
        internal static string ResourceString010() {
            return Manager.GetString("gP4rHAKO9S8", resourceCulture);
        }
        
        internal static string ResourceString011() {
            return Manager.GetString("NqUrHTI7coo", resourceCulture);
        }
        
        internal static string ResourceString012() {
            return Manager.GetString("Af3rH6aS7SO", resourceCulture);
        }
        
        internal static string ResourceString013() {
            return Manager.GetString("j2RrHgWUX2v", resourceCulture);
        }
        
        internal static string ResourceString014() {
            return Manager.GetString("POKrHk9xSP8", resourceCulture);
        }
        
        internal static string ResourceString015() {
            return Manager.GetString("hRbrH3i4Icp", resourceCulture);
        }
        
        internal static string ResourceString016() {
            return Manager.GetString("LPsrH4VuXPy", resourceCulture);
        }
        
        /// <summary>
        /// Like its neighbours, this method takes no arguments and returns the raw stored text. Any
        /// placeholders in that text are not filled in here, so the caller formats the string if
        /// needed.
        /// </summary>
        internal static string ResourceString0172() {
            return Manager.GetString("qXMrH54UYG0", resourceCulture);
        }
        
        internal static string ResourceString018() {
            return Manager.GetString("Lt3rHXvq4tj", resourceCulture);
        }
        
        internal static string ResourceString019() {
            return Manager.GetString("Qb2rHZQiZl0", resourceCulture);
        }
        
        internal static string ResourceString020() {
            return Manager.GetString("ECvrHe2I4Nf", resourceCulture);
        }
        
        internal static string ResourceString021() {
            return Manager.GetString("B83rHwlTC9j", resourceCulture);
        }
        
        internal static string ResourceString0222() {
            return Manager.GetString("dcQrHpnqAp2", resourceCulture);
        }
        
        internal static string ResourceString023() {
            return Manager.GetString("LhYrH8tG02H", resourceCulture);
        }
        
        internal static string ResourceString024() {
            return Manager.GetString("lolrHoVUK9c", resourceCulture);
        }
        
        internal static string ResourceString025() {
            return Manager.GetString("CubrHWnrLJC", resourceCulture);
        }
        
        internal static string ResourceString026() {
            return Manager.GetString("FMTrHzuWDr5", resourceCulture);
        }
        
        internal static string ResourceString027() {
            return Manager.GetString("IhmrZBfNcMg", resourceCulture);
        }
        
        /// <summary>
        /// The field is read directly rather than through the Culture property. Both give the same
        /// value, since the property only wraps this field.
        /// </summary>
        internal static string ResourceString028() {
            return Manager.GetString("OverZrg1xit", resourceCulture);
        }
        
        internal static string ResourceString029() {
            return Manager.GetString("C67rZjWq9Zi", resourceCulture);
        }
        
        internal static string ResourceString030() {
            return Manager.GetString("d5ZrZIQclb1", resourceCulture);
        }
        
        internal static string ResourceString031() {
            return Manager.GetString("TSnrZYYtRI1", resourceCulture);
        }
        
        internal static string ResourceString032() {
            return Manager.GetString("iFUrZtYlZWB", resourceCulture);
        }
        
        internal static string ResourceString033() {
            return Manager.GetString("OrGrZ0yWUKK", resourceCulture);
        }
        
        internal static string ResourceString034() {
            return Manager.GetString("lSvrZRXOljy", resourceCulture);
        }
        
        /// <summary>
        /// If a culture-specific resource set lacks this key, the lookup falls back to the parent
        /// or neutral culture. Missing translations therefore show neutral text instead of failing.
        /// </summary>
        internal static string ResourceString0352() {
            return Manager.GetString("tX0rZNNInAP", resourceCulture);
        }
        
        internal static string ResourceString036() {
            return Manager.GetString("Q68rZncV7cn", resourceCulture);
        }
        
        internal static string ResourceString037() {
            return Manager.GetString("dVJrZdIcD3m", resourceCulture);
        }
        
        internal static string ResourceString038() {
            return Manager.GetString("txgrZ1fFCIv", resourceCulture);
        }
        
        internal static string ResourceString039() {
            return Manager.GetString("F0krZmGeoKs", resourceCulture);
        }
        
        internal static string ResourceString040() {
            return Manager.GetString("epgrZS0X48m", resourceCulture);
        }
        
        internal static string ResourceString041() {
            return Manager.GetString("pvVrZA1orkZ", resourceCulture);
        }
        
        internal static string ResourceString0422() {
            return Manager.GetString("pHdrZTecu4o", resourceCulture);
        }
        
        internal static string ResourceString0432() {
            return Manager.GetString("n5crZ6A1bYo", resourceCulture);
        }
        
        /// <summary>
        /// Concurrent calls are not coordinated in this class, apart from the shared manager and
        /// culture fields described above.
        /// </summary>
        internal static string ResourceString044() {
            return Manager.GetString("r8qrZgSSIGi", resourceCulture);
        }
        
        internal static string ResourceString045() {
            return Manager.GetString("Dx6rZkH6s0O", resourceCulture);
        }
        
        internal static string ResourceString046() {
            return Manager.GetString("fOGrZ3RichP", resourceCulture);
        }
        
        internal static string ResourceString047() {
            return Manager.GetString("N0QrZ4KQGqN", resourceCulture);
        }
        
        internal static string ResourceString048() {
            return Manager.GetString("nwarZ5SVZoq", resourceCulture);
        }
        
        internal static string ResourceString049() {
            return Manager.GetString("ADHrZXh7wSI", resourceCulture);
        }
        
        internal static string ResourceString050() {
            return Manager.GetString("dI3rZZQbxPs", resourceCulture);
        }
        
        internal static string ResourceString051() {
            return Manager.GetString("j8vrZe0y5NL", resourceCulture);
        }
        
        /// <summary>
        /// Renaming a key in the resource file without changing the literal here makes this method
        /// return null, since GetString reports a missing key that way.
        /// </summary>
        internal static string ResourceString0522() {
            return Manager.GetString("f64rZwHVL2g", resourceCulture);
        }
        
        internal static string ResourceString053() {
            return Manager.GetString("Ic2rZpO3ycQ", resourceCulture);
        }
        
        internal static string ResourceString0542() {
            return Manager.GetString("ihxrZ8SrIU9", resourceCulture);
        }
        
        internal static string ResourceString055() {
            return Manager.GetString("hX7rZoIneOW", resourceCulture);
        }
        
        internal static string ResourceString056() {
            return Manager.GetString("LrwrZW9bNya", resourceCulture);
        }
        
        internal static string ResourceString057() {
            return Manager.GetString("UfhrZze4ea4", resourceCulture);
        }
        
        internal static string ResourceString058() {
            return Manager.GetString("nl5rPBBj1tI", resourceCulture);
        }
        
        internal static string ResourceString059() {
            return Manager.GetString("eq7rPryY11q", resourceCulture);
        }
        
        /// <summary>
        /// Callers that show the result directly should expect a possible null for a key that no
        /// loaded resource set contains.
        /// </summary>
        internal static string ResourceString060() {
            return Manager.GetString("hkdrPjmIDyr", resourceCulture);
        }
        
        internal static string ResourceString061() {
            return Manager.GetString("iKirPI4J2ei", resourceCulture);
        }
        
        internal static string ResourceString062() {
            return Manager.GetString("AA3rPYPjnM0", resourceCulture);
        }
        
        internal static string ResourceString063() {
            return Manager.GetString("MJjrPtw9ysQ", resourceCulture);
        }
        
        internal static string ResourceString064() {
            return Manager.GetString("TucrP0q51qP", resourceCulture);
        }
        
        internal static string ResourceString0652() {
            return Manager.GetString("yMHrPRTwdle", resourceCulture);
        }
        
        internal static string ResourceString066() {
            return Manager.GetString("gm4rPNRNAwE", resourceCulture);
        }
        
        internal static string ResourceString067() {
            return Manager.GetString("sbfrPnvWoNy", resourceCulture);
        }
        
        internal static string ResourceString068() {
            return Manager.GetString("SOLrPdW9hSl", resourceCulture);
        }
        
        /// <summary>
        /// This is the final accessor and follows the same pattern as the others: one fixed key,
        /// the shared manager and the shared culture field. A new string needs both a resource
        /// entry and a method of this shape whose literal matches that entry's key.
        /// </summary>
        internal static string ResourceString069() {
            return Manager.GetString("A8frP1OaHuJ", resourceCulture);
        }
    }
}
