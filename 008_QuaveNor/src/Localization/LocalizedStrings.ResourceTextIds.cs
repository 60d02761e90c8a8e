/*
 * Exposes a fixed set of localized texts as parameterless static accessors on the LocalizedStrings
 * partial class. Every accessor passes its own integer constant to Blobs.KeyResolver.tdTayYMaCsM
 * and uses the string that call returns as the resource name for ResourceLoader.GetString. The
 * lookup is done for the culture held in resourceCulture, and the result is returned to the
 * caller. ResourceLoader and resourceCulture are read here but never assigned, so they are the
 * only state these methods share. No call order is needed between accessors, because each resolves
 * its key afresh on every call.
 */
namespace Localization {
    using System.Resources;

    internal partial class LocalizedStrings {
        
        /// <summary>
        /// The numeric suffix of each accessor's name equals the constant it passes, so
        /// ResourceText251232 sends 251232 to tdTayYMaCsM; keeping the two equal when adding or
        /// editing an accessor lets a maintainer find the method for a given constant by its name
        /// alone.
        /// </summary>
        internal static string ResourceText251232() {
            // The key is computed on each call rather than stored, so the work done by tdTayYMaCsM
            // repeats every time this text is read, and any exception raised by it or by GetString
            // reaches the caller directly because nothing here catches it.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251232), resourceCulture);
        }
        
