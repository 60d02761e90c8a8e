/*
 * Supports the quick-create popup's image and creative handling. ImageScale crops a bitmap around
 * its centre and scales it to a fixed size. SetImageUrl joins image names into a single string
 * whose layout depends on orientation. SetIdeaGridItems walks each idea on the model, resolves its
 * image names and video ids into local file paths and video info through the account-scoped Image
 * and Video lookups, and builds one IdeaContent per picture, video or title entry. It then wraps
 * each IdeaContent in a BatchAddRuleIdeaGridItem and appends it to the model's IdeaGridItems.
 * ClearExtraInfo empties that same collection, and the remaining helpers read the grid selection
 * and toggle the loading icon and the control's enabled state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using static System.String;
using EPlatform = QuaveNor.EPlatform;
using Elements = QuaveNor.Baidu.Feed.Model.Elements;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 快捷新建
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// Fills an nWidth by nHeight bitmap from src without distorting it. The source is cropped
        /// around its centre to the target's aspect ratio, and the crop is then stretched to the
        /// full target rectangle, so nothing is letterboxed.
        /// </summary>
        public static Bitmap ImageScale(Bitmap src, int nWidth, int nHeight)
        {
            // A null source gives null rather than a blank bitmap, so callers must handle a null
            // result.
            if (src == null)
                return null;

            // The new bitmap is returned to the caller, who owns it and must dispose it. A zero or
            // negative size makes the Bitmap constructor throw.
            Bitmap sqrImage = new Bitmap(nWidth, nHeight);
            // Both aspect ratios are width divided by height, computed in double so that integer
            // division does not truncate them.
            double srcRation = src.Width / (double)src.Height;
            double dstRation = sqrImage.Width / (double)sqrImage.Height;

            using (Graphics g = Graphics.FromImage(sqrImage))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;

                // Ratios count as equal only when the source's ratio is at most 0.001 above the
                // target's. A source that is marginally narrower gets a negative difference and
                // goes through the crop branch, which then trims only a pixel or so.
                if (srcRation - dstRation >= 0.000 && srcRation - dstRation <= 0.001)
                {
                    // The ratios already match, so the whole source is scaled straight into the
                    // target with no cropping.
                    g.DrawImage(src, new Rectangle(0, 0, sqrImage.Width, sqrImage.Height), new Rectangle(0, 0, src.Width, src.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    // The source is relatively taller than the target, so it keeps its full width
                    // and a centred horizontal band is taken. For example, a 400x800 source drawn
                    // into 200x200 gives a height of 200*400/200 = 400 and a top of (800-400)/2 =
                    // 200, so rows 200 to 600 are used.
                    if (srcRation < dstRation)//以截取高为准
                    {
                        double height = sqrImage.Height * (double)src.Width / sqrImage.Width;
                        g.DrawImage(src, new Rectangle(0, 0, sqrImage.Width, sqrImage.Height), new Rectangle(0, (int)((src.Height - height) / 2), src.Width, (int)height), GraphicsUnit.Pixel);

                    }
                    else//以截取宽为准
                    {
                        // The source is relatively wider, so it keeps its full height and a
                        // centred vertical strip is taken. For example, a 1000x500 source drawn
                        // into 200x200 gives a width of 200*500/200 = 500 and a left edge of
                        // (1000-500)/2 = 250, so columns 250 to 750 are used.
                        double width = sqrImage.Width * (double)src.Height / sqrImage.Height;
                        g.DrawImage(src, new Rectangle(0, 0, sqrImage.Width, sqrImage.Height), new Rectangle((int)((src.Width - width) / 2), 0, (int)width, src.Height), GraphicsUnit.Pixel);
                    }
                }
            }

            // The Graphics object has already been disposed by the using block, and the bitmap
            // keeps what was drawn into it.
            return sqrImage;
        }
        /// <summary>
        /// 图片path
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="image"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public string GetImage(long accId, string image, int style)
        {
            // A null or empty image name returns null at once and skips the account lookup. Any
            // other name is passed to Account.GetImageFile together with the account id and style.
            if (string.IsNullOrEmpty(image))
            {
                return null;
            }
            return QuaveNor.Baidu.Feed.Account.GetImageFile(accId,image, style);
        }
        /// <summary>
        /// 获取图片路径 将件视频处理成1-12个list
        /// </summary>
        /// <param name="urls"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public ImagesType SetImageUrl(List<string> urls, int Width,int Height)
        {
            // An empty list yields null instead of an ImagesType. Because every slot is read by
            // index, the landscape branch needs at least six entries and the portrait branch needs
            // at least twelve.
            if (urls.Count == 0)
                return null;
            var ImagesTypes = new ImagesType();
            // Only a strictly wider size counts as landscape (type 1). When width equals height,
            // the portrait branch (type 2) is used.
            if (Width > Height)
            {
                ImagesTypes.imageType = 1;
                // Empty entries are skipped, not kept as blank slots. If urls[0] is empty,
                // imageUrl is still null when the next name is appended, so concatenating with
                // null produces a leading comma, for example ",b,c".
                if (!string.IsNullOrEmpty(urls[0]))
                {
                    ImagesTypes.imageUrl = urls[0];

                }
                if (!string.IsNullOrEmpty(urls[1]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[1];

                }
                if (!string.IsNullOrEmpty(urls[2]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[2];
                }
                if (!string.IsNullOrEmpty(urls[3]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[3];
                }
                if (!string.IsNullOrEmpty(urls[4]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[4];
                }
                if (!string.IsNullOrEmpty(urls[5]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[5];
                }

            }
            else
            {
                // The portrait form holds two groups of six. Names a through l come out as
                // "a,b,c,d,e,f|g,h,i,j,k,l".
                ImagesTypes.imageType = 2;
                if (!string.IsNullOrEmpty(urls[0]))
                {
                    ImagesTypes.imageUrl = urls[0];

                }
                if (!string.IsNullOrEmpty(urls[1]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[1];

                }
                if (!string.IsNullOrEmpty(urls[2]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[2];
                }
                if (!string.IsNullOrEmpty(urls[3]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[3];
                }
                if (!string.IsNullOrEmpty(urls[4]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[4];
                }
                if (!string.IsNullOrEmpty(urls[5]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[5];
                }
                // The seventh name begins the second group, so it is joined with "|" instead of a
                // comma. That bar is the only marker between the two groups.
                if (!string.IsNullOrEmpty(urls[6]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "|" + urls[6];
                }
                if (!string.IsNullOrEmpty(urls[7]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[7];
                }
                if (!string.IsNullOrEmpty(urls[8]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[8];
                }
                if (!string.IsNullOrEmpty(urls[9]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[9];
                }
                if (!string.IsNullOrEmpty(urls[10]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[10];
                }
                if (!string.IsNullOrEmpty(urls[11]))
                {
                    ImagesTypes.imageUrl = ImagesTypes.imageUrl + "," + urls[11];
                }

            }

            // imageUrl stays null when every inspected entry is empty, while imageType is still
            // set.
            return ImagesTypes;
        }
        /// <summary>
        /// 清空附加信息及创意
        /// </summary>
        /// <param name="a"></param>
        private  void ClearExtraInfo(MFastAdd a)
        {
            // Resets the parts of the row that depend on the chosen subject and bid settings, and
            // then always drops the row's creatives. The app fields are cleared only when
            // subjectMode is 3 and an app is set. The conversion fields are cleared only when
            // bidTypeMode is 3 and AppTransId is set.
            var accid = a.AccountId.ToLong();

            #region 清空附加信息
            if (subjectMode == 3)
            {
                if (a.Plan?.Appinfo != null)
                {
                    // The app object and its display name are cleared together so the row does not
                    // keep showing a name for an app that has been removed.
                    a.Plan.Appinfo = null;
                    a.appname = string.Empty;
                }
            }

            if (bidTypeMode == 3)
            {
                if (a.Group?.Ocpc?.AppTransId!= null)
                {
                    // AppTransId, TransType and DeepTransType are nulled together with their three
                    // display strings, so no conversion setting survives without its matching
                    // display text.
                    a.Group.Ocpc.AppTransId = null;
                    a.convertname = string.Empty;
                    a.Group.Ocpc.TransType = null;
                    a.targetconvert = string.Empty;
                    a.Group.Ocpc.DeepTransType = null;
                    a.deeptranstype = string.Empty;
                }
            }
            #endregion

            // This runs whatever the modes are, so IdeaGridItems, the idea content text and the
            // user portrait are always emptied. SetIdeaGridItems only appends, so this is how
            // earlier rows get removed.
            a.IdeaGridItems.Clear();
            a.ideacontent = Empty;
            a.userportrait = Empty;
        }
        /// <summary>
        /// 从DataGrid中获取、设置IdeaGridItems
        /// </summary>
        /// <param name="aModel"></param>
        public void SetIdeaGridItems(MFastAdd aModel)
        {
            // Turns every idea on the model into grid rows. One idea can produce several
            // IdeaContent objects: one per video, large picture, single picture or three-picture
            // package, or a single one for a non-programmatic material. Rows reach
            // aModel.IdeaGridItems only after all ideas have been processed.
            var accid = aModel.AccountId.ToLong();
            // The grid items are collected in a local list and attached at the end. An exception
            // thrown partway through therefore leaves IdeaGridItems unchanged.
            var addruleideagriditem = new List<BatchAddRuleIdeaGridItem>();
            // Accumulates contents across all ideas, while idealist below holds only the contents
            // of the current idea. Both lists reference the same objects, so fields set through
            // idealist also show up here.
            var ideaContents = new List<IdeaContent>();
            try
            {
                #region 获取数据
                foreach (var idea in aModel.Idea)
                {
                    var idealist = new List<IdeaContent>();
                    // A missing Materialstyle becomes -1, which falls to the default branch. This
                    // first object only chooses the branch for element-based styles, because each
                    // element then gets a fresh object.
                    var ideacontent = new IdeaContent()
                    {
                        IdeaTypeInt = (idea.Materialstyle ?? -1).ToInt()
                    };

                    switch (ideacontent.IdeaTypeInt)
                    {
                        // Styles 113 and 114 carry an Elements bundle of titles, videos and
                        // picture lists. Each element becomes its own content, and every one of
                        // them shares the same serialized title list.
                        case 113:
                        case 114:
                            // A missing Material or Elements is replaced with an empty Elements
                            // object, so the checks below read its arrays instead of dereferencing
                            // null.
                            var elements = idea.Material?.Elements ?? new Elements();
                            #region 视频
                            if ((elements.HorizontalVideos != null && elements.HorizontalVideos.Length != 0) ||
                                (elements.VerticalVideos != null && elements.VerticalVideos.Length != 0))
                            {
                                if (elements.HorizontalVideos != null)
                                {
                                    foreach (var dic in elements.HorizontalVideos)
                                    {
                                        // Each video entry gets a fresh IdeaContent, so contents
                                        // from earlier entries are not overwritten.
                                        ideacontent = new IdeaContent();
                                        ideacontent.IdeaTitle = (elements.Titles.SerializeObjectIgnoreNull());
                                        var image1 = new string[6];
                                        // A video entry is a space-separated string. The code uses
                                        // token 1 as the video id and token 2 as the image names,
                                        // so each entry needs at least three tokens.
                                        var strArray = dic.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                        // GetImagePaths receives the whole image token, splits it
                                        // on "|" itself and returns the resolved paths in order,
                                        // with null slots for the ones not filled.
                                        image1 = this.GetImagePaths(accid, strArray[2]);
                                        //视频id
                                        var strArray2 = strArray[1];
                                        // Looks up the video by its numeric id so that the
                                        // thumbnail, the real VideoId and the playback URL can be
                                        // filled in.
                                        var infos = QuaveNor.Baidu.Feed.Video.VideoList(aModel.AccountId.ToLong(),
                                            EGetMaterialColumnType.VideoName, new List<object>()
                                                {strArray2.ToLong()});
                                        // A row is added only when the lookup succeeds and returns
                                        // at least one video. Otherwise this entry is skipped with
                                        // nothing logged.
                                        if (infos!=null&&infos.Status == EStatus.Success&&infos.Datas!=null&&
                                            infos.Datas.Length>0)
                                        {
                                            var info = infos.Datas[0].VideoId;
                                            // The video thumbnail goes in Image1, so the six
                                            // resolved images move up one slot into Image2 through
                                            // Image7.
                                            ideacontent.Image1 = infos.Datas[0].ThumbnailImagePath;
                                            ideacontent.Image2 = image1[0];
                                            ideacontent.Image2Path = image1[0];
                                            ideacontent.Image3 = image1[1];
                                            ideacontent.Image3Path = image1[1];
                                            ideacontent.Image4 = image1[2];
                                            ideacontent.Image4Path = image1[2];
                                            ideacontent.Image5 = image1[3];
                                            ideacontent.Image5Path = image1[3];
                                            ideacontent.Image6 = image1[4];
                                            ideacontent.Image6Path = image1[4];
                                            ideacontent.Image7 = image1[5];
                                            ideacontent.Image7Path = image1[5];
                                            ideacontent.VideoID = (info);
                                            ideacontent.VideoUri = new MyUriEx(EPlatform.BaiduFeed, accid, infos.Datas[0].Url);
                                            // Video contents are marked with style 3, which
                                            // replaces the material style recorded on the first
                                            // object.
                                            ideacontent.IdeaTypeInt = 3;
                                            ideaContents.Add(ideacontent);
                                            idealist.Add(ideacontent);
                                        }

                                    }
                                }

                                if (elements.VerticalVideos != null)
                                {
                                    foreach (var dic in elements.VerticalVideos)
                                    {
                                        ideacontent = new IdeaContent();
                                        ideacontent.IdeaTitle = (elements.Titles.SerializeObjectIgnoreNull());

                                        var image1 = new string[6];
                                        var image2 = new string[6];
                                        var strArray = dic.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        // For vertical videos the image token is split on "|"
                                        // first. The part before the bar fills Image2 through
                                        // Image7, and the part after it fills Image8 through
                                        // Image13.
                                        var imagelist = strArray[2].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                                        // Only the first segment is resolved here. GetImagePaths
                                        // can split that segment again on "|", but it is already
                                        // free of bars.
                                        image1 = this.GetImagePaths(accid, imagelist[0]);//1-b7021243fd10b5ee79c810b6307b84fa.jpg| 取出图片
                                        // The second image group is read only when the entry
                                        // has names after the "|" separator. Otherwise image2
                                        // stays an array of nulls.
                                        if (strArray[2].Contains("|") && imagelist.Length > 1)
                                        {
                                            image2 = this.GetImagePaths(accid, imagelist[1]);
                                        }
                                        //视频id
                                        var strArray3 = strArray[1];
                                        // This uses the same id lookup as for horizontal videos,
                                        // and again the row is dropped when the lookup fails or
                                        // finds no video.
                                        var info1 = QuaveNor.Baidu.Feed.Video.VideoList(aModel.AccountId.ToLong(),
                                                EGetMaterialColumnType.VideoName, new List<object>() { strArray3.ToLong() });
                                        if (info1

                                               != null && info1.Status == EStatus.Success && info1.Datas != null &&
                                            info1.Datas.Length > 0)
                                        {
                                            // Image8 through Image13 come from the second image
                                            // group and are null when that group was missing.
                                            ideacontent.Image1 = info1.Datas[0].ThumbnailImagePath;
                                            ideacontent.Image2 = image1[0];
                                            ideacontent.Image2Path = image1[0];
                                            ideacontent.Image3 = image1[1];
                                            ideacontent.Image3Path = image1[1];
                                            ideacontent.Image4 = image1[2];
                                            ideacontent.Image4Path = image1[2];
                                            ideacontent.Image5 = image1[3];
                                            ideacontent.Image5Path = image1[3];
                                            ideacontent.Image6 = image1[4];
                                            ideacontent.Image6Path = image1[4];
                                            ideacontent.Image7 = image1[5];
                                            ideacontent.Image7Path = image1[5];
                                            ideacontent.Image8 = image2[0];
                                            ideacontent.Image8Path = image2[0];
                                            ideacontent.Image9 = image2[1];
                                            ideacontent.Image9Path = image2[1];
                                            ideacontent.Image10 = image2[2];
                                            ideacontent.Image10Path = image2[2];
                                            ideacontent.Image11 = image2[3];
                                            ideacontent.Image11Path = image2[3];
                                            ideacontent.Image12 = image2[4];
                                            ideacontent.Image12Path = image2[4];
                                            ideacontent.Image13 = image2[5];
                                            ideacontent.Image13Path = image2[5];
                                            ideacontent.VideoID = info1.Datas[0].VideoId;
                                            ideacontent.VideoUri = new MyUriEx(EPlatform.BaiduFeed, accid, info1.Datas[0].Url);
                                            ideacontent.IdeaTypeInt =3;
                                            ideaContents.Add(ideacontent);
                                            idealist.Add(ideacontent);
                                        }

                                    }
                                }


                            }
                            #endregion

                            #region 大图            
                            // Each large picture becomes a style 1 content holding a single image.
                            // A null entry still adds a content row, just without an image.
                            if ((elements.LargePic.Length) != 0)
                                {
                                    foreach (var image in elements.LargePic)
                                    {
                                        ideacontent = new IdeaContent();
                                        ideacontent.IdeaTitle = (elements.Titles.SerializeObjectIgnoreNull());
                                        if (image != null)
                                        {
                                            // The image name is resolved to its local full file
                                            // path. The first returned path is used, so the lookup
                                            // has to return at least one file.
                                            string[] imagepath = QuaveNor.Baidu.Feed.Image.ImageListFile(accid,new string[] {image}).Datas.Select(z => z.FullFile)
                                                .ToArray();
                                            ideacontent.Image1 = (imagepath[0]);
                                            ideacontent.Image1Path = imagepath[0];
                                        }

                                        ideacontent.IdeaTypeInt = 1;
                                        ideaContents.Add(ideacontent);
                                        idealist.Add(ideacontent);

                                    }
                                }
                            #endregion

                            #region 单图
                            // This follows the same per-entry pattern as the large pictures, but
                            // the contents are marked with style 0.
                            if ((elements.SinglePic.Length) != 0)
                                {
                                    foreach (var image in elements.SinglePic)
                                    {
                                        ideacontent = new IdeaContent();
                                        ideacontent.IdeaTitle = (elements.Titles.SerializeObjectIgnoreNull());
                                        if (image != null)
                                        {
                                            string[] imagepath = QuaveNor.Baidu.Feed.Image.ImageListFile(accid,new string[] { image }).Datas.Select(z => z.FullFile)
                                                .ToArray();

                                            ideacontent.Image1 = (imagepath[0]);
                                            ideacontent.Image1Path = imagepath[0];
                                        }

                                        ideacontent.IdeaTypeInt = 0;
                                        ideaContents.Add(ideacontent);
                                        idealist.Add(ideacontent);

                                    }
                                }
                            #endregion

                            #region 三图
                            // Each package entry is a space-separated triple of image names that
                            // fills Image1 through Image3 and is marked with style 2.
                            if ((elements.Package3Pic.Length) != 0)
                                {

                                    foreach (var image in elements.Package3Pic)
                                    {
                                        ideacontent = new IdeaContent();
                                        ideacontent.IdeaTitle = (elements.Titles.SerializeObjectIgnoreNull());
                                        string[] imagepath;
                                        // Splitting on a single space means an empty slot shows up
                                        // as an empty token. That token is skipped below, leaving
                                        // the matching image unset and hidden.
                                        var schars = image.Split(' ');
                                        if (schars[0].ToString() != string.Empty)
                                        {
                                            imagepath = QuaveNor.Baidu.Feed.Image.ImageListFile(accid,new string[] { schars[0] }).Datas.Select(z => z.FullFile)
                                               .ToArray();

                                            // Each filled slot keeps the original name in
                                            // ImageNUrl, marks ImageNVisiable as true, and stores
                                            // the resolved path as both the image and its path.
                                            ideacontent.Image1Url = schars[0];
                                            ideacontent.Image1Visiable = true;
                                            ideacontent.Image1 = (imagepath[0]);
                                            ideacontent.Image1Path = imagepath[0];
                                        }

                                        if (schars[1].ToString() != string.Empty)
                                        {
                                            imagepath = QuaveNor.Baidu.Feed.Image.ImageListFile(accid,new string[] { schars[1] }).Datas.Select(z => z.FullFile)
                                               .ToArray();
                                            ideacontent.Image2Url = schars[1];
                                            ideacontent.Image2Visiable = true;
                                            ideacontent.Image2 = (imagepath[0]);
                                            ideacontent.Image2Path = imagepath[0];
                                        }

                                        if (schars[2].ToString() != string.Empty)
                                        {
                                            imagepath = QuaveNor.Baidu.Feed.Image.ImageListFile(accid,new string[] { schars[2] }).Datas.Select(z => z.FullFile)
                                               .ToArray();
                                            ideacontent.Image3Url = schars[2];
                                            ideacontent.Image3Visiable = true;
                                            ideacontent.Image3 = (imagepath[0]);
                                            ideacontent.Image3Path = imagepath[0];
                                        }

                                        ideacontent.IdeaTypeInt = 2;
                                        ideaContents.Add(ideacontent);
                                        idealist.Add(ideacontent);
                                    }
                                }
                            #endregion

                            #region 判断是否有图
                            // Checks only the most recent ideacontent. If no element loop ran,
                            // that is the first object from the switch, whose title is empty, so
                            // an idea that has titles but no media still yields a style 3 content
                            // holding only the title list.
                            if (string.IsNullOrEmpty(ideacontent.IdeaTitle))
                                {
                                    if (elements.Titles != null && elements.Titles.Length != 0)
                                    {
                                        ideacontent.IdeaTitle =
                                            elements.Titles.SerializeObjectIgnoreNull();
                                        ideacontent.IdeaTypeInt = 3;
                                        ideaContents.Add(ideacontent);
                                        idealist.Add(ideacontent);
                                    }
                                }
                            #endregion
                            // Contents from the element branch keep the style numbers 0 to 3
                            // chosen above, and their IdeaType text is never set.
                            break;

                        // Any other style, including -1 for a missing style, is treated as one
                        // material with its own title, pictures and optional video, and produces
                        // exactly one content.
                        default:
                            #region 非程序化的
                            ideacontent.IdeaTitle = idea.Material?.Title;
                            // A missing picture list becomes an empty array, so the loops and
                            // length checks below run without null checks.
                            var Pictures = idea.Material?.Pictures ?? new PictureInfo[0];
                            // A positive video id takes the video path, with the thumbnail in
                            // Image1 and up to two pictures after it. Otherwise pictures alone
                            // fill Image1 through Image3.
                            if (idea.Material?.Videoid != null && idea.Material?.Videoid > 0)
                            {
                                var infos = QuaveNor.Baidu.Feed.Video.VideoList(aModel.AccountId.ToLong(),
                                    EGetMaterialColumnType.VideoName, new List<object>()
                                        {idea.Material.Videoid.ToLong()});
                                // FirstOrDefault tolerates an empty result here, but the lines
                                // below read its fields straight away.
                                var info1 = infos?.Datas?.FirstOrDefault();
                                ideacontent.Image1 = (info1.ThumbnailImagePath);
                                ideacontent.Image1Path = (info1.ThumbnailImagePath);
                                ideacontent.VideoUri = new MyUriEx(EPlatform.BaiduFeed, accid, info1.Url);
                                ideacontent.VideoID = (idea.Material?.Videoid);
                                if (Pictures.Length > 0)
                                {
                                    // The lookup runs once for the path and once for the image.
                                    // Both lines use null-conditional access, so an image that
                                    // cannot be resolved leaves the field null instead of
                                    // throwing.
                                    ideacontent.Image2Path = (QuaveNor.Baidu.Feed.Image
                                        .ImageListFile(accid,new string[] { Pictures[0].Image })?.Datas?
                                        .FirstOrDefault()?.FullFile);
                                    ideacontent.Image2 = (QuaveNor.Baidu.Feed.Image
                                        .ImageListFile(accid,new string[] { Pictures[0].Image })?.Datas?
                                        .FirstOrDefault()?.FullFile);
                                }

                                if (Pictures.Length > 1)
                                {
                                    ideacontent.Image3Path = (QuaveNor.Baidu.Feed.Image
                                        .ImageListFile(accid,new string[] { Pictures[1].Image })?.Datas?
                                        .FirstOrDefault()?.FullFile);
                                    ideacontent.Image3 = (QuaveNor.Baidu.Feed.Image
                                        .ImageListFile(accid,new string[] { Pictures[1].Image })?.Datas?
                                        .FirstOrDefault()?.FullFile);
                                }

                            }
                            else
                            {
                                // Fills the image slots in picture order and uses continue to move
                                // on once a slot is taken. The second slot is filled only when
                                // there is more than one picture, and the third only when there
                                // are exactly three. So 2 pictures fill Image1 and Image2, 4
                                // pictures fill only Image1 and Image2, and 1 picture fills only
                                // Image1.
                                foreach (var item in Pictures)
                                {
                                    var igp = QuaveNor.Baidu.Feed.Image.ImageGetPathName(accid, item.Image);
                                    var imagepath = QuaveNor.Baidu.Feed.Image.ImageListFile(accid,new string[] { item.Image })
                                        .Datas
                                        .Select(z => z.FullFile)
                                        .ToArray();

                                    if (ideacontent.Image1 == null)
                                    {
                                        ideacontent.Image1 = (imagepath[0]);
                                        ideacontent.Image1Path = imagepath[0];
                                        continue;
                                    }

                                    if (ideacontent.Image1 != null && Pictures.Length > 1)
                                    {
                                        if (ideacontent.Image2 == null)
                                        {
                                            ideacontent.Image2 = (imagepath[0]);
                                            ideacontent.Image2Path = imagepath[0];
                                            continue;
                                        }

                                        if (ideacontent.Image2 != null && Pictures.Length == 3)
                                        {
                                            if (ideacontent.Image3 == null)
                                            {
                                                ideacontent.Image3 =
                                                    (imagepath[0]);
                                                ideacontent.Image3Path =
                                                    imagepath[0];
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }

                            // The style description comes from BaiduFeedEnumManager using the
                            // numeric style. The numeric style here is still the material style or
                            // -1.
                            ideacontent.NaUrl = idea.Material?.NaUrl;
                            ideacontent.IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.欲植入灵犀创意列表样式,
                                ideacontent.IdeaTypeInt);
                            ideaContents.Add(ideacontent);
                            idealist.Add(ideacontent);
                            break;
                        #endregion
                    }
  
                    // Copies the idea-level fields onto every content this idea produced. This
                    // covers each video and picture row, which then share the same name, brand,
                    // portrait, poster, URL and subtitle.
                    if (idealist.Any())
                    {
                        foreach (var idel in idealist)
                        {
                            idel.Name = idea.IdeaName;
                            idel.Brand = idea.Material?.Brand;
                            idel.UserPortrait = idea.Material?.UserPortrait;
                            idel.Poster = idea.Material?.Poster;
                            // A missing subtitle becomes an empty string, while the other copied
                            // fields can stay null.
                            idel.HalfTitle = idea.Material?.Subtitle ?? string.Empty;
                            idel.Url = idea.Material?.Url;
                        }
                    }
                }
                #endregion

                #region 新建创意
                // Builds one grid row per content, in the order the contents were produced.
                foreach (var iimgetype in ideaContents)
                {
                    // The row's Poster column takes Image1Path, which is the thumbnail for video
                    // contents, not the content's Poster field. VideoName comes from VideoUri
                    // through an explicit string conversion, and VideoId is the nullable VideoID
                    // converted to long.
                    addruleideagriditem.Add(new BatchAddRuleIdeaGridItem()
                    {
                        IdeaContent = iimgetype,
                        IdeaTitle = iimgetype.IdeaTitle,
                        IdeaName = iimgetype.Name,
                        Image1 = iimgetype.Image1,
                        Image2 = iimgetype.Image2,
                        Image3 = iimgetype.Image3,
                        Image4 = iimgetype.Image4,
                        Image5 = iimgetype.Image5,
                        Image6 = iimgetype.Image6,
                        Image7 = iimgetype.Image7,
                        Image8 = iimgetype.Image8,
                        Image9 = iimgetype.Image9,
                        Image10 = iimgetype.Image10,
                        Image11 = iimgetype.Image11,
                        Image12 = iimgetype.Image12,
                        VideoId = (iimgetype.VideoID).ToLong(),
                        Style = iimgetype.IdeaTypeInt,
                        VideoUri = iimgetype.VideoUri,
                        Image1Name = iimgetype.Image1Name,
                        Image2Name = iimgetype.Image2Name,
                        Image3Name = iimgetype.Image3Name,
                        Image4Name = iimgetype.Image4Name,
                        Image5Name = iimgetype.Image5Name,
                        Image6Name = iimgetype.Image6Name,
                        Image7Name = iimgetype.Image7Name,
                        Image8Name = iimgetype.Image8Name,
                        Image9Name = iimgetype.Image9Name,
                        Image10Name = iimgetype.Image10Name,
                        Image11Name = iimgetype.Image11Name,
                        Image12Name = iimgetype.Image12Name,
                        Image1Path = iimgetype.Image1Path,
                        Image2Path = iimgetype.Image2Path,
                        Image3Path = iimgetype.Image3Path,
                        Image4Path = iimgetype.Image4Path,
                        Image5Path = iimgetype.Image5Path,
                        Image6Path = iimgetype.Image6Path,
                        Image7Path = iimgetype.Image7Path,
                        Image8Path = iimgetype.Image8Path,
                        Image9Path = iimgetype.Image9Path,
                        Image10Path = iimgetype.Image10Path,
                        Image11Path = iimgetype.Image11Path,
                        Image12Path = iimgetype.Image12Path,
                        Poster = iimgetype.Image1Path,
                        VideoName = (string)iimgetype.VideoUri,
                        HalfTitle =iimgetype.HalfTitle,
                    });
                }

                // Rows are added one at a time onto the collection that already exists instead of
                // replacing it, so anything the collection held before is kept.
                foreach (var item in addruleideagriditem)
                {
                    aModel.IdeaGridItems.Add(item);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Every failure in the loops above, for example a lookup that returns no paths,
                // ends up here and is logged. In that case no grid rows are added for any idea.
                LogServer.GetWesternDateLogger().Error("快捷新建报错", ex);
            }
        }
        /// <summary>
        /// 通过文件名查询图片路径
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string[] GetImagePaths(long a,string b)
        {
            // Splits a "|"-joined list of image names and resolves them all in a single lookup
            // call.
            var strArray2 = b.Split(new[] { '|' });
            // The result always has 12 slots. Slots beyond the files that were returned stay null,
            // which is why callers can read indexes 0 to 5 without checking.
            var image1 = new string[12];
            var infos = QuaveNor.Baidu.Feed.Image.ImageListFile(a, strArray2);
            // When the lookup finds no files the method returns null instead of an all-null array,
            // so callers that index the result directly will throw. Inside SetIdeaGridItems that
            // exception is caught and logged.
            if (infos.Datas==null||infos.Datas.Length ==0)
            { return null;}
            // Paths are copied in the order the lookup returned them, so slot i matches file i of
            // the result.
            for (int i = 0; i < infos.Datas.Count(); i++)
            {
                image1[i] = infos.Datas[i].FullFile;
            }
            return  image1;
        }
        /// <summary>
        /// 获取选中数据
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        private bool TryGetSelectedData(out List<MFastAdd> datas)
        {
            // Reads the rows the user has selected in the import grid. When nothing is selected, a
            // message box is shown, false is returned, and datas is left null or empty.
            datas = DataGrid_Import.GetSelectedDataList<MFastAdd>();
            if (datas == null || datas.Count <= 0)
            {
                JwMessageBox.Show("", "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 加载图标
        /// </summary>
        /// <param name="isLoading"></param>
        private  void SetLoading(bool isLoading)
        {
            // Shows or collapses the loading icon. The change is routed through
            // InvokeHelper.Invoke with the icon itself as the target control.
            InvokeHelper.Invoke(JwImageAwesome_Publish_Loading, new Action(() =>
            {
                JwImageAwesome_Publish_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            }), "", 0);
        }
        /// <summary>
        ///  启用按钮改变函数
        /// </summary>
        /// <param name="isEnabled"></param>
        private  void SetPublishEnabled(bool isEnabled)
        {
            // Sets IsEnabled on the whole popup, not on a single button. The change goes through
            // InvokeHelper.Invoke with the loading icon as the target.
            InvokeHelper.Invoke(JwImageAwesome_Publish_Loading, new Action(() =>
            {
                IsEnabled = isEnabled;
            }), "", 0);
        }
        /// <summary>
        /// Holds the result of SetImageUrl. imageType is 1 for a landscape size and 2 otherwise,
        /// and imageUrl is the comma-joined name list, with "|" between the two portrait groups.
        /// </summary>
        public class ImagesType
        {
            public int imageType { get; set; }//图片类型
            public string imageUrl { get; set; }//图片链接
        }
    }
}
