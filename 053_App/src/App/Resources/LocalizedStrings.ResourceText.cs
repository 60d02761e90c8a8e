/*
 * Provides a run of parameterless static accessors that each return one localized string. Each
 * accessor passes a fixed integer to ResourceKeyProvider.KeyTable.GetKey to get a resource key. It
 * then hands that key and the current resourceCulture to ResourceManager.GetString and returns the
 * result unchanged. The accessors share no state among themselves; each reads ResourceManager,
 * resourceCulture and KeyTable fresh on every call. Nothing is cached, so every call repeats both
 * lookups and follows whatever culture is set at that moment.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        /// <summary>
        /// NoInlining keeps this accessor a real call in every caller, so the JIT never copies its
        /// body into the calling method. Every accessor below carries the same attribute, and
        /// dropping it from one would make that one behave differently from the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88256() {
            // The literal passed to GetKey must equal the number in the method name. The key is
            // built from the literal alone, so if the two drift apart the name no longer says
            // which entry is read.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88256), resourceCulture);
        }
        
        /// <summary>
        /// SpecialName sets a metadata flag on the method that tools reading the assembly can
        /// check. It is applied uniformly, so a new accessor should carry it too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88276() {
            // No try or catch surrounds either lookup. An exception from GetKey or from GetString
            // for 88276 propagates straight to whoever called this accessor.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88276), resourceCulture);
        }
        
        /// <summary>
        /// The literals in this first block rise by 20 each time: 88256, 88276, 88296 and so on.
        /// Since 88256 + 20 × 39 = 89036, the block holds forty accessors ending at
        /// ResourceText89036.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88296() {
            // resourceCulture is read when the call happens, not when the class is loaded. Code
            // that changes it before calling here gets the text for 88296 in the new culture.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88296), resourceCulture);
        }
        
        /// <summary>
        /// Whatever GetString yields for a key it cannot resolve is returned as is. Nothing here
        /// substitutes a default, so callers that need a fallback must supply it themselves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88316() {
            // Trace: GetKey(88316) produces a key k, and GetString(k, resourceCulture) produces
            // the string s. The method returns s without trimming, formatting or checking it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88316), resourceCulture);
        }
        
        /// <summary>
        /// The accessor takes no arguments, so the integer literal is the only input this code
        /// supplies. The culture and the two lookup objects come from static members of the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88336() {
            // Both lookups run on every call. A caller that needs this text repeatedly in a loop
            // can hold the returned string instead of calling again.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88336), resourceCulture);
        }
        
        /// <summary>
        /// To add an accessor, copy a whole block, both attributes included. Then place one new
        /// integer in both the method name and the GetKey argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88356() {
            // The key returned by GetKey goes straight into GetString with no check in between.
            // Whatever GetKey hands back for 88356 is exactly what GetString receives.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88356), resourceCulture);
        }
        
        /// <summary>
        /// Callers bind to the method name, not to the literal. Changing 88376 inside the body
        /// without renaming the method keeps every caller compiling but changes the text they get.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88376() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88376), resourceCulture);
        }
        
        /// <summary>
        /// The accessor is internal, so only code in the same assembly can call it. It cannot be
        /// used to reach this resource from outside.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88396() {
            // Worked case: if resourceCulture changes between two calls to this method, the two
            // calls pass the same key for 88396 to GetString with different cultures, and may
            // return different strings.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88396), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88416() {
            // The position of this block in the file has no effect on behavior. Only the literal
            // 88416 decides which key is requested.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88416), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88436() {
            // Like every accessor here, this one always calls GetKey before GetString. The key
            // must exist before the string can be fetched, so the two steps cannot be reordered.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88436), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88456() {
            // The return type is string, and the value comes straight from GetString, so no
            // conversion happens in this method.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88456), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88476() {
            // 88476 sits 220 above 88256, which makes this the twelfth accessor of the step-20
            // block.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88476), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88496() {
            // Because this method only forwards values, any fix to how keys or cultures are chosen
            // belongs in KeyTable or resourceCulture, not here.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88496), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88516() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88516), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88536() {
            // The literal 88536 appears only in this method. Removing the method removes this
            // code's single path to that key.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88536), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88556() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88556), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88576() {
            // The same static ResourceManager serves every accessor. Replacing it changes the
            // source of all these strings together, not just this one.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88576), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88596() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88596), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88616() {
            // 88616 = 88256 + 20 × 18, so this accessor sits at index 18 counting from zero within
            // the step-20 block.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88616), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88636() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88636), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88656() {
            // With the literal fixed, GetKey receives 88656 on every call. Any variation in the
            // result can come only from KeyTable, ResourceManager or resourceCulture.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88656), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88676() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88676), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88696() {
            // There is no argument validation to adjust, because the method has no parameters.
            // Edits here should touch only the literal, and the method name with it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88696), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88716() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88736() {
            // An exception thrown while resolving 88736 is not caught or logged here. The caller
            // sees it exactly as the lookup raised it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88736), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88756() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88756), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88776() {
            // 88776 follows 88756 by the same step of 20. The block keeps that spacing without
            // exception up to 89036.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88776), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88796() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88796), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88816() {
            // The culture argument is passed through unchanged, so this method never picks or
            // falls back to a culture of its own.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88816), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88836() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88856() {
            // The attributes above apply only to this method. Each accessor states them again
            // rather than inheriting them.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88856), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88876() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88876), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88896() {
            // The result for 88896 can be an empty string if the resource holds one. This method
            // does not distinguish an empty result from any other.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88896), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88916() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88916), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88936() {
            // GetKey is called once per invocation with a constant, so the cost of this accessor
            // is the cost of those two lookups and nothing more.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88936), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88956() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88976() {
            // Worked case: 88976 − 88256 = 720 = 20 × 36, so this is the thirty-seventh accessor
            // in the step-20 block.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88976), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText88996() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(88996), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89016() {
            // 89016 is the second-to-last literal of the step-20 block. The next one, 89036,
            // closes it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89016), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89036() {
            // 89036 = 88256 + 20 × 39 is the fortieth and last literal before the numbering breaks
            // to 45100.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89036), resourceCulture);
        }
        
        /// <summary>
        /// The literals jump down from 89036 to 45100 here, so the numbers are not in file order.
        /// The order of methods carries no meaning, because each one looks up only its own literal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText45100() {
            // This short block steps by 14 rather than 20: 45100, 45114, 45128, 45142. Since 45100
            // + 14 × 3 = 45142, it holds four accessors.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(45100), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText45114() {
            // The step of 14 belongs to the literals only. The method body is the same two-step
            // lookup as in the step-20 block.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(45114), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText45128() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(45128), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText45142() {
            // 45142 ends the step-14 block. The following literal, 89056, resumes near where the
            // step-20 block stopped.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(45142), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89056() {
            // 89056 is 20 above 89036, yet the next literal is 89078, 22 higher. The steady
            // spacing does not hold through this stretch.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89056), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89078() {
            // 89078 is followed by 68506 and then 89088. None of these gaps matters to behavior,
            // since each method reads only its own literal.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89078), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText68506() {
            // 68506 stands apart from its neighbours numerically, but it is handled exactly like
            // them: key from GetKey, string from GetString, result returned.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(68506), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89088() {
            // 89088 sits 10 above 89078, and 89098 follows 10 later. The step returns to 20 only
            // from 89098 onward.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89088), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89098() {
            // 89098 begins a final run where each literal is 20 higher. Since 89098 + 20 × 23 =
            // 89558, twenty-three more accessors follow, ending at ResourceText89558.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89098), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89118() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89118), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89138() {
            // As in the first block, the name and the literal must move together. Here both read
            // 89138.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89158() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89158), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89178() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89178), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89198() {
            // Every accessor in this last run shares the same three dependencies, so a failure in
            // one of them affects all of them at once.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89198), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89218() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89218), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89238() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89238), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89258() {
            // 89258 = 89098 + 20 × 8, the eighth accessor after 89098 in this run.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89258), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89278() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89278), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89298() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89298), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89318() {
            // The string is fetched anew for 89318 on every call. Updating the resources or the
            // culture takes effect at the next call with no reset needed here.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89318), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89338() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89338), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89358() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89358), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89378() {
            // No formatting placeholders are filled in this method. If the resource text contains
            // any, the caller must format the returned string.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89378), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89398() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89418() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89418), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89438() {
            // GetString receives the culture as an explicit argument, so this accessor does not
            // depend on any culture setting other than the one in resourceCulture.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89438), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89458() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89458), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89478() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89478), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89498() {
            // 89498 = 89098 + 20 × 20, three steps before the final literal 89558.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89498), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89518() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89518), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89538() {
            // 89538 is the second-to-last entry. It returns its string through the same unchanged
            // two-step path as every other accessor.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89538), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		internal static string ResourceText89558() {
            // 89558 is the last literal in this file. A new accessor added after it can use any
            // unused integer, as long as the name and the GetKey argument match.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89558), resourceCulture);
        }
    }
}