        /// <summary>
        /// resourceCulture is read at call time rather than captured, so if it changes between two
        /// calls to ResourceText251250, the second call looks up the text for the new culture.
        /// </summary>
        internal static string ResourceText251250() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251250), resourceCulture);
        }
        
        /// <summary>
        /// The constant is the only input that differs between accessors, and the constants in this
        /// file are all distinct; giving two methods the same constant would make them return the
        /// same text.
        /// </summary>
        internal static string ResourceText251288() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251288), resourceCulture);
        }
        
        internal static string ResourceText251308() {
            // Whatever GetString returns is passed through unchanged, with no trimming, formatting
            // or fallback text applied here, so callers get exactly the stored resource value.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251308), resourceCulture);
        }
        
        internal static string ResourceText251326() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251326), resourceCulture);
        }
        
        internal static string ResourceText251344() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251344), resourceCulture);
        }
        
        internal static string ResourceText251360() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251360), resourceCulture);
        }
        
        internal static string ResourceText251378() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251378), resourceCulture);
        }
        
        internal static string ResourceText251400() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251400), resourceCulture);
        }
        
        /// <summary>
        /// The step between neighbouring constants varies, for example 22 from 251378 to 251400 and
        /// 44 from 251400 to 251444; the spacing has no effect, since each method uses only its own
        /// value.
        /// </summary>
        internal static string ResourceText251444() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251444), resourceCulture);
        }
        
        internal static string ResourceText251466() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251466), resourceCulture);
        }
        
        internal static string ResourceText251488() {
            // Because the methods are static, no instance of LocalizedStrings is created; a caller
            // writes LocalizedStrings.ResourceText251488() and gets the text directly.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251488), resourceCulture);
        }
        
        internal static string ResourceText251510() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251510), resourceCulture);
        }
        
        internal static string ResourceText251532() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251532), resourceCulture);
        }
        
        internal static string ResourceText251554() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251554), resourceCulture);
        }
        
        internal static string ResourceText251576() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251576), resourceCulture);
        }
        
        internal static string ResourceText251598() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251598), resourceCulture);
        }
        
        internal static string ResourceText251616() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251616), resourceCulture);
        }
        
        internal static string ResourceText251636() {
            // The accessors take no parameters, so a caller cannot choose a culture per call; the
            // only way to get another language's text is to change resourceCulture before calling.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251636), resourceCulture);
        }
        
        internal static string ResourceText251656() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251656), resourceCulture);
        }
        
        internal static string ResourceText251674() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251674), resourceCulture);
        }
        
        internal static string ResourceText251694() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251694), resourceCulture);
        }
        
        internal static string ResourceText251714() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251714), resourceCulture);
        }
        
        internal static string ResourceText251734() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251734), resourceCulture);
        }
        
        internal static string ResourceText251756() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251756), resourceCulture);
        }
        
        /// <summary>
        /// These methods are internal, so only code in the same assembly can call them; code
        /// outside it would need its own public wrapper.
        /// </summary>
        internal static string ResourceText251834() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251834), resourceCulture);
        }
        
        internal static string ResourceText251854() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251854), resourceCulture);
        }
        
        internal static string ResourceText251892() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251892), resourceCulture);
        }
        
        internal static string ResourceText251910() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251910), resourceCulture);
        }
        
        internal static string ResourceText251930() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251930), resourceCulture);
        }
        
        internal static string ResourceText251948() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251948), resourceCulture);
        }
        
        internal static string ResourceText251966() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251966), resourceCulture);
        }
        
        internal static string ResourceText251984() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(251984), resourceCulture);
        }
        
        internal static string ResourceText252002() {
            // resourceCulture is static and shared by all accessors, so on concurrent threads a
            // change made by one thread also changes which culture the other threads' lookups use.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252002), resourceCulture);
        }
        
        internal static string ResourceText252018() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252018), resourceCulture);
        }
        
        internal static string ResourceText252036() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252036), resourceCulture);
        }
        
        internal static string ResourceText252058() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252058), resourceCulture);
        }
        
        internal static string ResourceText252078() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252078), resourceCulture);
        }
        
        internal static string ResourceText252098() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252098), resourceCulture);
        }
        
        internal static string ResourceText252118() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252118), resourceCulture);
        }
        
        internal static string ResourceText252138() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252138), resourceCulture);
        }
        
        internal static string ResourceText252158() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252158), resourceCulture);
        }
        
        internal static string ResourceText252178() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252178), resourceCulture);
        }
        
        internal static string ResourceText252198() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252198), resourceCulture);
        }
        
        internal static string ResourceText252216() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252216), resourceCulture);
        }
        
        internal static string ResourceText252234() {
            // Each accessor body is one expression with the same shape, so a change to how keys
            // are built or looked up has to be repeated in every method here.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252234), resourceCulture);
        }
        
        internal static string ResourceText252252() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252252), resourceCulture);
        }
        
        internal static string ResourceText252270() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252270), resourceCulture);
        }
        
        internal static string ResourceText252288() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252288), resourceCulture);
        }
        
        internal static string ResourceText252308() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252308), resourceCulture);
        }
        
        internal static string ResourceText252326() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252326), resourceCulture);
        }
        
        internal static string ResourceText252344() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252344), resourceCulture);
        }
        
        internal static string ResourceText252362() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252362), resourceCulture);
        }
        
        internal static string ResourceText252380() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252380), resourceCulture);
        }
        
        internal static string ResourceText252396() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252396), resourceCulture);
        }
        
        internal static string ResourceText252414() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252414), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText216236 breaks the ascending order of the surrounding constants, sitting
        /// between 252414 and 252432; where a method sits in the file does not change what it
        /// returns, so callers see no difference if methods are reordered.
        /// </summary>
        internal static string ResourceText216236() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(216236), resourceCulture);
        }
        
        internal static string ResourceText252432() {
            // Traced for this accessor: 252432 goes to tdTayYMaCsM, the string it returns is
            // looked up by ResourceLoader.GetString together with resourceCulture, and that
            // lookup's result is what ResourceText252432 returns.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252432), resourceCulture);
        }
        
        internal static string ResourceText252450() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252450), resourceCulture);
        }
        
        internal static string ResourceText252468() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252468), resourceCulture);
        }
        
        internal static string ResourceText252486() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252486), resourceCulture);
        }
        
        internal static string ResourceText252504() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252504), resourceCulture);
        }
        
        internal static string ResourceText252522() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252522), resourceCulture);
        }
        
        internal static string ResourceText252538() {
            // The constant is an int literal checked by the compiler, so a typo in a digit still
            // compiles and quietly selects a different key; comparing it with the method name is
            // the only check available in this file.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252538), resourceCulture);
        }
        
        internal static string ResourceText252556() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252556), resourceCulture);
        }
        
        internal static string ResourceText252574() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252574), resourceCulture);
        }
        
        internal static string ResourceText252592() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252592), resourceCulture);
        }
        
        internal static string ResourceText252610() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252610), resourceCulture);
        }
        
        internal static string ResourceText252628() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252628), resourceCulture);
        }
        
        internal static string ResourceText252644() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252644), resourceCulture);
        }
        
        internal static string ResourceText252662() {
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252662), resourceCulture);
        }
        
        internal static string ResourceText252678() {
            // ResourceText252678 holds the highest constant in this file; adding another accessor
            // means writing one more method of this same shape, with no table or list in this file
            // to update alongside it.
            return ResourceLoader.GetString(Blobs.KeyResolver.tdTayYMaCsM(252678), resourceCulture);
        }
    }
}
