/*
 * Builds the set of extracted poster images attached to an exported video idea, plus small helpers
 * around that work. GetExtractImages first resolves a missing video id through LoadMaterialNew and
 * reads posters through MaterialStyleHelper. When the needed style is absent, it fetches posters
 * from the remote image service and stores them in the ExtractImageManage table of the account's
 * database. It then fills ImageItem slots with file paths produced by downloading chosen posters
 * through GetFullFileByUrl. GetCacheExtractImage reuses a local file named by signature and
 * extension when the poster has an extension, and otherwise downloads the image and writes its md5
 * and extension back to the table.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Common
{
	public partial class ExportHelper
	{
		/// <summary>
		/// Shared by every static method here; each failure path logs through it before falling
		/// back.
		/// </summary>
		private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ExportHelper));

		/// <summary>
		/// Never throws: every exception is logged and the caller gets dateSet.Image back
		/// unchanged. Image1, Image1Name, Id, size, VideoUri, Style and VideoId are always copied
		/// from dateSet.Image, and only the other slots come from posters. dateSet itself is
		/// modified when its VideoId is resolved, so the caller sees the new id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ImageItem GetExtractImages(ModuleProceduralIdeaNew.DateSetVideo dateSet)
		{
            try
            {
                // Only when an account is known but the video id is zero does it look the id up.
                // It matches dateSet.Image.VideoUri.Uri against the account's complete video list.
                // The first match wins, and with no match VideoId stays 0 for the calls below.
                bool flag = dateSet.AccId != 0L && dateSet.VideoId == 0L;
                if (flag)
                {
                    List<VideoSelectorItem> source = ExportHelper.LoadMaterialNew(MyConvert.ToLong(dateSet.AccId, 0L));
                    List<VideoSelectorItem> list2 = (from c in source
                                                     where c.VideoUri != null && dateSet.Image.VideoUri.Uri == c.VideoUri.Uri
                                                     select c).ToList<VideoSelectorItem>();
                    bool flag2 = list2.Count > 0;
                    if (flag2)
                    {
                        dateSet.VideoId = list2[0].VideoId;
                    }
                }
                // Style 1 posters feed the vertical slots and style 2 posters feed the horizontal
                // and VideoHCover slots. In both cases only posters flagged IsValidExportImage ==
                // 1 are kept.
                List<PosterImageType> posterImages = MaterialStyleHelper.GetVideoExtractImage(dateSet.AccId, dateSet.VideoId, dateSet.VideoHCover);
                List<PosterImageType> list3 = (from c in posterImages
                                               where c.Style == 1 && c.IsValidExportImage == 1
                                               select c).ToList<PosterImageType>();
                List<PosterImageType> list4 = (from c in posterImages
                                               where c.Style == 2 && c.IsValidExportImage == 1
                                               select c).ToList<PosterImageType>();
                // Refetches when nothing came back, or when the orientation that matters has no
                // valid poster. For example, with VideoHCover true and three valid style 1 posters
                // but no style 2 poster, list4 is empty and the remote call is made.
                bool flag3 = posterImages.Count == 0 || (dateSet.VideoHCover && list4.Count == 0) || (!dateSet.VideoHCover && list3.Count == 0);
                if (flag3)
                {
                    // Only the first page of up to 100 posters is requested, so any beyond that
                    // are never seen.
                    Return<GetVideoExtracImageData> manageExtractImage = ImageManagement.GetVideoExtracImage(dateSet.AccId, new GetVideoExtracImageModel
                    {
                        VideoId = dateSet.VideoId,
                        PageNo = 1,
                        PageSize = 100
                    });
                    bool flag4 = manageExtractImage.Status == EStatus.Success && manageExtractImage.Data.ListData != null;
                    if (flag4)
                    {
                        // Each returned poster becomes one row keyed by the resolved video id. The
                        // row holds PosterId, Url, Height, Width and Signature stored as MD5. All
                        // rows go in one batch insert against the database chosen from the account
                        // id.
                        List<Parameters> list5 = new List<Parameters>();
                        foreach (PosterImageType posterImageType in manageExtractImage.Data.ListData)
                        {
                            ParameterArray parameterArray = new ParameterArray();
                            parameterArray.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId, new long?(dateSet.VideoId), false);
                            parameterArray.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.PosterId, posterImageType.PosterId, false);
                            parameterArray.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url, posterImageType.Url, false);
                            parameterArray.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height, new int?(posterImageType.Height), false);
                            parameterArray.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width, new int?(posterImageType.Width), false);
                            parameterArray.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.MD5, posterImageType.Signature, false);
                            list5.Add(parameterArray);
                        }
                        Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Insert(list5.ToArray()).ExecuteNonQuery(DBKeyHelper.GetDBIndex(dateSet.AccId));
                    }
                    // Unauthorized or absent responses abandon the lookup and return the caller's
                    // original image rather than a partial one.
                    bool flag5 = manageExtractImage == null || manageExtractImage.Status == EStatus.Unauthorized;
                    if (flag5)
                    {
                        bool flag6 = manageExtractImage != null;
                        if (flag6)
                        {
                            ExportHelper._logger.Error("GetExtractImages--" + manageExtractImage.Message);
                        }
                        return dateSet.Image;
                    }
                    // Network errors likewise log the service message and return the original
                    // image untouched.
                    bool flag7 = manageExtractImage.Status == EStatus.NetworkError;
                    if (flag7)
                    {
                        ExportHelper._logger.Error("GetExtractImages--" + manageExtractImage.Message);
                        return dateSet.Image;
                    }
                    // From here on only the freshly fetched posters are used, and the lists built
                    // from the earlier read are discarded.
                    list3 = (from c in manageExtractImage.Data.ListData
                             where c.Style == 1 && c.IsValidExportImage == 1
                             select c).ToList<PosterImageType>();
                    list4 = (from c in manageExtractImage.Data.ListData
                             where c.Style == 2 && c.IsValidExportImage == 1
                             select c).ToList<PosterImageType>();
                }
                ImageItem result;
                bool isProgram = dateSet.IsProgram;
                // Programmatic ideas fill up to six slots per orientation. Both lists pass through
                // RandomHelper.RandomArray with 6, and at most their first six entries are read
                // afterwards.
                if (isProgram)
                {
                    list4 = RandomHelper.RandomArray(list4, 6).ToList<PosterImageType>();
                    list3 = RandomHelper.RandomArray(list3, 6).ToList<PosterImageType>();
                    bool isVertical = dateSet.IsVertical;
                    // Vertical programmatic layout: Image2 to Image7 take style 1 posters in
                    // order, and Image8 to Image13 take style 2 posters only when both VideoHCover
                    // and isCount are true.
                    if (isVertical)
                    {
                        ImageItem imageItem = new ImageItem();
                        imageItem.Id = dateSet.Image.Id;
                        imageItem.Image1 = dateSet.Image.Image1;
                        imageItem.width = dateSet.Image.width;
                        imageItem.Hieght = dateSet.Image.Hieght;
                        imageItem.Image1Name = dateSet.Image.Image1Name;
                        // Each slot is filled only if the list is long enough, and a failed
                        // download also leaves it null through the null-conditional. For example,
                        // with four style 1 posters Image2 to Image5 get paths and Image6 and
                        // Image7 stay null.
                        imageItem.Image2 = ((list3.Count > 0) ? ExportHelper.GetFullFileByUrl(list3[0])?.FullFile : null);
                        imageItem.Image3 = ((list3.Count > 1) ? ExportHelper.GetFullFileByUrl(list3[1])?.FullFile : null);
                        imageItem.Image4 = ((list3.Count > 2) ? ExportHelper.GetFullFileByUrl(list3[2])?.FullFile : null);
                        imageItem.Image5 = ((list3.Count > 3) ? ExportHelper.GetFullFileByUrl(list3[3])?.FullFile : null);
                        imageItem.Image6 = ((list3.Count > 4) ? ExportHelper.GetFullFileByUrl(list3[4])?.FullFile : null);
                        imageItem.Image7 = ((list3.Count > 5) ? ExportHelper.GetFullFileByUrl(list3[5])?.FullFile : null);
                        imageItem.Image8 = ((dateSet.VideoHCover && dateSet.isCount && list4.Count > 0) ? ExportHelper.GetFullFileByUrl(list4[0])?.FullFile : null);
                        imageItem.Image9 = ((dateSet.VideoHCover && dateSet.isCount && list4.Count > 1) ? ExportHelper.GetFullFileByUrl(list4[1])?.FullFile : null);
                        imageItem.Image10 = ((dateSet.VideoHCover && dateSet.isCount && list4.Count > 2) ? ExportHelper.GetFullFileByUrl(list4[2])?.FullFile : null);
                        imageItem.Image11 = ((dateSet.VideoHCover && dateSet.isCount && list4.Count > 3) ? ExportHelper.GetFullFileByUrl(list4[3])?.FullFile : null);
                        imageItem.Image12 = ((dateSet.VideoHCover && dateSet.isCount && list4.Count > 4) ? ExportHelper.GetFullFileByUrl(list4[4])?.FullFile : null);
                        imageItem.Image13 = ((dateSet.VideoHCover && dateSet.isCount && list4.Count > 5) ? ExportHelper.GetFullFileByUrl(list4[5])?.FullFile : null);
                        imageItem.VideoUri = dateSet.Image.VideoUri;
                        imageItem.Style = dateSet.Image.Style;
                        imageItem.VideoId = dateSet.Image.VideoId;
                        result = imageItem;
                    }
                    else
                    {
                        // Horizontal programmatic layout uses only style 2 posters, placed in
                        // Image2 to Image7.
                        ImageItem imageItem2 = new ImageItem();
                        imageItem2.Id = dateSet.Image.Id;
                        imageItem2.width = dateSet.Image.width;
                        imageItem2.Hieght = dateSet.Image.Hieght;
                        imageItem2.Image1 = dateSet.Image.Image1;
                        imageItem2.Image1Name = dateSet.Image.Image1Name;
                        imageItem2.Image2 = ((list4.Count > 0) ? ExportHelper.GetFullFileByUrl(list4[0])?.FullFile : null);
                        imageItem2.Image3 = ((list4.Count > 1) ? ExportHelper.GetFullFileByUrl(list4[1])?.FullFile : null);
                        imageItem2.Image4 = ((list4.Count > 2) ? ExportHelper.GetFullFileByUrl(list4[2])?.FullFile : null);
                        imageItem2.Image5 = ((list4.Count > 3) ? ExportHelper.GetFullFileByUrl(list4[3])?.FullFile : null);
                        imageItem2.Image6 = ((list4.Count > 4) ? ExportHelper.GetFullFileByUrl(list4[4])?.FullFile : null);
                        imageItem2.Image7 = ((list4.Count > 5) ? ExportHelper.GetFullFileByUrl(list4[5])?.FullFile : null);
                        imageItem2.VideoUri = dateSet.Image.VideoUri;
                        imageItem2.Style = dateSet.Image.Style;
                        imageItem2.VideoId = dateSet.Image.VideoId;
                        result = imageItem2;
                    }
                }
                else
                {
                    // Non-programmatic ideas take at most one poster per orientation, the first in
                    // list order, since these lists are not passed through RandomHelper.
                    bool isVertical2 = dateSet.IsVertical;
                    if (isVertical2)
                    {
                        // Vertical single layout: Image2 gets the first style 1 poster, and Image8
                        // gets the first style 2 poster only when VideoHCover is set.
                        ImageItem imageItem3 = new ImageItem();
                        imageItem3.Id = dateSet.Image.Id;
                        imageItem3.width = dateSet.Image.width;
                        imageItem3.Hieght = dateSet.Image.Hieght;
                        imageItem3.Image1 = dateSet.Image.Image1;
                        imageItem3.Image1Name = dateSet.Image.Image1Name;
                        imageItem3.Image2 = ((list3.Count > 0) ? ExportHelper.GetFullFileByUrl(list3[0])?.FullFile : null);
                        imageItem3.Image8 = ((dateSet.VideoHCover && list4.Count > 0) ? ExportHelper.GetFullFileByUrl(list4[0])?.FullFile : null);
                        imageItem3.VideoUri = dateSet.Image.VideoUri;
                        imageItem3.Style = dateSet.Image.Style;
                        imageItem3.VideoId = dateSet.Image.VideoId;
                        result = imageItem3;
                    }
                    else
                    {
                        // With no style 2 poster, the original dateSet.Image object itself is
                        // returned instead of a copy.
                        bool flag11 = list4.Count > 0;
                        if (flag11)
                        {
                            ImageItem imageItem4 = new ImageItem();
                            imageItem4.Id = dateSet.Image.Id;
                            imageItem4.width = dateSet.Image.width;
                            imageItem4.Hieght = dateSet.Image.Hieght;
                            imageItem4.Image1 = dateSet.Image.Image1;
                            imageItem4.Image1Name = dateSet.Image.Image1Name;
                            imageItem4.Image2 = ExportHelper.GetFullFileByUrl(list4[0])?.FullFile;
                            imageItem4.VideoUri = dateSet.Image.VideoUri;
                            imageItem4.Style = dateSet.Image.Style;
                            imageItem4.VideoId = dateSet.Image.VideoId;
                            result = imageItem4;
                        }
                        else
                        {
                            result = dateSet.Image;
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception, including a download or database failure partway through slot
                // filling, lands here and yields the original image.
                ExportHelper._logger.Error(e);
                return dateSet.Image;
            }
		}

        /// <summary>
        /// Returns an empty list, never null, when the video list call fails or returns no data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<VideoSelectorItem> LoadMaterialNew(long accId)
        {
            List<VideoSelectorItem> rslt = new List<VideoSelectorItem>();
            var v_ret = QuaveNor.Baidu.Feed.Video.VideoList(accId, EGetMaterialColumnType.Complete, null);
            if (v_ret.Status != QuaveNor.EStatus.Success || v_ret.Datas == null)
            {
                return rslt;
            }
            foreach (var rw in v_ret.Datas)
            {
                // Image and ThumbnailImagePath both take the thumbnail path. VideoUri wraps the
                // remote Url with the Baidu platform and account id, which is the Uri that
                // GetExtractImages compares against.
                VideoSelectorItem videoSelectorItem = new VideoSelectorItem()
                {
                    VideoId = rw.VideoId,
                    VideoUri = new MyUriEx(QuaveNor.EPlatform.Baidu, accId, rw.Url),
                    ThumbnailImagePath = rw.ThumbnailImagePath,
                    Height = rw.Height,
                    Md5 = rw.Md5,
                    VideoName = rw.Name,
                    Width = rw.Width,
                    Image = rw.ThumbnailImagePath,
                    Duration = rw.Duration,
                    Capacity = rw.Capacity.ToDouble(),

                };
                rslt.Add(videoSelectorItem);
            }
            return rslt;
        }

		/// <summary>
		/// Returns the audit-rejected message only for status 4; every other value, including
		/// unknown ones, maps to the creation-failed message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetImportMsg(int audit_status)
		{
			bool flag = audit_status == 4;
			string result;
			if (flag)
			{
				result = "审核拒绝";
			}
			else
			{
				result = "创建失败";
			}
			return result;
		}

        /// <summary>
        /// Returns null when the download yields nothing. Otherwise the poster's reported Height
        /// and Width overwrite the downloaded values before ImageCommon.GetImageFile is called.
        /// That order matters, because GetImageFile receives the poster's dimensions rather than
        /// whatever the download reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ImageFileInfo GetFullFileByUrl(PosterImageType poster)
        {
            ImageFileInfo imageFileInfo = QuaveNor.Baidu.Feed.Download.DownloadImageByUrl(poster.Url);
            bool flag = imageFileInfo == null;
            ImageFileInfo result;
            if (flag)
            {
                result = imageFileInfo;
            }
            else
            {
                imageFileInfo.Height = poster.Height;
                imageFileInfo.Width = poster.Width;
                imageFileInfo.FullFile = ImageCommon.GetImageFile(imageFileInfo.FullFile, imageFileInfo.Height, imageFileInfo.Width);
                result = imageFileInfo;
            }
            return result;
        }

        /// <summary>
        /// Returns null when the poster has an extension but no matching local file exists; no
        /// download is attempted in that case. Errors are logged, and the caller then gets whatever
        /// result had been assigned before the exception, possibly the downloaded file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ImageFileInfo GetCacheExtractImage(long accountId, long videoId, PosterImageType poster)
        {
            ImageFileInfo result = null;
            try
            {
                bool flag = !string.IsNullOrEmpty(poster.Extension);
                if (flag)
                {
                    // The cached file is looked up in the user's Baidu image material folder under
                    // the name Signature.Extension.
                    string fullFile = Path.Combine(QuaveNor.Config.GetUserMaterialPath(QuaveNor.EPlatform.Baidu, EForderType.Image), poster.Signature + "." + poster.Extension);
                    bool flag2 = File.Exists(fullFile);
                    if (flag2)
                    {
                        result = new ImageFileInfo
                        {
                            Md5 = poster.Signature,
                            FullFile = fullFile,
                            Extension = poster.Extension,
                            Height = poster.Height,
                            Width = poster.Width
                        };
                    }
                }
                else
                {
                    // Without a known extension, the image is downloaded. Its md5 and extension
                    // are then written onto the table row matching both this video id and the
                    // poster URL.
                    result = ExportHelper.GetFullFileByUrl(poster);
                    WhereBuilder where = Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId == videoId;
                    where.And(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url == poster.Url);
                    ParameterArray pra = new ParameterArray();
                    pra.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.MD5, result.Md5, false);
                    pra.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Extension, result.Extension, false);
                    // UpdateIgnoreNull leaves columns unchanged where the new value is null, so a
                    // download missing either field does not clear stored data.
                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.UpdateIgnoreNull(pra, where).ExecuteNonQuery(DBKeyHelper.GetDBIndex(accountId));
                }
            }
            catch (Exception e)
            {
                ExportHelper._logger.Error("GetCacheExtractImage", e);
            }
            return result;
        }

		/// <summary>
		/// Holds the programmatic-creative label text as a constant, so it can be compared or
		/// displayed without repeating the literal.
		/// </summary>
		public class Import1
		{
			public const string Program = "程序化创意";
		}

		/// <summary>
		/// Bindable holder for an idea type, defaulting to Custom.
		/// </summary>
		public class MFast : INotifyPropertyChanged
		{
			private EIdeaType _ideaType;

			public event PropertyChangedEventHandler PropertyChanged;

			public EIdeaType IdeaType
			{
				get
				{
					return this._ideaType;
				}
				set
				{
					// The event fires on every assignment, even when the value does not change.
					this._ideaType = value;
					bool flag = this.PropertyChanged != null;
					if (flag)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs("IdeaType"));
					}
				}
			}

			/// <summary>
			/// Computed on each read from IdeaType. No change notification is raised under this
			/// property's own name.
			/// </summary>
			public string VIdeaType
			{
				get
				{
					return this.IdeaType.GetAttachBinderData();
				}
			}

			public MFast()
			{
				// Assigns through the setter, but no handler can be attached yet, so no event is
				// raised here.
				this.IdeaType = EIdeaType.Custom;
			}
		}
    }
}
