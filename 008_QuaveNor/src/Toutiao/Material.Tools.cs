/*
 * Wraps a group of tool requests (DPA templates, dictionaries, products, details and videos; app
 * management and download packages; ad conversions; sites) behind methods that all follow one
 * pattern. Each method copies this, auth and usually the request model into a per-call holder
 * object. It then passes Results (array answers) or Result (single answers) two delegates: a
 * holder method typed Func<AuthHeader, Result<Rsp>> that fixes the ToolsService response type, and
 * a converter from that response to QuaveNor.Model types. Most converters are created once and
 * kept in static fields. Some methods pass returned data on to Methods.*_AddArray or
 * *_UpdateArray. A static constructor builds one shared instance.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Toutiao.Api;
using QuaveNor.Model;
using static QuaveNor.DataManager;
using QuaveNor.Toutiao.Model;
namespace QuaveNor.Toutiao
{
    public partial class Material : BasicApiToutiao
    {
        /// <summary>
        /// Stores this, auth and data in a new holder so its enl method carries them as state when
        /// it is handed to Results as the request delegate; enl's signature fixes the response type
        /// as ToolsService.DpaTemplateGetRsp. The second delegate turns that response into a
        /// DpaTemplateItem array for the ReturnArray. MethodImplOptions.NoInlining, here and on
        /// every member of this file, tells the JIT never to inline the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.DpaTemplateItem> GetDpaTemplates(QuaveNor.Auth auth, QuaveNor.Model.DpaTemplateGet data)
        {
            Material.io closure;
            closure = new Material.io();
            closure.enk = this;
            closure.auth = auth;
            closure.ddata = data;
            // The converter delegate is built only while the static field ecn is still null, so
            // the first call creates it and every later call reuses that same instance. This works
            // because egt is not tied to any call's holder; the request delegate is, so it is
            // rebuilt on each call.
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.DpaTemplateGetRsp, QuaveNor.Model.DpaTemplateItem>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.DpaTemplateGetRsp>>(closure.enl), Material.fp.ecn ?? (Material.fp.ecn = new Func<QuaveNor.Toutiao.Api.ToolsService.DpaTemplateGetRsp, QuaveNor.Model.DpaTemplateItem[]>(Material.fp.dzd.egt)));
        }

        /// <summary>
        /// Same flow as GetDpaTemplates, but the response type is DpaDictGetRsp and the converter
        /// cached in eco yields DpaDict items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.DpaDict> GetDpaBehaviourAvailables(QuaveNor.Auth auth, QuaveNor.Model.DpaBehaviourAvailables data)
        {
            Material.ip closure;
            closure = new Material.ip();
            closure.enm = this;
            closure.auth = auth;
            closure.ddata = data;
            // On the first call, eco is null and is set to a new delegate over egu; afterwards the
            // stored delegate is passed as is.
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.DpaDictGetRsp, QuaveNor.Model.DpaDict>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.DpaDictGetRsp>>(closure.enn), Material.fp.eco ?? (Material.fp.eco = new Func<QuaveNor.Toutiao.Api.ToolsService.DpaDictGetRsp, QuaveNor.Model.DpaDict[]>(Material.fp.dzd.egu)));
        }

        /// <summary>
        /// Sends through holder method enp, with response type DpaProductAvailablesRsp, and the
        /// converter cached in ecp yields ProductItem elements. Only this and auth are copied into
        /// the holder here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.ProductItem> GetDpaProductAvailables(QuaveNor.Auth auth, QuaveNor.Model.DpaProductAvailables data)
        {
            Material.iq closure;
            closure = new Material.iq();
            closure.eno = this;
            closure.auth = auth;
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.DpaProductAvailablesRsp, QuaveNor.Model.ProductItem>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.DpaProductAvailablesRsp>>(closure.enp), Material.fp.ecp ?? (Material.fp.ecp = new Func<QuaveNor.Toutiao.Api.ToolsService.DpaProductAvailablesRsp, QuaveNor.Model.ProductItem[]>(Material.fp.dzd.egv)));
        }

        /// <summary>
        /// Returns DpaDetail elements converted from a DpaDetailRsp; the request delegate is the
        /// holder's enr method and the converter is cached in ecq.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.DpaDetail> GetDpaDetails(QuaveNor.Auth auth, QuaveNor.Model.DpaDetailList data)
        {
            Material.ir closure;
            closure = new Material.ir();
            closure.enq = this;
            closure.auth = auth;
            closure.ddata = data;
            if ((closure.ddata.Filtering != null))
            {
                QuaveNor.Toutiao.Api.ToolsService.Filtering filtering;
                filtering = new QuaveNor.Toutiao.Api.ToolsService.Filtering();
                filtering.dpa_categories = closure.ddata.Filtering.dpa_categories;
                filtering.is_recommend = closure.ddata.Filtering.is_recommend;
                filtering.product_id = closure.ddata.Filtering.product_id;
                filtering.product_name = closure.ddata.Filtering.product_name;
            }
            // The holder built above, with this, auth and data, is the only per-call state that
            // reaches the request delegate.
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.DpaDetailRsp, QuaveNor.Model.DpaDetail>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.DpaDetailRsp>>(closure.enr), Material.fp.ecq ?? (Material.fp.ecq = new Func<QuaveNor.Toutiao.Api.ToolsService.DpaDetailRsp, QuaveNor.Model.DpaDetail[]>(Material.fp.dzd.egw)));
        }

        /// <summary>
        /// Returns DpaVideo elements converted from a DpaVideoRsp through holder method ent and the
        /// converter cached in ecr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.DpaVideo> GetDpaVideos(QuaveNor.Auth auth, QuaveNor.Model.DpaVideoList data)
        {
            Material.it closure;
            closure = new Material.it();
            closure.ens = this;
            closure.auth = auth;
            closure.ddata = data;
            if ((closure.ddata.Filtering != null))
            {
                QuaveNor.Toutiao.Api.ToolsService.Filtering filtering;
                filtering = new QuaveNor.Toutiao.Api.ToolsService.Filtering();
                filtering.product_platform_ids = closure.ddata.Filtering.product_platform_ids;
                filtering.product_ids = closure.ddata.Filtering.product_ids;
                filtering.start_time = closure.ddata.Filtering.start_time;
                filtering.end_time = closure.ddata.Filtering.end_time;
                filtering.image_mode = closure.ddata.Filtering.image_mode;
                filtering.package_id = closure.ddata.Filtering.package_id;
                filtering.package_name = closure.ddata.Filtering.package_name;
            }
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.DpaVideoRsp, QuaveNor.Model.DpaVideo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.DpaVideoRsp>>(closure.ent), Material.fp.ecr ?? (Material.fp.ecr = new Func<QuaveNor.Toutiao.Api.ToolsService.DpaVideoRsp, QuaveNor.Model.DpaVideo[]>(Material.fp.dzd.egx)));
        }

        /// <summary>
        /// Maps the model AppManagementTime to the ToolsService AppManagementTime, whose start_time
        /// and end_time are strings. Each string is whatever ToString returns for StartTime and
        /// EndTime, because no format or culture is passed. A null input returns null rather than
        /// an object with empty fields, so an absent time range stays absent. For non-null input,
        /// exactly these two fields are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Toutiao.Api.ToolsService.AppManagementTime ToDateTime(QuaveNor.Model.AppManagementTime data)
        {
            if ((data == null))
            {
                return null;
            }
            return new QuaveNor.Toutiao.Api.ToolsService.AppManagementTime() { end_time = data.EndTime.ToString(), start_time = data.StartTime.ToString() };
        }

        /// <summary>
        /// After the call, a non-null Datas array is passed to Methods.AppManagementInfo_AddArray
        /// together with the same auth. The ReturnArray itself is returned unchanged either way, so
        /// callers get the same object whether or not anything was passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.AppManagementInfo> GetAppManagementApps(QuaveNor.Auth auth, QuaveNor.Model.AppManagementApp data)
        {
            Material.iv closure;
            closure = new Material.iv();
            closure.enu = this;
            closure.auth = auth;
            closure.ddata = data;
            QuaveNor.ReturnArray<QuaveNor.Model.AppManagementInfo> result;
            result = this.Results<QuaveNor.Toutiao.Api.ToolsService.AppManagementAppRsp, QuaveNor.Model.AppManagementInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.AppManagementAppRsp>>(closure.env), Material.fp.ecs ?? (Material.fp.ecs = new Func<QuaveNor.Toutiao.Api.ToolsService.AppManagementAppRsp, QuaveNor.Model.AppManagementInfo[]>(Material.fp.dzd.egy)));
            // When Results leaves Datas null, the AddArray call is skipped, so that method never
            // receives a null array from here.
            if ((result.Datas != null))
            {
                Methods.AppManagementInfo_AddArray(closure.auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// Same shape as GetAppManagementApps, including the hand-off to
        /// AppManagementInfo_AddArray, and it shares the response type AppManagementAppRsp and the
        /// element type. The request delegate is enx and the converter is cached in ect, so the two
        /// methods can differ in both steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.AppManagementInfo> GetAppManagementAppList(QuaveNor.Auth auth, QuaveNor.Model.AppManagementApp data)
        {
            Material.iw closure;
            closure = new Material.iw();
            closure.enw = this;
            closure.auth = auth;
            closure.ddata = data;
            QuaveNor.ReturnArray<QuaveNor.Model.AppManagementInfo> result;
            result = this.Results<QuaveNor.Toutiao.Api.ToolsService.AppManagementAppRsp, QuaveNor.Model.AppManagementInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.AppManagementAppRsp>>(closure.enx), Material.fp.ect ?? (Material.fp.ect = new Func<QuaveNor.Toutiao.Api.ToolsService.AppManagementAppRsp, QuaveNor.Model.AppManagementInfo[]>(Material.fp.dzd.egz)));
            if ((result.Datas != null))
            {
                Methods.AppManagementInfo_AddArray(closure.auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// Returns AppManagementBookingRecordsInfo elements converted from an
        /// AppManagementBookingRecordsRsp. Unlike the two app-list methods, it passes nothing on to
        /// Methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.AppManagementBookingRecordsInfo> GetAppManagementBookingRecords(QuaveNor.Auth auth, QuaveNor.Model.AppManagementApp data)
        {
            Material.ix closure;
            closure = new Material.ix();
            closure.eny = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.AppManagementBookingRecordsRsp, QuaveNor.Model.AppManagementBookingRecordsInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.AppManagementBookingRecordsRsp>>(closure.enz), Material.fp.ecu ?? (Material.fp.ecu = new Func<QuaveNor.Toutiao.Api.ToolsService.AppManagementBookingRecordsRsp, QuaveNor.Model.AppManagementBookingRecordsInfo[]>(Material.fp.dzd.eha)));
        }

        /// <summary>
        /// Uses Result rather than Results: the converter cached in ecv returns a single
        /// AppDownloadPackageParse instead of an array, and the answer is a Return&lt;T&gt; instead
        /// of a ReturnArray&lt;T&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.AppDownloadPackageParse> ParseAppDownloadPackage(QuaveNor.Auth auth, QuaveNor.Model.AppManagementApp data)
        {
            Material.iy closure;
            closure = new Material.iy();
            closure.eoa = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<QuaveNor.Toutiao.Api.ToolsService.AppDownloadPackageParseRsp, QuaveNor.Model.AppDownloadPackageParse>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.AppDownloadPackageParseRsp>>(closure.eob), Material.fp.ecv ?? (Material.fp.ecv = new Func<QuaveNor.Toutiao.Api.ToolsService.AppDownloadPackageParseRsp, QuaveNor.Model.AppDownloadPackageParse>(Material.fp.dzd.ehb)));
        }

        /// <summary>
        /// Single-object counterpart for download packages: the AppDownloadPackageGetRsp response
        /// is converted into one AppDownloadPackage by the converter cached in ecw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.AppDownloadPackage> GetAppDownloadPackage(QuaveNor.Auth auth, QuaveNor.Model.AppManagementApp data)
        {
            Material.iz closure;
            closure = new Material.iz();
            closure.eoc = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<QuaveNor.Toutiao.Api.ToolsService.AppDownloadPackageGetRsp, QuaveNor.Model.AppDownloadPackage>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.AppDownloadPackageGetRsp>>(closure.eod), Material.fp.ecw ?? (Material.fp.ecw = new Func<QuaveNor.Toutiao.Api.ToolsService.AppDownloadPackageGetRsp, QuaveNor.Model.AppDownloadPackage>(Material.fp.dzd.ehc)));
        }

        /// <summary>
        /// Returns AppManagementExtendPackageInfo elements from an AppManagementExtendPackageRsp
        /// through holder method eof and the converter cached in ecx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.AppManagementExtendPackageInfo> GetAppManagementExtendPackages(QuaveNor.Auth auth, QuaveNor.Model.AppManagementApp data)
        {
            Material.ja closure;
            closure = new Material.ja();
            closure.eoe = this;
            closure.auth = auth;
            closure.ddata = data;
            if ((closure.ddata.Filtering != null))
            {
                new QuaveNor.Toutiao.Api.ToolsService.AppFiltering().status = closure.ddata.Filtering.status;
            }
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.AppManagementExtendPackageRsp, QuaveNor.Model.AppManagementExtendPackageInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.AppManagementExtendPackageRsp>>(closure.eof), Material.fp.ecx ?? (Material.fp.ecx = new Func<QuaveNor.Toutiao.Api.ToolsService.AppManagementExtendPackageRsp, QuaveNor.Model.AppManagementExtendPackageInfo[]>(Material.fp.dzd.ehd)));
        }

        /// <summary>
        /// Reads conversions as ToolsAdConvertCreateInfo elements and, when Datas is non-null,
        /// passes the array to Methods.AdConvertInfo_AddArray with the same auth. The result is
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertCreateInfo> ReadAdConverts(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvert data)
        {
            Material.jb closure;
            closure = new Material.jb();
            closure.eog = this;
            closure.auth = auth;
            closure.ddata = data;
            QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertCreateInfo> result;
            result = this.Results<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertReadRsp, QuaveNor.Model.ToolsAdConvertCreateInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertReadRsp>>(closure.eoh), Material.fp.ecy ?? (Material.fp.ecy = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertReadRsp, QuaveNor.Model.ToolsAdConvertCreateInfo[]>(Material.fp.dzd.ehe)));
            if ((result.Datas != null))
            {
                Methods.AdConvertInfo_AddArray(closure.auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// Here auth is passed straight to Result rather than stored in the holder, which receives
        /// only data and this. The converter eok is a method of this call's holder, so a new
        /// delegate is made on every call instead of being cached in a static field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.ToolsAdConvertCreateInfo> CreateAdConvert(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvert data)
        {
            Material.jc closure;
            closure = new Material.jc();
            closure.ddata = data;
            closure.eoi = this;
            QuaveNor.Return<QuaveNor.Model.ToolsAdConvertCreateInfo> result;
            result = this.Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertCreateRsp, QuaveNor.Model.ToolsAdConvertCreateInfo>(auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertCreateRsp>>(closure.eoj), new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertCreateRsp, QuaveNor.Model.ToolsAdConvertCreateInfo>(closure.eok));
            // A non-null Data is wrapped in a one-element array so it can go to
            // AdConvertInfo_AddArray, the same method that ReadAdConverts passes whole arrays to.
            if ((result.Data != null))
            {
                Methods.AdConvertInfo_AddArray(auth, new QuaveNor.Model.ToolsAdConvertCreateInfo[] {
                            result.Data});
            }
            return result;
        }

        /// <summary>
        /// Declared to return the non-generic Return, so callers see the typed Result&lt;object,
        /// ToolsAdConvertCreateInfo&gt; result only through that base type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return UpdateAdConvert(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvert data)
        {
            Material.jd closure;
            closure = new Material.jd();
            closure.eol = this;
            closure.auth = auth;
            closure.ddata = data;
            QuaveNor.Return<QuaveNor.Model.ToolsAdConvertCreateInfo> result;
            // The response type is plain object, and the converter eon is bound to this call's
            // holder. Like eok in CreateAdConvert, it is therefore created per call and not
            // cached.
            result = this.Result<object, QuaveNor.Model.ToolsAdConvertCreateInfo>(closure.auth, new Func<AuthHeader, Result<object>>(closure.eom), new Func<object, QuaveNor.Model.ToolsAdConvertCreateInfo>(closure.eon));
            // The update is passed on only when Status is 0; for any other status, nothing reaches
            // AdConvertInfo_UpdateArray. Data is wrapped in a one-element array, mirroring
            // CreateAdConvert.
            if ((result.Status == 0))
            {
                Methods.AdConvertInfo_UpdateArray(closure.auth, new QuaveNor.Model.ToolsAdConvertCreateInfo[] {
                            result.Data});
            }
            return result;
        }

        /// <summary>
        /// Produces the same element type as ReadAdConverts, but from a ToolsAdvConvertSelectRsp,
        /// and it passes nothing on to AdConvertInfo_AddArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertCreateInfo> SelectAdConverts(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvert data)
        {
            Material.je closure;
            closure = new Material.je();
            closure.eoo = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.ToolsAdvConvertSelectRsp, QuaveNor.Model.ToolsAdConvertCreateInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdvConvertSelectRsp>>(closure.eop), Material.fp.ecz ?? (Material.fp.ecz = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsAdvConvertSelectRsp, QuaveNor.Model.ToolsAdConvertCreateInfo[]>(Material.fp.dzd.ehf)));
        }

        /// <summary>
        /// Calls the single-type Result&lt;object&gt; overload, whose second argument is an
        /// Action&lt;object&gt; instead of a converter, so no model object is produced. The action
        /// is built once and kept in eda, like the cached converters elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return UpdateAdConvertState(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvert data)
        {
            Material.jf closure;
            closure = new Material.jf();
            closure.eoq = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<object>(closure.auth, new Func<AuthHeader, Result<object>>(closure.eor), Material.fp.eda ?? (Material.fp.eda = new Action<object>(Material.fp.dzd.ehg)));
        }

        /// <summary>
        /// Returns one ToolsAdConvertCreateInfo converted from a ToolsAdConvertPushRsp. Unlike
        /// CreateAdConvert, it passes nothing on to Methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.ToolsAdConvertCreateInfo> PushAdConvert(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvert data)
        {
            Material.jg closure;
            closure = new Material.jg();
            closure.eos = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertPushRsp, QuaveNor.Model.ToolsAdConvertCreateInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertPushRsp>>(closure.eot), Material.fp.edb ?? (Material.fp.edb = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertPushRsp, QuaveNor.Model.ToolsAdConvertCreateInfo>(Material.fp.dzd.ehh)));
        }

        /// <summary>
        /// Returns a single ToolsAdConvertDeepbidReadList, not an array, converted from a
        /// ToolsAdConvertDeepbidReadRsp by the converter cached in edc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.ToolsAdConvertDeepbidReadList> ReadAdConvertDeepbid(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvertDeepbidRead data)
        {
            Material.jh closure;
            closure = new Material.jh();
            closure.eou = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertDeepbidReadRsp, QuaveNor.Model.ToolsAdConvertDeepbidReadList>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertDeepbidReadRsp>>(closure.eov), Material.fp.edc ?? (Material.fp.edc = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertDeepbidReadRsp, QuaveNor.Model.ToolsAdConvertDeepbidReadList>(Material.fp.dzd.ehi)));
        }

        /// <summary>
        /// Same shape as UpdateAdConvertState: the response is typed object and handled by an
        /// Action&lt;object&gt; that is created on the first call and kept in edd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return UpdateAdConvertTrackUrl(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvertTrackUrl data)
        {
            Material.ji closure;
            closure = new Material.ji();
            closure.eow = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<object>(closure.auth, new Func<AuthHeader, Result<object>>(closure.eox), Material.fp.edd ?? (Material.fp.edd = new Action<object>(Material.fp.dzd.ehj)));
        }

        /// <summary>
        /// Returns ToolsAdConvertQueryList elements from a ToolsAdConvertQueryRsp through holder
        /// method eoz and the converter cached in ede.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertQueryList> QueryAdConverts(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvertQuery data)
        {
            Material.jj closure;
            closure = new Material.jj();
            closure.eoy = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertQueryRsp, QuaveNor.Model.ToolsAdConvertQueryList>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertQueryRsp>>(closure.eoz), Material.fp.ede ?? (Material.fp.ede = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsAdConvertQueryRsp, QuaveNor.Model.ToolsAdConvertQueryList[]>(Material.fp.dzd.ehk)));
        }

        /// <summary>
        /// Takes the same request model, ToolsAdConvertQuery, as QueryAdConverts. It uses the
        /// response type ToolsOptimizedTargetQueryRsp and yields ToolsAdConvertGetList elements
        /// through the converter cached in edf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertGetList> QueryOptimizedTargets(QuaveNor.Auth auth, QuaveNor.Model.ToolsAdConvertQuery data)
        {
            Material.jk closure;
            closure = new Material.jk();
            closure.epa = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.ToolsOptimizedTargetQueryRsp, QuaveNor.Model.ToolsAdConvertGetList>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsOptimizedTargetQueryRsp>>(closure.epb), Material.fp.edf ?? (Material.fp.edf = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsOptimizedTargetQueryRsp, QuaveNor.Model.ToolsAdConvertGetList[]>(Material.fp.dzd.ehl)));
        }

        /// <summary>
        /// Returns one ToolsSiteReadInfo converted from a ToolsSiteReadRsp. The request delegate is
        /// the holder's epe method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.ToolsSiteReadInfo> ReadSite(QuaveNor.Auth auth, QuaveNor.Model.ToolsSiteRead data)
        {
            Material.jl closure;
            closure = new Material.jl();
            closure.epc = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<QuaveNor.Toutiao.Api.ToolsService.ToolsSiteReadRsp, QuaveNor.Model.ToolsSiteReadInfo>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsSiteReadRsp>>(closure.epe), Material.fp.edg ?? (Material.fp.edg = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsSiteReadRsp, QuaveNor.Model.ToolsSiteReadInfo>(Material.fp.dzd.ehm)));
        }

        /// <summary>
        /// Returns Site elements converted from a ToolsSiteGetRsp through holder method epg and the
        /// converter cached in edh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.Site> GetSites(QuaveNor.Auth auth, QuaveNor.Model.ToolsSiteGetReq data)
        {
            Material.jm closure;
            closure = new Material.jm();
            closure.epf = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Results<QuaveNor.Toutiao.Api.ToolsService.ToolsSiteGetRsp, QuaveNor.Model.Site>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsSiteGetRsp>>(closure.epg), Material.fp.edh ?? (Material.fp.edh = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsSiteGetRsp, QuaveNor.Model.Site[]>(Material.fp.dzd.ehn)));
        }

        /// <summary>
        /// Shares the request model ToolsSiteRead with ReadSite but returns a single
        /// ToolsSitePreview, converted from a ToolsSitePreviewRsp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Return<QuaveNor.Model.ToolsSitePreview> PreviewSite(QuaveNor.Auth auth, QuaveNor.Model.ToolsSiteRead data)
        {
            Material.jn closure;
            closure = new Material.jn();
            closure.eph = this;
            closure.auth = auth;
            closure.ddata = data;
            return this.Result<QuaveNor.Toutiao.Api.ToolsService.ToolsSitePreviewRsp, QuaveNor.Model.ToolsSitePreview>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.ToolsSitePreviewRsp>>(closure.epi), Material.fp.edi ?? (Material.fp.edi = new Func<QuaveNor.Toutiao.Api.ToolsService.ToolsSitePreviewRsp, QuaveNor.Model.ToolsSitePreview>(Material.fp.dzd.eho)));
        }

        /// <summary>
        /// When Datas is non-null, the converted SiteList elements are passed to
        /// Methods.SiteList_AddArray with the same auth. The ReturnArray is returned unchanged
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.ReturnArray<QuaveNor.Model.SiteList> GetThirdSites(QuaveNor.Auth auth, QuaveNor.Model.toolsThirdSite data)
        {
            Material.jo closure;
            closure = new Material.jo();
            closure.epj = this;
            closure.auth = auth;
            closure.ddata = data;
            QuaveNor.ReturnArray<QuaveNor.Model.SiteList> result;
            result = this.Results<QuaveNor.Toutiao.Api.ToolsService.toolsThirdSiteRsp, QuaveNor.Model.SiteList>(closure.auth, new Func<AuthHeader, Result<QuaveNor.Toutiao.Api.ToolsService.toolsThirdSiteRsp>>(closure.epk), Material.fp.edj ?? (Material.fp.edj = new Func<QuaveNor.Toutiao.Api.ToolsService.toolsThirdSiteRsp, QuaveNor.Model.SiteList[]>(Material.fp.dzd.ehp)));
            if ((result.Datas != null))
            {
                Methods.SiteList_AddArray(closure.auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// Creates the ToolsService and DmpService objects eagerly, so both exist before any
        /// request method on this instance runs. Each Material gets its own pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Material()
        {
            toolsService = new QuaveNor.Toutiao.Api.ToolsService();
            dmpService = new QuaveNor.Toutiao.Api.DmpService();
        }

        /// <summary>
        /// The runtime runs a static constructor at most once per type, before the first static
        /// member access or instance creation. It stores one Material in instance, and that object
        /// runs the instance constructor above, so the shared instance has its own ToolsService and
        /// DmpService.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Material()
        {
            instance = new QuaveNor.Toutiao.Material();
        }
    }
}
