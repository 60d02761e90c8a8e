/*
 * Exposes string resources embedded in this assembly as static read-only properties, one per
 * resource key. A single shared ResourceManager is built on first use and consulted on every
 * property read. A shared culture override decides which localized variant each lookup returns.
 * Callers need no setup, because reading any string property goes through the ResourceManager
 * getter, which creates the manager if needed. Setting Culture beforehand changes the result of
 * every later read process-wide, since both fields are static.
 */
namespace j45hqiBraranoKibgx8KJgx {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class TJEd6NXDTv9mDKa4oAx {
        
        /// <summary>
        /// Cached manager shared by all properties. It stays null until the ResourceManager getter
        /// first runs, then is kept for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup. It starts null, and ResourceManager.GetString treats a
        /// null culture as the current thread's UI culture, so by default each read follows the
        /// calling thread's UI language.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor has no body and the class holds only static members, so an instance
        /// offers nothing the static properties don't already provide. The attribute silences an
        /// analyzer warning about it never being called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TJEd6NXDTv9mDKa4oAx() {
        }
        
        /// <summary>
        /// Returns the shared manager, creating it lazily so no resource work happens until a
        /// string is first requested.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // A reference check is used instead of == so no overloaded operator is involved.
                // No lock is taken, so two threads arriving at once may each construct a manager.
                // Both are built from the same arguments, and the later assignment replaces the
                // earlier one.
                if ((object.ReferenceEquals(resourceMan, null))) {
                    // The base name must match the namespace-qualified name under which the
                    // resources are embedded in the assembly defining this type. If it doesn't,
                    // the first GetString call throws MissingManifestResourceException; this
                    // constructor does not.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("j45hqiBraranoKibgx8KJgx.TJEd6NXDTv9mDKa4oAx", typeof(TJEd6NXDTv9mDKa4oAx).Assembly);
                    // Storing through a local means the field only ever holds a fully constructed
                    // manager.
                    resourceMan = temp;
                }
                // Every call after the first returns the same cached instance.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Override for the culture used by every string property below. It is static, so a value
        /// set here applies to all callers and threads, not just one.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Setting null restores the default of following the current UI culture on each
                // read.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property looks up the resource whose key is the same text as the property's
        /// name. Renaming a property without changing its key string keeps the old lookup.
        /// </summary>
        internal static string P5sYjxhtntH {
            get {
                // GetString searches the requested culture, then its parent cultures, then the
                // neutral resources, and returns null when the key is absent everywhere. The value
                // is fetched again on every read rather than stored in this class.
                return ResourceManager.GetString("P5sYjxhtntH", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup pattern: the key string equals the property name, and the culture is taken
        /// from the shared field at the moment of the read.
        /// </summary>
        internal static string SaEYjrr2HKU {
            get {
                return ResourceManager.GetString("SaEYjrr2HKU", resourceCulture);
            }
        }
        
        internal static string eG1YjOJDPpQ {
            get {
                return ResourceManager.GetString("eG1YjOJDPpQ", resourceCulture);
            }
        }
        
        internal static string avgYjliiCGy {
            get {
                return ResourceManager.GetString("avgYjliiCGy", resourceCulture);
            }
        }
        
        /// <summary>
        /// These properties are internal, so code in this assembly reads them directly without
        /// going through the ResourceManager itself.
        /// </summary>
        internal static string EkLYjyulbIb {
            get {
                return ResourceManager.GetString("EkLYjyulbIb", resourceCulture);
            }
        }
        
        internal static string fUmYjvkPaf5 {
            get {
                return ResourceManager.GetString("fUmYjvkPaf5", resourceCulture);
            }
        }
        
        internal static string wpPYji8CvhR {
            get {
                return ResourceManager.GetString("wpPYji8CvhR", resourceCulture);
            }
        }
        
        internal static string Ds4YjQ58vBh {
            get {
                return ResourceManager.GetString("Ds4YjQ58vBh", resourceCulture);
            }
        }
        
        internal static string QJcYjKOs745 {
            get {
                return ResourceManager.GetString("QJcYjKOs745", resourceCulture);
            }
        }
        
        internal static string omYYjkWZt3G {
            get {
                return ResourceManager.GetString("omYYjkWZt3G", resourceCulture);
            }
        }
        
        internal static string l9RYjXLHW5a {
            get {
                return ResourceManager.GetString("l9RYjXLHW5a", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because resourceCulture is read inside each getter, changing Culture between two reads
        /// of the same property can yield two different strings.
        /// </summary>
        internal static string NLTYjUQbNVm {
            get {
                return ResourceManager.GetString("NLTYjUQbNVm", resourceCulture);
            }
        }
        
        internal static string vYwYjPFEEjl {
            get {
                return ResourceManager.GetString("vYwYjPFEEjl", resourceCulture);
            }
        }
        
        internal static string mXuYjTA5hPn {
            get {
                return ResourceManager.GetString("mXuYjTA5hPn", resourceCulture);
            }
        }
        
        internal static string iSnYjogqPOx {
            get {
                return ResourceManager.GetString("iSnYjogqPOx", resourceCulture);
            }
        }
        
        internal static string GZoYjeBJtpj {
            get {
                return ResourceManager.GetString("GZoYjeBJtpj", resourceCulture);
            }
        }
        
        internal static string RL5YjhI3NBw {
            get {
                return ResourceManager.GetString("RL5YjhI3NBw", resourceCulture);
            }
        }
        
        internal static string CWBYjzEWRMn {
            get {
                return ResourceManager.GetString("CWBYjzEWRMn", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResourceManager keys are case-sensitive by default, because IgnoreCase is false. The key
        /// here must therefore match the embedded entry's casing exactly.
        /// </summary>
        internal static string v2rYO1rOxyN {
            get {
                return ResourceManager.GetString("v2rYO1rOxyN", resourceCulture);
            }
        }
        
        internal static string O50YOfA5dQS {
            get {
                return ResourceManager.GetString("O50YOfA5dQS", resourceCulture);
            }
        }
        
        internal static string oM9YOnFAkWw {
            get {
                return ResourceManager.GetString("oM9YOnFAkWw", resourceCulture);
            }
        }
        
        internal static string ShWYOYXUGjw {
            get {
                return ResourceManager.GetString("ShWYOYXUGjw", resourceCulture);
            }
        }
        
        internal static string moCYONedRBO {
            get {
                return ResourceManager.GetString("moCYONedRBO", resourceCulture);
            }
        }
        
        internal static string tyEYOcGy6tL {
            get {
                return ResourceManager.GetString("tyEYOcGy6tL", resourceCulture);
            }
        }
        
        internal static string BFQYOBebdMi {
            get {
                return ResourceManager.GetString("BFQYOBebdMi", resourceCulture);
            }
        }
        
        internal static string fDYYODgFovF {
            get {
                return ResourceManager.GetString("fDYYODgFovF", resourceCulture);
            }
        }
        
        internal static string LvSYO8LrPrH {
            get {
                return ResourceManager.GetString("LvSYO8LrPrH", resourceCulture);
            }
        }
        
        internal static string LAVYOgVFy27 {
            get {
                return ResourceManager.GetString("LAVYOgVFy27", resourceCulture);
            }
        }
        
        internal static string PStYO7HFCQF {
            get {
                return ResourceManager.GetString("PStYO7HFCQF", resourceCulture);
            }
        }
        
        /// <summary>
        /// A missing localized entry falls back along the culture chain. For example, with Culture
        /// set to fr-CA, the lookup tries fr-CA, then fr, then the neutral set before returning
        /// null.
        /// </summary>
        internal static string CDVYO3wB0S0 {
            get {
                return ResourceManager.GetString("CDVYO3wB0S0", resourceCulture);
            }
        }
        
        internal static string aQ7YO6w3sFI {
            get {
                return ResourceManager.GetString("aQ7YO6w3sFI", resourceCulture);
            }
        }
        
        internal static string oXYYOxZpoXb {
            get {
                return ResourceManager.GetString("oXYYOxZpoXb", resourceCulture);
            }
        }
        
        internal static string ALZYOrYYZ66 {
            get {
                return ResourceManager.GetString("ALZYOrYYZ66", resourceCulture);
            }
        }
        
        internal static string H0PYOObQMh6 {
            get {
                return ResourceManager.GetString("H0PYOObQMh6", resourceCulture);
            }
        }
        
        internal static string qB7YOl1OrLx {
            get {
                return ResourceManager.GetString("qB7YOl1OrLx", resourceCulture);
            }
        }
        
        internal static string cupYOyVKhna {
            get {
                return ResourceManager.GetString("cupYOyVKhna", resourceCulture);
            }
        }
        
        internal static string tjiYOvIeam3 {
            get {
                return ResourceManager.GetString("tjiYOvIeam3", resourceCulture);
            }
        }
        
        internal static string WeFYOiJqodi {
            get {
                return ResourceManager.GetString("WeFYOiJqodi", resourceCulture);
            }
        }
        
        internal static string KESYOQMuJxk {
            get {
                return ResourceManager.GetString("KESYOQMuJxk", resourceCulture);
            }
        }
        
        internal static string cKmYOKVslKR {
            get {
                return ResourceManager.GetString("cKmYOKVslKR", resourceCulture);
            }
        }
        
        internal static string ok9YOkIX82A {
            get {
                return ResourceManager.GetString("ok9YOkIX82A", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property before any other still works, because the ResourceManager getter
        /// creates the manager on demand.
        /// </summary>
        internal static string enHYOXufWnF {
            get {
                return ResourceManager.GetString("enHYOXufWnF", resourceCulture);
            }
        }
        
        internal static string avqYOUK3tjr {
            get {
                return ResourceManager.GetString("avqYOUK3tjr", resourceCulture);
            }
        }
        
        internal static string XQnYOPUP4Bs {
            get {
                return ResourceManager.GetString("XQnYOPUP4Bs", resourceCulture);
            }
        }
        
        internal static string F3fYOTqmqgq {
            get {
                return ResourceManager.GetString("F3fYOTqmqgq", resourceCulture);
            }
        }
        
        internal static string sEZYOojCHQx {
            get {
                return ResourceManager.GetString("sEZYOojCHQx", resourceCulture);
            }
        }
        
        internal static string zEgYOeZdmnP {
            get {
                return ResourceManager.GetString("zEgYOeZdmnP", resourceCulture);
            }
        }
        
        internal static string ze9YOhEwNdK {
            get {
                return ResourceManager.GetString("ze9YOhEwNdK", resourceCulture);
            }
        }
        
        internal static string SICYOzUVNO0 {
            get {
                return ResourceManager.GetString("SICYOzUVNO0", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException at this read if the entry stored under this
        /// key is not a string, rather than returning null.
        /// </summary>
        internal static string h0SYd1kIYeG {
            get {
                return ResourceManager.GetString("h0SYd1kIYeG", resourceCulture);
            }
        }
        
        internal static string cAIYdfAqcbE {
            get {
                return ResourceManager.GetString("cAIYdfAqcbE", resourceCulture);
            }
        }
        
        internal static string X8DYdnNVN9W {
            get {
                return ResourceManager.GetString("X8DYdnNVN9W", resourceCulture);
            }
        }
        
        internal static string BIuYdYsld82 {
            get {
                return ResourceManager.GetString("BIuYdYsld82", resourceCulture);
            }
        }
        
        internal static string K2LYdNA38JU {
            get {
                return ResourceManager.GetString("K2LYdNA38JU", resourceCulture);
            }
        }
        
        internal static string SQSYdcJ3VWQ {
            get {
                return ResourceManager.GetString("SQSYdcJ3VWQ", resourceCulture);
            }
        }
        
        internal static string LEoYdBUiaYu {
            get {
                return ResourceManager.GetString("LEoYdBUiaYu", resourceCulture);
            }
        }
        
        internal static string LgdYdDudhUx {
            get {
                return ResourceManager.GetString("LgdYdDudhUx", resourceCulture);
            }
        }
        
        internal static string ltZYd8bfiZy {
            get {
                return ResourceManager.GetString("ltZYd8bfiZy", resourceCulture);
            }
        }
        
        internal static string XrRYdgeUCr0 {
            get {
                return ResourceManager.GetString("XrRYdgeUCr0", resourceCulture);
            }
        }
        
        internal static string K7mYd7BQDNQ {
            get {
                return ResourceManager.GetString("K7mYd7BQDNQ", resourceCulture);
            }
        }
        
        internal static string svDYd3Y8vsJ {
            get {
                return ResourceManager.GetString("svDYd3Y8vsJ", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing is cached per property, so each read costs a lookup. The manager itself keeps
        /// the resource sets it has already loaded, which keeps later reads cheap.
        /// </summary>
        internal static string XFFYd6dTeoO {
            get {
                return ResourceManager.GetString("XFFYd6dTeoO", resourceCulture);
            }
        }
        
        internal static string GNOYdxpsrT9 {
            get {
                return ResourceManager.GetString("GNOYdxpsrT9", resourceCulture);
            }
        }
        
        internal static string VNtYdrsMC4g {
            get {
                return ResourceManager.GetString("VNtYdrsMC4g", resourceCulture);
            }
        }
        
        internal static string DCqYdOUBsW7 {
            get {
                return ResourceManager.GetString("DCqYdOUBsW7", resourceCulture);
            }
        }
        
        internal static string Yk9YdlebO0N {
            get {
                return ResourceManager.GetString("Yk9YdlebO0N", resourceCulture);
            }
        }
        
        internal static string OsUYdyy2dSs {
            get {
                return ResourceManager.GetString("OsUYdyy2dSs", resourceCulture);
            }
        }
        
        internal static string L07Ydvf7yLw {
            get {
                return ResourceManager.GetString("L07Ydvf7yLw", resourceCulture);
            }
        }
        
        /// <summary>
        /// This accessor follows the same rule as the others: it returns null when the key is
        /// missing, and otherwise returns the string for resourceCulture or, when that is null, for
        /// the current UI culture.
        /// </summary>
        internal static string rDrYdiGyBt2 {
            get {
                return ResourceManager.GetString("rDrYdiGyBt2", resourceCulture);
            }
        }
    }
}
