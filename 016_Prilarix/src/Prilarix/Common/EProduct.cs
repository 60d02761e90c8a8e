namespace Prilarix.Common
{
  public enum EProduct
  {
    None = 0,
    /// <summary>
    /// Values are explicit and not sorted, so VIP and SVIP sit above the first PZ codes and order
    /// by value differs from declaration order.
    /// </summary>
    VIP = 104, // 0x00000068
    SVIP = 105, // 0x00000069
    PZ_JingZhun = 100, // 0x00000064
    PZ_Velsalix = 103, // 0x00000067
    XL_Platform = 110, // 0x0000006E
    XL_Bid_Baidu = 111, // 0x0000006F
    XL_Bid_Sogou = 112, // 0x00000070
    XL_Bid_Dianjing = 113, // 0x00000071
    XL_Bid_Velsalix = 114, // 0x00000072
    XL_Edit_Baidu = 115, // 0x00000073
    XL_Edit_Sogou = 116, // 0x00000074
    XL_Edit_Dianjing = 117, // 0x00000075
    XL_Edit_Velsalix = 118, // 0x00000076
    XL_Edit_Dianjing_Enterprise = 119, // 0x00000077
    XL_Edit_Dianjing_Agent = 120, // 0x00000078
    XL_Edit_Agent_Baidu = 121, // 0x00000079
    XL_Edit_Agent_Sogou = 122, // 0x0000007A
    XL_Edit_Baidu_Platform = 123, // 0x0000007B
    XL_Edit_Sogou_Platform = 124, // 0x0000007C
    XL_Edit_Dianjing_Platform = 125, // 0x0000007D
    XL_Edit_Velsalix_Platform = 126, // 0x0000007E
    XL_PzVelsalix_Platform = 127, // 0x0000007F
    XL_SEM_Manager = 128, // 0x00000080
    XL_ReportCenter = 130, // 0x00000082
    XL_Report_Baidu = 131, // 0x00000083
    XL_Report_Sogou = 132, // 0x00000084
    XL_Report_Dianjing = 133, // 0x00000085
    XL_Report_Velsalix = 134, // 0x00000086
    XL_Agency = 135, // 0x00000087
    XL_Weixin = 136, // 0x00000088
    XL_CRM = 137, // 0x00000089
    XL_Edit_Velsalix_Enterprise = 138, // 0x0000008A
    XL_Edit_Velsalix_Agent = 139, // 0x0000008B
    XL_PHYSICAL_URLWARN = 140, // 0x0000008C
    XL_Bid_Tencent = 141, // 0x0000008D
    XL_Report_Tencent = 142, // 0x0000008E
    XL_Edit_Baidu_Enterprise = 146, // 0x00000092
    XL_Edit_Baidu_Agent = 147, // 0x00000093
    XL_AgentEdit_Dianjing = 148, // 0x00000094
    XL_AgentEdit_Velsalix = 149, // 0x00000095
    XL_Edit_Baidu_Enterprise_V3 = 154, // 0x0000009A
    XL_Edit_Dianjing_Enterprise_V3 = 155, // 0x0000009B
    XL_Edit_Sogou_Enterprise_V3 = 156, // 0x0000009C
    XL_Edit_Velsalix_Enterprise_V3 = 157, // 0x0000009D
    XL_Tool_Compete = 159, // 0x0000009F
    XL_Edit_Sogou_Enterprise = 160, // 0x000000A0
    XL_Bid_Baidu_Intelligence = 161, // 0x000000A1
    XL_Bid_Sogou_Intelligence = 162, // 0x000000A2
    XL_Bid_Dianjing_Intelligence = 163, // 0x000000A3
    XL_Bid_Velsalix_Intelligence = 164, // 0x000000A4
    XL_BI = 170, // 0x000000AA
    XL_BI_Config = 171, // 0x000000AB
    XL_Workflow = 172, // 0x000000AC
    XL_Startup = 180, // 0x000000B4
    XL_MQSendClient = 181, // 0x000000B5
    XL_TaskCenterClient = 182, // 0x000000B6
    XL_Tools_ExtendKeyword = 183, // 0x000000B7
    XL_Tools_ExtendIdea = 184, // 0x000000B8
    XL_Tools_Alert = 185, // 0x000000B9
    XL_Tools_Conv = 186, // 0x000000BA
    XL_Report_Pro = 198, // 0x000000C6
    XL_Platform_Pro = 199, // 0x000000C7
    XLTG_Web = 200, // 0x000000C8
    XLTG_Agency = 201, // 0x000000C9
    XLTG_Crm = 202, // 0x000000CA
    XLTG_Weixin = 203, // 0x000000CB
    XL_Feed_Manager = 301, // 0x0000012D
    XL_Edit_KuaishouFeed = 302, // 0x0000012E
    XL_Edit_ToutiaoFeed = 303, // 0x0000012F
    XL_Edit_BaiduFeed = 304, // 0x00000130
    XL_Edit_AliHuiChuanFeed = 305, // 0x00000131
    XL_Edit_TencentTSA = 306, // 0x00000132
    XL_Edit_BelnoDexFeed = 307, // 0x00000133
    XL_Edit_QianChuanFeed = 308, // 0x00000134
    /// <summary>
    /// Gaps exist between ranges, for example nothing sits between 308 and 600, so a numeric range
    /// does not imply every value in it is defined.
    /// </summary>
    XL_AccService = 600, // 0x00000258
    XL_DataScope = 1000, // 0x000003E8
    /// <summary>
    /// XL_Edit_Tencent_Enterprise and XL_Edit_Velsalix_Component share 1001, so they compare equal, a
    /// switch cannot hold both as separate cases, and ToString may return either name.
    /// </summary>
    XL_Edit_Tencent_Enterprise = 1001, // 0x000003E9
    XL_Edit_Velsalix_Component = 1001, // 0x000003E9
    /// <summary>
    /// Names the clients use for their own products (036/035 Kuaishou, 039 千川, 065 Toutiao, SdkManager's
    /// default): the same products as the XL_ codes above.
    /// </summary>
    Kuaishou = XL_Edit_KuaishouFeed,
    Toutiao = XL_Edit_ToutiaoFeed,
    千川 = XL_Edit_QianChuanFeed,
    /// <summary>061 Account.GetHcAccounts: the Huichuan feed product.</summary>
    HuiChuan = XL_Edit_AliHuiChuanFeed,
    AY_SDK_PRODUCT_TYPE_XIAOLU = XL_Platform,
    /// <summary>
    /// Start modes the clients set in AppConfig.StartProductType and compare locally (036 live tool,
    /// 039 hosted start, 065 login link); no product code is known for them, so they take the numbers after 1001.
    /// </summary>
    薯店 = 1002,
    巨量引擎 = 1003,
    BaseLogin = 1004,
    /// <summary>008 Auth (the Tencent account it registers): no product code is known for it, so it takes the number after BaseLogin.</summary>
    TxApiManager = 1005,
    /// <summary>026 Ellanix DataCache's default product: no product code is known for it, so it takes the number after TxApiManager.</summary>
    FBSZS = 1006,
    /// <summary>013 Baidu feed App: SdkManager.Init's product, the Baidu feed editor (XL_Edit_BaiduFeed).</summary>
    BaiduFeed = XL_Edit_BaiduFeed,
    /// <summary>013 Baidu feed App: the start mode it sets in AppConfig.StartProductType when started from the platform; no product code is known for it, so it takes the number after FBSZS.</summary>
    SaasBaidu = 1007,
    /// <summary>027 TrackingManager (the Baidu SEM editor's product, which AppConfig.ProductType also names): the Baidu editor.</summary>
    百度SEM编辑器V3 = XL_Edit_Baidu,
    /// <summary>028 App: the start mode of a "protocol:" launch; no product code is known for it, so it takes the number after SaasBaidu.</summary>
    DataMon = 1008,
    /// <summary>028 MainWindow (ProductType.SolroLor): a start inside the host suite, the product MainControl reads as 199.</summary>
    SolroLor = XL_Platform_Pro,
    /// <summary>027 TrackingManager (events of the SEM data-fetch product show no debug popup): no product code is known for it, so it takes the number after DataMon.</summary>
    SemDataFetch = 1009,
    /// <summary>030 Sogou SEM editor App (SdkManager.Init): its product, the Sogou editor that 029 AppConfig.ProductType names.</summary>
    XiaoluSogouSEM = XL_Edit_Sogou,
    /// <summary>030 Sogou SEM editor App: the auto-start mode it sets in AppConfig.StartProductType; no product code is known for it.</summary>
    XiaoluSogouSEMAuto = 1010,
    /// <summary>030 MainControl (the task drawer's shorter title bar): the standard Sogou editor, XL_Edit_Sogou.</summary>
    Sogou_Xiaolu_Standard = XL_Edit_Sogou,
    /// <summary>039 MainWindow (ProductType.Template): the hosted start its App sets (巨量引擎), which skips login and sends the window handle to the host.</summary>
    Template = 巨量引擎,
    // 013 ApplyForATrial: the Baidu feed editor's product, XL_Edit_BaiduFeed.
    ProductFeedBaidu = XL_Edit_BaiduFeed,
    /// <summary>039 MainControl (the task drawer with no top margin): no product code is known for it, so it takes the number after XiaoluSogouSEMAuto.</summary>
    SevenMedia = 1011,
    // 036 MainControl (EProductType.移动端, its drawer without a top margin): a start mode no file sets; numbered after SevenMedia.
    移动端 = 1012,
    // 065 MainControl (EProductType.Excel, its task drawer without a top margin): a start mode no file sets; numbered after 移动端.
    Excel = 1013,
    // 013 PermissionLoader: the Baidu feed editor's product and the data scope (the same products).
    百度信息流 = XL_Edit_BaiduFeed,
    数据权限 = XL_DataScope,
    // 033 VieInit: the account list at start (the Xiaolu platform product 013 FeedBootstrap asks at the same step, 199)
    // and the data scope (the same product as 数据权限).
    XiaoLuV3 = XL_Platform_Pro,
    DataPermission = XL_DataScope,
  }
}
