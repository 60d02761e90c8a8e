/*
 * Exposes seventy-one static accessors, each of which turns one fixed integer into a resource key
 * through Blobs.KeyResolver.Resolve and returns the text that ResourceLoader.GetString gives for
 * that key under resourceCulture. No accessor takes arguments or keeps state of its own. The
 * shared inputs are ResourceLoader and resourceCulture, and both are read again on every call, so
 * the culture in effect at call time decides the text. The integers rise by twenty from one
 * accessor to the next, from 284202 at the top to 285602 at the bottom, so no two accessors use
 * the same integer. The accessors can be called in any order, and nothing here caches a result.
 */
namespace Localization {
    /// <summary>
    ///   一种强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str C# 或 /str VB.NET 为参数)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining tells the JIT that this accessor cannot be inlined into its caller, so each
        /// call stays a real call with its own frame in stack traces and profiler output; every
        /// accessor below carries the same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText012() {
            // GetString receives the key that Resolve returns, not the integer 284202 itself, so
            // Resolve must run first. Any exception from either call reaches the caller unchanged,
            // since nothing here catches it.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284202), resourceCulture);
        }

        /// <summary>
        /// The attribute is repeated on each method because MethodImpl applies only to the method
        /// it is placed on, not to the class around it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText02() {
            // 284222 is the previous accessor's 284202 plus 20. Match accessors to keys by this
            // integer, since the names ResourceText012 and ResourceText02 sit side by side without
            // showing which integer each uses.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284222), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText03() {
            // resourceCulture is read on every call, so if it changes between two calls to this
            // accessor with 284242, the second call can return text for a different culture than
            // the first.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284242), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText04() {
            // 284262 follows 284242 by 20. Whatever GetString returns, including null, goes back
            // to the caller as is, and no fallback text is supplied here.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284262), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText052() {
            // ResourceText052 uses 284282, so the step of 20 continues even though the name goes
            // from ResourceText04 to ResourceText052.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284282), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText062() {
            // With 284302 the sequence is five steps past the first integer: 284202 + 5 × 20.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284302), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText072() {
            // 284322 is passed to Resolve on each call. No resolved key is stored, so repeated
            // calls repeat both the Resolve lookup and the GetString lookup.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284322), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText08() {
            // The accessor takes no arguments, so the key it asks for is fixed by 284342, and only
            // resourceCulture can vary between calls.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284342), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText09() {
            // 284362 − 284202 = 160, which is eight steps of 20, matching this accessor's place as
            // the ninth in the file.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284362), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText102() {
            // ResourceText102 carries 284382; because it is static and internal, code anywhere in
            // the same assembly can call it without an instance.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284382), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText11() {
            // 284402 sits 200 above the first integer, ten steps of 20, for the eleventh accessor.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284402), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText12() {
            // Resolve is called with 284422 as an argument to GetString, so if Resolve throws,
            // GetString is never reached.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284422), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText13() {
            // The integer 284442 only reaches GetString through Resolve, so a change in what
            // Resolve returns for it changes this accessor's text without touching this line.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284442), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText142() {
            // ResourceText142 uses 284462; it is the fourteenth accessor, 13 × 20 = 260 above
            // 284202.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284462), resourceCulture);
        }

        /// <summary>
        /// NoInlining still applies to ResourceText15, even though its body is a single return
        /// statement with 284482.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText15() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284482), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText162() {
            // 284502 is exactly 300 above the first integer, fifteen steps of 20, here for the
            // sixteenth accessor.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284502), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText172() {
            // ResourceText172 and the accessors after it share the same single expression; only
            // the integer, here 284522, tells them apart.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284522), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText18() {
            // 284542 − 284522 = 20; every step between neighbouring accessors is positive, so no
            // integer repeats in the file.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284542), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText19() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284562), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText20() {
            // ResourceText20 with 284582 is the twentieth accessor, 19 × 20 = 380 above 284202.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284582), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText212() {
            // The key resolved from 284602 is passed to GetString together with resourceCulture,
            // which is the second argument in every accessor and is never left out.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284602), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText222() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284622), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText232() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284642), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText242() {
            // 284662 is 460 above the first integer, 23 steps of 20, for the twenty-fourth
            // accessor.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284662), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText252() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284682), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText262() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284702), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText27() {
            // ResourceText27 uses 284722, exactly 520 above 284202, which is 26 steps of 20.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284722), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText28() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284742), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText292() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284762), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText302() {
            // 284782 is passed here. Like the others, this accessor neither checks nor changes the
            // returned text, so callers get exactly what GetString yields for the current culture.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284782), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText31() {
            // ResourceText31 with 284802 reaches 600 above the first integer, thirty steps of 20.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284802), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText32() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284822), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText332() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284842), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText34() {
            // Two threads calling this accessor at once each run their own Resolve and GetString
            // calls with 284862; nothing in this method writes shared state.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284862), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText352() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284882), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText362() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284902), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText37() {
            // ResourceText37 with 284922 is the thirty-seventh accessor, 720 = 36 × 20 above
            // 284202.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284922), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText38() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284942), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText392() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284962), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText40() {
            // 284982 is the last integer below 285000; the next accessor's 285002 passes it with
            // the same step of 20.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284982), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText41() {
            // ResourceText41 uses 285002, 800 above the first integer, forty steps of 20 for the
            // forty-first accessor.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285002), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText42() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285022), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText432() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285042), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText44() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285062), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText452() {
            // What text comes back when resourceCulture has no entry for this key is decided
            // inside GetString, not here; this accessor with 285082 adds no handling of its own.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285082), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText46() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285102), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText47() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285122), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText48() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285142), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText49() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285162), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText50() {
            // ResourceText50 with 285182 sits 980 above 284202, which is 49 steps of 20.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285182), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText51() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285202), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText52() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285222), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText53() {
            // The body is one return with no local state, so calling this accessor twice under one
            // culture repeats the same two calls with 285242 in the same order.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285242), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText54() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285262), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText552() {
            // ResourceText552 with 285282 is 1080 above the first integer, 54 steps of 20, for the
            // fifty-fifth accessor.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285282), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText56() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285302), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText572() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285322), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText58() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285342), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText59() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285362), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText602() {
            // ResourceText602 uses 285382, 1180 above 284202, which is 59 steps of 20 for the
            // sixtieth accessor.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285382), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText61() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285402), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText62() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285422), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText63() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285442), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText64() {
            // The two calls cannot be swapped, because GetString needs the key that Resolve
            // returns for 285462.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285462), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText65() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285482), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText66() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285502), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText67() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285522), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText682() {
            // ResourceText682 passes 285542, 1340 above the first integer, which is 67 steps of
            // 20.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285542), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText69() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285562), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText702() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285582), resourceCulture);
        }

        /// <summary>
        /// ResourceText712 is the seventy-first and last accessor, with the same NoInlining
        /// attribute as the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText712() {
            // 285602 is the largest integer in the file, 1400 above 284202, or 70 steps of 20
            // across the 71 accessors.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(285602), resourceCulture);
        }
    }
}
