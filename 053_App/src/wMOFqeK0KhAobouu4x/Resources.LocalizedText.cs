#pragma warning disable 1591

namespace wMOFqeK0KhAobouu4x {
    internal partial class Resources {
        
        /// <summary>
        /// MethodImplOptions.NoInlining keeps the JIT from inlining this accessor, so it stays a
        /// separate call with its own stack frame; every accessor in this file carries the same
        /// attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText012() {
            // Hands 104690 to yFDGQpE1RvI and uses the string it returns as the resource name; the
            // name suffix 012 bears no visible relation to that argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104690), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText022() {
            // Argument 104706 is exactly 16 above the 104690 used just before, the step every
            // accessor in this file keeps.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104706), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText034() {
            // When resourceCulture is null, GetString uses CultureInfo.CurrentUICulture, so the
            // text for 104722 follows the calling thread's UI culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104722), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText104738() {
            // Here the method name ends in the same number it passes, 104738, unlike most
            // accessors, so the suffix cannot be trusted to give the argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104738), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText056() {
            // If the resources have no entry under the name built from 104754, GetString returns
            // null rather than throwing, and so does this accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104754), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText066() {
            // 104770 is 104754 plus 16; each argument is written out literally, so inserting or
            // renaming an accessor does not shift the others.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104770), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText075() {
            // A culture with no entry for the name from 104786 falls back through its parent
            // cultures to the neutral resources before null is returned.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104786), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText084() {
            // If the resource stored under this name is not a string, GetString throws
            // InvalidOperationException instead of returning a value.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104802), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText104818() {
            // This is another accessor whose suffix matches its argument, 104818; the one before
            // it passes 104802, 16 lower.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104818), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText106() {
            // Passes 104834, the tenth value in the sequence: 104690 plus 9 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104834), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText114() {
            // Nothing is cached here, so every call repeats the key lookup for 104850 and the
            // GetString call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104850), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText127() {
            // If yFDGQpE1RvI yields null for 104866, GetString throws ArgumentNullException rather
            // than returning null.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104866), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText134() {
            // The suffix is 134 and the argument is 104882; as elsewhere, the argument, not the
            // name, decides which resource comes back.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104882), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText144() {
            // 104898 is 104690 plus 13 times 16, so this is the fourteenth accessor in argument
            // order.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104898), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText153() {
            // The string is returned exactly as GetString gives it, with no formatting or trimming
            // here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104914), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText163() {
            // Setting resourceCulture to a specific culture before the call makes this return that
            // culture's text for 104930, whatever the thread's UI culture is.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104930), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText172() {
            // Passes 104946; the next accessor passes 104962 even though its name ends in 18,
            // smaller than this one's 172.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104946), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText18() {
            // The name ends in 18, yet this accessor sits after LocalizedText172 and passes
            // 104962, because the file follows the 16-step order of arguments rather than of
            // names.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104962), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText192() {
            // Passes 104978, the 19th value: 104690 plus 18 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104978), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText202() {
            // If no resource set can be found for the culture or its neutral fallback, GetString
            // throws MissingManifestResourceException, which propagates out of this accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(104994), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText213() {
            // 105010 is the first argument above 105000, and the step of 16 carries on unchanged
            // across it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105010), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText105026() {
            // The suffix and argument agree again at 105026, as they do for 104738, 104818, 105074
            // and 105250.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105026), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText233() {
            // Returns the string for 105042; callers get null, not an empty string, when that name
            // is absent from the resources.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105042), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText243() {
            // 105058 lies 16 above the 105042 before it and 16 below the 105074 after it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105058), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText105074() {
            // Both the name and the argument read 105074, but only the argument reaches
            // yFDGQpE1RvI.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105074), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText264() {
            // The method takes no parameters, so its result depends only on 105090 and the current
            // resourceCulture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105090), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText272() {
            // Passes 105106, which is 104690 plus 26 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105106), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText282() {
            // No accessor here assigns to any field, so this one can be called before or after any
            // of the others.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105122), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText292() {
            // Culture lookup for 105138 follows GetString: the requested culture first, then its
            // parents, then the neutral culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText30() {
            // The suffix 30 stands beside the argument 105154, so sorting the accessors by name
            // would not sort them by argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105154), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText315() {
            // 105170 equals 105154 plus 16, the 31st value in the run.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105170), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText324() {
            // Each call resolves the name for 105186 anew through yFDGQpE1RvI before GetString
            // sees it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105186), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText333() {
            // Passes 105202; GetString returns the value stored under the resulting name in
            // resourceCulture, or null if there is none.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105202), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText345() {
            // The suffix 345 does not match 105218, so keep the literal argument when moving or
            // renaming this accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105218), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText354() {
            // 105234 is 16 short of 105250, the argument that the next accessor also carries in
            // its name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105234), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText105250() {
            // The name suffix equals the argument 105250; this is one of five accessors in this
            // file where the two agree.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105250), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText373() {
            // Passes 105266; under CurrentUICulture the text follows whatever UI culture the
            // calling thread has at that moment.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105266), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText38() {
            // The suffixes 38 and 39 of this accessor and the next differ by one, while their
            // arguments 105282 and 105298 differ by 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText39() {
            // 105298 is 104690 plus 38 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105298), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText404() {
            // Returns null for 105314 only when no resource under that name exists in the chosen
            // culture or any fallback.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105314), resourceCulture);
        }
        
