/*
 * Holds the values of one idea row in a batch-add grid: twelve image slots, each with a value, a
 * path and a name, plus video, poster, cover, title and style data, and a wrapped IdeaContent. The
 * grid reads a row through two overrides. GetKey takes its key from the wrapped IdeaContent, and
 * GetColumnValue maps a column identifier to one property. Each instance gets a guid from the
 * constructor, and Copy duplicates every setting and can carry that guid over instead. IdeaContent
 * must be set before GetKey or Copy is called, since both read through it.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using System;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	/// <summary>
	/// A grid member item whose properties are plain pass-through accessors over the fields below;
	/// only VStyle, Copy, GetKey and GetColumnValue do any work.
	/// </summary>
	public class BatchAddRuleIdeaGridItem : ExGridMemItem
	{
		/// <summary>
		/// Set once in the constructor and read-only from outside; only Copy with isNoNewId true
		/// overwrites it, on the new item.
		/// </summary>
		private string guid;

		/// <summary>
		/// image1 to image12 form twelve slots; each slot N also has an imageNPath and an
		/// imageNName field, and Copy carries all three values of every slot.
		/// </summary>
		private string image1;

		private string image2;

		private string image3;

		private string image4;

		private string image5;

		private string image6;

		private string image7;

		private string image8;

		private string image9;

		private string image10;

		private string image11;

		private string image12;

		private string image1Path;

		private string image2Path;

		private string image3Path;

		private string image4Path;

		private string image5Path;

		private string image6Path;

		private string image7Path;

		private string image8Path;

		private string image9Path;

		private string image10Path;

		private string image11Path;

		private string image12Path;

		private string image1Name;

		private string image2Name;

		private string image3Name;

		private string image4Name;

		private string image5Name;

		private string image6Name;

		private string image7Name;

		private string image8Name;

		private string image9Name;

		private string image10Name;

		private string image11Name;

		private string image12Name;

		private string videoName;

		private string halfTitle;

		private string videoText1;

		private string videoText2;

		/// <summary>
		/// Exposed through the property spelled Posterid; being nullable, an unset id stays null,
		/// and Copy keeps it null.
		/// </summary>
		private long? posterId;

		private long? horizontalCoverId;

		private string horizontalCover;

		private string naUrl;

		private string vStyleType;

		private string poster;

		private string ideaTitle;

		private string ideaName;

		/// <summary>
		/// Numeric style code; VStyle turns it into display text on each read.
		/// </summary>
		private int style;

		private MyUriEx videoUri;

		private long? videoId;

		/// <summary>
		/// Starts as an empty string rather than null, unlike the other string fields, so a new
		/// item's MaterialKey is not null until something assigns null.
		/// </summary>
		private string materialKey = "";

		/// <summary>
		/// Supplies the row key through its pguid, and Copy copies it by calling its own Copy
		/// method with the same flag.
		/// </summary>
		private IdeaContent ideaContent;

		/// <summary>
		/// Every new item, including those built inside Copy, takes its guid from MyGuid.NewGuid
		/// here.
		/// </summary>
		public BatchAddRuleIdeaGridItem()
		{
			this.guid = MyGuid.NewGuid();
		}

		public string Guid {
			get {
				return this.guid;
			}
		}

		public string Image1 {
			get {
				return this.image1;
			}
			set {
				this.image1 = value;
			}
		}

		public string Image2 {
			get {
				return this.image2;
			}
			set {
				this.image2 = value;
			}
		}

		public string Image3 {
			get {
				return this.image3;
			}
			set {
				this.image3 = value;
			}
		}

		public string Image4 {
			get {
				return this.image4;
			}
			set {
				this.image4 = value;
			}
		}

		public string Image5 {
			get {
				return this.image5;
			}
			set {
				this.image5 = value;
			}
		}

		public string Image6 {
			get {
				return this.image6;
			}
			set {
				this.image6 = value;
			}
		}

		public string Image7 {
			get {
				return this.image7;
			}
			set {
				this.image7 = value;
			}
		}

		public string Image8 {
			get {
				return this.image8;
			}
			set {
				this.image8 = value;
			}
		}

		public string Image9 {
			get {
				return this.image9;
			}
			set {
				this.image9 = value;
			}
		}

		public string Image10 {
			get {
				return this.image10;
			}
			set {
				this.image10 = value;
			}
		}

		public string Image11 {
			get {
				return this.image11;
			}
			set {
				this.image11 = value;
			}
		}

		public string Image12 {
			get {
				return this.image12;
			}
			set {
				this.image12 = value;
			}
		}

		public string Image1Path {
			get {
				return this.image1Path;
			}
			set {
				this.image1Path = value;
			}
		}

		public string Image2Path {
			get {
				return this.image2Path;
			}
			set {
				this.image2Path = value;
			}
		}

		public string Image3Path {
			get {
				return this.image3Path;
			}
			set {
				this.image3Path = value;
			}
		}

		public string Image4Path {
			get {
				return this.image4Path;
			}
			set {
				this.image4Path = value;
			}
		}

		public string Image5Path {
			get {
				return this.image5Path;
			}
			set {
				this.image5Path = value;
			}
		}

		public string Image6Path {
			get {
				return this.image6Path;
			}
			set {
				this.image6Path = value;
			}
		}

		public string Image7Path {
			get {
				return this.image7Path;
			}
			set {
				this.image7Path = value;
			}
		}

		public string Image8Path {
			get {
				return this.image8Path;
			}
			set {
				this.image8Path = value;
			}
		}

		public string Image9Path {
			get {
				return this.image9Path;
			}
			set {
				this.image9Path = value;
			}
		}

		public string Image10Path {
			get {
				return this.image10Path;
			}
			set {
				this.image10Path = value;
			}
		}

		public string Image11Path {
			get {
				return this.image11Path;
			}
			set {
				this.image11Path = value;
			}
		}

		public string Image12Path {
			get {
				return this.image12Path;
			}
			set {
				this.image12Path = value;
			}
		}

		public string Image1Name {
			get {
				return this.image1Name;
			}
			set {
				this.image1Name = value;
			}
		}

		public string Image2Name {
			get {
				return this.image2Name;
			}
			set {
				this.image2Name = value;
			}
		}

		public string Image3Name {
			get {
				return this.image3Name;
			}
			set {
				this.image3Name = value;
			}
		}

		public string Image4Name {
			get {
				return this.image4Name;
			}
			set {
				this.image4Name = value;
			}
		}

		public string Image5Name {
			get {
				return this.image5Name;
			}
			set {
				this.image5Name = value;
			}
		}

		public string Image6Name {
			get {
				return this.image6Name;
			}
			set {
				this.image6Name = value;
			}
		}

		public string Image7Name {
			get {
				return this.image7Name;
			}
			set {
				this.image7Name = value;
			}
		}

		public string Image8Name {
			get {
				return this.image8Name;
			}
			set {
				this.image8Name = value;
			}
		}

		public string Image9Name {
			get {
				return this.image9Name;
			}
			set {
				this.image9Name = value;
			}
		}

		public string Image10Name {
			get {
				return this.image10Name;
			}
			set {
				this.image10Name = value;
			}
		}

		public string Image11Name {
			get {
				return this.image11Name;
			}
			set {
				this.image11Name = value;
			}
		}

		public string Image12Name {
			get {
				return this.image12Name;
			}
			set {
				this.image12Name = value;
			}
		}

		public string VideoName {
			get {
				return this.videoName;
			}
			set {
				this.videoName = value;
			}
		}

		public string HalfTitle {
			get {
				return this.halfTitle;
			}
			set {
				this.halfTitle = value;
			}
		}

		public string VideoText1 {
			get {
				return this.videoText1;
			}
			set {
				this.videoText1 = value;
			}
		}

		public string VideoText2 {
			get {
				return this.videoText2;
			}
			set {
				this.videoText2 = value;
			}
		}

		public long? Posterid {
			get {
				return this.posterId;
			}
			set {
				this.posterId = value;
			}
		}

		public long? HorizontalCoverId {
			get {
				return this.horizontalCoverId;
			}
			set {
				this.horizontalCoverId = value;
			}
		}

		public string HorizontalCover {
			get {
				return this.horizontalCover;
			}
			set {
				this.horizontalCover = value;
			}
		}

		public string NaUrl {
			get {
				return this.naUrl;
			}
			set {
				this.naUrl = value;
			}
		}

		public string VStyleType {
			get {
				return this.vStyleType;
			}
			set {
				this.vStyleType = value;
			}
		}

		public string Poster {
			get {
				return this.poster;
			}
			set {
				this.poster = value;
			}
		}

		public string IdeaTitle {
			get {
				return this.ideaTitle;
			}
			set {
				this.ideaTitle = value;
			}
		}

		public string IdeaName {
			get {
				return this.ideaName;
			}
			set {
				this.ideaName = value;
			}
		}

		/// <summary>
		/// Computed on every read: Style is wrapped in an int? and looked up under the IdeaStyle
		/// category. That is why there is no setter, and the text follows any change to Style.
		/// </summary>
		public string VStyle {
			get {
				return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaStyle, new int?(this.Style));
			}
		}

		public int Style {
			get {
				return this.style;
			}
			set {
				this.style = value;
			}
		}

		public MyUriEx VideoUri {
			get {
				return this.videoUri;
			}
			set {
				this.videoUri = value;
			}
		}

		public long? VideoId {
			get {
				return this.videoId;
			}
			set {
				this.videoId = value;
			}
		}

		public string MaterialKey {
			get {
				return this.materialKey;
			}
			set {
				this.materialKey = value;
			}
		}

		public IdeaContent IdeaContent {
			get {
				return this.ideaContent;
			}
			set {
				this.ideaContent = value;
			}
		}

		/// <summary>
		/// Builds a new item through the constructor and copies every property into it, so its guid
		/// is the one the constructor produced unless isNoNewId is true. The flag is also passed on
		/// to IdeaContent.Copy. For example, Copy() yields a row with its own Guid, while
		/// Copy(true) yields a row whose Guid equals this row's.
		/// </summary>
		public BatchAddRuleIdeaGridItem Copy(bool isNoNewId = false)
		{
			BatchAddRuleIdeaGridItem result = new BatchAddRuleIdeaGridItem
			{
				IdeaContent = this.IdeaContent.Copy(isNoNewId),
				IdeaName = this.IdeaName,
				IdeaTitle = this.IdeaTitle,
				Image1 = this.Image1,
				Image1Name = this.Image1Name,
				Image1Path = this.Image1Path,
				Image2 = this.Image2,
				Image2Name = this.Image2Name,
				Image2Path = this.Image2Path,
				Image3 = this.Image3,
				Image3Name = this.Image3Name,
				Image3Path = this.Image3Path,
				Style = this.Style,
				VideoName = this.VideoName,
				VideoUri = this.VideoUri,
				Poster = this.Poster,
				Posterid = this.Posterid,
				HalfTitle = this.HalfTitle,
				VideoId = this.VideoId,
				Image4 = this.Image4,
				Image4Name = this.Image4Name,
				Image4Path = this.Image4Path,
				Image5 = this.Image5,
				Image5Name = this.Image5Name,
				Image5Path = this.Image5Path,
				Image6 = this.Image6,
				Image6Name = this.Image6Name,
				Image6Path = this.Image6Path,
				Image7 = this.Image7,
				Image7Name = this.Image7Name,
				Image7Path = this.Image7Path,
				Image8 = this.Image8,
				Image8Name = this.Image8Name,
				Image8Path = this.Image8Path,
				Image9 = this.Image9,
				Image9Name = this.Image9Name,
				Image9Path = this.Image9Path,
				Image10 = this.Image10,
				Image10Name = this.Image10Name,
				Image10Path = this.Image10Path,
				Image11 = this.Image11,
				Image11Name = this.Image11Name,
				Image11Path = this.Image11Path,
				HorizontalCover = this.HorizontalCover,
				HorizontalCoverId = this.HorizontalCoverId,
				Image12 = this.Image12,
				Image12Name = this.Image12Name,
				Image12Path = this.Image12Path,
				VideoText2 = this.VideoText2,
				VideoText1 = this.VideoText1,
				NaUrl = this.NaUrl,
				VStyleType = this.VStyleType,
				MaterialKey = this.MaterialKey
			};
			// guid has no setter, so it is assigned through the field, which is reachable because
			// the code runs inside the same class.
			if (isNoNewId)
			{
				result.guid = this.guid;
			}
			return result;
		}

		/// <summary>
		/// The key is the wrapped IdeaContent's pguid, not this item's Guid, so two rows whose
		/// contents share a pguid report the same key even when their Guids differ.
		/// </summary>
		public override string GetKey()
		{
			return this.IdeaContent.pguid;
		}

		/// <summary>
		/// Compares the column identifier against fixed strings in order and returns the property
		/// of the first match. A null, empty or whitespace name yields null, while a name that
		/// matches none yields string.Empty. Only eight properties are served this way: Guid,
		/// Image1 to Image3, IdeaTitle, VStyle, VideoUri and IdeaName.
		/// </summary>
		public override object GetColumnValue(string aColumnName)
		{
			if (string.IsNullOrWhiteSpace(aColumnName))
			{
				return null;
			}
			if (aColumnName == "46C8D08D-0CCB-460F-8A9F-BEE9B6A522C7")
			{
				return this.Guid;
			}
			if (aColumnName == "35F89F6A-1841-448C-8354-8E9846BE6FCA")
			{
				return this.Image1;
			}
			if (aColumnName == "FC31DC8A-5BA8-4471-B51D-B06BA1E21074")
			{
				return this.Image2;
			}
			if (aColumnName == "E92C6AB3-19DE-43C6-B104-711D50DFAC74")
			{
				return this.Image3;
			}
			if (aColumnName == "E4BE28AA-97F0-42DC-8A29-D97149671B06")
			{
				return this.IdeaTitle;
			}
			if (aColumnName == "9D73CEB1-61CB-4BDD-B970-C693D7E53241")
			{
				// Returns the looked-up description rather than the numeric Style value.
				return this.VStyle;
			}
			if (aColumnName == "9040A05F-07FE-4294-989C-3F22BC2E60DB")
			{
				return this.VideoUri;
			}
			// This last test is negated: any name other than this identifier returns string.Empty,
			// and only this identifier falls through to IdeaName.
			if (aColumnName != "874512A6-3A14-4F09-9C45-8692AAB3F725")
			{
				return string.Empty;
			}
			return this.IdeaName;
		}
	}
}
