/*
 * Declares fifty-six volatile int fields for daily ad-group report metrics, from impressions,
 * clicks and cost through orders, refunds, live-room entries, store visits, forms, carts and
 * consultation counts. Each starts at -1, so a field that was never assigned differs from a real
 * zero. Volatile makes a write on one thread visible to later reads on others. The class has no
 * base type, unlike the Plan report index classes that derive from base index types.
 */
namespace QuaveNor.Model
{
    public partial class PlanReportIndex
    {
        /// <summary>
        /// Every name here ends in 50, while PlanHcReportIndex and PlanTtReportIndex use 51. So
        /// day50 and day51, or adgroup_status50 and adgroup_status51, are distinct fields on
        /// separate classes.
        /// </summary>
        internal volatile int day50 = -1;
        internal volatile int adgroup_id50 = -1;
        internal volatile int adgroup_name50 = -1;
        internal volatile int adgroup_status50 = -1;
        internal volatile int show_cnt50 = -1;
        internal volatile int fivesec_play_owner_num50 = -1;
        internal volatile int fivesec_play_rate50 = -1;
        internal volatile int click_cnt50 = -1;
        /// <summary>
        /// ctr50, fivesec_play_rate50 above and the other rate or cost names are still int fields,
        /// so none of them can hold a fractional value.
        /// </summary>
        internal volatile int ctr50 = -1;
        internal volatile int cost50 = -1;
        internal volatile int cpm50 = -1;
        internal volatile int cpc50 = -1;
        internal volatile int nebula_order_cnt50 = -1;
        internal volatile int action_cnt50 = -1;
        internal volatile int conversions_cost50 = -1;
        internal volatile int conversions_rate50 = -1;
        internal volatile int con_c_to_o_rate50 = -1;
        /// <summary>
        /// The pay and refund fields are separate slots, each with its own -1 default. A new metric
        /// needs a new field set to -1, with the same 50 suffix to match its neighbours.
        /// </summary>
        internal volatile int adv_pay_fee_signed50 = -1;
        internal volatile int adv_refund_amount_realtime50 = -1;
        internal volatile int adv_refund_amount_clk50 = -1;
        internal volatile int adv_refund_amount_imp50 = -1;
        internal volatile int adv_live_enter_cnt50 = -1;
        internal volatile int adv_live_enter_cost50 = -1;
        internal volatile int adv_effective_play50 = -1;
        internal volatile int adv_effective_play_cost50 = -1;
        internal volatile int like_cnt50 = -1;
        internal volatile int visit_jump_ad_or_detail_page_cnt50 = -1;
        internal volatile int ad_web_action50 = -1;
        internal volatile int transform_user_reserve_show_note_cnt50 = -1;
        internal volatile int jump_url_click_cnt50 = -1;
        internal volatile int sec_to_ec50 = -1;
        internal volatile int submit_form_num50 = -1;
        internal volatile int ecom_landingPage_visit_num50 = -1;
        internal volatile int ecom_product_detail_visit_num50 = -1;
        internal volatile int shop_visit_num50 = -1;
        internal volatile int ecom_isv_store_visit_num50 = -1;
        internal volatile int jshop_visit_num50 = -1;
        internal volatile int ecom_landing_page_submit_form_num50 = -1;
        internal volatile int ecom_isv_store_submit_form_num50 = -1;
        internal volatile int jshop_submit_form_num50 = -1;
        internal volatile int add_to_cart_cnt50 = -1;
        internal volatile int item_collected_cnt50 = -1;
        internal volatile int shop_collected_cnt50 = -1;
        internal volatile int shop_date_cnt50 = -1;
        internal volatile int pic_jump_live_enter_cnt50 = -1;
        internal volatile int atlas_second_type_click_cnt50 = -1;
        internal volatile int msg_consult_cnt50 = -1;
        internal volatile int carousel_slide_num50 = -1;
        internal volatile int tel_consult_cnt50 = -1;
        internal volatile int live_status_enter_cnt50 = -1;
        internal volatile int voice_consult_cnt50 = -1;
        internal volatile int video_consult_cnt50 = -1;
        /// <summary>
        /// The name speaks of a ratio, but the field is an int like the rest, so it cannot carry a
        /// fraction.
        /// </summary>
        internal volatile int msg_consult_within_3_min_ratio50 = -1;
        internal volatile int form_submit_ecommerce_order_num50 = -1;
        internal volatile int invalid_form_submit_count50 = -1;
        internal volatile int jsecond_check_durat50 = -1;
    }
}
