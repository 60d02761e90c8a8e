namespace QuaveNor.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ApkInXm {
            get {
                return ResourceManager.GetString("ApkInXm", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string CalcWxAuQrCode {
            get {
                return ResourceManager.GetString("CalcWxAuQrCode", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string CalJrttAuTicket {
            get {
                return ResourceManager.GetString("CalJrttAuTicket", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownBaoqu {
            get {
                return ResourceManager.GetString("DownBaoqu", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownDewu {
            get {
                return ResourceManager.GetString("DownDewu", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownDjs {
            get {
                return ResourceManager.GetString("DownDjs", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatAdplanData {
            get {
                return ResourceManager.GetString("DownWechatAdplanData", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatLocation {
            get {
                return ResourceManager.GetString("DownWechatLocation", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatLocationReport {
            get {
                return ResourceManager.GetString("DownWechatLocationReport", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatLaWechatData {
            get {
                return ResourceManager.GetString("DownWechatLaWechatData", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatSaasChanges {
            get {
                return ResourceManager.GetString("DownWechatSaasChanges", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatThemeStatistics {
            get {
                return ResourceManager.GetString("DownWechatThemeStatistics", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatAdplan {
            get {
                return ResourceManager.GetString("DownWechatAdplan", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownWechatAdplanAssistant {
            get {
                return ResourceManager.GetString("DownWechatAdplanAssistant", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeWechatXcxbi {
            get {
                return ResourceManager.GetString("ExeWechatXcxbi", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeOhmyReport {
            get {
                return ResourceManager.GetString("ExeOhmyReport", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeWechatSaasbi {
            get {
                return ResourceManager.GetString("ExeWechatSaasbi", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownLcvUnit {
            get {
                return ResourceManager.GetString("DownLcvUnit", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeEleme {
            get {
                return ResourceManager.GetString("ExeEleme", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeLcv {
            get {
                return ResourceManager.GetString("ExeLcv", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeLcvFlight {
            get {
                return ResourceManager.GetString("ExeLcvFlight", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeLcvHotel {
            get {
                return ResourceManager.GetString("ExeLcvHotel", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeLcvUnitGrasp {
            get {
                return ResourceManager.GetString("ExeLcvUnitGrasp", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeLcvUnitStatistic {
            get {
                return ResourceManager.GetString("ExeLcvUnitStatistic", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeUunitIndexStatistic {
            get {
                return ResourceManager.GetString("ExeUunitIndexStatistic", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeUunitTeacherStatistic {
            get {
                return ResourceManager.GetString("ExeUunitTeacherStatistic", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ClearDrOob {
            get {
                return ResourceManager.GetString("ClearDrOob", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownSheinShop {
            get {
                return ResourceManager.GetString("DownSheinShop", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownVipOrder {
            get {
                return ResourceManager.GetString("DownVipOrder", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownCpsbkjInvoice {
            get {
                return ResourceManager.GetString("DownCpsbkjInvoice", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownFz {
            get {
                return ResourceManager.GetString("DownFz", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string DownFzTunaInspect {
            get {
                return ResourceManager.GetString("DownFzTunaInspect", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string FindPackName {
            get {
                return ResourceManager.GetString("FindPackName", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string CircuitBreaking {
            get {
                return ResourceManager.GetString("CircuitBreaking", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ReloadSaasBase {
            get {
                return ResourceManager.GetString("ReloadSaasBase", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string Exe360SaasBi {
            get {
                return ResourceManager.GetString("Exe360SaasBi", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquyj {
            get {
                return ResourceManager.GetString("ExeBaoquyj", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string SdkTest {
            get {
                return ResourceManager.GetString("SdkTest", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquDy {
            get {
                return ResourceManager.GetString("ExeBaoquDy", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqService {
            get {
                return ResourceManager.GetString("ExeBaoquqService", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqSg {
            get {
                return ResourceManager.GetString("ExeBaoquqSg", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqKs {
            get {
                return ResourceManager.GetString("ExeBaoquqKs", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxExtend {
            get {
                return ResourceManager.GetString("ExeBaoquqWxExtend", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqJrtt {
            get {
                return ResourceManager.GetString("ExeBaoquqJrtt", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqJrttJcq {
            get {
                return ResourceManager.GetString("ExeBaoquqJrttJcq", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqBd {
            get {
                return ResourceManager.GetString("ExeBaoquqBd", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqBdBdp {
            get {
                return ResourceManager.GetString("ExeBaoquqBdBdp", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxXcxWordStat {
            get {
                return ResourceManager.GetString("ExeBaoquqWxXcxWordStat", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxXcxWarehouseEntry {
            get {
                return ResourceManager.GetString("ExeBaoquqWxXcxWarehouseEntry", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxStatistic {
            get {
                return ResourceManager.GetString("ExeBaoquqWxStatistic", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxStatisticSaasStatistic {
            get {
                return ResourceManager.GetString("ExeBaoquqWxStatisticSaasStatistic", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxFinance {
            get {
                return ResourceManager.GetString("ExeBaoquqWxFinance", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWxCash {
            get {
                return ResourceManager.GetString("ExeBaoquqWxCash", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqSh {
            get {
                return ResourceManager.GetString("ExeBaoquqSh", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqWithdraw {
            get {
                return ResourceManager.GetString("ExeBaoquqWithdraw", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpc {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpc", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcAccount {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcAccount", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcAccountRecord {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcAccountRecord", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcACoordinate {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcACoordinate", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatRecord {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatRecord", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatAppContent {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatAppContent", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatBroadCategory {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatBroadCategory", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatDewuTheme {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatDewuTheme", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatPlatCate {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatPlatCate", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatPlatCateName {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatPlatCateName", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatRemind {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatRemind", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOrder {
            get {
                return ResourceManager.GetString("ExeBaoquqOrder", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqOcpcStatTransLog {
            get {
                return ResourceManager.GetString("ExeBaoquqOcpcStatTransLog", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqSjLandingClickReport {
            get {
                return ResourceManager.GetString("ExeBaoquqSjLandingClickReport", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ExeBaoquqSjLandingStatusData {
            get {
                return ResourceManager.GetString("ExeBaoquqSjLandingStatusData", resourceCulture);
            }
        }
    }
}
