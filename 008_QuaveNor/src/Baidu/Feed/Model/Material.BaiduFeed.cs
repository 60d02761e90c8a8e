namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// The horizontal video cover the Baidu feed client (013 ClientHelper.CreateMaterial) copies from the
    /// creative into the material it sends: the cover's id and its address, as IdeaContent holds them.
    /// </summary>
    public partial class Material
    {
        /// <summary>
        /// 013 BatchAddPublishAccountItem's copy of a material for each creative it sends (CopyMaterial()):
        /// a deep copy made through the material's own JSON form, so the copy's changes leave this one as it is.
        /// </summary>
        public Material CopyMaterial() =>
            Newtonsoft.Json.JsonConvert.DeserializeObject<Material>(Newtonsoft.Json.JsonConvert.SerializeObject(this));

        public long? HorizontalCoverId { get; set; }

        public string HorizontalCover { get; set; }

        /// <summary>The poster's id beside Poster (013 ModuleNewCopy clears it when a creative goes to another account).</summary>
        public long? Posterid { get; set; }

        /// <summary>deeplink地址 (013 MFastAdd.CreateIdea: the row's ulink)</summary>
        public string UlkUrl { get; set; }

        /// <summary>schema跳转地址 (013 MFastAdd.CreateIdea: the row's ulinkscheme)</summary>
        public string UlkScheme { get; set; }
    }
}
