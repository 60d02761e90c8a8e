namespace QuaveNor.Feed.Baidu;

/// <summary>
/// Written from its callers (013 CustomDal.GetPosterImages, MaterialStyleHelper.GetVideoExtractImage,
/// ExportHelper, FastAdd): one frame extracted from a Baidu feed video, as cached in the
/// ExtractImageManage table. Style 1 and 2 are the two frame shapes the export picks from;
/// IsValidExportImage is 1 for a frame that may be used.
/// </summary>
public class PosterImageType
{
	public string PosterId { get; set; }

	public string Url { get; set; }

	public int Width { get; set; }

	public int Height { get; set; }

	/// <summary>
	/// MD5 of the image file.
	/// </summary>
	public string Signature { get; set; }

	public string Extension { get; set; }

	public int Style { get; set; }

	public int IsValidExportImage { get; set; }
}