        /// <summary>
        /// This attribute, like those on the neighbouring accessors, stops only this method from
        /// being inlined; the calls it makes are unaffected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText413() {
            // Passes 105330, 16 above 105314.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105330), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText423() {
            // 105346 goes through the same two steps as every accessor: build the name, then fetch
            // it in resourceCulture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105346), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText43() {
            // The suffix is 43 but the argument is 105362, which places it between the 423 and 444
            // accessors in argument order.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText444() {
            // Passes 105378; a non-string value stored under that name would surface as
            // InvalidOperationException from GetString.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105378), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText456() {
            // 105394 is 104690 plus 44 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105394), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText465() {
            // Exceptions from yFDGQpE1RvI or GetString are not caught here and reach the caller
            // directly.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105410), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText476() {
            // Passes 105426; the text comes back in the culture that resourceCulture holds at the
            // moment of the call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText485() {
            // 105442 sits 16 above 105426 and 16 below 105458.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105442), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText492() {
            // The suffix is 492 and the argument is 105458; no relation between the two can be
            // read from the code.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105458), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText508() {
            // Passes 105474, which is 104690 plus 49 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105474), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText51() {
            // The name ends in 51, yet this comes after LocalizedText508 because its argument,
            // 105490, is next in the sequence.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105490), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText522() {
            // When a specific culture lacks the entry for 105506, GetString supplies it from the
            // neutral resources if they hold it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105506), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText534() {
            // For 105522, empty text stored in the resources comes back as an empty string, which
            // is distinct from the null of a missing entry.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105522), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText546() {
            // Argument 105538 is 105522 plus 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105538), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText552() {
            // The accessor takes no culture argument, so callers cannot ask through it for any
            // culture other than resourceCulture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105554), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText567() {
            // 105570 is 104690 plus 55 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105570), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText572() {
            // The suffix 572 is paired with 105586, and only the argument reaches the resource
            // lookup.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105586), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText583() {
            // Passes 105602, 16 above the argument of the accessor before it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105602), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText593() {
            // The value returned for 105618 can change between calls if resourceCulture or the
            // thread's UI culture changes in between.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105618), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText604() {
            // 105634 equals 104690 plus 59 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105634), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText616() {
            // Passes 105650; through culture fallback, an incomplete translation still yields text
            // for this entry when the neutral resources hold it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105650), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText62() {
            // The suffix 62 sits between 616 and 635 in file order, which matches argument order:
            // 105650, 105666, 105682.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105666), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText635() {
            // Passes 105682 to yFDGQpE1RvI and returns the lookup of the resulting name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105682), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText644() {
            // 105698 is 16 above 105682.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105698), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText658() {
            // Passes 105714, which is 104690 plus 64 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105714), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText664() {
            // Passes 105730; no argument appears twice in the file, so each accessor passes
            // yFDGQpE1RvI a different value.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105730), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText674() {
            // For 105746, as with every accessor, a null from GetString passes straight back to
            // the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105746), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText688() {
            // The suffix is 688 and the argument is 105762, 16 above the previous one.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105762), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText692() {
            // Passes 105778, which is 104690 plus 68 times 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105778), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText705() {
            // Passes 105794; the resource name reaches GetString only through yFDGQpE1RvI, never
            // as a literal.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText716() {
            // 105810 is 16 below 105826, the last and highest argument in the file.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105810), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText725() {
            // This is the last accessor: 105826 equals 104690 plus 71 times 16, which gives 72
            // accessors in all, one for each step.
            return ResourceManager.GetString(ResourceKeys.KeyTable.yFDGQpE1RvI(105826), resourceCulture);
        }
    }
}
