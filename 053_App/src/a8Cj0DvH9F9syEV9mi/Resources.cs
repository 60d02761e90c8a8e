/*
 * Each method in this part of the Resources class returns one localized string. It passes a fixed
 * integer to KeyTable.GetKey, uses the result as the resource name, and asks
 * ResourceManager.GetString for that name in resourceCulture. The methods hold no state of their
 * own: they only read ResourceManager and resourceCulture and write nothing. Nothing is cached, so
 * every call repeats both lookups and the text follows whatever resourceCulture holds at that
 * moment. No call order is needed among these methods, and none calls another.
 */
using ResourceKeys;
using System.Runtime.CompilerServices;
namespace a8Cj0DvH9F9syEV9mi
{
    internal partial class Resources
    {
        /// <summary>
        /// NoInlining stops the JIT from copying the GetKey and GetString calls into callers, so
        /// every use goes through this method as a real call. Every method below carries the same
        /// pair of attributes and the same one-line body shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText015()
        {
            // C# evaluates this left to right. ResourceManager is read first as the receiver, then
            // GetKey runs, then resourceCulture is read. The result of GetString, null included,
            // is returned unchanged. There is no try or catch, so an exception from either call
            // reaches the caller.
            return ResourceManager.GetString(KeyTable.GetKey(45514), resourceCulture);
        }

        /// <summary>
        /// SpecialName sets the specialname metadata flag, the same flag the C# compiler puts on
        /// property accessors and operators. Tools that honor the flag may treat the method
        /// differently from an ordinary one, but the body runs the same either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText026()
        {
            // The argument is 22 above the one in LocalizedText015 (45536 against 45514). Gaps
            // between neighbouring methods in this file range from 16 to 22. Each value goes to
            // GetKey exactly as written, with no arithmetic applied.
            return ResourceManager.GetString(KeyTable.GetKey(45536), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText032()
        {
            // No two methods here pass the same integer. The arguments strictly increase from
            // 45514 in the first method to 46962 in the last, so a new accessor can be checked
            // against that sequence.
            return ResourceManager.GetString(KeyTable.GetKey(45556), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText043()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45576), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText053()
        {
            // The method takes no parameters, so the resource it asks for is fixed when the code
            // is compiled. A caller wanting a different string must call a different accessor,
            // since there is no way to choose the key through this one.
            return ResourceManager.GetString(KeyTable.GetKey(45596), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText064()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45616), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText075()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45636), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText083()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45656), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText094()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45672), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText10()
        {
            // The names run in ordinal string order, not numeric order. That is why
            // LocalizedText10 follows LocalizedText094: "0" sorts before "1" in the first digit.
            // The arguments rise along that same order, here 45690 after 45672.
            return ResourceManager.GetString(KeyTable.GetKey(45690), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText113()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45706), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText124()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45724), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText134()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45742), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText14()
        {
            // For the same reason, LocalizedText14 comes after LocalizedText134. Comparing
            // character by character, "13" sorts before "14", so 45760 follows 45742.
            return ResourceManager.GetString(KeyTable.GetKey(45760), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText152()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45778), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText165()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45796), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText176()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45814), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText185()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45832), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText195()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45852), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText206()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45874), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText21()
        {
            // resourceCulture is read each time this line runs, not once when the class loads. If
            // it changes between two calls, the second call looks the name up under the new value.
            // With the standard System.Resources.ResourceManager, a null culture makes GetString
            // use the current thread's UI culture.
            return ResourceManager.GetString(KeyTable.GetKey(45894), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText222()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45914), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText233()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45934), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText244()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45954), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText254()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45972), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText265()
        {
            return ResourceManager.GetString(KeyTable.GetKey(45990), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText272()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46006), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText284()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46026), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText29()
        {
            // With the standard ResourceManager, GetString returns null when no resource of that
            // name exists for the culture or its fallbacks. This method hands that null straight
            // to its caller, so code that formats or measures the text must allow for it.
            return ResourceManager.GetString(KeyTable.GetKey(46044), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText303()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46062), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText312()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46080), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText325()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46098), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText335()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46116), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText345()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46134), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText355()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46154), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText363()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46174), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText372()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46194), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText384()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46216), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText393()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46238), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText40()
        {
            // LocalizedText40 sits after LocalizedText393 because "39" sorts before "40". Its
            // argument, 46258, keeps the ascending sequence (46238 just before it).
            return ResourceManager.GetString(KeyTable.GetKey(46258), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText416()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46278), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText425()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46298), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText433()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46318), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText445()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46338), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText456()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46354), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText464()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46376), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText47()
        {
            // In ordinal order, "47" falls between "464" and "486", which places LocalizedText47
            // here with 46398. That sits between 46376 and 46420.
            return ResourceManager.GetString(KeyTable.GetKey(46398), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText486()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46420), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText493()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46442), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText505()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46464), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText513()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46486), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText524()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46508), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText53()
        {
            // Both lookups happen again on every call. Code that reads the same text in a loop
            // repeats the GetKey and GetString work each time unless it keeps the returned string
            // itself.
            return ResourceManager.GetString(KeyTable.GetKey(46530), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText546()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46552), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText555()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46574), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText566()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46596), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText573()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46618), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText583()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46640), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText59()
        {
            // LocalizedText59 follows LocalizedText583 and precedes LocalizedText603 in string
            // order. Its argument, 46662, lies 22 above and 22 below its neighbours.
            return ResourceManager.GetString(KeyTable.GetKey(46662), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText603()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46684), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText613()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46706), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText623()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46728), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText635()
        {
            // The gap narrows here to 18 (46746 after 46728), and again to 18 for the next method.
            // Nothing in the body depends on the size of the gap.
            return ResourceManager.GetString(KeyTable.GetKey(46746), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText644()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46764), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText655()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46786), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText664()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46808), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText672()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46830), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText684()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46852), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText693()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46874), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText703()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46896), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText713()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46918), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText723()
        {
            return ResourceManager.GetString(KeyTable.GetKey(46940), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText734()
        {
            // This is the last accessor in the file and has the largest argument, 46962. Like the
            // rest, it makes one GetKey call whose result feeds one GetString call under
            // resourceCulture, and it returns that result directly.
            return ResourceManager.GetString(KeyTable.GetKey(46962), resourceCulture);
        }
    }
}
