/*
 * Gives the code 72 static methods with no parameters, and each returns the text that
 * OaDkG8yD0od.GetString produces for one fixed integer. Every method hands its integer to
 * LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10, passes that result and TUaIpiGdQfV to
 * GetString, and returns the answer unchanged. The integers run from 100032 to 101168 in steps of
 * 16, and each one matches the digits in its method's name. The methods keep no state of their own
 * and need no call order. Nothing here caches a result, so every call repeats both lookups.
 */
namespace iU7ldI9GyBcIsXwliB
{
    using System.Resources;
    using System.Runtime.CompilerServices;

    internal partial class VicEbeuI0v8vAqdFD4
    {
        /// <summary>
        /// The first method fixes the base of the sequence, 100032. NoInlining keeps the JIT from
        /// merging it into its callers, so it stays a separate frame in stack traces. SpecialName
        /// sets the specialname metadata flag, which property and operator accessors also carry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100032()
        {
            // The literal passed here must stay equal to the digits in the method name, 100032. If
            // the two drift apart, callers reading the name get another entry and no compile error
            // warns of it.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100032), TUaIpiGdQfV);
        }

        /// <summary>
        /// This is the second method, with key 100032 + 16 × 1 = 100048, the first step of the
        /// spacing of 16 kept between neighbours.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100048()
        {
            // The result of jVlIDdbTh10 is the first argument and TUaIpiGdQfV is the second, the
            // same order used by every method in this class.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100048), TUaIpiGdQfV);
        }

