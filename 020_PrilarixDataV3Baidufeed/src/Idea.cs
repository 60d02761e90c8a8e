/*
 * Describes the columns of an idea table: each private Column field is handed out through a getter
 * kept out of inlining, and only the horizontal cover id and poster id columns can be swapped
 * through setters. QuqeryIdeaDatas does not read these columns itself; it forwards account, group
 * and plan ids, in that order, to CommonFunction.GetIdeaEdits and returns that list unchanged.
 */
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.SDKV3.Feed.Baidu;

namespace Prilarix.Data.V3.Baidufeed
{
	public class Idea : Table
	{
		// 013 ModuleCopyGroup reads a group's ideas for the copy through the table by this name:
		// CommonFunction's read of them.
		public System.Collections.Generic.List<QuaveNor.Model.IdeaBfEdit> QuqeryIdeaDatas(long accountId, long groupId, long planId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetIdeaEdits(accountId, groupId, planId);

		/// <summary>
		/// Every field here holds one Column of the table, and each public getter returns its field
		/// as is, so callers share the same Column instance rather than a copy.
		/// </summary>
		private readonly Column ideaId;

		private readonly Column repeatTag;

		private readonly Column title;

		private readonly Column brand;

		private readonly Column subtitle;

		/// <summary>
		/// Not readonly, unlike most columns here: HorizontalCoverId's setter can replace it after
		/// construction.
		/// </summary>
		private Column horizontalCoverId;

		/// <summary>
		/// The other column with a setter; Posterid can reassign it, so code holding an earlier
		/// Column may no longer match the one the table returns.
		/// </summary>
		private Column posterid;

		private readonly Column userPortrait;

		private readonly Column pictures;

		/// <summary>
		/// Width and height are two separate columns, so a caller needing both sizes reads both.
		/// </summary>
		private readonly Column pictureWidth;

		private readonly Column pictureHeight;

		private readonly Column url;

		private readonly Column downloadUrl;

		private readonly Column videoid;

		/// <summary>
		/// Poster and Posterid are distinct columns; replacing posterid through its setter leaves
		/// poster untouched.
		/// </summary>
		private readonly Column poster;

		/// <summary>
		/// Separate from horizontalCoverId, and readonly where that one is not.
		/// </summary>
		private readonly Column horizontalCover;

		private readonly Column videoText1;

		private readonly Column videoText2;

		private readonly Column naUrl;

		private readonly Column monitorUrl;

		private readonly Column exposureUrl;

		private readonly Column elements;

		private readonly Column negativeReason;

		private readonly Column addTime;

		private readonly Column updateTime;

		private readonly Column materialStyle;

		private readonly Column ideaType;

		/// <summary>
		/// A second column beside title; each getter returns only its own field, so reading Title
		/// never yields Titles.
		/// </summary>
		private readonly Column titles;

		private readonly Column singlePic;

		private readonly Column largePic;

		private readonly Column package3Pic;

		private readonly Column horizontalVideos;

		private readonly Column verticalVideos;

		/// <summary>
		/// The three Eshop columns each stand beside brand, userPortrait and url as fields of their
		/// own, so the plain and Eshop values are kept apart.
		/// </summary>
		private readonly Column brandEshop;

		private readonly Column userPortraitEshop;

		private readonly Column urlEshop;

		private readonly Column isDeprecatePictureSize;

		private readonly Column isDeleteDownloadUrl;

		/// <summary>
		/// Pause and status are two columns, each read through its own getter.
		/// </summary>
		private readonly Column pause;

		private readonly Column status;

		private readonly Column material;

		private readonly Column refusereason;

		private readonly Column showMt;

		private readonly Column pageid;

		public Column IdeaId
		{
			// NoInlining makes the runtime keep this getter as a real call instead of folding the
			// field read into the caller; the same attribute sits on every accessor in these
			// files.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaId;
			}
		}

		public Column RepeatTag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return repeatTag;
			}
		}

		public Column Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return title;
			}
		}

		public Column Brand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return brand;
			}
		}

		public Column Subtitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return subtitle;
			}
		}

		public Column HorizontalCoverId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return horizontalCoverId;
			}
			// Setting here swaps the column that HorizontalCoverId returns from then on; passing
			// null is not checked and would be returned as null.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				horizontalCoverId = value;
			}
		}

		public Column Posterid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return posterid;
			}
			// Like the HorizontalCoverId setter, this replaces the field without any check.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				posterid = value;
			}
		}

		public Column UserPortrait
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userPortrait;
			}
		}

		public Column Pictures
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pictures;
			}
		}

		public Column PictureWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pictureWidth;
			}
		}

		public Column PictureHeight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pictureHeight;
			}
		}

		public Column Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return url;
			}
		}

		public Column DownloadUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return downloadUrl;
			}
		}

		public Column Videoid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoid;
			}
		}

		public Column Poster
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return poster;
			}
		}

		public Column HorizontalCover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return horizontalCover;
			}
		}

		public Column VideoText1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoText1;
			}
		}

		public Column VideoText2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoText2;
			}
		}

		public Column NaUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return naUrl;
			}
		}

		public Column MonitorUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return monitorUrl;
			}
		}

		public Column ExposureUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return exposureUrl;
			}
		}

		public Column Elements
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return elements;
			}
		}

		public Column NegativeReason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return negativeReason;
			}
		}

		public Column AddTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return addTime;
			}
		}

		public Column UpdateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return updateTime;
			}
		}

		public Column MaterialStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return materialStyle;
			}
		}

		public Column IdeaType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaType;
			}
		}

		public Column Titles
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return titles;
			}
		}

		public Column SinglePic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return singlePic;
			}
		}

		public Column LargePic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return largePic;
			}
		}

		public Column Package3Pic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return package3Pic;
			}
		}

		public Column HorizontalVideos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return horizontalVideos;
			}
		}

		public Column VerticalVideos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return verticalVideos;
			}
		}

		public Column BrandEshop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return brandEshop;
			}
		}

		public Column UserPortraitEshop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userPortraitEshop;
			}
		}

		public Column UrlEshop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return urlEshop;
			}
		}

		public Column IsDeprecatePictureSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isDeprecatePictureSize;
			}
		}

		public Column IsDeleteDownloadUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isDeleteDownloadUrl;
			}
		}

		public Column Pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pause;
			}
		}

		public Column Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return status;
			}
		}

		public Column Material
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return material;
			}
		}

		public Column Refusereason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return refusereason;
			}
		}

		public Column ShowMt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showMt;
			}
		}

		/// <summary>
		/// Last column of the table, returned like the rest.
		/// </summary>
		public Column Pageid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pageid;
			}
		}
	}
}
