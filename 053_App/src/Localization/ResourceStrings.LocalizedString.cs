namespace Localization {
    /// <summary>
    ///   Lớp Resource tĩnh dùng để xác định chuỗi.
    /// </summary>
    // Lớp này được Lớp tạo bộ lớp StronglyTypedResourceBuilder
    // thông qua công cụ như ResGen hoặc Visual Studio.
    // Để thêm hoặc bỏ thành viên, hãy chỉnh sửa tệp .ResX sau đó chạy lại ResGen
    // có tùy chọn /str hoặc xây dựng lại dự án VS của bạn.
    internal partial class ResourceStrings {
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString013() {
            // The key is not written here as a literal. On every call
            // ResourceKeys.TextSource.GetText produces it from the number, and only then is it
            // looked up in Manager. Nothing is cached, so each call repeats both steps. The result
            // goes back to the caller exactly as Manager.GetString returns it, with no null check
            // and no fallback text.
            return Manager.GetString(ResourceKeys.TextSource.GetText(91084), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString02() {
            // The number given to GetText is 20 above the one in the method before. The first
            // method passes 91084 and this one passes 91104. Across 72 methods the last one passes
            // 91084 + 71 × 20 = 92504. No two methods share a number.
            return Manager.GetString(ResourceKeys.TextSource.GetText(91104), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString03() {
            // Each method is tied to its text only through this number. Copying a method and
            // leaving the number unchanged makes two members return the same text. Editing a
            // number makes the method look up a different text, while every caller still uses the
            // same member.
            return Manager.GetString(ResourceKeys.TextSource.GetText(91124), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString042() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91144), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString05() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91164), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString0610() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91184), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString072() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91204), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString08() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91224), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString09() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91244), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString102() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91264), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString11() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91284), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString122() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91304), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString13() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91324), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString14() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91344), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString15() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91364), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString16() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91384), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString172() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91404), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString182() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91424), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString19() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91444), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString202() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91464), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString21() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91484), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString22() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91504), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString232() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91524), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString242() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91544), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString252() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91564), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString26() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91584), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString27() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91604), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString282() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91624), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString292() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91644), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString302() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91664), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString31() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91684), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString322() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91704), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString33() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91724), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString342() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91744), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString352() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91764), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString362() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91784), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString372() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91804), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString382() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91824), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString392() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91844), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString402() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91864), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString412() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91884), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString422() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91904), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString432() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91924), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString442() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91944), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString452() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91964), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString46() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(91984), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString47() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92004), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString482() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92024), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString49() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92044), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString502() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92064), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString512() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92084), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString52() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92104), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString53() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92124), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString542() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92144), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString55() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92164), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString56() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92184), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString57() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92204), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString58() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92224), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString592() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92244), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString60() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92264), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString612() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92284), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString62() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92304), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString63() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92324), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString64() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92344), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString65() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92364), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString66() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92384), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString67() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92404), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString68() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92424), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString692() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92444), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString702() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92464), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString712() {
            return Manager.GetString(ResourceKeys.TextSource.GetText(92484), resourceCulture);
        }
        
        /// <summary>
        ///   Tra cứu chuỗi được bản địa hóa.
        /// </summary>
        internal static string LocalizedString722() {
            // This is the highest number in the class. A new entry that keeps the step of 20 would
            // pass 92524. Numbers already in use here would make the new member return an existing
            // text.
            return Manager.GetString(ResourceKeys.TextSource.GetText(92504), resourceCulture);
        }
    }
}
