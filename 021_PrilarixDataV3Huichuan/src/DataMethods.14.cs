using Prilarix.Data.V3.Huichuan;
using System;
using System.Linq;

using static Prilarix.Data.V3.HuiChuan;

using Prilarix.Data.V3;
using QuaveNor.V3;
using System.Xml.Serialization;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
		/// <summary>
		/// Copies every component kind from its live table into the matching editor table, one
		/// INSERT ... SELECT per kind, in a fixed order. Passing no ids copies every row of each
		/// live table; passing ids limits each copy to those component ids. The return value is the
		/// sum of rows reported by all the statements. For example, 3 long labels, 0 short labels
		/// and 2 phone rows give 5. Rows already in an editor table are not checked here, so
		/// calling this twice for the same ids issues the inserts twice. The kinds run one after
		/// another. If any statement throws, the exception leaves the method, later kinds are not
		/// copied, and no count is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 InsertSelectComponentEditEvent(QuaveNor.Auth auth, params Int64[] datas)
		{
			// The editor insert maps columns by position, not by name. Every select list below
			// must keep the same order and the same number of columns as the editor list it feeds.
			// Adding, removing or swapping a column on one side only would shift values into the
			// wrong editor columns or make the statement fail.
			var cmd = ComponentLongLabel.Select(
				ComponentLongLabel.ComponentID,
				ComponentLongLabel.ComponentBindings,
				ComponentLongLabel.ComponentLevel,
				ComponentLongLabel.ComponentTemplateId,
				ComponentLongLabel.NegativeReason,
				ComponentLongLabel.Pause,
				ComponentLongLabel.Status,
				ComponentLongLabel.Label1,
				ComponentLongLabel.Text1,
				ComponentLongLabel.TargetUrl1
				);
			// An empty id array means no filter at all, so the whole live table is copied. Calling
			// with no arguments gives an empty array, not null, because of params.
			if (datas.Length > 0)
			{
				// Each id is converted to Value so the comparison against an array builds one
				// condition over the whole id list. Duplicate ids in the input add nothing beyond
				// the first match. This assignment replaces the filter on cmd rather than adding
				// to it.
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The first kind starts the running total with a plain assignment. Every later kind
			// adds to it with +=.
			var count = ComponentLongLabelEditor.InsertSelect(
				ComponentLongLabelEditor.ComponentID,
				ComponentLongLabelEditor.ComponentBindings,
				ComponentLongLabelEditor.ComponentLevel,
				ComponentLongLabelEditor.ComponentTemplateId,
				ComponentLongLabelEditor.NegativeReason,
				ComponentLongLabelEditor.Pause,
				ComponentLongLabelEditor.Status,
				ComponentLongLabelEditor.Label1,
				ComponentLongLabelEditor.Text1,
				ComponentLongLabelEditor.TargetUrl1
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// cmd is reused for each kind. Each block builds a new select and sets its own filter,
			// so no condition carries over from the block before.
			cmd = ComponentShortLabel.Select(
				ComponentShortLabel.ComponentID,
				ComponentShortLabel.ComponentBindings,
				ComponentShortLabel.ComponentLevel,
				ComponentShortLabel.ComponentTemplateId,
				ComponentShortLabel.NegativeReason,
				ComponentShortLabel.Pause,
				ComponentShortLabel.Status,
				ComponentShortLabel.Label,
				ComponentShortLabel.Text,
				ComponentShortLabel.TargetUrl
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentShortLabelEditor.InsertSelect(
				ComponentShortLabelEditor.ComponentID,
				ComponentShortLabelEditor.ComponentBindings,
				ComponentShortLabelEditor.ComponentLevel,
				ComponentShortLabelEditor.ComponentTemplateId,
				ComponentShortLabelEditor.NegativeReason,
				ComponentShortLabelEditor.Pause,
				ComponentShortLabelEditor.Status,
				ComponentShortLabelEditor.Label,
				ComponentShortLabelEditor.Text,
				ComponentShortLabelEditor.TargetUrl
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// These description rows keep the same seven leading common columns as every other
			// kind, then add their own three description fields in the same order on both sides.
			cmd = ComponentStructDescription.Select(
				ComponentStructDescription.ComponentID,
				ComponentStructDescription.ComponentBindings,
				ComponentStructDescription.ComponentLevel,
				ComponentStructDescription.ComponentTemplateId,
				ComponentStructDescription.NegativeReason,
				ComponentStructDescription.Pause,
				ComponentStructDescription.Status,
				ComponentStructDescription.Description1,
				ComponentStructDescription.Description2,
				ComponentStructDescription.Description3
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentStructDescriptionEditor.InsertSelect(
				ComponentStructDescriptionEditor.ComponentID,
				ComponentStructDescriptionEditor.ComponentBindings,
				ComponentStructDescriptionEditor.ComponentLevel,
				ComponentStructDescriptionEditor.ComponentTemplateId,
				ComponentStructDescriptionEditor.NegativeReason,
				ComponentStructDescriptionEditor.Pause,
				ComponentStructDescriptionEditor.Status,
				ComponentStructDescriptionEditor.Description1,
				ComponentStructDescriptionEditor.Description2,
				ComponentStructDescriptionEditor.Description3
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentHighlights.Select(
				ComponentHighlights.ComponentID,
				ComponentHighlights.ComponentBindings,
				ComponentHighlights.ComponentLevel,
				ComponentHighlights.ComponentTemplateId,
				ComponentHighlights.NegativeReason,
				ComponentHighlights.Pause,
				ComponentHighlights.Status,
				ComponentHighlights.ImageUrl,
				ComponentHighlights.ImageID
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentHighlightsEditor.InsertSelect(
				ComponentHighlightsEditor.ComponentID,
				ComponentHighlightsEditor.ComponentBindings,
				ComponentHighlightsEditor.ComponentLevel,
				ComponentHighlightsEditor.ComponentTemplateId,
				ComponentHighlightsEditor.NegativeReason,
				ComponentHighlightsEditor.Pause,
				ComponentHighlightsEditor.Status,
				ComponentHighlightsEditor.ImageUrl,
				ComponentHighlightsEditor.ImageID
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentSearchBigPic.Select(
				ComponentSearchBigPic.ComponentID,
				ComponentSearchBigPic.ComponentBindings,
				ComponentSearchBigPic.ComponentLevel,
				ComponentSearchBigPic.ComponentTemplateId,
				ComponentSearchBigPic.NegativeReason,
				ComponentSearchBigPic.Pause,
				ComponentSearchBigPic.Status,
				ComponentSearchBigPic.ImageUrl,
				ComponentSearchBigPic.ImageID
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentSearchBigPicEditor.InsertSelect(
				ComponentSearchBigPicEditor.ComponentID,
				ComponentSearchBigPicEditor.ComponentBindings,
				ComponentSearchBigPicEditor.ComponentLevel,
				ComponentSearchBigPicEditor.ComponentTemplateId,
				ComponentSearchBigPicEditor.NegativeReason,
				ComponentSearchBigPicEditor.Pause,
				ComponentSearchBigPicEditor.Status,
				ComponentSearchBigPicEditor.ImageUrl,
				ComponentSearchBigPicEditor.ImageID
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This kind has the longest plain column list. The url, title, image id and
			// description triples must line up one for one with the editor list below.
			cmd = ComponentSeacherThreePic.Select(
				ComponentSeacherThreePic.ComponentID,
				ComponentSeacherThreePic.ComponentBindings,
				ComponentSeacherThreePic.ComponentLevel,
				ComponentSeacherThreePic.ComponentTemplateId,
				ComponentSeacherThreePic.NegativeReason,
				ComponentSeacherThreePic.Pause,
				ComponentSeacherThreePic.Status,
				ComponentSeacherThreePic.ImageUrl1,
				ComponentSeacherThreePic.ImageUrl2,
				ComponentSeacherThreePic.ImageUrl3,
				ComponentSeacherThreePic.Url1,
				ComponentSeacherThreePic.Url2,
				ComponentSeacherThreePic.Url3,
				ComponentSeacherThreePic.Title1,
				ComponentSeacherThreePic.Title2,
				ComponentSeacherThreePic.Title3,
				ComponentSeacherThreePic.Image1ID,
				ComponentSeacherThreePic.Image2ID,
				ComponentSeacherThreePic.Image3ID,
				ComponentSeacherThreePic.Describe1,
				ComponentSeacherThreePic.Describe2,
				ComponentSeacherThreePic.Describe3
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentSeacherThreePicEditor.InsertSelect(
				ComponentSeacherThreePicEditor.ComponentID,
				ComponentSeacherThreePicEditor.ComponentBindings,
				ComponentSeacherThreePicEditor.ComponentLevel,
				ComponentSeacherThreePicEditor.ComponentTemplateId,
				ComponentSeacherThreePicEditor.NegativeReason,
				ComponentSeacherThreePicEditor.Pause,
				ComponentSeacherThreePicEditor.Status,
				ComponentSeacherThreePicEditor.ImageUrl1,
				ComponentSeacherThreePicEditor.ImageUrl2,
				ComponentSeacherThreePicEditor.ImageUrl3,
				ComponentSeacherThreePicEditor.Url1,
				ComponentSeacherThreePicEditor.Url2,
				ComponentSeacherThreePicEditor.Url3,
				ComponentSeacherThreePicEditor.Title1,
				ComponentSeacherThreePicEditor.Title2,
				ComponentSeacherThreePicEditor.Title3,
				ComponentSeacherThreePicEditor.Image1ID,
				ComponentSeacherThreePicEditor.Image2ID,
				ComponentSeacherThreePicEditor.Image3ID,
				ComponentSeacherThreePicEditor.Describe1,
				ComponentSeacherThreePicEditor.Describe2,
				ComponentSeacherThreePicEditor.Describe3
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentSinglePic.Select(
				ComponentSinglePic.ComponentID,
				ComponentSinglePic.ComponentBindings,
				ComponentSinglePic.ComponentLevel,
				ComponentSinglePic.ComponentTemplateId,
				ComponentSinglePic.NegativeReason,
				ComponentSinglePic.Pause,
				ComponentSinglePic.Status,
				ComponentSinglePic.ImageUrl,
				ComponentSinglePic.ImageID
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentSinglePicEditor.InsertSelect(
				ComponentSinglePicEditor.ComponentID,
				ComponentSinglePicEditor.ComponentBindings,
				ComponentSinglePicEditor.ComponentLevel,
				ComponentSinglePicEditor.ComponentTemplateId,
				ComponentSinglePicEditor.NegativeReason,
				ComponentSinglePicEditor.Pause,
				ComponentSinglePicEditor.Status,
				ComponentSinglePicEditor.ImageUrl,
				ComponentSinglePicEditor.ImageID
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// From here on, each select ends with the constant 0. It fills the editor's EditorTag
			// column, which has no source column in the live table. Every row copied in these
			// blocks therefore gets EditorTag 0. Kinds above this point name no EditorTag column
			// and supply no value for it.
			cmd = ComponentLongChain.Select(
				ComponentLongChain.ComponentID,
				ComponentLongChain.ComponentBindings,
				ComponentLongChain.ComponentLevel,
				ComponentLongChain.ComponentTemplateId,
				ComponentLongChain.NegativeReason,
				ComponentLongChain.Pause,
				ComponentLongChain.Status,
				ComponentLongChain.Text,
				ComponentLongChain.Click_url,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// EditorTag is last in this list because the constant 0 is last in the select above.
			// Keep the two at the same position.
			count += ComponentLongChainEditor.InsertSelect(
				ComponentLongChainEditor.ComponentID,
				ComponentLongChainEditor.ComponentBindings,
				ComponentLongChainEditor.ComponentLevel,
				ComponentLongChainEditor.ComponentTemplateId,
				ComponentLongChainEditor.NegativeReason,
				ComponentLongChainEditor.Pause,
				ComponentLongChainEditor.Status,
				ComponentLongChainEditor.Text,
				ComponentLongChainEditor.Click_url,
				ComponentLongChainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentShortChain.Select(
				ComponentShortChain.ComponentID,
				ComponentShortChain.ComponentBindings,
				ComponentShortChain.ComponentLevel,
				ComponentShortChain.ComponentTemplateId,
				ComponentShortChain.NegativeReason,
				ComponentShortChain.Pause,
				ComponentShortChain.Status,
				ComponentShortChain.Text,
				ComponentShortChain.Click_url,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentShortChainEditor.InsertSelect(
				ComponentShortChainEditor.ComponentID,
				ComponentShortChainEditor.ComponentBindings,
				ComponentShortChainEditor.ComponentLevel,
				ComponentShortChainEditor.ComponentTemplateId,
				ComponentShortChainEditor.NegativeReason,
				ComponentShortChainEditor.Pause,
				ComponentShortChainEditor.Status,
				ComponentShortChainEditor.Text,
				ComponentShortChainEditor.Click_url,
				ComponentShortChainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentShortlabelchain.Select(
				ComponentShortlabelchain.ComponentID,
				ComponentShortlabelchain.ComponentBindings,
				ComponentShortlabelchain.ComponentLevel,
				ComponentShortlabelchain.ComponentTemplateId,
				ComponentShortlabelchain.NegativeReason,
				ComponentShortlabelchain.Pause,
				ComponentShortlabelchain.Status,
				ComponentShortlabelchain.Text_text_1,
				ComponentShortlabelchain.Text_link_1,
				ComponentShortlabelchain.Url_link_1,
				ComponentShortlabelchain.Text_link_2,
				ComponentShortlabelchain.Url_link_2,
				ComponentShortlabelchain.Text_link_3,
				ComponentShortlabelchain.Url_link_3,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentShortlabelchainEditor.InsertSelect(
				ComponentShortlabelchainEditor.ComponentID,
				ComponentShortlabelchainEditor.ComponentBindings,
				ComponentShortlabelchainEditor.ComponentLevel,
				ComponentShortlabelchainEditor.ComponentTemplateId,
				ComponentShortlabelchainEditor.NegativeReason,
				ComponentShortlabelchainEditor.Pause,
				ComponentShortlabelchainEditor.Status,
				ComponentShortlabelchainEditor.Text_text_1,
				ComponentShortlabelchainEditor.Text_link_1,
				ComponentShortlabelchainEditor.Url_link_1,
				ComponentShortlabelchainEditor.Text_link_2,
				ComponentShortlabelchainEditor.Url_link_2,
				ComponentShortlabelchainEditor.Text_link_3,
				ComponentShortlabelchainEditor.Url_link_3,
				ComponentShortlabelchainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Text and link columns are interleaved here (six texts, then a link, then three texts
			// and a link, and so on). The editor list must repeat exactly this interleaving, not a
			// grouped order.
			cmd = ComponentHotGuide.Select(
				ComponentHotGuide.ComponentID,
				ComponentHotGuide.ComponentBindings,
				ComponentHotGuide.ComponentLevel,
				ComponentHotGuide.ComponentTemplateId,
				ComponentHotGuide.NegativeReason,
				ComponentHotGuide.Pause,
				ComponentHotGuide.Status,
				ComponentHotGuide.Text_text_1,
				ComponentHotGuide.Text_text_2,
				ComponentHotGuide.Text_text_3,
				ComponentHotGuide.Text_text_4,
				ComponentHotGuide.Text_text_5,
				ComponentHotGuide.Text_text_6,
				ComponentHotGuide.Url_link_1,
				ComponentHotGuide.Text_text_7,
				ComponentHotGuide.Text_text_8,
				ComponentHotGuide.Text_text_9,
				ComponentHotGuide.Url_link_2,
				ComponentHotGuide.Text_text_10,
				ComponentHotGuide.Text_text_11,
				ComponentHotGuide.Text_text_12,
				ComponentHotGuide.Url_link_3,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentHotGuideEditor.InsertSelect(
				ComponentHotGuideEditor.ComponentID,
				ComponentHotGuideEditor.ComponentBindings,
				ComponentHotGuideEditor.ComponentLevel,
				ComponentHotGuideEditor.ComponentTemplateId,
				ComponentHotGuideEditor.NegativeReason,
				ComponentHotGuideEditor.Pause,
				ComponentHotGuideEditor.Status,
				ComponentHotGuideEditor.Text_text_1,
				ComponentHotGuideEditor.Text_text_2,
				ComponentHotGuideEditor.Text_text_3,
				ComponentHotGuideEditor.Text_text_4,
				ComponentHotGuideEditor.Text_text_5,
				ComponentHotGuideEditor.Text_text_6,
				ComponentHotGuideEditor.Url_link_1,
				ComponentHotGuideEditor.Text_text_7,
				ComponentHotGuideEditor.Text_text_8,
				ComponentHotGuideEditor.Text_text_9,
				ComponentHotGuideEditor.Url_link_2,
				ComponentHotGuideEditor.Text_text_10,
				ComponentHotGuideEditor.Text_text_11,
				ComponentHotGuideEditor.Text_text_12,
				ComponentHotGuideEditor.Url_link_3,
				ComponentHotGuideEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentLongLabelChain.Select(
				ComponentLongLabelChain.ComponentID,
				ComponentLongLabelChain.ComponentBindings,
				ComponentLongLabelChain.ComponentLevel,
				ComponentLongLabelChain.ComponentTemplateId,
				ComponentLongLabelChain.NegativeReason,
				ComponentLongLabelChain.Pause,
				ComponentLongLabelChain.Status,
				ComponentLongLabelChain.Text_text_1,
				ComponentLongLabelChain.Text_text_2,
				ComponentLongLabelChain.Url_link_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentLongLabelChainEditor.InsertSelect(
				ComponentLongLabelChainEditor.ComponentID,
				ComponentLongLabelChainEditor.ComponentBindings,
				ComponentLongLabelChainEditor.ComponentLevel,
				ComponentLongLabelChainEditor.ComponentTemplateId,
				ComponentLongLabelChainEditor.NegativeReason,
				ComponentLongLabelChainEditor.Pause,
				ComponentLongLabelChainEditor.Status,
				ComponentLongLabelChainEditor.Text_text_1,
				ComponentLongLabelChainEditor.Text_text_2,
				ComponentLongLabelChainEditor.Url_link_1,
				ComponentLongLabelChainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentGoodsCard.Select(
				ComponentGoodsCard.ComponentID,
				ComponentGoodsCard.ComponentBindings,
				ComponentGoodsCard.ComponentLevel,
				ComponentGoodsCard.ComponentTemplateId,
				ComponentGoodsCard.NegativeReason,
				ComponentGoodsCard.Pause,
				ComponentGoodsCard.Status,
				ComponentGoodsCard.Text_text_1,
				ComponentGoodsCard.Text_text_2,
				ComponentGoodsCard.Text_text_3,
				ComponentGoodsCard.Text_text_4,
				ComponentGoodsCard.Text_text_5,
				ComponentGoodsCard.Text_text_6,
				ComponentGoodsCard.Text_text_7,
				ComponentGoodsCard.Text_text_8,
				ComponentGoodsCard.Text_text_9,
				ComponentGoodsCard.Url_link_1,
				ComponentGoodsCard.Image_url_picture_1,
				ComponentGoodsCard.Image_id_picture_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentGoodsCardEditor.InsertSelect(
				ComponentGoodsCardEditor.ComponentID,
				ComponentGoodsCardEditor.ComponentBindings,
				ComponentGoodsCardEditor.ComponentLevel,
				ComponentGoodsCardEditor.ComponentTemplateId,
				ComponentGoodsCardEditor.NegativeReason,
				ComponentGoodsCardEditor.Pause,
				ComponentGoodsCardEditor.Status,
				ComponentGoodsCardEditor.Text_text_1,
				ComponentGoodsCardEditor.Text_text_2,
				ComponentGoodsCardEditor.Text_text_3,
				ComponentGoodsCardEditor.Text_text_4,
				ComponentGoodsCardEditor.Text_text_5,
				ComponentGoodsCardEditor.Text_text_6,
				ComponentGoodsCardEditor.Text_text_7,
				ComponentGoodsCardEditor.Text_text_8,
				ComponentGoodsCardEditor.Text_text_9,
				ComponentGoodsCardEditor.Url_link_1,
				ComponentGoodsCardEditor.Image_url_picture_1,
				ComponentGoodsCardEditor.Image_id_picture_1,
				ComponentGoodsCardEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentGoodsContentDetails.Select(
				ComponentGoodsContentDetails.ComponentID,
				ComponentGoodsContentDetails.ComponentBindings,
				ComponentGoodsContentDetails.ComponentLevel,
				ComponentGoodsContentDetails.ComponentTemplateId,
				ComponentGoodsContentDetails.NegativeReason,
				ComponentGoodsContentDetails.Pause,
				ComponentGoodsContentDetails.Status,
				ComponentGoodsContentDetails.Text_text_1,
				ComponentGoodsContentDetails.Text_text_2,
				ComponentGoodsContentDetails.Url_link_1,
				ComponentGoodsContentDetails.Text_text_3,
				ComponentGoodsContentDetails.Text_text_4,
				ComponentGoodsContentDetails.Url_link_2,
				ComponentGoodsContentDetails.Image_url_picture_1,
				ComponentGoodsContentDetails.Image_id_picture_1,
				ComponentGoodsContentDetails.Image_url_picture_2,
				ComponentGoodsContentDetails.Image_id_picture_2,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentGoodsContentDetailsEditor.InsertSelect(
				ComponentGoodsContentDetailsEditor.ComponentID,
				ComponentGoodsContentDetailsEditor.ComponentBindings,
				ComponentGoodsContentDetailsEditor.ComponentLevel,
				ComponentGoodsContentDetailsEditor.ComponentTemplateId,
				ComponentGoodsContentDetailsEditor.NegativeReason,
				ComponentGoodsContentDetailsEditor.Pause,
				ComponentGoodsContentDetailsEditor.Status,
				ComponentGoodsContentDetailsEditor.Text_text_1,
				ComponentGoodsContentDetailsEditor.Text_text_2,
				ComponentGoodsContentDetailsEditor.Url_link_1,
				ComponentGoodsContentDetailsEditor.Text_text_3,
				ComponentGoodsContentDetailsEditor.Text_text_4,
				ComponentGoodsContentDetailsEditor.Url_link_2,
				ComponentGoodsContentDetailsEditor.Image_url_picture_1,
				ComponentGoodsContentDetailsEditor.Image_id_picture_1,
				ComponentGoodsContentDetailsEditor.Image_url_picture_2,
				ComponentGoodsContentDetailsEditor.Image_id_picture_2,
				ComponentGoodsContentDetailsEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Four text pairs, each followed by its link, then four image url and id pairs, then
			// the constant 0. That is 20 value columns plus 7 common ones, matching the 28 editor
			// columns below.
			cmd = ComponentGoodsWindow.Select(
				ComponentGoodsWindow.ComponentID,
				ComponentGoodsWindow.ComponentBindings,
				ComponentGoodsWindow.ComponentLevel,
				ComponentGoodsWindow.ComponentTemplateId,
				ComponentGoodsWindow.NegativeReason,
				ComponentGoodsWindow.Pause,
				ComponentGoodsWindow.Status,
				ComponentGoodsWindow.Text_text_1,
				ComponentGoodsWindow.Text_text_2,
				ComponentGoodsWindow.Url_link_1,
				ComponentGoodsWindow.Text_text_3,
				ComponentGoodsWindow.Text_text_4,
				ComponentGoodsWindow.Url_link_2,
				ComponentGoodsWindow.Text_text_5,
				ComponentGoodsWindow.Text_text_6,
				ComponentGoodsWindow.Url_link_3,
				ComponentGoodsWindow.Text_text_7,
				ComponentGoodsWindow.Text_text_8,
				ComponentGoodsWindow.Url_link_4,
				ComponentGoodsWindow.Image_url_picture_1,
				ComponentGoodsWindow.Image_id_picture_1,
				ComponentGoodsWindow.Image_url_picture_2,
				ComponentGoodsWindow.Image_id_picture_2,
				ComponentGoodsWindow.Image_url_picture_3,
				ComponentGoodsWindow.Image_id_picture_3,
				ComponentGoodsWindow.Image_url_picture_4,
				ComponentGoodsWindow.Image_id_picture_4,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentGoodsWindowEditor.InsertSelect(
				ComponentGoodsWindowEditor.ComponentID,
				ComponentGoodsWindowEditor.ComponentBindings,
				ComponentGoodsWindowEditor.ComponentLevel,
				ComponentGoodsWindowEditor.ComponentTemplateId,
				ComponentGoodsWindowEditor.NegativeReason,
				ComponentGoodsWindowEditor.Pause,
				ComponentGoodsWindowEditor.Status,
				ComponentGoodsWindowEditor.Text_text_1,
				ComponentGoodsWindowEditor.Text_text_2,
				ComponentGoodsWindowEditor.Url_link_1,
				ComponentGoodsWindowEditor.Text_text_3,
				ComponentGoodsWindowEditor.Text_text_4,
				ComponentGoodsWindowEditor.Url_link_2,
				ComponentGoodsWindowEditor.Text_text_5,
				ComponentGoodsWindowEditor.Text_text_6,
				ComponentGoodsWindowEditor.Url_link_3,
				ComponentGoodsWindowEditor.Text_text_7,
				ComponentGoodsWindowEditor.Text_text_8,
				ComponentGoodsWindowEditor.Url_link_4,
				ComponentGoodsWindowEditor.Image_url_picture_1,
				ComponentGoodsWindowEditor.Image_id_picture_1,
				ComponentGoodsWindowEditor.Image_url_picture_2,
				ComponentGoodsWindowEditor.Image_id_picture_2,
				ComponentGoodsWindowEditor.Image_url_picture_3,
				ComponentGoodsWindowEditor.Image_id_picture_3,
				ComponentGoodsWindowEditor.Image_url_picture_4,
				ComponentGoodsWindowEditor.Image_id_picture_4,
				ComponentGoodsWindowEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentGoodsHologram.Select(
				ComponentGoodsHologram.ComponentID,
				ComponentGoodsHologram.ComponentBindings,
				ComponentGoodsHologram.ComponentLevel,
				ComponentGoodsHologram.ComponentTemplateId,
				ComponentGoodsHologram.NegativeReason,
				ComponentGoodsHologram.Pause,
				ComponentGoodsHologram.Status,
				ComponentGoodsHologram.Image_url_picture_1,
				ComponentGoodsHologram.Image_id_picture_1,
				ComponentGoodsHologram.Text_text_1,
				ComponentGoodsHologram.Text_text_2,
				ComponentGoodsHologram.Text_text_3,
				ComponentGoodsHologram.Text_text_4,
				ComponentGoodsHologram.Text_text_5,
				ComponentGoodsHologram.Url_link_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentGoodsHologramEditor.InsertSelect(
				ComponentGoodsHologramEditor.ComponentID,
				ComponentGoodsHologramEditor.ComponentBindings,
				ComponentGoodsHologramEditor.ComponentLevel,
				ComponentGoodsHologramEditor.ComponentTemplateId,
				ComponentGoodsHologramEditor.NegativeReason,
				ComponentGoodsHologramEditor.Pause,
				ComponentGoodsHologramEditor.Status,
				ComponentGoodsHologramEditor.Image_url_picture_1,
				ComponentGoodsHologramEditor.Image_id_picture_1,
				ComponentGoodsHologramEditor.Text_text_1,
				ComponentGoodsHologramEditor.Text_text_2,
				ComponentGoodsHologramEditor.Text_text_3,
				ComponentGoodsHologramEditor.Text_text_4,
				ComponentGoodsHologramEditor.Text_text_5,
				ComponentGoodsHologramEditor.Url_link_1,
				ComponentGoodsHologramEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentServiceBooking.Select(
				ComponentServiceBooking.ComponentID,
				ComponentServiceBooking.ComponentBindings,
				ComponentServiceBooking.ComponentLevel,
				ComponentServiceBooking.ComponentTemplateId,
				ComponentServiceBooking.NegativeReason,
				ComponentServiceBooking.Pause,
				ComponentServiceBooking.Status,
				ComponentServiceBooking.Text_text_1,
				ComponentServiceBooking.Text_text_2,
				ComponentServiceBooking.Url_link_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentServiceBookingEditor.InsertSelect(
				ComponentServiceBookingEditor.ComponentID,
				ComponentServiceBookingEditor.ComponentBindings,
				ComponentServiceBookingEditor.ComponentLevel,
				ComponentServiceBookingEditor.ComponentTemplateId,
				ComponentServiceBookingEditor.NegativeReason,
				ComponentServiceBookingEditor.Pause,
				ComponentServiceBookingEditor.Status,
				ComponentServiceBookingEditor.Text_text_1,
				ComponentServiceBookingEditor.Text_text_2,
				ComponentServiceBookingEditor.Url_link_1,
				ComponentServiceBookingEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentAndroidApp.Select(
				ComponentAndroidApp.ComponentID,
				ComponentAndroidApp.ComponentBindings,
				ComponentAndroidApp.ComponentLevel,
				ComponentAndroidApp.ComponentTemplateId,
				ComponentAndroidApp.NegativeReason,
				ComponentAndroidApp.Pause,
				ComponentAndroidApp.Status,
				ComponentAndroidApp.Desc,
				ComponentAndroidApp.Tag1,
				ComponentAndroidApp.Tag2,
				ComponentAndroidApp.Appid,
				ComponentAndroidApp.Channelid,
				ComponentAndroidApp.Apppackagename,
				ComponentAndroidApp.Appname,
				ComponentAndroidApp.Apppic,
				ComponentAndroidApp.Appdownloadurl,
				ComponentAndroidApp.Appversionname,
				ComponentAndroidApp.Appdeveloper,
				ComponentAndroidApp.Appprivacy,
				ComponentAndroidApp.Apppermission,
				ComponentAndroidApp.MaterialLibRelations,
				Column.ToValue(0)
				);
			// From this kind on, the select is inner-joined to ComponentList on the component id.
			// Live rows with no matching ComponentList entry are left out of the copy even when no
			// ids are given. This join runs before the filter below, and that filter tests the
			// ComponentList side of the join.
			cmd.InnerJoin(ComponentList, new ColumnPair(ComponentAndroidApp.ComponentID, ComponentList.ComponentId));
			// With ids given, the join and the id filter both apply, so a row is copied only if it
			// is in ComponentList and its id is in the list.
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentAndroidAppEditor.InsertSelect(
				ComponentAndroidAppEditor.ComponentID,
				ComponentAndroidAppEditor.ComponentBindings,
				ComponentAndroidAppEditor.ComponentLevel,
				ComponentAndroidAppEditor.ComponentTemplateId,
				ComponentAndroidAppEditor.NegativeReason,
				ComponentAndroidAppEditor.Pause,
				ComponentAndroidAppEditor.Status,
				ComponentAndroidAppEditor.Desc,
				ComponentAndroidAppEditor.Tag1,
				ComponentAndroidAppEditor.Tag2,
				ComponentAndroidAppEditor.Appid,
				ComponentAndroidAppEditor.Channelid,
				ComponentAndroidAppEditor.Apppackagename,
				ComponentAndroidAppEditor.Appname,
				ComponentAndroidAppEditor.Apppic,
				ComponentAndroidAppEditor.Appdownloadurl,
				ComponentAndroidAppEditor.Appversionname,
				ComponentAndroidAppEditor.Appdeveloper,
				ComponentAndroidAppEditor.Appprivacy,
				ComponentAndroidAppEditor.Apppermission,
				ComponentAndroidAppEditor.MaterialLibRelations,
				ComponentAndroidAppEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// The detail variant adds six picture columns, a long description and a detail url to
			// the fields of the plain Android app kind. The same join and the trailing 0 still
			// apply.
			cmd = ComponentAndroidAppDetail.Select(
				ComponentAndroidAppDetail.ComponentID,
				ComponentAndroidAppDetail.ComponentBindings,
				ComponentAndroidAppDetail.ComponentLevel,
				ComponentAndroidAppDetail.ComponentTemplateId,
				ComponentAndroidAppDetail.NegativeReason,
				ComponentAndroidAppDetail.Pause,
				ComponentAndroidAppDetail.Status,
				ComponentAndroidAppDetail.Pic1img,
				ComponentAndroidAppDetail.Pic2img,
				ComponentAndroidAppDetail.Pic3img,
				ComponentAndroidAppDetail.Pic4img,
				ComponentAndroidAppDetail.Pic5img,
				ComponentAndroidAppDetail.Pic6img,
				ComponentAndroidAppDetail.Desc,
				ComponentAndroidAppDetail.Tag1,
				ComponentAndroidAppDetail.Tag2,
				ComponentAndroidAppDetail.Longdesc,
				ComponentAndroidAppDetail.Appid,
				ComponentAndroidAppDetail.Channelid,
				ComponentAndroidAppDetail.Apppackagename,
				ComponentAndroidAppDetail.Appname,
				ComponentAndroidAppDetail.Apppic,
				ComponentAndroidAppDetail.Appdownloadurl,
				ComponentAndroidAppDetail.Appdetailurl,
				ComponentAndroidAppDetail.Appversionname,
				ComponentAndroidAppDetail.Appdeveloper,
				ComponentAndroidAppDetail.Appprivacy,
				ComponentAndroidAppDetail.Apppermission,
				ComponentAndroidAppDetail.MaterialLibRelations,
				Column.ToValue(0)
				);
			cmd.InnerJoin(ComponentList, new ColumnPair(ComponentAndroidAppDetail.ComponentID, ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentAndroidAppDetailEditor.InsertSelect(
				ComponentAndroidAppDetailEditor.ComponentID,
				ComponentAndroidAppDetailEditor.ComponentBindings,
				ComponentAndroidAppDetailEditor.ComponentLevel,
				ComponentAndroidAppDetailEditor.ComponentTemplateId,
				ComponentAndroidAppDetailEditor.NegativeReason,
				ComponentAndroidAppDetailEditor.Pause,
				ComponentAndroidAppDetailEditor.Status,
				ComponentAndroidAppDetailEditor.Pic1img,
				ComponentAndroidAppDetailEditor.Pic2img,
				ComponentAndroidAppDetailEditor.Pic3img,
				ComponentAndroidAppDetailEditor.Pic4img,
				ComponentAndroidAppDetailEditor.Pic5img,
				ComponentAndroidAppDetailEditor.Pic6img,
				ComponentAndroidAppDetailEditor.Desc,
				ComponentAndroidAppDetailEditor.Tag1,
				ComponentAndroidAppDetailEditor.Tag2,
				ComponentAndroidAppDetailEditor.Longdesc,
				ComponentAndroidAppDetailEditor.Appid,
				ComponentAndroidAppDetailEditor.Channelid,
				ComponentAndroidAppDetailEditor.Apppackagename,
				ComponentAndroidAppDetailEditor.Appname,
				ComponentAndroidAppDetailEditor.Apppic,
				ComponentAndroidAppDetailEditor.Appdownloadurl,
				ComponentAndroidAppDetailEditor.Appdetailurl,
				ComponentAndroidAppDetailEditor.Appversionname,
				ComponentAndroidAppDetailEditor.Appdeveloper,
				ComponentAndroidAppDetailEditor.Appprivacy,
				ComponentAndroidAppDetailEditor.Apppermission,
				ComponentAndroidAppDetailEditor.MaterialLibRelations,
				ComponentAndroidAppDetailEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			cmd = ComponentIosApp.Select(
				ComponentIosApp.ComponentID,
				ComponentIosApp.ComponentBindings,
				ComponentIosApp.ComponentLevel,
				ComponentIosApp.ComponentTemplateId,
				ComponentIosApp.NegativeReason,
				ComponentIosApp.Pause,
				ComponentIosApp.Status,
				ComponentIosApp.Appname,
				ComponentIosApp.Desc,
				ComponentIosApp.Tag1,
				ComponentIosApp.Tag2,
				ComponentIosApp.Appid,
				ComponentIosApp.Apppic,
				ComponentIosApp.Appdownloadurl,
				ComponentIosApp.MaterialLibRelations,
				Column.ToValue(0)
				);
			cmd.InnerJoin(ComponentList, new ColumnPair(ComponentIosApp.ComponentID, ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentIosAppEditor.InsertSelect(
				ComponentIosAppEditor.ComponentID,
				ComponentIosAppEditor.ComponentBindings,
				ComponentIosAppEditor.ComponentLevel,
				ComponentIosAppEditor.ComponentTemplateId,
				ComponentIosAppEditor.NegativeReason,
				ComponentIosAppEditor.Pause,
				ComponentIosAppEditor.Status,
				ComponentIosAppEditor.Appname,
				ComponentIosAppEditor.Desc,
				ComponentIosAppEditor.Tag1,
				ComponentIosAppEditor.Tag2,
				ComponentIosAppEditor.Appid,
				ComponentIosAppEditor.Apppic,
				ComponentIosAppEditor.Appdownloadurl,
				ComponentIosAppEditor.MaterialLibRelations,
				ComponentIosAppEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// The iOS detail columns are in a different order from the Android detail columns:
			// Appname comes before Desc here. The editor list follows this order, not the Android
			// one.
			cmd = ComponentIosAppDetail.Select(
				ComponentIosAppDetail.ComponentID,
				ComponentIosAppDetail.ComponentBindings,
				ComponentIosAppDetail.ComponentLevel,
				ComponentIosAppDetail.ComponentTemplateId,
				ComponentIosAppDetail.NegativeReason,
				ComponentIosAppDetail.Pause,
				ComponentIosAppDetail.Status,
				ComponentIosAppDetail.Pic1img,
				ComponentIosAppDetail.Pic2img,
				ComponentIosAppDetail.Pic3img,
				ComponentIosAppDetail.Pic4img,
				ComponentIosAppDetail.Pic5img,
				ComponentIosAppDetail.Pic6img,
				ComponentIosAppDetail.Appname,
				ComponentIosAppDetail.Desc,
				ComponentIosAppDetail.Tag1,
				ComponentIosAppDetail.Tag2,
				ComponentIosAppDetail.Longdesc,
				ComponentIosAppDetail.Appid,
				ComponentIosAppDetail.Apppic,
				ComponentIosAppDetail.Appdownloadurl,
				ComponentIosAppDetail.MaterialLibRelations,
				Column.ToValue(0)
				);
			cmd.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetail.ComponentID, ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentIosAppDetailEditor.InsertSelect(
				ComponentIosAppDetailEditor.ComponentID,
				ComponentIosAppDetailEditor.ComponentBindings,
				ComponentIosAppDetailEditor.ComponentLevel,
				ComponentIosAppDetailEditor.ComponentTemplateId,
				ComponentIosAppDetailEditor.NegativeReason,
				ComponentIosAppDetailEditor.Pause,
				ComponentIosAppDetailEditor.Status,
				ComponentIosAppDetailEditor.Pic1img,
				ComponentIosAppDetailEditor.Pic2img,
				ComponentIosAppDetailEditor.Pic3img,
				ComponentIosAppDetailEditor.Pic4img,
				ComponentIosAppDetailEditor.Pic5img,
				ComponentIosAppDetailEditor.Pic6img,
				ComponentIosAppDetailEditor.Appname,
				ComponentIosAppDetailEditor.Desc,
				ComponentIosAppDetailEditor.Tag1,
				ComponentIosAppDetailEditor.Tag2,
				ComponentIosAppDetailEditor.Longdesc,
				ComponentIosAppDetailEditor.Appid,
				ComponentIosAppDetailEditor.Apppic,
				ComponentIosAppDetailEditor.Appdownloadurl,
				ComponentIosAppDetailEditor.MaterialLibRelations,
				ComponentIosAppDetailEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Phone rows carry two relation columns, material and phone library. Both go to their
			// matching editor columns before the EditorTag placeholder.
			cmd = ComponentPhone.Select(
				ComponentPhone.ComponentID,
				ComponentPhone.ComponentBindings,
				ComponentPhone.ComponentLevel,
				ComponentPhone.ComponentTemplateId,
				ComponentPhone.NegativeReason,
				ComponentPhone.Pause,
				ComponentPhone.Status,
				ComponentPhone.ButtonText,
				ComponentPhone.Telphone,
				ComponentPhone.MaterialLibRelations,
				ComponentPhone.PhoneLibRelations,
				Column.ToValue(0)
				);
			cmd.InnerJoin(ComponentList, new ColumnPair(ComponentPhone.ComponentID, ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentPhoneEditor.InsertSelect(
				ComponentPhoneEditor.ComponentID,
				ComponentPhoneEditor.ComponentBindings,
				ComponentPhoneEditor.ComponentLevel,
				ComponentPhoneEditor.ComponentTemplateId,
				ComponentPhoneEditor.NegativeReason,
				ComponentPhoneEditor.Pause,
				ComponentPhoneEditor.Status,
				ComponentPhoneEditor.ButtonText,
				ComponentPhoneEditor.Telphone,
				ComponentPhoneEditor.MaterialLibRelations,
				ComponentPhoneEditor.PhoneLibRelations,
				ComponentPhoneEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// The form kind is the last copy. It uses the same join, filter and trailing-0 pattern
			// as the app and phone kinds above.
			cmd = ComponentForm.Select(
				ComponentForm.ComponentID,
				ComponentForm.ComponentBindings,
				ComponentForm.ComponentLevel,
				ComponentForm.ComponentTemplateId,
				ComponentForm.NegativeReason,
				ComponentForm.Pause,
				ComponentForm.Status,
				ComponentForm.Tip,
				ComponentForm.FormContent1,
				ComponentForm.FormContent2,
				ComponentForm.FormContent3,
				ComponentForm.ButtonText,
				Column.ToValue(0)
				);
			cmd.InnerJoin(ComponentList, new ColumnPair(ComponentForm.ComponentID, ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			count += ComponentFormEditor.InsertSelect(
				ComponentFormEditor.ComponentID,
				ComponentFormEditor.ComponentBindings,
				ComponentFormEditor.ComponentLevel,
				ComponentFormEditor.ComponentTemplateId,
				ComponentFormEditor.NegativeReason,
				ComponentFormEditor.Pause,
				ComponentFormEditor.Status,
				ComponentFormEditor.Tip,
				ComponentFormEditor.FormContent1,
				ComponentFormEditor.FormContent2,
				ComponentFormEditor.FormContent3,
				ComponentFormEditor.ButtonText,
				ComponentFormEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;


			// This is the total across all kinds. It is summed in Int32 with no overflow check,
			// which holds as long as the combined row count stays within Int32.
			return count ;
		}
    }
}
