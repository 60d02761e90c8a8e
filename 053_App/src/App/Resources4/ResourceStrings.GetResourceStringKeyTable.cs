/*
 * Returns localized strings by pairing a fixed integer constant with two lookups: each method
 * passes its own hex constant to KeyTable.GetKey, hands the key that comes back to Manager's
 * GetString together with resourceCulture, and returns that string unchanged. None of the methods
 * takes arguments, keeps state or caches a result, so every call repeats both lookups and sees
 * whatever resourceCulture holds at that moment. Manager, resourceCulture and KeyTable must be
 * initialized before the first call, since nothing here checks them.
 */
namespace App.Resources4
{
    using ResourceKeys;
    using System.Runtime.CompilerServices;

    internal partial class ResourceStrings
    {
        /// <summary>
        /// Lowest constant in the set is 0x1bc7c, and each later method's constant is exactly 0x10
        /// above the one before it, so GetResourceString022 uses 0x1bc8c. C# evaluates arguments
        /// left to right, so GetKey runs before resourceCulture is read, and if GetKey throws,
        /// GetString is never reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString01() => 
            Manager.GetString(KeyTable.GetKey(0x1bc7c), resourceCulture);

        /// <summary>
        /// NoInlining tells the JIT to keep this as a real call instead of copying its body into
        /// callers, so it shows up as its own frame in stack traces and profilers. Every accessor
        /// here carries the attribute; removing it changes code generation only, not the string
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString022() => 
            Manager.GetString(KeyTable.GetKey(0x1bc8c), resourceCulture);

