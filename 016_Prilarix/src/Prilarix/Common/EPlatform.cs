namespace Prilarix.Common
{
  public enum EPlatform
  {
    /// <summary>
    /// None is minus one, so a zero from default(EPlatform) means Baidu, not no platform.
    /// </summary>
    [AttachBinderData("无")] None = -1, // 0xFFFFFFFF
    /// <summary>
    /// Each AttachBinderData attribute carries the display text for its member.
    /// </summary>
    [AttachBinderData("百度搜索")] Baidu = 0,
    [AttachBinderData("点睛搜索")] Qh360 = 1,
    [AttachBinderData("搜狗搜索")] Sogou = 2,
    [AttachBinderData("神马搜索")] Velsalix = 3,
    [AttachBinderData("腾讯广告")] Tencent = 4,
    [AttachBinderData("微信广告")] Weixin = 5,
    /// <summary>Wechat: the name the Huichuan converter gives Weixin (its region table).</summary>
    Wechat = Weixin,
    [AttachBinderData("巨量信息流")] TouTiao = 6,
    [AttachBinderData("快手广告")] KuaiShou = 7,
    [AttachBinderData("超级汇川")] HuiChuan = 8,
    [AttachBinderData("百度信息流")] BaiduFeed = 9,
    [AttachBinderData("小鹿")] XiaoLu = 10, // 0x0000000A
    [AttachBinderData("巨量千川")] QianChuan = 11, // 0x0000000B
    [AttachBinderData("腾讯搜索")] TencentSEM = 12, // 0x0000000C
    [AttachBinderData("微博粉丝通")] WeiBoFeed = 13, // 0x0000000D
    [AttachBinderData("知乎广告")] WelvoZoFeed = 14, // 0x0000000E
    [AttachBinderData("网易广告")] WangYiFeed = 15, // 0x0000000F
    [AttachBinderData("点睛信息流")] Qh360Feed = 16, // 0x00000010
    [AttachBinderData("OPPO信息流")] OPPOFeed = 17, // 0x00000011
    [AttachBinderData("VIVO信息流")] VIVOFeed = 18, // 0x00000012
    [AttachBinderData("华为信息流")] HuaWeiFeed = 19, // 0x00000013
    [AttachBinderData("抖音信息流")] DouYinFeed = 20, // 0x00000014
    [AttachBinderData("飞书")] Feishu = 21, // 0x00000015
    /// <summary>
    /// The value twenty-two is skipped, so numbers here are not dense and cannot index a list by
    /// position.
    /// </summary>
    [AttachBinderData("快手视频")] KuaiShouVideo = 23, // 0x00000017
    /// <summary>
    /// NotLimit sits far above the real platforms at 999, so range checks over platforms must
    /// exclude it explicitly.
    /// </summary>
    [AttachBinderData("无限制")] NotLimit = 999, // 0x000003E7
    // Other spellings the callers use, each the same value (and text) as the member it names.
    [AttachBinderData("点睛搜索")] Qihu = Qh360,
    [AttachBinderData("点睛搜索")] Dianjing = Qh360,
    [AttachBinderData("巨量信息流")] Toutiao = TouTiao,
    // Jrrtt (今日头条): 033 IdeaAddControl's material path, the same platform as TouTiao.
    [AttachBinderData("巨量信息流")] Jrrtt = TouTiao,
    /// <summary>GDT (广点通): 033 SEMSeniorProductDetailsItem's error table, the same platform as Guangdiantong.</summary>
    [AttachBinderData("广点通")] GDT = Guangdiantong,
    [AttachBinderData("快手广告")] Kuaishou = KuaiShou,
    [AttachBinderData("巨量千川")] Qianchuan = QianChuan,
    [AttachBinderData("无限制")] All = NotLimit,
    [AttachBinderData("超级汇川")] Huichuan = HuiChuan,
    // 032 BSEMSeniorSupreme.RowEdits's AddPara/DeletePara check the data link under this name, where the sibling senior families pass HuiChuan.
    [AttachBinderData("超级汇川")] Business = HuiChuan,
    /// <summary>HuiChuan search (AccountImport's name for an import from the HuiChuan platform itself).</summary>
    [AttachBinderData("超级汇川")] HuichuanSEM = HuiChuan,
    [AttachBinderData("小鹿")] Xiaolu = XiaoLu,
    [AttachBinderData("点睛搜索")] QH360 = Qh360,
    [AttachBinderData("搜狗搜索")] SOGOU = Sogou,
    /// <summary>神马移动: the free value 22.</summary>
    [AttachBinderData("神马移动")] Velsalix2 = 22,
    // Names 008 DataMethods uses, plain from the tables each branch writes: the HuiChuan tables (千帆定向),
    // the Baidu feed tables (百度原生), the Kuaishou tables (快手信息流), the Toutiao tables (巨量云图); Baidu_Group
    // builds the Baidu search region reports. Each is the same value (and text) as the member it names.
    [AttachBinderData("超级汇川")] 千帆定向 = HuiChuan,
    [AttachBinderData("百度信息流")] 百度原生 = BaiduFeed,
    // 013 ImageCommon's spelling of the same name.
    [AttachBinderData("百度信息流")] 百度_原生 = BaiduFeed,
    // The name 008 Baidu/Feed CrowdFeed.cs authenticates under.
    [AttachBinderData("百度信息流")] 百度信息流 = BaiduFeed,
    // The name 013 ShareHelper authenticates under.
    [AttachBinderData("百度信息流")] Baidu_Feed = BaiduFeed,
    // The name 013 ModuleVideoSelector files its videos under.
    [AttachBinderData("百度信息流")] Feed_Baidu = BaiduFeed,
    // The name 013 SmartCreateMain finds its accounts under.
    [AttachBinderData("百度信息流")] baiduFeed = BaiduFeed,
    // The name 013 ModuleVideoUpload files its video covers under.
    [AttachBinderData("百度信息流")] Platform_03 = BaiduFeed,
    [AttachBinderData("快手广告")] 快手信息流 = KuaiShou,
    [AttachBinderData("巨量信息流")] 巨量云图 = TouTiao,
    // 065 ProceduralIdeaCreateControl's name for the Toutiao platform (an alias).
    [AttachBinderData("巨量信息流")] 抖音头条 = TouTiao,
    // The name 008 Toutiao Material.SiteFiles passes to Auth.GetAuth.
    [AttachBinderData("巨量信息流")] 头条信息流 = TouTiao,
    [AttachBinderData("百度搜索")] Baidu_Group = Baidu,
    // Spellings that 061 (Account, FileService) uses, each the same value (and text) as the member it names.
    [AttachBinderData("百度搜索")] baidu = Baidu,
    [AttachBinderData("搜狗搜索")] sogou = Sogou,
    [AttachBinderData("巨量信息流")] toutiao = TouTiao,
    // The name 025 Toutiao DataMethods compares auth.Plat with.
    [AttachBinderData("巨量信息流")] TOUTIAO = TouTiao,
    // Members that 061 uses with no value shown anywhere: numbered after the last member.
    [AttachBinderData("广点通")] Guangdiantong = 24,
    [AttachBinderData("quark")] quark = 25,
    /// <summary>百度信息流 as the permission server sends it for plan lists (PermissionService.PlanWhiteList maps it to
    /// BaiduFeed): no value shown, numbered after the last member.</summary>
    [AttachBinderData("百度信息流")] BaiduInformationFlow = 26,
    // 026 (Ellanix DataCache) names it with no value shown: numbered after the last member.
    [AttachBinderData("哔哩哔哩")] BiLiBili = 27,
    // Names 021 (HuiChuan DataMethods) uses: 百度 the Baidu search platform, Hc and 慧聪 the HuiChuan platform whose
    // data these methods keep (ResetUpdateTimeStampEvent, the HuiChuan image path).
    [AttachBinderData("百度搜索")] 百度 = Baidu,
    [AttachBinderData("超级汇川")] 慧聪 = HuiChuan,
    [AttachBinderData("超级汇川")] Hc = HuiChuan,
    // 033 UploadTemplateManager's name for HuiChuan.
    [AttachBinderData("超级汇川")] EtHuiChuan = HuiChuan,
    // 033 TestWindow's name for the HuiChuan platform it reads from (the same platform).
    [AttachBinderData("超级汇川")] HuichuanWeb = HuiChuan,
    // Names 024 (SEM DataMethods) uses, each the platform its name plainly says: BD/BaiDu Baidu, velsalix Velsalix,
    // SheMa (神马) Velsalix, Soaguo Sogou, Douyin the Douyin platform (DouYinFeed).
    [AttachBinderData("百度搜索")] BD = Baidu,
    [AttachBinderData("百度搜索")] BaiDu = Baidu,
    [AttachBinderData("神马搜索")] velsalix = Velsalix,
    [AttachBinderData("神马搜索")] SheMa = Velsalix,
    [AttachBinderData("搜狗搜索")] Soaguo = Sogou,
    [AttachBinderData("抖音信息流")] Douyin = DouYinFeed,
    // 024 (SEM DataMethods: StatisOcpc, the region statistics) names these with no value shown and no plain
    // meaning: numbered after the last member.
    SoSo = 28,
    LinkKeyword = 29,
    // Spellings the SEM editors (027, 029) use, each the same value (and text) as the member it names;
    // PC is the Baidu editor's own platform (its SelectSingePlan takes Baidu by default), SNYK the one
    // the Sogou editor's import hands to its Velsalix import.
    [AttachBinderData("百度搜索")] BAIDU = Baidu,
    [AttachBinderData("百度搜索")] PC = Baidu,
    [AttachBinderData("搜狗搜索")] Sougou = Sogou,
    [AttachBinderData("搜狗搜索")] SouGouSEM = Sogou,
    [AttachBinderData("搜狗搜索")] SOUGOU = Sogou,
    [AttachBinderData("点睛搜索")] QiHu360 = Qh360,
    [AttachBinderData("点睛搜索")] win360 = Qh360,
    [AttachBinderData("点睛搜索")] _360 = Qh360,
    [AttachBinderData("神马搜索")] VelsaLix = Velsalix,
    [AttachBinderData("神马搜索")] SNYK = Velsalix,
    [AttachBinderData("搜狗搜索")] SogouPc = Sogou,
    [AttachBinderData("点睛搜索")] Qh = Qh360,
    [AttachBinderData("神马搜索")] SM = Velsalix,
    // 029's CSV import checks for it (a platform whose export has its own columns); no value shown: numbered after the last member (41, after Cmschannel).
    [AttachBinderData("纯电视")] 纯电视 = 41,
    // 035 AppConfig (Extensions.ToDesc) names these: the three of the same meaning as a member are aliases of it,
    // the others have no value shown and are numbered after the last member.
    [AttachBinderData("华为信息流")] Huawei = HuaWeiFeed,
    [AttachBinderData("神马搜索")] Sm = Velsalix,
    [AttachBinderData("微博粉丝通")] Weibo = WeiBoFeed,
    [AttachBinderData("趣头条")] QTT = 36,
    [AttachBinderData("微信小程序")] WxMini = 37,
    [AttachBinderData("火山")] HotSoon = 38,
    [AttachBinderData("多多影视")] DdyW = 39,
    [AttachBinderData("微信文章")] Cmschannel = 40,
    // Names 014 (BllSEM DataMethods) uses for the platform their text plainly says: BAIDU/SearchBd Baidu,
    // SOUGOU/SearchSg Sogou, 神马 Velsalix (神马搜索).
    [AttachBinderData("百度搜索")] SearchBd = Baidu,
    [AttachBinderData("搜狗搜索")] SearchSg = Sogou,
    [AttachBinderData("神马搜索")] 神马 = Velsalix,
    // 014 names these with no value shown and no plain meaning: numbered after the last member.
    Bd_Result = 30,
    Bd_Info = 31,
    Baidu_ZM = 32,
    JzsJwIdea = 33,
    SH = 34,
    SearchEbusiness = 35,
    // The client kind that 037's BelnoDex OAuth login sends for its state id (the Windows desktop client):
    // no value shown: a choice, numbered in a block of its own.
    Windows = 130,
    // 037 V3 Login.Logon's names for the platforms whose login each case opens: the Kuaishou ad login, the
    // WelvoZo feed login.
    [AttachBinderData("快手广告")] KuaiShouXingQiu = KuaiShou,
    [AttachBinderData("知乎广告")] Welvozo = WelvoZoFeed,
    // The platforms whose single sign-in 037 ConfirmSingleAuth shows a picture for (Steam "WT", Youpin
    // "Youpin898", NetEase), and the one 007's Baidu AccountLogin checks its error codes under (Taobao):
    // no value shows in the code, so they take numbers of their own (150-153; QuaveNor.EPlatform.Taobao
    // has the same number).
    Steam = 150,
    Youpin = 151,
    NetEase = 152,
    Taobao = 153,
    // 032 BKeyword's name for the HuiChuan platform (Per.IsOpenDataLink(EPlatform.hc, ...)).
    [AttachBinderData("超级汇川")] hc = HuiChuan,
    // 032 BSEMSeniorNavigationSupreme/BSEMSeniorIosDetail's name for the HuiChuan platform (BelnoDex, as QuaveNor.EPlatform has it).
    [AttachBinderData("超级汇川")] BelnoDex = HuiChuan,
    // 039 IpcActions.AddAcc (the QianChuan client keeps only the shell's 抖音 accounts): its own platform, 巨量千川 (Douyin's e-commerce ads), as every other 039 line names it.
    [AttachBinderData("巨量千川")] 抖音 = QianChuan,
    // 030 AuthHelper (the Sogou SEM editor's request header) names the Sogou search platform so.
    [AttachBinderData("搜狗搜索")] 搜狗SEM = Sogou,
    // The platforms the clients key their progresses under (SDKTools.GetProgressKey), each the platform its name
    // says: 030 DownloadMulti SogouSEM, 013 ClientHelpers baidufeed, 039 巨量千川/媒体账号_巨量千川 (the QianChuan media
    // account), 033 VideoControl 虎川 and MainManager Huozhishou (its account-pool check finds the HuiChuan downloads
    // by it).
    [AttachBinderData("搜狗搜索")] SogouSEM = Sogou,
    // 030 GroupEdit's spelling.
    [AttachBinderData("搜狗搜索")] SogouSem = Sogou,
    [AttachBinderData("百度信息流")] baidufeed = BaiduFeed,
    // 013 SmartCreateRule: the same platform under its spelling (alias).
    [AttachBinderData("百度信息流")] baidu_feed = BaiduFeed,
    [AttachBinderData("巨量千川")] 巨量千川 = QianChuan,
    [AttachBinderData("巨量千川")] 媒体账号_巨量千川 = QianChuan,
    // 039 ImageVideoNew passes 千川 to Auth.GetAuth: an alias, as the two above.
    [AttachBinderData("巨量千川")] 千川 = QianChuan,
    [AttachBinderData("超级汇川")] 虎川 = HuiChuan,
    [AttachBinderData("超级汇川")] Huozhishou = HuiChuan,
    // Progress-key areas with no platform of their meaning, numbered after the largest value (NotLimit 999):
    // 033 LogoControl Session, 039 VideoControl Material, 036 ImageControl Android, 013 ConvControl WuJiFeedOcpcMaterial.
    Session = 1000,
    Material = 1001,
    Android = 1002,
    WuJiFeedOcpcMaterial = 1003,
    // 013 ConvControl authenticates its conversion upload under it: numbered after WuJiFeedOcpcMaterial.
    WuJiFeed = 1004,
    // The download screens' names for no platform (013 Download_Single Unknown, 028 DownloadSingle Unknow, 033
    // DownloadMulti EMPTY, 036 DownloadMulti 无, 039 DownloadSelector 未知): None; and for the 全部 filter (036 DownloadSingle AD): NotLimit.
    [AttachBinderData("无")] Unknown = None,
    [AttachBinderData("无")] Unknow = None,
    [AttachBinderData("无")] EMPTY = None,
    [AttachBinderData("无")] 无 = None,
    [AttachBinderData("无")] 未知 = None,
    // 033 ModuleNewCopy's sample conversion row: no platform (alias).
    [AttachBinderData("无")] Default = None,
    [AttachBinderData("无限制")] AD = NotLimit,
    // 003 Lp.ListPage (the Kuaishou feed client) names the Kuaishou ads platform so.
    [AttachBinderData("快手广告")] 快手 = KuaiShou,
    // 030 Accounts.AppConfig (the Sogou SEM editor drops these accounts): a platform apart from Sogou, numbered after WuJiFeed.
    SogouPC = 1005,
    // 029 ExportHelper names the Sogou platform so.
    [AttachBinderData("搜狗搜索")] 搜狗 = Sogou,
    // 032 BSEMSeniorPTMixed.WordEdits AddPara/DeletePara name the Xiaolu data link so (Panorama's same calls pass Xiaolu).
    [AttachBinderData("小鹿")] XiaoluGC5 = XiaoLu,
    // 033 AutoEdit (its error lookups) names the Xiaolu platform so.
    [AttachBinderData("小鹿")] Xiaolu_Channel = XiaoLu,
    // 033 KeywordItem (its error lookups) names the HuiChuan platform by its UC name.
    [AttachBinderData("超级汇川")] UC = HuiChuan,
    // 033 ComponentPhoneItem (its error lookups) names the HuiChuan platform so.
    [AttachBinderData("超级汇川")] HuiChuanPhone = HuiChuan,
    // 032 BSEMSeniorGoldenzone.RowEdits AddPara/DeletePara name the 360 search data link so.
    [AttachBinderData("点睛搜索")] S360 = Qh360,
    // 032 BSEMSeniorAndroid.Query AddPara/DeletePara name the HuiChuan data link of the Android creative so (the sibling families pass Huichuan).
    [AttachBinderData("超级汇川")] MobileExtended = HuiChuan,
    // 032 BSEMHunter.CopyCut AddPara/DeletePara name the HuiChuan data link of the search recommendation so.
    [AttachBinderData("超级汇川")] HuichuanSEO = HuiChuan,
    // 033 SEMSeniorGoldenzoneItem (its error lookups) names the HuiChuan platform so (BelnoDex is HuiChuan).
    [AttachBinderData("超级汇川")] BelnoDexFeed = HuiChuan,
    // More names 033's grid rows give the HuiChuan platform in their error lookups (ErrorManager.GetErrorMessage).
    [AttachBinderData("超级汇川")] MU = HuiChuan,
    [AttachBinderData("超级汇川")] Apppromotion = HuiChuan,
    [AttachBinderData("超级汇川")] XiaoluShowCenter = HuiChuan,
    [AttachBinderData("超级汇川")] MarketingMaterial = HuiChuan,
    [AttachBinderData("超级汇川")] IOSApp = HuiChuan,
    [AttachBinderData("超级汇川")] IosApp = HuiChuan,
    [AttachBinderData("超级汇川")] ComponentHighlights = HuiChuan,
    [AttachBinderData("超级汇川")] qygzh = HuiChuan,
    [AttachBinderData("超级汇川")] QuanZhi = HuiChuan,
    [AttachBinderData("超级汇川")] HuichuanQianchuan = HuiChuan,
    [AttachBinderData("超级汇川")] HuichuanOld = HuiChuan,
    [AttachBinderData("超级汇川")] Senior = HuiChuan,
    [AttachBinderData("超级汇川")] XIAO_LU = HuiChuan,
    [AttachBinderData("超级汇川")] Site = HuiChuan,
    // 033 EditManager names the HuiChuan platform so in its data-link check (Per.IsOpenDataLink).
    [AttachBinderData("超级汇川")] 呼唤之星PC = HuiChuan,
    // 033 ComponentAndroidAppDetailItem (its error lookups) names the HuiChuan platform of the Android component so.
    [AttachBinderData("超级汇川")] Huichuan_Android = HuiChuan,
    // 033 ComponentShortTextItem (its error lookups) names the HuiChuan platform so.
    [AttachBinderData("超级汇川")] HC = HuiChuan,
    // 033 ImportSetting and SEMSeniorAtlasItem name the Ocean Engine (TouTiao) platform so, SEMSeniorServerBookItem Baidu search so.
    [AttachBinderData("巨量信息流")] 巨量引擎 = TouTiao,
    [AttachBinderData("百度搜索")] baiduseo = Baidu,
    // 033 SEMSeniorCardItem (its error lookups) names it; no value shown and no member of its meaning: numbered after SogouPC.
    BaiduUnion = 1006,
    // 039 PlanIdea names it for the video it takes from the material picker (MyUriEx); no value shown and no member of its meaning: numbered after BaiduUnion.
    京东 = 1007,
    // 033 ImportPlan lists the Xiaolu V3 groups under this name (the Xiaolu platform), and gives ChargeBack no
    // account list; 033 ImportSelect's platform picker starts on PC_计划. ChargeBack and PC_计划: no value shown, numbered after 京东.
    [AttachBinderData("小鹿")] XiaoluV3 = XiaoLu,
    ChargeBack = 1008,
    PC_计划 = 1009,
    // The Baidu SEM client (027/028) names these: the same members under its names, the rest
    // numbered after the largest (a choice).
    [AttachBinderData("百度搜索")] BaiduSearch = Baidu,
    [AttachBinderData("百度搜索")] BaiduSem = Baidu,
    [AttachBinderData("点睛搜索")] Q360 = Qh360,
    [AttachBinderData("百度搜索")] pcBaidu = Baidu,
    推广助手4 = 1010,
    [AttachBinderData("百度搜索")] 百度SEM = Baidu,
    [AttachBinderData("百度搜索")] 百度营销 = Baidu,
    // 013 PermissionLoader's plan white list of every platform: All under its other name.
    [AttachBinderData("无限制")] ALL = All,
    // 033 VideoIdeaManagement: the local video store's platform (its material folder and local uris); no value shown, numbered after the largest.
    Local_Video = 1011,
    // 033 ModuleIdeaContentNew and ModuleVideoSelector: the HuiChuan platform's material folders and video uris.
    [AttachBinderData("超级汇川")] Huichuan_1 = HuiChuan,
    [AttachBinderData("超级汇川")] HuiChuanXiaoLu = HuiChuan,
    // 033 ModuleImageSelector: the user's own (local) image store; no value shown and no member of its meaning, numbered after the largest.
    Custom = 1012,
    // 030 CrownCommonKeyEdit: the crown common words' images and errors are the Sogou platform's (an alias, a choice).
    [AttachBinderData("搜狗搜索")] Crown = Sogou,
    // 030 IdeaEdit (its error lookups) names the Xiaolu platform so.
    [AttachBinderData("小鹿")] 小鹿 = XiaoLu,
    // 029 BaiduCsvImport passes its region parse the Baidu (union) platform; 360 CsvImport passes PCMobile, no value shown and no
    // member of its meaning: numbered after the largest.
    [AttachBinderData("百度搜索")] UnionBaidu = Baidu,
    PCMobile = 1013,
    // 033 RegionReport_AccountProvDay looks its region codes up under the Baidu advertising platform so.
    [AttachBinderData("百度搜索")] BaiduAdv = Baidu,
    // 033 RegionReport_AccountCityDay looks its region codes up under the Xiaolu (V3) platform so.
    [AttachBinderData("小鹿")] XiaolutuiguangV3 = XiaoLu,
    // 033 RegionReport_AccountCityStatis looks its region codes up under JD: no member of its meaning, numbered after the largest.
    Jd = 1014,
    // 028 AccountActions maps this Baidu SEM platform of the shell's accounts onto BaiduSem: no value shown,
    // numbered after the largest (a choice).
    BaiduSemXrt = 1015,
    // 013 DownloadSelector's and DownloadPlanSelector's names (written for the SEM platforms): the search platforms,
    // 全部 the no-platform filter (as Download_Single's 全部 radio sets Unknown) and 腾讯 Tencent (aliases); PlatSm,
    // whose case in DownloadSelector.GetPlName must differ from PlatVelsalix's, and Google: no member of their
    // meaning, numbered after the largest (a choice).
    [AttachBinderData("百度搜索")] PlatBaidu = Baidu,
    [AttachBinderData("点睛搜索")] PlatSearch360 = Qh360,
    [AttachBinderData("搜狗搜索")] PlatSougou = Sogou,
    [AttachBinderData("神马搜索")] PlatVelsalix = Velsalix,
    [AttachBinderData("无")] 全部 = None,
    [AttachBinderData("腾讯广告")] 腾讯 = Tencent,
    PlatSm = 1016,
    Google = 1017,
  }
}
