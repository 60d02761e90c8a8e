namespace j45hqiBraranoKibgx8KJgx {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class 资源 {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_ISP账号 {
            get {
                return ResourceManager.GetString("百度_ISP账号", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_ISP账号索引 {
            get {
                return ResourceManager.GetString("百度_ISP账号索引", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备包沉淀首日回本{
            get {
                return ResourceManager.GetString("百度_创意_单设备包沉淀首日回本", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备包首日回本{
            get {
                return ResourceManager.GetString("百度_创意_单设备包首日回本", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_程序浏览行为深度{
            get {
                return ResourceManager.GetString("百度_程序浏览行为深度", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_程序浏览行为广度{
            get {
                return ResourceManager.GetString("百度_程序浏览行为广度", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备日均广告费{
            get {
                return ResourceManager.GetString("百度_创意_单设备日均广告费", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_通投U3{
            get {
                return ResourceManager.GetString("百度_通投U3", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备ROI{
            get {
                return ResourceManager.GetString("百度_创意_单设备ROI", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_有效点击数{
            get {
                return ResourceManager.GetString("百度_创意_有效点击数", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_通投U4 {
            get {
                return ResourceManager.GetString("百度_通投U4", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备包朝本 {
            get {
                return ResourceManager.GetString("百度_创意_单设备包朝本", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备日均消耗 {
            get {
                return ResourceManager.GetString("百度_创意_单设备日均消耗", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_沉淀设备智能投放回本 {
            get {
                return ResourceManager.GetString("百度_创意_沉淀设备智能投放回本", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM1 {
            get {
                return ResourceManager.GetString("百度_IM1", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM10 {
            get {
                return ResourceManager.GetString("百度_IM10", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM2 {
            get {
                return ResourceManager.GetString("百度_IM2", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM3 {
            get {
                return ResourceManager.GetString("百度_IM3", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM4 {
            get {
                return ResourceManager.GetString("百度_IM4", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM5 {
            get {
                return ResourceManager.GetString("百度_IM5", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM6 {
            get {
                return ResourceManager.GetString("百度_IM6", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM7 {
            get {
                return ResourceManager.GetString("百度_IM7", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM8 {
            get {
                return ResourceManager.GetString("百度_IM8", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_IM9 {
            get {
                return ResourceManager.GetString("百度_IM9", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_创意_单设备ROI_新模式 {
            get {
                return ResourceManager.GetString("百度_创意_单设备ROI_新模式", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_jys_获取token_账户 {
            get {
                return ResourceManager.GetString("百度_jys_获取token_账户", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_jys_获取token_账户_假人 {
            get {
                return ResourceManager.GetString("百度_jys_获取token_账户_假人", resourceCulture);
            }
        }

        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_消耗_日 {
            get {
                return ResourceManager.GetString("百度_消耗_日", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_金额_至少每日50元 {
            get {
                return ResourceManager.GetString("百度_金额_至少每日50元", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_程序排期 {
            get {
                return ResourceManager.GetString("百度_程序排期", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_金额_至少每日100元 {
            get {
                return ResourceManager.GetString("百度_金额_至少每日100元", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_金额_至少每日200元 {
            get {
                return ResourceManager.GetString("百度_金额_至少每日200元", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_金额_至少每日250元 {
            get {
                return ResourceManager.GetString("百度_金额_至少每日250元", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_金额_至少每日500元 {
            get {
                return ResourceManager.GetString("百度_金额_至少每日500元", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_金额_至少每日800元 {
            get {
                return ResourceManager.GetString("百度_金额_至少每日800元", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_不限流量 {
            get {
                return ResourceManager.GetString("百度_计划_不限流量", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_不限流量_早启动 {
            get {
                return ResourceManager.GetString("百度_计划_不限流量_早启动", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_智能放量 {
            get {
                return ResourceManager.GetString("百度_计划_智能放量", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_不限流量_参照历史数据来设置预算上限 {
            get {
                return ResourceManager.GetString("百度_计划_不限流量_参照历史数据来设置预算上限", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_不限流量_参照历史数据来设置预算上限_无消耗 {
            get {
                return ResourceManager.GetString("百度_计划_不限流量_参照历史数据来设置预算上限_无消耗", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_游戏推广_人工_landing {
            get {
                return ResourceManager.GetString("百度_计划_游戏推广_人工_landing", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_游戏推广_智能_landing {
            get {
                return ResourceManager.GetString("百度_计划_游戏推广_智能_landing", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_游戏推广_销售线索收集_智能_landing {
            get {
                return ResourceManager.GetString("百度_计划_游戏推广_销售线索收集_智能_landing", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_计划日限额 {
            get {
                return ResourceManager.GetString("百度_计划_计划日限额", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_头游戏_计划日限额 {
            get {
                return ResourceManager.GetString("百度_头游戏_计划日限额", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划名称正则规则 {
            get {
                return ResourceManager.GetString("百度_计划名称正则规则", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏预约_ {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏预约_", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏预约_厂商国别_资料填写_ {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏预约_厂商国别_资料填写_", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏预约_MAIN {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏预约_MAIN", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏预约_厂商国别_MAIN {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏预约_厂商国别_MAIN", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏商店_ {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏商店_", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏商店_厂商国别_资料填写_{
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏商店_厂商国别_资料填写_", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏商店_MAIN {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏商店_MAIN", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_推广地址设置_游戏商店_厂商国别_MAIN {
            get {
                return ResourceManager.GetString("百度_计划_推广地址设置_游戏商店_厂商国别_MAIN", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_小游戏留资审核前 {
            get {
                return ResourceManager.GetString("百度_计划_小游戏留资审核前", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_小游戏留资审核后 {
            get {
                return ResourceManager.GetString("百度_计划_小游戏留资审核后", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_头游戏_日限额_有_te {
            get {
                return ResourceManager.GetString("百度_计划_头游戏_日限额_有_te", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_计划_头游戏_计划日限额_无_te {
            get {
                return ResourceManager.GetString("百度_计划_头游戏_计划日限额_无_te", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_消耗_立即删除 {
            get {
                return ResourceManager.GetString("百度_消耗_立即删除", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_消耗_改价后删除 {
            get {
                return ResourceManager.GetString("百度_消耗_改价后删除", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_程序_删除前最后进程 {
            get {
                return ResourceManager.GetString("百度_程序_删除前最后进程", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_推广时段_08到02_不含50 {
            get {
                return ResourceManager.GetString("百度_推广时段_08到02_不含50", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_推广时段_24x7小时 {
            get {
                return ResourceManager.GetString("百度_推广时段_24x7小时", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_推广时段_停掉时段2 {
            get {
                return ResourceManager.GetString("百度_推广时段_停掉时段2", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_推广时段_02到06_不含30 {
            get {
                return ResourceManager.GetString("百度_推广时段_02到06_不含30", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_推广时段3 {
            get {
                return ResourceManager.GetString("百度_推广时段3", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_推广时段4 {
            get {
                return ResourceManager.GetString("百度_推广时段4", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_符合这个词组的搜索_正则 {
            get {
                return ResourceManager.GetString("百度_符合这个词组的搜索_正则", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_过滤_曝光 {
            get {
                return ResourceManager.GetString("百度_过滤_曝光", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化等待6s后 {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化等待6s后", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化等待6s后_老账户 {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化等待6s后_老账户", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化等待6s后_老账户3500定时5min {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化等待6s后_老账户3500定时5min", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化 {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化_未消耗设备自动删除 {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化_未消耗设备自动删除", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化_删除沉淀前 {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化_删除沉淀前", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string 百度_峰鸟_缓存_账户预算初始化_删除沉淀前_1向 {
            get {
                return ResourceManager.GetString("百度_峰鸟_缓存_账户预算初始化_删除沉淀前_1向", resourceCulture);
            }
        }
    }
}
