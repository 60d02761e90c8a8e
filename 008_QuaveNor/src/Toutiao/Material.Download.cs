using Newtonsoft.Json;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// The account's photo list as 008 Toutiao Download's full download reads it into the shared
    /// Material (DataClass&lt;Material&gt;): its page and its photos.
    /// </summary>
    public partial class Material
    {
        [JsonProperty("page")] public int Page { get; set; }
        [JsonProperty("page_size")] public int PageSize { get; set; }
        [JsonProperty("total_number")] public int TotalNumber { get; set; }
        [JsonProperty("total_page")] public int TotalPage { get; set; }
        [JsonProperty("list")] public Photo[] List { get; set; }

        public class Photo
        {
            [JsonProperty("id")] public string ImgID { get; set; }
            [JsonProperty("width")] public int Width { get; set; }
            [JsonProperty("height")] public int Height { get; set; }
            [JsonProperty("size")] public long Size { get; set; }
            [JsonProperty("create_time")] public string CTime { get; set; }

            /// <summary>The photo as a material row of the account's database.</summary>
            public Download.MaterialRow ToModel()
            {
                return new Download.MaterialRow { Id = ImgID, Width = Width, Height = Height, Size = Size };
            }
        }
    }
}
