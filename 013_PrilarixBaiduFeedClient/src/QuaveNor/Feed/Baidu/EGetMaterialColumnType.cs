namespace QuaveNor.Feed.Baidu;

/// <summary>
/// The column a Baidu feed material lookup filters on (020 DataMethods.GetVideoMd5DetailEvent):
/// ID is 1, MD5 2, Url 3, in the order of the Lanmenia EGetMaterialColumnType.
/// </summary>
public enum EGetMaterialColumnType
{
	ID = 1,
	MD5,
	Url,
	// 013 MaterialStyleHelper's names: Md5 the MD5 column, VideoId the id column.
	Md5 = MD5,
	VideoId = ID,
	// 013 ModuleIdeaSelect looks videos up by id under this name.
	Video = ID,
	// 013 ExportHelper.GetExtractImages lists the account's complete video list (no values: every id);
	// ModuleVideoSelector looks videos up by id as "vid".
	Complete = ID,
	vid = ID,
	// 013 VideoControl lists an account's videos under this name (no values: every id).
	id = ID,
	// 013 UploadVideoToAcc looks an account's video up by its MD5 under this name.
	MaterialMd5 = MD5,
	// 013 FastAdd looks a row's video up by its id under this name.
	VideoName = ID,
	// 013 ModuleEditIdea and ModuleEditProcedural look a video up by its id under these names.
	Id = ID,
	ByVideoId = ID
}
