/*
 * Each of the 72 static methods here returns a string built the same way: it passes a fixed
 * integer to LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10, then hands that result together
 * with the member TUaIpiGdQfV to OaDkG8yD0od.GetString. The integers run from 111552 to 112688 in
 * steps of 16, and each method's name ends with the integer it passes. The methods take no
 * parameters and keep no state of their own, so they can be called in any order and from any
 * thread without setup in this class. Any ordering requirement can only come from jVlIDdbTh10,
 * GetString or TUaIpiGdQfV. No result is stored, so every call repeats both steps.
 */
using System.Runtime.CompilerServices;

namespace iU7ldI9GyBcIsXwliB
{
    internal partial class VicEbeuI0v8vAqdFD4
    {
        /// <summary>
        /// NoInlining tells the .NET JIT never to inline this body into a caller. Every use
        /// therefore stays a real call to this method and appears as its own frame in stack traces.
        /// All 72 methods carry the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111552()
        {
            // C# evaluates arguments left to right, so jVlIDdbTh10(111552) runs before TUaIpiGdQfV
            // is read. GetString's return value is passed back unchanged. There is no try/catch,
            // so an exception from either call goes straight to the caller.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111552), TUaIpiGdQfV);
        }

        /// <summary>
        /// Same shape as Text111552, with the literal raised by 16 to 111568. The number in each
        /// method name equals the literal it passes, so a caller picks the integer handed to
        /// jVlIDdbTh10 by picking the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111568()
        {
            // The returned string is not kept anywhere. Two calls to Text111568 each run
            // jVlIDdbTh10 and GetString again, and their results match only if those calls return
            // equal values for the same inputs.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111568), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111584()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111584), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111600()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111600), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111616()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111616), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111632()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111632), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111648()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111648), TUaIpiGdQfV);
        }

        /// <summary>
        /// The eighth method in the sequence: 111552 + 7 × 16 = 111664. Adding a method between two
        /// neighbours would need an integer that is not a multiple of 16 above 111552, which breaks
        /// the pattern that every other method follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111664()
        {
            // TUaIpiGdQfV is the same unqualified member in every method, so the literal is the
            // only input that differs from one method to the next. If TUaIpiGdQfV changes between
            // calls, the same method can return different strings.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111664), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111680()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111680), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111696()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111696), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111712()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111712), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111728()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111728), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111744()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111744), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111760()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111760), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111776()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111776), TUaIpiGdQfV);
        }

        /// <summary>
        /// Being internal static, this method can be called from anywhere in the assembly without
        /// an instance of VicEbeuI0v8vAqdFD4. Each call resolves the qualified path
        /// LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z when it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111792()
        {
            // A null returned by jVlIDdbTh10 is passed on to GetString as it is. Whatever
            // GetString then does with it decides the outcome, because nothing here checks the
            // intermediate value.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111792), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111808()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111808), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111824()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111824), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111840()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111840), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111856()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111856), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111872()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111872), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111888()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111888), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111904()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111904), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111920()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111920), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111936()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111936), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111952()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111952), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111968()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111968), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text111984()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(111984), TUaIpiGdQfV);
        }

        /// <summary>
        /// The 29th method: 112000 − 111552 = 448, and 448 / 16 = 28 steps past the first. The
        /// literal is a compile-time constant, so the argument for a given method never varies at
        /// run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112000()
        {
            // Renaming this method without changing its literal would leave the name and the
            // integer out of step. The method would still compile and return the string for
            // 112000.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112000), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112016()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112016), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112032()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112032), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112048()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112048), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112064()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112064), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112080()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112080), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112096()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112096), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112112()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112112), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112128()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112128), TUaIpiGdQfV);
        }

        /// <summary>
        /// From 112144 on, the methods continue the same step of 16. Nothing in the methods
        /// themselves checks that the integer is in range; any limit on the accepted values would
        /// be enforced inside jVlIDdbTh10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112144()
        {
            // Returns GetString's result for 112144 with no trimming, caching or null check. A
            // null or empty string from GetString reaches the caller exactly as returned.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112144), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112160()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112160), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112176()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112176), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112192()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112192), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112208()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112208), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112224()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112224), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112240()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112240), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112256()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112256), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112272()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112272), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112288()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112288), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112304()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112304), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112320()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112320), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112336()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112336), TUaIpiGdQfV);
        }

        /// <summary>
        /// The 51st method: (112352 − 111552) / 16 = 50. A caller that needs the integer for a
        /// method can read it from the name rather than from the body, since the two match here as
        /// in every other method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112352()
        {
            // The two calls happen in a fixed order within this one expression. A side effect of
            // jVlIDdbTh10 on TUaIpiGdQfV would therefore already be visible when TUaIpiGdQfV is
            // read for GetString.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112352), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112368()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112368), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112384()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112384), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112400()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112400), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112416()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112416), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112432()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112432), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112448()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112448), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112464()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112464), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112480()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112480), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112496()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112496), TUaIpiGdQfV);
        }

        /// <summary>
        /// 112512 is 60 steps of 16 above the first literal: 960 / 16 = 60. The spacing holds
        /// across the whole range, with no gaps or repeats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112512()
        {
            // With no parameters there is no input to validate. The only ways this call can fail
            // are exceptions from jVlIDdbTh10, from GetString, or from reading the members
            // involved.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112512), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112528()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112528), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112544()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112544), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112560()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112560), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112576()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112576), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112592()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112592), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112608()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112608), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112624()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112624), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112640()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112640), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112656()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112656), TUaIpiGdQfV);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112672()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112672), TUaIpiGdQfV);
        }

        /// <summary>
        /// Last method of the class, with the highest literal: 112688 = 111552 + 71 × 16. That
        /// makes 72 methods in all from Text111552 to Text112688.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Text112688()
        {
            // Same two-step call as every method above. Changing the shared pattern means editing
            // all 72 return statements alike, because no common helper method exists between them.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(112688), TUaIpiGdQfV);
        }
    }
}
