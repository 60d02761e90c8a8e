/*
 * Exposes localized strings through static accessor methods on the partial Resources class. Each
 * method turns a fixed integer into a resource name with ResourceKeys.KeyTable.Lookup, then asks
 * the shared ResourceManager for that name in resourceCulture. The methods keep no state of their
 * own and all read the same two class members, so a change to resourceCulture changes what every
 * later call returns. The integers rise by 16 from one method to the next, from 81666 to 82786,
 * with one exception in LocalizedString214. Because these are methods rather than cached values,
 * every call repeats both the table lookup and the resource fetch.
 */
namespace wMOFqeK0KhAobouu4x {
    internal partial class Resources {

        /// <summary>
        /// Lookup receives 81666, and its result, not the number itself, is the resource name
        /// GetString searches for. As with the standard ResourceManager.GetString, a null
        /// resourceCulture means the current thread's UI culture is used.
        /// </summary>
        internal static string LocalizedString015() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81666), resourceCulture);
        }

        /// <summary>
        /// The integer is 16 above the one in LocalizedString015 (81666 + 16 = 81682). The digits
        /// in the method names do not follow that step, so the integer, not the name, ties an
        /// accessor to its entry.
        /// </summary>
        internal static string LocalizedString023() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81682), resourceCulture);
        }

        internal static string LocalizedString033() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81698), resourceCulture);
        }

        internal static string LocalizedString043() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81714), resourceCulture);
        }
        
        /// <summary>
        /// No accessor checks the returned value. If the resource set has no entry under the name
        /// Lookup produces, the standard GetString returns null and the caller receives that null.
        /// </summary>
        internal static string LocalizedString053() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81730), resourceCulture);
        }
        
        internal static string LocalizedString064() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81746), resourceCulture);
        }
        
        internal static string LocalizedString073() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81762), resourceCulture);
        }
        
        internal static string LocalizedString084() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81778), resourceCulture);
        }
        
        internal static string LocalizedString095() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81794), resourceCulture);
        }
        
        internal static string LocalizedString103() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81810), resourceCulture);
        }
        
        /// <summary>
        /// There is no try/catch in any accessor, so an exception thrown by Lookup or by GetString
        /// passes straight to the caller instead of being turned into a default string.
        /// </summary>
        internal static string LocalizedString11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81826), resourceCulture);
        }
        
        internal static string LocalizedString123() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81842), resourceCulture);
        }
        
        /// <summary>
        /// Built exactly like its numbered neighbours despite the descriptive name. Its integer
        /// 81858 follows 81842 at the usual step of 16.
        /// </summary>
        internal static string WindowLoadProgress() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81858), resourceCulture);
        }
        
        internal static string LocalizedString143() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81874), resourceCulture);
        }
        
        internal static string LocalizedString15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81890), resourceCulture);
        }

        internal static string LocalizedString162() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81906), resourceCulture);
        }

        internal static string LocalizedString173() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81922), resourceCulture);
        }
        
        /// <summary>
        /// Only a key and a culture go into GetString here, so any placeholders in the stored text
        /// are left for the caller to fill.
        /// </summary>
        internal static string ImageCropLengthError() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81938), resourceCulture);
        }
        
        internal static string LocalizedString194() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81954), resourceCulture);
        }

        internal static string LocalizedString203() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81970), resourceCulture);
        }
        
        internal static string LocalizedString214() {
            // 59762 lies far below the 81666–82786 run that every other accessor uses. The next
            // method resumes at 81986, which is 16 above the previous 81970, so this entry takes
            // no slot in the sequence. It still goes through the same Lookup and GetString path as
            // the rest.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(59762), resourceCulture);
        }

        internal static string LocalizedString22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(81986), resourceCulture);
        }
        
        internal static string LocalizedString233() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82002), resourceCulture);
        }
        
        internal static string LocalizedString242() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82018), resourceCulture);
        }
        
        internal static string LocalizedString255() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82034), resourceCulture);
        }
        
        internal static string LocalizedString263() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82050), resourceCulture);
        }
        
        internal static string LocalizedString274() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82066), resourceCulture);
        }

        internal static string LocalizedString28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82082), resourceCulture);
        }
        
        internal static string LocalizedString292() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82098), resourceCulture);
        }
        
        /// <summary>
        /// resourceCulture is read when the method runs, so the text returned here follows the
        /// culture in effect at the moment of the call, not the one in effect when the class was
        /// first touched.
        /// </summary>
        internal static string CoursewareCreatedLog() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82114), resourceCulture);
        }

        internal static string LocalizedString312() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82130), resourceCulture);
        }
        
        internal static string LocalizedString323() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82146), resourceCulture);
        }
        
        internal static string LocalizedString33() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82162), resourceCulture);
        }
        
        internal static string LocalizedString344() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82178), resourceCulture);
        }
        
        /// <summary>
        /// Worked position in the run: (82194 - 81666) / 16 = 33 steps, so this is the 34th integer
        /// of the sequence. It is the 35th method in the file because LocalizedString214 sits
        /// outside the run.
        /// </summary>
        internal static string CoursewareNameEmpty() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82194), resourceCulture);
        }
        
        internal static string LocalizedString363() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82210), resourceCulture);
        }
        
        internal static string LocalizedString375() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82226), resourceCulture);
        }
        
        internal static string LocalizedString384() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82242), resourceCulture);
        }
        
        internal static string LocalizedString395() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82258), resourceCulture);
        }
        
        /// <summary>
        /// Calling this twice performs two lookups and two fetches. A caller that needs the same
        /// text repeatedly in a loop can hold on to the returned string.
        /// </summary>
        internal static string LocalizedString402() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82274), resourceCulture);
        }
        
        internal static string LocalizedString412() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82290), resourceCulture);
        }
        
        internal static string LocalizedString422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82306), resourceCulture);
        }
        
        internal static string LocalizedString435() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82322), resourceCulture);
        }
        
        internal static string LocalizedString444() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82338), resourceCulture);
        }
        
        internal static string LocalizedString452() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82354), resourceCulture);
        }
        
        internal static string LocalizedString464() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82370), resourceCulture);
        }
        
        internal static string LocalizedString473() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82386), resourceCulture);
        }
        
        internal static string LocalizedString48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82402), resourceCulture);
        }
        
        /// <summary>
        /// (82418 - 81666) / 16 = 47, so this integer is the 48th of the run and the accessor is
        /// the 49th method, again offset by one for the out-of-run entry.
        /// </summary>
        internal static string AccountAlreadyBound() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82418), resourceCulture);
        }
        
        internal static string LocalizedString504() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82434), resourceCulture);
        }

        internal static string LocalizedString512() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82450), resourceCulture);
        }
        
        internal static string LocalizedString522() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82466), resourceCulture);
        }
        
        internal static string LocalizedString535() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82482), resourceCulture);
        }
        
        internal static string LocalizedString545() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82498), resourceCulture);
        }

        internal static string LocalizedString555() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82514), resourceCulture);
        }
        
        internal static string LocalizedString56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82530), resourceCulture);
        }
        
        /// <summary>
        /// All accessors are internal static and take no parameters. Each one is a thin wrapper
        /// whose only varying part is the integer handed to Lookup.
        /// </summary>
        internal static string LocalizedString574() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82546), resourceCulture);
        }
        
        internal static string LocalizedString583() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82562), resourceCulture);
        }
        
        internal static string LocalizedString594() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82578), resourceCulture);
        }
        
        internal static string LocalizedString60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82594), resourceCulture);
        }
        
        internal static string LocalizedString612() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82610), resourceCulture);
        }
        
        internal static string LocalizedString62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82626), resourceCulture);
        }
        
        internal static string LocalizedString635() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82642), resourceCulture);
        }
        
        internal static string LocalizedString644() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82658), resourceCulture);
        }

        internal static string LocalizedString655() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82674), resourceCulture);
        }

        /// <summary>
        /// Same shape as its neighbours. Only the argument 82690 distinguishes it, and that value
        /// is 16 past the 82674 used just above.
        /// </summary>
        internal static string LocalizedString66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82690), resourceCulture);
        }
        
        internal static string LocalizedString67() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82706), resourceCulture);
        }
        
        internal static string LocalizedString685() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82722), resourceCulture);
        }
        
        internal static string LocalizedString69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82738), resourceCulture);
        }
        
        /// <summary>
        /// Lookup runs with 82754 on every invocation, so whatever cost or exception Lookup carries
        /// is paid at each call rather than once.
        /// </summary>
        internal static string PartialSyncBlockFailed() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82754), resourceCulture);
        }
        
        internal static string LocalizedString713() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82770), resourceCulture);
        }
        
        /// <summary>
        /// 82786 ends the run: (82786 - 81666) / 16 = 70 steps, giving 71 integers. That is one for
        /// every accessor in the file except LocalizedString214, which makes 72 methods in all.
        /// </summary>
        internal static string LocalizedString723() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(82786), resourceCulture);
        }
    }
}
