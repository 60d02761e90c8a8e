namespace Localization
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class LocalizedStrings {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString012() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255218), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString023() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString034() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255254), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString04() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255272), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString255290() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255290), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString06() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString074() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255326), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString082() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString255362() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255362), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString102() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString112() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString123() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255416), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString134() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255434), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString143() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255452), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString15() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255470), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString164() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255488), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString17() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255506), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString182() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString193() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255542), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString202() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255560), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString212() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255578), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString223() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255596), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString23() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255614), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString242() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255632), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString253() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255650), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString255668() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255668), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString27() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255686), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString284() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255704), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString293() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255722), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString304() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255740), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString313() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255758), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString32() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255776), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString334() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString34() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255812), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString35() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255830), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString363() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255848), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString37() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255866), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString382() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255884), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString393() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255902), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString403() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255920), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString414() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255938), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString42() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString434() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255974), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString444() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(255992), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString452() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256010), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString464() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString474() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256048), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString483() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256066), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString49() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString256102() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256102), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString51() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256120), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString52() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256138), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString532() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString544() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256174), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString553() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256192), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString564() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256210), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString574() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256228), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString584() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256246), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString592() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString603() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256282), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString612() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString622() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256318), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString256336() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256336), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString644() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256354), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString653() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256372), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString662() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256390), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString67() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256408), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString682() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256426), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString69() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString703() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256462), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString712() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256480), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString256498() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(256498), resourceCulture);
        }
    }
}
