namespace App.Resources2 {
    internal partial class ResourceStrings {
        
        internal static string ResourceString017() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103680), YVS3T07Tinn);
        }
        
        internal static string ResourceString02() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103696), YVS3T07Tinn);
        }
        
        internal static string ResourceString033() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103712), YVS3T07Tinn);
        }
        
        internal static string ResourceString04() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103728), YVS3T07Tinn);
        }
        
        internal static string ResourceString0511() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103744), YVS3T07Tinn);
        }
        
        internal static string ResourceString069() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103760), YVS3T07Tinn);
        }
        
        internal static string ResourceString074() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103776), YVS3T07Tinn);
        }
        
        internal static string ResourceString086() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103792), YVS3T07Tinn);
        }
        
        internal static string ResourceString094() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103808), YVS3T07Tinn);
        }
        
        internal static string ResourceString103() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103824), YVS3T07Tinn);
        }
        
        internal static string ResourceString11() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103840), YVS3T07Tinn);
        }
        
        internal static string ResourceString123() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103856), YVS3T07Tinn);
        }
        
        internal static string ResourceString134() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103872), YVS3T07Tinn);
        }
        
        internal static string ResourceString143() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103888), YVS3T07Tinn);
        }
        
        internal static string ResourceString153() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103904), YVS3T07Tinn);
        }
        
        internal static string ResourceString162() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103920), YVS3T07Tinn);
        }
        
        internal static string ResourceString166() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103936), YVS3T07Tinn);
        }
        
        internal static string ResourceString186() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103952), YVS3T07Tinn);
        }
        
        internal static string ResourceString193() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103968), YVS3T07Tinn);
        }
        
        internal static string ResourceString204() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103984), YVS3T07Tinn);
        }
        
        internal static string ResourceString213() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104000), YVS3T07Tinn);
        }
        
        internal static string ResourceString224() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104016), YVS3T07Tinn);
        }
        
        internal static string ResourceString233() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104032), YVS3T07Tinn);
        }
        
        internal static string ResourceString24() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104048), YVS3T07Tinn);
        }
        
        internal static string ResourceString253() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104064), YVS3T07Tinn);
        }
        
        internal static string ResourceString26() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104080), YVS3T07Tinn);
        }
        
        internal static string ResourceString27() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104096), YVS3T07Tinn);
        }
        
        internal static string ResourceString284() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104112), YVS3T07Tinn);
        }
        
        internal static string ResourceString29() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104128), YVS3T07Tinn);
        }
        
        internal static string ResourceString303() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104144), YVS3T07Tinn);
        }
        
        internal static string ResourceString315() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104160), YVS3T07Tinn);
        }
        
        internal static string ResourceString324() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104176), YVS3T07Tinn);
        }
        
        internal static string ResourceString334() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104192), YVS3T07Tinn);
        }
        
        internal static string ResourceString345() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104208), YVS3T07Tinn);
        }
        
        internal static string ResourceString354() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104224), YVS3T07Tinn);
        }
        
        internal static string ResourceString363() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104240), YVS3T07Tinn);
        }
        
        internal static string ResourceString376() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104256), YVS3T07Tinn);
        }
        
        internal static string ResourceString383() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104272), YVS3T07Tinn);
        }
        
        internal static string ResourceString396() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104288), YVS3T07Tinn);
        }
        
        internal static string ResourceString403() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104304), YVS3T07Tinn);
        }
        
        internal static string ResourceString413() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104320), YVS3T07Tinn);
        }
        
        internal static string ResourceString423() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104336), YVS3T07Tinn);
        }
        
        internal static string ResourceString433() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104352), YVS3T07Tinn);
        }
        
        internal static string ResourceString443() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104368), YVS3T07Tinn);
        }
        
        internal static string ResourceString455() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104384), YVS3T07Tinn);
        }
        
        internal static string ResourceString462() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104400), YVS3T07Tinn);
        }
        
        internal static string ResourceString474() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104416), YVS3T07Tinn);
        }
        
        internal static string ResourceString485() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104432), YVS3T07Tinn);
        }
        
        internal static string ResourceString496() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104448), YVS3T07Tinn);
        }
        
        internal static string ResourceString50() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104464), YVS3T07Tinn);
        }
        
        internal static string ResourceString516() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104480), YVS3T07Tinn);
        }
        
        internal static string ResourceString522() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104496), YVS3T07Tinn);
        }
        
        internal static string ResourceString533() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104512), YVS3T07Tinn);
        }
        
        internal static string ResourceString543() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104528), YVS3T07Tinn);
        }
        
        internal static string ResourceString553() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104544), YVS3T07Tinn);
        }
        
        internal static string ResourceString565() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104560), YVS3T07Tinn);
        }
        
        internal static string ResourceString574() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104576), YVS3T07Tinn);
        }
        
        internal static string ResourceString585() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104592), YVS3T07Tinn);
        }
        
        internal static string ResourceString59() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104608), YVS3T07Tinn);
        }
        
        internal static string ResourceString602() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104624), YVS3T07Tinn);
        }
        
        internal static string ResourceString613() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104640), YVS3T07Tinn);
        }
        
        internal static string ResourceString625() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104656), YVS3T07Tinn);
        }
        
        internal static string ResourceString636() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104672), YVS3T07Tinn);
        }
        
        internal static string ResourceString642() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104688), YVS3T07Tinn);
        }
        
        internal static string ResourceString65() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104704), YVS3T07Tinn);
        }
        
        internal static string ResourceString663() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104720), YVS3T07Tinn);
        }
        
        internal static string ResourceString675() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104736), YVS3T07Tinn);
        }
        
        internal static string ResourceString686() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104752), YVS3T07Tinn);
        }
        
        internal static string ResourceString696() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104768), YVS3T07Tinn);
        }
        
        internal static string ResourceString702() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104784), YVS3T07Tinn);
        }
        
        internal static string ResourceString712() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104800), YVS3T07Tinn);
        }
        
        internal static string ResourceString724() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104816), YVS3T07Tinn);
        }
        
        internal static string ResourceString736() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(104832), YVS3T07Tinn);
        }
    }
}
