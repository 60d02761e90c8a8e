/*
 * Carries the editable settings of one creative as a serializable set of fields behind plain
 * get/set properties, then hands them on through ToInfo. ToInfo copies most fields one to one into
 * a new IdeaKsInfo. It turns the nullable put status into a Pause flag and leaves the video,
 * image-account and cover fields behind, so those values live only on the edit object. The alias
 * at the top fixes which EPutStatus type the file means: the one from the Feed namespace.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using System;
using System.Collections.Generic;
using QuaveNor.Kuaishou;
using QuaveNor.Model;

namespace QuaveNor.Model
{
	[Serializable]
	public class IdeaKsEdit
	{
		private long accountId;

		private long planId;

		private long groupId;

		private long? ideaId;

		private string ideaName;

		private string photoId;

		/// <summary>
		/// ToInfo does not read VideoAccountId, VideoPath or VideoName, so they never reach
		/// IdeaKsInfo.
		/// </summary>
		private long videoAccountId;

		private string videoPath;

		private string videoName;

		private string imageToken;

		/// <summary>
		/// Like the video fields, ImageAccountId and ImagePath stay on this object; ToInfo copies
		/// only ImageToken and ImageTokens.
		/// </summary>
		private long imageAccountId;

		private string imagePath;

		private int creativeMaterialType;

		/// <summary>
		/// Kept alongside the single imageToken. ToInfo sets both on the info object, and neither
		/// is checked against CreativeMaterialType.
		/// </summary>
		private string[] imageTokens;

		private string actionBarText;

		private string description;

		private string shortSlogan;

		private string stickerTitle;

		private string overlayType;

		private string exposeTag;

		private long? siteId;

		private string clickTrackUrl;

		private string impressionUrl;

		private string adPhotoPlayedT3sUrl;

		private string actionbarClickUrl;

		private int? creativeCategory;

		private string[] creativeTag;

		/// <summary>
		/// ToInfo passes this list and rejectVideoSnapshot to IdeaKsInfo by reference, so later
		/// changes to either list are also visible through the info object.
		/// </summary>
		private List<NewExposeTag> newExposeTag;

		private List<string> rejectVideoSnapshot;

		/// <summary>
		/// A null here is not the same as leaving Pause unset: ToInfo treats a missing status as
		/// paused.
		/// </summary>
		private EPutStatus? putStatus;

		private string overlayBgImageToken;

		/// <summary>
		/// ToInfo does not copy the three cover fields, so they stay only on the edit object.
		/// </summary>
		private int? coverWidth;

		private int? coverHeight;

		private string coverUrl;

		public long AccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}

		public long PlanId
		{
			get
			{
				return planId;
			}
			set
			{
				planId = value;
			}
		}

		public long GroupId
		{
			get
			{
				return groupId;
			}
			set
			{
				groupId = value;
			}
		}

		public long? IdeaId
		{
			get
			{
				return ideaId;
			}
			set
			{
				ideaId = value;
			}
		}

		public string IdeaName
		{
			get
			{
				return ideaName;
			}
			set
			{
				ideaName = value;
			}
		}

		public string PhotoId
		{
			get
			{
				return photoId;
			}
			set
			{
				photoId = value;
			}
		}

		public long VideoAccountId
		{
			get
			{
				return videoAccountId;
			}
			set
			{
				videoAccountId = value;
			}
		}

		public string VideoPath
		{
			get
			{
				return videoPath;
			}
			set
			{
				videoPath = value;
			}
		}

		public string VideoName
		{
			get
			{
				return videoName;
			}
			set
			{
				videoName = value;
			}
		}

		public string ImageToken
		{
			get
			{
				return imageToken;
			}
			set
			{
				imageToken = value;
			}
		}

		public long ImageAccountId
		{
			get
			{
				return imageAccountId;
			}
			set
			{
				imageAccountId = value;
			}
		}

		public string ImagePath
		{
			get
			{
				return imagePath;
			}
			set
			{
				imagePath = value;
			}
		}

		public int CreativeMaterialType
		{
			get
			{
				return creativeMaterialType;
			}
			set
			{
				creativeMaterialType = value;
			}
		}

		public string[] ImageTokens
		{
			get
			{
				return imageTokens;
			}
			set
			{
				imageTokens = value;
			}
		}

		public string ActionBarText
		{
			get
			{
				return actionBarText;
			}
			set
			{
				actionBarText = value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public string ShortSlogan
		{
			get
			{
				return shortSlogan;
			}
			set
			{
				shortSlogan = value;
			}
		}

		public string StickerTitle
		{
			get
			{
				return stickerTitle;
			}
			set
			{
				stickerTitle = value;
			}
		}

		public string OverlayType
		{
			get
			{
				return overlayType;
			}
			set
			{
				overlayType = value;
			}
		}

		public string ExposeTag
		{
			get
			{
				return exposeTag;
			}
			set
			{
				exposeTag = value;
			}
		}

		public long? SiteId
		{
			get
			{
				return siteId;
			}
			set
			{
				siteId = value;
			}
		}

		public string ClickTrackUrl
		{
			get
			{
				return clickTrackUrl;
			}
			set
			{
				clickTrackUrl = value;
			}
		}

		public string ImpressionUrl
		{
			get
			{
				return impressionUrl;
			}
			set
			{
				impressionUrl = value;
			}
		}

		public string AdPhotoPlayedT3sUrl
		{
			get
			{
				return adPhotoPlayedT3sUrl;
			}
			set
			{
				adPhotoPlayedT3sUrl = value;
			}
		}

		public string ActionbarClickUrl
		{
			get
			{
				return actionbarClickUrl;
			}
			set
			{
				actionbarClickUrl = value;
			}
		}

		public int? CreativeCategory
		{
			get
			{
				return creativeCategory;
			}
			set
			{
				creativeCategory = value;
			}
		}

		public string[] CreativeTag
		{
			get
			{
				return creativeTag;
			}
			set
			{
				creativeTag = value;
			}
		}

		public List<NewExposeTag> NewExposeTag
		{
			get
			{
				return newExposeTag;
			}
			set
			{
				newExposeTag = value;
			}
		}

		public List<string> RejectVideoSnapshot
		{
			get
			{
				return rejectVideoSnapshot;
			}
			set
			{
				rejectVideoSnapshot = value;
			}
		}

		public EPutStatus? PutStatus
		{
			get
			{
				return putStatus;
			}
			set
			{
				putStatus = value;
			}
		}

		public string OverlayBgImageToken
		{
			get
			{
				return overlayBgImageToken;
			}
			set
			{
				overlayBgImageToken = value;
			}
		}

		public int? CoverWidth
		{
			get
			{
				return coverWidth;
			}
			set
			{
				coverWidth = value;
			}
		}

		public int? CoverHeight
		{
			get
			{
				return coverHeight;
			}
			set
			{
				coverHeight = value;
			}
		}

		public string CoverUrl
		{
			get
			{
				return coverUrl;
			}
			set
			{
				coverUrl = value;
			}
		}

		/// <summary>
		/// Builds the info object in two steps: an initializer for the fields copied one to one,
		/// then assignments for Pause and OverlayBgImageToken.
		/// </summary>
		public IdeaKsInfo ToInfo()
		{
			IdeaKsInfo info = new IdeaKsInfo
			{
				AccountId = AccountId,
				PlanId = PlanId,
				GroupId = GroupId,
				IdeaId = IdeaId,
				IdeaName = IdeaName,
				PhotoId = PhotoId,
				ImageToken = ImageToken,
				CreativeMaterialType = CreativeMaterialType,
				ImageTokens = ImageTokens,
				ActionBarText = ActionBarText,
				Description = Description,
				ShortSlogan = ShortSlogan,
				StickerTitle = StickerTitle,
				OverlayType = OverlayType,
				ExposeTag = ExposeTag,
				SiteId = SiteId,
				ClickTrackUrl = ClickTrackUrl,
				ImpressionUrl = ImpressionUrl,
				AdPhotoPlayedT3sUrl = AdPhotoPlayedT3sUrl,
				ActionbarClickUrl = ActionbarClickUrl,
				CreativeCategory = CreativeCategory,
				CreativeTag = CreativeTag,
				RejectVideoSnapshot = RejectVideoSnapshot,
				NewExposeTag = NewExposeTag
			};
			// Read into a local once so that the comparison below works on a single value of the
			// property.
			EPutStatus? status = PutStatus;
			EPutStatus enable = EPutStatus.Enable;
			// Pause is false only when a status is present and equals Enable. For example, Enable
			// gives false. Null gives true, because HasValue is false even though
			// GetValueOrDefault returns the enum's default. Any other status also gives true. The
			// HasValue check stops a null from matching Enable if Enable happens to be the enum's
			// default value.
			info.Pause = !(status.GetValueOrDefault() == enable && status.HasValue);
			// Set after the initializer rather than inside it. The order does not change the
			// result, since this value does not depend on Pause.
			info.OverlayBgImageToken = OverlayBgImageToken;
			return info;
		}
	}
}
