/*
 * Presents one row of a per-day creative report as read-only properties for a grid to show, mostly
 * as display strings. Row identity comes from the base item's DBIndex (Plat and ID) and its
 * two-part Key. Text columns read account, creative, group and plan cells and fall back to the
 * index-0 value of Dog.ZcDqW5MFQkU6BqcILl2 when a cell is null. Metric columns cast their cells to
 * nullable long or double and hand them to DisplayHelper.Long, Double or DoublePercent. A run of
 * IdeaReportConvert counts is formatted only when platid is 0, and the class keeps no fields, so
 * each property read goes back to the base item.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using HuiChuanData = Prilarix.Data.V3.HuiChuan;


using System.Runtime.CompilerServices;


namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// A grid row over a creative's report data for one day. It adds no storage and no setters, so
    /// every property reflects whatever the base ExGridDataItem holds at the moment it is read.
    /// Each cell is reached through the base indexer with a field constant from the HuiChuanData
    /// alias, and the result depends on that cell holding the boxed type the cast expects.
    /// </summary>
    public class BaseReportIdeaDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key by joining four parts in a fixed order: platid, accountid, Key[0] and
        /// Key[1], with the index-0 Dog value placed between each pair. For example, platid 0,
        /// accountid 12345 and key parts A and B give "0", S, "12345", S, A, S, B, where S is that
        /// separator. Reordering the parts or changing the separator changes every key this method
        /// produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			return this.platid.ToString() + Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty + this.accountid.ToString() + Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty + ((string)base.Key[0]) + Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty + ((string)base.Key[1]);
		}

		
		/// <summary>
		/// The platform number taken straight from base.DBIndex.Plat. It is the first part of
		/// GetKey, and it is also the switch that the IdeaReportConvert count columns below test:
		/// when it is 0 they show data, and for any other value they return the fallback text.
		/// </summary>
		public int platid
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return base.DBIndex.Plat;
			}
		}

		
		/// <summary>
		/// The account id taken from base.DBIndex.ID. It is the second part of the key built by
		/// GetKey, placed between platid and Key[0].
		/// </summary>
		public long accountid
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return base.DBIndex.ID;
			}
		}

		
		/// <summary>
		/// Account name read from the Account.AccountName cell. The (string) cast passes null
		/// through but throws InvalidCastException if the cell holds a non-string object, so only a
		/// missing name reaches the fallback.
		/// </summary>
		public string accountname
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				string text = (string)base[HuiChuanData.Account.AccountName];
				// A null cell turns into the same index-0 Dog value that GetKey uses as its
				// separator, so callers never receive null from this property.
				if (text != null)
				{
					return text.ToString();
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// Constant text: the Dog lookup at index 44325. No cell or key is read, so every row
		/// returns the same value whatever its data.
		/// </summary>
		public string device
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(44325).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// Turns Key[0] into a date string. The value is unboxed to int, converted by
		/// DateTimeHelper.GetDateTimeByDay, and formatted with the format text from Dog index
		/// 61001. Because this is an unboxing cast, Key[0] must hold a boxed int. A boxed long or a
		/// string throws InvalidCastException, and a null throws NullReferenceException.
		/// </summary>
		public string day
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString(Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(61001).GJWfY62i2NGkO5yw7ty);
			}
		}

		
		/// <summary>
		/// Creative id parsed from Key[1], which is cast to string and passed to MyConvert.ToLong
		/// with 0L as the second argument. The same Key[1] text is the last part of GetKey, so the
		/// key and this id come from one source.
		/// </summary>
		public long ideaid
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return MyConvert.ToLong((string)base.Key[1], 0L);
			}
		}

		
		/// <summary>
		/// Creative title from the IdeaList.Title cell. Like the other text columns, a null cell
		/// returns the shared index-0 fallback and a non-string cell throws on the cast.
		/// </summary>
		public string title
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				string text = (string)base[HuiChuanData.IdeaList.Title];
				if (text != null)
				{
					return text.ToString();
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// Creative style text, read from the IdeaReport table rather than IdeaList. It follows the
		/// same null-to-fallback rule as title.
		/// </summary>
		public string ideastyle
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				string text = (string)base[HuiChuanData.IdeaReport.IdeaStyle];
				if (text != null)
				{
					return text.ToString();
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// Objective type text from IdeaReport.ObjectiveType. It is shown as stored, and no mapping
		/// to another label happens here.
		/// </summary>
		public string objectivetype
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				string text = (string)base[HuiChuanData.IdeaReport.ObjectiveType];
				if (text != null)
				{
					return text.ToString();
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// Group id from GroupList.GroupId as a plain long. Unlike the nullable casts in the metric
		/// columns, this unboxing cast needs the cell to hold a boxed long. A null cell throws
		/// NullReferenceException, and a boxed int throws InvalidCastException.
		/// </summary>
		public long groupid
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return (long)base[HuiChuanData.GroupList.GroupId];
			}
		}

		
		/// <summary>
		/// Group name with the same null-to-fallback handling as accountname, so a row with no
		/// group data shows the fallback text here.
		/// </summary>
		public string groupname
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				string text = (string)base[HuiChuanData.GroupList.GroupName];
				if (text != null)
				{
					return text.ToString();
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// Plan id from PlanList.PlanId. The same rule as groupid applies: the cell must hold a
		/// boxed long, because the cast is not nullable.
		/// </summary>
		public long planid
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return (long)base[HuiChuanData.PlanList.PlanId];
			}
		}

		
		/// <summary>
		/// Plan name from PlanList.PlanName. A null cell returns the index-0 fallback and a
		/// non-string cell throws on the cast.
		/// </summary>
		public string planname
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				string text = (string)base[HuiChuanData.PlanList.PlanName];
				if (text != null)
				{
					return text.ToString();
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// First of the metric columns. The cell is unboxed to long?, so a null cell becomes a null
		/// value for DisplayHelper.Long and a boxed long passes through. A boxed int or double
		/// throws InvalidCastException, so the stored type must match the helper chosen here.
		/// </summary>
		public string display
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Display]);
			}
		}

		
		/// <summary>
		/// Click count, read and formatted the same way as display through DisplayHelper.Long.
		/// </summary>
		public string click
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Click]);
			}
		}

		
		/// <summary>
		/// Spend amount. The cell is unboxed to double?, so it must hold a boxed double or null. A
		/// boxed long would throw even though the number could convert.
		/// </summary>
		public string cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Cost]);
			}
		}

		
		/// <summary>
		/// Click-through rate sent to DisplayHelper.DoublePercent rather than Double. Any
		/// percentage scaling of the stored value happens in that helper, not here.
		/// </summary>
		public string ctr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.CTR]);
			}
		}

		
		/// <summary>
		/// Cost per click, formatted as a plain double with DisplayHelper.Double.
		/// </summary>
		public string cpc
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.CPC]);
			}
		}

		
		/// <summary>
		/// Cost per thousand displays, formatted as a plain double; it is not passed through the
		/// percent helper.
		/// </summary>
		public string cpm
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.CPM]);
			}
		}

		
		/// <summary>
		/// Deep conversion count. From here through other_conversion each property reads one
		/// IdeaReport cell as long? and formats it with DisplayHelper.Long, with no platid check.
		/// </summary>
		public string deepbindingconversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.DeepBindingConversion]);
			}
		}

		
		public string bindingconversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.BindingConversion]);
			}
		}

		
		/// <summary>
		/// Counts for download-create, downloaded and activation events. Each needs its IdeaReport
		/// cell to be a boxed long or null.
		/// </summary>
		public string downloadcreate_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.DownloadCreate_conversion]);
			}
		}

		
		public string downloaded_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Downloaded_conversion]);
			}
		}

		
		public string activate_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Activate_conversion]);
			}
		}

		
		/// <summary>
		/// The API-reported registration, add-to-cart and purchase counts are separate IdeaReport
		/// fields from the plain registration, cart and purchase counts further down. Changing one
		/// property does not affect the other.
		/// </summary>
		public string completeregistrationapi_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.CompleteRegistrationApi_conversion]);
			}
		}

		
		public string addtocartapi_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.AddToCartApi_conversion]);
			}
		}

		
		public string purchaseapi_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.PurchaseApi_conversion]);
			}
		}

		
		/// <summary>
		/// Retention, content-view, search, form and phone counts, all formatted with
		/// DisplayHelper.Long.
		/// </summary>
		public string retained_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Retained_conversion]);
			}
		}

		
		public string viewcontent_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.ViewContent_conversion]);
			}
		}

		
		public string search_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Search_conversion]);
			}
		}

		
		public string formsubmit_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.FormSubmit_conversion]);
			}
		}

		
		public string phone_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Phone_conversion]);
			}
		}

		
		/// <summary>
		/// Download, cart, wishlist, checkout and purchase counts, read from IdeaReport cells
		/// distinct from the API variants above.
		/// </summary>
		public string download_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Download_conversion]);
			}
		}

		
		public string addtocart_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.AddToCart_conversion]);
			}
		}

		
		public string addtowishlist_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.AddToWishlist_conversion]);
			}
		}

		
		public string initiatecheckout_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.InitiateCheckout_conversion]);
			}
		}

		
		public string purchase_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Purchase_conversion]);
			}
		}

		
		/// <summary>
		/// Registration, consultation and other counts close the run of IdeaReport conversion
		/// counts before the scheme and attached-creative fields.
		/// </summary>
		public string completeregistration_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.CompleteRegistration_conversion]);
			}
		}

		
		public string consult_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Consult_conversion]);
			}
		}

		
		public string other_conversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Other_conversion]);
			}
		}

		
		/// <summary>
		/// Reads the Scheme_schemeNum field as a long count.
		/// </summary>
		public string scheme_schemenum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Scheme_schemeNum]);
			}
		}

		
		/// <summary>
		/// Phone-click and form-submit counts for attached creatives. The matching rates appear
		/// later as attachcreative_phonectr and attachcreative_formctr.
		/// </summary>
		public string attachcreative_phoneclick
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.AttachCreative_phoneClick]);
			}
		}

		
		public string attachcreative_formsubmit
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.AttachCreative_formSubmit]);
			}
		}

		
		/// <summary>
		/// Seven-day consume and conversion values, read as long counts even though consume sounds
		/// like an amount. The cell must therefore hold a boxed long.
		/// </summary>
		public string sevendayconsume
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.SevenDayConsume]);
			}
		}

		
		public string sevendayconversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.SevenDayConversion]);
			}
		}

		
		/// <summary>
		/// The two cost-state fields are formatted as numbers with DisplayHelper.Long. No mapping
		/// of the state value to a label happens here.
		/// </summary>
		public string sevendaycoststate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.SevenDayCostState]);
			}
		}

		
		public string sevendaydeepconversion
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.SevenDayDeepConversion]);
			}
		}

		
		public string daycoststate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.DayCostState]);
			}
		}

		
		/// <summary>
		/// Accepted amount is unboxed as double?, unlike its long neighbours, so its cell must hold
		/// a boxed double or null.
		/// </summary>
		public string acceptamount
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.AcceptAmount]);
			}
		}

		
		/// <summary>
		/// Paid state is read as a long count, the same way as the cost-state fields above.
		/// </summary>
		public string paidstate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.PaidState]);
			}
		}

		
		/// <summary>
		/// Amount goes through DisplayHelper.Double.
		/// </summary>
		public string amount
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Amount]);
			}
		}

		
		/// <summary>
		/// Paid rate goes through DisplayHelper.Double rather than DoublePercent, so it is not
		/// shown with the percent formatter used for the cvr and ctr columns.
		/// </summary>
		public string paidrate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.PaidRate]);
			}
		}

		
		/// <summary>
		/// Video play and effective-play counts. The p25 to p100 columns that follow read one
		/// IdeaReport field each in the same way.
		/// </summary>
		public string video_playnum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_playNum]);
			}
		}

		
		public string video_effectplaynum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_effectPlayNum]);
			}
		}

		
		/// <summary>
		/// Quartile play counts at 25, 50, 75, 90 and 100 percent, each unboxed to long? and
		/// formatted with DisplayHelper.Long.
		/// </summary>
		public string video_p25playnum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_p25PlayNum]);
			}
		}

		
		public string video_p50playnum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_p50PlayNum]);
			}
		}

		
		public string video_p75playnum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_p75PlayNum]);
			}
		}

		
		public string video_p90playnum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_p90PlayNum]);
			}
		}

		
		public string video_p100playnum
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReport.Video_p100PlayNum]);
			}
		}

		
		/// <summary>
		/// View-time conversion rate is formatted with DisplayHelper.Double, not DoublePercent,
		/// even though its name ends in Cvr.
		/// </summary>
		public string video_viewtimecvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Video_viewTimeCvr]);
			}
		}

		
		/// <summary>
		/// From here the columns come in cvr/cpa pairs per event type. Each cvr goes through
		/// DoublePercent and each cpa through Double, and both cells must hold boxed doubles or
		/// null.
		/// </summary>
		public string bindingcvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.BindingCvr]);
			}
		}

		
		public string bindingcpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.BindingCpa]);
			}
		}

		
		public string deepbindingcvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.DeepBindingCvr]);
			}
		}

		
		public string deepbindingcpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.DeepBindingCpa]);
			}
		}

		
		/// <summary>
		/// Download-create, downloaded and activation rate/cost pairs follow the same cvr-percent,
		/// cpa-double split as the binding pair above.
		/// </summary>
		public string downloadcreate_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.DownloadCreate_cvr]);
			}
		}

		
		public string downloadcreate_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.DownloadCreate_cpa]);
			}
		}

		
		public string downloaded_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Downloaded_cvr]);
			}
		}

		
		public string downloaded_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Downloaded_cpa]);
			}
		}

		
		public string activate_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Activate_cvr]);
			}
		}

		
		public string activate_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Activate_cpa]);
			}
		}

		
		/// <summary>
		/// The API-event rate/cost pairs mirror the API counts earlier, again as cvr through
		/// DoublePercent and cpa through Double.
		/// </summary>
		public string completeregistrationapi_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.CompleteRegistrationApi_cvr]);
			}
		}

		
		public string completeregistrationapi_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.CompleteRegistrationApi_cpa]);
			}
		}

		
		public string addtocartapi_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.AddToCartApi_cvr]);
			}
		}

		
		public string addtocartapi_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.AddToCartApi_cpa]);
			}
		}

		
		public string purchaseapi_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.PurchaseApi_cvr]);
			}
		}

		
		public string purchaseapi_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.PurchaseApi_cpa]);
			}
		}

		
		/// <summary>
		/// Rate/cost pairs for retention, content view, search, form and phone events.
		/// </summary>
		public string retained_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Retained_cvr]);
			}
		}

		
		public string retained_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Retained_cpa]);
			}
		}

		
		public string viewcontent_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.ViewContent_cvr]);
			}
		}

		
		public string viewcontent_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.ViewContent_cpa]);
			}
		}

		
		public string search_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Search_cvr]);
			}
		}

		
		public string search_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Search_cpa]);
			}
		}

		
		public string formsubmit_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.FormSubmit_cvr]);
			}
		}

		
		public string formsubmit_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.FormSubmit_cpa]);
			}
		}

		
		public string phone_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Phone_cvr]);
			}
		}

		
		public string phone_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Phone_cpa]);
			}
		}

		
		/// <summary>
		/// Rate/cost pairs for download, cart, wishlist, checkout, purchase, registration,
		/// consultation and other events.
		/// </summary>
		public string download_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Download_cvr]);
			}
		}

		
		public string download_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Download_cpa]);
			}
		}

		
		public string addtocart_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.AddToCart_cvr]);
			}
		}

		
		public string addtocart_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.AddToCart_cpa]);
			}
		}

		
		public string addtowishlist_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.AddToWishlist_cvr]);
			}
		}

		
		public string addtowishlist_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.AddToWishlist_cpa]);
			}
		}

		
		public string initiatecheckout_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.InitiateCheckout_cvr]);
			}
		}

		
		public string initiatecheckout_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.InitiateCheckout_cpa]);
			}
		}

		
		public string purchase_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Purchase_cvr]);
			}
		}

		
		public string purchase_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Purchase_cpa]);
			}
		}

		
		public string completeregistration_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.CompleteRegistration_cvr]);
			}
		}

		
		public string completeregistration_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.CompleteRegistration_cpa]);
			}
		}

		
		public string consult_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Consult_cvr]);
			}
		}

		
		public string consult_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Consult_cpa]);
			}
		}

		
		public string other_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Other_cvr]);
			}
		}

		
		public string other_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Other_cpa]);
			}
		}

		
		/// <summary>
		/// The scheme rate/cost pair is the last per-event pair before the seven-day aggregates.
		/// </summary>
		public string scheme_cvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Scheme_cvr]);
			}
		}

		
		public string scheme_cpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Scheme_cpa]);
			}
		}

		
		/// <summary>
		/// Seven-day rate/cost and deep rate/cost pairs, formatted with the same percent/double
		/// split as the per-event pairs.
		/// </summary>
		public string sevendaycvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.SevenDayCvr]);
			}
		}

		
		public string sevendaycpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.SevenDayCpa]);
			}
		}

		
		public string sevendaydeepcvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.SevenDayDeepCvr]);
			}
		}

		
		public string sevendaydeepcpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.SevenDayDeepCpa]);
			}
		}

		
		/// <summary>
		/// Effective-play and finish-play rate/cost pairs for video, read from IdeaReport double
		/// cells.
		/// </summary>
		public string video_effectplaycvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Video_effectPlayCvr]);
			}
		}

		
		public string video_effectplaycpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Video_effectPlayCpa]);
			}
		}

		
		public string video_finishplaycvr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.Video_finishPlayCvr]);
			}
		}

		
		public string video_finishplaycpa
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReport.Video_finishPlayCpa]);
			}
		}

		
		/// <summary>
		/// Attached-creative phone and form click-through rates, both through DoublePercent. The
		/// counts they relate to are read earlier as attachcreative_phoneclick and
		/// attachcreative_formsubmit.
		/// </summary>
		public string attachcreative_phonectr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.AttachCreative_phoneCtr]);
			}
		}

		
		public string attachcreative_formctr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReport.AttachCreative_formCtr]);
			}
		}

		
		/// <summary>
		/// First column from the IdeaReportConvert table. conv, dialogue, guest, fleave and their
		/// cost columns, plus itr, wsr and car, are formatted for every platid and have no platform
		/// check.
		/// </summary>
		public string conv
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Conv]);
			}
		}

		
		public string convcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.ConvCost]);
			}
		}

		
		public string dialogue
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Dialogue]);
			}
		}

		
		public string dialoguecost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.DialogueCost]);
			}
		}

		
		public string guest
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Guest]);
			}
		}

		
		public string guestcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.GuestCost]);
			}
		}

		
		public string fleave
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Fleave]);
			}
		}

		
		public string fleavecost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.FleaveCost]);
			}
		}

		
		/// <summary>
		/// Three IdeaReportConvert rates, each unboxed to double? and sent through
		/// DisplayHelper.DoublePercent.
		/// </summary>
		public string itr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReportConvert.ITR]);
			}
		}

		
		public string wsr
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReportConvert.WSR]);
			}
		}

		
		public string car
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.DoublePercent((double?)base[HuiChuanData.IdeaReportConvert.CAR]);
			}
		}

		
		/// <summary>
		/// First platform-gated count. Only when platid is 0 is the DeepConv cell read and
		/// formatted. For any other platid the cell is never touched and the index-0 fallback is
		/// returned, so an odd cell type cannot throw there.
		/// </summary>
		public string deepconv
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.DeepConv]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// The paired cost has no platid check, so it is formatted from its cell on every platform
		/// even when deepconv shows the fallback.
		/// </summary>
		public string deepconvcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.DeepConvCost]);
			}
		}

		
		/// <summary>
		/// Invalid conversions are gated on platid 0 in the same way as deepconv. There is no cost
		/// column paired with it.
		/// </summary>
		public string invalidconv
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.InvalidConv]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		/// <summary>
		/// kfconv1 through kfconv6 each gate their count on platid 0, while each matching
		/// kfconvNcost reads its cell for any platid.
		/// </summary>
		public string kfconv1
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.KfConv1]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string kfconv1cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.KfConv1Cost]);
			}
		}

		
		public string kfconv2
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.KfConv2]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string kfconv2cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.KfConv2Cost]);
			}
		}

		
		public string kfconv3
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.KfConv3]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string kfconv3cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.KfConv3Cost]);
			}
		}

		
		public string kfconv4
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.KfConv4]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string kfconv4cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.KfConv4Cost]);
			}
		}

		
		public string kfconv5
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.KfConv5]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string kfconv5cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.KfConv5Cost]);
			}
		}

		
		public string kfconv6
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.KfConv6]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string kfconv6cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.KfConv6Cost]);
			}
		}

		
		/// <summary>
		/// The wx group (click, button click, copy, open, scan) follows the same split: the counts
		/// are gated on platid 0 and the costs are not.
		/// </summary>
		public string clickwx
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.ClickWx]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string clickwxcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.ClickWxCost]);
			}
		}

		
		public string clickbtnwx
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.ClickBtnWx]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string clickbtnwxcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.ClickBtnWxCost]);
			}
		}

		
		public string copywx
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.CopyWx]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string copywxcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.CopyWxCost]);
			}
		}

		
		public string openwx
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.OpenWx]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string openwxcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.OpenWxCost]);
			}
		}

		
		public string scanwx
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.ScanWx]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string scanwxcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.ScanWxCost]);
			}
		}

		
		/// <summary>
		/// Submit, phone and download counts are platform-gated, and their cost columns are
		/// formatted for every platid.
		/// </summary>
		public string submit
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Submit]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string submitcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.SubmitCost]);
			}
		}

		
		public string phone
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Phone]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string phonecost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.PhoneCost]);
			}
		}

		
		public string download
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Download]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string downloadcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.DownloadCost]);
			}
		}

		
		/// <summary>
		/// Register and login counts return data only for platid 0, and their cost columns are not
		/// gated.
		/// </summary>
		public string register
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Register]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string registercost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.RegisterCost]);
			}
		}

		
		public string login
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Login]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string logincost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.LoginCost]);
			}
		}

		
		/// <summary>
		/// The dialoguezx count is gated on platid, unlike the ungated dialogue count earlier in
		/// this table.
		/// </summary>
		public string dialoguezx
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.DialogueZx]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string dialoguezxcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.DialogueZxCost]);
			}
		}

		
		/// <summary>
		/// Cart count is gated on platid 0. Its cartcost column reads its cell on every platform.
		/// </summary>
		public string cart
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Cart]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string cartcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.CartCost]);
			}
		}

		
		/// <summary>
		/// The forder property reads the IdeaReportConvert.Order field, and its cost column is
		/// named ordercost. Property names and field names do not always match, so search by field
		/// when tracing a column.
		/// </summary>
		public string forder
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Order]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string ordercost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.OrderCost]);
			}
		}

		
		/// <summary>
		/// Payment and signup counts are gated on platid 0, and their cost columns are formatted
		/// for every platid.
		/// </summary>
		public string payment
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Payment]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string paymentcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.PaymentCost]);
			}
		}

		
		public string signup
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Signup]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string signupcost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.SignupCost]);
			}
		}

		
		/// <summary>
		/// Activity count is gated the same way, with activitycost ungated.
		/// </summary>
		public string activity
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.Activity]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string activitycost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.ActivityCost]);
			}
		}

		
		/// <summary>
		/// tconv1 to tconv3 end the gated counts. Each returns the fallback off platform 0, while
		/// its cost column stays ungated.
		/// </summary>
		public string tconv1
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.TConv1]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string tconv1cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.TConv1Cost]);
			}
		}

		
		public string tconv2
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.TConv2]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string tconv2cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.TConv2Cost]);
			}
		}

		
		public string tconv3
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)base[HuiChuanData.IdeaReportConvert.TConv3]);
				}
				return Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(0).GJWfY62i2NGkO5yw7ty;
			}
		}

		
		public string tconv3cost
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return DisplayHelper.Double((double?)base[HuiChuanData.IdeaReportConvert.TConv3Cost]);
			}
		}

		
		/// <summary>
		/// The constructor sets nothing. Every value comes from the base item's DBIndex, Key and
		/// indexer, which must be filled before the properties are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public BaseReportIdeaDayItem()
		{
		}
    }
}
