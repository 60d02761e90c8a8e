/*
 * Provides 74 parameterless static accessors, each of which returns one string looked up through
 * the class's StringManager member. Every accessor hands a fixed integer to
 * ResourceKeys.KeyMapper.GetKey, passes the resulting key and the shared svmCwirmleg member to
 * StringManager.GetString, and returns that result unchanged. Nothing is cached here, so each call
 * repeats both the key mapping and the lookup. svmCwirmleg is read anew on every call. The
 * accessors share no other state and need no particular call order.
 */
namespace App.Resources
{
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;


    internal partial class StringResources
    {

        /// <summary>
        /// Returns the string for integer 85926. For example, GetKey(85926) yields the key, and
        /// GetString receives that key plus svmCwirmleg. NoInlining keeps the JIT from folding this
        /// body into callers, so this method keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText01()
        {
            // The global:: prefix resolves App.Resources.StringResources and ResourceKeys from the
            // root namespace, so a nested type or namespace with the same name cannot capture
            // these references.
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(85926), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Same pattern with integer 85944. SpecialName only sets the metadata flag that marks the
        /// method name as special to tools and compilers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText02()
        {
            // C# evaluates arguments left to right, so GetKey runs before svmCwirmleg is read, and
            // both happen before GetString is called.
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(85944), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 85962. There is no try/catch, so any exception thrown by GetKey or
        /// GetString reaches the caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText03()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(85962), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 85980. The lookup is not cached, so every call maps the integer and fetches
        /// the string again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText04()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(85980), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 85998. Whatever GetString returns comes straight back, with no check or
        /// substitution.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText05()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(85998), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86016. The integers rise with the method number and are all distinct across
        /// the 74 accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText06()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86016), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86034. Because the method takes no parameters, the integer it passes can
        /// differ only by editing this body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText07()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86034), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86052. svmCwirmleg is read at call time, so its value at that moment shapes
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText08()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86052), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86070. NoInlining means a stack trace through this lookup shows GetText09
        /// as its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText09()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86070), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86088. Exceptions from the key mapping or the lookup are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText10()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86088), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86106. The method returns the GetString result directly, without trimming
        /// or formatting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText11()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86106), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86124. The result depends only on that integer, svmCwirmleg and what
        /// StringManager holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText12()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86124), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86142. GetKey runs before GetString on every call, so a failure in GetKey
        /// means GetString is never reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText13()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86142), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86160. Each call does the full two-step lookup, with no stored result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText14()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86160), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86178. Apart from this integer, the body is the same as that of every other
        /// accessor here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText15()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86178), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86196. The JIT must emit a real call here, because the method is marked
        /// NoInlining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText16()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86196), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86214. Any exception from the lookup goes straight to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText17()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86214), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86232. The value passed on is whatever GetKey returns for that integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText18()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86232), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86250. svmCwirmleg is the second GetString argument, as in every accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText19()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86250), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86268. The string is returned as is, with no copy or edit in this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText20()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86268), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86286. Nothing is memoized here, so each call repeats the mapping and the
        /// lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText21()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86286), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86306. Here the gap from the previous accessor's integer is 20, not 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText22()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86306), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86324. GetKey is called before svmCwirmleg is read, by C#'s left-to-right
        /// argument order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText23()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86324), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86344. There is no exception handling, so lookup failures reach the caller
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText24()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86344), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86362. SpecialName only sets the special-name metadata flag on this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText25()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86362), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86380. The key and svmCwirmleg both go straight to StringManager.GetString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText26()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86380), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86398. The method keeps no state of its own between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText27()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86398), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86416. NoInlining keeps this method out of its callers' compiled bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText28()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86416), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86434. The GetString result is returned without a null check or fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText29()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86434), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86454. svmCwirmleg is read at call time and is not held in this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText30()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86454), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86472. GetKey runs on each call, and nothing stores its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText31()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86472), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86490. Exceptions from GetKey or GetString are not wrapped or logged here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText32()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86490), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86508. This integer is distinct from every other integer used in these
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText33()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86508), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86526. The body differs from the others only in this argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText34()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86526), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86544. The result goes back to the caller exactly as GetString produced it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText35()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86544), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86562. GetKey is evaluated first, then svmCwirmleg is read, and then
        /// GetString runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText36()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86562), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86580. There is no caching, so a change to svmCwirmleg between calls can
        /// give a different result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText37()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86580), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86598. Because of NoInlining, the method stays as a separate frame in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText38()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86598), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86616. Lookup failures pass through to the caller without being caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText39()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86616), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86634. The method has no parameters and no branches, just the single
        /// lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText40()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86634), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86652. The key that GetKey produces goes unaltered to GetString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText41()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86652), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86670. Each call repeats the mapping and the fetch instead of reusing an
        /// earlier one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText42()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86670), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86688. svmCwirmleg is passed as GetString's second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText43()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86688), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86706. The return value is not validated or altered in this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText44()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86706), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86726. The gap from the previous accessor's integer is 20 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText45()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86726), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86744. The SpecialName flag is carried in metadata only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText46()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86744), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86764. No exception is handled here, so any failure reaches the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText47()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86764), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86782. Arguments are evaluated left to right, so GetKey runs first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText48()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86782), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86802. Nothing is cached, so every call performs the lookup again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText49()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86802), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86822. The result is returned directly from StringManager.GetString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText50()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86822), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86840. NoInlining forces a real call to this method at each use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText51()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86840), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86858. svmCwirmleg is read at the moment of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText52()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86858), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86876. Exceptions from the mapping or the lookup reach the caller
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText53()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86876), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86894. Only this integer sets this accessor apart from its neighbours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText54()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86894), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86912. GetKey's output becomes GetString's first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText55()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86912), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86930. The method keeps no state between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText56()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86930), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86948. The string is handed back without a null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText57()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86948), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86968. The gap from the previous accessor's integer is 20, not 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText58()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86968), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 86986. Each call maps the integer and fetches the string anew.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText59()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(86986), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87006. Because of NoInlining, this method keeps a separate stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText60()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87006), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87024. Lookup errors are not caught, so they reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText61()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87024), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87044. GetKey runs before svmCwirmleg is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText62()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87044), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87064. The GetString result is returned as produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText63()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87064), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87082. Nothing here caches the key or the string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText64()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87082), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87100. svmCwirmleg is the second argument, read at call time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText65()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87100), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87118. Exceptions from GetKey or GetString pass straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText66()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87118), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87138. This integer is distinct from every other integer used in these
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText67()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87138), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87156. The result goes back without checks or formatting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText68()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87156), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87176. The full lookup repeats on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText69()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87176), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87194. Because of NoInlining, the call stays visible as its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText70()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87194), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87212. GetKey's key goes unchanged to GetString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText71()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87212), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87230. Failures in the lookup are not handled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText72()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87230), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87248. svmCwirmleg is read at call time and passed to GetString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText73()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87248), global::App.Resources.StringResources.svmCwirmleg);
        }

        /// <summary>
        /// Uses integer 87266, the highest integer among these accessors. Like every other
        /// accessor, it returns the GetString result unchanged and caches nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetText74()
        {
            return global::App.Resources.StringResources.StringManager.GetString(global::ResourceKeys.KeyMapper.GetKey(87266), global::App.Resources.StringResources.svmCwirmleg);
        }
    }
}
