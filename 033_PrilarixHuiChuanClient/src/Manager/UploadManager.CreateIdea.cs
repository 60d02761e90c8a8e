/*
 * Uploads a batch of locally stored creative materials by choosing an uploader from the material
 * type, and reports the outcome as a ProgressState of Success, Cancel or Failed. The method first
 * returns early if the progress display is already cancelled, then puts the display into delayed
 * mode, then switches on the type. Plain SEM types go to dedicated upload methods of this partial
 * class. Each Advance type creates an UploadTemplateManager over the shared _client and hands it
 * the account, the data source, an editor constant, a Build…Ideas callback and GetName. Each
 * Component type does the same with an UploadComponentManager plus a matching ETemplateType and
 * GetComponentName. Exceptions are logged and turned into Failed, and types without a case report
 * Success.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3;
using Prilarix.SDKV3.Feed;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Manager
{
    /// <summary>
    /// 上传管理器
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// 创意素材上传
        /// </summary>
        /// <param name="progress">进度展示</param>
        /// <param name="iprogress">进度</param>
        /// <param name="type">素材类型</param>
        /// <param name="dic">数据源</param>
        private ProgressState createidea(Progress progress, IProgress iprogress, ELocalMateriayType type,Dictionary<ETagType, List<long>> dic)
        {
            // The try block covers the setup and every delegated upload call, so an exception
            // thrown inside any uploader or manager reaches the catch below instead of the caller.
            try
            {
                //进度显示——立刻关闭
                if (progress.IsCancel)
                {
                    // This method checks IsCancel only once, before anything else. A cancelled run
                    // returns without touching ValueType or MinInterval, without creating a
                    // manager and without reaching the client.
                    return ProgressState.Cancel;
                }
                //进度显示初始化
                progress.ValueType = ProgressValueType.Delay;
                // Both progress settings are applied before the switch, so they hold for every
                // type, including those that fall through to the default case and upload nothing.
                progress.MinInterval = -1;

                //上传创意
                switch (type)
                {
                    // The first two cases pass only the progress pair and the data source, not the
                    // type, because each target method handles a single material kind.
                    case ELocalMateriayType.SemJD:
                        return JDSemIdeaUpload(progress, iprogress,  dic);
                    // The single variant has its own upload method and is not merged with SemJD.
                    case ELocalMateriayType.SemJDSingle:
                        return JDSemSingleIdeaUpload(progress, iprogress,  dic);
                    // Seven display-style types share DisplayIdeaUpload. Each case passes its own
                    // enum literal as the fourth argument so the shared method can tell the kinds
                    // apart. The literal always equals type at that point.
                    case ELocalMateriayType.SemDisplay:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemDisplay);
                    // Same shared display uploader, with SemHypMgIndex as the distinguishing kind.
                    case ELocalMateriayType.SemHypMgIndex:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemHypMgIndex);
                    // Same shared display uploader, with SemPhone as the distinguishing kind.
                    case ELocalMateriayType.SemPhone:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemPhone);
                    // Same shared display uploader, with SemWap as the distinguishing kind.
                    case ELocalMateriayType.SemWap:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemWap);
                    // Same shared display uploader, with SemSmartAgency as the distinguishing
                    // kind.
                    case ELocalMateriayType.SemSmartAgency:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemSmartAgency);
                    // Same shared display uploader, with SemHypMgList as the distinguishing kind.
                    case ELocalMateriayType.SemHypMgList:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemHypMgList);
                    // Last of the seven DisplayIdeaUpload kinds. A new display-style kind needs
                    // its own case here, otherwise it reaches the default case and silently
                    // reports Success.
                    case ELocalMateriayType.SemDisplayApp:
                        return DisplayIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemDisplayApp);
                    // SemAdAllsize is the only type routed to MoreDecorationIdeaUpload. Like the
                    // display kinds, it forwards its enum value explicitly.
                    case ELocalMateriayType.SemAdAllsize:
                        return MoreDecorationIdeaUpload(progress, iprogress,  dic, ELocalMateriayType.SemAdAllsize);
                    // Like SemJD, this uploader takes no type argument because it serves one kind.
                    case ELocalMateriayType.SemHypTop:
                        return HypTopIdeaUpload(progress, iprogress,  dic);
                    // SemLuxuryNinja goes to RecommendIdeaUpload, again without a type argument.
                    case ELocalMateriayType.SemLuxuryNinja:
                        return RecommendIdeaUpload(progress, iprogress,  dic);
                    // SemLuxurySevenCarousel goes to CarouselIdeaUpload. This is the last case
                    // that stays inside this partial class; the cases after it hand work to
                    // separate manager objects.
                    case ELocalMateriayType.SemLuxurySevenCarousel:
                        return CarouselIdeaUpload(progress, iprogress,  dic);

                    //上传 装修图片创意
                    case ELocalMateriayType.SemAdvanceImageLink:
                        {
                            // Each template case builds a fresh UploadTemplateManager over the
                            // shared _client rather than reusing one. The braces around every case
                            // body give each `manager` declaration its own scope; without them the
                            // identically named locals would collide, because a C# switch block is
                            // one declaration space.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            // The arguments run: progress objects, account, data source, the
                            // incoming type, an editor constant, a callback that builds the ideas,
                            // and GetName for naming. Only the editor constant and the builder
                            // change from case to case; GetName is the same in all template cases.
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor, BuildImgLinkIdeas, GetName);
                        }
                    //上传 金色专区创意
                    case ELocalMateriayType.SemAdvanceGoldenzone:
                        {
                            // Golden-zone creatives follow the same template path, pairing
                            // SEMSeniorGoldenzoneEditor with BuildGoldenzoneIdeas.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            // The return value from the manager is passed straight back, so this
                            // method adds no success or failure handling of its own beyond the
                            // catch.
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor, BuildGoldenzoneIdeas, GetName);
                        }
                    //上传 安卓页面创意
                    case ELocalMateriayType.SemAdvanceAndroidDetail:
                        {
                            // Android detail-page creatives use the template path with their own
                            // editor and builder pair.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor, BuildAndroidDetailIdeas, GetName);
                        }
                    //上传 图文标题创意
                    case ELocalMateriayType.SemAdvanceLabeltextLink:
                        {
                            // Label-text creatives use the template path. The editor constant name
                            // is spelled SEMSenitor…, unlike its neighbours, and must be
                            // referenced exactly as declared.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSenitorLabeltextEditor, BuildLabeltextIdeas, GetName);
                        }
                    //上传 人气店铺创意
                    case ELocalMateriayType.SemAdvancePopularBooth:
                        {
                            // Popular-booth creatives use the template path with the popular-booth
                            // editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor, BuildPopularBoothIdeas, GetName);
                        }
                    //上传 图文混合创意
                    case ELocalMateriayType.SemAdvancePTMixedV5:
                        {
                            // Mixed picture-text creatives pair the PTMixed editor with
                            // BuildPTMixedIdeas, although the enum member carries a V5 suffix.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor, BuildPTMixedIdeas, GetName);
                        }
                    //上传 橱窗楼层创意
                    case ELocalMateriayType.SemAdvanceWindow:
                        {
                            // Window-floor creatives use the template path with the window editor
                            // and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor, BuildWindowIdeas, GetName);
                        }
                    //上传 星云海报创意
                    case ELocalMateriayType.SemAdvanceSSBanner:
                        {
                            // The enum member is SemAdvanceSSBanner, but the editor and builder
                            // used are the NebulaBanner ones; the pairing is fixed here, not
                            // derived from the name.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor, BuildNebulaBannerIdeas, GetName);
                        }
                    //上传 图文页面创意
                    case ELocalMateriayType.SemAdvanceArticleDetails:
                        {
                            // Article-detail creatives use the template path with the
                            // article-details editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor, BuildArticleDetailsIdeas, GetName);
                        }
                    //上传 搜索卡片创意
                    case ELocalMateriayType.SemAdvanceCardLink:
                        {
                            // Search-card creatives pair SEMSeniorCardEditor with BuildCardIdeas.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorCardEditor, BuildCardIdeas, GetName);
                        }
                    //上传 商品热区创意
                    case ELocalMateriayType.SemAdvanceHotspot:
                        {
                            // Product-hotspot creatives use the template path with the hotspot
                            // editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor, BuildHotspotIdeas, GetName);
                        }
                    //上传 本地服务创意
                    case ELocalMateriayType.SemAdvanceServerbook:
                        {
                            // The enum member is SemAdvanceServerbook, while the editor constant
                            // and builder use the ServerBook spelling.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor, BuildServerBookIdeas, GetName);
                        }
                    //上传 旗舰店创意
                    case ELocalMateriayType.SemAdvanceSupreme:
                        {
                            // Flagship-store creatives use the supreme editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor, BuildSupremeIdeas, GetName);
                        }
                    //上传 门店经营信息创意
                    case ELocalMateriayType.SemAdvanceCardSubchain:
                        {
                            // Store-information creatives pair SemAdvanceCardSubchain with the
                            // CardSubChain editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor, BuildCardSubChainIdeas, GetName);
                        }
                    //上传 产业带创意
                    case ELocalMateriayType.SemAdvanceIndustrySenior:
                        {
                            // Industry-belt creatives use the template path with the industry
                            // editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor, BuildIndustrySeniorIdeas, GetName);
                        }
                    //上传 产品详情创意
                    case ELocalMateriayType.SemAdvanceProductDetails:
                        {
                            // Product-detail creatives use the template path with the
                            // product-details editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor, BuildProductDetailsIdeas, GetName);
                        }
                    //上传 全景VR创意
                    case ELocalMateriayType.SemAdvancePanorama:
                        {
                            // Panorama creatives use the template path with the panorama editor
                            // and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor, BuildPanoramaIdeas, GetName);
                        }
                    //上传 商品全息创意
                    case ELocalMateriayType.SemAdvanceGoodsHologram:
                        {
                            // Goods-hologram creatives on the template path use the SEMSenior
                            // editor. ComponentGoodsHologram, further down, has a separate
                            // component editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor, BuildGoodsHologramIdeas, GetName);
                        }
                    //上传 任务图谱创意
                    case ELocalMateriayType.SemAdvanceAtlas:
                        {
                            // Task-atlas creatives use the atlas editor and builder, distinct from
                            // the title-atlas pair below.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor, BuildAtlasIdeas, GetName);
                        }
                    //上传 专题图谱创意
                    case ELocalMateriayType.SemAdvanceTitleAtlas:
                        {
                            // Title-atlas creatives use the template path with their own editor
                            // and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor, BuildTitleAtlasIdeas, GetName);
                        }
                    //上传 导航旗舰店创意
                    case ELocalMateriayType.SemAdvanceNavigationSupreme:
                        {
                            // Navigation flagship creatives use an editor separate from the plain
                            // supreme one above.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor, BuildNavigationSupremeIdeas, GetName);
                        }
                    //上传 IOS 详情页创意
                    case ELocalMateriayType.SemAdvanceIosDetail:
                        {
                            // iOS detail-page creatives use the template path with the iOS detail
                            // editor and builder.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor, BuildIosDetailIdeas, GetName);
                        }
                    //上传 安卓 app 创意
                    case ELocalMateriayType.SemAdvanceAndroid:
                        {
                            // Android app creatives differ from SemAdvanceAndroidDetail above,
                            // with separate editor and builder constants.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor, BuildAndroidIdeas, GetName);
                        }
                    //上传 IOS app 创意
                    case ELocalMateriayType.SemAdvanceIosApp:
                        {
                            // Last template case. Any new Advance type needs its own case with an
                            // editor and builder, or it reaches the default case and reports
                            // Success without uploading.
                            UploadTemplateManager manager = new UploadTemplateManager(_client);
                            return manager.UploadSEMIdeas(progress, iprogress, _account, dic, type, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor, BuildIosAppIdeas, GetName);
                        }

                    //上传 组件：结构化描述 创意
                    case ELocalMateriayType.Component:
                        {
                            // Component cases use UploadComponentManager, built fresh over the
                            // shared _client in the same way as the template cases. The braces
                            // scope each local in the same way.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            // Component uploads take one more argument than template uploads: an
                            // ETemplateType placed after the material type. For the plain
                            // Component material it is ETemplateType.Component, paired with the
                            // struct-description editor and builder. Names come from
                            // GetComponentName instead of GetName.
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.Component, Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor, BuildStructDescriptionComponents, GetComponentName);
                        }
                    //上传 组件：长链 创意
                    case ELocalMateriayType.ComponentLongChain:
                        {
                            // From here on, each material type is paired with the ETemplateType
                            // member of the same name; the pairing is written out per case, not
                            // computed.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentLongChain, Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor, BuildLongChainComponents, GetComponentName);
                        }
                    //上传 组件：短链 创意
                    case ELocalMateriayType.ComponentShortChain:
                        {
                            // Short-chain components use the short-chain editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentShortChain, Prilarix.Data.V3.HuiChuan.ComponentShortChainEditor, BuildShortChainComponents, GetComponentName);
                        }
                    //上传 组件：短标签链 创意
                    case ELocalMateriayType.ComponentShortLabelChain:
                        {
                            // The editor constant is spelled ComponentShortlabelchainEditor, in
                            // lower case, while the builder and template type use ShortLabelChain.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentShortLabelChain, Prilarix.Data.V3.HuiChuan.ComponentShortlabelchainEditor, BuildShortLabelChainComponents, GetComponentName);
                        }
                    //上传 组件：热门攻略 创意
                    case ELocalMateriayType.ComponentHotGuide:
                        {
                            // Hot-guide components use the hot-guide editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentHotGuide, Prilarix.Data.V3.HuiChuan.ComponentHotGuideEditor, BuildHotGuideComponents, GetComponentName);
                        }
                    //上传 组件：超长标签链 创意
                    case ELocalMateriayType.ComponentLongLabelChain:
                        {
                            // Long-label-chain components are distinct from the plain long-label
                            // components further down.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentLongLabelChain, Prilarix.Data.V3.HuiChuan.ComponentLongLabelChainEditor, BuildLongLabelChainComponents, GetComponentName);
                        }
                    //上传 组件：安卓app推广 创意
                    case ELocalMateriayType.ComponentAndroidApp:
                        {
                            // Android app promotion components differ from the Android app detail
                            // components in the next case.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentAndroidApp, Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor, BuildAndroidAppComponents, GetComponentName);
                        }
                    //上传 组件：安卓app下载页 创意
                    case ELocalMateriayType.ComponentAndroidAppDetail:
                        {
                            // Android download-page components use their own editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentAndroidAppDetail, Prilarix.Data.V3.HuiChuan.ComponentAndroidAppDetailEditor, BuildAndroidAppDetailComponents, GetComponentName);
                        }
                    //上传 组件：IOS app 推广 创意
                    case ELocalMateriayType.ComponentIosApp:
                        {
                            // iOS app promotion components use the iOS app editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentIosApp, Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor, BuildIosAppComponents, GetComponentName);
                        }
                    //上传 组件：IOS app 下载页 创意
                    case ELocalMateriayType.ComponentIosAppDetail:
                        {
                            // iOS download-page components use their own editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentIosAppDetail, Prilarix.Data.V3.HuiChuan.ComponentIosAppDetailEditor, BuildIosAppDetailComponents, GetComponentName);
                        }
                    //上传 组件：手机 创意
                    case ELocalMateriayType.ComponentPhone:
                        {
                            // Phone components use the phone editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentPhone, Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor, BuildPhoneComponents, GetComponentName);
                        }
                    //上传 组件：表单 创意
                    case ELocalMateriayType.ComponentForm:
                        {
                            // Form components use the form editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentForm, Prilarix.Data.V3.HuiChuan.ComponentFormEditor, BuildFormComponents, GetComponentName);
                        }
                    //上传 组件：商品卡片 创意
                    case ELocalMateriayType.ComponentGoodsCard:
                        {
                            // Goods-card components use the goods-card editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentGoodsCard, Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor, BuildGoodsCardComponents, GetComponentName);
                        }
                    //上传 组件：商品详情 创意
                    case ELocalMateriayType.ComponentGoodsContentDetails:
                        {
                            // Goods content-detail components use the content-details editor and
                            // builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentGoodsContentDetails, Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor, BuildGoodsContentDetailsComponents, GetComponentName);
                        }
                    //上传 组件：商品全息 创意
                    case ELocalMateriayType.ComponentGoodsHologram:
                        {
                            // This goods-hologram case takes the component editor and builder,
                            // separate from the SemAdvanceGoodsHologram template case above.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentGoodsHologram, Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor, BuildGoodsHologramComponents, GetComponentName);
                        }
                    //上传 组件：商品橱窗 创意
                    case ELocalMateriayType.ComponentGoodsWindow:
                        {
                            // Goods-window components use the goods-window editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentGoodsWindow, Prilarix.Data.V3.HuiChuan.ComponentGoodsWindowEditor, BuildGoodsWindowComponents, GetComponentName);
                        }
                    //上传 组件：服务预约 创意
                    case ELocalMateriayType.ComponentServiceBooking:
                        {
                            // Service-booking components use the service-booking editor and
                            // builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentServiceBooking, Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor, BuildServiceBookingComponents, GetComponentName);
                        }
                    //上传 组件：超长标签 创意
                    case ELocalMateriayType.ComponentLongLabel:
                        {
                            // Long-label components use the long-label editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentLongLabel, Prilarix.Data.V3.HuiChuan.ComponentLongLabelEditor, BuildLongLabelComponents, GetComponentName);
                        }
                    //上传 组件：超短标签 创意
                    case ELocalMateriayType.ComponentShortLabel:
                        {
                            // Short-label components use the short-label editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentShortLabel, Prilarix.Data.V3.HuiChuan.ComponentShortLabelEditor, BuildShortLabelComponents, GetComponentName);
                        }
                    //上传 组件：创意亮点 创意
                    case ELocalMateriayType.ComponentHighlights:
                        {
                            // Highlights components use the highlights editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentHighlights, Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor, BuildHighlightsComponents, GetComponentName);
                        }
                    //上传 组件：大图 创意
                    case ELocalMateriayType.ComponentSearchBigPic:
                        {
                            // Big-picture search components use the big-picture editor and
                            // builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentSearchBigPic, Prilarix.Data.V3.HuiChuan.ComponentSearchBigPicEditor, BuildSearchBigPicComponents, GetComponentName);
                        }
                    //上传 组件：搜索三图 创意
                    case ELocalMateriayType.ComponentSearchThreePic:
                        {
                            // The editor constant is spelled ComponentSeacherThreePicEditor, while
                            // the enum, template type and builder use SearchThreePic.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentSearchThreePic, Prilarix.Data.V3.HuiChuan.ComponentSeacherThreePicEditor, BuildSearchThreePicComponents, GetComponentName);
                        }
                    //上传 组件：单图 创意
                    case ELocalMateriayType.ComponentSinglePic:
                        {
                            // Last component case. Single-picture components use the
                            // single-picture editor and builder.
                            UploadComponentManager manager = new UploadComponentManager(_client);
                            return manager.UploadComponent(progress, iprogress, _account, dic, type, ETemplateType.ComponentSinglePic, Prilarix.Data.V3.HuiChuan.ComponentSinglePicEditor, BuildSinglePicComponents, GetComponentName);
                        }
                    // Any type without a case, including values outside the enum, ends here.
                    default:
                        // Returning Success with no upload means the caller cannot tell an
                        // unhandled type apart from a batch that really succeeded.
                        return ProgressState.Success;
                }
            }
            catch (Exception exp)
            {
                // The exception is logged with a resourced message and is not rethrown, so callers
                // see only the returned state.
                Log.Root.Error(Prilarix.HuiChuan.Resource.HuiChuan.EditTemplate_Err_CreativeUploadFailed, exp);
                // Failed is the only state produced by the catch; Cancel comes only from the early
                // check, apart from whatever the delegated uploaders return.
                return ProgressState.Failed;
            }
        }
    }
}
