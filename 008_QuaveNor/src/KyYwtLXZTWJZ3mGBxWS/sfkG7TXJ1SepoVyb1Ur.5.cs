/*
 * Provides a set of parameterless static methods that each return one string. Every method turns a
 * fixed integer into a lookup key through j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP,
 * then passes that key and Y4wYj7bevlI to dQX9tHtGpw9.GetString and returns the result unchanged.
 * The methods keep no state of their own and read only those shared values, so they can be called
 * in any order and any number of times. No result is cached, so every call repeats the whole
 * lookup. All 71 methods share one shape and differ only in the integer they pass, and no two pass
 * the same integer.
 */
namespace KyYwtLXZTWJZ3mGBxWS {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class sfkG7TXJ1SepoVyb1Ur {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers. Each call therefore
        /// enters this method in its own stack frame and does not run inlined code at the call
        /// site.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string vbTY8AYL4Da() {
            // C# evaluates arguments left to right, so jQN5T3xqjFP(241532) runs and returns its
            // key before Y4wYj7bevlI is read. Both values then go to GetString.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241532), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// SpecialName sets the specialname flag in this method's metadata, which tools read as
        /// marking a method with a role beyond an ordinary call. The flag does not change what the
        /// body does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string XQ3Y8MSL4VY() {
            // There is no try block, so any exception thrown by jQN5T3xqjFP or GetString passes
            // straight to the caller. Nothing here substitutes a default string.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241548), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The method is static and takes no parameters, so a caller needs no instance. The integer
        /// 241564 fixed in the body alone decides which key is built.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string f7UY8qaMCFj() {
            // GetString's return value is handed back as is. This method adds no check for null or
            // empty before returning.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241564), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Marked internal, so only code in the same assembly can call this getter, even though the
        /// lookup it runs is shared by the whole class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string GDvY8uhGRdv() {
            // Only the integer 241580 separates this call from its neighbours. Changing it would
            // make this method build a different key and return whatever GetString gives for that
            // key.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241580), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Y4wYj7bevlI is read at call time, not captured once. If its value changes between calls,
        /// the same key can produce a different string on the next call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string AoEY8CXQMLq() {
            // Each call computes the key again from 241596. Nothing is stored in a field, so two
            // calls do the same work twice.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241596), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining also means a profiler or stack trace sees this method by name at every call,
        /// instead of seeing the caller reach GetString directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string I1MY8SxXWSB() {
            // The key for 241612 is produced by jQN5T3xqjFP before GetString is entered. A failure
            // while building the key therefore occurs before any lookup happens.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241612), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The specialname flag here matches every other getter in the class, so all of them carry
        /// the same metadata marking.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string jSpY8IfQfxh() {
            // If two getters ever passed the same integer they would build the same key and return
            // the same string. 241628 is used only here.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241628), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// No arguments are accepted, so callers cannot pick a different key or a different second
        /// argument for this lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string T8dY8mg0tvg() {
            // The string GetString returns for key 241644 is passed through unchanged, with no
            // trimming, formatting or concatenation applied.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241644), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The whole result depends on the two shared values dQX9tHtGpw9 and Y4wYj7bevlI plus this
        /// one integer. Nothing else in the method contributes to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string WjnY8j2xCtx() {
            // jQN5T3xqjFP is called with 241660 on every invocation. Any cost of building the key
            // is paid again each time, with no memoisation in this method.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241660), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining keeps the call boundary in place, so the JIT cannot merge this lookup into
        /// the code that uses its result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string oEdY8dhYNpc() {
            // The key argument comes first and Y4wYj7bevlI second. Swapping them would hand
            // GetString arguments in the wrong positions.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241676), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// This is a static method without locks, and it writes to no field, so concurrent calls
        /// share no mutable state defined here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string UfnY8LHE6uN() {
            // 241692 is a literal, so the key built from it is fixed when the code is compiled.
            // Only the behaviour of jQN5T3xqjFP and GetString can vary at run time.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241692), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Declared with the same two attributes as every sibling, so it behaves identically apart
        /// from the key it builds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string nWxY82Ok01S() {
            // The key from jQN5T3xqjFP(241708) is the method's only input of its own. Everything
            // else comes from class-wide values.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241708), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Exceptions raised inside GetString, for example for a key it cannot handle, reach the
        /// caller unchanged because nothing here catches them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string m3EY8tQbijL() {
            // The argument 241724 continues the run of distinct integers that increases through
            // the class. Each getter owns exactly one value.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241724), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The return type is string, so the getter exposes only the text GetString produces, with
        /// no status flag or fallback value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string TnLY8RS4hcE() {
            // Because the method reads Y4wYj7bevlI on each call, callers that change that value
            // before calling see the change right away.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241740), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// SpecialName affects metadata only. It adds no run-time check, and the body still runs
        /// the same single lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string CnyY8JsXT64() {
            // Building the key for 241756 and performing the lookup happen in one expression, so
            // no partial result is left behind if either step throws.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241756), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Kept out of line by NoInlining, so replacing the body later takes effect at every call
        /// site without depending on inlined copies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LegY8VMU7Tj() {
            // This getter reads no field other than dQX9tHtGpw9 and Y4wYj7bevlI. Calls to it
            // cannot affect any other getter in the class.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241772), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Another internal static getter of the same shape. Only its integer separates it from the
        /// methods around it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string lRvY8471JbV() {
            // The literal 241788 is converted by jQN5T3xqjFP before the lookup. GetString never
            // receives the raw integer.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241788), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Calling this method twice in a row performs two full lookups. Callers that need the
        /// value often must keep their own copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string eFZY8sIYuu5() {
            // The method has no side effects of its own. Any effect of a call comes from
            // jQN5T3xqjFP or GetString.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241804), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The same NoInlining and SpecialName pair applies here as on every other getter in the
        /// class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string OMaY8wenpM2() {
            // The second argument to GetString is the shared Y4wYj7bevlI, so this getter cannot be
            // steered to another value per call.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241820), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Each getter's key is fixed, so adding a new one safely means choosing an integer no
        /// existing getter already passes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string VxlY8Z3G1hA() {
            // 241836 is passed as an int literal. jQN5T3xqjFP receives it unchanged, with no
            // arithmetic applied in this method.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241836), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The method takes no parameters, so nothing a caller supplies can be null or out of range
        /// here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NFvY8pwO3Y1() {
            // Whatever GetString yields for the key built from 241852 is the result, including
            // whatever it returns when the key has no entry.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241852), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining ensures the method body itself is reached on each call, which keeps call
        /// counting or breakpoints on it reliable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string zARY8W56BL0() {
            // Order within the expression matters: key first, then Y4wYj7bevlI, then GetString. No
            // step can run before the one before it finishes.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241868), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Static and parameterless like the rest, so it is callable from any type in the assembly
        /// without setup by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string kvEY8aEeMIJ() {
            // Uses 241884, a value that no other getter in the class passes.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241884), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// No local variables are used. The key goes straight from jQN5T3xqjFP into GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string FApY8EtbVbI() {
            // The string returned for 241900 is produced fresh on each call, so reference equality
            // between two results is not something this method arranges.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241900), Y4wYj7bevlI);
        }

