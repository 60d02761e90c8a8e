/*
 * Each method here returns one localized string: it turns a fixed integer into a resource key with
 * ResourceKeys.GetKey, then passes that key and the class's resourceCulture to
 * ResourceStore.GetString. The methods take no arguments and share no state except
 * resourceCulture, which is read afresh on every call, so a change to it alters the language of
 * every later lookup without any reset. Nothing is cached, and each call repeats both the key
 * lookup and the string lookup. The 74 integers run from 97342 to 98510 and rise by 16 from one
 * method to the next in the order written.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
    internal partial class LocalizedStrings
    {
        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers, so every lookup runs
        /// as a separate call of this method; the same attribute sits on every method in the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString01()
        {
            // 97342 is the first and smallest number in the file. Whatever GetString returns for
            // the key built from it, an empty or null result included, goes back to the caller
            // unchanged, because no method here checks or replaces the value.
            return ResourceStore.GetString(ResourceKeys.GetKey(97342), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString02()
        {
            // 97358 is 97342 plus 16, and each later method adds one more step of 16 to the number
            // before it.
            return ResourceStore.GetString(ResourceKeys.GetKey(97358), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString032()
        {
            // LocalizedString032 is a different method from LocalizedString32 further down. This
            // one, third in order, passes 97374, while LocalizedString32 passes 97838, so calls to
            // the two names read different keys.
            return ResourceStore.GetString(ResourceKeys.GetKey(97374), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString04()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97390), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString05()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97406), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString062()
        {
            // LocalizedString062 passes 97422, which is 97342 plus 5 steps of 16. It is not the
            // same method as LocalizedString62, which passes 98318, so a caller must use the exact
            // name for the string it needs.
            return ResourceStore.GetString(ResourceKeys.GetKey(97422), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString073()
        {
            // LocalizedString073 passes 97438, 6 steps above the start, while LocalizedString73
            // near the end passes 98494. The leading zero is part of the name, and the two methods
            // return different strings.
            return ResourceStore.GetString(ResourceKeys.GetKey(97438), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString08()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97454), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString092()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97470), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString103()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97486), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString11()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97502), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString123()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97518), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString13()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97534), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString143()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97550), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString152()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97566), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString163()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97582), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString172()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97598), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString182()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97614), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString193()
        {
            // The names do not rise evenly: LocalizedString193 follows LocalizedString182 and
            // comes before LocalizedString20. The number passed to GetKey, not the name, fixes
            // which string a method returns.
            return ResourceStore.GetString(ResourceKeys.GetKey(97630), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString20()
        {
            // 97646 is 19 steps of 16 above 97342, so this is the twentieth method. In general, a
            // method's number is 97342 plus 16 times its zero-based position in the file.
            return ResourceStore.GetString(ResourceKeys.GetKey(97646), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString21()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97662), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString223()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97678), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString232()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97694), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString243()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97710), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString252()
        {
            // No method here catches exceptions, so any exception thrown by GetKey or GetString
            // passes straight to the caller of this method.
            return ResourceStore.GetString(ResourceKeys.GetKey(97726), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString262()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97742), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString272()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97758), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString28()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97774), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString293()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97790), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString30()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97806), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString313()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97822), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString32()
        {
            // LocalizedString32 passes 97838, which is 97342 plus 31 × 16, making it the
            // thirty-second method. It is the counterpart by name of LocalizedString032 near the
            // top, which passes 97374.
            return ResourceStore.GetString(ResourceKeys.GetKey(97838), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString33()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97854), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString34()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97870), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString35()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97886), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString362()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97902), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString373()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97918), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString382()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97934), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString39()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97950), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString40()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97966), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString412()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97982), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString422()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(97998), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString433()
        {
            // resourceCulture is read when the call runs, not when the class loads. Two calls to
            // this method can therefore return text in different languages if resourceCulture
            // changes between them.
            return ResourceStore.GetString(ResourceKeys.GetKey(98014), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString44()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98030), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString45()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98046), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString46()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98062), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString47()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98078), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString482()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98094), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString493()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98110), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString50()
        {
            // GetKey receives a plain int each time, and no method keeps the key it returns.
            // GetKey therefore runs once for every call to any method in this file.
            return ResourceStore.GetString(ResourceKeys.GetKey(98126), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString51()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98142), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString523()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98158), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString53()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98174), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString542()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98190), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString553()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98206), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString562()
        {
            // Every method is internal and static, so code in the same assembly can call it
            // without an instance. It needs no set-up beyond whatever resourceCulture holds at
            // that moment.
            return ResourceStore.GetString(ResourceKeys.GetKey(98222), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString57()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98238), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString583()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98254), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString593()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98270), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString603()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98286), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString613()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98302), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString62()
        {
            // LocalizedString62 passes 98318, 61 steps above 97342, which places it sixty-second
            // in order. It is distinct from LocalizedString062, which passes 97422.
            return ResourceStore.GetString(ResourceKeys.GetKey(98318), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString633()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98334), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString64()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98350), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString652()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98366), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString663()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98382), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString67()
        {
            // Each body differs only in its number. Renaming a method leaves its key unchanged,
            // while editing the number points the method at another string with no change to its
            // name.
            return ResourceStore.GetString(ResourceKeys.GetKey(98398), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString683()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98414), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString693()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98430), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString70()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98446), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString712()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98462), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString722()
        {
            return ResourceStore.GetString(ResourceKeys.GetKey(98478), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString73()
        {
            // LocalizedString73 passes 98494, 72 steps above the start. It is distinct from
            // LocalizedString073, which passes 97438.
            return ResourceStore.GetString(ResourceKeys.GetKey(98494), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString742()
        {
            // 98510 is 73 steps of 16 above 97342 and is the last and largest number, giving 74
            // methods in all. A method added after this one in the same pattern would pass 98526,
            // which no method here uses.
            return ResourceStore.GetString(ResourceKeys.GetKey(98510), resourceCulture);
        }
    }
}
