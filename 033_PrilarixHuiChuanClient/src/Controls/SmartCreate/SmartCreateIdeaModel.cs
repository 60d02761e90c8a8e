using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// Template of creative materials. Copy carries over everything except Edit, so a copy starts
    /// with no edit state.
    /// </summary>
    public class SmartCreateIdeaModel
    {
        public bool? Edit { get; set; }

        public string TemplateName { get; set; }

        /// <summary>
        /// 素材
        /// </summary>
        public ItemCollection<IdeaGridItem> Materials { get; set; }
        /// <summary>
        /// 程序化素材
        /// </summary>
        public ProceduralIdeaGridItem ProceduralMaterials { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }

        /// <summary>
        /// Builds a new model whose lists can be changed without touching this one's lists; the
        /// IdeaGridItem objects inside are shared, not cloned.
        /// </summary>
        // AddIdea's (Clone) and PreviewItemData's (CopyIdea) names for the same copy.
        internal SmartCreateIdeaModel Clone() => Copy();
        internal SmartCreateIdeaModel CopyIdea() => Copy();

        internal SmartCreateIdeaModel Copy()
        {
            SmartCreateIdeaModel model = new SmartCreateIdeaModel();
            model.TemplateName = TemplateName;
            if (Materials != null)
            {
                // A fresh collection built from the same item references.
                model.Materials = new ItemCollection<IdeaGridItem>(Materials);
            }
            if (ProceduralMaterials != null)
            {
                // Only IdeaSource and TitlesContent are carried over, each into a new list; a null
                // list stays null.
                model.ProceduralMaterials = new ProceduralIdeaGridItem() {
                    IdeaSource = ProceduralMaterials.IdeaSource?.ToArray()?.ToList(),
                    TitlesContent = ProceduralMaterials.TitlesContent?.ToArray()?.ToList()
                };
            }
            // ErrorInfo is copied too, so a copy keeps any error message of the source.
            model.ErrorInfo = ErrorInfo;
            return model;
        }

    }

    /// <summary>
    /// Settings shared by all creatives of a template: links, show mode, itemize and labels.
    /// </summary>
    public class SmartCreateIdeaCommonModel
    {
        public bool? Edit { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// 点击链接
        /// </summary>
        public string ClickLink { get;set;}
        /// <summary>
        /// 曝光监测
        /// </summary>
        public string ExposureLink { get; set; }
        /// <summary>
        /// 展示方式
        /// </summary>
        public SDK.Feed.Lanmenia.EShowMode ShowMode { get; set; }
        /// <summary>
        /// 创意标签
        /// </summary>
        public string[] IdeaItemize { get; set; }

        public string[] IdeaLabel { get; set; }
        

        public string CommonSource { get; set; }

        /// <summary>
        /// Edit is not copied. The arrays are copied into new arrays of the same strings, so
        /// editing the copy's arrays leaves the source's alone.
        /// </summary>
        public SmartCreateIdeaCommonModel Copy()
        {
            return new SmartCreateIdeaCommonModel
            {
                TemplateName = this.TemplateName,
                ClickLink = this.ClickLink,
                ShowMode = this.ShowMode,
                IdeaItemize = this.IdeaItemize?.ToArray(),
                IdeaLabel = this.IdeaLabel?.ToArray(),
                CommonSource = this.CommonSource,
                ExposureLink = this.ExposureLink,
            };
        }
    }
}
