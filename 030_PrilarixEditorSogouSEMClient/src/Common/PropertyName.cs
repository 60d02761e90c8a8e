// The property names the default columns of ColumnConfigHelper bind to, which no part held:
// written from that caller, each the name it is read under (the grid rows' members of that name).
namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public static class PropertyName
    {
        public const string IsAreaSetting = "IsAreaSetting";
        public const string acc_avg_price = "acc_avg_price";
        public const string acc_budget = "acc_budget";
        public const string acc_click_radio = "acc_click_radio";
        public const string acc_clicks = "acc_clicks";
        public const string acc_cost = "acc_cost";
        public const string acc_id = "acc_id";
        public const string acc_name = "acc_name";
        public const string acc_shows = "acc_shows";
        public const string conver_id = "conver_id";
        public const string convert_ratio = "convert_ratio";
        public const string convert_total_cost = "convert_total_cost";
        public const string convert_total_count = "convert_total_count";
        public const string convert_total_value = "convert_total_value";
        public const string creative_assess_avg_score = "creative_assess_avg_score";
        public const string creative_assess_score = "creative_assess_score";
        public const string describe1 = "describe1";
        public const string dt = "dt";
        public const string group_name = "group_name";
        public const string info = "info";
        public const string keyword = "keyword";
        public const string keyword_id = "keyword_id";
        public const string keyword_roi = "keyword_roi";
        public const string left_budget = "left_budget";
        public const string mDescribe1 = "mDescribe1";
        public const string mTitle = "mTitle";
        public const string m_opt_mode_url = "m_opt_mode_url";
        public const string m_show_domain = "m_show_domain";
        public const string m_visit_url = "m_visit_url";
        public const string match_name = "match_name";
        public const string opt_mode_url = "opt_mode_url";
        public const string p_name = "p_name";
        public const string pc_dest_url = "pc_dest_url";
        public const string pc_show_url = "pc_show_url";
        public const string pic_url = "pic_url";
        public const string plan_budget = "plan_budget";
        public const string plan_budget_cost_rate = "plan_budget_cost_rate";
        public const string plan_cost = "plan_cost";
        public const string plan_name = "plan_name";
        public const string price = "price";
        public const string price_method_key = "price_method_key";
        public const string rank = "rank";
        public const string rank_10_price = "rank_10_price";
        public const string rank_1_price = "rank_1_price";
        public const string rank_3_price = "rank_3_price";
        public const string rank_5_price = "rank_5_price";
        public const string rank_id = "rank_id";
        public const string rd_type = "rd_type";
        public const string reportLevelName = "reportLevelName";
        public const string sb_reason = "sb_reason";
        public const string status = "status";
        public const string stg_cost = "stg_cost";
        public const string summary = "summary";
        public const string time_from = "time_from";
        public const string time_to = "time_to";
        public const string title = "title";
        public const string url = "url";
    }
}
