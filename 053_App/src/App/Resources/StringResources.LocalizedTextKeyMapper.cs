/*
 * Exposes a set of parameterless static accessors on StringResources, each returning one string
 * fetched through StringManager. Every accessor makes the same two-step call: it hands a fixed
 * integer literal to ResourceKeys.KeyMapper.GetKey, then passes the returned key together with
 * svmCwirmleg to StringManager.GetString and returns that result directly. The literal is the only
 * thing that differs between accessors, so it alone decides which entry a caller receives. Nothing
 * is stored here: each call repeats both the key mapping and the lookup, so the accessors can be
 * called in any order and any number of times.
 */
using System.Text;
using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace App.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class StringResources
    {
        /// <summary>
        /// The NoInlining option stops the JIT from copying this accessor's body into its callers,
        /// so every use goes through a real call to LocalizedText01; keep the attribute on any
        /// accessor added alongside. The expression body adds no checks or fallback, so whatever
        /// GetKey or GetString returns or throws reaches the caller unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText01() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62450), svmCwirmleg);
        /// <summary>
        /// Literals in the first run rise by 18 per accessor: 62450 for LocalizedText01, 62468
        /// here, then 62486, 62504 and so on up to 62558 for LocalizedText072. The code computes
        /// nothing from that spacing; each literal is written out in full and passed as is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText02() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62468), svmCwirmleg);
        /// <summary>
        /// The digits in an accessor's name have no computed link to its literal: LocalizedText032
        /// passes 62486, and nothing derives one from the other. Renaming a method therefore leaves
        /// the looked-up entry unchanged, while changing the literal changes which entry is
        /// fetched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText032() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62486), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText043() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62504), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText052() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62522), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText064() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62540), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText072() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62558), svmCwirmleg);
        /// <summary>
        /// LocalizedText08 breaks the surrounding run by passing 85598, while its neighbours use
        /// values near 62500. Position in the file carries no meaning, so an accessor can sit
        /// anywhere regardless of its literal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText08() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85598), svmCwirmleg);
        /// <summary>
        /// The 625xx run resumes here with 62576, exactly 18 above the 62558 passed by
        /// LocalizedText072, as if LocalizedText08 were not in between.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText093() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62576), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText10() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85616), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText11() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85634), svmCwirmleg);
        /// <summary>
        /// From here the literals restart at 63094 and climb by 18 through 63220 for
        /// LocalizedText19, interrupted only by accessors that use 85xxx values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText12() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63094), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText134() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63112), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText142() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63130), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText152() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63148), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText163() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63166), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText17() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63184), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText18() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63202), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText19() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63220), svmCwirmleg);
        /// <summary>
        /// 85650 is 16 above the 85634 used by LocalizedText11, so the gaps among the 85xxx
        /// literals mix steps of 16 and 18 rather than following a single step; copy a literal
        /// exactly instead of computing it from a neighbour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText203() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85650), svmCwirmleg);
        /// <summary>
        /// 63274 skips 63238 and 63256, the two values an 18-step run after 63220 would have
        /// produced; neither appears anywhere in this file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText212() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63274), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText22() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63292), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText232() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63310), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText24() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63328), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText252() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63346), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText262() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63364), svmCwirmleg);
        /// <summary>
        /// Three consecutive accessors, LocalizedText274, LocalizedText28 and LocalizedText29, take
        /// 85666, 85684 and 85702, after which the 63xxx run continues at 63382.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText274() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85666), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText28() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85684), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText29() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85702), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText304() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63382), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText314() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63400), svmCwirmleg);
        /// <summary>
        /// LocalizedText32 and LocalizedText032 differ only by a leading zero, yet C# treats them
        /// as unrelated identifiers. They pass 63418 and 62486 respectively, so a caller choosing
        /// the wrong one receives a different string without any compile error.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText32() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63418), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText33() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63436), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText343() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63454), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText353() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63472), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText362() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63490), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText37() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63508), svmCwirmleg);
        /// <summary>
        /// 85718 follows the 85702 of LocalizedText29 by 16, while the 63508 and 63526 on either
        /// side of it differ by 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText382() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85718), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText392() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63526), svmCwirmleg);
        /// <summary>
        /// LocalizedText403 passes 85734 and sits between 63526 and 63544, which are 18 apart, so
        /// the 63xxx spacing is unaffected by the 85xxx accessors placed between them here as
        /// elsewhere.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText403() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85734), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText412() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63544), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText423() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63562), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText434() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63580), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText443() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63598), svmCwirmleg);
        /// <summary>
        /// Each literal in this file appears once, checked across all accessors, so no two methods
        /// issue identical calls. Reusing a literal in a new accessor would make it repeat the
        /// exact calls of an existing one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText45() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63616), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText463() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63634), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText472() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63652), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText484() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63670), svmCwirmleg);
        /// <summary>
        /// 63688 ends an unbroken 18-step run that starts at 63544 for LocalizedText412.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText49() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63688), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText502() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85750), svmCwirmleg);
        /// <summary>
        /// LocalizedText502 and LocalizedText51 pass 85750 and 85768. They sit between 63688 and
        /// 63706, which themselves differ by 18, as if the two 85xxx accessors were not there.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText51() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85768), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText522() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63706), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText533() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63724), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText543() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63742), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText55() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63760), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText56() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63778), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText574() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63796), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText583() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63814), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText592() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63832), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText60() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63850), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText614() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85784), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText624() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85802), svmCwirmleg);
        /// <summary>
        /// After 63850 the 63xxx literals stop following an 18-step spacing: 63958, then 64210,
        /// then 64246, gaps of 108, 252 and 36. The 18-step spacing returns from 64246 through
        /// 64300.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText632() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(63958), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText642() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(64210), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText65() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(64246), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText664() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(64264), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText672() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(64282), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText68() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(64300), svmCwirmleg);
        /// <summary>
        /// The last six accessors all pass 85xxx literals, climbing by 18 from 85818 to 85908.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText694() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85818), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText703() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85836), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText71() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85854), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText72() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85872), svmCwirmleg);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText732() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85890), svmCwirmleg);
        /// <summary>
        /// LocalizedText743 closes the class with the largest literal in the file, 85908. A new
        /// accessor matches the others if it has its own unused literal, the same GetKey and
        /// GetString calls with svmCwirmleg, and the NoInlining attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText743() =>
            StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85908), svmCwirmleg);
    }
}
