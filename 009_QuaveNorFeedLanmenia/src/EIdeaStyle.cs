using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values are single bits so styles can be combined; 0x80 and 0x100 are skipped and
	/// TopViewVerticalVideo is 0x200 = 512.
	/// </summary>
	public enum EIdeaStyle
	{
		BigPic = 1,
		SmallPic = 2,
		ThreePic = 4,
		Gif = 8,
		HorizontalVideo = 0x10,
		VerticalVideo = 0x20,
		VerticalPic = 0x40,
		TopViewVerticalVideo = 0x200,
		// 033 FeedIdeaControl's short names for the same styles (its Idea_VerPic/HorVideo/VerVideo/TopViewVerVideo screens).
		VerPic = VerticalPic,
		HorVideo = HorizontalVideo,
		VerVideo = VerticalVideo,
		VerticalVerVideo = TopViewVerticalVideo,
		// 033 IdeaAddControl's names for the same styles (each branch opens the matching Idea_* screen).
		BigImageTextBelow = BigPic,
		SmallImageTextBelow = SmallPic,
		ThreePicTextBelow = ThreePic,
		VerImageTextBelow = VerticalPic,
		TopViewVerVideo = TopViewVerticalVideo,
		// 032 BMaterialReport's styles: For_Mutiple is the style that reads Pic2/Pic3 (ThreePic); the others show no value
		// and no member of the same meaning, numbered after the largest (0x200).
		For_Mutiple = ThreePic,
		For_Fict = 0x201,
		For_SinglePic = 0x202,
		For_Triple = 0x203,
		For_DemandTemplate_MobileCenterTemplate = 0x204,
		For_VideoTemplate = 0x205,
		// 033 ModuleIdeaContentNew (GDT-style names): big, small and three pictures are the same styles as BigPic/SmallPic/ThreePic;
		// the others show no value and no member of the same meaning, numbered after the largest (0x205).
		GDT_FEEDS_DRESS_STYLE_BIG_PICTURE = BigPic,
		GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE = SmallPic,
		GDT_FEEDS_DRESS_STYLE_THREE = ThreePic,
		GDT_FEEDS_DRESS_STYLE_ATLAS = 0x206,
		GDT_FEEDS_DRESS_STYLE_CONCERN = 0x207,
		GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO = 0x208,
		GDT_FEEDS_DRESS_STYLE_MINI = 0x209,
		GDT_FEEDS_STYLE_DYNAMIC_CREATIVE = 0x20A,
		// 033 ImageSingle/ImageVideo/ImageVideoNew: single big/small picture, portrait picture and 9:16 short video are the
		// same styles as BigPic/SmallPic/VerticalPic/VerticalVideo; the others are numbered after the largest.
		StyleSingleBig = BigPic,
		StyleSingleSmall = SmallPic,
		StylePortrait = VerticalPic,
		StyleShortVideoV916 = VerticalVideo,
		Style117Scene = 0x20B,
		StyleSpecialImages = 0x20C,
		ImageTextDouble = 0x20D,
		SplashAds16_9 = 0x20E,
		// 033 ModuleIdeaContent's cover styles (its switches give each its own branch): no value shown and no member
		// of the same meaning, numbered after the largest.
		ImageCoverOutside = 0x20F,
		ImageCoverInlay = 0x210,
		ImageCoverGraphic = 0x211,
		ImageCoverMulti = 0x212,
		ImageCoverText = 0x213,
		TextCover = 0x214,
		VideoCover = 0x215,
		VideoCoverList = 0x216,
		// 033 ModuleCopyIdea's styles (its switch gives each its own branch): no value shown and no member of the same
		// meaning, numbered after the largest.
		None = 0x217,
		SplashScreen = 0x218,
		MaterialImage = 0x219,
		FeedImage = 0x21A,
		BannerImage = 0x21B,
		FeedVideo = 0x21C,
		TextFeedVideo = 0x21D,
		BannerVideo = 0x21E,
		// 033 IdeaEditControl's and IdeaCreateControl's video styles: the horizontal (960x400) and vertical (720x960)
		// videos (aliases); VideoWithName and OperationHelper's banner and B1 styles show no value and no member of the
		// same meaning, numbered after the largest.
		Video = HorizontalVideo,
		VIDEO_960x400 = HorizontalVideo,
		VIDEO_720x960 = VerticalVideo,
		VideoWithName = 0x21F,
		BannerThreeMap = 0x220,
		BannerLargeMap = 0x221,
		PdpInspirationB1 = 0x222,
		BannerTwoR1 = 0x223,
		// 033 ModuleProceduralIdeaEditor's and ProceduralIdeaAdd's styles: no value shown and no member of the same meaning; the
		// next free bits, so that the editor's size table (which ORs two of them) keeps each key apart (a choice).
		h16_9_1280 = 0x400,
		h40_71_800 = 0x800,
		h16_9_1280_to_h40_71_800 = 0x1000,
		坐视指引大图 = 0x2000,
		坐视指引行动 = 0x4000,
		坐视指引行动背景图 = 0x8000,
		h40_71_800游戏 = 0x10000,
		坐视视频推广 = 0x20000,
		SSJZ = 0x40000,
		HGSLJZ = 0x80000,
		// 033 BatchAddIdeaList's style counts and BatchAddPublishItem's video check (native video, new picture-text 5,
		// standard 5, icon, official account, self-media, live, the KS/KA videos): no value shown and no member of the
		// same meaning, the next free bits (a choice).
		原生视频 = 0x100000,
		图文5新 = 0x200000,
		标准5 = 0x400000,
		图标 = 0x800000,
		公众号 = 0x1000000,
		自媒体 = 0x2000000,
		直播 = 0x4000000,
		VIDEO_KS = 0x8000000,
		VIDEO_KS_SQUARE = 0x10000000,
		VIDEO_KA = 0x20000000,
		// 033 MFastAdd: three pictures and the splash screen under short names (aliases); the in-screen style shows no
		// value and no member of the same meaning, the next free bit (a choice).
		Three = ThreePic,
		Screen = SplashScreen,
		InScreen = 0x40000000,
		// 033 ModuleFastIdeaContent's style counts: picture, picture group and video are the big picture, three pictures
		// and the horizontal video (aliases); the pop-up, pop-up picture, sidebar, advertised video and WeChat channel video
		// show no value and no member of the same meaning, numbered after BannerTwoR1 (0x223), clear of the flag bits (a choice).
		图片 = BigPic,
		组图 = ThreePic,
		弹窗 = 0x224,
		弹窗图片 = 0x225,
		侧边栏 = 0x226,
		广告化视频 = 0x227,
		微信视频号 = 0x228,
		// 033 SmartCreate's styles: big, small, three, vertical pictures, GIF and the two videos under its names (aliases);
		// the others show no value and no member of the same meaning, numbered after the largest.
		大图 = BigPic,
		单图 = BigPic,
		LargeImage = BigPic,
		小图 = SmallPic,
		SmallImage = SmallPic,
		三图 = ThreePic,
		三小图 = ThreePic,
		ThreeImages = ThreePic,
		ThreePicIdea = ThreePic,
		竖图 = VerticalPic,
		VerticalImage = VerticalPic,
		动图 = Gif,
		视频 = HorizontalVideo,
		横版视频 = HorizontalVideo,
		竖版视频 = VerticalVideo,
		文字链文本 = 0x80001,
		竖版小说 = 0x80002,
		GroupImage = 0x80003,
		现场直出 = 0x80004,
		丰富创意 = 0x80005,
		原生创意 = 0x80006,
		视频素材 = 0x80007,
		视频标题 = 0x80008,
		视频话题 = 0x80009,
		朋友圈单图 = 0x8000A,
		图片_横版 = 0x8000B,
		图片_竖版媒体 = 0x8000C,
		图片_方图 = 0x8000D,
		图片组合 = 0x8000E,
		创意视频 = 0x8000F,
		创意视频_竖版媒体 = 0x80010,
		TextSlide = 0x80011,
		OnlyText = 0x80012,
		OnlyMinImgLow7AddText = 0x80013,
		OnlyMin3ImgLow5AddText = 0x80014,
		MinImgLow7OrOnlyText = 0x80015,
		Min3ImgLow5OrOnlyText = 0x80016,
		MicroInformationStream = 0x80017,
		Rich = 0x80018,
		LandingPageVideo = 0x80019,
		IFrameImg = 0x8001A,
		// 033 Idea_TopViewVerVideoControl's export (its tracking remark): no value shown and no member of the same meaning,
		// numbered after the largest of this run.
		自动样式 = 0x8001B,
		// 033 FastAddSaveManager's names for the picture styles (its switch picks each style's editor table).
		BigImg = BigPic,
		SmallImg = SmallPic,
		ThreeImg = ThreePic,
		VerImg = VerticalPic,
		// 033 FastAdd.CreateIdea's names: one picture (big) and three pictures (aliases); the 1080 picture, the 30s and 1080
		// videos and FastAdd.InitiateRequests's app-download association style show no value, numbered after the largest.
		Pic = BigPic,
		Pic3 = ThreePic,
		Pic1080 = 0x40000001,
		Video30 = 0x40000002,
		Video1080 = 0x40000003,
		DOWNLOAD_APP_ASSOCIATION_AD = 0x40000004,
		// 033 HcMaterialHelper's cover styles: the horizontal and vertical video covers (aliases); the 1080x1920 picture
		// and the 640x300 and 300x400 banners show no value, numbered after the largest.
		Horizontal = HorizontalVideo,
		Vertical = VerticalVideo,
		IMAGE_1080_1920 = 0x40000005,
		IMAGE_BANNER_640_300 = 0x40000006,
		IMAGE_BANNER_300_400 = 0x40000007,
		// 033 FastAdd.ImportUpdate's strengthened banner idea (强化推广创意, pictures 2 and 3 required): no value shows, numbered after the largest.
		BannerStrongPlus = 0x40000008,
		// 033 ExportHelper.FastAddIdeas's names (pinyin): big, three and small pictures, horizontal, vertical and TopView videos, the
		// vertical picture (aliases, by the fast-add cell each fills: BigPic, ThreePic, SmallPic, HorVideo, VerVideo, TopviewVideo, ShuPic).
		DaTu = BigPic,
		SanTu = ThreePic,
		XiaoTu = SmallPic,
		HengShiPin = HorizontalVideo,
		ShuShiPin = VerticalVideo,
		TopView = TopViewVerticalVideo,
		ShuPic = VerticalPic,
		// 033 ExportHelper.FormatList's names for the same styles (aliases, by the same cells: 组图 is ThreePic above).
		万能卡片 = BigPic,
		大图文 = SmallPic,
		大视频 = HorizontalVideo,
		短视频 = VerticalVideo,
		沉浸式视频 = TopViewVerticalVideo,
		小图文 = VerticalPic,
		// 033 ModuleIdeaImage's idea-library styles: big, small and triple pictures are BigPic/SmallPic/ThreePic (aliases);
		// the middle image, the single banner and the icon-word show no value, numbered after the largest.
		EIdeaLib_BigImage = BigPic,
		EIdeaLib_SmallImage = SmallPic,
		EIdeaLib_GYT_Pic_Triple_SX = ThreePic,
		EIdeaLib_MiddleImage = 0x40000009,
		EIdeaLib_GYT_Pic_Single_Banner = 0x4000000A,
		EIdeaLib_GYT_IconWord = 0x4000000B
	}
}
