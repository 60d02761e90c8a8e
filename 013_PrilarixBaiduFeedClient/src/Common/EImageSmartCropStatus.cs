/*
 * Status codes for an image smart-crop, with Success at zero followed by the failure causes.
 */
namespace Prilarix.Baidu.Feed.Client.Common;

public enum EImageSmartCropStatus
{
	Success,
	Fail,
	UrlDownFail,
	LocalFileNotExist,
	LocalFileGetMd5Fail,
	IdentityNotExist,
	CropImageFail,
	UploadFail
}