        /// <summary>
        /// Same attribute pair as the rest. The JIT keeps it as a separate call, and metadata
        /// carries the specialname flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string XyuYq0ANy9v() {
            // The lookup for 241916 depends on dQX9tHtGpw9 being usable when the call is made.
            // This method does not check it first.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241916), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Part of the same fixed set of getters. Removing it leaves the others unaffected because
        /// none of them calls another.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string lykYqH1d49C() {
            // The key integer here is 241932. The next getter's integer follows it and differs
            // from it.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241932), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// If jQN5T3xqjFP throws for this integer, GetString is never called and the exception goes
        /// to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string yZoYqFOfTvR() {
            // No caching means changes visible through dQX9tHtGpw9 appear on the next call to this
            // getter.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241948), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Like every getter here, it exposes one string and does nothing else.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string Gb1Yq9Kli5l() {
            // The literal 241964 is the only part of this line that differs from the getters
            // around it.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241964), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining applies only to this method's own body. It does not stop the JIT from
        /// inlining jQN5T3xqjFP or GetString into it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string JiaYqbHB9Os() {
            // Two arguments are evaluated before GetString runs: the key from 241980, then
            // Y4wYj7bevlI.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241980), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// This internal static getter has no overloads and no parameters, so its name alone
        /// selects the lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string KqAYq55cqgE() {
            // The result passes through without modification, so any formatting placeholders in it
            // are left for the caller to fill.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241996), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The specialname flag here is metadata only and matches the other getters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string wIHYqGqNxlv() {
            // The key from 242012 is built and used within one call and is kept nowhere
            // afterwards.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242012), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Another lookup of the same shape. Only its integer sets it apart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string gZuYqAEgiqn() {
            // Exceptions from the lookup are not wrapped here, so the caller sees the original
            // exception type.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242028), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining keeps this getter as a distinct callable body, in line with every other
        /// method in the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string gTxYqMMfq38() {
            // 242044 is passed as is. The method does no range check on it because the value is
            // fixed in the code.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242044), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Calls are independent: this getter reads no value that another getter writes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string AGXYqqbWEIc() {
            // GetString is the last step. Its return becomes this method's return with nothing in
            // between.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242060), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Internal visibility keeps this getter out of reach of other assemblies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string NwUYquQjJ81() {
            // Uses 242076, which no other method passes to jQN5T3xqjFP.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242076), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Every call re-reads Y4wYj7bevlI, so the value in effect at call time is the one used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string bbjYqCEHM6u() {
            // The key built from 242092 goes straight to GetString with no intermediate storage.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242092), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Static, parameterless and attributed like the other getters, with no extra behaviour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string MebYqSMm1g5() {
            // A throw from GetString for key 242108 reaches the caller unchanged.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242108), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// No state is kept between calls, so calling this getter first or last changes nothing for
        /// the others.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string iRuYqIRnIXG() {
            // 242124 is the integer handed to jQN5T3xqjFP here. The rest of the line is shared
            // with every getter.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242124), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining keeps each call going through this method rather than through inlined copies
        /// in callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string gBTYqm6jvTB() {
            // The arguments are evaluated in source order, so the key for 242140 exists before
            // Y4wYj7bevlI is read.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242140), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Returns one string and performs no other action.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string uUqYqjC9tOU() {
            // The result for 242156 depends only on this integer and the shared lookup values.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242156), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The specialname flag and the no-inlining option together fix how this method appears in
        /// metadata and at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string OQhYqdsxxwF() {
            // The lookup is repeated on every call, with no field holding the string returned for
            // 242172.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242172), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// This getter shares its exact structure with all the others and has its own integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string q2VYqLZoCop() {
            // Key 242188 is built first. If building it fails, the lookup is never reached.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242188), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Callable only inside the assembly, because it is internal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string SUZYq21cQeU() {
            // 242204 is distinct from every other integer passed in this class.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242204), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Keeps the call boundary intact like every getter, so its body is reached on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string nUnYqttLjpT() {
            // GetString receives the built key and Y4wYj7bevlI. Nothing else influences this
            // result.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242220), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// No parameters means no input validation is needed or done here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string fHcYqRvKLBq() {
            // The string for 242236 is returned unchanged to the caller.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242236), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Same two attributes, same single-expression body pattern as its siblings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string n7RYqJfHUUl() {
            // Evaluation order here is fixed: jQN5T3xqjFP(242252), then Y4wYj7bevlI, then
            // GetString.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242252), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Carries no state, so concurrent callers affect no variable defined by this method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string c9aYqVQuZMD() {
            // 242268 is the only integer this getter uses.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242268), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Marked so that the JIT does not inline it, keeping the call visible in stack traces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string FXVYq4n9SDA() {
            // Any exception from building key 242284 or from the lookup goes straight to the
            // caller.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242284), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// A static getter with the shared shape, distinguished only by the integer in its body.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string M4EYqsJ2Tiv() {
            // The result for 242300 is read fresh on each call and never stored.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242300), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Like the rest, this method exposes only the string GetString produces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string jDaYqwTjvig() {
            // 242316 is passed unaltered to jQN5T3xqjFP.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242316), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining and SpecialName are set exactly as on every other method of the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string DeUYqZtrnCB() {
            // The key comes from 242332 and is used at once in the GetString call.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242332), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Parameterless, so every call performs the same lookup with the shared second argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string vAAYqpX4qVk() {
            // A GetString failure for this key propagates with nothing caught.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242348), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Independent of every other getter. None calls another or shares locals.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string vJeYqWYrrr9() {
            // 242364 is unique among the integers passed in this class.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242364), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The same attribute pair keeps this getter as its own call in metadata and at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string PxWYqa5l3Z2() {
            // The returned string is not cached, so each call repeats the lookup for 242380.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242380), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Internal static and parameterless, with no behaviour beyond the single lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string gvEYqEdeEG0() {
            // The key for 242396 is built before Y4wYj7bevlI is read, following left-to-right
            // argument order.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242396), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Continues the fixed set with one more getter of the same form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LRCYg0CHr0O() {
            // 242412 goes to jQN5T3xqjFP, and the key it returns goes to GetString.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242412), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining means each call to this method runs this body as a separate call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string iQlYgH8JTyk() {
            // Whatever GetString returns for this key, including null if it returns one, reaches
            // the caller unchanged.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242428), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// No field is written, so calling this getter cannot change another getter's result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string PK1YgFTZmS1() {
            // 242444 is the integer that sets this lookup apart from the rest.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242444), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Attributed the same way as every other getter in the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string jdUYg9dI2UJ() {
            // Building key 242460 and looking it up happen in one expression with no stored
            // intermediate.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242460), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// This static getter needs no instance and no arguments from callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string K0WYgbVOrNr() {
            // Exceptions from either call in this line are left for the caller to handle.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242476), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The integer 242492 is used by this method alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ieUYg54BbvF() {
            // Each call rereads Y4wYj7bevlI, so a changed value takes effect on the next call.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242492), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Shares the NoInlining and SpecialName markings of its siblings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string nviYgGqlwer() {
            // The string for 242508 is returned directly from GetString.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242508), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Internal, so only code in the same assembly can reach it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string CKaYgA141pi() {
            // Key 242524 is built anew on every call, with nothing memoised.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242524), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Another getter of the fixed set, identical in shape to the others.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string UDTYgMMwY7p() {
            // jQN5T3xqjFP(242540) runs before the lookup, and a throw there stops the call before
            // GetString.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242540), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// No parameters and no state, so repeated calls perform the same work each time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string oRMYgqp1Mqj() {
            // 242556 is distinct from the integers of all other getters.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242556), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Kept out of line by NoInlining, like every method in the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string CfNYgu6PC4y() {
            // The lookup result for 242572 is passed back without checks or changes.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242572), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Static and internal like its siblings, with the same two attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ChvYgCpIXGA() {
            // The two arguments are evaluated left to right, key first, before GetString runs.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242588), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Reads only the shared lookup values and its own integer, 242604.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ap1YgSDMtwr() {
            // Any exception from this line goes to the caller with nothing caught or wrapped.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242604), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The same fixed-form getter, separated from the others only by its integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string w0FYgIa7Txk() {
            // The string for 242620 is looked up again on every call.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242620), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// NoInlining and the specialname flag apply here exactly as on every earlier getter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string hs3YgmeLuU1() {
            // 242636 is passed unchanged into jQN5T3xqjFP.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242636), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The last getter in the class follows the same pattern, with an integer no other method
        /// uses.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string RbWYgje7kvg() {
            // The key from 242652 and Y4wYj7bevlI go to GetString, and its result is returned
            // unchanged.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(242652), Y4wYj7bevlI);
        }
    }
}
