/*
 * An in-memory grid row that holds up to thirteen image slots plus title, type, video and display
 * fields for one idea, and hands them to the grid base class by column name through
 * GetColumnValue. Each new instance draws two separate identifiers: one is exposed as Guid and the
 * other as pguid. GetKey returns pguid, so the parent identifier, not Guid, is the row's key. Only
 * the ImageN, visibility, IdeaTitle, IdeaType and Name setters raise NotifyPropertyChanged, and
 * every other setter stores its value silently. Copy clones the row and either keeps or renews its
 * key, and Convert maps the row into a BatchAddRuleIdeaGridItem that carries such a clone.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
	using Prilarix.Common;
	using Prilarix.ExControl;
	using QuaveNor;
	using System.Runtime.CompilerServices;

	public class IdeaContent : ExGridMemItem
	{
		/// <summary>
		/// Written only by the constructor and exposed read-only through Guid. Copy never transfers
		/// it, so every copy receives the fresh value drawn by its own constructor.
		/// </summary>
		private string guid;

		/// <summary>
		/// Backs pguid and is the value GetKey returns. Only the constructor and Copy write it, and
		/// Copy keeps the source's value unless isNewId is true.
		/// </summary>
		private string parentGuid;

		/// <summary>
		/// Each of the first three image slots has five fields: the value shown, a visibility flag,
		/// a name, a path and a url. Only the shown value and the flag notify when they change.
		/// </summary>
		private string image1;

		private bool image1Visiable;

		private string image1Name;

		private string image1Path;

		private string image1Url;

		private string image2;

		private bool image2Visiable;

		private string image2Path;

		private string image2Url;

		private string image2Name;

		private string image3;

		private bool image3Visiable;

		private string image3Path;

		private string image3Url;

		private string image3Name;

		/// <summary>
		/// Slots four to thirteen keep a value, path, name and url but have no visibility flag.
		/// GetColumnValue has no branch for any of their fields.
		/// </summary>
		private string image4;

		private string image4Path;

		private string image4Name;

		private string image4Url;

		private string image5;

		private string image5Path;

		private string image5Name;

		private string image5Url;

		private string image6;

		private string image6Path;

		private string image6Name;

		private string image6Url;

		private string image7;

		private string image7Path;

		private string image7Name;

		private string image7Url;

		private string image8;

		private string image8Path;

		private string image8Name;

		private string image8Url;

		private string image9;

		private string image9Path;

		private string image9Name;

		private string image9Url;

		private string image10;

		private string image10Path;

		private string image10Name;

		private string image10Url;

		private string image11;

		private string image11Path;

		private string image11Name;

		private string image11Url;

		private string image12;

		private string image12Path;

		private string image12Name;

		private string image12Url;

		private string image13;

		private string image13Path;

		private string image13Name;

		private string image13Url;

		/// <summary>
		/// IdeaTitle, IdeaType and Name notify on change. The remaining display fields from here on
		/// are plain stored values.
		/// </summary>
		private string ideaTitle;

		private string ideaType;

		private string name;

		private string naUrl;

		/// <summary>
		/// Nullable, so a missing identifier stays null rather than becoming 0. Copy does not carry
		/// this field over.
		/// </summary>
		private long? posterid;

		private long? horizontalCoverId;

		private string horizontalCover;

		private string vStyleType;

		/// <summary>
		/// An int exposed as _isHorizontal. GetColumnValue, Copy and Convert all leave it unread,
		/// so a copy starts at 0.
		/// </summary>
		private int isHorizontal;

		private int ideaTypeInt;

		private string brand;

		private string userPortrait;

		private string url;

		/// <summary>
		/// Convert turns a null value into 0 for the target's VideoId, while GetColumnValue returns
		/// null for it.
		/// </summary>
		private long? videoID;

		private bool isVerticalVideo;

		private string key;

		/// <summary>
		/// Copy does not carry this field over, so a copy starts at 0.
		/// </summary>
		private long accId;

		/// <summary>
		/// Readable as a grid column but not copied, so a copy starts at 0.
		/// </summary>
		private int ideaCount;

		private string halfTitle;

		/// <summary>
		/// Returned by GetColumnValue and assigned in both Copy and Convert.
		/// </summary>
		private MyUriEx videoUri;

		private string poster;

		private string videoText1;

		private string videoText2;

		/// <summary>
		/// Readable as a grid column and carried by Copy, but Convert does not map it.
		/// </summary>
		private bool isDepend;

		/// <summary>
		/// Internal and not copied, so a clone made by Copy or Convert starts at 0.
		/// </summary>
		private long ideaId;

		/// <summary>
		/// Has no setter. The value fixed by the constructor cannot be replaced from outside.
		/// </summary>
		public string Guid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return guid;
			}
		}

		/// <summary>
		/// Read-only from outside. This is the value GetKey returns, so it identifies the row to
		/// the grid base class.
		/// </summary>
		public string pguid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return parentGuid;
			}
		}

		/// <summary>
		/// The setter stores the value first and then calls NotifyPropertyChanged with string id
		/// 690. GetColumnValue compares against the same id for this column, so a listener that
		/// reads the column back sees the new value.
		/// </summary>
		public string Image1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image1 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(690));
			}
		}

		/// <summary>
		/// GetColumnValue returns this as a boxed bool. The setter notifies with id 52564, which
		/// GetColumnValue also matches for this column.
		/// </summary>
		public bool Image1Visiable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image1Visiable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image1Visiable = value;
				NotifyPropertyChanged(ProtectedStrings.Get(52564));
			}
		}

		/// <summary>
		/// No change notification is raised, so a bound display keeps the old text until something
		/// else refreshes it.
		/// </summary>
		public string Image1Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image1Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image1Name = value;
			}
		}

		public string Image1Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image1Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image1Path = value;
			}
		}

		/// <summary>
		/// Copy carries the url for slots one to three only.
		/// </summary>
		public string Image1Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image1Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image1Url = value;
			}
		}

		/// <summary>
		/// Same store-then-notify pattern as Image1, using id 706.
		/// </summary>
		public string Image2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image2 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(706));
			}
		}

		/// <summary>
		/// Notifies with id 52596, which GetColumnValue matches for this flag.
		/// </summary>
		public bool Image2Visiable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image2Visiable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image2Visiable = value;
				NotifyPropertyChanged(ProtectedStrings.Get(52596));
			}
		}

		public string Image2Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image2Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image2Path = value;
			}
		}

		public string Image2Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image2Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image2Url = value;
			}
		}

		public string Image2Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image2Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image2Name = value;
			}
		}

		/// <summary>
		/// Same store-then-notify pattern, using id 722.
		/// </summary>
		public string Image3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image3;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image3 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(722));
			}
		}

		/// <summary>
		/// Notifies with id 52628, which GetColumnValue matches for this flag.
		/// </summary>
		public bool Image3Visiable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image3Visiable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image3Visiable = value;
				NotifyPropertyChanged(ProtectedStrings.Get(52628));
			}
		}

		public string Image3Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image3Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image3Path = value;
			}
		}

		public string Image3Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image3Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image3Url = value;
			}
		}

		public string Image3Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image3Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image3Name = value;
			}
		}

		/// <summary>
		/// Notifies with id 29830. GetColumnValue has no branch returning Image4 through Image13,
		/// so these slots cannot be read back by column name.
		/// </summary>
		public string Image4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image4;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image4 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29830));
			}
		}

		public string Image4Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image4Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image4Path = value;
			}
		}

		public string Image4Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image4Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image4Name = value;
			}
		}

		/// <summary>
		/// Not copied by Copy. The same holds for the Url of slots five to thirteen, so those stay
		/// null in a clone.
		/// </summary>
		public string Image4Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image4Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image4Url = value;
			}
		}

		/// <summary>
		/// Slots five to thirteen repeat Image4's pattern, each with its own notification id.
		/// </summary>
		public string Image5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image5;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image5 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29846));
			}
		}

		public string Image5Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image5Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image5Path = value;
			}
		}

		public string Image5Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image5Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image5Name = value;
			}
		}

		public string Image5Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image5Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image5Url = value;
			}
		}

		public string Image6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image6;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image6 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29862));
			}
		}

		public string Image6Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image6Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image6Path = value;
			}
		}

		public string Image6Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image6Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image6Name = value;
			}
		}

		public string Image6Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image6Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image6Url = value;
			}
		}

		public string Image7
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image7;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image7 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29878));
			}
		}

		public string Image7Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image7Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image7Path = value;
			}
		}

		public string Image7Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image7Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image7Name = value;
			}
		}

		public string Image7Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image7Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image7Url = value;
			}
		}

		public string Image8
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image8;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image8 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29894));
			}
		}

		public string Image8Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image8Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image8Path = value;
			}
		}

		public string Image8Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image8Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image8Name = value;
			}
		}

		public string Image8Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image8Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image8Url = value;
			}
		}

		public string Image9
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image9;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image9 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29910));
			}
		}

		public string Image9Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image9Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image9Path = value;
			}
		}

		public string Image9Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image9Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image9Name = value;
			}
		}

		public string Image9Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image9Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image9Url = value;
			}
		}

		public string Image10
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image10;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image10 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29926));
			}
		}

		public string Image10Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image10Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image10Path = value;
			}
		}

		public string Image10Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image10Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image10Name = value;
			}
		}

		public string Image10Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image10Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image10Url = value;
			}
		}

		/// <summary>
		/// The notification ids step by 16 up to Image10 and by 18 from Image11 on. The setters use
		/// each id as given and do not derive it from the slot number.
		/// </summary>
		public string Image11
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image11;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image11 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29944));
			}
		}

		public string Image11Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image11Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image11Path = value;
			}
		}

		public string Image11Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image11Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image11Name = value;
			}
		}

		public string Image11Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image11Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image11Url = value;
			}
		}

		public string Image12
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image12;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image12 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29962));
			}
		}

		public string Image12Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image12Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image12Path = value;
			}
		}

		public string Image12Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image12Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image12Name = value;
			}
		}

		public string Image12Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image12Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image12Url = value;
			}
		}

		public string Image13
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image13;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image13 = value;
				NotifyPropertyChanged(ProtectedStrings.Get(29980));
			}
		}

		public string Image13Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image13Path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image13Path = value;
			}
		}

		public string Image13Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image13Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image13Name = value;
			}
		}

		public string Image13Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image13Url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image13Url = value;
			}
		}

		/// <summary>
		/// Notifies with id 52448. GetColumnValue matches the same id, and Convert passes this
		/// title through unchanged.
		/// </summary>
		public string IdeaTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaTitle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ideaTitle = value;
				NotifyPropertyChanged(ProtectedStrings.Get(52448));
			}
		}

		/// <summary>
		/// A string alongside the separate IdeaTypeInt. Convert uses only IdeaTypeInt, as Style, so
		/// changing this string does not affect the converted item.
		/// </summary>
		public string IdeaType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ideaType = value;
				NotifyPropertyChanged(ProtectedStrings.Get(606));
			}
		}

		/// <summary>
		/// Returns the parent identifier, not Guid. A clone from Copy(false) therefore reports the
		/// same key as its source, while Copy(true) gives it a new one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			return pguid;
		}

		/// <summary>
		/// Notifies with id 3286. Convert reads the backing field name directly, which holds the
		/// same value.
		/// </summary>
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				name = value;
				NotifyPropertyChanged(ProtectedStrings.Get(3286));
			}
		}

		/// <summary>
		/// Copied by Copy but neither exposed by GetColumnValue nor mapped by Convert.
		/// </summary>
		public string NaUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return naUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				naUrl = value;
			}
		}

		/// <summary>
		/// Not copied by Copy. HorizontalCoverId, in contrast, is copied.
		/// </summary>
		public long? Posterid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return posterid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				posterid = value;
			}
		}

		public long? HorizontalCoverId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return horizontalCoverId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				horizontalCoverId = value;
			}
		}

		public string HorizontalCover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return horizontalCover;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				horizontalCover = value;
			}
		}

		/// <summary>
		/// Stored only. No other member shown reads it.
		/// </summary>
		public string VStyleType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return vStyleType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				vStyleType = value;
			}
		}

		public int _isHorizontal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isHorizontal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isHorizontal = value;
			}
		}

		/// <summary>
		/// Read by GetColumnValue and passed to Convert as Style. Its setter raises no
		/// notification.
		/// </summary>
		public int IdeaTypeInt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaTypeInt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ideaTypeInt = value;
			}
		}

		public string Brand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return brand;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				brand = value;
			}
		}

		public string UserPortrait
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userPortrait;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				userPortrait = value;
			}
		}

		public string Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				url = value;
			}
		}

		/// <summary>
		/// Nullable. Convert maps a null value to 0, and GetColumnValue returns null for it.
		/// </summary>
		public long? VideoID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				videoID = value;
			}
		}

		public bool IsVerticalVideo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isVerticalVideo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isVerticalVideo = value;
			}
		}

		/// <summary>
		/// Separate from GetKey, which ignores this value. GetColumnValue returns it under its own
		/// column, and Copy carries it over.
		/// </summary>
		public string Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return key;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				key = value;
			}
		}

		/// <summary>
		/// Not copied by Copy, so a clone has AccId 0.
		/// </summary>
		public long AccId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return accId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				accId = value;
			}
		}

		/// <summary>
		/// Readable through GetColumnValue, but a clone made by Copy starts at 0.
		/// </summary>
		public int IdeaCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ideaCount = value;
			}
		}

		public string HalfTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return halfTitle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				halfTitle = value;
			}
		}

		/// <summary>
		/// Returned by GetColumnValue and assigned as-is in both Copy and Convert.
		/// </summary>
		public MyUriEx VideoUri
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoUri;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				videoUri = value;
			}
		}

		public string Poster
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return poster;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				poster = value;
			}
		}

		public string VideoText1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoText1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				videoText1 = value;
			}
		}

		public string VideoText2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return videoText2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				videoText2 = value;
			}
		}

		/// <summary>
		/// GetColumnValue returns it as a boxed bool, and Copy carries it. Convert does not map it.
		/// </summary>
		public bool IsDepend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isDepend;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isDepend = value;
			}
		}

		/// <summary>
		/// Resolves a column name by testing it against each ProtectedStrings id in a fixed order
		/// and returning the first property that matches. The comparison is string ==, which is
		/// ordinal and case-sensitive. Value types come back boxed, so IdeaTypeInt arrives as a
		/// boxed int and the flags as boxed bools.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetColumnValue(string aColumnName)
		{
			// A null, empty or whitespace-only name returns null before any lookup is made. An
			// unknown but non-blank name instead falls through to string.Empty.
			if (string.IsNullOrWhiteSpace(aColumnName))
			{
				return null;
			}
			// Only Guid is exposed here. pguid, the actual row key, has no column.
			if (aColumnName == ProtectedStrings.Get(52436))
			{
				return Guid;
			}
			if (aColumnName == ProtectedStrings.Get(690))
			{
				return Image1;
			}
			if (aColumnName == ProtectedStrings.Get(52564))
			{
				return Image1Visiable;
			}
			// For the first three slots, the value, flag, path, url and name are each reachable.
			// The ids for path, url and name are distinct from the ids their setters would use,
			// because those setters notify nothing.
			if (aColumnName == ProtectedStrings.Get(52660))
			{
				return Image1Path;
			}
			if (aColumnName == ProtectedStrings.Get(52684))
			{
				return Image1Url;
			}
			if (aColumnName == ProtectedStrings.Get(52706))
			{
				return Image1Name;
			}
			if (aColumnName == ProtectedStrings.Get(706))
			{
				return Image2;
			}
			if (aColumnName == ProtectedStrings.Get(52596))
			{
				return Image2Visiable;
			}
			if (aColumnName == ProtectedStrings.Get(52730))
			{
				return Image2Path;
			}
			if (aColumnName == ProtectedStrings.Get(52754))
			{
				return Image2Url;
			}
			if (aColumnName == ProtectedStrings.Get(52776))
			{
				return Image2Name;
			}
			if (aColumnName == ProtectedStrings.Get(722))
			{
				return Image3;
			}
			if (aColumnName == ProtectedStrings.Get(52628))
			{
				return Image3Visiable;
			}
			if (aColumnName == ProtectedStrings.Get(52800))
			{
				return Image3Path;
			}
			if (aColumnName == ProtectedStrings.Get(52824))
			{
				return Image3Url;
			}
			if (aColumnName == ProtectedStrings.Get(52846))
			{
				return Image3Name;
			}
			if (aColumnName == ProtectedStrings.Get(52448))
			{
				return IdeaTitle;
			}
			if (aColumnName == ProtectedStrings.Get(606))
			{
				return IdeaType;
			}
			if (aColumnName == ProtectedStrings.Get(3286))
			{
				return Name;
			}
			// Returns the VideoUri object as stored, with no conversion to text.
			if (aColumnName == ProtectedStrings.Get(52486))
			{
				return VideoUri;
			}
			if (aColumnName == ProtectedStrings.Get(52870))
			{
				return IdeaTypeInt;
			}
			if (aColumnName == ProtectedStrings.Get(786))
			{
				return Brand;
			}
			if (aColumnName == ProtectedStrings.Get(800))
			{
				return UserPortrait;
			}
			if (aColumnName == ProtectedStrings.Get(828))
			{
				return Url;
			}
			// When VideoID is null, boxing the empty nullable gives a null reference. The cell
			// then receives null, unlike an unknown column, which receives string.Empty.
			if (aColumnName == ProtectedStrings.Get(52896))
			{
				return VideoID;
			}
			if (aColumnName == ProtectedStrings.Get(52914))
			{
				return IsVerticalVideo;
			}
			if (aColumnName == ProtectedStrings.Get(52948))
			{
				return Key;
			}
			if (aColumnName == ProtectedStrings.Get(52958))
			{
				return IsDepend;
			}
			if (aColumnName == ProtectedStrings.Get(52978))
			{
				return Poster;
			}
			if (aColumnName == ProtectedStrings.Get(52994))
			{
				return HalfTitle;
			}
			if (aColumnName == ProtectedStrings.Get(53016))
			{
				return IdeaCount;
			}
			// Any non-blank name that matches no branch, including names for slots four to
			// thirteen, yields an empty string rather than null or an exception.
			return string.Empty;
		}

		/// <summary>
		/// Builds a new row through the parameterless constructor, so the clone always gets a fresh
		/// Guid. isNewId decides whether it also gets a fresh key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaContent Copy(bool isNewId = false)
		{
			// The properties are assigned through their setters, so the clone raises its own
			// change notifications during construction. parentGuid is set directly because it has
			// no public setter. Anything not listed starts at its default, including the Url of
			// slots four to thirteen, Posterid, VStyleType, _isHorizontal, AccId, IdeaCount and
			// IdeaId.
			return new IdeaContent
			{
				Image1 = Image1,
				Image1Visiable = Image1Visiable,
				Image1Name = Image1Name,
				Image1Path = Image1Path,
				Image1Url = Image1Url,
				Image2 = Image2,
				Image2Visiable = Image2Visiable,
				Image2Name = Image2Name,
				Image2Path = Image2Path,
				Image2Url = Image2Url,
				Image3 = Image3,
				Image3Visiable = Image3Visiable,
				Image3Name = Image3Name,
				Image3Path = Image3Path,
				Image3Url = Image3Url,
				IdeaTitle = IdeaTitle,
				IdeaType = IdeaType,
				IdeaTypeInt = IdeaTypeInt,
				HalfTitle = HalfTitle,
				Name = Name,
				Brand = Brand,
				UserPortrait = UserPortrait,
				Url = Url,
				VideoID = VideoID,
				IsVerticalVideo = IsVerticalVideo,
				Key = Key,
				VideoUri = VideoUri,
				IsDepend = IsDepend,
				Poster = Poster,
				parentGuid = (isNewId ? MyGuid.NewGuid() : pguid),
				HorizontalCover = HorizontalCover,
				HorizontalCoverId = HorizontalCoverId,
				NaUrl = NaUrl,
				Image4 = Image4,
				Image4Name = Image4Name,
				Image4Path = Image4Path,
				Image5 = Image5,
				Image5Name = Image5Name,
				Image5Path = Image5Path,
				Image6 = Image6,
				Image6Name = Image6Name,
				Image6Path = Image6Path,
				Image7 = Image7,
				Image7Name = Image7Name,
				Image7Path = Image7Path,
				Image8 = Image8,
				Image8Name = Image8Name,
				Image8Path = Image8Path,
				Image9 = Image9,
				Image9Name = Image9Name,
				Image9Path = Image9Path,
				Image10 = Image10,
				Image10Name = Image10Name,
				Image10Path = Image10Path,
				Image11 = Image11,
				Image11Name = Image11Name,
				Image11Path = Image11Path,
				VideoText1 = VideoText1,
				VideoText2 = VideoText2,
				Image12 = Image12,
				Image12Name = Image12Name,
				Image12Path = Image12Path,
				Image13 = Image13,
				Image13Name = Image13Name,
				Image13Path = Image13Path
			};
		}

		/// <summary>
		/// Builds a BatchAddRuleIdeaGridItem from this row and attaches a same-key clone of it, so
		/// the new item can be traced back to this row's key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BatchAddRuleIdeaGridItem Convert()
		{
			// The target's image fields receive the path, not the ImageN value. For example, with
			// Image1Path set and Image1 unset, the target's Image1 and Image1Path both get the
			// path. Only slots one to three are mapped.
			BatchAddRuleIdeaGridItem obj = new BatchAddRuleIdeaGridItem
			{
				Image1 = Image1Path,
				Image1Path = Image1Path,
				Image1Name = Image1Name,
				Image2 = Image2Path,
				Image2Path = Image2Path,
				Image2Name = Image2Name,
				Image3 = Image3Path,
				Image3Path = Image3Path,
				Image3Name = Image3Name,
				IdeaTitle = IdeaTitle,
				HalfTitle = HalfTitle,
				IdeaName = name,
				Style = IdeaTypeInt,
				VideoUri = VideoUri
			};
			// Unwraps the nullable VideoID into a plain long. For example, a VideoID of 12345 is
			// passed through as 12345, while a null VideoID becomes 0.
			long value;
			BatchAddRuleIdeaGridItem batchAddRuleIdeaGridItem = obj;
			long? videoID = VideoID;
			if (videoID.HasValue)
			{
				videoID = VideoID;
				value = videoID.Value;
			}
			else
			{
				value = 0L;
			}
			batchAddRuleIdeaGridItem.VideoId = value;
			obj.Poster = Poster;
			// Calls Copy(false), so the attached clone keeps this row's pguid and GetKey reports
			// the same key for both. Its Guid is still a fresh value.
			obj.IdeaContent = Copy(false);
			return obj;
		}

		/// <summary>
		/// Internal and not touched by Copy, Convert or GetColumnValue. Whatever value is set here
		/// stays on this instance only.
		/// </summary>
		internal long IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ideaId = value;
			}
		}

		/// <summary>
		/// Every construction path, including Copy, goes through here. Each row therefore starts
		/// with both identifiers set, even before any property is assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaContent()
		{
			// The two fields come from two separate MyGuid.NewGuid calls. Guid and pguid are
			// therefore independent values from the start.
			guid = MyGuid.NewGuid();
			parentGuid = MyGuid.NewGuid();
		}
	}
}
