namespace App.Resources2 {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class ResourceStrings {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText013() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113024), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText022() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113040), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText03() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113056), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText043() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113072), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText05() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113088), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText06() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113104), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText07() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113120), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText083() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113136), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText094() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113152), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText103() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113168), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText113() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113184), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText122() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113200), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText132() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113216), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText14() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113232), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText153() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113248), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText16() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113264), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText174() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113280), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText18() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113296), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText193() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113312), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText20() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113328), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText21() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113344), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText22() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113360), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText23() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113376), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText242() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113392), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText252() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113408), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText264() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113424), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText273() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113440), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText282() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113456), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText293() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113472), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText303() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113488), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText314() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113504), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText324() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113520), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText333() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113536), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText342() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113552), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText352() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113568), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText363() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113584), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText372() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113600), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText382() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113616), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText393() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113632), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText402() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113648), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText41() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113664), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText423() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113680), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText433() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113696), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText442() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113712), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText45() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113728), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText464() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113744), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText474() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113760), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText483() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113776), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText494() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113792), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText503() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113808), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText514() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113824), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText523() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113840), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText534() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113856), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText543() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113872), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText552() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113888), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText564() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113904), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText573() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113920), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText584() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113936), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText593() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113952), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText603() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113968), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText612() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(113984), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText622() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114000), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText632() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114016), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText644() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114032), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText652() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114048), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText664() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114064), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText673() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114080), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText683() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114096), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText692() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114112), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText704() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114128), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText71() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114144), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText722() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114160), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText73() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(114176), YVS3T07Tinn);
        }
    }
}
