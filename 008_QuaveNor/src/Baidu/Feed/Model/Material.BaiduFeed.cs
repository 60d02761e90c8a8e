namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// The horizontal video cover the Baidu feed client (013 ClientHelper.CreateMaterial) copies from the
    /// creative into the material it sends: the cover's id and its address, as IdeaContent holds them.
    /// </summary>
    public partial class Material
    {
        public long? HorizontalCoverId { get; set; }

        public string HorizontalCover { get; set; }
    }
}
