/*
 * Holds seventy-three static accessors, each fetching one string from resource data under its own
 * fixed key. Every method makes one call, ResourceManager.GetString, with a literal key and the
 * shared RvdtFkO0GlJ value as the second argument. Those two members are the only state the
 * methods share: no method caches a result, keeps fields or calls another accessor. Callers need
 * no set order, only that ResourceManager can be used when the first accessor runs. Every method
 * is marked NoInlining, so the JIT keeps it as a real call and does not fold its body into
 * callers.
 */
namespace UtHml5yCOn7V4y3Qur {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class o3WgSETaaRsottuXkm {

        /// <summary>
        /// The key literal is the only link between this method and its entry. Renaming the method
        /// changes no lookup, but editing the literal points it at another entry, or at none.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ymyuyj4wa0M() {
            // With the standard System.Resources.ResourceManager, a key found in no culture of the
            // fallback chain gives null here, not an exception. Callers then receive null and must
            // handle it themselves.
            return ResourceManager.GetString("2wQVdHQi99ly7Bxw7n7", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string n4quyqFp6wg() {
            // RvdtFkO0GlJ is read again on every call, not captured once. If it changes between
            // two calls, the same key can return text for a different culture. The standard
            // overload reads this second argument as a CultureInfo, and null there means the
            // current thread's UI culture.
            return ResourceManager.GetString("0stb2qteHh82bX0TUY5", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string U5luyTwwvbd() {
            return ResourceManager.GetString("VLn7WUtMj9Fd8WjMjn0", RvdtFkO0GlJ);
        }
        
        /// <summary>
        /// Removing NoInlining would not change the returned text. It would only let the JIT copy
        /// the GetString call into callers, so this accessor could drop out of stack traces and out
        /// of anything that inspects the calling method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ED8uyWYYUMo() {
            return ResourceManager.GetString("rLlbPfWyJZsHbTFJPO1", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string U65uycHtDu4() {
            return ResourceManager.GetString("sQcoDUGB3HEo9b7KzL4", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string abSuyfOqt0Y() {
            // The standard ResourceManager matches keys case-sensitively unless its IgnoreCase
            // property is set. A literal that differs from the entry only in letter case therefore
            // misses and returns null.
            return ResourceManager.GetString("YenmuhurD2yXHGfUSP3", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hL3uyrRVKUi() {
            return ResourceManager.GetString("QrdUBAy0C8FgI9kwH", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ea4uyOpVpmx() {
            // Nothing is stored between calls, so every call goes back to ResourceManager. The
            // standard implementation keeps the resource sets it has already loaded for each
            // culture, so a repeated call reads from memory and does not reload the data.
            return ResourceManager.GetString("O45DwVq8ICFA", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pRSuynUeIsU() {
            return ResourceManager.GetString("1weXAlpvh8DcwbP13V", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UfguyR2o1Id() {
            return ResourceManager.GetString("GFwOwiloQgLiT8rJA", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Q6wuywhdMaN() {
            // Culture fallback example: if the culture argument is fr-CA, the standard lookup
            // tries fr-CA first, then fr, then the neutral resources. The first set that holds
            // this key supplies the returned text.
            return ResourceManager.GetString("T5rtSX4iFDue9IRgRd", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BlJuyC9ZG6x() {
            return ResourceManager.GetString("fAn88l30JtnD9QS7p", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string EQKuyJtvECq() {
            return ResourceManager.GetString("3yUgSr09ugYTOFANr", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string loKuySXbyTM() {
            // The method takes no arguments, so text with format placeholders comes back as
            // stored. Any substitution, for example through string.Format, is the caller's job,
            // and the placeholder count in the entry must match what the caller passes.
            return ResourceManager.GetString("O0UMLYV8J1CuG", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OmKuyyS9vZr() {
            return ResourceManager.GetString("fWet0ii3HqpNjnxJDr", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ktGuyslCUL9() {
            return ResourceManager.GetString("yiBrIPTrMdLI6", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TJSuyPdJYn3() {
            // An entry whose value is empty returns an empty string, not null. A caller that tests
            // only for null treats such an entry as present text.
            return ResourceManager.GetString("6EanyVcEPwFT1QZIZ", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string qmGuy6v6A23() {
            return ResourceManager.GetString("lmYg2wby4WeVJ", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CqpuyzDneoX() {
            return ResourceManager.GetString("epFKoD1ODHr5", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WUpubM9LR5r() {
            // With the standard ResourceManager, GetString throws InvalidOperationException if an
            // entry exists under this key but is not a string. That case surfaces here as an
            // exception, not as a null result.
            return ResourceManager.GetString("dFRgQdxdNv2AYm", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string vIqubukFV4j() {
            return ResourceManager.GetString("BfIG9MFHwtw1l", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HUlub7BBw8w() {
            return ResourceManager.GetString("lW6vQBxJ1NBY7", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MuVubIk8vrh() {
            return ResourceManager.GetString("hrgChFA2ze9uTF1vP", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Lcyub1tKss5() {
            // With the standard ResourceManager, MissingManifestResourceException is raised when
            // no usable resource set exists even for the neutral culture. Every accessor in this
            // class shares that failure, since they all go through the same ResourceManager.
            return ResourceManager.GetString("KhwMSp02RmNeqK2wM", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TACubo6ijKD() {
            return ResourceManager.GetString("wfQQKZgqe1s8i", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MxTub8cvJ9r() {
            return ResourceManager.GetString("wgfeGgK1LojQzlxow2u", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string gYgubeuwpXZ() {
            return ResourceManager.GetString("v2Ab337NRbNPcd", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string bD0ublYHsWA() {
            // The methods are internal and static, so any code in the assembly can call them
            // without an instance. Their order of declaration has no effect, because no accessor
            // depends on another or on earlier calls.
            return ResourceManager.GetString("dMeLDtAwxKGwsVNRf13", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Sa9ubvUhcRK() {
            return ResourceManager.GetString("RnXkEPPZUifUY8yV2", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string rgBub9ihF6Y() {
            return ResourceManager.GetString("qKPKduntq8Bkshb8F", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YTAubhF65aN() {
            return ResourceManager.GetString("8pE4vGwTuf2Y5", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PY7ubjjGXYV() {
            // To add a string, add a method with the same two-argument call and a new literal key,
            // plus an entry under exactly that key in the resource data. A method without a
            // matching entry compiles but returns null at run time.
            return ResourceManager.GetString("OodJyDuB4dWeL", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YdMubqf7eCY() {
            return ResourceManager.GetString("vnjs5NqMCZvI9A61etQ", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string gddubT3waML() {
            return ResourceManager.GetString("k0HBlK6Nd8IOyRPlxw9", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DdTubWeOxMn() {
            return ResourceManager.GetString("Nwavt5D6bx0hE73", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string huQubcgMvmq() {
            // The key is a compile-time constant, so each call builds no new string for it. The
            // only work per call is the lookup inside ResourceManager and the culture read from
            // RvdtFkO0GlJ.
            return ResourceManager.GetString("uZRXa33kzvUoIPml1j", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string pl0ubfFMcwu() {
            return ResourceManager.GetString("PdH4tYPApLo18y4xe", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zZgubrLSvG7() {
            return ResourceManager.GetString("E7SogJlLZV2", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WTnubObmkcT() {
            return ResourceManager.GetString("oZQeiFMzE9nZH", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RnvubnCsEVd() {
            // The returned reference is whatever GetString hands back. Strings are immutable, so
            // callers cannot change the stored text through it, whether or not the same instance
            // is returned twice.
            return ResourceManager.GetString("4VXePosIwDaqqvi", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string N5IubRNEYv1() {
            return ResourceManager.GetString("7vRIohaKsW1m", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string yZqubweHMnG() {
            return ResourceManager.GetString("XUHMZvu1D8sum12DB", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hgZubCQWC28() {
            return ResourceManager.GetString("NbaeL8BVWKjo61L2M", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string E41ubJDYYAo() {
            return ResourceManager.GetString("qJgzIiNYHsWAXNHo6EO", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DL5ubS2DnZ8() {
            // Two accessors using the same literal would return identical text and follow each
            // other through any edit of that entry. Changing one such literal would split them.
            return ResourceManager.GetString("yxroMFpH3J9", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CGNubycZE89() {
            return ResourceManager.GetString("scddOPpRbuTGT0ByG", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string buqubsKZH4y() {
            return ResourceManager.GetString("IOar1NraQoIgFy", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ctgubPRr1Cb() {
            return ResourceManager.GetString("QPKqoHLvXKwMqXsHy", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Hnxub6eiFNX() {
            return ResourceManager.GetString("BT8ZeuyRymeACIM7xg", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string e7oubzo6ZY1() {
            // A culture-specific entry under this key replaces the neutral text only for that
            // culture and its children. Other cultures keep falling back to the neutral value, so
            // a missing translation shows the neutral text, not null.
            return ResourceManager.GetString("xLJSMwxXwP90", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string bGQusMh9vhL() {
            return ResourceManager.GetString("ZIffMllzt0m22BvWJO", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string p9husutLjjB() {
            return ResourceManager.GetString("w1ToQ5elYvO", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SDJus7unmRG() {
            return ResourceManager.GetString("PTIoz5jkh1KxR", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BviusIaoAOe() {
            return ResourceManager.GetString("gdJ41zYLLhloJ5A", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QFMus1xcU4J() {
            // This accessor handles no errors itself. Any exception raised inside GetString, or
            // while ResourceManager or RvdtFkO0GlJ is first read, passes straight to the caller.
            return ResourceManager.GetString("M3GciPf4gzi35E8", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string oDMusoxit7l() {
            return ResourceManager.GetString("UodoMqzL9C0c", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string j6pus8v9FpU() {
            return ResourceManager.GetString("r7BbNriwhGCb2Z", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HjDuseF9FTh() {
            return ResourceManager.GetString("TZ4wDELYw944t64", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zaQuslryR0n() {
            return ResourceManager.GetString("paEd36bzhYLLhYpvaB", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tawusvAnNuK() {
            // The result is computed at call time, never at type load. A string fetched once and
            // kept by a caller does not follow later changes to RvdtFkO0GlJ, so such a caller must
            // call again to pick up new text.
            return ResourceManager.GetString("zkNJuQ4u3ovHVFyZC", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string dhxus93AfS0() {
            return ResourceManager.GetString("nJw2oSkMh8n", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kRrush3ILAU() {
            return ResourceManager.GetString("zLqdunnrxCYop5ep", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BKousjgDrJ6() {
            return ResourceManager.GetString("VGTCtydzJJ2hxFxAb", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WySusq9HOpH() {
            return ResourceManager.GetString("RbfmhYccmUKjiR", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RIIusTJo46R() {
            // Deleting an accessor is only safe once nothing in the assembly calls it. Its
            // resource entry can then stay unused without effect, since no other method reads that
            // key.
            return ResourceManager.GetString("ft6E5K5ueVcB", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tDdusWO92p0() {
            return ResourceManager.GetString("DCI0Jl3fAy0msp4", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string dLausc3eD7g() {
            return ResourceManager.GetString("UvSXg4WTLkx9", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string dyMusfJnqZ4() {
            return ResourceManager.GetString("4MD6eahMsTPSKt", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string j8yusriGNDU() {
            // As with every method here, a null or empty key never reaches GetString. Each literal
            // is fixed and non-empty, so argument checks on the key cannot fail for these calls.
            return ResourceManager.GetString("zgyli0Bzc0HaOjBI", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VS0usOJlHxw() {
            return ResourceManager.GetString("61vM0sWnW9moU", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string usOusnUlbec() {
            return ResourceManager.GetString("U4ABERYA5YiJHO7", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string tpOusRBKrWq() {
            // A caller that needs text in a culture other than the one RvdtFkO0GlJ gives cannot
            // pass it to this method. It has to change that shared value first, which affects
            // every accessor in the class, or call ResourceManager directly.
            return ResourceManager.GetString("YxuOFY8CaJZLiWQktl", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string zmkuswnSK8e() {
            // This last accessor follows the same contract as the rest: one lookup per call, no
            // cached value, and null or an exception passed through unchanged as GetString
            // produces them.
            return ResourceManager.GetString("0KSYErn3rVOPnq", RvdtFkO0GlJ);
        }
    }
}
