// Written from its caller (SEMSeniorSupremeValid): the field keys of the short-video supreme
// creative that its switch matches. The validator lower-cases the column name before matching,
// so each key is its own name in lower case; the platform's field names are not in the sources.
namespace Prilarix.HuiChuan.Valid
{
    public static class SEMOEMSenior
    {
        public const string SHORT_VIDEO_SENIOR_SUPREME_C_TITLE = "short_video_senior_supreme_c_title";
        public const string SHORT_VIDEO_SENIOR_SUPREME_C_DESC = "short_video_senior_supreme_c_desc";
        public const string SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_LANDING_URL = "short_video_senior_supreme_community_landing_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_LANDING_URL_SHORT_VIDEO_DY = "short_video_senior_supreme_community_landing_url_short_video_dy";
        public const string SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_LANDING_URL_SHORT_VIDEO_KS = "short_video_senior_supreme_community_landing_url_short_video_ks";
        public const string SHORT_VIDEO_SENIOR_SUPREME_INTELLIGENT_JUMP_URL = "short_video_senior_supreme_intelligent_jump_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_COMMUNITY_DOWNLOAD_LANDING_URL = "short_video_senior_supreme_community_download_landing_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_SECONDARY_LANDING_PAGE_URL = "short_video_senior_supreme_secondary_landing_page_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_PC_URL = "short_video_senior_supreme_pc_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_DOWNLOAD_LANDING_URL = "short_video_senior_supreme_download_landing_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_DOWNLOAD_BUTTON_TEXT = "short_video_senior_supreme_download_button_text";
        public const string SHORT_VIDEO_SENIOR_SUPREME_BUTTON_TEXT = "short_video_senior_supreme_button_text";
        public const string SHORT_VIDEO_SENIOR_SUPREME_PC_URL_TEXT = "short_video_senior_supreme_pc_url_text";
        public const string SHORT_VIDEO_SENIOR_SUPREME_REVISE_OPEN_NAME = "short_video_senior_supreme_revise_open_name";
        public const string SHORT_VIDEO_SENIOR_SUPREME_CALL_PHONE = "short_video_senior_supreme_call_phone";
        public const string SHORT_VIDEO_SENIOR_SUPREME_CALL_PHONE_TEXT = "short_video_senior_supreme_call_phone_text";
        public const string SHORT_VIDEO_SENIOR_SUPREME_POP_URL = "short_video_senior_supreme_pop_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_GROUP_CHAT_QR_CODE_URL = "short_video_senior_supreme_group_chat_qr_code_url";
        public const string SHORT_VIDEO_SENIOR_SUPREME_EXTEND_FIELD_1 = "short_video_senior_supreme_extend_field_1";
        public const string SHORT_VIDEO_SENIOR_SUPREME_EXTEND_FIELD_2 = "short_video_senior_supreme_extend_field_2";
    }
}
