/*
 * Each of the 72 static methods here returns a string in two steps. It passes one fixed integer to
 * LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10, then hands that call's result, along with the
 * shared member TUaIpiGdQfV, to OaDkG8yD0od.GetString. The integers run from 101184 to 102320 in
 * steps of 16, and each one equals the digits at the end of its method's name. None of the methods
 * keeps state of its own, so every result depends on what the called members and TUaIpiGdQfV hold
 * at the moment of the call.
 */
namespace iU7ldI9GyBcIsXwliB
{
    internal partial class VicEbeuI0v8vAqdFD4
    {
        /// <summary>
        /// Passes 101184, the lowest integer in this part of the class. Every other method passes
        /// 101184 plus a multiple of 16.
        /// </summary>
        internal static string ResourceText101184()
        {
            // C# evaluates arguments from left to right, so jVlIDdbTh10 runs first, TUaIpiGdQfV is
            // read next, and GetString runs last. Whatever GetString returns, including null, goes
            // back to the caller unchanged, and any exception from either call is not caught here.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101184), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101200, which is 16 above the previous method. Name and argument are kept equal
        /// in every method, so changing one without the other breaks the only link between a method
        /// and the value it passes.
        /// </summary>
        internal static string ResourceText101200()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101200), TUaIpiGdQfV);
        }

        internal static string ResourceText101216()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101216), TUaIpiGdQfV);
        }

        internal static string ResourceText101232()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101232), TUaIpiGdQfV);
        }

        internal static string ResourceText101248()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101248), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101264, which is 101184 + 5 × 16. The body is otherwise the same as every other
        /// method in this part of the class.
        /// </summary>
        internal static string ResourceText101264()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101264), TUaIpiGdQfV);
        }

        internal static string ResourceText101280()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101280), TUaIpiGdQfV);
        }

        internal static string ResourceText101296()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101296), TUaIpiGdQfV);
        }

        internal static string ResourceText101312()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101312), TUaIpiGdQfV);
        }

        internal static string ResourceText101328()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101328), TUaIpiGdQfV);
        }

        internal static string ResourceText101344()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101344), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101360. Nothing caches the returned string, so each call repeats both calls and
        /// re-reads TUaIpiGdQfV instead of reusing an earlier result.
        /// </summary>
        internal static string ResourceText101360()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101360), TUaIpiGdQfV);
        }

        internal static string ResourceText101376()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101376), TUaIpiGdQfV);
        }

        internal static string ResourceText101392()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101392), TUaIpiGdQfV);
        }

        internal static string ResourceText101408()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101408), TUaIpiGdQfV);
        }

        internal static string ResourceText101424()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101424), TUaIpiGdQfV);
        }

        internal static string ResourceText101440()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101440), TUaIpiGdQfV);
        }

        internal static string ResourceText101456()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101456), TUaIpiGdQfV);
        }

        internal static string ResourceText101472()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101472), TUaIpiGdQfV);
        }

        internal static string ResourceText101488()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101488), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101504, which is 101184 + 20 × 16 (320). This shows how any method's position in
        /// the sequence follows from its number.
        /// </summary>
        internal static string ResourceText101504()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101504), TUaIpiGdQfV);
        }

        internal static string ResourceText101520()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101520), TUaIpiGdQfV);
        }

        internal static string ResourceText101536()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101536), TUaIpiGdQfV);
        }

        internal static string ResourceText101552()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101552), TUaIpiGdQfV);
        }

        internal static string ResourceText101568()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101568), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101584, which is 101184 + 25 × 16 (400). Apart from the integer, the call chain
        /// is the same as in the other methods, so a change to the shared pattern has to be made in
        /// all 72 of them.
        /// </summary>
        internal static string ResourceText101584()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101584), TUaIpiGdQfV);
        }

        internal static string ResourceText101600()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101600), TUaIpiGdQfV);
        }

        internal static string ResourceText101616()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101616), TUaIpiGdQfV);
        }

        internal static string ResourceText101632()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101632), TUaIpiGdQfV);
        }

        internal static string ResourceText101648()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101648), TUaIpiGdQfV);
        }

        internal static string ResourceText101664()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101664), TUaIpiGdQfV);
        }

        internal static string ResourceText101680()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101680), TUaIpiGdQfV);
        }

        internal static string ResourceText101696()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101696), TUaIpiGdQfV);
        }

        internal static string ResourceText101712()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101712), TUaIpiGdQfV);
        }

        internal static string ResourceText101728()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101728), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101744, which is 101184 + 35 × 16 (560). The result comes straight from GetString
        /// with no conversion, trimming or null check.
        /// </summary>
        internal static string ResourceText101744()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101744), TUaIpiGdQfV);
        }

        internal static string ResourceText101760()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101760), TUaIpiGdQfV);
        }

        internal static string ResourceText101776()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101776), TUaIpiGdQfV);
        }

        internal static string ResourceText101792()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101792), TUaIpiGdQfV);
        }

        internal static string ResourceText101808()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101808), TUaIpiGdQfV);
        }

        internal static string ResourceText101824()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101824), TUaIpiGdQfV);
        }

        internal static string ResourceText101840()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101840), TUaIpiGdQfV);
        }

        internal static string ResourceText101856()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101856), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 101872, which is 101184 + 43 × 16 (688). Like every method here, it takes no
        /// parameters, so callers cannot pass a different integer or a different second argument.
        /// </summary>
        internal static string ResourceText101872()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101872), TUaIpiGdQfV);
        }

        internal static string ResourceText101888()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101888), TUaIpiGdQfV);
        }

        internal static string ResourceText101904()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101904), TUaIpiGdQfV);
        }

        internal static string ResourceText101920()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101920), TUaIpiGdQfV);
        }

        internal static string ResourceText101936()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101936), TUaIpiGdQfV);
        }

        internal static string ResourceText101952()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101952), TUaIpiGdQfV);
        }

        internal static string ResourceText101968()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101968), TUaIpiGdQfV);
        }

        internal static string ResourceText101984()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101984), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 102000, which is 101184 + 51 × 16 (816). Crossing from 101xxx to 102xxx does not
        /// change the step, which stays 16.
        /// </summary>
        internal static string ResourceText102000()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102000), TUaIpiGdQfV);
        }

        internal static string ResourceText102016()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102016), TUaIpiGdQfV);
        }

        internal static string ResourceText102032()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102032), TUaIpiGdQfV);
        }

        internal static string ResourceText102048()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102048), TUaIpiGdQfV);
        }

        internal static string ResourceText102064()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102064), TUaIpiGdQfV);
        }

        internal static string ResourceText102080()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102080), TUaIpiGdQfV);
        }

        internal static string ResourceText102096()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102096), TUaIpiGdQfV);
        }

        internal static string ResourceText102112()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102112), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 102128, which is 101184 + 59 × 16 (944). Because TUaIpiGdQfV is read at call time
        /// rather than captured, a change to it affects every later call to this method and to all
        /// the others.
        /// </summary>
        internal static string ResourceText102128()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102128), TUaIpiGdQfV);
        }

        internal static string ResourceText102144()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102144), TUaIpiGdQfV);
        }

        internal static string ResourceText102160()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102160), TUaIpiGdQfV);
        }

        internal static string ResourceText102176()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102176), TUaIpiGdQfV);
        }

        internal static string ResourceText102192()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102192), TUaIpiGdQfV);
        }

        internal static string ResourceText102208()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102208), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 102224, which is 101184 + 65 × 16 (1040). The method is internal and static, so
        /// any code in the same assembly can call it without an instance of the class.
        /// </summary>
        internal static string ResourceText102224()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102224), TUaIpiGdQfV);
        }

        internal static string ResourceText102240()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102240), TUaIpiGdQfV);
        }

        internal static string ResourceText102256()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102256), TUaIpiGdQfV);
        }

        internal static string ResourceText102272()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102272), TUaIpiGdQfV);
        }

        internal static string ResourceText102288()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102288), TUaIpiGdQfV);
        }

        internal static string ResourceText102304()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102304), TUaIpiGdQfV);
        }

        /// <summary>
        /// Passes 102320, the highest integer here, which is 101184 + 71 × 16 (1136). That accounts
        /// for 72 methods, counting from index 0 to index 71.
        /// </summary>
        internal static string ResourceText102320()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(102320), TUaIpiGdQfV);
        }
    }
}
