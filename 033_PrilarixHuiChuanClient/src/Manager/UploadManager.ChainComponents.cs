/*
 * Seven loaders each read one kind of component from its own editor table and turn every matching
 * row into a ComponentEdit. Each one runs a single query filtered by the requested component ids
 * through IlYQNUbRNj, then copies that kind's text, link and image columns into a dedicated
 * content object, which is serialized to JSON and stored as ComponentContent. The row's level
 * decides whether the ComponentBindings JSON fills the campaign scope (level 2) or the ad group
 * type scope (level 3). Image columns are passed through UploadTemplateManager.ConvertImages along
 * with IlYQNUbRNj.ID before they are stored. Every loader logs any exception and returns null
 * instead of an array, so null means failure and an empty array means no rows were found.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Manager
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class UploadManager
	{
		/// <summary>
		/// Loads hot guide components into Component_HotAdvantageNavigation, which holds fifteen
		/// columns: texts 1 to 12 and links 1 to 3, with one link after every few texts. Returns
		/// one entry per row in the order the reader yields them, or null after logging if anything
		/// in the try block throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadHotGuideComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentHotGuideEditor.Select(Inm9lWTkWH);
				// The whole id list goes into one filter, so every requested component comes back
				// from a single query. If componentIds is null, ToArray throws inside the try, and
				// the method logs the error and returns null.
				command.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				// Each row is mapped on its own and appended, so the returned array has one entry
				// per row read.
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					// A row whose id column cannot be unboxed to long? throws here, and that one
					// row makes the whole call return null.
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_HotAdvantageNavigation component_HotAdvantageNavigation = new Component_HotAdvantageNavigation();
					component_HotAdvantageNavigation.c_text_text_1 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_1];
					component_HotAdvantageNavigation.c_text_text_2 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_2];
					component_HotAdvantageNavigation.c_text_text_3 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_3];
					component_HotAdvantageNavigation.c_text_text_4 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_4];
					component_HotAdvantageNavigation.c_text_text_5 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_5];
					component_HotAdvantageNavigation.c_text_text_6 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_6];
					component_HotAdvantageNavigation.c_click_url_link_1 = (string)item[HuiChuan.ComponentHotGuideEditor.Url_link_1];
					component_HotAdvantageNavigation.c_text_text_7 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_7];
					component_HotAdvantageNavigation.c_text_text_8 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_8];
					component_HotAdvantageNavigation.c_text_text_9 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_9];
					component_HotAdvantageNavigation.c_click_url_link_2 = (string)item[HuiChuan.ComponentHotGuideEditor.Url_link_2];
					component_HotAdvantageNavigation.c_text_text_10 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_10];
					component_HotAdvantageNavigation.c_text_text_11 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_11];
					component_HotAdvantageNavigation.c_text_text_12 = (string)item[HuiChuan.ComponentHotGuideEditor.Text_text_12];
					component_HotAdvantageNavigation.c_click_url_link_3 = (string)item[HuiChuan.ComponentHotGuideEditor.Url_link_3];
					// The content object is only an intermediate: ComponentEdit keeps just the
					// JSON string, so the component-specific fields travel onward inside
					// ComponentContent.
					componentEdit.ComponentContent = MyJson.SerializeObject(component_HotAdvantageNavigation, "");
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentHotGuideEditor.ComponentLevel];
					// The two level checks cannot both match, so at most one scope is set. For
					// example, level 2 with bindings text [5,7] gives ComponentCampaignScope
					// {5,7}. Level 3 with the same text fills ComponentAdgroupTypeScope instead.
					// Any other level leaves both scopes unset and never reads the bindings
					// column.
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentHotGuideEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentHotGuideEditor.ComponentBindings], new long[0]);
					}
					// Level and Pause are unboxed straight to int, so a missing value in either
					// column throws and the whole result is discarded.
					componentEdit.Pause = (int)item[HuiChuan.ComponentHotGuideEditor.Pause];
					list.Add(componentEdit);
				}
				// With no matching rows this returns an empty array, not null.
				return list.ToArray();
			}
			catch (Exception ex)
			{
				// Rows already built are dropped here. The caller gets null rather than a partial
				// array, so one bad row hides every good one.
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}

		/// <summary>
		/// Long label chain loader, with the same query, level and pause handling as the hot guide
		/// loader. It reads only two text columns and one link into Component_LongLabelSubChain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadLongLabelChainComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentLongLabelChainEditor.Select(dMS9q9Qhv6);
				// As in every loader, the filter covers all requested ids at once, and a null list
				// ends up in the catch below.
				command.WhereBuilder = (HuiChuan.ComponentLongLabelChainEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_LongLabelSubChain component_LongLabelSubChain = new Component_LongLabelSubChain();
					component_LongLabelSubChain.c_text_text_1 = (string)item[HuiChuan.ComponentLongLabelChainEditor.Text_text_1];
					component_LongLabelSubChain.c_text_text_2 = (string)item[HuiChuan.ComponentLongLabelChainEditor.Text_text_2];
					component_LongLabelSubChain.c_click_url_link_1 = (string)item[HuiChuan.ComponentLongLabelChainEditor.Url_link_1];
					componentEdit.ComponentContent = MyJson.SerializeObject(component_LongLabelSubChain, "");
					// Level 2 sends the bindings JSON to the campaign scope and level 3 sends it
					// to the ad group type scope. Other levels leave both scopes untouched.
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentLongLabelChainEditor.ComponentLevel];
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentLongLabelChainEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentLongLabelChainEditor.ComponentBindings], new long[0]);
					}
					// Pause is copied as the raw int from the column, with no mapping.
					componentEdit.Pause = (int)item[HuiChuan.ComponentLongLabelChainEditor.Pause];
					list.Add(componentEdit);
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				// Any exception from the query, a cast or deserialization ends the call with null
				// after logging.
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}

		/// <summary>
		/// Short chain loader. Component_ShortSubchain holds a single text and click url, read from
		/// columns named Text and Click_url rather than numbered ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadShortChainComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentShortChainEditor.Select(EdS98iG55s);
				command.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_ShortSubchain component_ShortSubchain = new Component_ShortSubchain();
					component_ShortSubchain.c_text = (string)item[HuiChuan.ComponentShortChainEditor.Text];
					component_ShortSubchain.c_click_url = (string)item[HuiChuan.ComponentShortChainEditor.Click_url];
					componentEdit.ComponentContent = MyJson.SerializeObject(component_ShortSubchain, "");
					// The level is read before the scopes, because it decides which scope, if
					// either, receives the bindings.
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentShortChainEditor.ComponentLevel];
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentShortChainEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentShortChainEditor.ComponentBindings], new long[0]);
					}
					// Pause is the last field set before the entry is added, so a failed cast here
					// also drops every earlier row.
					componentEdit.Pause = (int)item[HuiChuan.ComponentShortChainEditor.Pause];
					list.Add(componentEdit);
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}

		/// <summary>
		/// Short label chain loader. Component_ShortLabelSubChain takes one leading text and then
		/// three pairs, each pairing a link text with its url.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadShortLabelChainComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentShortlabelchainEditor.Select(afh93AeyEb);
				command.WhereBuilder = (HuiChuan.ComponentShortlabelchainEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_ShortLabelSubChain component_ShortLabelSubChain = new Component_ShortLabelSubChain();
					component_ShortLabelSubChain.c_text_text_1 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Text_text_1];
					// Each link text is read just before its matching url, so the three pairs line
					// up by number: link 1, 2 and 3.
					component_ShortLabelSubChain.c_text_link_1 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Text_link_1];
					component_ShortLabelSubChain.c_click_url_link_1 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Url_link_1];
					component_ShortLabelSubChain.c_text_link_2 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Text_link_2];
					component_ShortLabelSubChain.c_click_url_link_2 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Url_link_2];
					component_ShortLabelSubChain.c_text_link_3 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Text_link_3];
					component_ShortLabelSubChain.c_click_url_link_3 = (string)item[HuiChuan.ComponentShortlabelchainEditor.Url_link_3];
					componentEdit.ComponentContent = MyJson.SerializeObject(component_ShortLabelSubChain, "");
					// Same level rule as the other loaders. Only levels 2 and 3 deserialize the
					// bindings column.
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentShortlabelchainEditor.ComponentLevel];
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentShortlabelchainEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentShortlabelchainEditor.ComponentBindings], new long[0]);
					}
					componentEdit.Pause = (int)item[HuiChuan.ComponentShortlabelchainEditor.Pause];
					list.Add(componentEdit);
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				// A logged failure returns null, and the caller has to tell this apart from an
				// empty array.
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}

		/// <summary>
		/// Goods card loader. Component_CommodityCard takes nine texts, one link and one image, and
		/// the image is the only column that is converted rather than copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadGoodsCardComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentGoodsCardEditor.Select(dJJ9zfDLcc);
				command.WhereBuilder = (HuiChuan.ComponentGoodsCardEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_CommodityCard component_CommodityCard = new Component_CommodityCard();
					component_CommodityCard.c_text_text_1 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_1];
					component_CommodityCard.c_text_text_2 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_2];
					component_CommodityCard.c_text_text_3 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_3];
					component_CommodityCard.c_text_text_4 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_4];
					component_CommodityCard.c_text_text_5 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_5];
					component_CommodityCard.c_text_text_6 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_6];
					component_CommodityCard.c_text_text_7 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_7];
					component_CommodityCard.c_text_text_8 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_8];
					component_CommodityCard.c_text_text_9 = (string)item[HuiChuan.ComponentGoodsCardEditor.Text_text_9];
					component_CommodityCard.c_click_url_link_1 = (string)item[HuiChuan.ComponentGoodsCardEditor.Url_link_1];
					// The raw image string and IlYQNUbRNj.ID, from the same object that ran the
					// query, are handed to ConvertImages, and its result is stored in place of the
					// raw string. An exception from the conversion makes the whole call return
					// null.
					component_CommodityCard.c_image_url_picture_1 = UploadTemplateManager.ConvertImages((string)item[HuiChuan.ComponentGoodsCardEditor.Image_url_picture_1], IlYQNUbRNj.ID);
					// Serialization happens after the image conversion, so ComponentContent holds
					// the converted image value.
					componentEdit.ComponentContent = MyJson.SerializeObject(component_CommodityCard, "");
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentGoodsCardEditor.ComponentLevel];
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentGoodsCardEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentGoodsCardEditor.ComponentBindings], new long[0]);
					}
					componentEdit.Pause = (int)item[HuiChuan.ComponentGoodsCardEditor.Pause];
					list.Add(componentEdit);
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				// Same failure handling as the other loaders: the error is logged and null is
				// returned.
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}

		/// <summary>
		/// Goods content details loader. Component_ProductDetails holds two groups of two texts and
		/// a link, plus two images.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadGoodsContentDetailsComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(XcbFPLYbxr);
				command.WhereBuilder = (HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_ProductDetails component_ProductDetails = new Component_ProductDetails();
					component_ProductDetails.c_text_text_1 = (string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_1];
					component_ProductDetails.c_text_text_2 = (string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_2];
					component_ProductDetails.c_click_url_link_1 = (string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Url_link_1];
					component_ProductDetails.c_text_text_3 = (string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_3];
					component_ProductDetails.c_text_text_4 = (string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Text_text_4];
					component_ProductDetails.c_click_url_link_2 = (string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Url_link_2];
					// Each of the two images is converted with its own ConvertImages call, both
					// against IlYQNUbRNj.ID, so picture 1 and picture 2 are handled independently.
					component_ProductDetails.c_image_url_picture_1 = UploadTemplateManager.ConvertImages((string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Image_url_picture_1], IlYQNUbRNj.ID);
					component_ProductDetails.c_image_url_picture_2 = UploadTemplateManager.ConvertImages((string)item[HuiChuan.ComponentGoodsContentDetailsEditor.Image_url_picture_2], IlYQNUbRNj.ID);
					componentEdit.ComponentContent = MyJson.SerializeObject(component_ProductDetails, "");
					// The scope choice follows the same level rule: level 2 fills the campaign
					// scope and level 3 fills the ad group type scope.
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel];
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings], new long[0]);
					}
					componentEdit.Pause = (int)item[HuiChuan.ComponentGoodsContentDetailsEditor.Pause];
					list.Add(componentEdit);
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}

		/// <summary>
		/// Goods hologram loader. Component_HologramOfGoods takes five texts, one link and one
		/// converted image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComponentEdit[] LoadGoodsHologramComponents(ETagType tagType, List<long> componentIds)
		{
			try
			{
				Command command = HuiChuan.ComponentGoodsHologramEditor.Select(V8EFWvQxTG);
				command.WhereBuilder = (HuiChuan.ComponentGoodsHologramEditor.ComponentID == (long[])componentIds.ToArray());
				DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
				List<ComponentEdit> list = new List<ComponentEdit>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					ComponentEdit componentEdit = new ComponentEdit();
					componentEdit.ComponentId = (long?)item[HuiChuan.ComponentList.ComponentId];
					Component_HologramOfGoods component_HologramOfGoods = new Component_HologramOfGoods();
					component_HologramOfGoods.c_text_text_1 = (string)item[HuiChuan.ComponentGoodsHologramEditor.Text_text_1];
					component_HologramOfGoods.c_text_text_2 = (string)item[HuiChuan.ComponentGoodsHologramEditor.Text_text_2];
					component_HologramOfGoods.c_text_text_3 = (string)item[HuiChuan.ComponentGoodsHologramEditor.Text_text_3];
					component_HologramOfGoods.c_text_text_4 = (string)item[HuiChuan.ComponentGoodsHologramEditor.Text_text_4];
					component_HologramOfGoods.c_text_text_5 = (string)item[HuiChuan.ComponentGoodsHologramEditor.Text_text_5];
					component_HologramOfGoods.c_click_url_link_1 = (string)item[HuiChuan.ComponentGoodsHologramEditor.Url_link_1];
					// As in the other image-bearing loaders, the stored image value is whatever
					// ConvertImages returns for this row's raw column.
					component_HologramOfGoods.c_image_url_picture_1 = UploadTemplateManager.ConvertImages((string)item[HuiChuan.ComponentGoodsHologramEditor.Image_url_picture_1], IlYQNUbRNj.ID);
					componentEdit.ComponentContent = MyJson.SerializeObject(component_HologramOfGoods, "");
					componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentGoodsHologramEditor.ComponentLevel];
					if (componentEdit.ComponentLevel == 2)
					{
						componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentGoodsHologramEditor.ComponentBindings], new long[0]);
					}
					if (componentEdit.ComponentLevel == 3)
					{
						componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[HuiChuan.ComponentGoodsHologramEditor.ComponentBindings], new long[0]);
					}
					// The int unbox of Pause throws if the column holds no value, which sends the
					// call to the catch.
					componentEdit.Pause = (int)item[HuiChuan.ComponentGoodsHologramEditor.Pause];
					list.Add(componentEdit);
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				// Errors are logged and null is returned, matching every other loader, so all
				// seven share the same null-means-failure contract.
				AppLog.Logger.Error(StringTable.Get(17918), ex);
				return null;
			}
		}
	}
}
