/*
 * Describes, for twelve kinds of feed construction component, the columns each one stores, as
 * Column objects built with a name string and a DataType. Each class creates its Column instances
 * once per object through readonly field initializers and hands them out through get-only
 * properties, so the classes hold no other state and need no call order. Four classes derive from
 * ComponentTable and eight from ComponentEditorTable. Column names follow the pattern
 * feed_construction_component_json_, then a component segment, then _json_, then a field suffix;
 * the title class drops that second _json_. Every column is a String except the image_id_picture
 * columns, which are Int64.
 */
using Prilarix.Common;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Columns of the goods hologram component, named under the goods_hologram_json segment: one
    /// picture given by a URL and a numeric id, the component id, five text fields and one link.
    /// </summary>
    public class ComponentGoodsHologram : ComponentTable
    {
	/// <summary>
	/// The picture URL is a String while its id in the next field is Int64, so code that fills or
	/// compares the two must convert between text and a 64-bit number.
	/// </summary>
	private readonly Column _imageUrlPicture1 = new Column("feed_construction_component_json_goods_hologram_json_image_url_picture_1", DataType.String);
	private readonly Column _imageIdPicture1 = new Column("feed_construction_component_json_goods_hologram_json_image_id_picture_1", DataType.Int64);
	/// <summary>
	/// ComponentID is a String here, as in every class of this file, so component ids are matched
	/// as text and never as numbers.
	/// </summary>
	private readonly Column _componentId = new Column("feed_construction_component_json_goods_hologram_json_ComponentID", DataType.String);
	/// <summary>
	/// The five text columns differ only in their trailing digit. Adding a sixth takes a new field
	/// with the next suffix plus a matching property below, because the properties only return
	/// fields declared here.
	/// </summary>
	private readonly Column _textText1 = new Column("feed_construction_component_json_goods_hologram_json_text_text_1", DataType.String);
	private readonly Column _textText2 = new Column("feed_construction_component_json_goods_hologram_json_text_text_2", DataType.String);
	private readonly Column _textText3 = new Column("feed_construction_component_json_goods_hologram_json_text_text_3", DataType.String);
	private readonly Column _textText4 = new Column("feed_construction_component_json_goods_hologram_json_text_text_4", DataType.String);
	private readonly Column _textText5 = new Column("feed_construction_component_json_goods_hologram_json_text_text_5", DataType.String);
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_goods_hologram_json_url_link_1", DataType.String);
	
	/// <summary>
	/// Each property returns the field built when the instance was created, so repeated reads on
	/// one instance yield the same Column object. NoInlining keeps every getter a real method call
	/// in JIT-compiled code, and all getters in this file follow the same pattern.
	/// </summary>
	public Column Image_url_picture_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageUrlPicture1; }
	public Column Image_id_picture_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageIdPicture1; }
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_text_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText2; }
	public Column Text_text_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText3; }
	public Column Text_text_4 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText4; }
	public Column Text_text_5 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText5; }
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
    }

    /// <summary>
    /// Columns of the service booking component, under the service_booking_json segment: the id,
    /// two text fields and one link.
    /// </summary>
    public class ComponentServiceBooking : ComponentTable
    {
	/// <summary>
	/// The prefix up to service_booking_json_ is shared by all four columns of this class; only the
	/// suffix after it tells them apart.
	/// </summary>
	private readonly Column _componentId = new Column("feed_construction_component_json_service_booking_json_ComponentID", DataType.String);
	private readonly Column _textText1 = new Column("feed_construction_component_json_service_booking_json_text_text_1", DataType.String);
	private readonly Column _textText2 = new Column("feed_construction_component_json_service_booking_json_text_text_2", DataType.String);
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_service_booking_json_url_link_1", DataType.String);
	
	/// <summary>
	/// Property names keep the underscore-and-digit form of the column suffixes; for example,
	/// Text_text_1 returns the column whose name ends in text_text_1.
	/// </summary>
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_text_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText2; }
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
    }

    /// <summary>
    /// Columns of the single picture component, under the single_pic_json segment: a picture URL, a
    /// picture id and the component id.
    /// </summary>
    public class ComponentSinglePic : ComponentTable
    {
	private readonly Column _imageUrl = new Column("feed_construction_component_json_single_pic_json_ImageUrl", DataType.String);
	/// <summary>
	/// The hologram and card classes type their image_id_picture columns as Int64, but this picture
	/// id is a String, so the same kind of value has a different type depending on the component.
	/// </summary>
	private readonly Column _imageId = new Column("feed_construction_component_json_single_pic_json_ImageID", DataType.String);
	private readonly Column _componentId = new Column("feed_construction_component_json_single_pic_json_ComponentID", DataType.String);
	
	/// <summary>
	/// ImageUrl and ImageID end in PascalCase suffixes that match the column name endings exactly,
	/// unlike the lowercase underscore suffixes of most other classes.
	/// </summary>
	public Column ImageUrl { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageUrl; }
	public Column ImageID { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageId; }
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
    }

    /// <summary>
    /// Columns of the title component, built from the prefix
    /// feed_construction_component_json_title_ with no _json_ after the segment. A name built from
    /// the pattern of the other classes would therefore not match these two columns.
    /// </summary>
    public class ComponentTitle : ComponentTable
    {
	private readonly Column _componentId = new Column("feed_construction_component_json_title_ComponentID", DataType.String);
	/// <summary>
	/// The column name ends in title_title: the first title is the component segment and the second
	/// is the field suffix.
	/// </summary>
	private readonly Column _title = new Column("feed_construction_component_json_title_title", DataType.String);
	
	/// <summary>
	/// Both properties here, like all others, are get-only and return the readonly fields, so
	/// callers cannot swap the Column an instance exposes.
	/// </summary>
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Title { [MethodImpl(MethodImplOptions.NoInlining)] get => _title; }
    }

    /// <summary>
    /// Long label editor columns, derived from ComponentEditorTable rather than ComponentTable: the
    /// id, one label, one text and one target URL.
    /// </summary>
    public class ComponentLongLabelEditor : ComponentEditorTable
    {
	private readonly Column _componentId = new Column("feed_construction_component_json_long_label_editor_json_ComponentID", DataType.String);
	/// <summary>
	/// These suffixes carry their digit with no underscore (label1, text1, target_url1), unlike the
	/// text_text_1 form used by most other classes.
	/// </summary>
	private readonly Column _label1 = new Column("feed_construction_component_json_long_label_editor_json_label1", DataType.String);
	private readonly Column _text1 = new Column("feed_construction_component_json_long_label_editor_json_text1", DataType.String);
	private readonly Column _targetUrl1 = new Column("feed_construction_component_json_long_label_editor_json_target_url1", DataType.String);
	
	/// <summary>
	/// The property names drop the underscore as well (Label1, Text1, TargetUrl1), so they do not
	/// follow the Text_text_1 style of the other classes.
	/// </summary>
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Label1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _label1; }
	public Column Text1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _text1; }
	public Column TargetUrl1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _targetUrl1; }
    }

    /// <summary>
    /// Short label chain editor columns: the id and a single text_text_1, followed by three
    /// link-text and link-URL pairs.
    /// </summary>
    public class ComponentShortlabelchainEditor : ComponentEditorTable
    {
	private readonly Column _componentId = new Column("feed_construction_component_json_shortlabelchain_editor_json_ComponentID", DataType.String);
	/// <summary>
	/// After text_text_1, each text_link_n is followed by its url_link_n for n from 1 to 3. The
	/// shared number is the only thing that ties a link text to its URL.
	/// </summary>
	private readonly Column _textText1 = new Column("feed_construction_component_json_shortlabelchain_editor_json_text_text_1", DataType.String);
	private readonly Column _textLink1 = new Column("feed_construction_component_json_shortlabelchain_editor_json_text_link_1", DataType.String);
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_shortlabelchain_editor_json_url_link_1", DataType.String);
	private readonly Column _textLink2 = new Column("feed_construction_component_json_shortlabelchain_editor_json_text_link_2", DataType.String);
	private readonly Column _urlLink2 = new Column("feed_construction_component_json_shortlabelchain_editor_json_url_link_2", DataType.String);
	private readonly Column _textLink3 = new Column("feed_construction_component_json_shortlabelchain_editor_json_text_link_3", DataType.String);
	private readonly Column _urlLink3 = new Column("feed_construction_component_json_shortlabelchain_editor_json_url_link_3", DataType.String);
	
	/// <summary>
	/// Properties are declared in the same pair order as the fields, so Text_link_2 and Url_link_2
	/// sit next to each other.
	/// </summary>
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textLink1; }
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
	public Column Text_link_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textLink2; }
	public Column Url_link_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink2; }
	public Column Text_link_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textLink3; }
	public Column Url_link_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink3; }
    }

    /// <summary>
    /// Long chain editor columns under the long_chain_editor_json segment: the id, a title text and
    /// a title click URL.
    /// </summary>
    public class ComponentLongChainEditor : ComponentEditorTable
    {
	private readonly Column _componentId = new Column("feed_construction_component_json_long_chain_editor_json_ComponentID", DataType.String);
	/// <summary>
	/// The field and property are called Text and Click_url, but the column names end in title_text
	/// and title_click_url, so searching by property name will not find the column string.
	/// </summary>
	private readonly Column _text = new Column("feed_construction_component_json_long_chain_editor_json_title_text", DataType.String);
	private readonly Column _clickUrl = new Column("feed_construction_component_json_long_chain_editor_json_title_click_url", DataType.String);
	
	/// <summary>
	/// Properties mirror the three fields one to one; each returns the Column created with the
	/// matching name above.
	/// </summary>
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text { [MethodImpl(MethodImplOptions.NoInlining)] get => _text; }
	public Column Click_url { [MethodImpl(MethodImplOptions.NoInlining)] get => _clickUrl; }
    }

    /// <summary>
    /// Uses the same column layout as the long chain editor but under the short_chain_editor_json
    /// segment, so the two classes are told apart only by their prefix and base-class instance.
    /// </summary>
    public class ComponentShortChainEditor : ComponentEditorTable
    {
	/// <summary>
	/// Apart from the segment, each field name and DataType here matches its counterpart in the
	/// long chain editor.
	/// </summary>
	private readonly Column _componentId = new Column("feed_construction_component_json_short_chain_editor_json_ComponentID", DataType.String);
	private readonly Column _text = new Column("feed_construction_component_json_short_chain_editor_json_title_text", DataType.String);
	private readonly Column _clickUrl = new Column("feed_construction_component_json_short_chain_editor_json_title_click_url", DataType.String);
	
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text { [MethodImpl(MethodImplOptions.NoInlining)] get => _text; }
	/// <summary>
	/// Click_url and the ChainHttp property below both return _clickUrl, so they are the same
	/// Column object, and changing this field's definition changes both.
	/// </summary>
	public Column Click_url { [MethodImpl(MethodImplOptions.NoInlining)] get => _clickUrl; }
	// 032 BComponentShortChain's name for the short chain's link (its word and link edits): Click_url.
	public Column ChainHttp { [MethodImpl(MethodImplOptions.NoInlining)] get => _clickUrl; }
    }

    /// <summary>
    /// Hot guide editor columns: the id, twelve text columns, three link columns, plus a name and a
    /// place tag declared after the rest.
    /// </summary>
    public class ComponentHotGuideEditor : ComponentEditorTable
    {
	private readonly Column _componentId = new Column("feed_construction_component_json_hot_guide_editor_json_ComponentID", DataType.String);
	/// <summary>
	/// Fields are declared in groups: text_text_1 to 6 come before url_link_1, then 7 to 9 before
	/// url_link_2, and 10 to 12 before url_link_3. The code only shows this declaration order; it
	/// does not link any text column to a link.
	/// </summary>
	private readonly Column _textText1 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_1", DataType.String);
	private readonly Column _textText2 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_2", DataType.String);
	private readonly Column _textText3 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_3", DataType.String);
	private readonly Column _textText4 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_4", DataType.String);
	private readonly Column _textText5 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_5", DataType.String);
	private readonly Column _textText6 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_6", DataType.String);
	/// <summary>
	/// The link columns are numbered 1 to 3 on their own, separately from the text numbering, so
	/// url_link_2 follows text_text_9 rather than text_text_2.
	/// </summary>
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_hot_guide_editor_json_url_link_1", DataType.String);
	private readonly Column _textText7 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_7", DataType.String);
	private readonly Column _textText8 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_8", DataType.String);
	private readonly Column _textText9 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_9", DataType.String);
	private readonly Column _urlLink2 = new Column("feed_construction_component_json_hot_guide_editor_json_url_link_2", DataType.String);
	private readonly Column _textText10 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_10", DataType.String);
	private readonly Column _textText11 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_11", DataType.String);
	private readonly Column _textText12 = new Column("feed_construction_component_json_hot_guide_editor_json_text_text_12", DataType.String);
	private readonly Column _urlLink3 = new Column("feed_construction_component_json_hot_guide_editor_json_url_link_3", DataType.String);
	
	/// <summary>
	/// The properties repeat the field order, with text and link properties interleaved in the same
	/// groups.
	/// </summary>
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_text_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText2; }
	public Column Text_text_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText3; }
	public Column Text_text_4 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText4; }
	public Column Text_text_5 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText5; }
	public Column Text_text_6 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText6; }
	/// <summary>
	/// Url_link_1 sits between Text_text_6 and Text_text_7, matching the field layout above.
	/// </summary>
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
	public Column Text_text_7 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText7; }
	public Column Text_text_8 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText8; }
	public Column Text_text_9 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText9; }
	public Column Url_link_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink2; }
	public Column Text_text_10 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText10; }
	public Column Text_text_11 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText11; }
	public Column Text_text_12 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText12; }
	public Column Url_link_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink3; }
	// The component's name and its place tag (推广位) (033 ComponentHotGuideControl's grid and editor).
	private readonly Column _name = new Column("feed_construction_component_json_hot_guide_editor_json_Name", DataType.String);
	/// <summary>
	/// Like ComponentID, the Name and PlaceTag suffixes are PascalCase, while the other hot guide
	/// suffixes are lowercase with underscores.
	/// </summary>
	private readonly Column _placeTag = new Column("feed_construction_component_json_hot_guide_editor_json_PlaceTag", DataType.String);
	/// <summary>
	/// These two properties come after the Url_link_3 property but use the same get-only form, so
	/// where they sit in the class does not change how they are read.
	/// </summary>
	public Column Name { [MethodImpl(MethodImplOptions.NoInlining)] get => _name; }
	public Column PlaceTag { [MethodImpl(MethodImplOptions.NoInlining)] get => _placeTag; }
    }

    /// <summary>
    /// Long label chain editor columns: the id, two texts and one link. It has the same suffixes
    /// and types as the service booking component but derives from ComponentEditorTable.
    /// </summary>
    public class ComponentLongLabelChainEditor : ComponentEditorTable
    {
	/// <summary>
	/// All four names share the long_label_chain_editor_json prefix, which differs from
	/// long_label_editor_json only by the word chain.
	/// </summary>
	private readonly Column _componentId = new Column("feed_construction_component_json_long_label_chain_editor_json_ComponentID", DataType.String);
	private readonly Column _textText1 = new Column("feed_construction_component_json_long_label_chain_editor_json_text_text_1", DataType.String);
	private readonly Column _textText2 = new Column("feed_construction_component_json_long_label_chain_editor_json_text_text_2", DataType.String);
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_long_label_chain_editor_json_url_link_1", DataType.String);
	
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_text_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText2; }
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
    }

    /// <summary>
    /// Goods card editor columns: one picture given by a String URL and an Int64 id, the id, nine
    /// text columns and one link.
    /// </summary>
    public class ComponentGoodsCardEditor : ComponentEditorTable
    {
	private readonly Column _imageUrlPicture1 = new Column("feed_construction_component_json_goods_card_editor_json_image_url_picture_1", DataType.String);
	/// <summary>
	/// The picture id uses the same Int64 type as in the goods hologram class, so both hold this
	/// value as a 64-bit number.
	/// </summary>
	private readonly Column _imageIdPicture1 = new Column("feed_construction_component_json_goods_card_editor_json_image_id_picture_1", DataType.Int64);
	private readonly Column _componentId = new Column("feed_construction_component_json_goods_card_editor_json_ComponentID", DataType.String);
	/// <summary>
	/// The nine text columns run from text_text_1 to text_text_9 without any link between them, and
	/// url_link_1 comes after all of them.
	/// </summary>
	private readonly Column _textText1 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_1", DataType.String);
	private readonly Column _textText2 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_2", DataType.String);
	private readonly Column _textText3 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_3", DataType.String);
	private readonly Column _textText4 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_4", DataType.String);
	private readonly Column _textText5 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_5", DataType.String);
	private readonly Column _textText6 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_6", DataType.String);
	private readonly Column _textText7 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_7", DataType.String);
	private readonly Column _textText8 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_8", DataType.String);
	private readonly Column _textText9 = new Column("feed_construction_component_json_goods_card_editor_json_text_text_9", DataType.String);
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_goods_card_editor_json_url_link_1", DataType.String);
	
	/// <summary>
	/// The properties follow the same order as the fields: picture URL, picture id, component id,
	/// texts, then the link.
	/// </summary>
	public Column Image_url_picture_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageUrlPicture1; }
	public Column Image_id_picture_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageIdPicture1; }
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_text_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText2; }
	public Column Text_text_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText3; }
	public Column Text_text_4 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText4; }
	public Column Text_text_5 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText5; }
	public Column Text_text_6 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText6; }
	public Column Text_text_7 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText7; }
	public Column Text_text_8 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText8; }
	public Column Text_text_9 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText9; }
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
    }

    /// <summary>
    /// Goods content details editor columns: two pictures, each with a String URL and an Int64 id,
    /// the id, and two groups of two texts each followed by a link.
    /// </summary>
    public class ComponentGoodsContentDetailsEditor : ComponentEditorTable
    {
	/// <summary>
	/// The table as the HuiChuan database holds it (HuiChuan.ComponentGoodsContentDetailsEditor), for the Bll that reads it as ComponentGoodsContentDetailsEditor.Instance through HuiChuan.ComponentGoodsContentDetailsEditor.
	/// </summary>
	public ComponentGoodsContentDetailsEditor Instance => Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor;

	/// <summary>
	/// Picture columns come in URL-then-id pairs numbered 1 and 2, and the shared number is what
	/// ties a URL column to its id column.
	/// </summary>
	private readonly Column _imageUrlPicture1 = new Column("feed_construction_component_json_goods_content_details_editor_json_image_url_picture_1", DataType.String);
	/// <summary>
	/// Both image_id_picture columns of this class are Int64, like the single picture id in the
	/// hologram and goods card classes.
	/// </summary>
	private readonly Column _imageIdPicture1 = new Column("feed_construction_component_json_goods_content_details_editor_json_image_id_picture_1", DataType.Int64);
	private readonly Column _imageUrlPicture2 = new Column("feed_construction_component_json_goods_content_details_editor_json_image_url_picture_2", DataType.String);
	private readonly Column _imageIdPicture2 = new Column("feed_construction_component_json_goods_content_details_editor_json_image_id_picture_2", DataType.Int64);
	/// <summary>
	/// Here ComponentID comes after the four picture columns, as it does after the one picture in
	/// the hologram and card classes.
	/// </summary>
	private readonly Column _componentId = new Column("feed_construction_component_json_goods_content_details_editor_json_ComponentID", DataType.String);
	/// <summary>
	/// text_text_1 and 2 precede url_link_1, and text_text_3 and 4 precede url_link_2; the text
	/// numbering runs through both groups without restarting.
	/// </summary>
	private readonly Column _textText1 = new Column("feed_construction_component_json_goods_content_details_editor_json_text_text_1", DataType.String);
	private readonly Column _textText2 = new Column("feed_construction_component_json_goods_content_details_editor_json_text_text_2", DataType.String);
	private readonly Column _urlLink1 = new Column("feed_construction_component_json_goods_content_details_editor_json_url_link_1", DataType.String);
	private readonly Column _textText3 = new Column("feed_construction_component_json_goods_content_details_editor_json_text_text_3", DataType.String);
	private readonly Column _textText4 = new Column("feed_construction_component_json_goods_content_details_editor_json_text_text_4", DataType.String);
	private readonly Column _urlLink2 = new Column("feed_construction_component_json_goods_content_details_editor_json_url_link_2", DataType.String);
	
	/// <summary>
	/// The properties keep the field order, so the two picture pairs come first and Url_link_2
	/// comes last.
	/// </summary>
	public Column Image_url_picture_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageUrlPicture1; }
	public Column Image_id_picture_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageIdPicture1; }
	public Column Image_url_picture_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageUrlPicture2; }
	public Column Image_id_picture_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _imageIdPicture2; }
	public Column ComponentID { [MethodImpl(MethodImplOptions.NoInlining)] get => _componentId; }
	public Column Text_text_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText1; }
	public Column Text_text_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText2; }
	public Column Url_link_1 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink1; }
	public Column Text_text_3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText3; }
	public Column Text_text_4 { [MethodImpl(MethodImplOptions.NoInlining)] get => _textText4; }
	/// <summary>
	/// Url_link_2 is the last column of this class. It returns the field whose name ends in
	/// url_link_2 and, like every link column in this file, is a String.
	/// </summary>
	public Column Url_link_2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _urlLink2; }
    }

}
