namespace wMOFqeK0KhAobouu4x {
    internal partial class ErrorMsg {
        
        internal static string LocalizedString01() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96626), resourceCulture);
        }
        
        internal static string LocalizedString02() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96642), resourceCulture);
        }
        
        internal static string LocalizedString032() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96658), resourceCulture);
        }
        
        internal static string LocalizedString042() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96674), resourceCulture);
        }
        
        internal static string LocalizedString055() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96690), resourceCulture);
        }
        
        internal static string LocalizedString062() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96706), resourceCulture);
        }
        
        internal static string LocalizedString07() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96722), resourceCulture);
        }
        
        internal static string LocalizedString085() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96738), resourceCulture);
        }
        
        internal static string LocalizedString092() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96754), resourceCulture);
        }
        
        internal static string LocalizedString10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96770), resourceCulture);
        }
        
        internal static string LocalizedString113() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96786), resourceCulture);
        }
        
        internal static string LocalizedString124() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96802), resourceCulture);
        }
        
        internal static string LocalizedString132() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96818), resourceCulture);
        }
        
        internal static string LocalizedString144() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96834), resourceCulture);
        }
        
        internal static string LocalizedString152() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96850), resourceCulture);
        }
        
        internal static string LocalizedString16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96866), resourceCulture);
        }
        
        internal static string LocalizedString172() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96882), resourceCulture);
        }
        
        internal static string LocalizedString184() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96898), resourceCulture);
        }
        
        internal static string LocalizedString195() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96914), resourceCulture);
        }
        
        internal static string LocalizedString204() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96930), resourceCulture);
        }
        
        internal static string LocalizedString213() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96946), resourceCulture);
        }
        
        internal static string LocalizedString224() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96962), resourceCulture);
        }
        
        internal static string LocalizedString234() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96978), resourceCulture);
        }
        
        internal static string LocalizedString24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(96994), resourceCulture);
        }
        
        internal static string LocalizedString25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97010), resourceCulture);
        }
        
        internal static string LocalizedString265() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97026), resourceCulture);
        }
        
        internal static string LocalizedString273() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97042), resourceCulture);
        }
        
        internal static string LocalizedString285() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97058), resourceCulture);
        }
        
        internal static string LocalizedString293() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97074), resourceCulture);
        }
        
        internal static string LocalizedString304() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97090), resourceCulture);
        }
        
        internal static string LocalizedString31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97106), resourceCulture);
        }
        
        internal static string LocalizedString322() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97122), resourceCulture);
        }
        
        internal static string LocalizedString334() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97138), resourceCulture);
        }
        
        internal static string LocalizedString343() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97154), resourceCulture);
        }
        
        internal static string LocalizedString352() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97170), resourceCulture);
        }
        
        internal static string LocalizedString36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97186), resourceCulture);
        }
        
        internal static string LocalizedString374() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97202), resourceCulture);
        }
        
        internal static string LocalizedString383() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97218), resourceCulture);
        }
        
        internal static string LocalizedString39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97234), resourceCulture);
        }
        
        internal static string LocalizedString404() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97250), resourceCulture);
        }
        
        internal static string LocalizedString41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97266), resourceCulture);
        }
        
        internal static string LocalizedString42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97282), resourceCulture);
        }
        
        internal static string LocalizedString43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97298), resourceCulture);
        }
        
        internal static string LocalizedString442() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97314), resourceCulture);
        }
        
        internal static string LocalizedString45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97330), resourceCulture);
        }
        
        internal static string LocalizedString46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97346), resourceCulture);
        }
        
        internal static string LocalizedString472() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97362), resourceCulture);
        }
        
        internal static string LocalizedString483() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97378), resourceCulture);
        }
        
        internal static string LocalizedString494() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97394), resourceCulture);
        }
        
        internal static string LocalizedString505() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97410), resourceCulture);
        }
        
        internal static string LocalizedString515() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97426), resourceCulture);
        }
        
        internal static string LocalizedString52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97442), resourceCulture);
        }
        
        internal static string LocalizedString53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97458), resourceCulture);
        }
        
        internal static string LocalizedString544() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97474), resourceCulture);
        }
        
        internal static string LocalizedString553() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97490), resourceCulture);
        }
        
        internal static string LocalizedString562() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97506), resourceCulture);
        }
        
        internal static string LocalizedString573() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97522), resourceCulture);
        }
        
        internal static string LocalizedString582() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97538), resourceCulture);
        }
        
        internal static string LocalizedString592() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97554), resourceCulture);
        }
        
        internal static string LocalizedString604() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97570), resourceCulture);
        }
        
        internal static string LocalizedString613() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97586), resourceCulture);
        }
        
        internal static string LocalizedString62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97602), resourceCulture);
        }
        
        internal static string LocalizedString634() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97618), resourceCulture);
        }
        
        internal static string LocalizedString642() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97634), resourceCulture);
        }
        
        internal static string LocalizedString65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97650), resourceCulture);
        }
        
        internal static string LocalizedString662() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97666), resourceCulture);
        }
        
        internal static string LocalizedString674() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97682), resourceCulture);
        }
        
        internal static string LocalizedString68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97698), resourceCulture);
        }
        
        internal static string LocalizedString693() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97714), resourceCulture);
        }
        
        internal static string LocalizedString703() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97730), resourceCulture);
        }
        
        internal static string LocalizedString714() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97746), resourceCulture);
        }
        
        internal static string LocalizedString72() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(97762), resourceCulture);
        }
    }
}
