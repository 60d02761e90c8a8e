using System;
using System.Collections.Generic;
using System.Linq;
using Kuaishou.Http;
using Prilarix.Common;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Kuaishou.API;

// The hosting-project (托管) calls that the Kuaishou feed client (003 Hosting) makes, in the form it calls
// them (QuaveNor.Kuaishou.Hosting.Create.Post(auth, info.ToPModel()) ...). No part holds a service for
// them, so each request is sent here through 044's transport (KuaishouHttpClient) with the account's
// Kuaishou credentials; the paths are never spelled in the code and are placeholders built from the calls'
// names. Money travels in thousandths of a yuan, times in epoch milliseconds, the schedule as JSON text.
namespace QuaveNor.Kuaishou.Hosting
{
    internal class HostingService : serviceBasic
    {
        internal Return<TData> Post<TData, TModel>(Auth auth, string path, TModel model) where TData : class, new() where TModel : class, new()
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return (Return<TData>)AdvertiserCall.AuthFail<TData>();
            return (Return<TData>)KuaishouHttpClient.PostWithRetry<TData, TModel>(h, BuildUrl(path, "", "hosting"), new PostData<TModel>(model), "POST", 3, false);
        }
    }

    public class Age
    {
        public int? min { get; set; }
        public int? max { get; set; }
    }

    public class IntelliExtendType
    {
        public bool no_age_break { get; set; }
        public bool no_gender_break { get; set; }
        public bool no_area_break { get; set; }
        public bool is_open { get; set; }
    }

    public class PlatformMinVersion
    {
        public double? min { get; set; }
        public double? max { get; set; }
    }

    public class PlatformType
    {
        public PlatformMinVersion android { get; set; }
        public PlatformMinVersion ios { get; set; }
    }

    public class AdDspTarget
    {
        public Age[] age { get; set; }
        public long[] population { get; set; }
        public long[] exclude_population { get; set; }
        public long[] paid_audience { get; set; }
        public string gender { get; set; }
        public long[] region_ids { get; set; }
        public int? user_type { get; set; }
        public IntelliExtendType intelli_extend { get; set; }
        public PlatformType platform { get; set; }
        public int? filter_converted_level { get; set; }
    }

    public class PhotoInfos
    {
        public long? photo_id { get; set; }
        public int? photo_orientation { get; set; }
        public string cover_image_token { get; set; }
    }

    public class FictionInfos
    {
        public long? fiction_id { get; set; }
        public PhotoInfos[] photo_infos { get; set; }
        public bool? smart_cover { get; set; }
        public string action_bar { get; set; }
        public string[] captions { get; set; }
        public string click_url { get; set; }
        public string actionbar_click_url { get; set; }
        public string web_uri { get; set; }
        public long? site_id { get; set; }
        public int? web_uri_type { get; set; }
    }

    public class NameRule
    {
        public bool? rule_enable { get; set; }
        public string campaign_name_rule { get; set; }
        public string unit_name_rule { get; set; }
        public string creative_name_rule { get; set; }
    }

    /// <summary>
    /// A hosting project as the create and update requests send it and the detail and list calls answer it.
    /// </summary>
    [Serializable]
    public class ProjectInfo
    {
        public long? advertiser_id { get; set; }
        public long? project_id { get; set; }
        public string name { get; set; }
        public int? hosting_scene { get; set; }
        public int[] scene_ids { get; set; }
        public int? put_status { get; set; }
        public long? campaign_id { get; set; }
        public int? campaign_type { get; set; }
        public long? app_id { get; set; }
        public string web_uri { get; set; }
        public bool? use_app_market { get; set; }
        public string[] app_store { get; set; }
        public int[] sticker_styles { get; set; }
        public string[] cover_slogans { get; set; }
        public string action_bar { get; set; }
        public string[] captions { get; set; }
        public string click_url { get; set; }
        public string actionbar_click_url { get; set; }
        public bool? auto_create_photo { get; set; }
        public long? begin_time { get; set; }
        public long? end_time { get; set; }
        public string schedule { get; set; }
        public long? day_budget { get; set; }
        public int? ocpx_action_type { get; set; }
        public long? cpa_bid { get; set; }
        public int? deep_conversion_type { get; set; }
        public long? deep_conversion_bid { get; set; }
        public long? site_id { get; set; }
        public bool? smart_cover { get; set; }
        public double? roi_ratio { get; set; }
        public long? consult_id { get; set; }
        public long? merchandise_id { get; set; }
        public int? merchandise_type { get; set; }
        public bool? asset_mining { get; set; }
        public long? fiction_id { get; set; }
        public int? web_uri_type { get; set; }
        public AdDspTarget ad_dsp_target { get; set; }
        public FictionInfos[] fiction_infos { get; set; }
        public PhotoInfos[] photo_infos { get; set; }
        public NameRule name_rule { get; set; }
    }

    public static class Material
    {
        public static class List
        {
            [Serializable]
            public class Model
            {
                public long advertiser_id { get; set; }
                public int? page { get; set; }
                public int? page_size { get; set; }
            }

            public class Data
            {
                public int total_count { get; set; }
                public List<ProjectInfo> details { get; set; }
            }

            public static Return<Data> Post(Auth auth, Model model) => new HostingService().Post<Data, Model>(auth, "material/list", model);
        }
    }

    public static class Detail
    {
        [Serializable]
        public class Model
        {
            public long advertiser_id { get; set; }
            public long project_id { get; set; }
        }

        public class Data : ProjectInfo { }

        public static Return<Data> Post(Auth auth, Model model) => new HostingService().Post<Data, Model>(auth, "detail", model);
    }

    public static class Create
    {
        public class Data
        {
            public long? project_id { get; set; }
        }

        public static Return<Data> Post(Auth auth, ProjectInfo model) => new HostingService().Post<Data, ProjectInfo>(auth, "create", model);
    }

    public static class Update
    {
        public class Data
        {
            public long? project_id { get; set; }
        }

        public static Return<Data> Post(Auth auth, ProjectInfo model) => new HostingService().Post<Data, ProjectInfo>(auth, "update", model);

        public static class PutStatus
        {
            [Serializable]
            public class Model
            {
                public long advertiser_id { get; set; }
                public long[] project_ids { get; set; }
                public int put_status { get; set; }
            }

            public class Data
            {
                public long[] invalid_project_ids { get; set; }
            }

            public static Return<Data> Post(Auth auth, Model model) => new HostingService().Post<Data, Model>(auth, "update/put_status", model);
        }
    }

    public static class Delete
    {
        [Serializable]
        public class Model
        {
            public long advertiser_id { get; set; }
            public long[] project_ids { get; set; }
        }

        public static Return<object> Post(Auth auth, Model model) => new HostingService().Post<object, Model>(auth, "delete", model);
    }
}

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// A hosting project between the client's model and the request/answer (003 Hosting: ToPModel, ToMyModel).
    /// Put status 1 runs the project, 2 pauses it.
    /// </summary>
    public static class HostingProjectExtensions
    {
        static long? Thousandths(double? v) => v == null ? null : (long)(v.Value * 1000);

        static double? Yuan(long? v) => v == null ? null : v.Value / 1000.0;

        static long? Millis(DateTime? d) => d == null ? null : new DateTimeOffset(d.Value).ToUnixTimeMilliseconds();

        static QuaveNor.Kuaishou.Hosting.AdDspTarget ToApi(Model.AdDspTarget o)
        {
            var t = ApiModelCopy.ToApi<QuaveNor.Kuaishou.Hosting.AdDspTarget>(o);
            if (t != null) t.region_ids = o.Regions;
            return t;
        }

        static Model.AdDspTarget ToModel(QuaveNor.Kuaishou.Hosting.AdDspTarget o)
        {
            var t = ApiModelCopy.ToModel<Model.AdDspTarget>(o);
            if (t != null) t.Regions = o.region_ids;
            return t;
        }

        public static QuaveNor.Kuaishou.Hosting.ProjectInfo ToPModel(this Model.HostingProjectInfo o)
        {
            if (o == null) return null;
            return new QuaveNor.Kuaishou.Hosting.ProjectInfo
            {
                advertiser_id = o.AccountId ?? 0,
                project_id = o.ProjectId,
                name = o.ProjectName,
                hosting_scene = o.HostingScene,
                scene_ids = o.SceneIds,
                put_status = o.Pause == null ? null : (o.Pause.Value ? 2 : 1),
                campaign_type = o.PlanType,
                app_id = o.AppId,
                web_uri = o.WebUri,
                use_app_market = o.UseAppMarket,
                app_store = o.AppStore,
                sticker_styles = o.StickerStyles,
                cover_slogans = o.CoverSlogans,
                action_bar = o.ActionBar,
                captions = o.Captions,
                click_url = o.ClickUrl,
                actionbar_click_url = o.ActionbarClickUrl,
                auto_create_photo = o.AutoCreatePhoto,
                begin_time = Millis(o.BeginTime),
                end_time = Millis(o.EndTime),
                schedule = MyJson.SerializeObject(o.Schedule),
                day_budget = Thousandths(o.DayBudget) ?? 0,
                ocpx_action_type = o.OcpxActionType,
                cpa_bid = Thousandths(o.CpaBid),
                deep_conversion_type = o.DeepConversionType,
                deep_conversion_bid = Thousandths(o.DeepConversionBid),
                site_id = o.SiteId,
                smart_cover = o.SmartCover,
                roi_ratio = o.RoiRatio,
                consult_id = o.ConsultId,
                merchandise_id = o.MerchandiseId,
                merchandise_type = o.MerchandiseType,
                asset_mining = o.AssetMining,
                fiction_id = o.FictionId,
                web_uri_type = o.WebUriType,
                ad_dsp_target = ToApi(o.Target),
                fiction_infos = ApiModelCopy.ToApi<QuaveNor.Kuaishou.Hosting.FictionInfos[]>(o.FictionInfos),
                photo_infos = ApiModelCopy.ToApi<QuaveNor.Kuaishou.Hosting.PhotoInfos[]>(o.PhotoInfos),
                name_rule = o.NameRule == null ? null : new QuaveNor.Kuaishou.Hosting.NameRule
                {
                    rule_enable = o.NameRule.RuleEnable,
                    campaign_name_rule = o.NameRule.PlanNameRule,
                    unit_name_rule = o.NameRule.GroupNameRule,
                    creative_name_rule = o.NameRule.IdeaNameRule,
                },
            };
        }

        public static Model.HostingProjectInfo ToMyModel(this QuaveNor.Kuaishou.Hosting.ProjectInfo o)
        {
            if (o == null) return null;
            return new Model.HostingProjectInfo
            {
                AccountId = o.advertiser_id,
                ProjectId = o.project_id,
                ProjectName = o.name,
                HostingScene = o.hosting_scene,
                SceneIds = o.scene_ids,
                PlanId = o.campaign_id,
                PlanType = o.campaign_type,
                Pause = o.put_status == 2,
                AppId = o.app_id,
                WebUri = o.web_uri,
                UseAppMarket = o.use_app_market,
                AppStore = o.app_store,
                StickerStyles = o.sticker_styles,
                CoverSlogans = o.cover_slogans,
                ActionBar = o.action_bar,
                Captions = o.captions,
                ClickUrl = o.click_url,
                ActionbarClickUrl = o.actionbar_click_url,
                AutoCreatePhoto = o.auto_create_photo,
                BeginTime = o.begin_time.ToDateTimeByMillisecond(),
                EndTime = o.end_time.ToDateTimeByMillisecond(),
                Schedule = (string.IsNullOrEmpty(o.schedule) ? null : o.schedule.Deserialize<List<List<int>>>()) ?? new List<List<int>>(),
                DayBudget = Yuan(o.day_budget),
                OcpxActionType = o.ocpx_action_type,
                CpaBid = Yuan(o.cpa_bid),
                DeepConversionType = o.deep_conversion_type,
                DeepConversionBid = Yuan(o.deep_conversion_bid),
                SiteId = o.site_id,
                SmartCover = o.smart_cover,
                RoiRatio = o.roi_ratio,
                ConsultId = o.consult_id,
                MerchandiseId = o.merchandise_id,
                MerchandiseType = o.merchandise_type,
                AssetMining = o.asset_mining,
                FictionId = o.fiction_id,
                WebUriType = o.web_uri_type,
                Target = ToModel(o.ad_dsp_target),
                FictionInfos = ApiModelCopy.ToModel<Model.FictionInfos[]>(o.fiction_infos),
                PhotoInfos = ApiModelCopy.ToModel<Model.PhotoInfos[]>(o.photo_infos),
                NameRule = o.name_rule == null ? null : new Model.NameRule
                {
                    RuleEnable = o.name_rule.rule_enable,
                    PlanNameRule = o.name_rule.campaign_name_rule,
                    GroupNameRule = o.name_rule.unit_name_rule,
                    IdeaNameRule = o.name_rule.creative_name_rule,
                },
            };
        }
    }
}
