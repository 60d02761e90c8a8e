using System.Linq;
using QuaveNor.Toutiao.Adapter;
using QuaveNor.Toutiao.Api;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Toutiao
{
    // Written from Material.Tools's calls: the request closures (io-jo) and the shared mappers (fp) that its methods
    // hand to Result/Results. Each closure builds the request of one part-002 endpoint from the model it was given.
    public partial class Material
    {
        sealed class io { public Material enk; public Auth auth; public DpaTemplateGet ddata;
            internal Api.Result<DpaTemplateGetRsp> enl(AuthHeader h) => enk.toolsService.dpa_template_get(h, new DpaTemplateGetReq { advertiser_id = h.accountId, page = ddata.Page, page_size = ddata.PageSize }); }
        sealed class ip { public Material enm; public Auth auth; public DpaBehaviourAvailables ddata;
            internal Api.Result<DpaDictGetRsp> enn(AuthHeader h) => enm.toolsService.dpa_dict_get(h, new DpaDictGetReq { advertiser_id = h.accountId, platform_id = ddata.PlatformId }); }
        sealed class iq { public Material eno; public Auth auth;
            internal Api.Result<DpaProductAvailablesRsp> enp(AuthHeader h) => eno.toolsService.dpa_product_availables(h, new DpaProductAvailablesReq { advertiser_id = h.accountId }); }
        sealed class ir { public Material enq; public Auth auth; public DpaDetailList ddata;
            internal Api.Result<DpaDetailRsp> enr(AuthHeader h) => enq.toolsService.dpa_detail_get(h, new DpaDetailReq { advertiser_id = h.accountId, platform_id = ddata.PlatformId, filtering = ddata.Filtering, page = ddata.Page, page_size = ddata.PageSize }); }
        sealed class it { public Material ens; public Auth auth; public DpaVideoList ddata;
            internal Api.Result<DpaVideoRsp> ent(AuthHeader h) => ens.toolsService.dpa_video_get(h, new DpaVideoReq { advertiser_id = h.accountId, filtering = ddata.Filtering, page = ddata.Page, page_size = ddata.PageSize }); }
        sealed class iv { public Material enu; public Auth auth; public AppManagementApp ddata;
            internal Api.Result<AppManagementAppRsp> env(AuthHeader h) => enu.toolsService.tools_app_management_app_get(h, new AppManagementAppReq { advertiser_id = h.accountId, search_key = ddata.SearchKey, search_type = ddata.SearchType?.ToString(), status = ddata.Status?.ToString(), page = ddata.Page, page_size = ddata.PageSize, create_time = enu.ToDateTime(ddata.CreateTime), publish_time = enu.ToDateTime(ddata.PublishTime) }); }
        sealed class iw { public Material enw; public Auth auth; public AppManagementApp ddata;
            internal Api.Result<AppManagementAppRsp> enx(AuthHeader h) => enw.toolsService.tools_app_management_booking_get(h, new AppManagementBookingReq { advertiser_id = h.accountId, search_key = ddata.SearchKey, search_type = ddata.SearchType?.ToString(), status = ddata.Status?.ToString(), page = ddata.Page, page_size = ddata.PageSize, create_time = enw.ToDateTime(ddata.CreateTime), scheduled_publish_time = enw.ToDateTime(ddata.ScheduledPublishTime) }); }
        sealed class ix { public Material eny; public Auth auth; public AppManagementApp ddata;
            internal Api.Result<AppManagementBookingRecordsRsp> enz(AuthHeader h) => eny.toolsService.tools_app_management_booking_records_get(h, new AppManagementBookingRecordsReq { advertiser_id = h.accountId, package_id = ddata.PackageId, host_type = ddata.HostType?.ToString(), page = ddata.Page, page_size = ddata.PageSize, create_time = eny.ToDateTime(ddata.CreateTime) }); }
        sealed class iy { public Material eoa; public Auth auth; public AppManagementApp ddata;
            internal Api.Result<AppDownloadPackageParseRsp> eob(AuthHeader h) => eoa.toolsService.tools_download_package_parse(h, new AppDownloadPackageParseReq { advertiser_id = h.accountId, download_url = ddata.DownloadUrl }); }
        sealed class iz { public Material eoc; public Auth auth; public AppManagementApp ddata;
            internal Api.Result<AppDownloadPackageGetRsp> eod(AuthHeader h) => eoc.toolsService.tools_download_package_get(h, new AppDownloadPackageGetReq { advertiser_id = h.accountId, event_id = ddata.EventId }); }
        sealed class ja { public Material eoe; public Auth auth; public AppManagementApp ddata;
            internal Api.Result<AppManagementExtendPackageRsp> eof(AuthHeader h) => eoe.toolsService.tools_app_management_extend_package_list(h, new AppManagementExtendPackageReq { advertiser_id = h.accountId, package_id = ddata.PackageId, filtering = ddata.Filtering, page = ddata.Page, page_size = ddata.PageSize }); }
        sealed class jb { public Material eog; public Auth auth; public ToolsAdConvert ddata;
            internal Api.Result<ToolsAdConvertReadRsp> eoh(AuthHeader h) => eog.toolsService.tools_ad_convert_read(h, new ToolsAdConvertReadReq { advertiser_id = h.accountId, convert_id = ddata.ConvertId }); }
        sealed class jc { public Material eoi; public ToolsAdConvert ddata;
            internal Api.Result<ToolsAdConvertCreateRsp> eoj(AuthHeader h) => eoi.toolsService.tools_ad_convert_create(h, AdapterMaterial.AdapterAdConvert.ToReq(ddata));
            internal ToolsAdConvertCreateInfo eok(ToolsAdConvertCreateRsp r) { var i = ddata.ToInfo(); i.Id = r.id; i.Status = r.status; i.ConvertDataType = r.convert_data_type; return i; } }
        sealed class jd { public Material eol; public Auth auth; public ToolsAdConvert ddata;
            internal Api.Result<object> eom(AuthHeader h) => eol.toolsService.tools_ad_convert_update(h, new ToolsAdConvertUpdateReq { advertiser_id = h.accountId, convert_id = ddata.ConvertId, download_url = ddata.DownloadUrl });
            internal ToolsAdConvertCreateInfo eon(object r) => ddata.ToInfo(); }
        sealed class je { public Material eoo; public Auth auth; public ToolsAdConvert ddata;
            internal Api.Result<ToolsAdvConvertSelectRsp> eop(AuthHeader h) => eoo.toolsService.tools_adv_convert_select(h, new ToolsAdvConvertSelectReq { advertiser_id = h.accountId, convert_ids = ddata.ConvertIds, page = ddata.Page, page_size = ddata.PageSize }); }
        sealed class jf { public Material eoq; public Auth auth; public ToolsAdConvert ddata;
            internal Api.Result<object> eor(AuthHeader h) => eoq.toolsService.tools_ad_convert_update_status(h, new ToolsAdConvertUpdateStatusReq { advertiser_id = h.accountId, convert_id = ddata.ConvertId, opt_status = ddata.OptStatus.ToString() }); }
        sealed class jg { public Material eos; public Auth auth; public ToolsAdConvert ddata;
            internal Api.Result<ToolsAdConvertPushRsp> eot(AuthHeader h) => eos.toolsService.tools_ad_convert_push(h, new ToolsAdConvertPushReq { advertiser_id = h.accountId, convert_id = ddata.ConvertId, target_advertiser_ids = ddata.TargetAdvertiserIds }); }
        sealed class jh { public Material eou; public Auth auth; public ToolsAdConvertDeepbidRead ddata;
            internal Api.Result<ToolsAdConvertDeepbidReadRsp> eov(AuthHeader h) => eou.toolsService.tools_ad_convert_deepbid(h, new ToolsAdConvertDeepbidReadReq { advertiser_id = h.accountId, convert_id = ddata.ConvertId, campaign_id = ddata.GroupId, deep_external_action = ddata.DeepExternalAction?.ToString(), delivery_range = ddata.DeliveryRange.ToString(), external_action = ddata.ExternalAction?.ToString(), flow_control_mode = ddata.FlowControlMode.ToString(), smart_bid_type = ddata.SmartBidType.ApiName() }); }
        sealed class ji { public Material eow; public Auth auth; public ToolsAdConvertTrackUrl ddata;
            internal Api.Result<object> eox(AuthHeader h) => eow.ToolsAdConvertTrackUrlUpdate(auth, ddata); }
        sealed class jj { public Material eoy; public Auth auth; public ToolsAdConvertQuery ddata;
            internal Api.Result<ToolsAdConvertQueryRsp> eoz(AuthHeader h) => eoy.ToolsAdConvertQuery(auth, ddata); }
        sealed class jk { public Material epa; public Auth auth; public ToolsAdConvertQuery ddata;
            internal Api.Result<ToolsOptimizedTargetQueryRsp> epb(AuthHeader h) => epa.ToolsAdConvertOptimizedTargetGet(auth, ddata); }
        sealed class jl { public Material epc; public Auth auth; public ToolsSiteRead ddata;
            internal Api.Result<ToolsSiteReadRsp> epe(AuthHeader h) => epc.ToolsSiteRead(auth, ddata); }
        sealed class jm { public Material epf; public Auth auth; public QuaveNor.Model.ToolsSiteGetReq ddata;
            internal Api.Result<ToolsSiteGetRsp> epg(AuthHeader h) => epf.ToolsSiteGet(auth, ddata); }
        sealed class jn { public Material eph; public Auth auth; public ToolsSiteRead ddata;
            internal Api.Result<ToolsSitePreviewRsp> epi(AuthHeader h) => eph.ToolsSitePreview(auth, ddata); }
        sealed class jo { public Material epj; public Auth auth; public toolsThirdSite ddata;
            internal Api.Result<toolsThirdSiteRsp> epk(AuthHeader h) => epj.ToolsThirdSiteGet(auth, ddata); }

        sealed class fp
        {
            public static readonly fp dzd = new fp();
            public static System.Func<DpaTemplateGetRsp, QuaveNor.Model.DpaTemplateItem[]> ecn;
            public static System.Func<DpaDictGetRsp, QuaveNor.Model.DpaDict[]> eco;
            public static System.Func<DpaProductAvailablesRsp, QuaveNor.Model.ProductItem[]> ecp;
            public static System.Func<DpaDetailRsp, QuaveNor.Model.DpaDetail[]> ecq;
            public static System.Func<DpaVideoRsp, QuaveNor.Model.DpaVideo[]> ecr;
            public static System.Func<AppManagementAppRsp, AppManagementInfo[]> ecs, ect;
            public static System.Func<AppManagementBookingRecordsRsp, AppManagementBookingRecordsInfo[]> ecu;
            public static System.Func<AppDownloadPackageParseRsp, AppDownloadPackageParse> ecv;
            public static System.Func<AppDownloadPackageGetRsp, AppDownloadPackage> ecw;
            public static System.Func<AppManagementExtendPackageRsp, AppManagementExtendPackageInfo[]> ecx;
            public static System.Func<ToolsAdConvertReadRsp, ToolsAdConvertCreateInfo[]> ecy;
            public static System.Func<ToolsAdvConvertSelectRsp, ToolsAdConvertCreateInfo[]> ecz;
            public static System.Action<object> eda, edd;
            public static System.Func<ToolsAdConvertPushRsp, ToolsAdConvertCreateInfo> edb;
            public static System.Func<ToolsAdConvertDeepbidReadRsp, ToolsAdConvertDeepbidReadList> edc;
            public static System.Func<ToolsAdConvertQueryRsp, ToolsAdConvertQueryList[]> ede;
            public static System.Func<ToolsOptimizedTargetQueryRsp, ToolsAdConvertGetList[]> edf;
            public static System.Func<ToolsSiteReadRsp, ToolsSiteReadInfo> edg;
            public static System.Func<ToolsSiteGetRsp, QuaveNor.Model.Site[]> edh;
            public static System.Func<ToolsSitePreviewRsp, QuaveNor.Model.ToolsSitePreview> edi;
            public static System.Func<toolsThirdSiteRsp, QuaveNor.Model.SiteList[]> edj;

            internal QuaveNor.Model.DpaTemplateItem[] egt(DpaTemplateGetRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterDpaTemplate(a).ToModel()).ToArray();
            internal QuaveNor.Model.DpaDict[] egu(DpaDictGetRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterDpaDict(a).ToModel()).ToArray();
            internal QuaveNor.Model.ProductItem[] egv(DpaProductAvailablesRsp r) => r.dpa_product_availables?.Select(a => new AdapterMaterial.AdapterDpaProductItem(a).ToModel()).ToArray();
            internal QuaveNor.Model.DpaDetail[] egw(DpaDetailRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterDpaDetail(a).ToModel()).ToArray();
            internal QuaveNor.Model.DpaVideo[] egx(DpaVideoRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterDpaDpaVideo(a).ToModel()).ToArray();
            internal AppManagementInfo[] egy(AppManagementAppRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterAppManagement(a).ToModel()).ToArray();
            internal AppManagementInfo[] egz(AppManagementAppRsp r) => egy(r);
            internal AppManagementBookingRecordsInfo[] eha(AppManagementBookingRecordsRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterAppManagementBookingRecords(a).ToModel()).ToArray();
            internal AppDownloadPackageParse ehb(AppDownloadPackageParseRsp r) => new AppDownloadPackageParse { EventId = r.event_id };
            internal AppDownloadPackage ehc(AppDownloadPackageGetRsp r) => new AppDownloadPackage { PackageStatus = r.package_status };
            internal AppManagementExtendPackageInfo[] ehd(AppManagementExtendPackageRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterAppManagementExtendPackage(a).ToModel()).ToArray();
            internal ToolsAdConvertCreateInfo[] ehe(ToolsAdConvertReadRsp r) => new[] { new AdapterMaterial.AdapterAdConvert(r).ToModel() };
            internal ToolsAdConvertCreateInfo[] ehf(ToolsAdvConvertSelectRsp r) => r.ad_convert_list?.Select(a => new AdapterMaterial.AdapterAdConvertList(a).ToModel()).ToArray();
            internal void ehg(object r) { }
            internal ToolsAdConvertCreateInfo ehh(ToolsAdConvertPushRsp r) => new ToolsAdConvertCreateInfo { Id = r.id };
            internal ToolsAdConvertDeepbidReadList ehi(ToolsAdConvertDeepbidReadRsp r) => new ToolsAdConvertDeepbidReadList { SuccessList = r.success_list };
            internal void ehj(object r) { }
            internal ToolsAdConvertQueryList[] ehk(ToolsAdConvertQueryRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterAdConvertQuery(a).ToModel()).ToArray();
            internal ToolsAdConvertGetList[] ehl(ToolsOptimizedTargetQueryRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterAdConvertGet(a).ToModel()).ToArray();
            internal ToolsSiteReadInfo ehm(ToolsSiteReadRsp r) => new ToolsSiteReadInfo { Bricks = r.bricks };
            internal QuaveNor.Model.Site[] ehn(ToolsSiteGetRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterSite(a).ToModel()).ToArray();
            internal QuaveNor.Model.ToolsSitePreview eho(ToolsSitePreviewRsp r) => new QuaveNor.Model.ToolsSitePreview { Url = r.url };
            internal QuaveNor.Model.SiteList[] ehp(toolsThirdSiteRsp r) => r.list?.Select(a => new AdapterMaterial.AdapterSiteList(a).ToModel()).ToArray();
        }
    }
}
