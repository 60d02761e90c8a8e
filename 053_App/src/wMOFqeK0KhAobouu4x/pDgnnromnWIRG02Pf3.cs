/*
 * Gives the rest of the assembly typed access to string resources embedded in this assembly. Each
 * accessor method asks the shared ResourceManager for one string, naming the resource by the key
 * that ResourceKeys.KeyTable.GetKey returns for a fixed number, and passes the class-wide culture
 * along. The manager is built on the first read of ResourceManager and kept in a static field, so
 * every accessor shares one instance. Setting Culture changes the culture for every later lookup.
 * While Culture is null, lookups follow the calling thread's UI culture.
 */
namespace wMOFqeK0KhAobouu4x {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class pDgnnromnWIRG02Pf3 {
        /// <summary>
        /// Cached manager. It stays null until the ResourceManager getter first runs, and is then
        /// kept for the life of the process because nothing in this class resets it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceManager;
        /// <summary>
        /// Culture handed to every GetString call below. It starts null, and a null culture makes
        /// ResourceManager use the calling thread's CurrentUICulture, with the usual fallback
        /// through parent cultures to the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// The constructor does nothing and no member needs an instance, since every field and
        /// accessor in the class is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal pDgnnromnWIRG02Pf3() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creation waits until the first read, so merely loading this class does not open
                // the assembly's manifest resources.
                if (object.ReferenceEquals(resourceManager, null)) {
                    // The base name must match the embedded .resources name, namespace plus class
                    // name. If it does not, this constructor still succeeds, but each GetString
                    // call throws MissingManifestResourceException once no neutral resources can
                    // be found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("wMOFqeK0KhAobouu4x.pDgnnromnWIRG02Pf3", typeof(pDgnnromnWIRG02Pf3).Assembly);
                    resourceManager = temp;
                }
                // Later reads return this same instance, so the manager's internal cache of loaded
                // resource sets is shared by all accessors.
                return resourceManager;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns whatever was last assigned, or null if nothing was; a null value here
                // does not make lookups fail.
                return resourceCulture;
            }
            set {
                // Because the field is static, this changes the culture used by every accessor for
                // all later calls at once. Assigning null goes back to the thread's UI culture,
                // and strings already returned are not affected.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// The resource name is resolved at call time. The number 57858 goes to
        /// ResourceKeys.KeyTable.GetKey, and the name it returns is looked up in resourceCulture,
        /// then in its parent cultures. GetString returns null when no resource with that name
        /// exists, so a missing entry reaches the caller as null rather than as an exception.
        /// </summary>
        internal static string Message01() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(57858), resourceCulture);
        }
        
        /// <summary>
        /// Same pattern with 57874. The number passed, not the method name, decides which key is
        /// used, so renaming the method leaves the returned text unchanged.
        /// </summary>
        internal static string Message023() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(57874), resourceCulture);
        }
        
        /// <summary>
        /// Numbers do not follow method order. This one uses 80810, while its neighbours use values
        /// between 57858 and 58940. Any reordering or renumbering must keep each number paired with
        /// its own method.
        /// </summary>
        internal static string Message032() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80810), resourceCulture);
        }
        
        /// <summary>
        /// Within a run the numbers mostly step by 16, for example 58730, 58746, then 58778, which
        /// skips one step.
        /// </summary>
        internal static string Message04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58730), resourceCulture);
        }
        
        internal static string Message05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58746), resourceCulture);
        }
        
        internal static string Message06() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58778), resourceCulture);
        }
        
        internal static string Message073() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58794), resourceCulture);
        }
        
        internal static string Message082() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58810), resourceCulture);
        }
        
        internal static string Message09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58826), resourceCulture);
        }
        
        internal static string Message10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58842), resourceCulture);
        }
        
        internal static string Message11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58858), resourceCulture);
        }
        
        /// <summary>
        /// Back in the higher range: 80826 continues the run that Message032 started at 80810,
        /// again in steps of 16.
        /// </summary>
        internal static string Message122() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80826), resourceCulture);
        }
        
        internal static string Message132() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80842), resourceCulture);
        }
        
        internal static string Message14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80858), resourceCulture);
        }
        
        internal static string Message152() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80874), resourceCulture);
        }
        
        internal static string Message16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80890), resourceCulture);
        }
        
        internal static string Message17() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80906), resourceCulture);
        }
        
        internal static string Message182() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80922), resourceCulture);
        }
        
        internal static string Message193() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80938), resourceCulture);
        }
        
        internal static string Message202() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80954), resourceCulture);
        }
        
        internal static string Message21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80970), resourceCulture);
        }
        
        internal static string Message223() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(80986), resourceCulture);
        }
        
        internal static string Message233() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81002), resourceCulture);
        }
        
        internal static string Message242() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81018), resourceCulture);
        }
        
        /// <summary>
        /// Here the step between numbers changes from 16 to 18: 81018, 81036, 81054 and 81072.
        /// </summary>
        internal static string Message252() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81036), resourceCulture);
        }
        
        internal static string Message26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81054), resourceCulture);
        }
        
        internal static string Message272() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81072), resourceCulture);
        }
        
        /// <summary>
        /// The sequence returns to the lower range at 58892. Which number goes to GetKey depends
        /// only on this line, not on the method's place in the class.
        /// </summary>
        internal static string Message282() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58892), resourceCulture);
        }
        
        internal static string Message29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58908), resourceCulture);
        }
        
        internal static string Message302() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58924), resourceCulture);
        }
        
        internal static string Message313() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58940), resourceCulture);
        }
        
        /// <summary>
        /// 58972 follows 58940 with a gap of 32 rather than 16. After this method the numbers
        /// switch back to the higher range at 81090.
        /// </summary>
        internal static string Message322() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(58972), resourceCulture);
        }
        
        /// <summary>
        /// Resumes the higher range at 81090 in steps of 16, and this continues without gaps to the
        /// final accessor.
        /// </summary>
        internal static string Message332() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81090), resourceCulture);
        }
        
        internal static string Message342() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81106), resourceCulture);
        }
        
        internal static string Message35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81122), resourceCulture);
        }
        
        internal static string Message363() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81138), resourceCulture);
        }
        
        internal static string Message37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81154), resourceCulture);
        }
        
        internal static string Message38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81170), resourceCulture);
        }
        
        internal static string Message393() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81186), resourceCulture);
        }
        
        internal static string Message402() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81202), resourceCulture);
        }
        
        internal static string Message413() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81218), resourceCulture);
        }
        
        internal static string Message42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81234), resourceCulture);
        }
        
        internal static string Message432() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81250), resourceCulture);
        }
        
        internal static string Message44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81266), resourceCulture);
        }
        
        internal static string Message452() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81282), resourceCulture);
        }
        
        internal static string Message462() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81298), resourceCulture);
        }
        
        internal static string Message47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81314), resourceCulture);
        }
        
        internal static string Message482() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81330), resourceCulture);
        }
        
        internal static string Message493() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81346), resourceCulture);
        }
        
        internal static string Message502() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81362), resourceCulture);
        }
        
        internal static string Message512() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81378), resourceCulture);
        }
        
        /// <summary>
        /// GetString throws ArgumentNullException if GetKey returns null. It throws
        /// InvalidOperationException if the stored resource under that name is not a string.
        /// </summary>
        internal static string Message52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81394), resourceCulture);
        }
        
        internal static string Message53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81410), resourceCulture);
        }
        
        internal static string Message54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81426), resourceCulture);
        }
        
        internal static string Message55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81442), resourceCulture);
        }
        
        internal static string Message563() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81458), resourceCulture);
        }
        
        internal static string Message572() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81474), resourceCulture);
        }
        
        internal static string Message582() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81490), resourceCulture);
        }
        
        internal static string Message59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81506), resourceCulture);
        }
        
        /// <summary>
        /// Like every accessor, this reads resourceCulture at the moment of the call, so a Culture
        /// assigned on another thread between two calls can change which localized text comes back.
        /// </summary>
        internal static string Message60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81522), resourceCulture);
        }
        
        internal static string Message613() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81538), resourceCulture);
        }
        
        internal static string Message622() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81554), resourceCulture);
        }
        
        internal static string Message63() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81570), resourceCulture);
        }
        
        internal static string Message64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81586), resourceCulture);
        }
        
        internal static string Message65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81602), resourceCulture);
        }
        
        internal static string Message662() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81618), resourceCulture);
        }
        
        internal static string Message673() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81634), resourceCulture);
        }
        
        /// <summary>
        /// Each call repeats the whole lookup and nothing caches the returned string, so two calls
        /// separated by a Culture change can return different text. The last number used is 81650,
        /// reached from 81090 in steps of 16.
        /// </summary>
        internal static string Message68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(81650), resourceCulture);
        }
    }
}
