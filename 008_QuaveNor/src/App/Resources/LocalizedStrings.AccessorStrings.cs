/*
 * Gives the application's localized text through parameterless static accessors, each of which
 * resolves a string in two steps. First an integer id is passed to
 * ResourceAccessor.LocalizedStrings.GetString, which returns the key. Then that key and the shared
 * resourceCulture are passed to Manager.GetString, whose result goes straight back to the caller.
 * This file declares no fields, so Manager and resourceCulture must come from elsewhere in the
 * partial class LocalizedStrings. Every accessor reads that same static state, so any change to
 * resourceCulture affects all of them from the next call on.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings
    {

        /// <summary>
        /// NoInlining tells the JIT compiler never to copy this body into its callers, so each
        /// accessor stays a separate call at runtime. Taking the attribute away would not change
        /// the returned text; it only lets the runtime inline the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString01()
        {
            // Evaluation order matters here: the inner call runs first, and its result becomes the
            // key argument of Manager.GetString. If the inner lookup throws, Manager is never
            // consulted and the exception reaches the caller unchanged. Every accessor below
            // follows this exact expression; only the integer id differs.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430024), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString022()
        {
            // resourceCulture is read fresh on every call rather than captured, so code that
            // changes it makes this accessor and all the others return text for the new culture on
            // their next call. Nothing in these methods restores or checks the culture.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430044), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString032()
        {
            // No result is cached in this file. A caller that reads the same accessor repeatedly
            // pays for both lookups each time, so hot paths that need the text many times can keep
            // the returned string locally.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430062), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString042()
        {
            // The text returned is whatever Manager.GetString yields for the resolved key. For a
            // useful result, the key produced from this id must exist in the resources Manager
            // reads. This file does no checking of its own.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430082), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString052()
        {
            // Each accessor in this file passes a different integer id, and the ids rise from the
            // first method to the last. If two accessors were given the same id, they would
            // resolve the same key and silently return identical text.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430102), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString06()
        {
            // The method name is what callers bind to, while the id decides which text comes back.
            // Changing the id redirects every existing caller without touching them, and renaming
            // the method breaks those callers at compile time instead.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430122), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString072()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430142), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString08()
        {
            // The accessors are internal and static, so any code in the same assembly can call
            // them without an instance. Code outside the assembly cannot see them at all.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430162), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString09()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430182), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString102()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430202), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString11()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430222), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString12()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430242), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString132()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430262), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString14()
        {
            // The gap between consecutive ids is not the same everywhere in this list. A new
            // accessor should take its id from the key source rather than be worked out by adding
            // a fixed step to its neighbour.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430280), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString15()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430300), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString16()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430320), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString17()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430340), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString182()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430360), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString192()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430380), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString20()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430400), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString21()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430420), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString22()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430440), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString232()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430460), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString24()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430480), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString252()
        {
            // ResourceAccessor.LocalizedStrings is reached through ResourceAccessor, so it is a
            // separate member and not this enclosing class, even though the two share a name.
            // Qualifying it this way keeps the call from binding to LocalizedStrings itself.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430498), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString26()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430518), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString27()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430538), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString282()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430558), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString292()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430578), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString302()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430598), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString31()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430618), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString322()
        {
            // These methods only read static state and write nothing, so calling them in any
            // order, or from several places, leaves LocalizedStrings unchanged. Whether concurrent
            // calls are handled well depends on Manager and the accessor, not on anything here.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430638), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString33()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430658), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString342()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430678), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString352()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430698), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString36()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430718), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString37()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430738), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString382()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430758), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString39()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430778), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString402()
        {
            // To add an accessor, copy one of these methods with its NoInlining attribute and give
            // it its own id. Every accessor shares one signature, so a new one needs no other edit
            // in this file.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430798), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString412()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430818), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString42()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430838), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString43()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430858), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString442()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430878), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString452()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430898), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString46()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430918), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString47()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430938), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString482()
        {
            // When the resources change, the method itself stays as it is, because the key arrives
            // at run time. What must match is the mapping behind this id and the entries Manager
            // holds for each culture.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430958), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString492()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430978), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString50()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(430998), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString512()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431018), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString52()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431038), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString532()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431058), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString54()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431076), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString55()
        {
            // If resourceCulture names a culture with no entry for this key, the outcome is
            // decided by Manager.GetString. Callers that show the text directly should be ready
            // for whatever that call yields in such a case.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431094), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString562()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431114), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString57()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431134), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString582()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431154), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString59()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431172), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString60()
        {
            // Method names here carry suffixes that do not line up with the order of the ids.
            // Search by method name rather than by position when tracing which text a screen
            // shows.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431192), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString61()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431212), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString622()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431232), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString63()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431252), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString642()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431272), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString65()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431292), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString662()
        {
            // Because the call is one return expression with no local state, stepping into it in a
            // debugger leads first into the id lookup and then into Manager. That is where to set
            // breakpoints when a wrong string appears.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431312), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString67()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431332), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString68()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431352), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString692()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431372), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString70()
        {
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431392), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString71()
        {
            // The final accessor keeps the same contract as the first: no parameters, the current
            // resourceCulture, its own id. An accessor appended after it should keep those three
            // properties so callers can treat every member alike.
            return Manager.GetString(ResourceAccessor.LocalizedStrings.GetString(431412), resourceCulture);
        }

    }
}
