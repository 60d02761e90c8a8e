namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// The names 033 ExportHelper.FormatList (formatList) reads an idea row by (a BIdea.Select row: Idea with IdeaList, MaterialMcVideo
    /// and IdeaPubEdit), each handing on to the column of that row that holds it (no columns of their own).
    /// </summary>
    public partial class Idea
    {
        public Column PicMode => Style;
        public Column Title => Prilarix.Data.V3.HuiChuan.IdeaList.Title;
        public Column Title2 => SubTitle;
        public Column Dictionary => Prilarix.Data.V3.HuiChuan.IdeaPubEdit.CommonSource;
        public Column Pic4 => Pic1Img;
        public Column Pic5 => Pic2Img;
        public Column Pic6 => Pic3Img;
        public Column AssetVideoId => VideoId;
        public Column VideoUrl => Prilarix.Data.V3.HuiChuan.MaterialMcVideo.VideoUrl;
    }
}
