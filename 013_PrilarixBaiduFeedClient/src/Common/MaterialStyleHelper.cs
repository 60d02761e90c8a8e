/*
 * Holds the rules for Baidu feed creative styles, keyed by integer style codes, and moves image
 * and video material into a target account. Style lookups give count limits, text length limits,
 * pixel sizes, byte ceilings and style families, and CheckLen combines the length rules into one
 * message. The image path finds or downloads a file, reuses a stored crop, fits it to the style's
 * byte ceiling, optionally resizes it and uploads it. The video path first asks the platform by
 * URL or MD5 and can share an asset between accounts before uploading. Local files are named by
 * content MD5 under the user material folders, and the per-account database picked by DBKeyHelper
 * links those MD5s to platform URLs, IDs and crop results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaveNor.Feed.Baidu;
using QuaveNor;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Common;
using QuaveNor.Feed.Baidu.Model;
using System.IO;
using QuaveNor.Thumbnail;
using Prilarix.Data.V3;
using FeedData = Prilarix.Data.V3.BaiduFeed;
using QuaveNor.Baidu.Feed;
using EPlatform = Prilarix.Common.EPlatform;
using Config = QuaveNor.Config;
using Size = QuaveNor.Thumbnail.Size;
using VideoInfo = QuaveNor.Baidu.Feed.Model.VideoInfo;
using VideoFileInfo = QuaveNor.Baidu.Feed.Model.VideoFileInfo;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// Every member is static, and the only state is the read-only style sets and limit objects
    /// below, so the lookups depend on nothing but their arguments plus the database and files they
    /// read.
    /// </summary>
    public class MaterialStyleHelper
    {
        #region 样式
        /// <summary>
        /// 得到计划创意标题字数限制
        /// </summary>
        public static LimitInt ProgramIdeaTitleCountLimit { get; } = new LimitInt(0, 6);

        /// <summary>
        /// 得到计划创意小图限制个数
        /// </summary>
        public static LimitInt ProgramIdeaSmallImageCountLimit { get; } = new LimitInt(0, 0 + 6);

        /// <summary>
        /// 得到计划创意大图限制个数
        /// </summary>
        public static LimitInt ProgramIdeaBigImageCountLimit { get; } = new LimitInt(0, 12);

        /// <summary>
        /// 得到计划创意三图限制个数
        /// </summary>
        public static LimitInt ProgramIdeaThreeImageCountLimit { get; } = new LimitInt(0, 6);

        /// <summary>
        /// 得到计划创意视频限制个数
        /// </summary>
        public static LimitInt ProgramIdeaVideoCountLimit { get; } = new LimitInt(0, 12);

        /// <summary>
        /// 得到计划创意图片限制个数
        /// </summary>
        public static LimitInt ProgramIdeaAllImageCountLimit { get; } = new LimitInt(0, 12);

        /// <summary>
        /// 根据样式得到计划创意图片数量限制
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public static LimitInt GetProgramIdeaCountLimitByStyle(int style)
        {
            // Checks run in this order and the first match wins, which matters because the
            // families overlap: 106 is both big-image and single, so it gets 0..12 here. Example:
            // 108 is not big-image but is video, so it gets 0..12; 104 falls to the three-image
            // set and gets 0..6; 101 is small-image and gets 0..6.
            if (IsBigImage(style))
            {
                return ProgramIdeaBigImageCountLimit;
            }
            else if (IsVideoStyle(style))
            {
                return ProgramIdeaVideoCountLimit;
            }
            else if (IsThreeStyle(style))
            {
                return ProgramIdeaThreeImageCountLimit;
            }
            else if (IsSmallImage(style))
            {
                return ProgramIdeaSmallImageCountLimit;
            }
            else
            {
                // Styles outside all four families, such as 110, 113 or 401, get a 0..6 limit; a
                // new instance is built on each call, unlike the shared instances returned by the
                // branches above.
                return new LimitInt(0, 6);
            }
        }

        /// <summary>
        /// 得到样式说明字数限制
        /// </summary>
        /// <returns></returns>
        public static LimitInt GetDescLenLimit(int style)
        {
            // Only style 110 has a description rule. A null return means the style has no
            // description length to enforce, and CheckLen then skips that field.
            if (style == 110)
            {
                return new LimitInt(1, 14);
            }
            return null;
        }

        /// <summary>
        /// 得到样式半标题字数限制
        /// </summary>
        /// <returns></returns>
        public static LimitInt GetHalfTitleLenLimit(int style)
        {
            // The listed styles need a half title of 1 to 24 characters; every other style returns
            // null and its half title is not checked.
            if (style == 113 || style == 106 || style == 0 || style == 2 || style == 1 || style == 104 || style == 105 || style == 109)
            {
                return new LimitInt(1, 24);
            }
            return null;
        }

        /// <summary>
        /// 得到样式推广名字字数限制
        /// </summary>
        /// <returns></returns>
        public static LimitInt GetNameLenLimit(int style)
        {
            // The list is every code from 101 to 112 except 103, plus the inclusive range 401 to
            // 404; all of them share a 1 to 100 character limit for the name.
            if (style == 101 || style == 102 || style == 104 || style == 105 || style == 106 || style == 107 || style == 108
                || style == 109 || style == 110 || style == 111 || style == 112 || (401 <= style && style <= 404))
            {
                return new LimitInt(1, 100);
            }
            return null;
        }

        /// <summary>
        /// 得到样式标题字数限制
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public static LimitInt GetTitleLenLimit(int style)
        {
            // Two bands of title length: 101 and 105 allow up to 36 characters, the longer list up
            // to 60. Codes in neither list, such as 3, 103 and the 40x styles, return null and
            // have no title rule.
            if (style == 101 || style == 105)
            {
                return new LimitInt(1, 36);
            }
            else if (style == 102 || style == 110 || style == 111 || style == 112 || style == 107 || style == 0 || style == 2 || style == 1
                || style == 104 || style == 106 || style == 108 || style == 109 || style == 113 || style == 114 || style == 115)
            {
                return new LimitInt(1, 60);
            }
            return null;
        }

        /// <summary>
        /// 账户对应规格说明
        /// </summary>
        /// <returns></returns>
        public static string CheckLen(int style, int nameLen = 0, int titleLen = 0, int htitleLen = 0, int descLen = 0)
        {
            // Rules are checked as name, title, half title, then description, and the first length
            // outside its range ends the check with a message built from that rule's bounds; null
            // means every applicable rule passed. Lengths left at their default of 0 fail any rule
            // whose minimum is 1. Example: CheckLen(110, 10, 20) passes name (1..100) and title
            // (1..60), skips half title, then fails description because 0 is below 1, returning
            // the message filled with 1 and 14.
            var tempLimit = MaterialStyleHelper.GetNameLenLimit(style);
            if (tempLimit != null)
            {
                if (nameLen < tempLimit.Min || nameLen > tempLimit.Max)
                {
                    return string.Format("字段[{0}～{1}]长度请控制在[{0}～{1}]字", tempLimit.Min, tempLimit.Max);
                }
            }
            // The same variable is reused for each rule; a null here only means this style has no
            // title rule, not that the name check was skipped.
            tempLimit = MaterialStyleHelper.GetTitleLenLimit(style);
            if (tempLimit != null)
            {
                if (titleLen < tempLimit.Min || titleLen > tempLimit.Max)
                {
                    return string.Format("字段[{0}～{1}]长度请控制在[{0}～{1}]字", tempLimit.Min, tempLimit.Max);
                }
            }
            tempLimit = MaterialStyleHelper.GetHalfTitleLenLimit(style);
            if (tempLimit != null)
            {
                if (htitleLen < tempLimit.Min || htitleLen > tempLimit.Max)
                {
                    return string.Format("字段[{0}～{1}]长度请控制在[{0}～{1}]字", tempLimit.Min, tempLimit.Max);
                }
            }
            tempLimit = MaterialStyleHelper.GetDescLenLimit(style);
            if (tempLimit != null)
            {
                if (descLen < tempLimit.Min || descLen > tempLimit.Max)
                {
                    return string.Format("字段[{0}～{1}]长度请控制在[{0}～{1}]字", tempLimit.Min, tempLimit.Max);
                }
            }
            // Reached only when every non-null rule accepted its length, including styles with no
            // rules at all, which always pass.
            return null;
        }

        /// <summary>
        /// Several codes sit in more than one family: 108 and 109 are both here and in the video
        /// set, and 402 and 404 are both single and banner, so callers can get true from more than
        /// one Is check.
        /// </summary>
        private static HashSet<int> styleIsHVideoStyles = new HashSet<int>
        {
            108, 109
        };

        /// <summary>
        /// 是否为横竖视频样式
        /// </summary>
		public static bool IsHVideoStyle(int style)
        {
            return styleIsHVideoStyles.Contains(style);
        }

        /// <summary>
        /// The video family includes 3 and 405/406, which have no name or title length rule in the
        /// methods above, so CheckLen accepts any lengths for them.
        /// </summary>
        private static HashSet<int> styleIsVideoStyles = new HashSet<int>
        {
             3,
             108, 109,
             111, 112,
             405, 406,
        };
        /// <summary>
        /// 是否为视频样式
        /// </summary>
		public static bool IsVideoStyle(int style)
        {
            return styleIsVideoStyles.Contains(style);
        }

        /// <summary>
        /// The single family also takes the open-screen and banner codes 401 to 404 and the newer
        /// 113 to 115, none of which is in the big-image or small-image sets.
        /// </summary>
        private static HashSet<int> styleIsSingleStyles = new HashSet<int>
        {
                0, 1, 101, 105, 107, 106,
                401, 403, 402, 404,
                113, 114, 115
        };
        /// <summary>
        /// 是否为单创意样式
        /// </summary>
		public static bool IsSingleStyle(int style)
        {
            return styleIsSingleStyles.Contains(style);
        }

        /// <summary>
        /// These three codes are the ones GetProgramIdeaCountLimitByStyle gives up to six
        /// three-image creatives.
        /// </summary>
        private static HashSet<int> styleIsThreeStyles = new HashSet<int>
        {
           2, 102, 104
        };
        /// <summary>
        /// 是否为多创意样式
        /// </summary>
		public static bool IsThreeStyle(int style)
        {
            return styleIsThreeStyles.Contains(style);
        }

        /// <summary>
        /// SmartCropImage uses this set to decide whether a banner image can keep its size when a
        /// target size is requested.
        /// </summary>
        private static HashSet<int> styleIsBannerStyles = new HashSet<int>
        {
            402, 404
        };
        /// <summary>
        /// 是否为Banner样式
        /// </summary>
		public static bool IsBannerStyle(int style)
        {
            return styleIsBannerStyles.Contains(style);
        }

        /// <summary>
        /// Both codes are also in the single family; only 402 and 404 are banners.
        /// </summary>
        private static HashSet<int> styleIsOpenScreenStyle = new HashSet<int>
        {
             401, 403
        };
        /// <summary>
        /// 是否为直接开屏样式,开屏，品专下载类样式
        /// </summary>
		public static bool IsOpenScreenStyle(int style)
        {
            return styleIsOpenScreenStyle.Contains(style);
        }

        /// <summary>
        /// Codes 0 to 3 plus 113 and 114; membership here is independent of the other families, so
        /// 1 is also big-image and single, and 3 is also video.
        /// </summary>
        private static HashSet<int> styleIsProcStyle = new HashSet<int>
        {
             0,
             1,
             2,
             3,
             113,
             114,
        };
        /// <summary>
        /// 是否为品专样式，区别在于 品专是以账户为主，工具只能查看，创意文件包含需要账户级别的东西，比如自动生成账号
        /// </summary>
		public static bool IsProcStyle(int style)
        {
            return styleIsProcStyle.Contains(style);
        }

        /// <summary>
        /// Big-image codes are checked first in GetProgramIdeaCountLimitByStyle, so they win over
        /// the video or three-image families.
        /// </summary>
        private static HashSet<int> styleIsBigImage = new HashSet<int>
        {
             1, 107, 106
        };
        /// <summary>
        /// 是否为大图样式
        /// </summary>
        public static bool IsBigImage(int style)
        {
            return styleIsBigImage.Contains(style);
        }

        /// <summary>
        /// Small-image codes receive the 0..6 small-image count limit when no earlier family
        /// matched.
        /// </summary>
        private static HashSet<int> styleIsSmallImage = new HashSet<int>
        {
             0, 101, 105
        };
        /// <summary>
        /// 是否为小图样式
        /// </summary>
        public static bool IsSmallImage(int style)
        {
            return styleIsSmallImage.Contains(style);
        }

        /// <summary>
        /// In this overload only isMP equal to 1 counts as true, so 0, 2 or -1 all become false;
        /// subject is cast to ESubject as is, so a number with no enum member just matches none of
        /// the subject checks.
        /// </summary>
        public static List<Size> GetMaterialSize(int style, int isMP, bool isVideo = true, bool isH = true, bool isVV = true, int subject = 0)
        {
            return GetMaterialSize(style, isMP == 1, isVideo, isH, isVV, (ESubject)subject);
        }

        public static List<Size> GetMaterialSize(int style, bool isMP, bool isVideo = true, bool isH = true, bool isVV = true, ESubject subject = ESubject.Unknown)
        {
            // Each call returns a new list. An empty list means the style has no fixed size, as
            // for 103 and any code without a case.
            List<Size> sizes = new List<Size>();

            switch (style)
            {
                case 0:
                    sizes.Add(new Size(370, 245));
                    break;
                case 1:
                    sizes.Add(new Size(1140, 640));
                    break;
                case 2:
                    sizes.Add(new Size(370, 245));
                    break;
                case 3:
                    // Style 3 as video allows four sizes, both orientations at 720p and 1080p; as
                    // an image it offers a single 1140x640 or 640x1140 depending on isH.
                    if (isVideo)
                    {
                        sizes.Add(new Size(1280, 720));
                        sizes.Add(new Size(720, 1280));
                        sizes.Add(new Size(1920, 1080));
                        sizes.Add(new Size(1080, 1920));
                    }
                    else
                    {
                        sizes.Add(isH ? new Size(1140, 640) : new Size(640, 1140));
                    }
                    break;
                case 101:
                case 105:
                    sizes.Add(new Size(370, 245));
                    break;
                case 102:
                case 104:
                    sizes.Add(new Size(370, 245));
                    // The two extra sizes for 102 and 104 are added only when isMP is true, so the
                    // list grows from one entry to three.
                    if (isMP)
                    {
                        sizes.Add(new Size(960, 640));
                        sizes.Add(new Size(600, 300));
                    }
                    break;
                case 106:
                case 107:
                    sizes.Add(new Size(1140, 640));
                    break;
                case 108:
                    // Style 108 as video gives two horizontal sizes; as an image it gives
                    // 1140x640, plus 640x480 and 640x360 when isMP is true, three entries in
                    // total.
                    if (isVideo)
                    {
                        sizes.Add(new Size(1280, 720));
                        sizes.Add(new Size(1920, 1080));
                    }
                    else
                    {
                        sizes.Add(new Size(1140, 640));
                        if (isMP)
                        {
                            sizes.Add(new Size(640, 480));
                            sizes.Add(new Size(640, 360));
                        }
                    }
                    break;
                case 109:
                    // Style 109 follows 108 for video but offers no extra image sizes, whatever
                    // isMP is.
                    if (isVideo)
                    {
                        sizes.Add(new Size(1280, 720));
                        sizes.Add(new Size(1920, 1080));
                    }
                    else
                    {
                        sizes.Add(new Size(1140, 640));
                    }
                    break;
                case 110:
                    sizes.Add(new Size(370, 245));
                    break;
                case 405:
                case 406:
                    // Styles 405 and 406 are vertical only: 720x1280 for video and 640x1140 for an
                    // image; isH is ignored.
                    if (isVideo)
                    {
                        sizes.Add(new Size(720, 1280));
                    }
                    else
                    {
                        sizes.Add(new Size(640, 1140));
                    }
                    break;
                case 111:
                case 112:
                    // Video is checked first; otherwise a vertical 640x1140 image is chosen only
                    // when isH is false and isVV is true. Every other combination falls to the
                    // horizontal size. Example: isVideo false, isH false, isVV false gives
                    // 1140x640, plus 640x480 and 640x360 when isMP.
                    if (isVideo)
                    {
                        sizes.Add(new Size(720, 1280));
                        sizes.Add(new Size(1080, 1920));
                    }
                    else if (!(isH) && isVV)
                    {
                        sizes.Add(new Size(640, 1140));
                    }
                    else
                    {
                        sizes.Add(new Size(1140, 640));
                        if (isMP)
                        {
                            sizes.Add(new Size(640, 480));
                            sizes.Add(new Size(640, 360));
                        }
                    }
                    break;
                case 401:
                    // Style 401 with the Websitelinks subject allows only 1080x1920; every other
                    // subject also allows 640x960.
                    if (subject == ESubject.Websitelinks)//小程序
                    {
                        sizes.Add(new Size(1080, 1920));
                    }
                    else
                    {
                        sizes.Add(new Size(1080, 1920));
                        sizes.Add(new Size(640, 960));
                    }
                    break;
                case 403:
                    // Both branches add 1080x1920, so style 403 yields that single size for every
                    // subject and isMP value.
                    if ((subject == ESubject.AndroidAPP || subject == ESubject.IOSAPP) && !isMP)
                    {
                        sizes.Add(new Size(1080, 1920));
                    }
                    else
                    {
                        sizes.Add(new Size(1080, 1920));
                    }
                    break;
                case 402:
                case 404:
                    // Banner styles 402 and 404 offer 600x500 and 800x120; SmartCropImage relies
                    // on the 800 width or 120 height to skip resizing.
                    sizes.Add(new Size(600, 500));
                    sizes.Add(new Size(800, 120));
                    break;
                case 113:
                    // Styles 113 and 114 accept either the small 370x245 or the large 1140x640
                    // image.
                    sizes.Add(new Size(370, 245));
                    sizes.Add(new Size(1140, 640));
                    break;
                case 114:
                    sizes.Add(new Size(370, 245));
                    sizes.Add(new Size(1140, 640));
                    break;
                case 115:
                    // Style 115 has its own single size, used by no other style in this switch.
                    sizes.Add(new Size(320, 180));
                    break;
                case 103:
                default:
                    break;
            }
            return sizes;
        }

        #endregion

        /// <summary>
        /// 如果是本账户下的素材，返回原始路径或者客户端最终文件路径
        /// 如果不是，下载图片，然后裁剪，然后上传
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string SmartCropImage(long accountId, string uri, int? style, string rName = null)
        {
            // The string is wrapped as a MyUri, and the result is turned back into a string
            // through ImageSmartCropResult's explicit conversion. Source and target account are
            // the same, so no lookup in a second account happens.
            return (string)SmartCropImage(accountId, accountId, (MyUri)uri, style, rName);
        }
        public static ImageSmartCropResult SmartCropImage(MyUriEx uri, int? style, string rName = null, Size? size = null)
        {
            // Both accounts come from the MyUriEx; when it carries no account, GetValueOrDefault
            // makes both 0.
            return SmartCropImage(uri.AccountId.GetValueOrDefault(), uri.AccountId.GetValueOrDefault(), uri, style, rName, size);
        }

        /// <summary>
        /// 如果是本账户下的素材，返回原始路径或者客户端最终文件路径
        /// 如果不是，下载图片，然后裁剪，然后上传
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static ImageSmartCropResult SmartCropImage(long sAccountId,long tAccountId, MyUri uri, int? style, string rName = null, Size? size = null)
        {
            // This overload always uploads when an upload is needed; the autoUpload overload below
            // does all the work.
            return SmartCropImage(sAccountId, tAccountId, uri, style, true, rName, size);
        }
        public static ImageSmartCropResult SmartCropImage(long sAccountId, long tAccountId, MyUri uri, int? style, bool autoUpload,string rName = null, Size? size = null)
        {

            // Four stages share localPath, isLocalExist and uri: obtain a local file, swap in a
            // stored crop, fit or resize, then upload. isLocalExist ends true only when the
            // current file is already recorded for the target account, which is what allows the
            // early return without uploading.
            string localPath = null;
            string originalUrl = null;
            bool isLocalExist = false;

            #region 得到文件
            if (uri.Type == EMyUriType.Url)
            {
                // The target account is searched first and its result stored in isLocalExist. When
                // that fails and the accounts differ, the source account is searched; a hit there
                // sets localPath but leaves isLocalExist false, so the file is later uploaded to
                // the target. Only when both miss, or the accounts are the same, is the URL
                // downloaded.
                if (!(isLocalExist = IsLocalExistImage(tAccountId, uri, out localPath)) && (sAccountId == tAccountId || !IsLocalExistImage(sAccountId, uri, out localPath)))
                {
                    // The download first goes to a GUID-named temporary file under the download
                    // folder, so concurrent downloads do not collide before the MD5 is known.
                    localPath = Path.Combine(Config.GetDownMaterialFilePath("其他"), MyGuid.NewGuid() + ".jpg");
                    // Failure is a non-successful download state or no file on disk afterwards;
                    // either ends the method with UrlDownFail and no upload.
                    if (MyRequest.GetDown(new Progress("下载["+uri+"]的物料", null), uri, System.Text.Encoding.UTF8, localPath) != ProgressState.Successful || !File.Exists(localPath))
                    {
                        return new ImageSmartCropResult(uri, EImageSmartCropStatus.UrlDownFail);
                    }

                    // The extension comes from the text after the last '.' in the URL's file name,
                    // without any query string; with no dot the copied file name ends in ".".
                    string extension = GetUrlFileExtension(uri.Uri);

                    // The copy is named by content MD5 in the image material folder, so two URLs
                    // with the same bytes share one file; an existing file is kept and not
                    // overwritten.
                    string p = System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Image), MyMD5.GetFileMD5(localPath) + "." + extension);
                    if (!File.Exists(p))
                    {
                        File.Copy(localPath, p);
                    }
                    localPath = p;
                }
            }
            else if (uri.Type == EMyUriType.File)
            {
                // A local file must exist and hash successfully before any lookup, each failure
                // having its own status.
                if(!File.Exists(uri))
                {
                    return new ImageSmartCropResult(uri, EImageSmartCropStatus.LocalFileNotExist);
                }
                string md5 = MyMD5.GetFileMD5(uri);
                if (string.IsNullOrEmpty(md5))
                {
                    return new ImageSmartCropResult(uri, EImageSmartCropStatus.LocalFileGetMd5Fail);
                }

                // When the file's MD5 is already recorded in the target account with a URL and a
                // stored copy, the stored copy and its platform URL are used instead of the given
                // path.
                if (isLocalExist = IsLocalExistImageByMd5(tAccountId, md5,out localPath,out originalUrl))
                {
                    uri.Uri = originalUrl;
                }else
                {
                    localPath = uri;
                }
            }
            else
            {
                // Any other uri type, such as a name, must already be recorded in the target
                // account with a file on disk; otherwise IdentityNotExist ends the method. The
                // platform URL found replaces uri.Uri.
                if (!(isLocalExist = IsLocalExistImage(tAccountId, uri, out localPath, out originalUrl)))
                {
                    return new ImageSmartCropResult(uri, EImageSmartCropStatus.IdentityNotExist);
                }
                uri.Uri = originalUrl;
            }
            #endregion

            #region 从文图片管理数据库中读取是否有裁剪后图图片
            // A style lets an earlier fit be reused: if this file was already cropped for the same
            // style and the result is recorded for the target account, that result and its URL
            // take over, and isLocalExist becomes true.
            if (style != null)
            {
                string path;
                if (GetCropedImage(tAccountId, localPath, style.Value, out path, out originalUrl))
                {
                    isLocalExist = true;
                    localPath = path;
                    uri.Uri = originalUrl;
                }
            }
            #endregion

            // Without a style or size, outPath stays equal to localPath, so the file is left
            // untouched.
            string outPath = localPath;

            #region 执行裁剪
            // The byte ceiling comes from GetFileLen, for example 204800 bytes for style 102; a
            // failed fit ends the method with CropImageFail.
            if (style != null && !FitImage(localPath, out outPath, GetFileLen(style.Value), style))
            {
                return new ImageSmartCropResult(uri, EImageSmartCropStatus.CropImageFail);
            }
            // A requested size is applied after fitting; for banner styles the image is measured
            // first so one already 800 wide or 120 high is left as it is.
            if (size.HasValue)
            {
                bool isNeedResize = true;
                if (style != null)
                {
                    if(IsBannerStyle(style.Value))
                    {
                        QuaveNor.Thumbnail.Size imageSize = MaterialHelper.GetImageSize(outPath = localPath);
                        // Either dimension is enough: an image 800 wide of any height, or 120 high
                        // of any width, skips the resize.
                        if (imageSize.Width == 800 || imageSize.Height == 120)
                        {
                            isNeedResize = false;
                        }

                    }
                }
                if (isNeedResize)
                {
                    // The resize reads localPath and writes its output to outPath, using the same
                    // download subfolder name as the URL branch.
                    if (!MaterialHelper.CropImageSize("其他", localPath, size.Value.Width, size.Value.Height, out outPath))
                    {
                        return new ImageSmartCropResult(uri, EImageSmartCropStatus.CropImageFail);
                    }
                }
            }
            #endregion

            // Early success needs three things: the file is already the target account's recorded
            // image, fitting and resizing produced no new file, and no new name was requested.
            // Then uri, now holding the recorded URL, is returned without uploading.
            if (isLocalExist && localPath.Equals(outPath) && string.IsNullOrEmpty(rName))
            {
                return new ImageSmartCropResult(uri, EImageSmartCropStatus.Success);
            }

            localPath = outPath;

            // With autoUpload false the result still carries uri, not the prepared local path;
            // localPath is used only for the upload below.
            if (!autoUpload)
            {
                return new ImageSmartCropResult(uri, EImageSmartCropStatus.Success);
            }


            #region 执行上传
            //执行文件上传
            var result = Image.UploadImage(tAccountId, localPath, rName);
            // A null result, a non-successful status, missing data or an empty file URL all count
            // as UploadFail.
            if (result == null || result.Status != EStatus.Successful || result.Data == null || string.IsNullOrEmpty(result.Data.FileUrl))
            {
                return new ImageSmartCropResult(uri, EImageSmartCropStatus.UploadFail);
            }

            // On success the platform URL from the upload replaces whatever uri held.
            return new ImageSmartCropResult(result.Data.FileUrl, EImageSmartCropStatus.Success);
            #endregion
        }



        /// <summary>
        /// 调整合适的尺寸
        /// </summary>
        /// <returns></returns>
        static bool FitImage(string sourcePath, out string outPath, int maxLength = 512000, int? style = null)
        {
            // MaterialHelper.FitImageSize decides whether a new file is needed. When it writes a
            // different file and a style is known, the relation from source MD5 to output MD5 is
            // stored for that style, which is what GetCropedImage looks up on later calls.
            if (MaterialHelper.FitImageSize(EPlatform.BaiduFeed, sourcePath, out outPath, maxLength))
            {
                if (sourcePath != outPath && style != null)
                {
                    Prilarix.Data.V3.Ellanix.DataManager.Methods.AddSmartCropRelation(EPlatform.BaiduFeed, style.Value, MyMD5.GetFileMD5(sourcePath), MyMD5.GetFileMD5(outPath));
                }

                // True also when no new file was needed; outPath then equals sourcePath and no
                // relation is stored.
                return true;
            }
            return false;
        }

        static bool GetCropedImage(long accountId, string localPath, int style, out string path, out string uri)
        {
            // Outputs start null so a false return never leaves stale values for the caller.
            path = null;
            uri = null;
            // Crop relations are keyed by platform, style and source MD5; an empty answer means
            // the file was never fitted for this style. A hit still counts only when the cropped
            // MD5 is recorded for this account with a URL and its file exists.
            string md = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetSmartCropRelation(EPlatform.BaiduFeed, style, MyMD5.GetFileMD5(localPath));
            return !string.IsNullOrEmpty(md) && IsLocalExistImageByMd5(accountId,md,out path,out uri);
        }

        static bool IsLocalExistImage(long accountId, MyUri uri, out string localPath)
        {
            string originalUrl;
            // The recorded URL is discarded; callers of this overload only need the path and the
            // yes or no answer.
            return IsLocalExistImage(accountId, uri, out localPath, out originalUrl);
        }

        static bool IsLocalExistImage(long accountId, MyUri uri, out string path, out string olurl)
        {
            path = null;
            olurl = null;
            // Stored images live in one folder per platform, named by MD5 and extension, so the
            // path is rebuilt from the database row rather than stored.
            string rPath = Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Image);

            // The join links each image record to its MD5 and extension, because the file name on
            // disk comes from the MD5 table.
            var cmd = (FeedData.ImageManage.Select(FeedData.ImageManageMd5.MD5, FeedData.ImageManageMd5.Extension, FeedData.ImageManage.Url));
            cmd.InnerJoin(FeedData.ImageManageMd5, new ColumnPair(FeedData.ImageManage.ImageId, FeedData.ImageManageMd5.ImageId));
            // Only URL and name uris can be matched; any other type returns false before a query
            // is run.
            if (uri.Type == EMyUriType.Url)
            {
                cmd.WhereBuilder = FeedData.ImageManage.Url == uri.Uri;
            }
            else if (uri.Type == EMyUriType.Name)
            {
                cmd.WhereBuilder = FeedData.ImageManage.ImageName == uri.Uri;
            }
            else
            {
                return false;
            }

            // Only the first row is used, since the loop returns on its first pass; no rows gives
            // false with both outputs null. The database is picked per account by DBKeyHelper.
            foreach (var item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                olurl = (string)item[FeedData.ImageManage.Url];
                path = Path.Combine(rPath, string.Format("{0}.{1}", item[FeedData.ImageManageMd5.MD5], item[FeedData.ImageManageMd5.Extension]));
                // The result is only whether the file is on disk; olurl and path are set even when
                // it is missing, which lets callers see what was expected.
                return File.Exists(path);
            }
            return false;
        }

        static bool IsLocalExistImageByMd5(long accountId, string md5, out string path, out string olurl)
        {
            path = null;
            olurl = null;
            string rPath = Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Image);

            var cmd = (FeedData.ImageManage
                .Select(FeedData.ImageManage.Url, FeedData.ImageManageMd5.MD5, FeedData.ImageManageMd5.Extension));
            cmd.InnerJoin(FeedData.ImageManageMd5, new ColumnPair(FeedData.ImageManage.ImageId, FeedData.ImageManageMd5.ImageId));

            // The match is on content MD5 alone, so any record with identical bytes is found
            // whatever its name or URL.
            cmd.WhereBuilder = (FeedData.ImageManageMd5.MD5 == md5);

            foreach (var item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                // A row counts only when it has a non-empty URL and its MD5-named file exists; the
                // first matching row decides.
                return !string.IsNullOrEmpty(olurl = (string)item[FeedData.ImageManage.Url]) && File.Exists(path = Path.Combine(rPath, string.Format("{0}.{1}", item[FeedData.ImageManageMd5.MD5], item[FeedData.ImageManageMd5.Extension])));
            }
            return false;
        }

        public static int GetFileLen(int style)
        {
            // Byte ceilings per style: small-image and banner styles get 204800, large-image and
            // video styles 512000, style 110 gets 102400, code 4 gets 1048576, and 401 plus any
            // unlisted code fall to 81920.
            switch (style)
            {
                case 4:
                    return 1024 * 1024;
                case 0:
                case 2:
                case 101:
                case 102:
                case 104:
                case 105:
                case 402:
                case 404:
                    return 200 * 1024;
                case 1:
                case 3:
                case 106:
                case 107:
                case 108:
                case 109:
                case 111:
                case 112:
                case 113:
                case 114:
                case 115:
                    return 500 * 1024;
                case 110:
                    return 100 * 1024;
                case 401:
                default:
                    return 80 * 1024;
            }
        }

        /// <summary>
        /// 是否为两个图片
        /// </summary>
        public static bool GetPicType(int ideatypeid, int index)
        {
            // Returns false only for index 2 of styles 111 to 114; every other combination,
            // including any index for 108 and 109, returns true.
            switch (ideatypeid)
            {
                case 108:
                case 109:
                    return true;
                case 111:
                case 112:
                case 113:
                case 114:
                    if (index == 2)
                        return false;
                    return true;
                default:
                    return true;
            }
        }

        public static VideoSimpleInfo SmartCropVideo(long accountId, string uri, string rName = null)
        {
            // Same account on both sides, with the string wrapped as a MyUri; the overload taking
            // two accounts does the work.
            return SmartCropVideo(accountId, accountId, (MyUri)uri, rName);
        }

        public static VideoSimpleInfo SmartCropVideo1(long sAccountId, long tAccountId, MyUri uri, string rName = null)
        {
            // Simpler video path: find the video locally by URL or MD5, download or reuse the
            // file, then upload. An empty VideoSimpleInfo marks every failure.
            string localPath = null;
            long? videoId = null;
            string originalUrl = null;
            string thumbnailPath = null;

            if (uri.Type == EMyUriType.Url)
            {
                // A hit in the target account needs both the database row and the local file.
                if (IsLocalExistVideo(tAccountId, uri, out videoId, out localPath, out originalUrl, out thumbnailPath))
                {
                    // With a name given, the found file falls through and is uploaded again under
                    // that name.
                    if (string.IsNullOrEmpty(rName))
                        return new VideoSimpleInfo(videoId, uri, localPath, thumbnailPath);
                }
                else if (sAccountId == tAccountId || !IsLocalExistVideo(sAccountId, uri, out videoId, out localPath, out originalUrl, out thumbnailPath))
                {
                    // Reached when the target has no copy and either the accounts are the same or
                    // the source account has none either; a hit in the source leaves its local
                    // path for the upload below.
                    localPath = Path.Combine(Config.GetDownMaterialFilePath("其他"), MyGuid.NewGuid() + ".jpg");
                    if (MyRequest.GetDown(new Progress("下载视频" + uri, null), uri, System.Text.Encoding.UTF8, localPath) != ProgressState.Successful)
                    {
                        return new VideoSimpleInfo();
                    }
                    // The kept copy takes its extension from the URL; with no dot in the file name
                    // it ends in a bare dot.
                    string extension = GetUrlFileExtension(uri.Uri);
                    string p = System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video), MyMD5.GetFileMD5(localPath) + "." + extension);
                    if (!File.Exists(p))
                    {
                        File.Copy(localPath, p);
                    }
                    localPath = p;
                }

            }
            else
            {
                // Every non-URL uri is treated as a local file path here.
                if (!File.Exists(uri))
                {
                    return new VideoSimpleInfo();
                }

                string md5 = MyMD5.GetFileMD5(uri);
                if (string.IsNullOrEmpty(md5))
                {
                    return new VideoSimpleInfo();
                }

                // A file whose MD5 is already recorded in the target, with URL, cover and video
                // file present, is returned without uploading unless a name is given.
                if (IsExistVideoByMd5(tAccountId, md5, out videoId, out localPath, out originalUrl, out thumbnailPath))
                {
                    if (string.IsNullOrEmpty(rName))
                        return new VideoSimpleInfo(videoId, originalUrl, localPath, thumbnailPath);
                }
                else
                {
                    // An unrecorded file is uploaded from the path the caller gave.
                    localPath = uri;
                }
            }

            // Final guard: every branch that reaches the upload must leave a file on disk.
            if (!File.Exists(localPath))
            {
                return new VideoSimpleInfo();
            }
            // The uploaded record's details come back in result.Data.Tag; anything other than a
            // VideoInfo there counts as failure.
            var result = Video.UploadVideo(tAccountId, localPath, rName);

            if (result != null && result.Status == EStatus.Successful && result.Data != null)
            {
                var tag = result.Data.Tag as VideoInfo;
                if (tag != null)
                {
                    // The thumbnail path is rebuilt from the upload's MD5 and the cover extension
                    // in the video material folder.
                    return new VideoSimpleInfo(tag.VideoId, tag.Url, localPath, Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video), result.Data.MD5 + "." + tag.CoverExtension));
                }
            }

            return new VideoSimpleInfo();
        }

        public static VideoSimpleInfo SmartCropVideo(long accountId, MyUri uri, string rName = null)
        {
            return SmartCropVideo(accountId, accountId, uri, rName);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sAccountId">来源账户ID</param>
        /// <param name="tAccountId">目的账户ID</param>
        /// <param name="uri"></param>
        /// <param name="rName"></param>
        /// <returns></returns>
        public static VideoSimpleInfo SmartCropVideo(long sAccountId, long tAccountId, MyUri uri, string rName = null)
        {
            // Main video path. md5Info holds the source account's platform record and md5Info2 the
            // target's; a non-null md5Info2 means the target already has the video and it can be
            // returned or re-uploaded under a new name.
            string localPath = null;
            VideoFileInfo md5Info = null;
            VideoFileInfo md5Info2 = null;

            // LocalOrNet uris are not handled and give an empty result at once.
            if (uri.Type == EMyUriType.LocalOrNet)
            {
                return new VideoSimpleInfo();
            }

            if (uri.Type == EMyUriType.Url)
            {
                // The target account is asked through the platform API by URL first; the first
                // record returned is used.
                var items = Video.GetVideoMd5Detail(Auth.GetAuth(EPlatform.BaiduFeed, tAccountId, DataOperation.Get), EGetMaterialColumnType.Url, uri.Uri);
                md5Info2 = items?.FirstOrDefault();
                if (md5Info2 == null)
                {
                    // With the same account on both sides nothing more is tried, so a URL unknown
                    // to the platform leaves localPath null and the method returns empty.
                    if (sAccountId != tAccountId)
                    {
                        var item1 = Video.GetVideoMd5Detail(Auth.GetAuth(EPlatform.BaiduFeed, sAccountId, DataOperation.Get), EGetMaterialColumnType.Url, uri.Uri);
                        md5Info = item1?.FirstOrDefault();
                        if (md5Info != null)
                        {
                            // GetDBVideoMd5 expands the source MD5 into the stored source and
                            // platform pair, so a video the platform re-encoded still matches in
                            // the target under either MD5.
                            md5Info2 = Video.GetVideoMd5Detail(Auth.GetAuth(EPlatform.BaiduFeed, tAccountId, DataOperation.Get), EGetMaterialColumnType.Md5, GetDBVideoMd5(sAccountId, md5Info.Md5))?.FirstOrDefault();
                            if (md5Info2 == null)
                            {
                                // Sharing is tried only between accounts of the same subject; a
                                // successful share is then looked up in the target by its new
                                // asset ID.
                                if (ShareHelper.IsSameSubject(sAccountId, tAccountId))
                                {
                                    // The share request names the source video and the target
                                    // user; only its first returned asset is used.
                                    var s = AssetShareFeed.AddAssetShareFeed(sAccountId, new AssetShareFeedItem { Type = EShareType.视频, SrcAssetId = md5Info.VideoId, ToUserId = tAccountId });
                                    if (s.Status == EStatus.Successful && s.Datas != null && s.Datas.Length > 0)
                                    {
                                        md5Info2 = Video.GetVideoMd5Detail(Auth.GetAuth(EPlatform.BaiduFeed, tAccountId, DataOperation.Get), EGetMaterialColumnType.VideoId, s.Datas[0].AssetId)?.FirstOrDefault();
                                    }
                                }

                                if (md5Info2 == null)
                                {
                                    // When sharing was not possible or failed, the source's local
                                    // copy, if present, becomes the file to upload.
                                    if (md5Info.IsLocalExist)
                                    {
                                        localPath = md5Info.FullFile;
                                    }
                                }

                            }
                            // When the target has no record, or has one without a local file, a
                            // missing local file is downloaded from the URL.
                            if (md5Info2 == null || !md5Info2.IsLocalExist)
                            {
                                if (string.IsNullOrEmpty(localPath) || !File.Exists(localPath))
                                {
                                    localPath = DownLoadVideo(uri);
                                    var md5 = MyMD5.GetFileMD5(localPath);
                                    // A downloaded file whose MD5 differs from the source's
                                    // platform MD5 is recorded as a relation so later MD5 lookups
                                    // match both.
                                    if (md5Info.Md5 != md5)
                                    {
                                        VideosMd5Relate(sAccountId,md5Info.Md5, md5);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (uri.Type == EMyUriType.File)
            {
                // A local file must exist and hash; each failure returns an empty result.
                if (!File.Exists(uri))
                {
                    return new VideoSimpleInfo();
                }

                string md5 = MyMD5.GetFileMD5(uri);
                if (string.IsNullOrEmpty(md5))
                {
                    return new VideoSimpleInfo();
                }

                // md5Info is still null in this branch, so the lookup uses the file's own MD5,
                // expanded through the stored relations.
                var item1 = Video.GetVideoMd5Detail(Auth.GetAuth(EPlatform.BaiduFeed, tAccountId, DataOperation.Get), EGetMaterialColumnType.Md5, GetDBVideoMd5(sAccountId, md5Info != null ? md5Info.Md5 : md5));
                md5Info2 = item1?.FirstOrDefault();
                if (md5Info2 == null)
                {
                    // No target record means the given file itself will be uploaded.
                    localPath = uri;
                }

            }
            else
            {
                string url, thumbnailPath, md5;
                long? videoId;
                // Any other uri type, such as a name, is looked up in the source account's local
                // database rather than through the API.
                if (IsExistVideo(sAccountId, uri,out videoId, out localPath, out url, out thumbnailPath,out md5))
                {
                    // Without a new name the source record is returned directly, even though it
                    // belongs to the source account.
                    if (string.IsNullOrEmpty(rName))
                    {
                        return new VideoSimpleInfo(videoId, url, localPath, thumbnailPath);
                    }
                    // When a name is given and the local file is missing, the video is downloaded
                    // from its recorded URL and any MD5 change is related.
                    if (!File.Exists(localPath))
                    {
                        localPath = DownLoadVideo(url);
                        var md52 = MyMD5.GetFileMD5(localPath);
                        if (md5 != md52)
                        {
                            VideosMd5Relate(sAccountId, md5, md52);
                        }
                    }
                }
            }

            
            // Without a target record, the method needs a local file on disk to continue.
            if (md5Info2 == null)
            {
                if (string.IsNullOrEmpty(localPath) || !File.Exists(localPath))
                {
                    return new VideoSimpleInfo();
                }
            }

            if (md5Info2 != null)
            {
                // A target record and no new name means the existing video is reused with no
                // upload.
                if (string.IsNullOrEmpty(rName))
                {
                    return new VideoSimpleInfo(md5Info2.VideoId, md5Info2.Url, md5Info2.FullFile, md5Info2.ThumbnailImagePath); 
                }
                // A new name forces an upload of the target record's file.
                localPath = md5Info2.FullFile;
            }

            // Guard shared by all branches: the upload needs a file on disk.
            if (!File.Exists(localPath))
            {
                return new VideoSimpleInfo();
            }
            var result = Video.UploadVideo(tAccountId, localPath, rName);

            if (result != null && result.Status == EStatus.Successful && result.Data != null)
            {
                var tag = result.Data.Tag as VideoInfo;
                if (tag != null)
                {
                    // Unlike SmartCropVideo1, the thumbnail file name uses the MD5 reported in the
                    // VideoInfo tag.
                    return new VideoSimpleInfo(tag.VideoId, tag.Url, localPath, Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video), tag.VideoMd5  + "." + tag.CoverExtension));
                }
            }

            return new VideoSimpleInfo();
        }

        public static VideoSimpleInfo SmartCropVideo(long tAccountId, MyUriEx uri, string rName = null)
        {
            // The source account comes from the MyUriEx when it has one; otherwise source and
            // target are the same account.
            return SmartCropVideo(uri.AccountId.HasValue ? uri.AccountId.Value : tAccountId, tAccountId, uri, rName);
        }

        public static bool IsLocalExistVideo(long accountId, MyUri uri, out long? videoId, out string locPath, out string olurl, out string thumbnailPath)
        {
            string md5;
            // The arguments follow IsExistVideo's parameter order, so locPath receives the local
            // path and olurl the URL; File.Exists is then tested on the local path.
            if (!IsExistVideo(accountId, uri, out videoId, out locPath, out olurl, out thumbnailPath,out md5))
            {
                return false;
            }

            // IsExistVideo only confirms the cover image, so the video file itself is checked
            // here.
            return File.Exists(locPath); 
        }

        public static bool IsExistVideo(long accountId, MyUri uri, out long? videoId, out string locPath, out string olurl, out string thumbnailPath, out string md5)
        {
            // All outputs start null so every false return leaves them empty or partly filled in a
            // known order.
            locPath = null;
            videoId = null;
            olurl = null;
            thumbnailPath = null;
            md5 = null;
            string rPath = Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video);


            // The join supplies MD5, file extension and cover extension, from which both the video
            // and the cover paths are rebuilt.
            var cmd = FeedData.Video.Select(FeedData.VideosMd5.MD5, FeedData.VideosMd5.Extension, FeedData.Video.VideoId, FeedData.VideosMd5.CoverExtension, FeedData.Video.Url);
            cmd.InnerJoin(FeedData.VideosMd5, new ColumnPair(FeedData.Video.VideoId, FeedData.VideosMd5.VideoId));
            if (uri.Type == EMyUriType.Url)
            {
                cmd.WhereBuilder = (FeedData.Video.Url == uri.Uri);
            }
            else if (uri.Type == EMyUriType.Name)
            {
                cmd.WhereBuilder = (FeedData.Video.VideoName == uri.Uri);
            }
            else
            {
                return false;
            }

            // Only the first matching row is read; the outputs are set before the VideoId check,
            // so a false return can still carry a URL, path and MD5.
            foreach (var item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                olurl = (string)item[FeedData.Video.Url];
                locPath = Path.Combine(rPath, string.Format("{0}.{1}", md5 = (string)item[FeedData.VideosMd5.MD5], item[FeedData.VideosMd5.Extension]));
                videoId = (long?)item[FeedData.Video.VideoId];
                if (videoId.HasValue)
                {
                    thumbnailPath = Path.Combine(rPath, string.Format("{0}.{1}", item[FeedData.VideosMd5.MD5], item[FeedData.VideosMd5.CoverExtension])); 
                    // The result is whether the cover exists, not the video; a row whose VideoId
                    // is null gives false.
                    return File.Exists(thumbnailPath);
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public static bool IsExistVideoByMd5(long accountId, string md5 , out long? videoId, out string locPath, out string olurl, out string thumbnailPath)
        {
            locPath = null;
            olurl = null;
            videoId = null;
            thumbnailPath = null;
            string rPath = Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video);
            var cmd = FeedData.Video.Select(FeedData.Video.Url, FeedData.VideosMd5.MD5, FeedData.VideosMd5.Extension, FeedData.Video.VideoId, FeedData.VideosMd5.CoverExtension);
            cmd.InnerJoin(FeedData.VideosMd5, new ColumnPair(FeedData.Video.VideoId, FeedData.VideosMd5.VideoId));
            // Matched on content MD5 only, so any recorded video with the same bytes is found.
            cmd.WhereBuilder = (FeedData.VideosMd5.MD5 == md5);

            foreach (var item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {

                locPath = Path.Combine(rPath, string.Format("{0}.{1}", item[FeedData.VideosMd5.MD5], item[FeedData.VideosMd5.Extension]));
                videoId = (long?)item[FeedData.Video.VideoId];
                // A row counts only with a VideoId, a non-empty URL, an existing cover and an
                // existing video file, checked in that order; the first failure returns false.
                if (videoId.HasValue)
                {
                    if (!string.IsNullOrEmpty(((olurl = (string)item[FeedData.Video.Url]))))
                    {
                        if (File.Exists(thumbnailPath = Path.Combine(rPath, string.Format("{0}.{1}", item[FeedData.VideosMd5.MD5], item[FeedData.VideosMd5.CoverExtension]))))
                        {
                            return File.Exists(locPath = Path.Combine(rPath, string.Format("{0}.{1}", item[FeedData.VideosMd5.MD5], item[FeedData.VideosMd5.Extension])));
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The text after the last '.' in the URL's file name, without any query string or
        /// fragment; empty when the file name has no dot.
        /// </summary>
        static string GetUrlFileExtension(string url)
        {
            string filePart = url.Split('?', '#')[0];
            // With no slash LastIndexOf gives -1, so the whole string is kept as the file name.
            filePart = filePart.Substring(filePart.LastIndexOf('/') + 1);
            int index = filePart.LastIndexOf('.');
            return index >= 0 ? filePart.Substring(index + 1) : string.Empty;
        }

        static string DownLoadVideo(string uri)
        {
            // The temporary name ends in .jpg whatever the content; only the kept copy takes the
            // URL's extension.
            string localPath = Path.Combine(Config.GetDownMaterialFilePath("其他"), MyGuid.NewGuid() + ".jpg");
            if (MyRequest.GetDown(new Progress("下载视频" + uri, null), uri, System.Text.Encoding.UTF8, localPath) != ProgressState.Successful)
            {
                // Returns null on a failed download, leaving callers to handle a missing path.
                return null;
            }
            // The extension is everything after the last '.' in the URL's file name, without any
            // query string. A file name with no dot gives a file name ending in ".".
            string extension = GetUrlFileExtension(uri);
            string p = System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video), MyMD5.GetFileMD5(localPath) + "." + extension);
            if (!File.Exists(p))
            {
                File.Copy(localPath, p);
            }
            // The temporary file is removed in the background once the MD5-named copy exists.
            FileManager.AsynDeleteFile(new string[] { localPath });
            return p;
        }

        static string[] GetDBVideoMd5(long accountId, string md5)
        {
            var cmd = FeedData.VideosMd5Relation.Select(FeedData.VideosMd5Relation.SourceMd5, FeedData.VideosMd5Relation.BaiduMd5);
            // The MD5 may be on either side of a stored relation, so both columns are matched.
            cmd.WhereBuilder = ((FeedData.VideosMd5Relation.SourceMd5 == md5)| (FeedData.VideosMd5Relation.BaiduMd5 == md5));

            foreach (var item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                // The first relation found gives both MD5s, source first; the platform lookup then
                // matches either one.
                return new string[] { (string)item[FeedData.VideosMd5Relation.SourceMd5], (string)item[FeedData.VideosMd5Relation.BaiduMd5] };
            }
            // With no stored relation the single given MD5 is returned, so lookups still run with
            // one value.
            return new string[] { md5 };
        }

        static bool VideosMd5Relate(long accountId,string sourceMd5, string md5)
        {
            // True when at least one row was inserted.
            return (FeedData.VideosMd5Relation.Insert(FeedData.VideosMd5Relation.SourceMd5 == sourceMd5, FeedData.VideosMd5Relation.BaiduMd5 == md5).ExecuteNonQuery(DBKeyHelper.GetDBIndex(accountId)) > 0);
        }

        public static List<PosterImageType> GetVideoExtractImage(long accountId, long videoId,bool isH)
        {
            // The local table acts as a cache of extracted covers per video; the platform is asked
            // only when it has no rows.
            List<PosterImageType> data = new List<PosterImageType>();
            try
            {
                var cmd = FeedData.ExtractImageManage.Select(FeedData.ExtractImageManage.Url, FeedData.ExtractImageManage.Height, FeedData.ExtractImageManage.Width, FeedData.ExtractImageManage.MD5, FeedData.ExtractImageManage.Extension);
                cmd.WhereBuilder = (FeedData.ExtractImageManage.VideoId == videoId);
                var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read();
                if (reader != null && reader.Any())
                {
                    foreach (var item in reader)
                    {
                        data.Add(new PosterImageType()
                        {
                            Url = (string)item[FeedData.ExtractImageManage.Url],
                            Height = (int)item[FeedData.ExtractImageManage.Height],
                            Width = (int)item[FeedData.ExtractImageManage.Width],
                            Signature = (string)item[FeedData.ExtractImageManage.MD5],
                            Extension = (string)item[FeedData.ExtractImageManage.Extension],
                        });
                    }
                }
                else
                {
                    // On a cache miss the platform is asked for page 1 with up to 250 extracted
                    // images; later pages are not fetched.
                    var rt = ImageManagement.GetVideoExtracImage(accountId, new GetVideoExtracImageModel() { VideoId = videoId, PageNo = 1, PageSize = 250 });
                    if (rt.Status == EStatus.Successful)
                    {
                        if (rt.Data?.ListData != null && rt.Data.ListData.Length > 0)
                        {
                            Dictionary<string, PosterImageType> rvDic = new Dictionary<string, PosterImageType>();
                            // Images are keyed by URL with overwrite, so duplicates collapse and
                            // the last one with a given URL wins.
                            rvDic.AddRange(rt.Data.ListData, (temp) => temp.Url, EReppaceMode.覆盖);
                            data.AddRange(rvDic.Values);

                            // Each image becomes a row of parameters, including PosterId, so the
                            // batch insert below fills the cache in one call.
                            List<Parameters> parameters = new List<Parameters>();
                            foreach (var item in data)
                            {
                                ParameterArray parameter = new ParameterArray();
                                parameter.Add(FeedData.ExtractImageManage.VideoId, videoId);
                                parameter.Add(FeedData.ExtractImageManage.PosterId, item.PosterId);
                                parameter.Add(FeedData.ExtractImageManage.Url, item.Url);
                                parameter.Add(FeedData.ExtractImageManage.Height, item.Height);
                                parameter.Add(FeedData.ExtractImageManage.Width, item.Width);
                                parameter.Add(FeedData.ExtractImageManage.MD5, item.Signature);
                                parameter.Add(FeedData.ExtractImageManage.Extension, item.Extension);
                                parameters.Add(parameter);
                            }

                            FeedData.ExtractImageManage.Insert(parameters.ToArray()).ExecuteNonQuery(DBKeyHelper.GetDBIndex(accountId));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the images collected so far are still filtered and
                // returned.
                LogHelper.Current.Error("提取封面异常", ex);
            }

            // isH keeps images wider than tall, otherwise taller than wide; square images are
            // dropped in both cases.
            return data.FindAll((item) => isH ? item.Width > item.Height : item.Height > item.Width);
        }

        public static List<PosterImageType> RandomVideoExtractImage(long accountId, long videoId, bool isH, int randomNum)
        {
            var rtDatasTemp = GetVideoExtractImage(accountId, videoId, isH);
            // When there are no more images than requested, all of them are returned without
            // shuffling.
            if (rtDatasTemp.Count <= randomNum)
            {
                return rtDatasTemp;
            }


            // Otherwise RandomHelper picks randomNum of the filtered images.
            return RandomHelper.RandomArray(rtDatasTemp, randomNum).ToList();
        }

        /// <summary>
        ///得到适于的创意类型
        /// </summary>
        /// <returns></returns>
        public static string GetSupportStyle(int subject, int delivery, int btype,ref int key, List<string> ftype)
        {
            string strStyle;
            // delivery 1 chooses between a video and a promotion label by subject; other delivery
            // values choose brand or general, and key is left as is.
            if (delivery == 1)
            {
                if (subject == 2 || subject == 3)
                {
                    strStyle = "视频";
                    // For subjects 2 and 3, key 105 is rewritten to 106; the caller sees the
                    // change through ref.
                    if (key == 105)
                    {
                        key = 106;
                    }
                }
                else
                {
                    strStyle = "推广";
                    // For other subjects, key 101 is rewritten to 107.
                    if (key == 101)
                    {
                        key = 107;
                    }
                }
            }
            else
            {
                strStyle = subject == 2 || subject == 3 ? "品牌" : "通用";
            }



            // A suffix is added only when exactly one feature type is given and it is "5266",
            // "1122" or the empty string.
            if(ftype.Count == 1)
            {
                if (ftype[0] == "5266" || ftype[0] == "1122" || ftype[0] == "")
                {
                    strStyle += subject == 2 || subject == 3 ? "_单小" : "_品类单小";
                }
            }
            // Every btype other than 2 appends the multi-ratio suffix. Example: delivery 1,
            // subject 2, key 105, ftype ["5266"], btype 1 returns "视频_单小_多比例" and sets key to 106.
            if (btype != 2)
            {
                strStyle += subject == 2 || subject == 3 ? "_多比例" : "_品类多比例";
            }

            return strStyle;
        }

        /// <summary>
        /// Result of IsFtypes: two flags and a text parsed from the option key, plus the creative
        /// type codes offered.
        /// </summary>
        public class TypeIsBooL
        {
            public bool VideoHCover { get; set; }
            public bool QianKaWenAn { get; set; }
            public string IdeaTypeText { get; set; }
            public int[] IdeaTypeKey { get; set; }

        }

        /// <summary>
        /// Returns a one-entry dictionary whose key is "flag,flag,text" and whose value is the set
        /// of creative type codes; bstyle non-zero picks the video set, zero the promotion set.
        /// Keys not listed fall to the default case.
        /// </summary>
        private static Dictionary<string,HashSet<int>> GetIdeaTypeOptions(string key, int bstyle)
        {
            switch (key)
            {
                case "5266":
                    {
                        Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                        Dictionary<string, HashSet<int>> target = dictionary;
                        // The key's first part becomes VideoHCover and the second QianKaWenAn in
                        // IsFtypes.
                        string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                        HashSet<int> hashSet;
                        // For key "5266" the video set also includes 113 and 114, and the
                        // promotion set includes 105, 104, 106, 109 and 112; the default case
                        // builds the same sets.
                        if (bstyle != 0)
                        {
                            hashSet = new HashSet<int>();
                            hashSet.Add(105);
                            hashSet.Add(106);
                            hashSet.Add(104);
                            hashSet.Add(109);
                            hashSet.Add(112);
                            hashSet.Add(113);
                            hashSet.Add(114);
                        }
                        else
                        {
                            hashSet = new HashSet<int>();
                            hashSet.Add(101);
                            hashSet.Add(105);
                            hashSet.Add(104);
                            hashSet.Add(106);
                            hashSet.Add(109);
                            hashSet.Add(112);
                            hashSet.Add(107);
                            hashSet.Add(102);
                            hashSet.Add(110);
                            hashSet.Add(108);
                            hashSet.Add(111);
                        }
                        target.Add(text, hashSet);
                        return dictionary;
                    }
                // Key "1128" drops 113 and 114 from the video set and keeps six promotion codes.
                case "1128": {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Key "11280" narrows the promotion set to four codes: 107, 102, 108 and 111.
                case "11280":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Key "1122" adds the open-screen and banner codes 401 to 404 to the promotion
                // set.
                case "1122":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推♥广️文️字️样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                        hashSet.Add(403);
                        hashSet.Add(404);
                        hashSet.Add(401);
                        hashSet.Add(402);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Key "56456" flips the flags to True,False for video and False,True for
                // promotion, and leaves 104 out of the video set.
                case "56456":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,False,视频样式" : "False,True,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Key "12828" keeps the five-code video set but sets the second flag for
                // promotion, whose set leaves out 110.
                case "12828":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,True,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Keys "11111", "11114", "14441", "11116", "11117" and "18118" build the same text
                // and sets as "1128".
                case "11111":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "11114":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "14441":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "11116":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "11117":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "11118":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "18118":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(110);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Key "17017" builds the same text and sets as "12828".
                case "17017":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,True,视频样式" : "False,True,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(104);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                // Keys "356101", "152106" and "1564101" build the same text and sets as "56456".
                case "356101":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,False,视频样式" : "False,True,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "152106":
                {
                    Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                    Dictionary<string, HashSet<int>> target = dictionary;
                    string text = ((bstyle != 0) ? "True,False,视频样式" : "False,True,推广_文字样式");
                    HashSet<int> hashSet;
                    if (bstyle != 0)
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(105);
                        hashSet.Add(106);
                        hashSet.Add(109);
                        hashSet.Add(112);
                    }
                    else
                    {
                        hashSet = new HashSet<int>();
                        hashSet.Add(101);
                        hashSet.Add(107);
                        hashSet.Add(102);
                        hashSet.Add(108);
                        hashSet.Add(111);
                    }
                    target.Add(text, hashSet);
                    return dictionary;
                }
                case "1564101":
                    {
                        Dictionary<string, HashSet<int>> dictionary = new Dictionary<string, HashSet<int>>();
                        Dictionary<string, HashSet<int>> target = dictionary;
                        string text = ((bstyle != 0) ? "True,False,视频样式" : "False,True,推广_文字样式");
                        HashSet<int> hashSet;
                        if (bstyle != 0)
                        {
                            hashSet = new HashSet<int>();
                            hashSet.Add(105);
                            hashSet.Add(106);
                            hashSet.Add(109);
                            hashSet.Add(112);
                        }
                        else
                        {
                            hashSet = new HashSet<int>();
                            hashSet.Add(101);
                            hashSet.Add(107);
                            hashSet.Add(102);
                            hashSet.Add(108);
                            hashSet.Add(111);
                        }
                        target.Add(text, hashSet);
                        return dictionary;
                    }
                default:
                    {
                        // Any unlisted key gets the same options as "5266".
                        var dictionary = new Dictionary<string, HashSet<int>>();
                        Dictionary<string, HashSet<int>> target = dictionary;
                        string text = ((bstyle != 0) ? "True,True,视频样式" : "False,False,推广_文字样式");
                        HashSet<int> hashSet;
                        if (bstyle != 0)
                        {
                            hashSet = new HashSet<int>();
                            hashSet.Add(105);
                            hashSet.Add(106);
                            hashSet.Add(104);
                            hashSet.Add(109);
                            hashSet.Add(112);
                            hashSet.Add(113);
                            hashSet.Add(114);
                        }
                        else
                        {
                            hashSet = new HashSet<int>();
                            hashSet.Add(101);
                            hashSet.Add(105);
                            hashSet.Add(104);
                            hashSet.Add(106);
                            hashSet.Add(109);
                            hashSet.Add(112);
                            hashSet.Add(107);
                            hashSet.Add(102);
                            hashSet.Add(110);
                            hashSet.Add(108);
                            hashSet.Add(111);
                        }
                        target.Add(text, hashSet);
                        return dictionary;
                    }
            }
        }

        public static TypeIsBooL IsFtypes(int[] ftypes, int eIdeaType)
        {
            // A null list is treated as key "5266".
            if (ftypes == null)
            {
                var dic2 = GetIdeaTypeOptions("5266", eIdeaType);
                // Each dictionary holds exactly one entry, so index 0 reads it; the key splits
                // into the two flag strings and the text, and an unparsable flag becomes false.
                var arry2 = dic2.Keys?.ToArray()[0].Split(',');
                return new TypeIsBooL() { VideoHCover = MyConvert.ToBool(arry2[0].ToString(), false), 
                    QianKaWenAn = MyConvert.ToBool(arry2[1].ToString(), false), IdeaTypeText = arry2[2].ToString(), 
                    IdeaTypeKey = dic2.Values?.ToArray()[0].ToArray() };
            }
            else
            {
                // Array.Sort works in place, so the caller's array is left sorted. Sorting makes
                // the key independent of order: {28, 11} becomes {11, 28} and joins to "1128",
                // while {11, 128} joins to "11128" and falls to the default options.
                Array.Sort(ftypes);
                var res = GetIdeaTypeOptions(string.Join("", ftypes), eIdeaType);
                var arry = res.Keys?.ToArray()[0].Split(',');
                return new TypeIsBooL()
                {
                    VideoHCover = MyConvert.ToBool(arry[0].ToString(), false),
                    QianKaWenAn = MyConvert.ToBool(arry[1].ToString(), false),
                    IdeaTypeText = arry[2].ToString(),
                    IdeaTypeKey = res.Values?.ToArray()[0].ToArray()
                };
            }
        }
    }
}
