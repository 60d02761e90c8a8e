/*
 * Returns text entries by passing an integer to ResourceKeyProvider.KeyTable.jcA3KCC55vk and
 * handing the resulting key, together with YVS3T07Tinn, to k9WYNS4O93g.GetString, whose result is
 * returned unchanged. Every accessor has the same one-line body and differs only in the integer it
 * passes. In file order those integers rise by exactly 16, from 93168 in ResourceText01 to 94320
 * in ResourceText734. Nothing here writes any state, so the accessors can be called in any order.
 * Each call repeats both the key lookup and the GetString call instead of reusing an earlier
 * result.
 */
namespace App.Resources2 {
    internal partial class ResourceStrings {
        
        /// <summary>
        /// The attribute tells the JIT not to inline this accessor, so it stays a separate call
        /// with its own stack frame instead of having its body copied into callers. Every accessor
        /// below carries the same attribute, and removing it would let the runtime fold these
        /// one-line bodies into their callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText01() {
            // This call passes the lowest integer in the file. The first two digits of each method
            // name give its position n, and the argument equals 93152 + 16·n. Here n = 1, so 93152
            // + 16 = 93168. YVS3T07Tinn is read at the moment of the call, not captured earlier,
            // and the result goes back without any null check or fallback.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93168), YVS3T07Tinn);
        }
        
        /// <summary>
        /// Like every accessor here, the method is static and internal, so callers within the
        /// assembly use it without creating a ResourceStrings instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText024() {
            // Position 2 gives 93152 + 32 = 93184, exactly 16 above the previous accessor. The
            // trailing 4 in the name plays no part in the argument. The global:: prefix makes
            // ResourceKeyProvider resolve from the root namespace, so a type of the same name
            // inside App.Resources2 could not capture the reference.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93184), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText034() {
            // Position 3 gives 93152 + 48 = 93200. The name's third digit differs from the one
            // before (4 again here, 2 or 3 elsewhere), but only the leading two digits follow the
            // sequence.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93200), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText042() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93216), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText053() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93232), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText064() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93248), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText074() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93264), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText08() {
            // ResourceText08 has only two digits in its name, yet it sits between 074 and 093. The
            // order follows the leading two digits, not the length of the name: n = 8 gives 93152
            // + 128 = 93280.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93280), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText093() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93296), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText104() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93312), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText112() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93328), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText123() {
            // Position 12: 93152 + 192 = 93344. The integer is an ordinary literal, so the
            // compiler cannot check it. A changed value still compiles and simply reaches
            // jcA3KCC55vk as a different argument.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93344), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText13() {
            // Two-digit name again: n = 13 gives 93152 + 208 = 93360, continuing the 16-step run
            // from ResourceText123 just above.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93360), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText142() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93376), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText154() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93392), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText163() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93408), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText173() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93424), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText182() {
            // Position 18: 93152 + 288 = 93440. The return type is string, and whatever GetString
            // yields, including an empty string, is passed straight through to the caller.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93440), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText194() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93456), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText202() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93472), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText213() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93488), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText222() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93504), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText234() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93520), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText244() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93536), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText253() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93552), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText26() {
            // ResourceText26 breaks the run of three-digit names, but n = 26 still gives 93152 +
            // 416 = 93568, 16 above ResourceText253's 93552.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93568), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText274() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93584), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText284() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93600), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText294() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93616), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText302() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93632), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText31() {
            // Positions 31, 32 and 33 have plain two-digit names on consecutive accessors. This
            // one gives 93152 + 496 = 93648, and the next two follow at 93664 and 93680.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93648), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText32() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93664), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText33() {
            // n = 33 gives 93152 + 528 = 93680. The key expression is evaluated before GetString
            // runs, so GetString always receives a key already produced by jcA3KCC55vk for that
            // integer.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93680), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText344() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93696), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText354() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93712), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText362() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93728), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText37() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93744), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText38() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93760), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText392() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93776), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText40() {
            // Position 40: 93152 + 640 = 93792. It is the only name in the file with a zero after
            // the first digit, and it still fits the same formula.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93792), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText413() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93808), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText424() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93824), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText434() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93840), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText443() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93856), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText452() {
            // Position 45: 93152 + 720 = 93872. Two plain two-digit names follow, ResourceText46
            // at 93888 and ResourceText47 at 93904.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93872), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText46() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93888), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText47() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93904), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText482() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93920), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText492() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93936), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText504() {
            // Position 50: 93152 + 800 = 93952, halfway between 93168 and 94320 in steps of 16 (49
            // steps above the first).
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93952), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText51() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93968), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText522() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(93984), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText532() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94000), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText542() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94016), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText553() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94032), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText56() {
            // Positions 56 and 57 are consecutive two-digit names. n = 56 gives 93152 + 896 =
            // 94048, and ResourceText57 below gets 94064.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94048), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText57() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94064), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText583() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94080), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText594() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94096), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText604() {
            // Position 60: 93152 + 960 = 94112. As with every accessor, no argument comes from the
            // caller, so the only input besides the literal is whatever YVS3T07Tinn holds when the
            // call runs.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94112), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText614() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94128), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText623() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94144), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText633() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94160), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText643() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94176), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText65() {
            // n = 65 gives 93152 + 1040 = 94192. The position is read from the name's leading
            // digits, 6 and 5, so ResourceText65 comes after ResourceText643 and before
            // ResourceText663.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94192), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText663() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94208), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText67() {
            // Position 67: 93152 + 1072 = 94224, 16 above the 94208 passed by ResourceText663.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94224), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText684() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94240), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText693() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94256), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText702() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94272), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText714() {
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94288), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText72() {
            // n = 72 gives 93152 + 1152 = 94304, the second-to-last value in the sequence.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94304), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText734() {
            // The final accessor, at position 73: 93152 + 1168 = 94320, the highest integer passed
            // in the file and 72 steps of 16 above ResourceText01's 93168.
            return k9WYNS4O93g.GetString(global::ResourceKeyProvider.KeyTable.jcA3KCC55vk(94320), YVS3T07Tinn);
        }
    }
}
