namespace App.Resources {

    internal partial class LocalizedStrings {

        internal static string LocalizedText01() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92404), resourceCulture);
        }

        internal static string LocalizedText0210() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92420), resourceCulture);
        }

        internal static string LocalizedText0311() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92436), resourceCulture);
        }

        internal static string LocalizedText044() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92452), resourceCulture);
        }

        internal static string LocalizedText0514() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92468), resourceCulture);
        }

        internal static string LocalizedText0610() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92484), resourceCulture);
        }

        internal static string LocalizedText073() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92500), resourceCulture);
        }

        internal static string LocalizedText08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92516), resourceCulture);
        }

        internal static string LocalizedText096() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92532), resourceCulture);
        }

        internal static string LocalizedText107() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92548), resourceCulture);
        }

        internal static string LocalizedText113() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92564), resourceCulture);
        }

        internal static string LocalizedText124() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92580), resourceCulture);
        }

        internal static string LocalizedText133() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92596), resourceCulture);
        }

        internal static string LocalizedText142() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92612), resourceCulture);
        }

        internal static string LocalizedText156() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92628), resourceCulture);
        }

        internal static string LocalizedText164() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92644), resourceCulture);
        }

        internal static string LocalizedText172() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92660), resourceCulture);
        }

        internal static string LocalizedText18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92676), resourceCulture);
        }

        internal static string LocalizedText194() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92692), resourceCulture);
        }

        internal static string LocalizedText204() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92708), resourceCulture);
        }

        internal static string LocalizedText214() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92724), resourceCulture);
        }

        internal static string LocalizedText225() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92740), resourceCulture);
        }

        internal static string LocalizedText235() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92756), resourceCulture);
        }

        internal static string LocalizedText24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92772), resourceCulture);
        }

        internal static string LocalizedText25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92788), resourceCulture);
        }

        internal static string LocalizedText267() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92804), resourceCulture);
        }

        internal static string LocalizedText277() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92820), resourceCulture);
        }

        internal static string LocalizedText286() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92836), resourceCulture);
        }

        internal static string LocalizedText293() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92852), resourceCulture);
        }

        internal static string LocalizedText303() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92868), resourceCulture);
        }

        internal static string LocalizedText31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92884), resourceCulture);
        }

        internal static string LocalizedText326() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92900), resourceCulture);
        }

        internal static string LocalizedText335() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92916), resourceCulture);
        }

        internal static string LocalizedText344() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92932), resourceCulture);
        }

        internal static string LocalizedText357() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92948), resourceCulture);
        }

        internal static string LocalizedText364() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92964), resourceCulture);
        }

        internal static string LocalizedText377() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92980), resourceCulture);
        }

        internal static string LocalizedText385() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(92996), resourceCulture);
        }

        internal static string LocalizedText392() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93012), resourceCulture);
        }

        internal static string LocalizedText40() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93028), resourceCulture);
        }

        internal static string LocalizedText414() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93044), resourceCulture);
        }

        internal static string LocalizedText422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93060), resourceCulture);
        }

        internal static string LocalizedText433() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93076), resourceCulture);
        }

        internal static string LocalizedText443() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93092), resourceCulture);
        }

        internal static string LocalizedText45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93108), resourceCulture);
        }

        internal static string LocalizedText46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93124), resourceCulture);
        }

        internal static string LocalizedText473() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93140), resourceCulture);
        }

        internal static string LocalizedText48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93156), resourceCulture);
        }

        internal static string LocalizedText49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93172), resourceCulture);
        }

        internal static string LocalizedText505() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93188), resourceCulture);
        }

        internal static string LocalizedText514() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93204), resourceCulture);
        }

        internal static string LocalizedText52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93220), resourceCulture);
        }

        internal static string LocalizedText535() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93236), resourceCulture);
        }

        internal static string LocalizedText543() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93252), resourceCulture);
        }

        internal static string LocalizedText557() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93268), resourceCulture);
        }

        internal static string LocalizedText563() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93284), resourceCulture);
        }

        internal static string LocalizedText574() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93300), resourceCulture);
        }

        internal static string LocalizedText584() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93316), resourceCulture);
        }

        internal static string LocalizedText59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93332), resourceCulture);
        }

        internal static string LocalizedText604() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93348), resourceCulture);
        }

        internal static string LocalizedText615() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93364), resourceCulture);
        }

        internal static string LocalizedText62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93380), resourceCulture);
        }

        internal static string LocalizedText636() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93396), resourceCulture);
        }

        internal static string LocalizedText64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93412), resourceCulture);
        }

        internal static string LocalizedText657() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93428), resourceCulture);
        }

        internal static string LocalizedText665() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93444), resourceCulture);
        }

        internal static string LocalizedText677() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93460), resourceCulture);
        }

        internal static string LocalizedText687() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93476), resourceCulture);
        }

        internal static string LocalizedText695() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93492), resourceCulture);
        }

        internal static string LocalizedText705() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93508), resourceCulture);
        }

        internal static string LocalizedText71() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93524), resourceCulture);
        }

        internal static string LocalizedText72() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(93540), resourceCulture);
        }
    }
}