        /// <summary>
        /// Nothing is stored between calls, so calling this twice runs KeyTable.GetKey(0x1bc9c) and
        /// the GetString lookup twice; callers in tight loops pay the full cost each time unless
        /// they keep the result themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString033() => 
            Manager.GetString(KeyTable.GetKey(0x1bc9c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString042() => 
            Manager.GetString(KeyTable.GetKey(0x1bcac), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString053() => 
            Manager.GetString(KeyTable.GetKey(0x1bcbc), resourceCulture);

        /// <summary>
        /// The expression body reads resourceCulture on every call instead of capturing it once, so
        /// assigning another culture changes the text that the very next call to any method in this
        /// class returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString06() => 
            Manager.GetString(KeyTable.GetKey(0x1bccc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString07() => 
            Manager.GetString(KeyTable.GetKey(0x1bcdc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString08() => 
            Manager.GetString(KeyTable.GetKey(0x1bcec), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString094() => 
            Manager.GetString(KeyTable.GetKey(0x1bcfc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString103() => 
            Manager.GetString(KeyTable.GetKey(0x1bd0c), resourceCulture);

        /// <summary>
        /// The result goes back to the caller with no null or empty check, so callers have to
        /// handle whatever GetString produces for this key and culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString113() => 
            Manager.GetString(KeyTable.GetKey(0x1bd1c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString12() => 
            Manager.GetString(KeyTable.GetKey(0x1bd2c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString13() => 
            Manager.GetString(KeyTable.GetKey(0x1bd3c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString14() => 
            Manager.GetString(KeyTable.GetKey(0x1bd4c), resourceCulture);

        /// <summary>
        /// All constants in this set are distinct, so no two methods pass the same value to GetKey;
        /// a method added with a constant already in use would pass the same value as an existing
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString154() => 
            Manager.GetString(KeyTable.GetKey(0x1bd5c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString163() => 
            Manager.GetString(KeyTable.GetKey(0x1bd6c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString17() => 
            Manager.GetString(KeyTable.GetKey(0x1bd7c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString182() => 
            Manager.GetString(KeyTable.GetKey(0x1bd8c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString193() => 
            Manager.GetString(KeyTable.GetKey(0x1bd9c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString204() => 
            Manager.GetString(KeyTable.GetKey(0x1bdac), resourceCulture);

        /// <summary>
        /// Being static and taking no parameters, this method depends only on KeyTable, Manager and
        /// resourceCulture, so two calls with the same culture set do the same two lookups with the
        /// same inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString213() => 
            Manager.GetString(KeyTable.GetKey(0x1bdbc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString224() => 
            Manager.GetString(KeyTable.GetKey(0x1bdcc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString233() => 
            Manager.GetString(KeyTable.GetKey(0x1bddc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString243() => 
            Manager.GetString(KeyTable.GetKey(0x1bdec), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString254() => 
            Manager.GetString(KeyTable.GetKey(0x1bdfc), resourceCulture);

        /// <summary>
        /// The step from the previous constant, 0x1bdfc, to 0x1be0c is still exactly 0x10; the
        /// carry into the next hex digit does not break the spacing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString262() => 
            Manager.GetString(KeyTable.GetKey(0x1be0c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString274() => 
            Manager.GetString(KeyTable.GetKey(0x1be1c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString28() => 
            Manager.GetString(KeyTable.GetKey(0x1be2c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString29() => 
            Manager.GetString(KeyTable.GetKey(0x1be3c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString302() => 
            Manager.GetString(KeyTable.GetKey(0x1be4c), resourceCulture);

        /// <summary>
        /// Internal access limits callers to this assembly, and the missing parameters mean a
        /// caller cannot ask for a different culture per call; the only way to change the language
        /// is through resourceCulture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString312() => 
            Manager.GetString(KeyTable.GetKey(0x1be5c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString322() => 
            Manager.GetString(KeyTable.GetKey(0x1be6c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString332() => 
            Manager.GetString(KeyTable.GetKey(0x1be7c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString342() => 
            Manager.GetString(KeyTable.GetKey(0x1be8c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString353() => 
            Manager.GetString(KeyTable.GetKey(0x1be9c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString362() => 
            Manager.GetString(KeyTable.GetKey(0x1beac), resourceCulture);

        /// <summary>
        /// The order of methods in this class follows their constants in ascending steps of 0x10,
        /// so keeping that order makes a skipped or repeated constant easy to spot when one is
        /// added or removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString374() => 
            Manager.GetString(KeyTable.GetKey(0x1bebc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString382() => 
            Manager.GetString(KeyTable.GetKey(0x1becc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString39() => 
            Manager.GetString(KeyTable.GetKey(0x1bedc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString40() => 
            Manager.GetString(KeyTable.GetKey(0x1beec), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString41() => 
            Manager.GetString(KeyTable.GetKey(0x1befc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString42() => 
            Manager.GetString(KeyTable.GetKey(0x1bf0c), resourceCulture);

        /// <summary>
        /// GetKey receives 0x1bf1c as an int literal; the key it returns is passed straight to
        /// GetString without being stored, so any change in what GetKey yields for this value shows
        /// up on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString434() => 
            Manager.GetString(KeyTable.GetKey(0x1bf1c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString44() => 
            Manager.GetString(KeyTable.GetKey(0x1bf2c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString45() => 
            Manager.GetString(KeyTable.GetKey(0x1bf3c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString462() => 
            Manager.GetString(KeyTable.GetKey(0x1bf4c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString473() => 
            Manager.GetString(KeyTable.GetKey(0x1bf5c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString483() => 
            Manager.GetString(KeyTable.GetKey(0x1bf6c), resourceCulture);

        /// <summary>
        /// If GetString throws for this key, the exception reaches the caller unchanged, since
        /// nothing here catches it or returns a fallback string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString493() => 
            Manager.GetString(KeyTable.GetKey(0x1bf7c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString504() => 
            Manager.GetString(KeyTable.GetKey(0x1bf8c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString514() => 
            Manager.GetString(KeyTable.GetKey(0x1bf9c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString52() => 
            Manager.GetString(KeyTable.GetKey(0x1bfac), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString533() => 
            Manager.GetString(KeyTable.GetKey(0x1bfbc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString543() => 
            Manager.GetString(KeyTable.GetKey(0x1bfcc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString554() => 
            Manager.GetString(KeyTable.GetKey(0x1bfdc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString562() => 
            Manager.GetString(KeyTable.GetKey(0x1bfec), resourceCulture);

        /// <summary>
        /// From 0x1bffc here to 0x1c00c in the next method, the spacing again holds at 0x10 across
        /// a carry, this time into the fourth hex digit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString574() => 
            Manager.GetString(KeyTable.GetKey(0x1bffc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString583() => 
            Manager.GetString(KeyTable.GetKey(0x1c00c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString593() => 
            Manager.GetString(KeyTable.GetKey(0x1c01c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString60() => 
            Manager.GetString(KeyTable.GetKey(0x1c02c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString61() => 
            Manager.GetString(KeyTable.GetKey(0x1c03c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString622() => 
            Manager.GetString(KeyTable.GetKey(0x1c04c), resourceCulture);

        /// <summary>
        /// Passing resourceCulture explicitly means the lookup does not use the calling thread's
        /// current UI culture; the field alone decides which localized text comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString632() => 
            Manager.GetString(KeyTable.GetKey(0x1c05c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString644() => 
            Manager.GetString(KeyTable.GetKey(0x1c06c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString654() => 
            Manager.GetString(KeyTable.GetKey(0x1c07c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString664() => 
            Manager.GetString(KeyTable.GetKey(0x1c08c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString672() => 
            Manager.GetString(KeyTable.GetKey(0x1c09c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString683() => 
            Manager.GetString(KeyTable.GetKey(0x1c0ac), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString694() => 
            Manager.GetString(KeyTable.GetKey(0x1c0bc), resourceCulture);

        /// <summary>
        /// As in every method here, the two lookups happen in sequence within one call, with no
        /// lock around them, so a change to resourceCulture from another thread is seen or not
        /// depending on timing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString70() => 
            Manager.GetString(KeyTable.GetKey(0x1c0cc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString713() => 
            Manager.GetString(KeyTable.GetKey(0x1c0dc), resourceCulture);

        /// <summary>
        /// Highest constant in the set is 0x1c0ec, which is 0x470 above the first one, 0x1bc7c;
        /// dividing by the 0x10 step gives 71 steps, which matches the 72 methods in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString72() => 
            Manager.GetString(KeyTable.GetKey(0x1c0ec), resourceCulture);
    }
}
