namespace App.Resources2 {
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    internal partial class ResourceStrings {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText012() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95504), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText02() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95520), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText033() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95536), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText044() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95552), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText054() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95568), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText063() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95584), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText072() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95600), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText082() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95616), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText09() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95632), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText10() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95648), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText114() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95664), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText12() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95680), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText134() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95696), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText144() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95712), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText15() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95728), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText162() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95744), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText17() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95760), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText183() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95776), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText192() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95792), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText204() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95808), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText212() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95824), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText223() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95840), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText233() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95856), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText24() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95872), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText25() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95888), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText262() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95904), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText272() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95920), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText283() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95936), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText292() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95952), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText304() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95968), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText313() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(95984), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText322() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96000), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText33() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96016), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText34() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96032), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText35() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96048), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText364() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96064), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText374() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96080), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText384() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96096), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText39() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96112), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText404() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96128), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText412() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96144), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText42() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96160), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText432() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96176), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText44() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96192), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText453() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96208), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText463() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96224), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText472() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96240), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText484() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96256), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText49() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96272), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText50() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96288), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText513() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96304), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText524() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96320), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText53() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96336), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText54() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96352), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText55() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96368), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText563() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96384), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText572() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96400), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText582() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96416), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText59() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96432), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText60() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96448), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText613() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96464), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText624() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96480), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText63() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96496), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText642() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96512), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText653() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96528), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText662() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96544), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText674() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96560), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText68() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96576), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText69() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96592), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText70() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96608), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText713() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96624), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText724() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96640), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText732() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(96656), YVS3T07Tinn);
        }
    }
}
