namespace App.Resources {

    internal partial class LocalizedStrings {

        internal static string LocalizedText013() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85376), resourceCulture);
        }

        internal static string LocalizedText022() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85396), resourceCulture);
        }

        internal static string LocalizedText033() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85416), resourceCulture);
        }

        internal static string LocalizedText04() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85436), resourceCulture);
        }

        internal static string LocalizedText05() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85456), resourceCulture);
        }

        internal static string LocalizedText062() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85476), resourceCulture);
        }

        internal static string LocalizedText073() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85496), resourceCulture);
        }

        internal static string LocalizedText08() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85516), resourceCulture);
        }

        internal static string LocalizedText093() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85536), resourceCulture);
        }

        internal static string LocalizedText102() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85556), resourceCulture);
        }

        internal static string LocalizedText112() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85576), resourceCulture);
        }

        internal static string LocalizedText123() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85596), resourceCulture);
        }

        internal static string LocalizedText132() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85616), resourceCulture);
        }

        internal static string LocalizedText143() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85636), resourceCulture);
        }

        internal static string LocalizedText152() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85656), resourceCulture);
        }

        internal static string LocalizedText16() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85676), resourceCulture);
        }

        internal static string LocalizedText172() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85696), resourceCulture);
        }

        internal static string LocalizedText182() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85716), resourceCulture);
        }

        internal static string LocalizedText192() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85736), resourceCulture);
        }

        internal static string LocalizedText202() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85756), resourceCulture);
        }

        internal static string LocalizedText213() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85776), resourceCulture);
        }

        internal static string LocalizedText223() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85796), resourceCulture);
        }

        internal static string LocalizedText232() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85816), resourceCulture);
        }

        internal static string LocalizedText242() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85836), resourceCulture);
        }

        internal static string LocalizedText252() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85856), resourceCulture);
        }

        internal static string LocalizedText262() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85876), resourceCulture);
        }

        internal static string LocalizedText272() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85896), resourceCulture);
        }

        internal static string LocalizedText28() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85916), resourceCulture);
        }

        internal static string LocalizedText293() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85936), resourceCulture);
        }

        internal static string LocalizedText30() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85956), resourceCulture);
        }

        internal static string LocalizedText31() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85976), resourceCulture);
        }

        internal static string LocalizedText322() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(85996), resourceCulture);
        }

        internal static string LocalizedText333() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86016), resourceCulture);
        }

        internal static string LocalizedText34() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86036), resourceCulture);
        }

        internal static string LocalizedText353() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86056), resourceCulture);
        }

        internal static string LocalizedText362() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86076), resourceCulture);
        }

        internal static string LocalizedText373() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86096), resourceCulture);
        }

        internal static string LocalizedText382() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86116), resourceCulture);
        }

        internal static string LocalizedText393() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86136), resourceCulture);
        }

        internal static string LocalizedText402() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86156), resourceCulture);
        }

        internal static string LocalizedText413() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86176), resourceCulture);
        }

        internal static string LocalizedText42() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86196), resourceCulture);
        }

        internal static string LocalizedText43() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86216), resourceCulture);
        }

        internal static string LocalizedText44() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86236), resourceCulture);
        }

        internal static string LocalizedText45() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86256), resourceCulture);
        }

        internal static string LocalizedText462() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86276), resourceCulture);
        }

        internal static string LocalizedText472() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86296), resourceCulture);
        }

        internal static string setpause_success() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86316), resourceCulture);
        }

        internal static string LocalizedText49() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86336), resourceCulture);
        }

        internal static string LocalizedText50() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86356), resourceCulture);
        }

        internal static string LocalizedText512() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86376), resourceCulture);
        }

        internal static string LocalizedText523() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86396), resourceCulture);
        }

        internal static string LocalizedText53() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86416), resourceCulture);
        }

        internal static string synthesis_video_fail() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86436), resourceCulture);
        }

        internal static string LocalizedText552() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86456), resourceCulture);
        }

        internal static string LocalizedText562() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86476), resourceCulture);
        }

        internal static string LocalizedText572() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86496), resourceCulture);
        }

        internal static string modify_lession_status_fail() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86516), resourceCulture);
        }

        internal static string LocalizedText59() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86536), resourceCulture);
        }

        internal static string LocalizedText602() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86556), resourceCulture);
        }

        internal static string LocalizedText613() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86576), resourceCulture);
        }

        internal static string LocalizedText62() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86596), resourceCulture);
        }

        internal static string LocalizedText633() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86616), resourceCulture);
        }

        internal static string LocalizedText643() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86636), resourceCulture);
        }

        internal static string LocalizedText65() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86656), resourceCulture);
        }

        internal static string LocalizedText662() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86676), resourceCulture);
        }

        internal static string LocalizedText673() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86696), resourceCulture);
        }

        internal static string LocalizedText683() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86716), resourceCulture);
        }

        internal static string LocalizedText693() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86736), resourceCulture);
        }

        internal static string LocalizedText70() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86756), resourceCulture);
        }

        internal static string LocalizedText713() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86776), resourceCulture);
        }

        internal static string LocalizedText72() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(86796), resourceCulture);
        }
    }
}