        /// <summary>
        /// Third method, with key 100064 = 100032 + 16 × 2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100064()
        {
            // No null or empty check is made, so whatever GetString yields for 100064 reaches the
            // caller as it is.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100064), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fourth method, with key 100080 = 100032 + 16 × 3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100080()
        {
            // Nothing stores the result, so each call to ResourceText100080 runs jVlIDdbTh10 and
            // GetString again.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100080), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifth method, with key 100096 = 100032 + 16 × 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100096()
        {
            // This method catches nothing, so any exception thrown by jVlIDdbTh10 or GetString for
            // 100096 passes straight to the caller.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100096), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixth method, with key 100112 = 100032 + 16 × 5. It sits 16 above 100096, and no
        /// multiple of 16 lies between the two.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100112()
        {
            // TUaIpiGdQfV is read at the moment of the call, so the second argument for 100112 is
            // whatever it holds then.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100112), TUaIpiGdQfV);
        }

        /// <summary>
        /// Seventh method, with key 100128 = 100032 + 16 × 6.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100128()
        {
            // The method is static and takes no parameters, so code in the assembly can call it
            // without an instance.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100128), TUaIpiGdQfV);
        }

        /// <summary>
        /// Eighth method, with key 100144 = 100032 + 16 × 7.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100144()
        {
            // GetString never receives 100144 itself, only the value that jVlIDdbTh10 returns for
            // it.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100144), TUaIpiGdQfV);
        }

        /// <summary>
        /// Ninth method, with key 100160 = 100032 + 16 × 8.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100160()
        {
            // Renaming this method without updating 100160, or the reverse, would make the name
            // and the key disagree, and nothing would fail to compile.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100160), TUaIpiGdQfV);
        }

        /// <summary>
        /// Tenth method, with key 100176 = 100032 + 16 × 9.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100176()
        {
            // No two methods share a key, and 100176 appears only here.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100176), TUaIpiGdQfV);
        }

        /// <summary>
        /// Eleventh method, with key 100192 = 100032 + 16 × 10.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100192()
        {
            // Each method writes its own literal, so deleting one leaves a gap in the sequence and
            // the other keys keep working.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100192), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twelfth method, with key 100208 = 100032 + 16 × 11.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100208()
        {
            // The calls are bound when the code compiles, so a change to the signature of
            // GetString or jVlIDdbTh10 would break every method in this file at once.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100208), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirteenth method, with key 100224 = 100032 + 16 × 12.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100224()
        {
            // The GetString result for 100224 is returned as it comes, with no trimming or
            // formatting.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100224), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fourteenth method, with key 100240 = 100032 + 16 × 13.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100240()
        {
            // Nothing here takes a lock, so whether calls from several threads are safe depends
            // only on jVlIDdbTh10 and GetString.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100240), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifteenth method, with key 100256 = 100032 + 16 × 14.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100256()
        {
            // The key is a compile-time constant, so only jVlIDdbTh10, GetString or TUaIpiGdQfV
            // can change which text comes back.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100256), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixteenth method, with key 100272 = 100032 + 16 × 15.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100272()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100272), TUaIpiGdQfV);
        }

        /// <summary>
        /// Seventeenth method, with key 100288 = 100032 + 16 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100288()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100288), TUaIpiGdQfV);
        }

        /// <summary>
        /// Eighteenth method, with key 100304, which is 16 above 100288.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100304()
        {
            // Position from the key: (100304 − 100032) / 16 = 17, counting the first method as 0.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100304), TUaIpiGdQfV);
        }

        /// <summary>
        /// Nineteenth method, with key 100320 = 100032 + 16 × 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100320()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100320), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twentieth method, with key 100336 = 100032 + 16 × 19.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100336()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100336), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-first method, with key 100352 = 100032 + 16 × 20.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100352()
        {
            // The body matches every other method except for the literal 100352, so a change to
            // the lookup has to be made in all 72 bodies.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100352), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-second method, with key 100368 = 100032 + 16 × 21.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100368()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100368), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-third method, with key 100384 = 100032 + 16 × 22.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100384()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100384), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-fourth method, with key 100400 = 100032 + 16 × 23.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100400()
        {
            // A new method placed after the last one would, to keep the spacing, take key 101168 +
            // 16 = 101184 and the matching name.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100400), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-fifth method, with key 100416 = 100032 + 16 × 24.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100416()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100416), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-sixth method, with key 100432 = 100032 + 16 × 25.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100432()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100432), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-seventh method, with key 100448 = 100032 + 16 × 26.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100448()
        {
            // The key 100448 is passed unchanged, and no arithmetic is done on it in this file.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100448), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-eighth method, with key 100464 = 100032 + 16 × 27.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100464()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100464), TUaIpiGdQfV);
        }

        /// <summary>
        /// Twenty-ninth method, with key 100480 = 100032 + 16 × 28.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100480()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100480), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirtieth method, with key 100496 = 100032 + 16 × 29.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100496()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100496), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-first method, with key 100512 = 100032 + 16 × 30.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100512()
        {
            // Check from the key: (100512 − 100032) / 16 = 30, which agrees with its place in the
            // list.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100512), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-second method, with key 100528 = 100032 + 16 × 31.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100528()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100528), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-third method, with key 100544 = 100032 + 16 × 32.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100544()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100544), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-fourth method, with key 100560 = 100032 + 16 × 33.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100560()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100560), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-fifth method, with key 100576 = 100032 + 16 × 34.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100576()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100576), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-sixth method, with key 100592 = 100032 + 16 × 35.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100592()
        {
            // This method, like the others, stays a separate call because of NoInlining, so a
            // stack trace that names ResourceText100592 points to key 100592.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100592), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-seventh method, with key 100608 = 100032 + 16 × 36, the first of the second half
        /// of the 72.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100608()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100608), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-eighth method, with key 100624 = 100032 + 16 × 37.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100624()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100624), TUaIpiGdQfV);
        }

        /// <summary>
        /// Thirty-ninth method, with key 100640 = 100032 + 16 × 38.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100640()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100640), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fortieth method, with key 100656 = 100032 + 16 × 39.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100656()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100656), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-first method, with key 100672 = 100032 + 16 × 40.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100672()
        {
            // The offset from the base is 100672 − 100032 = 640, which is 40 steps of 16.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100672), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-second method, with key 100688 = 100032 + 16 × 41.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100688()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100688), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-third method, with key 100704 = 100032 + 16 × 42.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100704()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100704), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-fourth method, with key 100720 = 100032 + 16 × 43.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100720()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100720), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-fifth method, with key 100736 = 100032 + 16 × 44.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100736()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100736), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-sixth method, with key 100752 = 100032 + 16 × 45.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100752()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100752), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-seventh method, with key 100768 = 100032 + 16 × 46.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100768()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100768), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-eighth method, with key 100784 = 100032 + 16 × 47.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100784()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100784), TUaIpiGdQfV);
        }

        /// <summary>
        /// Forty-ninth method, with key 100800 = 100032 + 16 × 48.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100800()
        {
            // An offset of 768 from the base: 100800 − 100032 = 768 = 48 × 16.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100800), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fiftieth method, with key 100816 = 100032 + 16 × 49.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100816()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100816), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-first method, with key 100832 = 100032 + 16 × 50.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100832()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100832), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-second method, with key 100848 = 100032 + 16 × 51.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100848()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100848), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-third method, with key 100864 = 100032 + 16 × 52.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100864()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100864), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-fourth method, with key 100880 = 100032 + 16 × 53.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100880()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100880), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-fifth method, with key 100896 = 100032 + 16 × 54.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100896()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100896), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-sixth method, with key 100912 = 100032 + 16 × 55.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100912()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100912), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-seventh method, with key 100928 = 100032 + 16 × 56.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100928()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100928), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-eighth method, with key 100944 = 100032 + 16 × 57.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100944()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100944), TUaIpiGdQfV);
        }

        /// <summary>
        /// Fifty-ninth method, with key 100960 = 100032 + 16 × 58.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100960()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100960), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixtieth method, with key 100976 = 100032 + 16 × 59.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100976()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100976), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-first method, with key 100992 = 100032 + 16 × 60, the last key below 101000.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText100992()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(100992), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-second method, with key 101008 = 100992 + 16, the first key above 101000. The name
        /// grows no longer, since it still has six digits.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101008()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101008), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-third method, with key 101024 = 100032 + 16 × 62.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101024()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101024), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-fourth method, with key 101040 = 100032 + 16 × 63.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101040()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101040), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-fifth method, with key 101056 = 100032 + 16 × 64.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101056()
        {
            // An offset of 1024 from the base: 101056 − 100032 = 1024 = 64 × 16.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101056), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-sixth method, with key 101072 = 100032 + 16 × 65.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101072()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101072), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-seventh method, with key 101088 = 100032 + 16 × 66.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101088()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101088), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-eighth method, with key 101104 = 100032 + 16 × 67.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101104()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101104), TUaIpiGdQfV);
        }

        /// <summary>
        /// Sixty-ninth method, with key 101120 = 100032 + 16 × 68.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101120()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101120), TUaIpiGdQfV);
        }

        /// <summary>
        /// Seventieth method, with key 101136 = 100032 + 16 × 69.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101136()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101136), TUaIpiGdQfV);
        }

        /// <summary>
        /// Seventy-first method, with key 101152 = 100032 + 16 × 70.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101152()
        {
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101152), TUaIpiGdQfV);
        }

        /// <summary>
        /// The seventy-second and last method, with key 101168 = 100032 + 16 × 71. The whole span
        /// is 1136 = 71 × 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceText101168()
        {
            // The largest key in the file goes through the same two-step lookup as the first one
            // and has no special handling.
            return OaDkG8yD0od.GetString(LEErt3PZP9VbJCfLqC.xBFKZR8qoo5NM9OB0Z.jVlIDdbTh10(101168), TUaIpiGdQfV);
        }
    }
}
