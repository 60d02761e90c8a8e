/*
 * Builds two field-layout templates for a promotion editor and returns each as a serialized
 * string. Each template is a list of JwCModel entries made by GetJwCModel from a content type
 * (text, URL picker, image picker or radio group), a field key from an editor type, and a
 * string-to-string options dictionary. The options carry every setting as a string, such as a
 * length limit of "30", a width of "540" or "true" for required. Both methods finish with the same
 * two radio groups, whose choices are JSON built from CommonDataSource. On any exception, both
 * methods log it and return null.
 */
using System;
using System.Collections.Generic;
using Prilarix.ExControl.Models;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client
{
	/// <summary>
	/// 控件操作帮助类
	/// </summary>
	public partial class ControlHelper
	{
		/// <summary>
		/// 获取资质品牌推广模板
		/// </summary>
		/// <returns></returns>
		private static string QualificationBrand()
		{
			// Everything that can throw sits inside this try, including the nested MyJson calls
			// for the radio choices and the final SerializeObject call.
			try
			{
				// The list holds 17 entries, in order: the title; target and show URLs; three
				// required 16:9 images; three groups of detail-page heading (30 chars),
				// detail-page body (50 chars) and URL; then the Pause and ShowMode radios. Keys
				// come from SEMSeniorPopularBoothEditor. The collection initializer keeps the
				// order in which the entries are written. The sub-path URL pickers reuse
				// DefaultTargetUrlDic rather than a dictionary of their own. A Radios entry's
				// DataSource option is itself a JSON string, so the outer serialization nests JSON
				// as a string value. The four trailing nulls are passed unchanged to
				// SerializeObject.
				return SerializeObject(new List<JwCModel>{

				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Title,new Dictionary<string, string>() {
					{"MaxLength","30" },
					{"Tip","各词性需要以、隔开\n例:范德科技股份、范德萨放大、范德萨" },
					{"ToolTip","填写资质品牌词，填写后需要通过审抹方可投放。消费者搜索包含您填写的词,并且内容质量符合要求的信息，将获得包含标题的优质网站推广内容投放机会。同时在文章内容中对您填写的词进行重点强调，吸引更多关注" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" },
				}),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPopularBoothEditor.Targeturl,DefaultTargetUrlDic()),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPopularBoothEditor.Showurl,DefaultShowUrlDic()),
				GetJwCModel(EContentType.ImagePicker, SEMSeniorPopularBoothEditor.Pic1img,new Dictionary<string, string>(){
					{"Tip","请上传比例＝16:9的图片，格式png，jpg，jpeg，尺寸大于800x450，大小为50~1024 K" },
					{"TooltipImageUrl","/imgs/2_1.png" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.ImagePicker, SEMSeniorPopularBoothEditor.Pic2img,new Dictionary<string, string>(){
					{"Tip","请上传比例＝16:9的图片，格式png，jpg，jpeg，尺寸大于800x450，大小为50~1024 K" },
					{"TooltipImageUrl","/imgs/2_1.png" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.ImagePicker, SEMSeniorPopularBoothEditor.Pic3img,new Dictionary<string, string>(){
					{"Tip","请上传比例＝16:9的图片，格式png，jpg，jpeg，尺寸大于800x450，大小为50~1024 K" },
					{"TooltipImageUrl","/imgs/2_1.png" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Subpathh1_1,new Dictionary<string, string>(){
					{"MaxLength","30" },
					{"Tip","详情页标题" },
					{"ToolTip","填写子链接文案的1级title，该标题用于结合您填写的内容，置入内容详情页中引导消费者点击子链接文案。需与子链接文案语义相关。" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Subpathtext_1,new Dictionary<string, string>(){
					{"MaxLength","50" },
					{"Tip","详情页内容" },
					{"ToolTip","填写子链接文案的1级title相关内容，该内容用于结合您填写的文案，置入内容详情页中引导消费者点击子链接文案。需与子链接文案语义相关。" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPopularBoothEditor.Subpathurl_1,DefaultTargetUrlDic()),
				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Subpathh1_2,new Dictionary<string, string>(){
					{"MaxLength","30" },
					{"Tip","详情页标题" },
					{"ToolTip","填写子链接文案的2级title，该标题用于结合您填写的内容，置入内容详情页中引导消费者点击子链接文案。需与子链接文案语义相关。" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Subpathtext_2,new Dictionary<string, string>(){
					{"MaxLength","50" },
					{"Tip","详情页内容" },
					{"ToolTip","填写子链接文案的2级title相关内容，该内容用于结合您填写的文案，置入内容详情页中引导消费者点击子链接文案。需与子链接文案语义相关。" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPopularBoothEditor.Subpathurl_2,DefaultTargetUrlDic()),
				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Subpathh1_3,new Dictionary<string, string>(){
					{"MaxLength","30" },
					{"Tip","详情页标题" },
					{"ToolTip","填写子链接文案的3级title，该标题用于结合您填写的内容，置入内容详情页中引导消费者点击子链接文案。需与子链接文案语义相关。" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPopularBoothEditor.Subpathtext_3,new Dictionary<string, string>(){
					{"MaxLength","50" },
					{"Tip","详情页内容" },
					{"ToolTip","填写子链接文案的3级title相关内容，该内容用于结合您填写的文案，置入内容详情页中引导消费者点击子链接文案。需与子链接文案语义相关。" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPopularBoothEditor.Subpathurl_3,DefaultTargetUrlDic()),
				GetJwCModel(EContentType.Radios, SEMSeniorPopularBoothEditor.Pause,new Dictionary<string, string>(){
					{"DataSource", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) },
					{"Width","540" }

				}),
				GetJwCModel(EContentType.Radios, SEMSeniorPopularBoothEditor.ShowMode,new Dictionary<string, string>(){
					{"DataSource", MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource()) },
					{"Width","540" }

				}),
					}, null, null, null, null);
			}
			catch (Exception ex)
			{
				// The error and its exception are logged before the fallback value is returned.
				Logger.Error("获取非com推广模板失败", ex);
				// Callers get null instead of an exception and must check for it before using the
				// template.
				return null;
			}
		}
		/// <summary>
		///资质1+N
		/// </summary>
		/// <returns></returns>
		private static string QualificationOneN()
		{
			// As in QualificationBrand, every construction and serialization step runs under this
			// try.
			try
			{
				// A shorter layout with 9 entries, keyed from SEMSeniorPTMixedEditor: the title;
				// target and show URLs; one required image; three required selected-word fields of
				// at most 20 chars each; then the same Pause and ShowMode radios. The title
				// entry's options match QualificationBrand's, so a change to one may need to be
				// copied to the other.
				return SerializeObject(new List<JwCModel>{

				GetJwCModel(EContentType.Text, SEMSeniorPTMixedEditor.Title,new Dictionary<string, string>() {
					{"MaxLength","30" },
					{"Tip","各词性需要以、隔开\n例:范德科技股份、范德萨放大、范德萨" },
					{"ToolTip","填写资质品牌词，填写后需要通过审抹方可投放。消费者搜索包含您填写的词,并且内容质量符合要求的信息，将获得包含标题的优质网站推广内容投放机会。同时在文章内容中对您填写的词进行重点强调，吸引更多关注" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" },
				}),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPTMixedEditor.Targeturl,DefaultTargetUrlDic()),
				GetJwCModel(EContentType.UrlPicker, SEMSeniorPTMixedEditor.Showurl,DefaultShowUrlDic()),
				GetJwCModel(EContentType.ImagePicker, SEMSeniorPTMixedEditor.Picimg,new Dictionary<string, string>(){
					{"Tip","请上传比例＝16:9的图片，格式png，jpg，jpeg，尺寸大于800x450，大小为50~1024 K" },
					{"TooltipImageUrl","/imgs/2_1.png" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPTMixedEditor.Desc1text,new Dictionary<string, string>(){
					{"MaxLength","20" },
					{"Tip","精选词" },
					{"ToolTip","填写后需要通过审抹方可投放。消费者搜索时，内容质量符合要求的信息，将获得精选词相关内容投放机会。同时在内容中对填写的精选词进行强调，吸引更多消费者关注。需与精选词语义相关" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPTMixedEditor.Desc2text,new Dictionary<string, string>(){
					{"MaxLength","20" },
					{"Tip","精选词" },
					{"ToolTip","填写后需要通过审抹方可投放。消费者搜索时，内容质量符合要求的信息，将获得精选词相关内容投放机会。同时在内容中对填写的精选词进行强调，吸引更多消费者关注。需与精选词语义相关" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Text, SEMSeniorPTMixedEditor.Desc3text,new Dictionary<string, string>(){
					{"MaxLength","20" },
					{"Tip","精选词" },
					{"ToolTip","填写后需要通过审抹方可投放。消费者搜索时，内容质量符合要求的信息，将获得精选词相关内容投放机会。同时在内容中对填写的精选词进行强调，吸引更多消费者关注。需与精选词语义相关" },
					{"TipsColor","Red" },
					{"Required","true" },
					{"Width","540" }
				}),
				GetJwCModel(EContentType.Radios, SEMSeniorPTMixedEditor.Pause,new Dictionary<string, string>(){
					{"DataSource", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) },
					{"Width","540" }

				}),
				GetJwCModel(EContentType.Radios, SEMSeniorPTMixedEditor.ShowMode,new Dictionary<string, string>(){
					{"DataSource", MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource()) },
					{"Width","540" }

				}),
					}, null, null, null, null);
			}
			catch (Exception ex)
			{
				// The log message is the same one QualificationBrand writes, so the log text alone
				// does not show which of the two templates failed.
				Logger.Error("获取非com推广模板失败", ex);
				// Null is returned here on failure, just as in QualificationBrand, so callers
				// handle both templates the same way.
				return null;
			}
		}
	}
}
