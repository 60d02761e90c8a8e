namespace App.Resources {
    internal partial class LocalizedStrings {
        internal static string LocalizedString01() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51578), resourceCulture);
        }

        internal static string LocalizedString022() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51596), resourceCulture);
        }

        internal static string LocalizedString032() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51614), resourceCulture);
        }

        internal static string LocalizedString042() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51632), resourceCulture);
        }

        internal static string LocalizedString052() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51650), resourceCulture);
        }

        internal static string LocalizedString063() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51668), resourceCulture);
        }

        internal static string LocalizedString07() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51686), resourceCulture);
        }

        internal static string LocalizedString083() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51704), resourceCulture);
        }

        internal static string LocalizedString092() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51722), resourceCulture);
        }

        internal static string LocalizedString102() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51740), resourceCulture);
        }

        internal static string LocalizedString113() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51758), resourceCulture);
        }

        internal static string LocalizedString123() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51776), resourceCulture);
        }

        internal static string LocalizedString132() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51794), resourceCulture);
        }

        internal static string LocalizedString14() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51812), resourceCulture);
        }

        internal static string LocalizedString152() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51830), resourceCulture);
        }

        internal static string LocalizedString163() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51848), resourceCulture);
        }

        internal static string LocalizedString173() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51862), resourceCulture);
        }

        internal static string LocalizedString182() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51880), resourceCulture);
        }

        internal static string LocalizedString19() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51898), resourceCulture);
        }

        internal static string LocalizedString202() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51916), resourceCulture);
        }

        internal static string LocalizedString21() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51934), resourceCulture);
        }

        internal static string LocalizedString223() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51952), resourceCulture);
        }

        internal static string LocalizedString233() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51970), resourceCulture);
        }

        internal static string LocalizedString242() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(51988), resourceCulture);
        }

        internal static string LocalizedString253() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52006), resourceCulture);
        }

        internal static string LocalizedString263() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52024), resourceCulture);
        }

        internal static string LocalizedString27() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52042), resourceCulture);
        }

        internal static string LocalizedString282() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52060), resourceCulture);
        }

        internal static string LocalizedString292() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52078), resourceCulture);
        }

        internal static string LocalizedString30() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52096), resourceCulture);
        }

        internal static string LocalizedString31() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52114), resourceCulture);
        }

        internal static string LocalizedString32() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52128), resourceCulture);
        }

        internal static string LocalizedString33() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52146), resourceCulture);
        }

        internal static string LocalizedString342() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52164), resourceCulture);
        }

        internal static string LocalizedString35() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52182), resourceCulture);
        }

        internal static string LocalizedString362() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52200), resourceCulture);
        }

        internal static string LocalizedString37() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52218), resourceCulture);
        }

        internal static string LocalizedString382() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52236), resourceCulture);
        }

        internal static string LocalizedString39() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52254), resourceCulture);
        }

        internal static string LocalizedString40() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52272), resourceCulture);
        }

        internal static string LocalizedString41() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52290), resourceCulture);
        }

        internal static string LocalizedString422() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52308), resourceCulture);
        }

        internal static string LocalizedString433() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52326), resourceCulture);
        }

        internal static string LocalizedString442() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52344), resourceCulture);
        }

        internal static string LocalizedString453() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52362), resourceCulture);
        }

        internal static string LocalizedString462() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52380), resourceCulture);
        }

        internal static string LocalizedString473() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52398), resourceCulture);
        }

        internal static string LocalizedString483() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52416), resourceCulture);
        }

        internal static string LocalizedString492() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52434), resourceCulture);
        }

        internal static string LocalizedString503() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52452), resourceCulture);
        }

        internal static string LocalizedString512() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52470), resourceCulture);
        }

        internal static string LocalizedString522() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52488), resourceCulture);
        }

        internal static string LocalizedString532() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52506), resourceCulture);
        }

        internal static string LocalizedString542() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52524), resourceCulture);
        }

        internal static string LocalizedString552() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52542), resourceCulture);
        }

        internal static string LocalizedString56() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52560), resourceCulture);
        }

        internal static string LocalizedString572() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52578), resourceCulture);
        }

        internal static string LocalizedString58() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52596), resourceCulture);
        }

        internal static string LocalizedString592() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52614), resourceCulture);
        }

        internal static string LocalizedString603() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52632), resourceCulture);
        }

        internal static string LocalizedString61() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52650), resourceCulture);
        }

        internal static string LocalizedString62() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52668), resourceCulture);
        }

        internal static string LocalizedString63() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52686), resourceCulture);
        }

        internal static string LocalizedString64() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52704), resourceCulture);
        }

        internal static string LocalizedString653() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52724), resourceCulture);
        }

        internal static string LocalizedString662() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52742), resourceCulture);
        }

        internal static string LocalizedString673() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52760), resourceCulture);
        }

        internal static string LocalizedString682() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52778), resourceCulture);
        }

        internal static string LocalizedString69() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52796), resourceCulture);
        }

        internal static string LocalizedString70() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52814), resourceCulture);
        }

        internal static string LocalizedString712() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52832), resourceCulture);
        }

        internal static string LocalizedString722() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(52850), resourceCulture);
        }
    }
}
