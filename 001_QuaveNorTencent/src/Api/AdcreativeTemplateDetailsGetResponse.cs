/*
 * Plain property-only classes that carry the details of one ad creative template and the rules
 * attached to it, with no methods or checks of their own. AdcreativeTemplateDetail is the root,
 * and the smaller classes below describe the entries of its unsupport lists, each scoped by a
 * site_set string array. Collections mix arrays and List types, and each stays null until a caller
 * assigns it.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    public class AdcreativeTemplateDetail
    {
        public long adcreative_template_id { get; set; }
        public string adcreative_template_name { get; set; }
        public string adcreative_template_description { get; set; }
        public string adcreative_template_size { get; set; }
        public string adcreative_template_style { get; set; }

        public adcreative_sample_image_list[] adcreative_sample_image_list { get; set; }

        public ad_attributes[] ad_attributes { get; set; }

        public List<adcreative_attributes> adcreative_attributes { get; set; }

        /// <summary>
        /// adcreative_elements reuses the adcreative_attributes element type, so both lists hold
        /// entries of the same shape.
        /// </summary>
        public List<adcreative_attributes> adcreative_elements { get; set; }

        public String[] support_page_type { get; set; }
        public List<support_billing_spec_list> support_billing_spec_list { get; set; }

        public List<unsupport_billing_spec_list> unsupport_billing_spec_list { get; set; }

        public List<unsupport_ad_attributes_spec_list> unsupport_ad_attributes_spec_list { get; set; }

        /// <summary>
        /// Reuses the unsupport_ad_attributes_spec_list type, giving creative attributes the same
        /// site_set, name and unsupport_type fields.
        /// </summary>
        public List<unsupport_ad_attributes_spec_list> unsupport_adcreative_attributes_spec_list { get; set; }

        public List<unsupport_siteset_detail_spec> unsupport_siteset_detail_spec { get; set; }

        /// <summary>
        /// Holds a single instance despite its plural name, unlike the neighbouring collections.
        /// </summary>
        public support_dynamic_ability_spec_list support_dynamic_ability_spec_list { get; set; }

        public String[] support_bid_mode_list { get; set; }

        public List<unsupport_bid_mode_list> unsupport_bid_mode_list { get; set; }
    }

    public class unsupport_bid_mode_list
    {
        public string[] site_set { get; set; }
        public string[] bid_mode_list { get; set; }
    }

    public class unsupport_billing_spec_list
    {
        public string[] site_set { get; set; }
        public string billing_event { get; set; }
        public long min_price { get; set; }
        public long max_price { get; set; }
        public string unsupport_type { get; set; }
    }

    public class unsupport_ad_attributes_spec_list
    {
        public string[] site_set { get; set; }

        public string name { get; set; }

        public string unsupport_type { get; set; }
    }

    public class unsupport_siteset_detail_spec
    {
        public string[] site_set { get; set; }
    }
}
