/*
 * A popup lets the user pick an account, plan and group from a cascading union box, then turns the
 * stored ideas of the chosen group into IdeaContent items for display. SetValue must run first: it
 * builds the account, plan and group hierarchy that MyJwUnionBox shows. GetValue reads the current
 * selections, queries the idea rows and, per row, fetches image files and video details from the
 * image and video services. ResultFilter just calls GetValue, and the fields list, ideaList and
 * idea are shared working state between these calls.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Baidu.Feed.Bll;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Windows;
using Image = QuaveNor.Baidu.Feed.Image;
using Video = QuaveNor.Baidu.Feed.Video;
using ImageFileInfoBase = QuaveNor.Baidu.Feed.Model.ImageFileInfo;
using Material = QuaveNor.Baidu.Feed.Model.Material;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;
using Elements = QuaveNor.Baidu.Feed.Model.Elements;
using EPlatform = QuaveNor.EPlatform;
using PopMsgBox = Prilarix.Control.JwMessageBox;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	public partial class ModuleIdeaSelect : UserControlPopup, IResultFilter<List<IdeaContent>>
	{
		/// <summary>
		/// Flat data source for MyJwUnionBox: accounts, then plans parented by the account key,
		/// then groups parented by the plan id. SetValue only appends, so a second call adds the
		/// same items again.
		/// </summary>
		private List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();

		/// <summary>
		/// Collected results of the latest GetValue call, handed out through Result.Success.
		/// </summary>
		private List<IdeaContent> ideaList = new List<IdeaContent>();

		/// <summary>
		/// Scratch item reused by GetValue; it is reassigned for each row and for each element it
		/// builds, so it holds no state between calls.
		/// </summary>
		private IdeaContent idea = new IdeaContent();

		/// <summary>
		/// Holds the ideaType passed to SetValue, which is also the value used to filter the plan
		/// and group query.
		/// </summary>
		private int selectedIdeaType;

		public int ObjectiveType { get; set; }

		/// <summary>
		/// InitializeComponent must come before SetValue, because SetValue assigns the data source
		/// of MyJwUnionBox, which exists only once the XAML is loaded.
		/// </summary>
		public ModuleIdeaSelect(Dictionary<long, string> accDic, int objType, EOptTarget eOpt, int ideaType)
		{
			InitializeComponent();
			SetValue(accDic, objType, eOpt, ideaType);
		}

		public ModuleIdeaSelect()
		{
			InitializeComponent();
		}

		/// <summary>
		/// GetValue returns through this instance's Success and Fail methods.
		/// </summary>
		public Result<List<IdeaContent>> Result { get; private set; } = new Result<List<IdeaContent>>();


		public Result<List<IdeaContent>> GetValue()
		{
			try
			{
				ideaList = new List<IdeaContent>();
				// With no account selected, the key converts to 0 and the query runs with account
				// 0.
				long accountId = MyConvert.ToLong((JwUnionBoxList_0.SelectedItem as JwUnionBoxItem)?.Key, 0L);
				JwUnionBoxItem groupItem = JwUnionBoxList_2.SelectedItem as JwUnionBoxItem;
				// No group selected means there is nothing to load, so the call fails before any
				// query.
				if (groupItem == null)
				{
					return Result.Fail("单元未选中！");
				}
				long groupId = MyConvert.ToLong(groupItem?.Key, 0L);
				// One row per idea of the selected group, carrying both idea-list and idea
				// columns; the result is enumerated again by Count() and by the loop.
				IEnumerable<DataReaderItem> rows = BIdea.SelectList(9, accountId, groupId, BaiduFeed.IdeaList.GroupId, BaiduFeed.IdeaList.IdeaId, BaiduFeed.IdeaList.Name, BaiduFeed.IdeaList.PlanId, BaiduFeed.IdeaList.Title, BaiduFeed.Idea.Title, BaiduFeed.Idea.Brand, BaiduFeed.Idea.DownloadUrl, BaiduFeed.Idea.ExposureUrl, BaiduFeed.Idea.HorizontalCover, BaiduFeed.Idea.HorizontalVideos, BaiduFeed.Idea.IdeaType, BaiduFeed.Idea.LargePic, BaiduFeed.Idea.Material, BaiduFeed.Idea.MaterialStyle, BaiduFeed.Idea.MonitorUrl, BaiduFeed.Idea.NaUrl, BaiduFeed.Idea.NegativeReason, BaiduFeed.Idea.Package3Pic, BaiduFeed.Idea.Pageid, BaiduFeed.Idea.Pause, BaiduFeed.Idea.PictureHeight, BaiduFeed.Idea.Pictures, BaiduFeed.Idea.Poster, BaiduFeed.Idea.SinglePic, BaiduFeed.Idea.Status, BaiduFeed.Idea.Subtitle, BaiduFeed.Idea.Titles, BaiduFeed.Idea.UpdateTime, BaiduFeed.Idea.Url, BaiduFeed.Idea.UserPortrait, BaiduFeed.Idea.VerticalVideos, BaiduFeed.Idea.Videoid, BaiduFeed.Idea.VideoText1, BaiduFeed.Idea.VideoText2, BaiduFeed.Idea.Elements);
				if (rows == null || rows.Count() <= 0)
				{
					return Result.Fail("创意数据获取失败");
				}
				foreach (DataReaderItem item in rows)
				{
					idea = new IdeaContent();
					idea.IdeaTitle = MyJson.Deserialize<Material>((string)item[BaiduFeed.Idea.Material]).Title;
					idea.Brand = (string)item[BaiduFeed.Idea.Brand];
					idea.Poster = (string)item[BaiduFeed.Idea.Poster];
					// MaterialStyle picks the branch below; text that does not parse becomes 0 and
					// goes to the default branch.
					idea.IdeaTypeInt = MyConvert.ToInt((string)item[BaiduFeed.Idea.MaterialStyle], 0);
					idea.HalfTitle = (string)item[BaiduFeed.Idea.Subtitle];
					// Styles 113 and 114 hold an Elements JSON and yield one entry per element,
					// each in a fresh IdeaContent, so the title, brand, poster and subtitle set
					// above reach only entries from the default branch.
					switch (idea.IdeaTypeInt)
					{
					case 114:
					case 113:
					{
						Elements elements = new Elements();
						elements = MyJson.Deserialize<Elements>((string)item[BaiduFeed.Idea.Elements]);
						if (elements.HorizontalVideos.Length != 0 || elements.VerticalVideos.Length != 0)
						{
							string[] horizontalVideos = elements.HorizontalVideos;
							foreach (string horizontalVideo in horizontalVideos)
							{
								idea = new IdeaContent();
								string[] imageUrls = new string[6];
								// Each element is a space-separated string: token 1 is the video
								// id and token 2 the image ids joined by "|"; for example "a 42
								// 7|8|9" gives video 42 and images 7, 8 and 9.
								string[] parts = horizontalVideo.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
								// GetImageUrls returns a twelve-slot array, of which only the
								// first six fill Image2 to Image7; unused slots stay null.
								imageUrls = GetImageUrls(accountId, parts[2]);
								string videoIdText = parts[1];
								ReturnArray<QuaveNor.Baidu.Feed.Model.VideoFileInfo> videoResult = Video.VideoList(accountId, EGetMaterialColumnType.Video, new List<object> { MyConvert.ToLong(videoIdText) });
								// Any failed video lookup ends the whole call with Fail, dropping
								// entries already gathered in ideaList.
								if (videoResult == null || videoResult.Status != 0 || videoResult.Datas == null || videoResult.Datas.Length == 0)
								{
									return Result.Fail("视频查询失败！");
								}
								long videoId = videoResult.Datas[0].VideoId;
								idea.Image1 = videoResult.Datas[0].ThumbnailImagePath;
								idea.Image2 = imageUrls[0];
								idea.Image2Path = imageUrls[0];
								idea.Image3 = imageUrls[1];
								idea.Image3Path = imageUrls[1];
								idea.Image4 = imageUrls[2];
								idea.Image4Path = imageUrls[2];
								idea.Image5 = imageUrls[3];
								idea.Image5Path = imageUrls[3];
								idea.Image6 = imageUrls[4];
								idea.Image6Path = imageUrls[4];
								idea.Image7 = imageUrls[5];
								idea.Image7Path = imageUrls[5];
								idea.VideoID = videoId;
								idea.VideoUri = new MyUriEx(EPlatform.Baidu, accountId, videoResult.Datas[0].Url);
								// Each video element is stored as type 3; large pictures below are
								// 1, single pictures 0 and three-picture packages 2.
								idea.IdeaTypeInt = 3;
								ideaList.Add(idea);
							}
							foreach (string verticalVideo in elements.VerticalVideos)
							{
								idea = new IdeaContent();
								string[] firstImageUrls = new string[6];
								string[] secondImageUrls = new string[6];
								string[] parts = verticalVideo.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
								// For vertical videos, the third token is a "|"-joined list of
								// image ids. The first six fill Image2–Image7 and the next six
								// fill Image8–Image13.
								string[] imageGroups = parts[2].Split(new string[1] { "|" }, StringSplitOptions.RemoveEmptyEntries);
								firstImageUrls = GetImageUrls(accountId, string.Join("|", imageGroups.Take(6)));
								// With six ids or fewer, secondImageUrls stays as six nulls, so
								// Image8–Image13 come out null.
								if (imageGroups.Length > 6)
								{
									secondImageUrls = GetImageUrls(accountId, string.Join("|", imageGroups.Skip(6).Take(6)));
								}
								string videoIdText = parts[1];
								ReturnArray<QuaveNor.Baidu.Feed.Model.VideoFileInfo> videoResult = Video.VideoList(accountId, EGetMaterialColumnType.Video, new List<object> { MyConvert.ToLong(videoIdText) });
								if (videoResult == null || videoResult.Status != 0 || videoResult.Datas == null || videoResult.Datas.Length == 0)
								{
									return Result.Fail("视频查询失败！");
								}
								idea.Image1 = videoResult.Datas[0].ThumbnailImagePath;
								idea.Image2 = firstImageUrls[0];
								idea.Image2Path = firstImageUrls[0];
								idea.Image3 = firstImageUrls[1];
								idea.Image3Path = firstImageUrls[1];
								idea.Image4 = firstImageUrls[2];
								idea.Image4Path = firstImageUrls[2];
								idea.Image5 = firstImageUrls[3];
								idea.Image5Path = firstImageUrls[3];
								idea.Image6 = firstImageUrls[4];
								idea.Image6Path = firstImageUrls[4];
								idea.Image7 = firstImageUrls[5];
								idea.Image7Path = firstImageUrls[5];
								idea.Image8 = secondImageUrls[0];
								idea.Image8Path = secondImageUrls[0];
								idea.Image9 = secondImageUrls[1];
								idea.Image9Path = secondImageUrls[1];
								idea.Image10 = secondImageUrls[2];
								idea.Image10Path = secondImageUrls[2];
								idea.Image11 = secondImageUrls[3];
								idea.Image11Path = secondImageUrls[3];
								idea.Image12 = secondImageUrls[4];
								idea.Image12Path = secondImageUrls[4];
								idea.Image13 = secondImageUrls[5];
								idea.Image13Path = secondImageUrls[5];
								idea.VideoID = videoResult.Datas[0].VideoId;
								idea.VideoUri = new MyUriEx(EPlatform.Baidu, accountId, videoResult.Datas[0].Url);
								idea.IdeaTypeInt = 3;
								ideaList.Add(idea);
							}
						}
						if (elements.LargePic.Length != 0)
						{
							string[] largePic = elements.LargePic;
							foreach (string largePicId in largePic)
							{
								idea = new IdeaContent();
								// Only the first file returned for the id is used; missing Datas
								// throws and lands in the catch block.
								string[] largeImages = Image.ImageListFile(accountId, largePicId).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								idea.Image1 = largeImages[0];
								idea.Image1Path = largeImages[0];
								idea.IdeaTypeInt = 1;
								ideaList.Add(idea);
							}
						}
						if (elements.SinglePic.Length != 0)
						{
							string[] singlePic = elements.SinglePic;
							foreach (string singlePicId in singlePic)
							{
								idea = new IdeaContent();
								string[] singleImages = Image.ImageListFile(accountId, singlePicId).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								idea.Image1 = singleImages[0];
								idea.Image1Path = singleImages[0];
								idea.IdeaTypeInt = 0;
								ideaList.Add(idea);
							}
						}
						if (elements.Package3Pic.Length != 0)
						{
							string[] package3Pic = elements.Package3Pic;
							foreach (string package in package3Pic)
							{
								idea = new IdeaContent();
								// Split on single spaces with empty entries kept, so the three ids
								// must be separated by exactly one space each.
								string[] imageIds = package.Split(' ');
								string[] firstImages = Image.ImageListFile(accountId, imageIds[0]).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								// The raw image id goes to ImageNUrl and the resolved file to
								// ImageN and ImageNPath, with the visible flag set, for each of
								// the three slots.
								idea.Image1Url = imageIds[0];
								idea.Image1Visiable = true;
								idea.Image1 = firstImages[0];
								idea.Image1Path = firstImages[0];
								string[] secondImages = Image.ImageListFile(accountId, imageIds[1]).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								idea.Image2Url = imageIds[1];
								idea.Image2Visiable = true;
								idea.Image2 = secondImages[0];
								idea.Image2Path = secondImages[0];
								string[] thirdImages = Image.ImageListFile(accountId, imageIds[2]).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								idea.Image3Url = imageIds[2];
								idea.Image3Visiable = true;
								idea.Image3 = thirdImages[0];
								idea.Image3Path = thirdImages[0];
								idea.IdeaTypeInt = 2;
								ideaList.Add(idea);
							}
						}
						break;
					}
					default:
					{
						idea.IdeaTitle = MyJson.Deserialize<Material>((string)item[BaiduFeed.Idea.Material]).Title;
						PictureInfo[] pictures = new PictureInfo[0];
						pictures = MyJson.Deserialize<PictureInfo[]>((string)item[BaiduFeed.Idea.Pictures]);
						DataReaderValue videoIdValue = item[BaiduFeed.Idea.Videoid];
						// A row counts as a video idea when its Videoid column is non-empty or
						// parses to a non-zero number.
						if (videoIdValue.ToString() != "" || MyConvert.ToLong((string)item[BaiduFeed.Idea.Videoid], 0L) != 0L)
						{
							// Every picture writes the same fields, so after the loop Image1,
							// Image2 and the video data come from the last picture.
							foreach (PictureInfo pic in pictures)
							{
								ImageDecoder.DecodeIdeaImage(accountId, pic.Image);
								string[] images = Image.ImageListFile(accountId, pic.Image).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								Material material = MyJson.Deserialize<Material>((string)item[BaiduFeed.Idea.Material]);
								// The video is looked up by the Videoid inside the Material JSON;
								// the null-conditional chain yields null when the call, its Datas
								// or its first entry is missing.
								QuaveNor.Baidu.Feed.Model.VideoFileInfo videoFileInfo = Video.VideoList(accountId, EGetMaterialColumnType.Video, new List<object> { MyConvert.ToLong(material.Videoid, 0L) })?.Datas?.FirstOrDefault();
								if (videoFileInfo == null)
								{
									PopMsgBox.ShowModal("精彩回顾", "网络较差，视频加载不成功，请稍后再试！", wrongIcon: false);
									// This path returns null rather than a Result, after telling
									// the user the video could not be loaded.
									return null;
								}
								idea.Image1 = videoFileInfo.ThumbnailImagePath;
								idea.Image1Path = videoFileInfo.ThumbnailImagePath;
								idea.Image2 = images[0];
								idea.Image2Path = images[0];
								// Styles 111 and 112 also carry a horizontal cover, whose first
								// file becomes Image3, plus the cover ids and both video texts.
								if (idea.IdeaTypeInt == 111 || idea.IdeaTypeInt == 112)
								{
									ReturnArray<ImageFileInfoBase> coverResult = Image.ImageListFile(accountId, material.HorizontalCover);
									idea.Image3Path = coverResult.Datas[0].FullFile;
									idea.Image3 = coverResult.Datas[0].FullFile;
									idea.HorizontalCoverId = material.HorizontalCoverId;
									idea.HorizontalCover = material.HorizontalCover;
									idea.VideoText1 = material.VideoText1;
									idea.VideoText2 = material.VideoText2;
								}
								idea.VideoUri = new MyUriEx(EPlatform.Baidu, accountId, videoFileInfo.Url);
								// VideoID comes from the row's Videoid column, not from the
								// Material JSON id used for the lookup.
								idea.VideoID = MyConvert.ToLong((string)item[BaiduFeed.Idea.Videoid]);
							}
						}
						else
						{
							// Picture-only ideas fill slots in order: with 2 pictures Image1 and
							// Image2 are set; with 3, all three; with 4, only Image1 and Image2,
							// because Image3 requires exactly three pictures.
							foreach (PictureInfo pic in pictures)
							{
								ImageDecoder.DecodeIdeaImage(accountId, pic.Image);
								string[] images = Image.ImageListFile(accountId, pic.Image).Datas.Select((ImageFileInfoBase file) => file.FullFile).ToArray();
								if (idea.Image1 == null)
								{
									idea.Image1 = images[0];
									idea.Image1Path = images[0];
								}
								else if (idea.Image1 != null && pictures.Length > 1 && idea.Image2 == null)
								{
									idea.Image2 = images[0];
									idea.Image2Path = images[0];
								}
								else if (idea.Image2 != null && pictures.Length == 3 && idea.Image3 == null)
								{
									idea.Image3 = images[0];
									idea.Image3Path = images[0];
								}
							}
						}
						idea.Name = item[BaiduFeed.IdeaList.Name].ToString();
						idea.UserPortrait = item[BaiduFeed.Idea.UserPortrait].ToString();
						idea.Url = item[BaiduFeed.Idea.Url].ToString();
						// The display name of the type is looked up from its numeric code.
						idea.IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaType, idea.IdeaTypeInt);
						// Only the default branch adds the row-level idea; the 113 and 114 branch
						// adds its per-element items instead.
						ideaList.Add(idea);
						break;
					}
					}
				}
				// ideaList is a field and is replaced at the start of each call.
				return Result.Success(ideaList);
			}
			catch (Exception ex)
			{
				// Any exception, including index errors from short service results, shows the same
				// message, is logged and turns into a failed Result.
				PopMsgBox.ShowModal("精彩回顾", "网络较差，视频加载不成功，请稍后再试！", wrongIcon: false);
				LogUnity.Async.Error("GetValue报错", ex);
				return Result.Fail("精彩回顾");
			}
		}

		public void SetValue(Dictionary<long, string> accDic, int objType, EOptTarget eOpt, int ideaType)
		{
			ObjectiveType = objType;
			selectedIdeaType = ideaType;
			// Accounts form the root level of the hierarchy.
			list.AddRange(accDic.Select((KeyValuePair<long, string> pair) => new KeyValueUnionItem(pair.Key, pair.Value)));
			foreach (KeyValuePair<long, string> account in accDic)
			{
				// Rows repeat a plan once per group, so each plan is added only on its first row
				// for this account, while every row adds its group with the plan id as parent.
				HashSet<long> planIds = new HashSet<long>();
				foreach (DataReaderItem row in BIdea.SelectListGroupPlanIdea(9, account.Key, objType, ideaType))
				{
					long planId = (long)row[BaiduFeed.PlanList.PlanId];
					if (!planIds.Contains(planId))
					{
						planIds.Add(planId);
						list.Add(new KeyValueUnionItem(planId, (string)row[BaiduFeed.PlanList.PlanName], account.Key.ToString(), Tag = account));
					}
					list.Add(new KeyValueUnionItem(row[BaiduFeed.GroupList.GroupId].ToString(), row[BaiduFeed.GroupList.GroupName].ToString(), planId.ToString(), null));
				}
			}
			MyJwUnionBox.SetDataSource(list);
		}

		public void SetValue(List<IdeaContent> datas)
		{
		}

		/// <summary>
		/// Each filter call runs the full GetValue load, repeating the database query and the
		/// service lookups.
		/// </summary>
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		/// <summary>
		/// Resolves "|"-joined image ids in a single ImageListFile call and returns their FullFile
		/// paths in result order in a twelve-slot array, with unused slots null.
		/// </summary>
		public string[] GetImageUrls(long accountid, string imageurls)
		{
			string[] ids = imageurls.Split('|');
			string[] urls = new string[12];
			ReturnArray<ImageFileInfoBase> result = Image.ImageListFile(accountid, ids);
			// An empty or missing result returns null instead of the array.
			if (result.Datas == null || result.Datas.Length == 0)
			{
				return null;
			}
			for (int i = 0; i < result.Datas.Count(); i++)
			{
				urls[i] = result.Datas[i].FullFile;
			}
			return urls;
		}
	}
}
