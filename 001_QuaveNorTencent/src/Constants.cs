namespace QuaveNor.Tencent
{
    /// <summary>
    /// The column names that the account service (Api.AccountService) asks for in its "fields" lists.
    /// Each is the name of the property of the response type that the column fills.
    /// </summary>
    internal static class Constants
    {
        /// <summary>the advertiser query asks for it first; AccountAdvertiser_getType holds it as account_id.</summary>
        internal const string AccountNO = "account_id";
        /// <summary>the realtime-cost query lists it beside campaign_id and cost; the only other column of AccountRealtimeCost_getType is adgroup_id.</summary>
        internal const string CampaignId = "adgroup_id";
        internal const string ad_qualification_image = "ad_qualification_image";
        internal const string ad_qualification_image_id_list = "ad_qualification_image_id_list";
        internal const string amount = "amount";
        internal const string balance = "balance";
        internal const string campaign_id = "campaign_id";
        internal const string certification_image = "certification_image";
        internal const string contact_person = "contact_person";
        internal const string contact_person_email = "contact_person_email";
        internal const string contact_person_mobile = "contact_person_mobile";
        internal const string contact_person_telephone = "contact_person_telephone";
        internal const string corporate_image_logo = "corporate_image_logo";
        internal const string corporate_image_name = "corporate_image_name";
        internal const string corporation_licence = "corporation_licence";
        internal const string corporation_name = "corporation_name";
        internal const string cost = "cost";
        internal const string customized_industry = "customized_industry";
        internal const string daily_budget = "daily_budget";
        internal const string date = "date";
        internal const string description = "description";
        internal const string expense = "expense";
        internal const string external_bill_no = "external_bill_no";
        internal const string fund_status = "fund_status";
        internal const string fund_type = "fund_type";
        internal const string fundlist = "fundlist";
        internal const string identity_number = "identity_number";
        internal const string income = "income";
        internal const string individual_qualification = "individual_qualification";
        internal const string industry_name = "industry_name";
        internal const string industry_qualification_image = "industry_qualification_image";
        internal const string industry_qualification_image_id_list = "industry_qualification_image_id_list";
        internal const string post_balance = "post_balance";
        internal const string realtime_cost = "realtime_cost";
        internal const string reject_message = "reject_message";
        internal const string system_industry_id = "system_industry_id";
        internal const string system_status = "system_status";
        internal const string trade_type = "trade_type";
        internal const string website = "website";
        internal const string website_domain = "website_domain";
        internal const string website_icp_image = "website_icp_image";
        internal const string website_icp_image_id = "website_icp_image_id";
        internal const string websites = "websites";
        internal const string wechat_account_id = "wechat_account_id";
        internal const string wechat_account_name = "wechat_account_name";
        internal const string wechat_spec = "wechat_spec";
    }
}
