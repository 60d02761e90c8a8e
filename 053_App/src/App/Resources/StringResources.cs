/*
 * Exposes a fixed set of localized strings as static accessors, one per string. Each accessor
 * turns its own integer into a key through ResourceKeys.KeyMapper.GetKey and passes that key,
 * together with the shared svmCwirmleg value, to StringManager.GetString. Nothing is cached, so
 * every call repeats both lookups and reflects whatever StringManager and svmCwirmleg hold at that
 * moment. The accessors keep no state of their own and need no call order among themselves. They
 * differ only in the integer handed to GetKey, and no two accessors here pass the same integer.
 */
namespace App.Resources
{
    internal partial class StringResources
    {
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from inlining this accessor into its callers,
        /// so each call enters the method as its own frame and appears under its own name in stack
        /// traces. Every accessor in the class carries the same attribute. Removing it from one
        /// would change only how that one shows up at run time, not the string it returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText012()
        {
            // C# evaluates arguments left to right, so GetKey runs before svmCwirmleg is read. The
            // string GetString yields for that pair is returned unchanged, with no null check,
            // fallback or caching here. A caller therefore sees exactly what StringManager
            // produces, and two calls can return different text if StringManager or svmCwirmleg
            // change in between.
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48188), svmCwirmleg);
        }
        /// <summary>
        /// The digits in these method names are not arguments and are not used anywhere in the
        /// body. Only the literal inside GetKey decides which string comes back, so find a string
        /// by that literal, not by the name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText02()
        {
            // Editing this integer changes only this accessor's lookup. No other accessor passes
            // 48246, so no other string moves with it.
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48246), svmCwirmleg);
        }
        /// <summary>
        /// For the first few accessors, name order and argument order happen to agree: 48188,
        /// 48246, 48304, 48342 and 48380 rise together with the names. Later in the class this
        /// stops holding.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText033()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48304), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText042()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48342), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText05()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48380), svmCwirmleg);
        }
        /// <summary>
        /// When adding an accessor, copy this shape exactly: the NoInlining attribute, svmCwirmleg
        /// as the second argument, and a GetKey integer no other accessor uses. A repeated integer
        /// would feed GetKey the same input as an existing accessor, giving two names for one
        /// lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText06()
        {
            // From 48380 in LocalizedText05 the argument jumps to 48596 here and then to 48986 in
            // the next accessor. The integers are distinct literals, not computed from each other,
            // so changing one never shifts its neighbours.
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48596), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText073()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(48986), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText083()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49024), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText094()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49762), svmCwirmleg);
        }
        /// <summary>
        /// From this accessor through LocalizedText193, the integers rise by exactly 20 per
        /// accessor: 71140, 71160 and so on up to 71320. Any new entry placed in this run must
        /// avoid those values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText104()
        {
            // Like every accessor here, this is static and internal. It can be called from
            // anywhere in the assembly without an instance, and it reads class-level members
            // rather than instance data.
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71140), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText11()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71160), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText123()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71180), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText133()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71200), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText14()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71220), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText153()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71240), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText16()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71260), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText172()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71280), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText183()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71300), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText193()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71320), svmCwirmleg);
        }
        /// <summary>
        /// Although its name follows LocalizedText193, this accessor passes 49778, far below the
        /// 71320 used there. From here on, the names no longer track the arguments, and lower and
        /// higher integers interleave.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText204()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49778), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText21 resumes the step-of-20 run at 71340, directly after 71320 in
        /// LocalizedText193, even though LocalizedText204 sits between them in the file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText21()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71340), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText222()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49796), svmCwirmleg);
        }
        /// <summary>
        /// After 71340 the run continues at 71382, 71402, 71422 and 71442, again 20 apart, while
        /// LocalizedText222 in between passes 49796 from the lower group.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText234()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71382), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText244()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71402), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText253()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71422), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText263()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71442), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText272()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49836), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText283 passes 83340, the lowest of the integers starting with 83. From here
        /// the 83-thousand values alternate with values near 49800, so neighbouring names seldom
        /// have neighbouring arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText283()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83340), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText293()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49854), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText302 passes 71522, which lies outside the 71140 to 71442 run above. It is
        /// still a separate literal, and editing that run does not affect it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText302()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(71522), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText312()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83360), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText324()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49874), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText334()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83380), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText34, LocalizedText334 and LocalizedText35 have similar names but pass 49892,
        /// 83380 and 83400. A mistyped name compiles whenever the mistyped method exists, and then
        /// silently returns another string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText34()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49892), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText35()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83400), svmCwirmleg);
        }
        /// <summary>
        /// From LocalizedText35 at 83400 through LocalizedText414 at 83520, each accessor adds 20
        /// to the previous value, giving 83420, 83440, 83460, 83480 and 83500 along the way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText363()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83420), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText374()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83440), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText38()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83460), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText39()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83480), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText40()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83500), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText414()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83520), svmCwirmleg);
        }
        /// <summary>
        /// Here the step between integers becomes 22 (83520 to 83542 to 83564) and then returns to
        /// 20 at 83584. Nothing computes these values, so the uneven step has no effect on
        /// neighbouring accessors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText424()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83542), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText432()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83564), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText444()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83584), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText454 drops back to 49912 between 83584 and 83604. Searching for the largest
        /// or smallest key by scanning names in order would give wrong answers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText454()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49912), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText46()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83604), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText47()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49930), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText482()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83624), svmCwirmleg);
        }
        /// <summary>
        /// The 83-thousand values continue in steps of 20 through LocalizedText553 at 83764. The
        /// only breaks in this stretch are LocalizedText564, which passes 49950, and the accessors
        /// that resume at 83784.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText494()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83644), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText503()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83664), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText514()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83684), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText523()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83704), svmCwirmleg);
        }
        /// <summary>
        /// No lock is taken in any accessor. Concurrent callers all read the same svmCwirmleg and
        /// share StringManager, so any synchronization has to come from those members or from the
        /// code that writes them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText534()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83724), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText54()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83744), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText553()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83764), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText564()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49950), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText573()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83784), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText582()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83804), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText593()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83824), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText603()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(83844), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText613 at 49986 is the last value in the 49900s. The next accessor jumps to
        /// 50360, and the remaining accessors all use integers between 50360 and 50996.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText613()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(49986), svmCwirmleg);
        }
        /// <summary>
        /// From here to the end, the integers mostly rise by 38 or 58 per accessor (50360, 50398,
        /// 50456, 50514, 50552). Unlike earlier stretches, name order and argument order agree
        /// again through the end of the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText623()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50360), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText634()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50398), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText64()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50456), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText652()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50514), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText662()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50552), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText67()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50590), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText683()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50628), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText69()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50666), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText70()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50704), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText713 passes 50742 and LocalizedText723 passes 50758, a gap of only 16, the
        /// smallest between consecutive accessors in this stretch. Both remain distinct, so their
        /// results come from separate GetKey inputs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText713()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50742), svmCwirmleg);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText723()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50758), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText73 jumps to 50958, 200 above 50758. Like every accessor, it relies only on
        /// its own literal and the shared svmCwirmleg.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText73()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50958), svmCwirmleg);
        }
        /// <summary>
        /// LocalizedText742 and LocalizedText73 differ by only one digit and a character in their
        /// names, yet pass 50996 and 50958. Callers must use the exact name, because the two return
        /// whatever StringManager holds for two different keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText742()
        {
            // As in every accessor above, a value that StringManager.GetString does not resolve
            // reaches the caller in whatever form GetString returns, since nothing here replaces
            // or validates it.
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(50996), svmCwirmleg);
        }
    }
}
