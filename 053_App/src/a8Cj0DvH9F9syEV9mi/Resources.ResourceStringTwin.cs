#pragma warning disable CS1591

namespace a8Cj0DvH9F9syEV9mi
{
    internal partial class Resources
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this body into its callers, so each call runs both
        /// lookups inside this method's own frame; every accessor below carries the same pair of
        /// attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString012()
        {
            // Passes 51132, the lowest key in the file, to GetKey and uses its result as the
            // resource name; whatever GetString returns comes straight back, with no fallback text
            // added here.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51132), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString02()
        {
            // Passes 51146, 14 above the previous key; the returned string reflects
            // resourceCulture as it stands at this call.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51146), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString03()
        {
            // Passes 51164, 18 above the previous key; nothing is cached here, so every call
            // repeats both the table lookup and the resource lookup.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51164), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString042()
        {
            // Passes 51182; any exception raised by GetKey or GetString reaches the caller, since
            // no try block wraps the lookup.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51182), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString05()
        {
            // Passes 51200; the method takes no arguments, so the literal and resourceCulture are
            // its only inputs.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51200), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString06()
        {
            // Passes 51218; GetString's result is returned unchanged, with no null check or
            // trimming before it leaves.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51218), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString07()
        {
            // Passes 51236, continuing the 18-step spacing; the name from GetKey is used directly
            // as the resource lookup name.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51236), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString08()
        {
            // Passes 51254; because resourceCulture is read on each call, changing it between two
            // calls can yield two different strings.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51254), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString092()
        {
            // Passes 51272; internal limits callers to this assembly, and static means no
            // Resources instance is needed.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51272), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString102()
        {
            // Passes 51290; the order is fixed: GetKey runs first, then GetString receives its
            // result together with resourceCulture.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51290), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString11()
        {
            // Passes 51308; two calls return the same text only while resourceCulture and the
            // loaded resources stay the same.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51308), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString12()
        {
            // Passes 51326; GetKey is given a literal, so the resource this method reads changes
            // only if the table's mapping for 51326 changes.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51326), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString132()
        {
            // Passes 51344; this accessor relies on no other method in this class, only on the
            // ResourceManager and resourceCulture it reads.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51344), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString14()
        {
            // Passes 51362; a caller needing the text repeatedly can hold the returned string
            // instead of paying for two lookups per call.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51362), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString15()
        {
            // Passes 51380; the literal is the only detail that differs from the neighbouring
            // accessors, whose bodies are otherwise identical.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51380), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString162()
        {
            // Passes 51398, the last key in the first run of 18-step gaps; the next accessor's key
            // sits only 14 higher.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51398), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString17()
        {
            // Passes 51412, 14 above 51398; from here the keys climb by 18 again until 51988.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51412), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString182()
        {
            // Passes 51430; the lookup happens when this method runs, not when the class loads, so
            // no string is fetched before the first call.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51430), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString19()
        {
            // Passes 51448; because of NoInlining, the GetKey and GetString calls are made from
            // within this method's frame rather than the caller's.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51448), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString20()
        {
            // Passes 51466; GetString's culture argument is always resourceCulture, never a value
            // supplied by the caller.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51466), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString21()
        {
            // Passes 51484; a missing entry for the name is not handled here, and whatever
            // GetString yields becomes the result.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51484), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString22()
        {
            // Passes 51502; nothing in this body writes to shared state, so calling it has no
            // effect on the other accessors.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51502), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString23()
        {
            // Passes 51520; no formatting arguments are applied, so any placeholders in the
            // resource text come back as stored.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51520), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString242()
        {
            // Passes 51538; the attributes govern inlining and tooling only, so they do not change
            // which string is returned.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51538), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString252()
        {
            // Passes 51556; renaming this accessor does not change the resource it reads, which
            // only the literal and GetKey decide.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51556), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString26()
        {
            // Passes 51574; each literal here is larger than the one before it, which is what
            // keeps every key in the file distinct.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51574), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString272()
        {
            // Passes 51592; if GetKey throws for this number, the exception reaches the caller
            // before GetString is called.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51592), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString282()
        {
            // Passes 51610; the body refers only to class-level members, so moving the method
            // within the class changes nothing.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51610), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString292()
        {
            // Passes 51628; concurrent callers share the same ResourceManager and resourceCulture,
            // and this method adds no locking of its own.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51628), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString30()
        {
            // Passes 51646; SpecialName marks the method for special handling by tools and plays
            // no part in the lookup itself.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51646), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString31()
        {
            // Passes 51664; a new accessor copied from this one needs an unused literal, or two
            // methods would ask for the same name.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51664), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString322()
        {
            // Passes 51682; 51682 minus 51664 is 18, the usual gap between neighbouring keys in
            // this file.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51682), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString33()
        {
            // Passes 51700; the body is a single expression, so its cost is one GetKey call plus
            // one GetString call.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51700), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString34()
        {
            // Passes 51718; text for resourceCulture comes back only if resources for it can be
            // found; otherwise the outcome is whatever GetString decides.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51718), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString35()
        {
            // Passes 51736; C# evaluates arguments left to right, so GetKey's result exists before
            // resourceCulture is read for GetString.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51736), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString362()
        {
            // Passes 51754; no default text is supplied, so an empty or null resource value passes
            // through unchanged.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51754), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString37()
        {
            // Passes 51772; the global:: prefix makes ResourceKeys resolve from the root
            // namespace, not from a type nested under a8Cj0DvH9F9syEV9mi.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51772), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString38()
        {
            // Passes 51790; ResourceManager and resourceCulture are unqualified, so they resolve
            // first against members of Resources.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51790), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString392()
        {
            // Passes 51808; the body has no branch, so every call follows the same path.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51808), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString40()
        {
            // Passes 51826; the accessors can be called in any order, since none of them needs
            // another to have run first.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51826), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString412()
        {
            // Passes 51844; setting resourceCulture before calling lets this accessor's output be
            // checked per culture without touching the method.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51844), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString422()
        {
            // Passes 51862, 18 above 51844; as elsewhere, the literal is the method's only
            // distinguishing detail.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51862), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString432()
        {
            // Passes 51880, which sits 748 above the first key: two 14-step gaps plus forty
            // 18-step gaps, making this the 43rd accessor.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51880), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString442()
        {
            // Passes 51898; declaration order matches key order, so this 44th accessor passes the
            // 44th-smallest literal.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51898), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString45()
        {
            // Passes 51916; any exception from GetString is left for the caller to handle.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51916), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString462()
        {
            // Passes 51934; with no parameters there is nothing to validate here, and the only
            // checks are those GetKey and GetString perform.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51934), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString472()
        {
            // Passes 51952; being internal static, the accessor is called as
            // Resources.ResourceString472() with no object.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51952), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString482()
        {
            // Passes 51970; two more keys follow before the one wider gap of 20 that comes after
            // 51988.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51970), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString492()
        {
            // Passes 51988; the next accessor's key is 20 higher, the only gap of that size in the
            // file.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(51988), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString502()
        {
            // Passes 52008, 20 above 51988 and the 50th key; after this, 18-step spacing resumes
            // up to the final key, 52422.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52008), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString51()
        {
            // Passes 52026; every accessor from here to the end differs from its predecessor by
            // exactly 18.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52026), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString52()
        {
            // Passes 52044; swapping two literals between accessors would silently swap the
            // strings they return, since nothing else ties a method to its resource.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52044), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString532()
        {
            // Passes 52062; the culture comes from resourceCulture on each call, and this method
            // reads no thread culture itself.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52062), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString542()
        {
            // Passes 52080; the result depends on the resources available at run time, so the same
            // call can differ when different resources are deployed.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52080), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString552()
        {
            // Passes 52098; with NoInlining, a profiler or stack trace shows this accessor as its
            // own frame.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52098), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString56()
        {
            // Passes 52116; nothing is logged when the lookup yields nothing, so such cases
            // surface only at the caller.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52116), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString572()
        {
            // Passes 52134; the body touches no field of its own and allocates nothing beyond what
            // the two calls do.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52134), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString58()
        {
            // Passes 52152; 52152 minus 52008 is 144, eight steps of 18, matching the eight
            // accessors declared since that key.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52152), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString59()
        {
            // Passes 52170; both lookups run inside the call, so a slow resource load blocks the
            // caller for that time.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52170), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString602()
        {
            // Passes 52188; the caller cannot choose the culture, since the method takes no
            // parameter and passes resourceCulture.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52188), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString61()
        {
            // Passes 52206; a resource that fails to load causes a failure only when an accessor
            // that needs it runs.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52206), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString62()
        {
            // Passes 52224; GetKey receives an integer literal and nothing derived from caller
            // input, so its argument cannot vary at run time.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52224), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString632()
        {
            // Passes 52242; removing an accessor leaves its key unused and has no effect on the
            // keys of the others.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52242), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString642()
        {
            // Passes 52260; 52260 minus 52242 is 18, keeping the step constant through this
            // stretch.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52260), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString652()
        {
            // Passes 52278; two calls in a row with no culture change go through the same lookups,
            // and each receives GetString's answer.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52278), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString66()
        {
            // Passes 52296; no error is caught or translated, so failures keep their original
            // exception type.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52296), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString672()
        {
            // Passes 52314; the method offers no way to tell a missing resource from an empty one
            // beyond what GetString returns.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52314), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString68()
        {
            // Passes 52332; as a static method it runs without a Resources instance and reads only
            // static members.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52332), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString69()
        {
            // Passes 52350; 52350 minus 52008 is 342, nineteen steps of 18 after the 50th key,
            // making this the 69th accessor.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52350), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString702()
        {
            // Passes 52368; the literal reaches GetKey unchanged, with no offset or arithmetic
            // applied in this method.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52368), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString712()
        {
            // Passes 52386; being internal, the method cannot be called directly from code outside
            // the assembly.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52386), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString722()
        {
            // Passes 52404, one 18-step below the final key.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52404), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString73()
        {
            // Passes 52422, the highest key in the file and 1290 above the first; this accessor's
            // lookup works exactly like the other 72.
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GetKey(52422), resourceCulture);
        }
    }
}
#pragma warning restore CS1591
