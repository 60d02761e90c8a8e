using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.HuiChuan.Client.Controls.Component
{
	// Token: 0x02000414 RID: 1044
	public class ComponentSearchThreePicItem : ExGridDataItem
	{
		// Token: 0x06000B00 RID: 2816 RVA: 0x000CD284 File Offset: 0x000CB484
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			// The row key joins the account id and the idea id with an underscore, for example
			// account 12 and idea 345 give "12_345". Both parts are needed because idea ids are
			// only taken from this row's own key. If either getter changes, the key changes with
			// it, and anything that looks rows up by key will stop matching.
			return this.accountid.ToString() + "_" + this.ideaid.ToString();
		}

		// Token: 0x17000876 RID: 2166
		// (get) Token: 0x06000B01 RID: 2817 RVA: 0x000CD2C4 File Offset: 0x000CB4C4
		public string localstatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				StringBuilder stringBuilder = new StringBuilder();
				// The local status column holds a JSON array of status entries. Each entry's error
				// code becomes one line of message text, looked up under the XiaoLu platform with
				// an empty default. A null or empty array gives an empty string, so the cell shows
				// nothing instead of failing.
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentSeacherThreePicEditor.LocalStatus]);
				if (list != null && list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						// AppendLine adds a line break after every message, including the last
						// one. Two entries therefore produce two lines, each ending in a newline.
						stringBuilder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.XiaoLu, list[i].ErrorCode, ""));
					}
				}
				return stringBuilder.ToString();
			}
		}

		// Token: 0x17000877 RID: 2167
		// (get) Token: 0x06000B02 RID: 2818 RVA: 0x000CD32C File Offset: 0x000CB52C
		public long componentid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[ComponentSeacherThreePicEditor.ComponentID];
				if (obj != null)
				{
					// Component ids that are missing or cannot be converted both come out as 0, so
					// 0 means "no usable id".
					return MyConvert.ToLong(obj, 0L);
				}
				return 0L;
			}
		}

		// Token: 0x17000878 RID: 2168
		// (get) Token: 0x06000B03 RID: 2819 RVA: 0x000CD358 File Offset: 0x000CB558
		public int tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The stored object is unboxed directly, not converted, so the tag column must
				// hold a boxed int for this getter to return.
				return (int)this[ComponentSeacherThreePicEditor.EditorTag];
			}
		}

		// Token: 0x17000879 RID: 2169
		// (get) Token: 0x06000B04 RID: 2820 RVA: 0x000CD374 File Offset: 0x000CB574
		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The account id is the id of the row's database index, not a column value.
				// Together with ideaid, it makes up the row key.
				return base.DBIndex.ID;
			}
		}

		// Token: 0x1700087A RID: 2170
		// (get) Token: 0x06000B05 RID: 2821 RVA: 0x000CD3C0 File Offset: 0x000CB5C0
		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
				if (obj != null)
				{
					// A missing account name is shown as an empty string, never as null, so
					// bindings always get text.
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x1700087B RID: 2171
		// (get) Token: 0x06000B06 RID: 2822 RVA: 0x000CD3EC File Offset: 0x000CB5EC
		public long planid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[PlanList.PlanId];
				if (obj != null)
				{
					// The plan id follows the same rule as the component id: missing or not
					// convertible becomes 0.
					return MyConvert.ToLong(obj, 0L);
				}
				return 0L;
			}
		}

		// Token: 0x1700087C RID: 2172
		// (get) Token: 0x06000B07 RID: 2823 RVA: 0x000CD418 File Offset: 0x000CB618
		public string planname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[PlanEditor.PlanName];
				if (obj != null)
				{
					// A missing plan name gives an empty string.
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x1700087D RID: 2173
		// (get) Token: 0x06000B08 RID: 2824 RVA: 0x000CD444 File Offset: 0x000CB644
		public string objectivetype
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The nullable value keeps "no column value" apart from "value 0". A missing value
				// gives an empty cell. A present value that does not parse becomes 0 and is shown
				// as the description of type 0.
				int? num = null;
				object obj = this[GroupEditor.ObjectiveType];
				if (obj != null)
				{
					num = new int?(MyConvert.ToInt(obj, 0));
				}
				if (num != null)
				{
					return ((EObjType)num.Value).ToDesc();
				}
				return "";
			}
		}

		// Token: 0x1700087E RID: 2174
		// (get) Token: 0x06000B09 RID: 2825 RVA: 0x000CD490 File Offset: 0x000CB690
		public long groupid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[GroupList.GroupId];
				if (obj != null)
				{
					// The group id follows the same rule: missing or not convertible becomes 0.
					return MyConvert.ToLong(obj, 0L);
				}
				return 0L;
			}
		}

		// Token: 0x1700087F RID: 2175
		// (get) Token: 0x06000B0A RID: 2826 RVA: 0x000CD4BC File Offset: 0x000CB6BC
		public string groupname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[GroupEditor.GroupName];
				if (obj != null)
				{
					// A missing group name gives an empty string.
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x17000880 RID: 2176
		// (get) Token: 0x06000B0B RID: 2827 RVA: 0x000CD4E8 File Offset: 0x000CB6E8
		public long ideaid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The idea id comes from the first element of the base row key, not from a column.
				// The GetKey getter depends on this value. A value that cannot be converted
				// becomes 0.
				return MyConvert.ToLong(base.Key[0], 0L);
			}
		}

		// Token: 0x17000881 RID: 2177
		// (get) Token: 0x06000B0C RID: 2828 RVA: 0x000CD510 File Offset: 0x000CB710
		public string imageurl1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[ComponentSeacherThreePicEditor.ImageUrl1];
				if (obj != null)
				{
					// The three image URLs are passed through as text. A missing one gives an
					// empty string, so each image slot can be checked for emptiness instead of
					// null.
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x17000882 RID: 2178
		// (get) Token: 0x06000B0D RID: 2829 RVA: 0x000CD53C File Offset: 0x000CB73C
		public string imageurl2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[ComponentSeacherThreePicEditor.ImageUrl2];
				if (obj != null)
				{
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x17000883 RID: 2179
		// (get) Token: 0x06000B0E RID: 2830 RVA: 0x000CD568 File Offset: 0x000CB768
		public string imageurl3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[ComponentSeacherThreePicEditor.ImageUrl3];
				if (obj != null)
				{
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x17000884 RID: 2180
		// (get) Token: 0x06000B0F RID: 2831 RVA: 0x000CD594 File Offset: 0x000CB794
		public string componentlevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A missing level gives an empty cell before any parsing happens, so the bindings
				// JSON is never read for such rows.
				object obj = this[ComponentSeacherThreePicEditor.ComponentLevel];
				if (obj == null)
				{
					return "";
				}
				EComponentBindLevel ecomponentBindLevel = (EComponentBindLevel)MyConvert.ToInt(obj, 0);
				// The bindings column is parsed as a JSON list of ids, with an empty list as the
				// fallback. Only its Count is used, and only for levels other than Unit and None.
				// For example, "[11,22,33]" yields 3, so the result is "3" followed by that
				// level's binder text. An empty bindings string produces a count of 0 rather than
				// an error.
				List<long> list = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
				// The order of these checks matters. Unit returns the binder text with no count.
				// None returns fixed text for every plan. Every other level prefixes the count of
				// bound ids. A new bind level therefore gets the counted form by default.
				if (ecomponentBindLevel == EComponentBindLevel.Unit)
				{
					return ecomponentBindLevel.GetAttachBinderData();
				}
				if (ecomponentBindLevel == EComponentBindLevel.None)
				{
					return "全部计划";
				}
				return string.Format("{0}{1}", list.Count, ecomponentBindLevel.GetAttachBinderData());
			}
		}

		// Token: 0x17000885 RID: 2181
		// (get) Token: 0x06000B10 RID: 2832 RVA: 0x000CD604 File Offset: 0x000CB804
		public string componentbindings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object obj = this[ComponentSeacherThreePicEditor.ComponentBindings];
				if (obj != null)
				{
					// The raw bindings text is exposed as well. The componentlevel getter parses
					// it as a JSON list of ids, so it has to stay a JSON array string.
					return obj.ToString();
				}
				return "";
			}
		}

		// Token: 0x17000886 RID: 2182
		// (get) Token: 0x06000B11 RID: 2833 RVA: 0x000CD630 File Offset: 0x000CB830
		public string status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int? num = null;
				// This getter reads the raw reader value so that both a null value and DBNull
				// count as missing. In either case the cell is empty, instead of turning into
				// status 0.
				DataReaderValue dataReaderValue = this[ComponentSeacherThreePicEditor.Status];
				if (dataReaderValue.Value != null && !dataReaderValue.Value.Equals(DBNull.Value))
				{
					// The value is cast to string before it is converted to an int. A text that
					// does not parse falls back to 0, which is then shown as the description of
					// status 0.
					num = new int?(MyConvert.ToInt((string)dataReaderValue, 0));
				}
				if (num != null)
				{
					return ((EComponentStatus)num.Value).ToDesc();
				}
				return "";
			}
		}

		// Token: 0x17000887 RID: 2183
		// (get) Token: 0x06000B12 RID: 2834 RVA: 0x000CD688 File Offset: 0x000CB888
		public string pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The component's own pause column is turned into display text by the shared pause
				// helper.
				return CommonTypeManager.GetPauseDesc(this[ComponentSeacherThreePicEditor.Pause]);
			}
		}

		// Token: 0x17000888 RID: 2184
		// (get) Token: 0x06000B13 RID: 2835 RVA: 0x000CD6A8 File Offset: 0x000CB8A8
		public bool vpause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// This flag reads the pause column of the group editor, not the component's own
				// pause column that the pause getter reads. It is true only when that value
				// converts to exactly 1. Anything else, including a missing or unparsable value,
				// gives false.
				return MyConvert.ToInt(this[GroupEditor.Pause], 0) == 1;
			}
		}

		// Token: 0x17000889 RID: 2185
		// (get) Token: 0x06000B14 RID: 2836 RVA: 0x000CD6D0 File Offset: 0x000CB8D0
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The report figures below come in three display kinds. Counts use the Long
				// formatter, amounts and per-action costs use Double, and rates use DoublePercent.
				// A new column should use the same formatter as its siblings so the grid stays
				// consistent.
				return DisplayHelper.Long(this[IdeaReportStatis.Display]);
			}
		}

		// Token: 0x1700088A RID: 2186
		// (get) Token: 0x06000B15 RID: 2837 RVA: 0x000CD6F0 File Offset: 0x000CB8F0
		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Click]);
			}
		}

		// Token: 0x1700088B RID: 2187
		// (get) Token: 0x06000B16 RID: 2838 RVA: 0x000CD710 File Offset: 0x000CB910
		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Cost is an amount, so it goes through the Double formatter, not the count
				// formatter.
				return DisplayHelper.Double(this[IdeaReportStatis.Cost]);
			}
		}

		// Token: 0x1700088C RID: 2188
		// (get) Token: 0x06000B17 RID: 2839 RVA: 0x000CD730 File Offset: 0x000CB930
		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// CTR is a rate and uses the percent formatter, like every _cvr and _ctr column
				// below.
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]);
			}
		}

		// Token: 0x1700088D RID: 2189
		// (get) Token: 0x06000B18 RID: 2840 RVA: 0x000CD750 File Offset: 0x000CB950
		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// CPC and CPM are per-unit amounts, so they use the Double formatter.
				return DisplayHelper.Double(this[IdeaReportStatis.CPC]);
			}
		}

		// Token: 0x1700088E RID: 2190
		// (get) Token: 0x06000B19 RID: 2841 RVA: 0x000CD770 File Offset: 0x000CB970
		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.CPM]);
			}
		}

		// Token: 0x1700088F RID: 2191
		// (get) Token: 0x06000B1A RID: 2842 RVA: 0x000CD790 File Offset: 0x000CB990
		public string deepbindingconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The conversion counts from here through other_conversion are all shown as whole
				// numbers.
				return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]);
			}
		}

		// Token: 0x17000890 RID: 2192
		// (get) Token: 0x06000B1B RID: 2843 RVA: 0x000CD7B0 File Offset: 0x000CB9B0
		public string bindingconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]);
			}
		}

		// Token: 0x17000891 RID: 2193
		// (get) Token: 0x06000B1C RID: 2844 RVA: 0x000CD7D0 File Offset: 0x000CB9D0
		public string downloadcreate_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]);
			}
		}

		// Token: 0x17000892 RID: 2194
		// (get) Token: 0x06000B1D RID: 2845 RVA: 0x000CD7F0 File Offset: 0x000CB9F0
		public string downloaded_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]);
			}
		}

		// Token: 0x17000893 RID: 2195
		// (get) Token: 0x06000B1E RID: 2846 RVA: 0x000CD810 File Offset: 0x000CBA10
		public string activate_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]);
			}
		}

		// Token: 0x17000894 RID: 2196
		// (get) Token: 0x06000B1F RID: 2847 RVA: 0x000CD830 File Offset: 0x000CBA30
		public string completeregistrationapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
			}
		}

		// Token: 0x17000895 RID: 2197
		// (get) Token: 0x06000B20 RID: 2848 RVA: 0x000CD850 File Offset: 0x000CBA50
		public string addtocartapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]);
			}
		}

		// Token: 0x17000896 RID: 2198
		// (get) Token: 0x06000B21 RID: 2849 RVA: 0x000CD870 File Offset: 0x000CBA70
		public string purchaseapi_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]);
			}
		}

		// Token: 0x17000897 RID: 2199
		// (get) Token: 0x06000B22 RID: 2850 RVA: 0x000CD890 File Offset: 0x000CBA90
		public string retained_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]);
			}
		}

		// Token: 0x17000898 RID: 2200
		// (get) Token: 0x06000B23 RID: 2851 RVA: 0x000CD8B0 File Offset: 0x000CBAB0
		public string viewcontent_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]);
			}
		}

		// Token: 0x17000899 RID: 2201
		// (get) Token: 0x06000B24 RID: 2852 RVA: 0x000CD8D0 File Offset: 0x000CBAD0
		public string search_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]);
			}
		}

		// Token: 0x1700089A RID: 2202
		// (get) Token: 0x06000B25 RID: 2853 RVA: 0x000CD8F0 File Offset: 0x000CBAF0
		public string formsubmit_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]);
			}
		}

		// Token: 0x1700089B RID: 2203
		// (get) Token: 0x06000B26 RID: 2854 RVA: 0x000CD910 File Offset: 0x000CBB10
		public string phone_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]);
			}
		}

		// Token: 0x1700089C RID: 2204
		// (get) Token: 0x06000B27 RID: 2855 RVA: 0x000CD930 File Offset: 0x000CBB30
		public string download_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]);
			}
		}

		// Token: 0x1700089D RID: 2205
		// (get) Token: 0x06000B28 RID: 2856 RVA: 0x000CD950 File Offset: 0x000CBB50
		public string addtocart_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]);
			}
		}

		// Token: 0x1700089E RID: 2206
		// (get) Token: 0x06000B29 RID: 2857 RVA: 0x000CD970 File Offset: 0x000CBB70
		public string addtowishlist_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]);
			}
		}

		// Token: 0x1700089F RID: 2207
		// (get) Token: 0x06000B2A RID: 2858 RVA: 0x000CD990 File Offset: 0x000CBB90
		public string initiatecheckout_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]);
			}
		}

		// Token: 0x170008A0 RID: 2208
		// (get) Token: 0x06000B2B RID: 2859 RVA: 0x000CD9B0 File Offset: 0x000CBBB0
		public string purchase_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]);
			}
		}

		// Token: 0x170008A1 RID: 2209
		// (get) Token: 0x06000B2C RID: 2860 RVA: 0x000CD9D0 File Offset: 0x000CBBD0
		public string completeregistration_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]);
			}
		}

		// Token: 0x170008A2 RID: 2210
		// (get) Token: 0x06000B2D RID: 2861 RVA: 0x000CD9F0 File Offset: 0x000CBBF0
		public string consult_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]);
			}
		}

		// Token: 0x170008A3 RID: 2211
		// (get) Token: 0x06000B2E RID: 2862 RVA: 0x000CDA10 File Offset: 0x000CBC10
		public string other_conversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]);
			}
		}

		// Token: 0x170008A4 RID: 2212
		// (get) Token: 0x06000B2F RID: 2863 RVA: 0x000CDA30 File Offset: 0x000CBC30
		public string scheme_schemenum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Scheme counts and attached-creative counts are whole numbers as well.
				return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]);
			}
		}

		// Token: 0x170008A5 RID: 2213
		// (get) Token: 0x06000B30 RID: 2864 RVA: 0x000CDA50 File Offset: 0x000CBC50
		public string attachcreative_phoneclick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]);
			}
		}

		// Token: 0x170008A6 RID: 2214
		// (get) Token: 0x06000B31 RID: 2865 RVA: 0x000CDA70 File Offset: 0x000CBC70
		public string attachcreative_formsubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]);
			}
		}

		// Token: 0x170008A7 RID: 2215
		// (get) Token: 0x06000B32 RID: 2866 RVA: 0x000CDA90 File Offset: 0x000CBC90
		public string sevendayconsume
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The seven-day and one-day consume and state columns use the count formatter,
				// even though some of them hold amounts. Switching them to Double would change how
				// they look in the grid.
				return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]);
			}
		}

		// Token: 0x170008A8 RID: 2216
		// (get) Token: 0x06000B33 RID: 2867 RVA: 0x000CDAB0 File Offset: 0x000CBCB0
		public string sevendayconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]);
			}
		}

		// Token: 0x170008A9 RID: 2217
		// (get) Token: 0x06000B34 RID: 2868 RVA: 0x000CDAD0 File Offset: 0x000CBCD0
		public string sevendaycoststate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]);
			}
		}

		// Token: 0x170008AA RID: 2218
		// (get) Token: 0x06000B35 RID: 2869 RVA: 0x000CDAF0 File Offset: 0x000CBCF0
		public string sevendaydeepconversion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]);
			}
		}

		// Token: 0x170008AB RID: 2219
		// (get) Token: 0x06000B36 RID: 2870 RVA: 0x000CDB10 File Offset: 0x000CBD10
		public string daycoststate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]);
			}
		}

		// Token: 0x170008AC RID: 2220
		// (get) Token: 0x06000B37 RID: 2871 RVA: 0x000CDB30 File Offset: 0x000CBD30
		public string acceptamount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The accept amount and the total amount are money values, so they use the Double
				// formatter.
				return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]);
			}
		}

		// Token: 0x170008AD RID: 2221
		// (get) Token: 0x06000B38 RID: 2872 RVA: 0x000CDB50 File Offset: 0x000CBD50
		public string paidstate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The paid state is shown as a count, while the paid rate next to it uses Double,
				// not the percent formatter.
				return DisplayHelper.Long(this[IdeaReportStatis.PaidState]);
			}
		}

		// Token: 0x170008AE RID: 2222
		// (get) Token: 0x06000B39 RID: 2873 RVA: 0x000CDB70 File Offset: 0x000CBD70
		public string amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Amount]);
			}
		}

		// Token: 0x170008AF RID: 2223
		// (get) Token: 0x06000B3A RID: 2874 RVA: 0x000CDB90 File Offset: 0x000CBD90
		public string paidrate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]);
			}
		}

		// Token: 0x170008B0 RID: 2224
		// (get) Token: 0x06000B3B RID: 2875 RVA: 0x000CDBB0 File Offset: 0x000CBDB0
		public string video_playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Video play counts at each progress mark are whole numbers.
				return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]);
			}
		}

		// Token: 0x170008B1 RID: 2225
		// (get) Token: 0x06000B3C RID: 2876 RVA: 0x000CDBD0 File Offset: 0x000CBDD0
		public string video_effectplaynum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]);
			}
		}

		// Token: 0x170008B2 RID: 2226
		// (get) Token: 0x06000B3D RID: 2877 RVA: 0x000CDBF0 File Offset: 0x000CBDF0
		public string video_p25playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]);
			}
		}

		// Token: 0x170008B3 RID: 2227
		// (get) Token: 0x06000B3E RID: 2878 RVA: 0x000CDC10 File Offset: 0x000CBE10
		public string video_p50playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]);
			}
		}

		// Token: 0x170008B4 RID: 2228
		// (get) Token: 0x06000B3F RID: 2879 RVA: 0x000CDC30 File Offset: 0x000CBE30
		public string video_p75playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]);
			}
		}

		// Token: 0x170008B5 RID: 2229
		// (get) Token: 0x06000B40 RID: 2880 RVA: 0x000CDC50 File Offset: 0x000CBE50
		public string video_p90playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]);
			}
		}

		// Token: 0x170008B6 RID: 2230
		// (get) Token: 0x06000B41 RID: 2881 RVA: 0x000CDC70 File Offset: 0x000CBE70
		public string video_p100playnum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]);
			}
		}

		// Token: 0x170008B7 RID: 2231
		// (get) Token: 0x06000B42 RID: 2882 RVA: 0x000CDC90 File Offset: 0x000CBE90
		public string video_viewtimecvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The video view-time conversion rate is shown as a percentage.
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]);
			}
		}

		// Token: 0x170008B8 RID: 2232
		// (get) Token: 0x06000B43 RID: 2883 RVA: 0x000CDCB0 File Offset: 0x000CBEB0
		public string bindingcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Each conversion type below has a _cvr column, which uses the percent formatter,
				// and a _cpa column, which uses Double. Keep these pairs together when adding a
				// type.
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]);
			}
		}

		// Token: 0x170008B9 RID: 2233
		// (get) Token: 0x06000B44 RID: 2884 RVA: 0x000CDCD0 File Offset: 0x000CBED0
		public string bindingcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]);
			}
		}

		// Token: 0x170008BA RID: 2234
		// (get) Token: 0x06000B45 RID: 2885 RVA: 0x000CDCF0 File Offset: 0x000CBEF0
		public string deepbindingcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]);
			}
		}

		// Token: 0x170008BB RID: 2235
		// (get) Token: 0x06000B46 RID: 2886 RVA: 0x000CDD10 File Offset: 0x000CBF10
		public string deepbindingcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]);
			}
		}

		// Token: 0x170008BC RID: 2236
		// (get) Token: 0x06000B47 RID: 2887 RVA: 0x000CDD30 File Offset: 0x000CBF30
		public string downloadcreate_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]);
			}
		}

		// Token: 0x170008BD RID: 2237
		// (get) Token: 0x06000B48 RID: 2888 RVA: 0x000CDD50 File Offset: 0x000CBF50
		public string downloadcreate_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]);
			}
		}

		// Token: 0x170008BE RID: 2238
		// (get) Token: 0x06000B49 RID: 2889 RVA: 0x000CDD70 File Offset: 0x000CBF70
		public string downloaded_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]);
			}
		}

		// Token: 0x170008BF RID: 2239
		// (get) Token: 0x06000B4A RID: 2890 RVA: 0x000CDD90 File Offset: 0x000CBF90
		public string downloaded_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]);
			}
		}

		// Token: 0x170008C0 RID: 2240
		// (get) Token: 0x06000B4B RID: 2891 RVA: 0x000CDDB0 File Offset: 0x000CBFB0
		public string activate_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]);
			}
		}

		// Token: 0x170008C1 RID: 2241
		// (get) Token: 0x06000B4C RID: 2892 RVA: 0x000CDDD0 File Offset: 0x000CBFD0
		public string activate_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]);
			}
		}

		// Token: 0x170008C2 RID: 2242
		// (get) Token: 0x06000B4D RID: 2893 RVA: 0x000CDDF0 File Offset: 0x000CBFF0
		public string completeregistrationapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
			}
		}

		// Token: 0x170008C3 RID: 2243
		// (get) Token: 0x06000B4E RID: 2894 RVA: 0x000CDE10 File Offset: 0x000CC010
		public string completeregistrationapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
			}
		}

		// Token: 0x170008C4 RID: 2244
		// (get) Token: 0x06000B4F RID: 2895 RVA: 0x000CDE30 File Offset: 0x000CC030
		public string addtocartapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]);
			}
		}

		// Token: 0x170008C5 RID: 2245
		// (get) Token: 0x06000B50 RID: 2896 RVA: 0x000CDE50 File Offset: 0x000CC050
		public string addtocartapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]);
			}
		}

		// Token: 0x170008C6 RID: 2246
		// (get) Token: 0x06000B51 RID: 2897 RVA: 0x000CDE70 File Offset: 0x000CC070
		public string purchaseapi_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]);
			}
		}

		// Token: 0x170008C7 RID: 2247
		// (get) Token: 0x06000B52 RID: 2898 RVA: 0x000CDE90 File Offset: 0x000CC090
		public string purchaseapi_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]);
			}
		}

		// Token: 0x170008C8 RID: 2248
		// (get) Token: 0x06000B53 RID: 2899 RVA: 0x000CDEB0 File Offset: 0x000CC0B0
		public string retained_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]);
			}
		}

		// Token: 0x170008C9 RID: 2249
		// (get) Token: 0x06000B54 RID: 2900 RVA: 0x000CDED0 File Offset: 0x000CC0D0
		public string retained_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]);
			}
		}

		// Token: 0x170008CA RID: 2250
		// (get) Token: 0x06000B55 RID: 2901 RVA: 0x000CDEF0 File Offset: 0x000CC0F0
		public string viewcontent_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]);
			}
		}

		// Token: 0x170008CB RID: 2251
		// (get) Token: 0x06000B56 RID: 2902 RVA: 0x000CDF10 File Offset: 0x000CC110
		public string viewcontent_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]);
			}
		}

		// Token: 0x170008CC RID: 2252
		// (get) Token: 0x06000B57 RID: 2903 RVA: 0x000CDF30 File Offset: 0x000CC130
		public string search_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]);
			}
		}

		// Token: 0x170008CD RID: 2253
		// (get) Token: 0x06000B58 RID: 2904 RVA: 0x000CDF50 File Offset: 0x000CC150
		public string search_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]);
			}
		}

		// Token: 0x170008CE RID: 2254
		// (get) Token: 0x06000B59 RID: 2905 RVA: 0x000CDF70 File Offset: 0x000CC170
		public string formsubmit_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]);
			}
		}

		// Token: 0x170008CF RID: 2255
		// (get) Token: 0x06000B5A RID: 2906 RVA: 0x000CDF90 File Offset: 0x000CC190
		public string formsubmit_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]);
			}
		}

		// Token: 0x170008D0 RID: 2256
		// (get) Token: 0x06000B5B RID: 2907 RVA: 0x000CDFB0 File Offset: 0x000CC1B0
		public string phone_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]);
			}
		}

		// Token: 0x170008D1 RID: 2257
		// (get) Token: 0x06000B5C RID: 2908 RVA: 0x000CDFD0 File Offset: 0x000CC1D0
		public string phone_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]);
			}
		}

		// Token: 0x170008D2 RID: 2258
		// (get) Token: 0x06000B5D RID: 2909 RVA: 0x000CDFF0 File Offset: 0x000CC1F0
		public string download_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]);
			}
		}

		// Token: 0x170008D3 RID: 2259
		// (get) Token: 0x06000B5E RID: 2910 RVA: 0x000CE010 File Offset: 0x000CC210
		public string download_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]);
			}
		}

		// Token: 0x170008D4 RID: 2260
		// (get) Token: 0x06000B5F RID: 2911 RVA: 0x000CE030 File Offset: 0x000CC230
		public string addtocart_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]);
			}
		}

		// Token: 0x170008D5 RID: 2261
		// (get) Token: 0x06000B60 RID: 2912 RVA: 0x000CE050 File Offset: 0x000CC250
		public string addtocart_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]);
			}
		}

		// Token: 0x170008D6 RID: 2262
		// (get) Token: 0x06000B61 RID: 2913 RVA: 0x000CE070 File Offset: 0x000CC270
		public string addtowishlist_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]);
			}
		}

		// Token: 0x170008D7 RID: 2263
		// (get) Token: 0x06000B62 RID: 2914 RVA: 0x000CE090 File Offset: 0x000CC290
		public string addtowishlist_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]);
			}
		}

		// Token: 0x170008D8 RID: 2264
		// (get) Token: 0x06000B63 RID: 2915 RVA: 0x000CE0B0 File Offset: 0x000CC2B0
		public string initiatecheckout_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]);
			}
		}

		// Token: 0x170008D9 RID: 2265
		// (get) Token: 0x06000B64 RID: 2916 RVA: 0x000CE0D0 File Offset: 0x000CC2D0
		public string initiatecheckout_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]);
			}
		}

		// Token: 0x170008DA RID: 2266
		// (get) Token: 0x06000B65 RID: 2917 RVA: 0x000CE0F0 File Offset: 0x000CC2F0
		public string purchase_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]);
			}
		}

		// Token: 0x170008DB RID: 2267
		// (get) Token: 0x06000B66 RID: 2918 RVA: 0x000CE110 File Offset: 0x000CC310
		public string purchase_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]);
			}
		}

		// Token: 0x170008DC RID: 2268
		// (get) Token: 0x06000B67 RID: 2919 RVA: 0x000CE130 File Offset: 0x000CC330
		public string completeregistration_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]);
			}
		}

		// Token: 0x170008DD RID: 2269
		// (get) Token: 0x06000B68 RID: 2920 RVA: 0x000CE150 File Offset: 0x000CC350
		public string completeregistration_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]);
			}
		}

		// Token: 0x170008DE RID: 2270
		// (get) Token: 0x06000B69 RID: 2921 RVA: 0x000CE170 File Offset: 0x000CC370
		public string consult_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]);
			}
		}

		// Token: 0x170008DF RID: 2271
		// (get) Token: 0x06000B6A RID: 2922 RVA: 0x000CE190 File Offset: 0x000CC390
		public string consult_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]);
			}
		}

		// Token: 0x170008E0 RID: 2272
		// (get) Token: 0x06000B6B RID: 2923 RVA: 0x000CE1B0 File Offset: 0x000CC3B0
		public string other_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]);
			}
		}

		// Token: 0x170008E1 RID: 2273
		// (get) Token: 0x06000B6C RID: 2924 RVA: 0x000CE1D0 File Offset: 0x000CC3D0
		public string other_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]);
			}
		}

		// Token: 0x170008E2 RID: 2274
		// (get) Token: 0x06000B6D RID: 2925 RVA: 0x000CE1F0 File Offset: 0x000CC3F0
		public string scheme_cvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]);
			}
		}

		// Token: 0x170008E3 RID: 2275
		// (get) Token: 0x06000B6E RID: 2926 RVA: 0x000CE210 File Offset: 0x000CC410
		public string scheme_cpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]);
			}
		}

		// Token: 0x170008E4 RID: 2276
		// (get) Token: 0x06000B6F RID: 2927 RVA: 0x000CE230 File Offset: 0x000CC430
		public string sevendaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The seven-day rate and cost follow the same cvr/cpa split.
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]);
			}
		}

		// Token: 0x170008E5 RID: 2277
		// (get) Token: 0x06000B70 RID: 2928 RVA: 0x000CE250 File Offset: 0x000CC450
		public string sevendaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]);
			}
		}

		// Token: 0x170008E6 RID: 2278
		// (get) Token: 0x06000B71 RID: 2929 RVA: 0x000CE270 File Offset: 0x000CC470
		public string sevendaydeepcvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]);
			}
		}

		// Token: 0x170008E7 RID: 2279
		// (get) Token: 0x06000B72 RID: 2930 RVA: 0x000CE290 File Offset: 0x000CC490
		public string sevendaydeepcpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]);
			}
		}

		// Token: 0x170008E8 RID: 2280
		// (get) Token: 0x06000B73 RID: 2931 RVA: 0x000CE2B0 File Offset: 0x000CC4B0
		public string video_effectplaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The video effect-play and finish-play figures follow the cvr/cpa split too.
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]);
			}
		}

		// Token: 0x170008E9 RID: 2281
		// (get) Token: 0x06000B74 RID: 2932 RVA: 0x000CE2D0 File Offset: 0x000CC4D0
		public string video_effectplaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]);
			}
		}

		// Token: 0x170008EA RID: 2282
		// (get) Token: 0x06000B75 RID: 2933 RVA: 0x000CE2F0 File Offset: 0x000CC4F0
		public string video_finishplaycvr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]);
			}
		}

		// Token: 0x170008EB RID: 2283
		// (get) Token: 0x06000B76 RID: 2934 RVA: 0x000CE310 File Offset: 0x000CC510
		public string video_finishplaycpa
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]);
			}
		}

		// Token: 0x170008EC RID: 2284
		// (get) Token: 0x06000B77 RID: 2935 RVA: 0x000CE330 File Offset: 0x000CC530
		public string attachcreative_phonectr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The click-through rates for attached creatives are rates, so they use the
				// percent formatter.
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]);
			}
		}

		// Token: 0x170008ED RID: 2285
		// (get) Token: 0x06000B78 RID: 2936 RVA: 0x000CE350 File Offset: 0x000CC550
		public string attachcreative_formctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]);
			}
		}
	}
}
