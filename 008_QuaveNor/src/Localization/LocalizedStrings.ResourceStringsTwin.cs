/*
 * Provides parameterless static accessors, each returning one localized string by passing a key
 * and the class-wide resourceCulture value to ResourceLoader.GetString. No key text appears here.
 * Each accessor gets its key at call time by passing its own fixed integer to
 * Blobs.KeyResolver.tdTayYMaCsM, and that integer is the only thing that differs between
 * accessors. Nothing is cached, so every call repeats both the key resolution and the lookup. The
 * accessors share no state beyond reading resourceCulture, so they need no call order.
 */
namespace Localization {
    
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// Like every accessor below, this takes no input and returns whatever GetString yields,
        /// unchanged. There is no null check, fallback text or try/catch, so a null result or an
        /// exception from either call reaches the caller as is.
        /// </summary>
        internal static string ResourceString014() {
            // C# evaluates arguments left to right, so tdTayYMaCsM runs before resourceCulture is
            // read, and if it throws, GetString is never reached. No two accessors in this class
            // pass the same integer, so a copied accessor that kept 286924 would make exactly the
            // same call as this one.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286924), resourceCulture);
        }
        
        internal static string ResourceString022() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286944), resourceCulture);
        }
        
        /// <summary>
        /// resourceCulture is read on every call rather than captured, so the culture used is
        /// whatever it holds at the moment of each call. Strings already handed out are not
        /// affected when it later changes.
        /// </summary>
        internal static string ResourceString033() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286964), resourceCulture);
        }
        
        internal static string ResourceString043() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(286984), resourceCulture);
        }
        
        internal static string ResourceString052() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287004), resourceCulture);
        }
        
        /// <summary>
        /// Argument spacing is not uniform. The accessors above step by 20 (286924, 286944,
        /// 286964), while from here they step by 10 (287004, 287014, 287024), so a new accessor's
        /// integer cannot be worked out from its neighbours.
        /// </summary>
        internal static string ResourceString062() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287014), resourceCulture);
        }
        
        internal static string ResourceString073() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287024), resourceCulture);
        }
        
        internal static string ResourceString084() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287034), resourceCulture);
        }
        
        internal static string ResourceString093() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287044), resourceCulture);
        }
        
        internal static string ResourceString10() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287054), resourceCulture);
        }
        
        /// <summary>
        /// The name does not determine the argument. ResourceString11 passes 247880, between
        /// ResourceString10 with 287054 and ResourceString122 with 287064, so neither name order
        /// nor name suffix tracks the integer. Renaming an accessor leaves its lookup unchanged,
        /// but changing its integer changes which key is fetched.
        /// </summary>
        internal static string ResourceString11() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247880), resourceCulture);
        }
        
        internal static string ResourceString122() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287064), resourceCulture);
        }
        
        internal static string ResourceString133() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287074), resourceCulture);
        }
        
        /// <summary>
        /// The step narrows again here, to 8 (287074, 287082, 287090), and then returns to 10 at
        /// ResourceString16.
        /// </summary>
        internal static string ResourceString14() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287082), resourceCulture);
        }
        
        internal static string ResourceString153() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287090), resourceCulture);
        }
        
        internal static string ResourceString16() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287100), resourceCulture);
        }
        
        internal static string ResourceString173() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287110), resourceCulture);
        }
        
        internal static string ResourceString18() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287120), resourceCulture);
        }
        
        internal static string ResourceString19() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287130), resourceCulture);
        }
        
        internal static string ResourceString203() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287138), resourceCulture);
        }
        
        internal static string ResourceString213() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287146), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString222 passes 216002, far below the 287xxx values around it. It and
        /// ResourceString39 (216056) are the only two accessors here with a 216xxx argument.
        /// </summary>
        internal static string ResourceString222() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(216002), resourceCulture);
        }
        
        /// <summary>
        /// From here through ResourceString343 the arguments lie between 247888 and 248332 and rise
        /// in declaration order. ResourceString353 then goes back to 287154.
        /// </summary>
        internal static string ResourceString233() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247888), resourceCulture);
        }
        
        internal static string ResourceString243() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247902), resourceCulture);
        }
        
        internal static string ResourceString254() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247916), resourceCulture);
        }
        
        internal static string ResourceString262() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247928), resourceCulture);
        }
        
        internal static string ResourceString274() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247968), resourceCulture);
        }
        
        internal static string ResourceString283() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(247982), resourceCulture);
        }
        
        internal static string ResourceString29() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248024), resourceCulture);
        }
        
        internal static string ResourceString303() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248080), resourceCulture);
        }
        
        internal static string ResourceString314() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248234), resourceCulture);
        }
        
        internal static string ResourceString323() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248304), resourceCulture);
        }
        
        internal static string ResourceString332() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248318), resourceCulture);
        }
        
        internal static string ResourceString343() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248332), resourceCulture);
        }
        
        internal static string ResourceString353() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287154), resourceCulture);
        }
        
        internal static string ResourceString362() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287162), resourceCulture);
        }
        
        internal static string ResourceString373() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287182), resourceCulture);
        }
        
        internal static string ResourceString383() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(287202), resourceCulture);
        }
        
        internal static string ResourceString39() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(216056), resourceCulture);
        }
        
        /// <summary>
        /// From ResourceString40 to the end, every argument lies between 248586 and 249284 and
        /// rises with each accessor. In this block the arguments follow declaration order, unlike
        /// in the earlier stretches.
        /// </summary>
        internal static string ResourceString40() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248586), resourceCulture);
        }
        
        internal static string ResourceString41() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248606), resourceCulture);
        }
        
        internal static string ResourceString424() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248626), resourceCulture);
        }
        
        internal static string ResourceString433() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248646), resourceCulture);
        }
        
        internal static string ResourceString443() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248666), resourceCulture);
        }
        
        internal static string ResourceString454() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248686), resourceCulture);
        }
        
        internal static string ResourceString462() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248706), resourceCulture);
        }
        
        internal static string ResourceString47() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248726), resourceCulture);
        }
        
        /// <summary>
        /// Inside the ordered block the step is not fixed either: 248706, 248726, 248748 and 248768
        /// differ by 20, 22 and 20.
        /// </summary>
        internal static string ResourceString48() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248748), resourceCulture);
        }
        
        internal static string ResourceString494() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248768), resourceCulture);
        }
        
        internal static string ResourceString503() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248788), resourceCulture);
        }
        
        internal static string ResourceString514() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248808), resourceCulture);
        }
        
        internal static string ResourceString524() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248830), resourceCulture);
        }
        
        internal static string ResourceString533() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248850), resourceCulture);
        }
        
        internal static string ResourceString542() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248870), resourceCulture);
        }
        
        internal static string ResourceString552() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248890), resourceCulture);
        }
        
        internal static string ResourceString56() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248910), resourceCulture);
        }
        
        internal static string ResourceString573() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248930), resourceCulture);
        }
        
        internal static string ResourceString583() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248950), resourceCulture);
        }
        
        /// <summary>
        /// This argument is 34 above the previous one (248950 to 248984), and the next two step by
        /// 16 and 18.
        /// </summary>
        internal static string ResourceString593() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(248984), resourceCulture);
        }
        
        internal static string ResourceString604() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249000), resourceCulture);
        }
        
        internal static string ResourceString613() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249018), resourceCulture);
        }
        
        internal static string ResourceString623() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249036), resourceCulture);
        }
        
        internal static string ResourceString63() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249054), resourceCulture);
        }
        
        internal static string ResourceString642() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249072), resourceCulture);
        }
        
        internal static string ResourceString65() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249090), resourceCulture);
        }
        
        internal static string ResourceString66() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249108), resourceCulture);
        }
        
        internal static string ResourceString672() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249126), resourceCulture);
        }
        
        internal static string ResourceString683() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249146), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString693 jumps by 102 (249146 to 249248), and the two accessors after it step
        /// by 18.
        /// </summary>
        internal static string ResourceString693() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249248), resourceCulture);
        }
        
        internal static string ResourceString702() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249266), resourceCulture);
        }
        
        /// <summary>
        /// Each accessor is a standalone static method with nothing in this class that lists or
        /// indexes them. Adding one after this needs only a new name and an integer not already
        /// used here.
        /// </summary>
        internal static string ResourceString713() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(249284), resourceCulture);
        }
    }
}
