/*
 * Describes four tables as Table subclasses: video cover state, video md5 relations, video md5
 * records and Wtp entries. Each keeps its columns in readonly fields and exposes them only through
 * get-only properties, so callers can read a Column but not replace it.
 */
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Thumbnail;

namespace Prilarix.Data.V3.Baidufeed {
	public class VideoCoverFeed:Table {
		private readonly Column videoId;
		private readonly Column status;
		private readonly Column verticalCover;
		private readonly Column horizontalCover;
		private readonly Column failReason;
		public Column VideoId {
			get {
				return videoId;
			}
		}
		public Column Status {
			get {
				return status;
			}
		}
		public Column VerticalCover {
			get {
				return verticalCover;
			}
		}
		public Column HorizontalCover {
			get {
				return horizontalCover;
			}
		}
		public Column FailReason {
			get {
				return failReason;
			}
		}
	}
	/// <summary>
	/// Relates a source md5 to a Baidu md5 through its two columns.
	/// </summary>
	public class VideosMd5Relation:Table {
		private readonly Column sourceMd5;
		private readonly Column baiduMd5;
		public Column SourceMd5 {
			get {
				return sourceMd5;
			}
		}
		public Column BaiduMd5 {
			get {
				return baiduMd5;
			}
		}
	}
	/// <summary>
	/// Ties an md5 to a VideoId, together with the file extension and the cover extension.
	/// </summary>
	public class VideosMd5:Table {
		private readonly Column md5;
		private readonly Column extension;
		private readonly Column coverExtension;
		private readonly Column videoId;
		public Column MD5 {
			get {
				return md5;
			}
		}
		public Column Extension {
			get {
				return extension;
			}
		}
		public Column CoverExtension {
			get {
				return coverExtension;
			}
		}
		public Column VideoId {
			get {
				return videoId;
			}
		}
	}
	/// <summary>
	/// Holds a Wtp id and name with its keywords, estimate and update time.
	/// </summary>
	public class Wtp:Table {
		private readonly Column wtpId;
		private readonly Column wtpName;
		private readonly Column keywords;
		private readonly Column estimate;
		private readonly Column updateTime;
		public Column WtpId {
			get {
				return wtpId;
			}
		}
		public Column WtpName {
			get {
				return wtpName;
			}
		}
		public Column Keywords {
			get {
				return keywords;
			}
		}
		public Column Estimate {
			get {
				return estimate;
			}
		}
		public Column UpdateTime {
			get {
				return updateTime;
			}
		}
	}
}
