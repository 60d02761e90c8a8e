namespace QuaveNor.Toutiao.Api
{
    public partial class CreativeService
    {
        // The forms 065 ProceduralIdeaControl sets on a custom creative: the API fields above.
        public partial class CustomCreativeList
        {
            [Newtonsoft.Json.JsonIgnore]
            public SubTitleMaterial SubTitleMaterial { get { return sub_title_material; } set { sub_title_material = value; } }
            [Newtonsoft.Json.JsonIgnore]
            public int? DerivePosterCid { get { return derive_poster_cid; } set { derive_poster_cid = value; } }
            [Newtonsoft.Json.JsonIgnore]
            public string ThirdPartyId { get { return third_party_id; } set { third_party_id = value; } }
        }

        public partial class SubTitleMaterial
        {
            [Newtonsoft.Json.JsonIgnore]
            public string SubTitle { get { return sub_title; } set { sub_title = value; } }
        }
    }
}
