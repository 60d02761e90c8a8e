/*
 * Builds the JSON definitions for two editor layouts in the same way. Each method creates a list
 * of content models with CreateContent: a content type (Text, Link or Img), a field from its
 * SEMSenior…Editor class, an attribute dictionary, and an empty final argument. It passes that
 * list to BuildEditorJson together with the editor class's Pause, ShowMode and State values and a
 * null last argument. Any exception is logged and the method returns null. The two methods share
 * no state, so they can be called in any order, but callers have to handle a null result.
 */
namespace Prilarix.HuiChuan.Client
{
	using global::Prilarix.Common;
	using global::Prilarix.Data.V3;
	using global::Prilarix.Data.V3.Huichuan;
	using global::Prilarix.ExControl;
	using global::Prilarix.ExControl.Models;
	using global::Prilarix.HuiChuan;
	using global::Prilarix.SDKV3.Huichuan;
	using global::Prilarix.SDKV3.Ellanix;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Data;
	using global::System.Diagnostics;
	using global::System.Linq;
	using global::System.Runtime.CompilerServices;
    
	public partial class ControlHelper
	{
		/// <summary>
		/// NoInlining keeps this method as its own JIT frame, so it shows up by name in stack
		/// traces and logged exceptions. The method returns the hotspot editor definition produced
		/// by BuildEditorJson. It returns null if anything in building that definition throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string BuildHotspotEditorJson()
		{
			// The try block covers building the list as well as calling BuildEditorJson. An
			// exception from StringTable.Get, CreateContent, DefaultTargetUrlDic or
			// DefaultShowUrlDic is caught the same way as one from serialization.
			try
			{
				// The list has 20 entries, passed in this order. First come Title and Desctext,
				// whose attribute sets differ only in the value under key 792 (1054 against 898).
				// Next are the Targeturl and Showurl links, then Tag1h1 to Tag3h1, which share one
				// three-key set. Three groups follow, each with three Subpathtext entries and then
				// its Subpathurl link. Picimg comes last. Each inline dictionary is filled through
				// Add, so if two keys resolve to the same string, Add throws ArgumentException and
				// the method returns null.
				return ControlHelper.BuildEditorJson(new List<JwCModel>
				{
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Title, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(784)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1054)
						},
						{
							StringTable.Get(816),
							StringTable.Get(756)
						},
						{
							StringTable.Get(858),
							StringTable.Get(756)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Desctext, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(784)
						},
						{
							StringTable.Get(792),
							StringTable.Get(898)
						},
						{
							StringTable.Get(816),
							StringTable.Get(756)
						},
						{
							StringTable.Get(858),
							StringTable.Get(756)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorHotspotEditor.Targeturl, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorHotspotEditor.Showurl, ControlHelper.DefaultShowUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Tag1h1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(914)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Tag2h1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(914)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Tag3h1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(914)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_1_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_1_2, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_1_3, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorHotspotEditor.Subpathurl_1, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_2_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_2_2, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_2_3, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorHotspotEditor.Subpathurl_2, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_3_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_3_2, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_3_3, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(1476)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1124)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorHotspotEditor.Subpathurl_3, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Img, SEMSeniorHotspotEditor.Picimg, new Dictionary<string, string>
					{
						{
							StringTable.Get(1228),
							StringTable.Get(1382)
						},
						{
							StringTable.Get(1252),
							StringTable.Get(1382)
						},
						{
							StringTable.Get(1278),
							StringTable.Get(1294)
						},
						{
							StringTable.Get(1312),
							StringTable.Get(1334)
						},
						{
							StringTable.Get(1344),
							StringTable.Get(984)
						}
					}, "")
				}, SEMSeniorHotspotEditor.Pause, SEMSeniorHotspotEditor.ShowMode, SEMSeniorHotspotEditor.State, null);
			}
			catch (Exception ex)
			{
				// The logged message comes from StringTable entry 5540, and the exception object
				// goes with it so the stack trace is kept. The exception is not rethrown.
				JwClientLogger.UltimatelyHelper.PowerLogger.Error(StringTable.Get(5540), ex);
			}
			// This line runs only after the catch block, because a successful try returns early. A
			// null result can therefore mean a logged failure, or that BuildEditorJson itself
			// returned null.
			return null;
		}
		/// <summary>
		/// Same pattern as the hotspot builder, using the fields and the Pause, ShowMode and State
		/// values of SEMSeniorServerBookEditor instead. The attribute dictionaries and default link
		/// dictionaries are built the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string BuildServerBookEditorJson()
		{
			// As in the hotspot builder, every step of building the list happens inside this try.
			// A failure in any single entry abandons the whole definition.
			try
			{
				// This list has 14 entries. Title, Desctext, Targeturl and Showurl match the
				// hotspot layout. Then come three groups, each made of a Subpathh1_n heading (key
				// 792 set to 1870), a Subpathh1_n_1 entry (key 792 set to 914, the tag style used
				// by the hotspot editor) and a Subpathurl_n link. Picimg comes last with the same
				// five-key image attributes, where keys 1228 and 1252 share value 1382.
				return ControlHelper.BuildEditorJson(new List<JwCModel>
				{
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Title, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(784)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1054)
						},
						{
							StringTable.Get(816),
							StringTable.Get(756)
						},
						{
							StringTable.Get(858),
							StringTable.Get(756)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Desctext, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(784)
						},
						{
							StringTable.Get(792),
							StringTable.Get(898)
						},
						{
							StringTable.Get(816),
							StringTable.Get(756)
						},
						{
							StringTable.Get(858),
							StringTable.Get(756)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorServerBookEditor.Targeturl, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorServerBookEditor.Showurl, ControlHelper.DefaultShowUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Subpathh1_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1870)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Subpathh1_1_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(914)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorServerBookEditor.Subpathurl_1, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Subpathh1_2, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1870)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Subpathh1_2_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(914)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorServerBookEditor.Subpathurl_2, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Subpathh1_3, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(1870)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Text, SEMSeniorServerBookEditor.Subpathh1_3_1, new Dictionary<string, string>
					{
						{
							StringTable.Get(728),
							StringTable.Get(756)
						},
						{
							StringTable.Get(768),
							StringTable.Get(908)
						},
						{
							StringTable.Get(792),
							StringTable.Get(914)
						}
					}, ""),
					ControlHelper.CreateContent(EContentType.Link, SEMSeniorServerBookEditor.Subpathurl_3, ControlHelper.DefaultTargetUrlDic(), ""),
					ControlHelper.CreateContent(EContentType.Img, SEMSeniorServerBookEditor.Picimg, new Dictionary<string, string>
					{
						{
							StringTable.Get(1228),
							StringTable.Get(1382)
						},
						{
							StringTable.Get(1252),
							StringTable.Get(1382)
						},
						{
							StringTable.Get(1278),
							StringTable.Get(1294)
						},
						{
							StringTable.Get(1312),
							StringTable.Get(1334)
						},
						{
							StringTable.Get(1344),
							StringTable.Get(984)
						}
					}, "")
				}, SEMSeniorServerBookEditor.Pause, SEMSeniorServerBookEditor.ShowMode, SEMSeniorServerBookEditor.State, null);
			}
			catch (Exception ex)
			{
				// The logged message uses StringTable entry 5596 rather than 5540, so log lines
				// show which of the two builders failed.
				JwClientLogger.UltimatelyHelper.PowerLogger.Error(StringTable.Get(5596), ex);
			}
			// As in the hotspot builder, this null is reached only after a caught exception. A
			// successful call returns from inside the try.
			return null;
		}
	}
}
