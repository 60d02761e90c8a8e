#pragma warning disable 1591

namespace App.Resources2 {
    internal partial class ResourceStrings
    {
        /// <summary>
        /// NoInlining makes the JIT keep this accessor as its own method instead of copying its
        /// body into callers, so it shows up as a separate stack frame. Every accessor in this file
        /// carries the same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString01() {
            // 96672 is the lowest argument in the file, slot 0 of the sequence. jcA3KCC55vk turns
            // it into the resource name, and GetString then looks that name up for the YVS3T07Tinn
            // culture.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96672), YVS3T07Tinn);
        }
        
        /// <summary>
        /// Each argument is written as a literal rather than computed from the method's position,
        /// so reordering accessors in this file leaves every lookup unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString028() {
            // 96688 = 96672 + 16 × 1, slot 1 of the sequence.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96688), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString03() {
            // 96704 = 96672 + 16 × 2, slot 2.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96704), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString044() {
            // 96720 = 96672 + 16 × 3, slot 3.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96720), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString0510() {
            // 96736 = 96672 + 16 × 4, slot 4.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96736), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString066() {
            // 96752 = 96672 + 16 × 5, slot 5.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96752), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString07() {
            // 96768 = 96672 + 16 × 6, slot 6.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96768), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString085() {
            // 96784 = 96672 + 16 × 7, slot 7.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96784), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString092() {
            // 96800 = 96672 + 16 × 8, slot 8.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96800), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString104() {
            // 96816 = 96672 + 16 × 9, slot 9.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96816), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString114() {
            // 96832 = 96672 + 16 × 10, slot 10.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96832), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString122() {
            // 96848 = 96672 + 16 × 11, slot 11.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96848), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString135() {
            // 96864 = 96672 + 16 × 12, slot 12.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96864), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString142() {
            // 96880 = 96672 + 16 × 13, slot 13.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96880), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString154() {
            // 96896 = 96672 + 16 × 14, slot 14.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96896), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString163() {
            // 96912 = 96672 + 16 × 15, slot 15.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96912), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString174() {
            // 96928 = 96672 + 16 × 16, slot 16.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96928), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString184() {
            // 96944 = 96672 + 16 × 17, slot 17.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96944), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString196() {
            // 96960 = 96672 + 16 × 18, slot 18.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96960), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString203() {
            // 96976 = 96672 + 16 × 19, slot 19.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96976), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString214() {
            // 96992 = 96672 + 16 × 20, slot 20.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(96992), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString223() {
            // 97008 = 96672 + 16 × 21, slot 21.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97008), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString236() {
            // 97024 = 96672 + 16 × 22, slot 22.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97024), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString245() {
            // 97040 = 96672 + 16 × 23, slot 23.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97040), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString255() {
            // 97056 = 96672 + 16 × 24, slot 24.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97056), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString264() {
            // 97072 = 96672 + 16 × 25, slot 25.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97072), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString274() {
            // 97088 = 96672 + 16 × 26, slot 26.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97088), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString282() {
            // 97104 = 96672 + 16 × 27, slot 27.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97104), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString294() {
            // 97120 = 96672 + 16 × 28, slot 28.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97120), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString302() {
            // 97136 = 96672 + 16 × 29, slot 29.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97136), YVS3T07Tinn);
        }
        
        /// <summary>
        /// The digits in accessor names do not follow the arguments: ResourceString302 above passes
        /// 97136, while ResourceString31 here passes the next value, 97152. Find the string an
        /// accessor returns from its argument, not from the number in its name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString31() {
            // 97152 = 96672 + 16 × 30, slot 30.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97152), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString325() {
            // 97168 = 96672 + 16 × 31, slot 31.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97168), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString336() {
            // 97184 = 96672 + 16 × 32, slot 32.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97184), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString343() {
            // 97200 = 96672 + 16 × 33, slot 33.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97200), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString353() {
            // 97216 = 96672 + 16 × 34, slot 34.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97216), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString364() {
            // 97232 = 96672 + 16 × 35, slot 35.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97232), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString374() {
            // 97248 = 96672 + 16 × 36, slot 36.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97248), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString385() {
            // 97264 = 96672 + 16 × 37, slot 37.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97264), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString39() {
            // 97280 = 96672 + 16 × 38, slot 38.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97280), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString406() {
            // 97296 = 96672 + 16 × 39, slot 39.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97296), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString41() {
            // 97312 = 96672 + 16 × 40, slot 40.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97312), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString425() {
            // 97328 = 96672 + 16 × 41, slot 41.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97328), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString434() {
            // 97344 = 96672 + 16 × 42, slot 42.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97344), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString444() {
            // 97360 = 96672 + 16 × 43, slot 43.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97360), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString452() {
            // 97376 = 96672 + 16 × 44, slot 44.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97376), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString466() {
            // 97392 = 96672 + 16 × 45, slot 45.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97392), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString476() {
            // 97408 = 96672 + 16 × 46, slot 46.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97408), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString486() {
            // 97424 = 96672 + 16 × 47, slot 47.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97424), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString492() {
            // 97440 = 96672 + 16 × 48, slot 48.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97440), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString502() {
            // 97456 = 96672 + 16 × 49, slot 49.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97456), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString514() {
            // 97472 = 96672 + 16 × 50, slot 50.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97472), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString523() {
            // 97488 = 96672 + 16 × 51, slot 51.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97488), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString536() {
            // 97504 = 96672 + 16 × 52, slot 52.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97504), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString542() {
            // 97520 = 96672 + 16 × 53, slot 53.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97520), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString554() {
            // 97536 = 96672 + 16 × 54, slot 54.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97536), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString562() {
            // 97552 = 96672 + 16 × 55, slot 55.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97552), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString575() {
            // 97568 = 96672 + 16 × 56, slot 56.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97568), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString586() {
            // 97584 = 96672 + 16 × 57, slot 57.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97584), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString596() {
            // 97600 = 96672 + 16 × 58, slot 58.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97600), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString60() {
            // 97616 = 96672 + 16 × 59, slot 59.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97616), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString614() {
            // 97632 = 96672 + 16 × 60, slot 60.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97632), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString62() {
            // 97648 = 96672 + 16 × 61, slot 61.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97648), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString632() {
            // 97664 = 96672 + 16 × 62, slot 62.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97664), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString64() {
            // 97680 = 96672 + 16 × 63, slot 63.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97680), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString655() {
            // 97696 = 96672 + 16 × 64, slot 64.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97696), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString662() {
            // 97712 = 96672 + 16 × 65, slot 65.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97712), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString676() {
            // 97728 = 96672 + 16 × 66, slot 66.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97728), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString683() {
            // 97744 = 96672 + 16 × 67, slot 67.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97744), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString69() {
            // 97760 = 96672 + 16 × 68, slot 68.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97760), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString705() {
            // 97776 = 96672 + 16 × 69, slot 69.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97776), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString714() {
            // 97792 = 96672 + 16 × 70, slot 70.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97792), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString72() {
            // 97808 = 96672 + 16 × 71, slot 71.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97808), YVS3T07Tinn);
        }
        
        /// <summary>
        /// This is the last accessor in the file. Like the others, it takes no parameters and its
        /// result depends only on its literal argument, the key table, ResourceManager and
        /// YVS3T07Tinn at the moment of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString734() {
            // 97824 = 96672 + 16 × 72, the largest argument in the file. Slots 0 through 72 make
            // up the 73 accessors, and the next value in the same spacing would be 97840.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(97824), YVS3T07Tinn);
        }
    }
}
