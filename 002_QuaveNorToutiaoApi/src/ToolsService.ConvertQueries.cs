/*
 * Turns each ToolsService request object into a query string by appending, in a fixed order, a
 * fragment from Endpoints.StringTable.PcdZNvPjW03 followed by the value of one request field. Each
 * builder starts with its own fresh StringBuilder and reads no instance fields. Every builder
 * except BuildClueQuery begins with the fragment for index 2940 and advertiser_id; BuildClueQuery
 * begins with index 4206 and the serialized advertiser_ids. Optional fields are appended only when
 * present, and list or object fields go through Prilarix.Common.MyJson.SerializeObject. No builder
 * keeps state between calls, so they can be called in any order.
 */
using System.Linq;
using System.Text;


namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from inlining this builder into its caller,
        /// and every builder in this file carries the same attribute. This builder has one required
        /// part and one optional part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildPicToVideoStatusQuery(ToolsService.ToolsPicToVideoStatusGetReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            // Index 2940 is paired with advertiser_id in every builder except BuildClueQuery.
            // Because advertiser_id is appended with no check, it always heads the query.
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            // IsNullOrEmpty skips both a null and an empty video_id, so the fragment for index
            // 13998 appears only when there is a value. For example, with advertiser_id 42 and
            // video_id null, the result is just PcdZNvPjW03(2940) followed by 42.
            if (!string.IsNullOrEmpty(o.video_id))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(13998) + o.video_id);
            }
            // ToString hands back the finished text, and the builder is discarded with the
            // method's frame.
            return query.ToString();
        }

        /// <summary>
        /// Appends advertiser_id and then up to eleven optional fields, always in the order written
        /// below. A missing field is left out entirely rather than sent with an empty value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildAdConvertSelectQuery(ToolsService.ToolsAdConvertSelectReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            // The external_url, package_name and itunes_url checks use IsNullOrEmpty, so an empty
            // string is dropped just like null.
            if (!string.IsNullOrEmpty(o.external_url))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14320) + o.external_url);
            }
            if (!string.IsNullOrEmpty(o.package_name))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14352) + o.package_name);
            }
            if (!string.IsNullOrEmpty(o.itunes_url))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14384) + o.itunes_url);
            }
            // fields is passed through MyJson.SerializeObject rather than ToString, so its value
            // goes into the query as serialized text under index 3040.
            if (o.fields != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(3040) + Prilarix.Common.MyJson.SerializeObject(o.fields));
            }
            // From here to the end only null is checked, so a non-null but empty value still adds
            // its fragment with nothing after it.
            if (o.advanced_creative_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14412) + o.advanced_creative_type);
            }
            if (o.app_schema != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14464) + o.app_schema);
            }
            if (o.promotion_content != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14492) + o.promotion_content);
            }
            if (o.landing_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14534) + o.landing_type);
            }
            // Index 14566 is the same fragment that BuildAdConvertDeepbidReadQuery uses for its
            // own delivery_range.
            if (o.delivery_range != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14566) + o.delivery_range);
            }
            if (o.app_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14602) + o.app_type);
            }
            if (o.marketing_scene != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14626) + o.marketing_scene);
            }
            return query.ToString();
        }

        /// <summary>
        /// Reads the same request type as BuildAdConvertSelectQuery and repeats its steps one for
        /// one, then appends marketing_purpose last. The two methods share no code, so a change to
        /// the common sequence has to be made in both for their output to stay alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildAdConvertSelectWithPurposeQuery(ToolsService.ToolsAdConvertSelectReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            // With identical input, everything up to and including marketing_scene matches what
            // BuildAdConvertSelectQuery returns, character for character.
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (!string.IsNullOrEmpty(o.external_url))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14320) + o.external_url);
            }
            if (!string.IsNullOrEmpty(o.package_name))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14352) + o.package_name);
            }
            if (!string.IsNullOrEmpty(o.itunes_url))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14384) + o.itunes_url);
            }
            if (o.fields != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(3040) + Prilarix.Common.MyJson.SerializeObject(o.fields));
            }
            if (o.advanced_creative_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14412) + o.advanced_creative_type);
            }
            if (o.app_schema != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14464) + o.app_schema);
            }
            if (o.promotion_content != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14492) + o.promotion_content);
            }
            if (o.landing_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14534) + o.landing_type);
            }
            if (o.delivery_range != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14566) + o.delivery_range);
            }
            if (o.app_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14602) + o.app_type);
            }
            if (o.marketing_scene != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14626) + o.marketing_scene);
            }
            // marketing_purpose, under index 14664, is the only step this builder adds, and it
            // always comes after marketing_scene. When it is null, the result equals
            // BuildAdConvertSelectQuery's result for the same request.
            if (o.marketing_purpose != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14664) + o.marketing_purpose);
            }
            return query.ToString();
        }

        /// <summary>
        /// Appends advertiser_id and then, in this order, the optional campaign_id,
        /// deep_external_action, delivery_range, convert_id, external_action, flow_control_mode and
        /// smart_bid_type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildAdConvertDeepbidReadQuery(ToolsService.ToolsAdConvertDeepbidReadReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            // campaign_id and convert_id are null-checked and then written with ToString. A
            // present value such as 7 adds the fragment followed by 7.
            if (o.campaign_id != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14706) + o.campaign_id.ToString());
            }
            if (!string.IsNullOrEmpty(o.deep_external_action))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14736) + o.deep_external_action);
            }
            // delivery_range is checked with IsNullOrEmpty here but only against null in
            // BuildAdConvertSelectQuery. As a result, an empty value is dropped here but still
            // adds the index 14566 fragment there.
            if (!string.IsNullOrEmpty(o.delivery_range))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14566) + o.delivery_range);
            }
            if (o.convert_id != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14784) + o.convert_id.ToString());
            }
            // The last three fields are only null-checked, so a non-null empty value still
            // contributes its fragment.
            if (o.external_action != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14812) + o.external_action);
            }
            if (o.flow_control_mode != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14850) + o.flow_control_mode);
            }
            if (o.smart_bid_type != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14892) + o.smart_bid_type);
            }
            return query.ToString();
        }

        /// <summary>
        /// Appends advertiser_id, then convert_ids in serialized form, a non-empty opt_status, and
        /// then page and page_size. The paging fragments come from indexes 2972 and 2988, which
        /// every paged builder in this file shares.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildAdvConvertSelectQuery(ToolsService.ToolsAdvConvertSelectReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (o.convert_ids != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14928) + Prilarix.Common.MyJson.SerializeObject(o.convert_ids));
            }
            if (!string.IsNullOrEmpty(o.opt_status))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14958) + o.opt_status);
            }
            // page and page_size are tested separately. For example, page 3 with no page_size adds
            // only the index 2972 fragment and 3 after the earlier parts.
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// Both parts are appended with no check, so every query this returns contains the
        /// advertiser_id fragment followed by the index 14784 convert_id fragment. Index 14784 is
        /// the same one BuildAdConvertDeepbidReadQuery uses for its optional convert_id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildAdConvertReadQuery(ToolsService.ToolsAdConvertReadReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(14784) + o.convert_id.ToString());
            return query.ToString();
        }

        /// <summary>
        /// creative_word_ids is added only when not null, and then as serialized text under index
        /// 14986. A null value leaves the query at advertiser_id alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildCreativeWordSelectQuery(ToolsService.ToolsCreativeWordSelectReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (o.creative_word_ids != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(14986) + Prilarix.Common.MyJson.SerializeObject(o.creative_word_ids));
            }
            return query.ToString();
        }

        /// <summary>
        /// Reads only advertiser_id from the request, so any two requests with the same
        /// advertiser_id give the same string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildInterestTagsSelectQuery(ToolsService.ToolsInterestTagsSelectReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            return query.ToString();
        }

        /// <summary>
        /// word_ids is serialized under index 15028 only when not null. Otherwise the query is
        /// advertiser_id alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildInterestTagsIdToWordQuery(ToolsService.ToolsInterestTagsId2wordReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (o.word_ids != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15028) + Prilarix.Common.MyJson.SerializeObject(o.word_ids));
            }
            return query.ToString();
        }

        /// <summary>
        /// words is serialized under index 15052 only when not null, mirroring
        /// BuildInterestTagsIdToWordQuery with a different index and field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildInterestTagsWordToIdQuery(ToolsService.ToolsInterestTagsWord2idReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (o.words != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15052) + Prilarix.Common.MyJson.SerializeObject(o.words));
            }
            return query.ToString();
        }

        /// <summary>
        /// Like BuildInterestTagsSelectQuery, this reads nothing but advertiser_id, so both return
        /// the same string for the same advertiser_id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildInterestActionCategoryQuery(ToolsService.ToolsInterestActionInterestCategoryReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            return query.ToString();
        }

        /// <summary>
        /// All four parts are appended with no check, in the order advertiser_id, query_words,
        /// action_scene, action_days, so every fragment is present in the result. action_scene is
        /// serialized, while action_days goes through ToString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildActionKeywordQuery(ToolsService.ToolsInterestActionActionKeywordReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            // Because query_words is concatenated directly, a null value leaves its fragment with
            // no text after it.
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15070) + o.query_words);
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15100) + Prilarix.Common.MyJson.SerializeObject(o.action_scene));
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15132) + o.action_days.ToString());
            return query.ToString();
        }

        /// <summary>
        /// Produces BuildActionKeywordQuery's output without the query_words step. action_scene and
        /// action_days use the same indexes 15100 and 15132 and are likewise unconditional.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildActionCategoryQuery(ToolsService.ToolsInterestActionCategoryReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15100) + Prilarix.Common.MyJson.SerializeObject(o.action_scene));
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15132) + o.action_days.ToString());
            return query.ToString();
        }

        /// <summary>
        /// query_words uses index 15070 as in BuildActionKeywordQuery, but here it is optional and
        /// an empty value is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildInterestKeywordQuery(ToolsService.ToolsInterestActionInterestKeywordReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (!string.IsNullOrEmpty(o.query_words))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15070) + o.query_words);
            }
            return query.ToString();
        }

        /// <summary>
        /// ids, tag_type and targeting_type are always appended, with ids serialized under index
        /// 7636. action_scene and action_days follow only when not null, and always after the
        /// required parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildActionIdToWordQuery(ToolsService.ToolsInterestActionId2wordReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(7636) + Prilarix.Common.MyJson.SerializeObject(o.ids));
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15162) + o.tag_type);
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15186) + o.targeting_type);
            // Here action_scene and action_days are null-checked, unlike in
            // BuildActionKeywordQuery and BuildActionCategoryQuery, where the same fragments are
            // always written.
            if (o.action_scene != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15100) + Prilarix.Common.MyJson.SerializeObject(o.action_scene));
            }
            if (o.action_days != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15132) + o.action_days.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// Has the same shape as BuildActionIdToWordQuery, except that a single id, written with
        /// ToString under index 15222, takes the place of the serialized ids list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildKeywordSuggestQuery(ToolsService.ToolsInterestActionKeywordSuggestReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15222) + o.id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15162) + o.tag_type);
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15186) + o.targeting_type);
            if (o.action_scene != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15100) + Prilarix.Common.MyJson.SerializeObject(o.action_scene));
            }
            if (o.action_days != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15132) + o.action_days.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// Two unconditional parts: advertiser_id, then playable_id under index 15234 via ToString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildPlayableValidateQuery(ToolsService.ToolsPlayableValidateReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15234) + o.playable_id.ToString());
            return query.ToString();
        }

        /// <summary>
        /// For example, with advertiser_id 5, playable_url null, status empty and page 2, both
        /// string checks skip their fields. The result is PcdZNvPjW03(2940) + 5 + PcdZNvPjW03(2972)
        /// + 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildPlayableListQuery(ToolsService.ToolsPlayableListGetReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (!string.IsNullOrEmpty(o.playable_url))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15264) + o.playable_url);
            }
            if (!string.IsNullOrEmpty(o.status))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15296) + o.status);
            }
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// ad_ids is serialized under index 3060 and inventory_type is added under index 15316,
        /// both with no check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildCommentQuery(ToolsService.ToolsCommentGetReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(3060) + Prilarix.Common.MyJson.SerializeObject(o.ad_ids));
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15316) + o.inventory_type);
            // start_time and end_time are only null-checked and written through ToString.
            // BuildCommentReplyQuery and BuildClueQuery use IsNullOrEmpty for the same fragments,
            // so a non-null empty value is kept here but dropped there.
            if (o.start_time != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15352) + o.start_time.ToString());
            }
            if (o.end_time != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15380) + o.end_time.ToString());
            }
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// comment_id under index 15404 and inventory_type under index 15316 are required parts and
        /// come right after advertiser_id, before any optional time or paging part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildCommentReplyQuery(ToolsService.ToolsCommentReplyGetReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15404) + o.comment_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15316) + o.inventory_type);
            // Empty or null time strings are skipped, so the query carries only the bounds that
            // were actually given.
            if (!string.IsNullOrEmpty(o.start_time))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15352) + o.start_time);
            }
            if (!string.IsNullOrEmpty(o.end_time))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15380) + o.end_time);
            }
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// ad_ids shares index 3060 with BuildCommentQuery and is serialized with no null check, so
        /// its fragment is always present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildDiagnosisAdQuery(ToolsService.ToolsDiagnosisAdGetReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(3060) + Prilarix.Common.MyJson.SerializeObject(o.ad_ids));
            return query.ToString();
        }

        /// <summary>
        /// Four required parts, always in this order: advertiser_id, ad_id under index 5210,
        /// inventory_type under index 15316, and type under index 15432.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildDiagnosisAdCurveQuery(ToolsService.ToolsDiagnosisAdCurveReq o)
        {
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(5210) + o.ad_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15316) + o.inventory_type);
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15432) + o.type);
            return query.ToString();
        }

        /// <summary>
        /// filtering is serialized under index 3014 only when not null. Paging then follows the
        /// shared 2972 and 2988 pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildUnionFlowPackageQuery(ToolsService.ToolsUnionFlowPackageGetReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            if (o.filtering != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(3014) + Prilarix.Common.MyJson.SerializeObject(o.filtering));
            }
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// filter is serialized under index 15448 with no check, so its fragment is always present,
        /// while page and page_size stay optional.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildUnionFlowPackageReportQuery(ToolsService.ToolsUnionFlowPackageReportReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(15448) + Prilarix.Common.MyJson.SerializeObject(o.filter));
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }

        /// <summary>
        /// The only builder that does not open with index 2940. It starts with index 4206 and the
        /// serialized advertiser_ids list, then adds the optional time bounds and paging as
        /// BuildCommentReplyQuery does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildClueQuery(ToolsService.ToolsClueGetReq o)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(4206) + Prilarix.Common.MyJson.SerializeObject(o.advertiser_ids));
            if (!string.IsNullOrEmpty(o.start_time))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15352) + o.start_time);
            }
            if (!string.IsNullOrEmpty(o.end_time))
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(15380) + o.end_time);
            }
            // When neither time bound nor paging is set, the result is just the advertiser_ids
            // part.
            if (o.page != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            }
            if (o.page_size != null)
            {
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            }
            return query.ToString();
        }
    }
}
