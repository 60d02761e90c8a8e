/*
 * Copies component rows from twenty-three per-kind component tables into matching editor tables,
 * running one insert-select statement per kind and returning the sum of what those statements
 * report. Every statement follows the same pattern: a Select over the source table's columns, an
 * optional filter on ComponentList.ComponentId built from the caller's ids, then InsertSelect into
 * the editor table with a parallel column list, executed with whatever GetAuth returns for the
 * caller's auth. The kinds run one after another in a fixed order and share only the reused cmd
 * variable and the running count. Sixteen kinds also write a constant 0 into the editor's
 * EditorTag column, and the last six of those join ComponentList before filtering.
 */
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
		/// Returns the sum of the twenty-three ExecuteNonQuery results. An empty datas, including a
		/// call that passes only auth, leaves every Select unfiltered, so each source table is
		/// copied in full. An explicit null array throws at the first Length check, before any
		/// statement runs. An exception from any statement propagates out of the method, and the
		/// count accumulated so far is never returned. NoInlining stops the JIT from inlining the
		/// method, so it always runs as its own stack frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Int32 InsertSelectComponentEditEvent(QuaveNor.Auth auth, params Int64[] datas)
		{
			// Source projection for the first kind. The seven leading columns, ComponentID through
			// Status, appear in this same order at the head of every projection in the method, and
			// the three trailing ones carry the kind-specific data. No constant column is added
			// here, so this statement gives the editor table no EditorTag value.
			var cmd = HuiChuan.ComponentLongLabel.Select(
				HuiChuan.ComponentLongLabel.ComponentID,
				HuiChuan.ComponentLongLabel.ComponentBindings,
				HuiChuan.ComponentLongLabel.ComponentLevel,
				HuiChuan.ComponentLongLabel.ComponentTemplateId,
				HuiChuan.ComponentLongLabel.NegativeReason,
				HuiChuan.ComponentLongLabel.Pause,
				HuiChuan.ComponentLongLabel.Status,
				HuiChuan.ComponentLongLabel.Label1,
				HuiChuan.ComponentLongLabel.Text1,
				HuiChuan.ComponentLongLabel.TargetUrl1
				);
			// The filter is added only when ids were supplied. When datas is empty the
			// WhereBuilder is never assigned, and the statement copies every row of the source
			// table. The same check is repeated before each statement because cmd is rebuilt for
			// every kind.
			if (datas.Length > 0)
			{
				// Each Int64 is cast to Value so that the comparison operator receives a Value[]
				// holding all the ids at once. The filter names ComponentList.ComponentId, not the
				// source table's own ComponentID column. Assigning WhereBuilder replaces whatever
				// filter the property held on this cmd.
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The target columns are listed in the same order as the projection above, because an
			// insert-select pairs columns by position, not by name. If two entries were swapped
			// here but not in the Select, each value would be written into the other column. This
			// statement's result seeds count, which is why it uses = while every later statement
			// uses +=.
			var count = HuiChuan.ComponentLongLabelEditor.InsertSelect(
				HuiChuan.ComponentLongLabelEditor.ComponentID,
				HuiChuan.ComponentLongLabelEditor.ComponentBindings,
				HuiChuan.ComponentLongLabelEditor.ComponentLevel,
				HuiChuan.ComponentLongLabelEditor.ComponentTemplateId,
				HuiChuan.ComponentLongLabelEditor.NegativeReason,
				HuiChuan.ComponentLongLabelEditor.Pause,
				HuiChuan.ComponentLongLabelEditor.Status,
				HuiChuan.ComponentLongLabelEditor.Label1,
				HuiChuan.ComponentLongLabelEditor.Text1,
				HuiChuan.ComponentLongLabelEditor.TargetUrl1
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// cmd is reassigned to a fresh Select, so the filter set on the previous command does
			// not carry over and has to be set again below. This kind uses Label, Text and
			// TargetUrl without the numeric suffix that the long-label columns carry.
			cmd = HuiChuan.ComponentShortLabel.Select(
				HuiChuan.ComponentShortLabel.ComponentID,
				HuiChuan.ComponentShortLabel.ComponentBindings,
				HuiChuan.ComponentShortLabel.ComponentLevel,
				HuiChuan.ComponentShortLabel.ComponentTemplateId,
				HuiChuan.ComponentShortLabel.NegativeReason,
				HuiChuan.ComponentShortLabel.Pause,
				HuiChuan.ComponentShortLabel.Status,
				HuiChuan.ComponentShortLabel.Label,
				HuiChuan.ComponentShortLabel.Text,
				HuiChuan.ComponentShortLabel.TargetUrl
				);
			// Empty datas again means no filter, so a call with no ids copies this whole table as
			// well.
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// Adds this statement's result to the running total. Its ten target columns line up
			// one for one with the ten selected above.
			count += HuiChuan.ComponentShortLabelEditor.InsertSelect(
				HuiChuan.ComponentShortLabelEditor.ComponentID,
				HuiChuan.ComponentShortLabelEditor.ComponentBindings,
				HuiChuan.ComponentShortLabelEditor.ComponentLevel,
				HuiChuan.ComponentShortLabelEditor.ComponentTemplateId,
				HuiChuan.ComponentShortLabelEditor.NegativeReason,
				HuiChuan.ComponentShortLabelEditor.Pause,
				HuiChuan.ComponentShortLabelEditor.Status,
				HuiChuan.ComponentShortLabelEditor.Label,
				HuiChuan.ComponentShortLabelEditor.Text,
				HuiChuan.ComponentShortLabelEditor.TargetUrl
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Three description columns follow the seven shared ones. As in the two label kinds,
			// there is no trailing constant here and no EditorTag in the editor list.
			cmd = HuiChuan.ComponentStructDescription.Select(
				HuiChuan.ComponentStructDescription.ComponentID,
				HuiChuan.ComponentStructDescription.ComponentBindings,
				HuiChuan.ComponentStructDescription.ComponentLevel,
				HuiChuan.ComponentStructDescription.ComponentTemplateId,
				HuiChuan.ComponentStructDescription.NegativeReason,
				HuiChuan.ComponentStructDescription.Pause,
				HuiChuan.ComponentStructDescription.Status,
				HuiChuan.ComponentStructDescription.Description1,
				HuiChuan.ComponentStructDescription.Description2,
				HuiChuan.ComponentStructDescription.Description3
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// Description1 to Description3 must stay in the same relative order as in the Select,
			// or the descriptions would land in the wrong editor columns.
			count += HuiChuan.ComponentStructDescriptionEditor.InsertSelect(
				HuiChuan.ComponentStructDescriptionEditor.ComponentID,
				HuiChuan.ComponentStructDescriptionEditor.ComponentBindings,
				HuiChuan.ComponentStructDescriptionEditor.ComponentLevel,
				HuiChuan.ComponentStructDescriptionEditor.ComponentTemplateId,
				HuiChuan.ComponentStructDescriptionEditor.NegativeReason,
				HuiChuan.ComponentStructDescriptionEditor.Pause,
				HuiChuan.ComponentStructDescriptionEditor.Status,
				HuiChuan.ComponentStructDescriptionEditor.Description1,
				HuiChuan.ComponentStructDescriptionEditor.Description2,
				HuiChuan.ComponentStructDescriptionEditor.Description3
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// The two trailing columns come in the order ImageUrl then ImageID. The editor list
			// has to keep that order, because the columns are matched by position.
			cmd = HuiChuan.ComponentHighlights.Select(
				HuiChuan.ComponentHighlights.ComponentID,
				HuiChuan.ComponentHighlights.ComponentBindings,
				HuiChuan.ComponentHighlights.ComponentLevel,
				HuiChuan.ComponentHighlights.ComponentTemplateId,
				HuiChuan.ComponentHighlights.NegativeReason,
				HuiChuan.ComponentHighlights.Pause,
				HuiChuan.ComponentHighlights.Status,
				HuiChuan.ComponentHighlights.ImageUrl,
				HuiChuan.ComponentHighlights.ImageID
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// Nine target columns here match the nine selected columns; there is no EditorTag in
			// this list.
			count += HuiChuan.ComponentHighlightsEditor.InsertSelect(
				HuiChuan.ComponentHighlightsEditor.ComponentID,
				HuiChuan.ComponentHighlightsEditor.ComponentBindings,
				HuiChuan.ComponentHighlightsEditor.ComponentLevel,
				HuiChuan.ComponentHighlightsEditor.ComponentTemplateId,
				HuiChuan.ComponentHighlightsEditor.NegativeReason,
				HuiChuan.ComponentHighlightsEditor.Pause,
				HuiChuan.ComponentHighlightsEditor.Status,
				HuiChuan.ComponentHighlightsEditor.ImageUrl,
				HuiChuan.ComponentHighlightsEditor.ImageID
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This projection has the same shape as the highlights one: the shared columns
			// followed by ImageUrl and ImageID, with no constant.
			cmd = HuiChuan.ComponentSearchBigPic.Select(
				HuiChuan.ComponentSearchBigPic.ComponentID,
				HuiChuan.ComponentSearchBigPic.ComponentBindings,
				HuiChuan.ComponentSearchBigPic.ComponentLevel,
				HuiChuan.ComponentSearchBigPic.ComponentTemplateId,
				HuiChuan.ComponentSearchBigPic.NegativeReason,
				HuiChuan.ComponentSearchBigPic.Pause,
				HuiChuan.ComponentSearchBigPic.Status,
				HuiChuan.ComponentSearchBigPic.ImageUrl,
				HuiChuan.ComponentSearchBigPic.ImageID
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The result is added to count in the same way as the statements before it. A kind
			// with no matching rows adds whatever its statement reports, which can be 0.
			count += HuiChuan.ComponentSearchBigPicEditor.InsertSelect(
				HuiChuan.ComponentSearchBigPicEditor.ComponentID,
				HuiChuan.ComponentSearchBigPicEditor.ComponentBindings,
				HuiChuan.ComponentSearchBigPicEditor.ComponentLevel,
				HuiChuan.ComponentSearchBigPicEditor.ComponentTemplateId,
				HuiChuan.ComponentSearchBigPicEditor.NegativeReason,
				HuiChuan.ComponentSearchBigPicEditor.Pause,
				HuiChuan.ComponentSearchBigPicEditor.Status,
				HuiChuan.ComponentSearchBigPicEditor.ImageUrl,
				HuiChuan.ComponentSearchBigPicEditor.ImageID
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This is the widest of the first seven kinds. After the shared columns come fifteen
			// columns grouped by field rather than by picture: three image URLs, three URLs, three
			// titles, three image ids and three descriptions, twenty-two columns in all.
			cmd = HuiChuan.ComponentSeacherThreePic.Select(
				HuiChuan.ComponentSeacherThreePic.ComponentID,
				HuiChuan.ComponentSeacherThreePic.ComponentBindings,
				HuiChuan.ComponentSeacherThreePic.ComponentLevel,
				HuiChuan.ComponentSeacherThreePic.ComponentTemplateId,
				HuiChuan.ComponentSeacherThreePic.NegativeReason,
				HuiChuan.ComponentSeacherThreePic.Pause,
				HuiChuan.ComponentSeacherThreePic.Status,
				HuiChuan.ComponentSeacherThreePic.ImageUrl1,
				HuiChuan.ComponentSeacherThreePic.ImageUrl2,
				HuiChuan.ComponentSeacherThreePic.ImageUrl3,
				HuiChuan.ComponentSeacherThreePic.Url1,
				HuiChuan.ComponentSeacherThreePic.Url2,
				HuiChuan.ComponentSeacherThreePic.Url3,
				HuiChuan.ComponentSeacherThreePic.Title1,
				HuiChuan.ComponentSeacherThreePic.Title2,
				HuiChuan.ComponentSeacherThreePic.Title3,
				HuiChuan.ComponentSeacherThreePic.Image1ID,
				HuiChuan.ComponentSeacherThreePic.Image2ID,
				HuiChuan.ComponentSeacherThreePic.Image3ID,
				HuiChuan.ComponentSeacherThreePic.Describe1,
				HuiChuan.ComponentSeacherThreePic.Describe2,
				HuiChuan.ComponentSeacherThreePic.Describe3
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The editor list repeats the same grouping by field. Keeping the grouping identical
			// is what makes Title2 land in Title2 rather than in a neighbouring column such as
			// Image2ID.
			count += HuiChuan.ComponentSeacherThreePicEditor.InsertSelect(
				HuiChuan.ComponentSeacherThreePicEditor.ComponentID,
				HuiChuan.ComponentSeacherThreePicEditor.ComponentBindings,
				HuiChuan.ComponentSeacherThreePicEditor.ComponentLevel,
				HuiChuan.ComponentSeacherThreePicEditor.ComponentTemplateId,
				HuiChuan.ComponentSeacherThreePicEditor.NegativeReason,
				HuiChuan.ComponentSeacherThreePicEditor.Pause,
				HuiChuan.ComponentSeacherThreePicEditor.Status,
				HuiChuan.ComponentSeacherThreePicEditor.ImageUrl1,
				HuiChuan.ComponentSeacherThreePicEditor.ImageUrl2,
				HuiChuan.ComponentSeacherThreePicEditor.ImageUrl3,
				HuiChuan.ComponentSeacherThreePicEditor.Url1,
				HuiChuan.ComponentSeacherThreePicEditor.Url2,
				HuiChuan.ComponentSeacherThreePicEditor.Url3,
				HuiChuan.ComponentSeacherThreePicEditor.Title1,
				HuiChuan.ComponentSeacherThreePicEditor.Title2,
				HuiChuan.ComponentSeacherThreePicEditor.Title3,
				HuiChuan.ComponentSeacherThreePicEditor.Image1ID,
				HuiChuan.ComponentSeacherThreePicEditor.Image2ID,
				HuiChuan.ComponentSeacherThreePicEditor.Image3ID,
				HuiChuan.ComponentSeacherThreePicEditor.Describe1,
				HuiChuan.ComponentSeacherThreePicEditor.Describe2,
				HuiChuan.ComponentSeacherThreePicEditor.Describe3
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This is the third kind with the ImageUrl/ImageID shape, and the last kind whose
			// projection does not end in a constant.
			cmd = HuiChuan.ComponentSinglePic.Select(
				HuiChuan.ComponentSinglePic.ComponentID,
				HuiChuan.ComponentSinglePic.ComponentBindings,
				HuiChuan.ComponentSinglePic.ComponentLevel,
				HuiChuan.ComponentSinglePic.ComponentTemplateId,
				HuiChuan.ComponentSinglePic.NegativeReason,
				HuiChuan.ComponentSinglePic.Pause,
				HuiChuan.ComponentSinglePic.Status,
				HuiChuan.ComponentSinglePic.ImageUrl,
				HuiChuan.ComponentSinglePic.ImageID
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// This is the last statement that leaves EditorTag without a value. Every statement
			// after it writes one.
			count += HuiChuan.ComponentSinglePicEditor.InsertSelect(
				HuiChuan.ComponentSinglePicEditor.ComponentID,
				HuiChuan.ComponentSinglePicEditor.ComponentBindings,
				HuiChuan.ComponentSinglePicEditor.ComponentLevel,
				HuiChuan.ComponentSinglePicEditor.ComponentTemplateId,
				HuiChuan.ComponentSinglePicEditor.NegativeReason,
				HuiChuan.ComponentSinglePicEditor.Pause,
				HuiChuan.ComponentSinglePicEditor.Status,
				HuiChuan.ComponentSinglePicEditor.ImageUrl,
				HuiChuan.ComponentSinglePicEditor.ImageID
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// From this kind on, each projection ends with Column.ToValue(0), a literal 0 selected
			// once per source row. Because it sits in the last position, it is written into the
			// editor's EditorTag, so every row copied by the remaining sixteen statements gets
			// EditorTag 0. For example, two long-chain rows that pass the filter produce two
			// editor rows, each with EditorTag 0.
			cmd = HuiChuan.ComponentLongChain.Select(
				HuiChuan.ComponentLongChain.ComponentID,
				HuiChuan.ComponentLongChain.ComponentBindings,
				HuiChuan.ComponentLongChain.ComponentLevel,
				HuiChuan.ComponentLongChain.ComponentTemplateId,
				HuiChuan.ComponentLongChain.NegativeReason,
				HuiChuan.ComponentLongChain.Pause,
				HuiChuan.ComponentLongChain.Status,
				HuiChuan.ComponentLongChain.Text,
				HuiChuan.ComponentLongChain.Click_url,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// EditorTag is the last target column so that it sits opposite the constant 0. To add
			// a data column, insert it before the constant in the Select and insert its editor
			// counterpart before EditorTag.
			count += HuiChuan.ComponentLongChainEditor.InsertSelect(
				HuiChuan.ComponentLongChainEditor.ComponentID,
				HuiChuan.ComponentLongChainEditor.ComponentBindings,
				HuiChuan.ComponentLongChainEditor.ComponentLevel,
				HuiChuan.ComponentLongChainEditor.ComponentTemplateId,
				HuiChuan.ComponentLongChainEditor.NegativeReason,
				HuiChuan.ComponentLongChainEditor.Pause,
				HuiChuan.ComponentLongChainEditor.Status,
				HuiChuan.ComponentLongChainEditor.Text,
				HuiChuan.ComponentLongChainEditor.Click_url,
				HuiChuan.ComponentLongChainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This kind has the same shape as the long-chain one: Text, Click_url and the constant
			// 0, ten selected entries filling ten target columns.
			cmd = HuiChuan.ComponentShortChain.Select(
				HuiChuan.ComponentShortChain.ComponentID,
				HuiChuan.ComponentShortChain.ComponentBindings,
				HuiChuan.ComponentShortChain.ComponentLevel,
				HuiChuan.ComponentShortChain.ComponentTemplateId,
				HuiChuan.ComponentShortChain.NegativeReason,
				HuiChuan.ComponentShortChain.Pause,
				HuiChuan.ComponentShortChain.Status,
				HuiChuan.ComponentShortChain.Text,
				HuiChuan.ComponentShortChain.Click_url,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// EditorTag again closes the list and receives the 0 from the Select.
			count += HuiChuan.ComponentShortChainEditor.InsertSelect(
				HuiChuan.ComponentShortChainEditor.ComponentID,
				HuiChuan.ComponentShortChainEditor.ComponentBindings,
				HuiChuan.ComponentShortChainEditor.ComponentLevel,
				HuiChuan.ComponentShortChainEditor.ComponentTemplateId,
				HuiChuan.ComponentShortChainEditor.NegativeReason,
				HuiChuan.ComponentShortChainEditor.Pause,
				HuiChuan.ComponentShortChainEditor.Status,
				HuiChuan.ComponentShortChainEditor.Text,
				HuiChuan.ComponentShortChainEditor.Click_url,
				HuiChuan.ComponentShortChainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// One text column comes first, followed by three text/URL link pairs. The projection
			// has fifteen entries counting the constant, matched below by the fourteen data
			// columns plus EditorTag.
			cmd = HuiChuan.ComponentShortlabelchain.Select(
				HuiChuan.ComponentShortlabelchain.ComponentID,
				HuiChuan.ComponentShortlabelchain.ComponentBindings,
				HuiChuan.ComponentShortlabelchain.ComponentLevel,
				HuiChuan.ComponentShortlabelchain.ComponentTemplateId,
				HuiChuan.ComponentShortlabelchain.NegativeReason,
				HuiChuan.ComponentShortlabelchain.Pause,
				HuiChuan.ComponentShortlabelchain.Status,
				HuiChuan.ComponentShortlabelchain.Text_text_1,
				HuiChuan.ComponentShortlabelchain.Text_link_1,
				HuiChuan.ComponentShortlabelchain.Url_link_1,
				HuiChuan.ComponentShortlabelchain.Text_link_2,
				HuiChuan.ComponentShortlabelchain.Url_link_2,
				HuiChuan.ComponentShortlabelchain.Text_link_3,
				HuiChuan.ComponentShortlabelchain.Url_link_3,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The link pairs alternate text then URL in both lists, so Url_link_2 is the twelfth
			// target column, just as it is the twelfth selected one.
			count += HuiChuan.ComponentShortlabelchainEditor.InsertSelect(
				HuiChuan.ComponentShortlabelchainEditor.ComponentID,
				HuiChuan.ComponentShortlabelchainEditor.ComponentBindings,
				HuiChuan.ComponentShortlabelchainEditor.ComponentLevel,
				HuiChuan.ComponentShortlabelchainEditor.ComponentTemplateId,
				HuiChuan.ComponentShortlabelchainEditor.NegativeReason,
				HuiChuan.ComponentShortlabelchainEditor.Pause,
				HuiChuan.ComponentShortlabelchainEditor.Status,
				HuiChuan.ComponentShortlabelchainEditor.Text_text_1,
				HuiChuan.ComponentShortlabelchainEditor.Text_link_1,
				HuiChuan.ComponentShortlabelchainEditor.Url_link_1,
				HuiChuan.ComponentShortlabelchainEditor.Text_link_2,
				HuiChuan.ComponentShortlabelchainEditor.Url_link_2,
				HuiChuan.ComponentShortlabelchainEditor.Text_link_3,
				HuiChuan.ComponentShortlabelchainEditor.Url_link_3,
				HuiChuan.ComponentShortlabelchainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Twelve text columns are split into three runs, each followed by its URL: texts 1 to
			// 6 then Url_link_1, texts 7 to 9 then Url_link_2, and texts 10 to 12 then Url_link_3.
			// The numbering in the names does not set the order; only the positions do.
			cmd = HuiChuan.ComponentHotGuide.Select(
				HuiChuan.ComponentHotGuide.ComponentID,
				HuiChuan.ComponentHotGuide.ComponentBindings,
				HuiChuan.ComponentHotGuide.ComponentLevel,
				HuiChuan.ComponentHotGuide.ComponentTemplateId,
				HuiChuan.ComponentHotGuide.NegativeReason,
				HuiChuan.ComponentHotGuide.Pause,
				HuiChuan.ComponentHotGuide.Status,
				HuiChuan.ComponentHotGuide.Text_text_1,
				HuiChuan.ComponentHotGuide.Text_text_2,
				HuiChuan.ComponentHotGuide.Text_text_3,
				HuiChuan.ComponentHotGuide.Text_text_4,
				HuiChuan.ComponentHotGuide.Text_text_5,
				HuiChuan.ComponentHotGuide.Text_text_6,
				HuiChuan.ComponentHotGuide.Url_link_1,
				HuiChuan.ComponentHotGuide.Text_text_7,
				HuiChuan.ComponentHotGuide.Text_text_8,
				HuiChuan.ComponentHotGuide.Text_text_9,
				HuiChuan.ComponentHotGuide.Url_link_2,
				HuiChuan.ComponentHotGuide.Text_text_10,
				HuiChuan.ComponentHotGuide.Text_text_11,
				HuiChuan.ComponentHotGuide.Text_text_12,
				HuiChuan.ComponentHotGuide.Url_link_3,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The editor list reproduces that interleaving exactly. If the texts were regrouped
			// ahead of the URLs, Text_text_7 would fall into the Url_link_1 position, and every
			// column after it would be misaligned.
			count += HuiChuan.ComponentHotGuideEditor.InsertSelect(
				HuiChuan.ComponentHotGuideEditor.ComponentID,
				HuiChuan.ComponentHotGuideEditor.ComponentBindings,
				HuiChuan.ComponentHotGuideEditor.ComponentLevel,
				HuiChuan.ComponentHotGuideEditor.ComponentTemplateId,
				HuiChuan.ComponentHotGuideEditor.NegativeReason,
				HuiChuan.ComponentHotGuideEditor.Pause,
				HuiChuan.ComponentHotGuideEditor.Status,
				HuiChuan.ComponentHotGuideEditor.Text_text_1,
				HuiChuan.ComponentHotGuideEditor.Text_text_2,
				HuiChuan.ComponentHotGuideEditor.Text_text_3,
				HuiChuan.ComponentHotGuideEditor.Text_text_4,
				HuiChuan.ComponentHotGuideEditor.Text_text_5,
				HuiChuan.ComponentHotGuideEditor.Text_text_6,
				HuiChuan.ComponentHotGuideEditor.Url_link_1,
				HuiChuan.ComponentHotGuideEditor.Text_text_7,
				HuiChuan.ComponentHotGuideEditor.Text_text_8,
				HuiChuan.ComponentHotGuideEditor.Text_text_9,
				HuiChuan.ComponentHotGuideEditor.Url_link_2,
				HuiChuan.ComponentHotGuideEditor.Text_text_10,
				HuiChuan.ComponentHotGuideEditor.Text_text_11,
				HuiChuan.ComponentHotGuideEditor.Text_text_12,
				HuiChuan.ComponentHotGuideEditor.Url_link_3,
				HuiChuan.ComponentHotGuideEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Two texts and one link come before the constant, eleven selected entries in all.
			cmd = HuiChuan.ComponentLongLabelChain.Select(
				HuiChuan.ComponentLongLabelChain.ComponentID,
				HuiChuan.ComponentLongLabelChain.ComponentBindings,
				HuiChuan.ComponentLongLabelChain.ComponentLevel,
				HuiChuan.ComponentLongLabelChain.ComponentTemplateId,
				HuiChuan.ComponentLongLabelChain.NegativeReason,
				HuiChuan.ComponentLongLabelChain.Pause,
				HuiChuan.ComponentLongLabelChain.Status,
				HuiChuan.ComponentLongLabelChain.Text_text_1,
				HuiChuan.ComponentLongLabelChain.Text_text_2,
				HuiChuan.ComponentLongLabelChain.Url_link_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The eleven target columns end with EditorTag, matching the eleven selected entries.
			count += HuiChuan.ComponentLongLabelChainEditor.InsertSelect(
				HuiChuan.ComponentLongLabelChainEditor.ComponentID,
				HuiChuan.ComponentLongLabelChainEditor.ComponentBindings,
				HuiChuan.ComponentLongLabelChainEditor.ComponentLevel,
				HuiChuan.ComponentLongLabelChainEditor.ComponentTemplateId,
				HuiChuan.ComponentLongLabelChainEditor.NegativeReason,
				HuiChuan.ComponentLongLabelChainEditor.Pause,
				HuiChuan.ComponentLongLabelChainEditor.Status,
				HuiChuan.ComponentLongLabelChainEditor.Text_text_1,
				HuiChuan.ComponentLongLabelChainEditor.Text_text_2,
				HuiChuan.ComponentLongLabelChainEditor.Url_link_1,
				HuiChuan.ComponentLongLabelChainEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Nine text columns, one link, then a picture URL and its id come before the constant.
			// That is twenty selected entries against nineteen data columns plus EditorTag.
			cmd = HuiChuan.ComponentGoodsCard.Select(
				HuiChuan.ComponentGoodsCard.ComponentID,
				HuiChuan.ComponentGoodsCard.ComponentBindings,
				HuiChuan.ComponentGoodsCard.ComponentLevel,
				HuiChuan.ComponentGoodsCard.ComponentTemplateId,
				HuiChuan.ComponentGoodsCard.NegativeReason,
				HuiChuan.ComponentGoodsCard.Pause,
				HuiChuan.ComponentGoodsCard.Status,
				HuiChuan.ComponentGoodsCard.Text_text_1,
				HuiChuan.ComponentGoodsCard.Text_text_2,
				HuiChuan.ComponentGoodsCard.Text_text_3,
				HuiChuan.ComponentGoodsCard.Text_text_4,
				HuiChuan.ComponentGoodsCard.Text_text_5,
				HuiChuan.ComponentGoodsCard.Text_text_6,
				HuiChuan.ComponentGoodsCard.Text_text_7,
				HuiChuan.ComponentGoodsCard.Text_text_8,
				HuiChuan.ComponentGoodsCard.Text_text_9,
				HuiChuan.ComponentGoodsCard.Url_link_1,
				HuiChuan.ComponentGoodsCard.Image_url_picture_1,
				HuiChuan.ComponentGoodsCard.Image_id_picture_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The picture URL precedes its id here exactly as in the Select. Reversing just one of
			// the two pairs would swap URLs and ids in the editor table.
			count += HuiChuan.ComponentGoodsCardEditor.InsertSelect(
				HuiChuan.ComponentGoodsCardEditor.ComponentID,
				HuiChuan.ComponentGoodsCardEditor.ComponentBindings,
				HuiChuan.ComponentGoodsCardEditor.ComponentLevel,
				HuiChuan.ComponentGoodsCardEditor.ComponentTemplateId,
				HuiChuan.ComponentGoodsCardEditor.NegativeReason,
				HuiChuan.ComponentGoodsCardEditor.Pause,
				HuiChuan.ComponentGoodsCardEditor.Status,
				HuiChuan.ComponentGoodsCardEditor.Text_text_1,
				HuiChuan.ComponentGoodsCardEditor.Text_text_2,
				HuiChuan.ComponentGoodsCardEditor.Text_text_3,
				HuiChuan.ComponentGoodsCardEditor.Text_text_4,
				HuiChuan.ComponentGoodsCardEditor.Text_text_5,
				HuiChuan.ComponentGoodsCardEditor.Text_text_6,
				HuiChuan.ComponentGoodsCardEditor.Text_text_7,
				HuiChuan.ComponentGoodsCardEditor.Text_text_8,
				HuiChuan.ComponentGoodsCardEditor.Text_text_9,
				HuiChuan.ComponentGoodsCardEditor.Url_link_1,
				HuiChuan.ComponentGoodsCardEditor.Image_url_picture_1,
				HuiChuan.ComponentGoodsCardEditor.Image_id_picture_1,
				HuiChuan.ComponentGoodsCardEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Two text/text/link triples are followed by two picture URL/id pairs and then the
			// constant.
			cmd = HuiChuan.ComponentGoodsContentDetails.Select(
				HuiChuan.ComponentGoodsContentDetails.ComponentID,
				HuiChuan.ComponentGoodsContentDetails.ComponentBindings,
				HuiChuan.ComponentGoodsContentDetails.ComponentLevel,
				HuiChuan.ComponentGoodsContentDetails.ComponentTemplateId,
				HuiChuan.ComponentGoodsContentDetails.NegativeReason,
				HuiChuan.ComponentGoodsContentDetails.Pause,
				HuiChuan.ComponentGoodsContentDetails.Status,
				HuiChuan.ComponentGoodsContentDetails.Text_text_1,
				HuiChuan.ComponentGoodsContentDetails.Text_text_2,
				HuiChuan.ComponentGoodsContentDetails.Url_link_1,
				HuiChuan.ComponentGoodsContentDetails.Text_text_3,
				HuiChuan.ComponentGoodsContentDetails.Text_text_4,
				HuiChuan.ComponentGoodsContentDetails.Url_link_2,
				HuiChuan.ComponentGoodsContentDetails.Image_url_picture_1,
				HuiChuan.ComponentGoodsContentDetails.Image_id_picture_1,
				HuiChuan.ComponentGoodsContentDetails.Image_url_picture_2,
				HuiChuan.ComponentGoodsContentDetails.Image_id_picture_2,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The editor list keeps the triples before the picture pairs, which is the only way
			// the positional pairing lines up.
			count += HuiChuan.ComponentGoodsContentDetailsEditor.InsertSelect(
				HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID,
				HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings,
				HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel,
				HuiChuan.ComponentGoodsContentDetailsEditor.ComponentTemplateId,
				HuiChuan.ComponentGoodsContentDetailsEditor.NegativeReason,
				HuiChuan.ComponentGoodsContentDetailsEditor.Pause,
				HuiChuan.ComponentGoodsContentDetailsEditor.Status,
				HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_1,
				HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_2,
				HuiChuan.ComponentGoodsContentDetailsEditor.Url_link_1,
				HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_3,
				HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_4,
				HuiChuan.ComponentGoodsContentDetailsEditor.Url_link_2,
				HuiChuan.ComponentGoodsContentDetailsEditor.Image_url_picture_1,
				HuiChuan.ComponentGoodsContentDetailsEditor.Image_id_picture_1,
				HuiChuan.ComponentGoodsContentDetailsEditor.Image_url_picture_2,
				HuiChuan.ComponentGoodsContentDetailsEditor.Image_id_picture_2,
				HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This is the largest projection among the goods kinds: four text/text/link triples,
			// then four picture URL/id pairs, then the constant, twenty-eight entries in all.
			cmd = HuiChuan.ComponentGoodsWindow.Select(
				HuiChuan.ComponentGoodsWindow.ComponentID,
				HuiChuan.ComponentGoodsWindow.ComponentBindings,
				HuiChuan.ComponentGoodsWindow.ComponentLevel,
				HuiChuan.ComponentGoodsWindow.ComponentTemplateId,
				HuiChuan.ComponentGoodsWindow.NegativeReason,
				HuiChuan.ComponentGoodsWindow.Pause,
				HuiChuan.ComponentGoodsWindow.Status,
				HuiChuan.ComponentGoodsWindow.Text_text_1,
				HuiChuan.ComponentGoodsWindow.Text_text_2,
				HuiChuan.ComponentGoodsWindow.Url_link_1,
				HuiChuan.ComponentGoodsWindow.Text_text_3,
				HuiChuan.ComponentGoodsWindow.Text_text_4,
				HuiChuan.ComponentGoodsWindow.Url_link_2,
				HuiChuan.ComponentGoodsWindow.Text_text_5,
				HuiChuan.ComponentGoodsWindow.Text_text_6,
				HuiChuan.ComponentGoodsWindow.Url_link_3,
				HuiChuan.ComponentGoodsWindow.Text_text_7,
				HuiChuan.ComponentGoodsWindow.Text_text_8,
				HuiChuan.ComponentGoodsWindow.Url_link_4,
				HuiChuan.ComponentGoodsWindow.Image_url_picture_1,
				HuiChuan.ComponentGoodsWindow.Image_id_picture_1,
				HuiChuan.ComponentGoodsWindow.Image_url_picture_2,
				HuiChuan.ComponentGoodsWindow.Image_id_picture_2,
				HuiChuan.ComponentGoodsWindow.Image_url_picture_3,
				HuiChuan.ComponentGoodsWindow.Image_id_picture_3,
				HuiChuan.ComponentGoodsWindow.Image_url_picture_4,
				HuiChuan.ComponentGoodsWindow.Image_id_picture_4,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// There are twenty-eight target columns, the twenty-seven data columns followed by
			// EditorTag, one for each selected entry.
			count += HuiChuan.ComponentGoodsWindowEditor.InsertSelect(
				HuiChuan.ComponentGoodsWindowEditor.ComponentID,
				HuiChuan.ComponentGoodsWindowEditor.ComponentBindings,
				HuiChuan.ComponentGoodsWindowEditor.ComponentLevel,
				HuiChuan.ComponentGoodsWindowEditor.ComponentTemplateId,
				HuiChuan.ComponentGoodsWindowEditor.NegativeReason,
				HuiChuan.ComponentGoodsWindowEditor.Pause,
				HuiChuan.ComponentGoodsWindowEditor.Status,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_1,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_2,
				HuiChuan.ComponentGoodsWindowEditor.Url_link_1,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_3,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_4,
				HuiChuan.ComponentGoodsWindowEditor.Url_link_2,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_5,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_6,
				HuiChuan.ComponentGoodsWindowEditor.Url_link_3,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_7,
				HuiChuan.ComponentGoodsWindowEditor.Text_text_8,
				HuiChuan.ComponentGoodsWindowEditor.Url_link_4,
				HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1,
				HuiChuan.ComponentGoodsWindowEditor.Image_id_picture_1,
				HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2,
				HuiChuan.ComponentGoodsWindowEditor.Image_id_picture_2,
				HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3,
				HuiChuan.ComponentGoodsWindowEditor.Image_id_picture_3,
				HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4,
				HuiChuan.ComponentGoodsWindowEditor.Image_id_picture_4,
				HuiChuan.ComponentGoodsWindowEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Unlike the other goods kinds, the picture columns come first here, ahead of the five
			// texts and the link. The editor list mirrors this order.
			cmd = HuiChuan.ComponentGoodsHologram.Select(
				HuiChuan.ComponentGoodsHologram.ComponentID,
				HuiChuan.ComponentGoodsHologram.ComponentBindings,
				HuiChuan.ComponentGoodsHologram.ComponentLevel,
				HuiChuan.ComponentGoodsHologram.ComponentTemplateId,
				HuiChuan.ComponentGoodsHologram.NegativeReason,
				HuiChuan.ComponentGoodsHologram.Pause,
				HuiChuan.ComponentGoodsHologram.Status,
				HuiChuan.ComponentGoodsHologram.Image_url_picture_1,
				HuiChuan.ComponentGoodsHologram.Image_id_picture_1,
				HuiChuan.ComponentGoodsHologram.Text_text_1,
				HuiChuan.ComponentGoodsHologram.Text_text_2,
				HuiChuan.ComponentGoodsHologram.Text_text_3,
				HuiChuan.ComponentGoodsHologram.Text_text_4,
				HuiChuan.ComponentGoodsHologram.Text_text_5,
				HuiChuan.ComponentGoodsHologram.Url_link_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The image URL and id are the first two kind-specific targets, matching their
			// position in the Select.
			count += HuiChuan.ComponentGoodsHologramEditor.InsertSelect(
				HuiChuan.ComponentGoodsHologramEditor.ComponentID,
				HuiChuan.ComponentGoodsHologramEditor.ComponentBindings,
				HuiChuan.ComponentGoodsHologramEditor.ComponentLevel,
				HuiChuan.ComponentGoodsHologramEditor.ComponentTemplateId,
				HuiChuan.ComponentGoodsHologramEditor.NegativeReason,
				HuiChuan.ComponentGoodsHologramEditor.Pause,
				HuiChuan.ComponentGoodsHologramEditor.Status,
				HuiChuan.ComponentGoodsHologramEditor.Image_url_picture_1,
				HuiChuan.ComponentGoodsHologramEditor.Image_id_picture_1,
				HuiChuan.ComponentGoodsHologramEditor.Text_text_1,
				HuiChuan.ComponentGoodsHologramEditor.Text_text_2,
				HuiChuan.ComponentGoodsHologramEditor.Text_text_3,
				HuiChuan.ComponentGoodsHologramEditor.Text_text_4,
				HuiChuan.ComponentGoodsHologramEditor.Text_text_5,
				HuiChuan.ComponentGoodsHologramEditor.Url_link_1,
				HuiChuan.ComponentGoodsHologramEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Two texts and a link come before the constant, the same shape as the
			// long-label-chain kind.
			cmd = HuiChuan.ComponentServiceBooking.Select(
				HuiChuan.ComponentServiceBooking.ComponentID,
				HuiChuan.ComponentServiceBooking.ComponentBindings,
				HuiChuan.ComponentServiceBooking.ComponentLevel,
				HuiChuan.ComponentServiceBooking.ComponentTemplateId,
				HuiChuan.ComponentServiceBooking.NegativeReason,
				HuiChuan.ComponentServiceBooking.Pause,
				HuiChuan.ComponentServiceBooking.Status,
				HuiChuan.ComponentServiceBooking.Text_text_1,
				HuiChuan.ComponentServiceBooking.Text_text_2,
				HuiChuan.ComponentServiceBooking.Url_link_1,
				Column.ToValue(0)
				);
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// Eleven target columns are paired with the eleven selected entries, with EditorTag
			// taking the 0.
			count += HuiChuan.ComponentServiceBookingEditor.InsertSelect(
				HuiChuan.ComponentServiceBookingEditor.ComponentID,
				HuiChuan.ComponentServiceBookingEditor.ComponentBindings,
				HuiChuan.ComponentServiceBookingEditor.ComponentLevel,
				HuiChuan.ComponentServiceBookingEditor.ComponentTemplateId,
				HuiChuan.ComponentServiceBookingEditor.NegativeReason,
				HuiChuan.ComponentServiceBookingEditor.Pause,
				HuiChuan.ComponentServiceBookingEditor.Status,
				HuiChuan.ComponentServiceBookingEditor.Text_text_1,
				HuiChuan.ComponentServiceBookingEditor.Text_text_2,
				HuiChuan.ComponentServiceBookingEditor.Url_link_1,
				HuiChuan.ComponentServiceBookingEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// After the shared columns come the app columns and MaterialLibRelations, then the
			// constant, twenty-two entries in all.
			cmd = HuiChuan.ComponentAndroidApp.Select(
				HuiChuan.ComponentAndroidApp.ComponentID,
				HuiChuan.ComponentAndroidApp.ComponentBindings,
				HuiChuan.ComponentAndroidApp.ComponentLevel,
				HuiChuan.ComponentAndroidApp.ComponentTemplateId,
				HuiChuan.ComponentAndroidApp.NegativeReason,
				HuiChuan.ComponentAndroidApp.Pause,
				HuiChuan.ComponentAndroidApp.Status,
				HuiChuan.ComponentAndroidApp.Desc,
				HuiChuan.ComponentAndroidApp.Tag1,
				HuiChuan.ComponentAndroidApp.Tag2,
				HuiChuan.ComponentAndroidApp.Appid,
				HuiChuan.ComponentAndroidApp.Channelid,
				HuiChuan.ComponentAndroidApp.Apppackagename,
				HuiChuan.ComponentAndroidApp.Appname,
				HuiChuan.ComponentAndroidApp.Apppic,
				HuiChuan.ComponentAndroidApp.Appdownloadurl,
				HuiChuan.ComponentAndroidApp.Appversionname,
				HuiChuan.ComponentAndroidApp.Appdeveloper,
				HuiChuan.ComponentAndroidApp.Appprivacy,
				HuiChuan.ComponentAndroidApp.Apppermission,
				HuiChuan.ComponentAndroidApp.MaterialLibRelations,
				Column.ToValue(0)
				);
			// From this kind on, the source is inner-joined to ComponentList on ComponentID equal
			// to ComponentId, which brings the ComponentList.ComponentId column that the filter
			// names into the query. A source row with no ComponentList row of the same id is not
			// copied, even when datas is empty and no filter is set.
			cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentAndroidApp.ComponentID, HuiChuan.ComponentList.ComponentId));
			// With ids present, the filter applies to the joined ComponentList rows, so a listed
			// id copies only rows that exist in both tables.
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// MaterialLibRelations is the last data column before EditorTag, as it is the last
			// before the constant in the Select.
			count += HuiChuan.ComponentAndroidAppEditor.InsertSelect(
				HuiChuan.ComponentAndroidAppEditor.ComponentID,
				HuiChuan.ComponentAndroidAppEditor.ComponentBindings,
				HuiChuan.ComponentAndroidAppEditor.ComponentLevel,
				HuiChuan.ComponentAndroidAppEditor.ComponentTemplateId,
				HuiChuan.ComponentAndroidAppEditor.NegativeReason,
				HuiChuan.ComponentAndroidAppEditor.Pause,
				HuiChuan.ComponentAndroidAppEditor.Status,
				HuiChuan.ComponentAndroidAppEditor.Desc,
				HuiChuan.ComponentAndroidAppEditor.Tag1,
				HuiChuan.ComponentAndroidAppEditor.Tag2,
				HuiChuan.ComponentAndroidAppEditor.Appid,
				HuiChuan.ComponentAndroidAppEditor.Channelid,
				HuiChuan.ComponentAndroidAppEditor.Apppackagename,
				HuiChuan.ComponentAndroidAppEditor.Appname,
				HuiChuan.ComponentAndroidAppEditor.Apppic,
				HuiChuan.ComponentAndroidAppEditor.Appdownloadurl,
				HuiChuan.ComponentAndroidAppEditor.Appversionname,
				HuiChuan.ComponentAndroidAppEditor.Appdeveloper,
				HuiChuan.ComponentAndroidAppEditor.Appprivacy,
				HuiChuan.ComponentAndroidAppEditor.Apppermission,
				HuiChuan.ComponentAndroidAppEditor.MaterialLibRelations,
				HuiChuan.ComponentAndroidAppEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This kind extends the Android app columns with six picture columns, a long
			// description and a detail URL. At thirty entries it is the widest projection in the
			// method.
			cmd = HuiChuan.ComponentAndroidAppDetail.Select(
				HuiChuan.ComponentAndroidAppDetail.ComponentID,
				HuiChuan.ComponentAndroidAppDetail.ComponentBindings,
				HuiChuan.ComponentAndroidAppDetail.ComponentLevel,
				HuiChuan.ComponentAndroidAppDetail.ComponentTemplateId,
				HuiChuan.ComponentAndroidAppDetail.NegativeReason,
				HuiChuan.ComponentAndroidAppDetail.Pause,
				HuiChuan.ComponentAndroidAppDetail.Status,
				HuiChuan.ComponentAndroidAppDetail.Pic1img,
				HuiChuan.ComponentAndroidAppDetail.Pic2img,
				HuiChuan.ComponentAndroidAppDetail.Pic3img,
				HuiChuan.ComponentAndroidAppDetail.Pic4img,
				HuiChuan.ComponentAndroidAppDetail.Pic5img,
				HuiChuan.ComponentAndroidAppDetail.Pic6img,
				HuiChuan.ComponentAndroidAppDetail.Desc,
				HuiChuan.ComponentAndroidAppDetail.Tag1,
				HuiChuan.ComponentAndroidAppDetail.Tag2,
				HuiChuan.ComponentAndroidAppDetail.Longdesc,
				HuiChuan.ComponentAndroidAppDetail.Appid,
				HuiChuan.ComponentAndroidAppDetail.Channelid,
				HuiChuan.ComponentAndroidAppDetail.Apppackagename,
				HuiChuan.ComponentAndroidAppDetail.Appname,
				HuiChuan.ComponentAndroidAppDetail.Apppic,
				HuiChuan.ComponentAndroidAppDetail.Appdownloadurl,
				HuiChuan.ComponentAndroidAppDetail.Appdetailurl,
				HuiChuan.ComponentAndroidAppDetail.Appversionname,
				HuiChuan.ComponentAndroidAppDetail.Appdeveloper,
				HuiChuan.ComponentAndroidAppDetail.Appprivacy,
				HuiChuan.ComponentAndroidAppDetail.Apppermission,
				HuiChuan.ComponentAndroidAppDetail.MaterialLibRelations,
				Column.ToValue(0)
				);
			// The same inner join to ComponentList as the previous kind, with the same effect on
			// source rows that have no matching ComponentList row.
			cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentAndroidAppDetail.ComponentID, HuiChuan.ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// Appdetailurl sits between Appdownloadurl and Appversionname in both lists, and the
			// six picture columns come straight after the shared columns in both.
			count += HuiChuan.ComponentAndroidAppDetailEditor.InsertSelect(
				HuiChuan.ComponentAndroidAppDetailEditor.ComponentID,
				HuiChuan.ComponentAndroidAppDetailEditor.ComponentBindings,
				HuiChuan.ComponentAndroidAppDetailEditor.ComponentLevel,
				HuiChuan.ComponentAndroidAppDetailEditor.ComponentTemplateId,
				HuiChuan.ComponentAndroidAppDetailEditor.NegativeReason,
				HuiChuan.ComponentAndroidAppDetailEditor.Pause,
				HuiChuan.ComponentAndroidAppDetailEditor.Status,
				HuiChuan.ComponentAndroidAppDetailEditor.Pic1img,
				HuiChuan.ComponentAndroidAppDetailEditor.Pic2img,
				HuiChuan.ComponentAndroidAppDetailEditor.Pic3img,
				HuiChuan.ComponentAndroidAppDetailEditor.Pic4img,
				HuiChuan.ComponentAndroidAppDetailEditor.Pic5img,
				HuiChuan.ComponentAndroidAppDetailEditor.Pic6img,
				HuiChuan.ComponentAndroidAppDetailEditor.Desc,
				HuiChuan.ComponentAndroidAppDetailEditor.Tag1,
				HuiChuan.ComponentAndroidAppDetailEditor.Tag2,
				HuiChuan.ComponentAndroidAppDetailEditor.Longdesc,
				HuiChuan.ComponentAndroidAppDetailEditor.Appid,
				HuiChuan.ComponentAndroidAppDetailEditor.Channelid,
				HuiChuan.ComponentAndroidAppDetailEditor.Apppackagename,
				HuiChuan.ComponentAndroidAppDetailEditor.Appname,
				HuiChuan.ComponentAndroidAppDetailEditor.Apppic,
				HuiChuan.ComponentAndroidAppDetailEditor.Appdownloadurl,
				HuiChuan.ComponentAndroidAppDetailEditor.Appdetailurl,
				HuiChuan.ComponentAndroidAppDetailEditor.Appversionname,
				HuiChuan.ComponentAndroidAppDetailEditor.Appdeveloper,
				HuiChuan.ComponentAndroidAppDetailEditor.Appprivacy,
				HuiChuan.ComponentAndroidAppDetailEditor.Apppermission,
				HuiChuan.ComponentAndroidAppDetailEditor.MaterialLibRelations,
				HuiChuan.ComponentAndroidAppDetailEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This kind has a shorter app column set than the Android kinds, with Appname placed
			// before Desc and no Channelid or package-name column.
			cmd = HuiChuan.ComponentIosApp.Select(
				HuiChuan.ComponentIosApp.ComponentID,
				HuiChuan.ComponentIosApp.ComponentBindings,
				HuiChuan.ComponentIosApp.ComponentLevel,
				HuiChuan.ComponentIosApp.ComponentTemplateId,
				HuiChuan.ComponentIosApp.NegativeReason,
				HuiChuan.ComponentIosApp.Pause,
				HuiChuan.ComponentIosApp.Status,
				HuiChuan.ComponentIosApp.Appname,
				HuiChuan.ComponentIosApp.Desc,
				HuiChuan.ComponentIosApp.Tag1,
				HuiChuan.ComponentIosApp.Tag2,
				HuiChuan.ComponentIosApp.Appid,
				HuiChuan.ComponentIosApp.Apppic,
				HuiChuan.ComponentIosApp.Appdownloadurl,
				HuiChuan.ComponentIosApp.MaterialLibRelations,
				Column.ToValue(0)
				);
			// The inner join again limits the copy to rows whose ComponentID also exists in
			// ComponentList.
			cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentIosApp.ComponentID, HuiChuan.ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// The target list follows the same Appname-before-Desc order as the Select.
			count += HuiChuan.ComponentIosAppEditor.InsertSelect(
				HuiChuan.ComponentIosAppEditor.ComponentID,
				HuiChuan.ComponentIosAppEditor.ComponentBindings,
				HuiChuan.ComponentIosAppEditor.ComponentLevel,
				HuiChuan.ComponentIosAppEditor.ComponentTemplateId,
				HuiChuan.ComponentIosAppEditor.NegativeReason,
				HuiChuan.ComponentIosAppEditor.Pause,
				HuiChuan.ComponentIosAppEditor.Status,
				HuiChuan.ComponentIosAppEditor.Appname,
				HuiChuan.ComponentIosAppEditor.Desc,
				HuiChuan.ComponentIosAppEditor.Tag1,
				HuiChuan.ComponentIosAppEditor.Tag2,
				HuiChuan.ComponentIosAppEditor.Appid,
				HuiChuan.ComponentIosAppEditor.Apppic,
				HuiChuan.ComponentIosAppEditor.Appdownloadurl,
				HuiChuan.ComponentIosAppEditor.MaterialLibRelations,
				HuiChuan.ComponentIosAppEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// The six picture columns are followed by the iOS app columns with a long description,
			// twenty-three entries including the constant.
			cmd = HuiChuan.ComponentIosAppDetail.Select(
				HuiChuan.ComponentIosAppDetail.ComponentID,
				HuiChuan.ComponentIosAppDetail.ComponentBindings,
				HuiChuan.ComponentIosAppDetail.ComponentLevel,
				HuiChuan.ComponentIosAppDetail.ComponentTemplateId,
				HuiChuan.ComponentIosAppDetail.NegativeReason,
				HuiChuan.ComponentIosAppDetail.Pause,
				HuiChuan.ComponentIosAppDetail.Status,
				HuiChuan.ComponentIosAppDetail.Pic1img,
				HuiChuan.ComponentIosAppDetail.Pic2img,
				HuiChuan.ComponentIosAppDetail.Pic3img,
				HuiChuan.ComponentIosAppDetail.Pic4img,
				HuiChuan.ComponentIosAppDetail.Pic5img,
				HuiChuan.ComponentIosAppDetail.Pic6img,
				HuiChuan.ComponentIosAppDetail.Appname,
				HuiChuan.ComponentIosAppDetail.Desc,
				HuiChuan.ComponentIosAppDetail.Tag1,
				HuiChuan.ComponentIosAppDetail.Tag2,
				HuiChuan.ComponentIosAppDetail.Longdesc,
				HuiChuan.ComponentIosAppDetail.Appid,
				HuiChuan.ComponentIosAppDetail.Apppic,
				HuiChuan.ComponentIosAppDetail.Appdownloadurl,
				HuiChuan.ComponentIosAppDetail.MaterialLibRelations,
				Column.ToValue(0)
				);
			// The same join, and again it applies whether or not ids were passed.
			cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentIosAppDetail.ComponentID, HuiChuan.ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// Longdesc comes after Tag2 and before Appid in both lists.
			count += HuiChuan.ComponentIosAppDetailEditor.InsertSelect(
				HuiChuan.ComponentIosAppDetailEditor.ComponentID,
				HuiChuan.ComponentIosAppDetailEditor.ComponentBindings,
				HuiChuan.ComponentIosAppDetailEditor.ComponentLevel,
				HuiChuan.ComponentIosAppDetailEditor.ComponentTemplateId,
				HuiChuan.ComponentIosAppDetailEditor.NegativeReason,
				HuiChuan.ComponentIosAppDetailEditor.Pause,
				HuiChuan.ComponentIosAppDetailEditor.Status,
				HuiChuan.ComponentIosAppDetailEditor.Pic1img,
				HuiChuan.ComponentIosAppDetailEditor.Pic2img,
				HuiChuan.ComponentIosAppDetailEditor.Pic3img,
				HuiChuan.ComponentIosAppDetailEditor.Pic4img,
				HuiChuan.ComponentIosAppDetailEditor.Pic5img,
				HuiChuan.ComponentIosAppDetailEditor.Pic6img,
				HuiChuan.ComponentIosAppDetailEditor.Appname,
				HuiChuan.ComponentIosAppDetailEditor.Desc,
				HuiChuan.ComponentIosAppDetailEditor.Tag1,
				HuiChuan.ComponentIosAppDetailEditor.Tag2,
				HuiChuan.ComponentIosAppDetailEditor.Longdesc,
				HuiChuan.ComponentIosAppDetailEditor.Appid,
				HuiChuan.ComponentIosAppDetailEditor.Apppic,
				HuiChuan.ComponentIosAppDetailEditor.Appdownloadurl,
				HuiChuan.ComponentIosAppDetailEditor.MaterialLibRelations,
				HuiChuan.ComponentIosAppDetailEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// Two relation columns, MaterialLibRelations and PhoneLibRelations, follow the button
			// text and the phone number.
			cmd = HuiChuan.ComponentPhone.Select(
				HuiChuan.ComponentPhone.ComponentID,
				HuiChuan.ComponentPhone.ComponentBindings,
				HuiChuan.ComponentPhone.ComponentLevel,
				HuiChuan.ComponentPhone.ComponentTemplateId,
				HuiChuan.ComponentPhone.NegativeReason,
				HuiChuan.ComponentPhone.Pause,
				HuiChuan.ComponentPhone.Status,
				HuiChuan.ComponentPhone.ButtonText,
				HuiChuan.ComponentPhone.Telphone,
				HuiChuan.ComponentPhone.MaterialLibRelations,
				HuiChuan.ComponentPhone.PhoneLibRelations,
				Column.ToValue(0)
				);
			// The join keeps phone rows only when their ComponentID also appears in ComponentList.
			cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentPhone.ComponentID, HuiChuan.ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// PhoneLibRelations is the last data column before EditorTag, matching the Select.
			count += HuiChuan.ComponentPhoneEditor.InsertSelect(
				HuiChuan.ComponentPhoneEditor.ComponentID,
				HuiChuan.ComponentPhoneEditor.ComponentBindings,
				HuiChuan.ComponentPhoneEditor.ComponentLevel,
				HuiChuan.ComponentPhoneEditor.ComponentTemplateId,
				HuiChuan.ComponentPhoneEditor.NegativeReason,
				HuiChuan.ComponentPhoneEditor.Pause,
				HuiChuan.ComponentPhoneEditor.Status,
				HuiChuan.ComponentPhoneEditor.ButtonText,
				HuiChuan.ComponentPhoneEditor.Telphone,
				HuiChuan.ComponentPhoneEditor.MaterialLibRelations,
				HuiChuan.ComponentPhoneEditor.PhoneLibRelations,
				HuiChuan.ComponentPhoneEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;

			// This is the last kind: a tip, three form-content columns and the button text, then
			// the constant.
			cmd = HuiChuan.ComponentForm.Select(
				HuiChuan.ComponentForm.ComponentID,
				HuiChuan.ComponentForm.ComponentBindings,
				HuiChuan.ComponentForm.ComponentLevel,
				HuiChuan.ComponentForm.ComponentTemplateId,
				HuiChuan.ComponentForm.NegativeReason,
				HuiChuan.ComponentForm.Pause,
				HuiChuan.ComponentForm.Status,
				HuiChuan.ComponentForm.Tip,
				HuiChuan.ComponentForm.FormContent1,
				HuiChuan.ComponentForm.FormContent2,
				HuiChuan.ComponentForm.FormContent3,
				HuiChuan.ComponentForm.ButtonText,
				Column.ToValue(0)
				);
			// The same join to ComponentList as the other app, phone and form kinds.
			cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentForm.ComponentID, HuiChuan.ComponentList.ComponentId));
			if (datas.Length > 0)
			{
				cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == datas.Select(p=>(Value)p).ToArray();
			}
			// After this statement, count holds the results of all twenty-three statements.
			count += HuiChuan.ComponentFormEditor.InsertSelect(
				HuiChuan.ComponentFormEditor.ComponentID,
				HuiChuan.ComponentFormEditor.ComponentBindings,
				HuiChuan.ComponentFormEditor.ComponentLevel,
				HuiChuan.ComponentFormEditor.ComponentTemplateId,
				HuiChuan.ComponentFormEditor.NegativeReason,
				HuiChuan.ComponentFormEditor.Pause,
				HuiChuan.ComponentFormEditor.Status,
				HuiChuan.ComponentFormEditor.Tip,
				HuiChuan.ComponentFormEditor.FormContent1,
				HuiChuan.ComponentFormEditor.FormContent2,
				HuiChuan.ComponentFormEditor.FormContent3,
				HuiChuan.ComponentFormEditor.ButtonText,
				HuiChuan.ComponentFormEditor.EditorTag
				,cmd).ExecuteNonQuery(GetAuth(auth)) ;


			// Example: with datas = {5, 9}, if only the long-label statement reports 2 and the
			// phone statement reports 1, the method returns 3. The method returns 0 when every
			// statement reports 0, and no error is raised in that case.
			return count ;
		}
    }
}
