/*
 * Shapes one row of a daily live-room analysis grid into display strings. Every value comes
 * through the base row: identity from DBIndex and the Key array, and metrics from the indexer
 * keyed by LiveRoomAnalysisReport or Account columns. Text columns return an empty string when the
 * stored value is null. Numeric columns go through DisplayHelper.Long, Double or DoublePercent,
 * and GetKey joins the identity parts into one string. No getter keeps state, so each read
 * reflects whatever the base row holds at that moment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.v3;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// Adds no fields. Every property is a computed, read-only view over data held by
	/// ExGridDataItem, so loading or changing the row happens entirely in the base class.
	/// </summary>
	public class AnalysisDayItem : ExGridDataItem
	{
		/// <summary>
		/// Joins platid, accountid, Key[0] and Key[2], in that order, with the fixed separator
		/// literal between each pair; Key[1] is not part of the result. Two rows that differ only
		/// in Key[1] therefore produce the same key.
		/// </summary>
		public override string GetKey()
		{
			return this.platid + ".|dbg|***|." + this.accountid + ".|dbg|***|." + base.Key[0] + ".|dbg|***|." + base.Key[2];
		}


		/// <summary>
		/// Platform number taken straight from the base row's DBIndex; it is the first segment of
		/// GetKey.
		/// </summary>
		public int platid
		{
			get
			{
				return base.DBIndex.Plat;
			}
		}


		/// <summary>
		/// Account id from DBIndex; it is the second segment of GetKey.
		/// </summary>
		public long accountid
		{
			get
			{
				return base.DBIndex.ID;
			}
		}


		/// <summary>
		/// Read from the Account column rather than a report column. The cast requires the stored
		/// value to be a string or null, and null becomes an empty string so bindings never see
		/// null.
		/// </summary>
		public string accountname
        {
            get
            {
                string value = (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName];
                if (value != null)
                {
                    return value;
                }
                return "";
            }
        }
		

		/// <summary>
		/// Always empty; no data column backs it.
		/// </summary>
		public string device
		{
			get
			{
				return "";
			}
		}


		/// <summary>
		/// Key[0] must unbox as an int day number. DateTimeHelper.GetDateTimeByDay turns it into a
		/// date, which is shown as a four-digit year, month and day joined by hyphens.
		/// </summary>
		public string day
		{
			get
			{
				return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString("yyyy-MM-dd");
			}
		}


		/// <summary>
		/// Same null-to-empty pattern as accountname. The room id, title, create time and finish
		/// time are returned as the stored strings, with no parsing or reformatting.
		/// </summary>
		public string roomid
		{
			get
			{
				string value = (string)base[LiveRoomAnalysisReport.RoomId];
				if (value != null)
				{
					return value;
				}
				return "";
			}
		}


		public string roomtitle
		{
			get
			{
				string value = (string)base[LiveRoomAnalysisReport.RoomTitle];
				if (value != null)
				{
					return value;
				}
				return "";
			}
		}


		public string roomcreatetime
		{
			get
			{
				string value = (string)base[LiveRoomAnalysisReport.RoomCreateTime];
				if (value != null)
				{
					return value;
				}
				return "";
			}
		}


		public string roomfinishtime
		{
			get
			{
				string value = (string)base[LiveRoomAnalysisReport.RoomFinishTime];
				if (value != null)
				{
					return value;
				}
				return "";
			}
		}


		/// <summary>
		/// Count columns unbox to long?, so the stored value must be a boxed long or null; an int
		/// or any other type throws InvalidCastException. Formatting, including any null handling,
		/// is left to DisplayHelper.Long.
		/// </summary>
		public string livewatchcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveWatchCount]);
			}
		}


		public string livewatchucount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveWatchUcount]);
			}
		}


		/// <summary>
		/// Duration and amount columns unbox to double? and are formatted by DisplayHelper.Double.
		/// The same exact-type unboxing rule applies.
		/// </summary>
		public string livewatchduration
		{
			get
			{
				return DisplayHelper.Double((double?)base[LiveRoomAnalysisReport.LiveWatchDuration]);
			}
		}

		public string payordergmv
		{
			get
			{
				return DisplayHelper.Double((double?)base[LiveRoomAnalysisReport.PayOrderGmv]);
			}
		}

		public string livecount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveCount]);
			}
		}


		public string liveavgwatchcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAvgWatchCount]);
			}
		}


		public string liveavgwatchduration
		{
			get
			{
				return DisplayHelper.Double((double?)base[LiveRoomAnalysisReport.LiveAvgWatchDuration]);
			}
		}


		public string livepayavgordergmv
		{
			get
			{
				return DisplayHelper.Double((double?)base[LiveRoomAnalysisReport.LivePayAvgOrderGmv]);
			}
		}


		public string liveduration60scount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveDuration60sCount]);
			}
		}


		public string liveduration60sucount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveDuration60sUcount]);
			}
		}


		public string liveonlineucount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveOnlineUcount]);
			}
		}


		public string clickproductcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.ClickProductCount]);
			}
		}


		public string clickproductucount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.ClickProductUcount]);
			}
		}


		public string liveorderscount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveOrdersCount]);
			}
		}

		public string orderucount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.OrderUcount]);
			}
		}


		public string payordercount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.PayOrderCount]);
			}
		}


		public string payorderucount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.PayOrderUcount]);
			}
		}


		/// <summary>
		/// Rate columns unbox to double? and go through DisplayHelper.DoublePercent rather than
		/// DisplayHelper.Double.
		/// </summary>
		public string orderconvertrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.OrderConvertRate]);
			}
		}


		/// <summary>
		/// Formatted with DisplayHelper.Long, so the stored value must be a boxed long, even though
		/// payordergmv and livepayavgordergmv are read as doubles.
		/// </summary>
		public string percustomertransaction
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.PerCustomerTransaction]);
			}
		}


		public string livefollowcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveFollowCount]);
			}
		}
		

		public string livefanscount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveFansCount]);
			}
		}


		public string livecommentcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveCommentCount]);
			}
		}


		public string livesharecount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveShareCount]);
			}
		}


		public string livegiftcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveGiftCount]);
			}
		}


		/// <summary>
		/// Read as long?, unlike payordergmv, so this column must store a boxed long.
		/// </summary>
		public string livegiftmoney
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveGiftMoney]);
			}
		}


		public string clickcartcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.ClickCartCount]);
			}
		}


		/// <summary>
		/// This rate and the seven after it each pair a 60-second-stay, product-click, order or
		/// payment figure with the step before it. Each is read as stored and is not computed from
		/// the count columns here.
		/// </summary>
		public string liveduration60scounttolivewatchcountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate]);
			}
		}


		public string clickproductcounttoliveduration60scountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate]);
			}
		}


		public string liveorderscounttoclickproductcountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate]);
			}
		}


		public string payordercounttoliveorderscountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate]);
			}
		}


		public string liveduration60sucounttolivewatchucountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate]);
			}
		}


		public string clickproductucounttoliveduration60sucountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate]);
			}
		}


		public string orderucounttoclickproductucountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate]);
			}
		}


		public string payorderucounttoorderucountrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate]);
			}
		}


		public string livecardiconcomponentclickcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveCardIconComponentClickCount]);
			}
		}


		public string livecardiconcomponentshowcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveCardIconComponentShowCount]);
			}
		}


		/// <summary>
		/// Read as a stored percentage value, not derived from the click and show counts above.
		/// </summary>
		public string livecomponentctr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.LiveComponentCtr]);
			}
		}


		public string liveappdownloadstartcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppDownloadStartCount]);
			}
		}


		public string liveappdownloadfinishcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppDownloadFinishCount]);
			}
		}


		public string liveappinstallfinishcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppInstallFinishCount]);
			}
		}
	

		public string liveappactivecount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppActiveCount]);
			}
		}


		public string liveappactiveregistercount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppActiveRegisterCount]);
			}
		}


		public string liveappgamepaycount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppGamePayCount]);
			}
		}


		public string liveappactivepaycount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppActivePayCount]);
			}
		}


		public string liveappattributionnextdayopencount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenCount]);
			}
		}


		/// <summary>
		/// Also read as stored, not computed from liveappattributionnextdayopencount.
		/// </summary>
		public string liveappattributionnextdayopenrate
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenRate]);
			}
		}



		public string livegroupbuyordercount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveGroupbuyOrderCount]);
			}
		}


		/// <summary>
		/// Read through DisplayHelper.Long, so this column must hold a boxed long or null.
		/// </summary>
		public string statlivegroupbuyordergmv
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.StatLiveGroupbuyOrderGmv]);
			}
		}


		/// <summary>
		/// Last column; it follows the same long? unboxing and DisplayHelper.Long formatting as the
		/// other counts.
		/// </summary>
		public string liveformsubmitcount
		{
			get
			{
				return DisplayHelper.Long((long?)base[LiveRoomAnalysisReport.LiveFormSubmitCount]);
			}
		}
	}
}
