/*
 * Snake_case counterpart of ProgramIdeaInfo keyed by unit_id, carrying the same creative fields
 * and photo_list array but no plan, group or timestamp fields.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    public class advancedProgrammedCreativeInfo
    {
        public long unit_id { get; set; }
        public string package_name { get; set; }
        public string[] horizontal_photo_ids { get; set; }
        public string[] vertical_photo_ids { get; set; }
        public string[] cover_image_tokens { get; set; }
        public string[] cover_image_urls { get; set; }
        /// <summary>
        /// Non-nullable, so an unset site_id reads as 0, whereas SiteId in ProgramIdeaInfo stays
        /// null.
        /// </summary>
        public long site_id { get; set; }
        public int[] sticker_styles { get; set; }
        public string[] cover_slogans { get; set; }
        public string action_bar { get; set; }
        public string[] captions { get; set; }
        public string click_url { get; set; }
        public string actionbar_click_url { get; set; }
        /// <summary>
        /// put_status is a plain int rather than EPutStatus, so any conversion between the two
        /// classes needs a cast.
        /// </summary>
        public int put_status { get; set; }
        public int view_status { get; set; }
        public string view_status_reason { get; set; }
        public int? creative_category { get; set; }
        public string[] creative_tag { get; set; }
        public  PhotoList[] photo_list { get; set; }
    }
}
