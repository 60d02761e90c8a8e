/*
 * Wraps one row of hourly per-plan statistics as a grid item whose properties turn raw cells into
 * display strings. Names come from the base indexer under Account.AccountName and
 * PlanList.PlanName. Metrics come from the PlanReportConvertHourStatis fields and pass through
 * DisplayHelper.Long, Double or DoublePercent. Identity comes from base.DBIndex (platform and
 * account) and the three-part base.Key, which GetKey joins into one delimited string. Each
 * per-action cost getter shows the plain cost when its own cost formats as "NULL", while the OCPC
 * detail getters return "NULL" unless the platform number is 0. The date column is not stored per
 * item; it is read on each access from the static HourReport_PlanStatic.DayProvider delegate.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Control;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// 计划分时统计数据
	/// </summary>
	public class HourReportPlanStaticItem : ExGridDataItem
	{
		/// <summary>
		/// 获取主键
		/// </summary>
		/// <returns>主键</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			// Builds the key by joining the platform number, the account number and the three
			// base.Key parts with MyConst.Splitter1, in that order. For platform 0, account 123
			// and key parts "1", "08", "456", the result is 0, 123, 1, 08 and 456 with Splitter1
			// between each pair. Each key part is cast to string, so it must hold a string or
			// null. A null part adds empty text, while any non-string object makes the cast throw
			// InvalidCastException. Two items get equal keys only when all five parts match.
			return this.platid + MyConst.Splitter1 + this.accountid + MyConst.Splitter1 + (string)base.Key[0] + MyConst.Splitter1 + (string)base.Key[1] + MyConst.Splitter1 + (string)base.Key[2];
		}

		/// <summary>
		/// 平台编号
		/// </summary>
		public int platid
		{
			// Like every accessor and the constructor in this class, the getter carries
			// NoInlining, so the JIT keeps it as a separate call. The attribute does not change
			// the value returned.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The platform number is read from the base DBIndex on every access. It leads the
				// GetKey string and also gates every OCPC detail getter below, so a different
				// value changes both the row key and which detail columns show data.
				return base.DBIndex.RealPlat;
			}
		}

		/// <summary>
		/// 账户编号
		/// </summary>
		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The account number is DBIndex.ID returned as a long. It forms the second part of
				// the key built by GetKey.
				return base.DBIndex.ID;
			}
		}

		/// <summary>
		/// 帐户名称
		/// </summary>
		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The base indexer is looked up with the Account.AccountName column descriptor and
				// the result is cast to string. A stored value that is not a string would throw
				// InvalidCastException here.
				string text = (string)base[Account.AccountName];
				bool flag = text != null;
				string text2;
				if (flag)
				{
					// Calling ToString on a string returns the same text, so a non-null name
					// passes through unchanged, including an empty one.
					text2 = text.ToString();
				}
				else
				{
					// A missing name shows as the literal text "NULL". This is the same marker
					// that the cost getters test for and that the OCPC getters return on other
					// platforms.
					text2 = "NULL";
				}
				return text2;
			}
		}

		/// <summary>
		/// 设备
		/// </summary>
		public string device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The first key part is cast to string and parsed by MyConvert.ToInt, with 0
				// passed as the fallback value. The number is then mapped to a device label.
				int num = MyConvert.ToInt((string)base.Key[0], 0);
				// Only 1 and 2 have their own labels. For example, "1" gives "PC" and "2" gives
				// "Mobile", while "0", "3", or any text that produces the fallback 0 all give
				// "All".
				bool flag = num == 1;
				string text;
				if (flag)
				{
					text = "PC";
				}
				else
				{
					bool flag2 = num == 2;
					if (flag2)
					{
						text = "Mobile";
					}
					else
					{
						text = "All";
					}
				}
				return text;
			}
		}

		/// <summary>
		/// 日期
		/// </summary>
		public string day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The date is pulled on every read from the shared static delegate
				// HourReport_PlanStatic.DayProvider. All items therefore show whatever day that
				// delegate returns at the moment of the read, not a value captured per row. If the
				// delegate is null, the call throws NullReferenceException.
				return HourReport_PlanStatic.DayProvider.Invoke();
			}
		}

		/// <summary>
		/// 小时
		/// </summary>
		public string hour
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The second key part is the hour. It is cast to string and returned as is, so a
				// null key part makes the ToString call throw NullReferenceException.
				return ((string)base.Key[1]).ToString();
			}
		}

		/// <summary>
		/// 编号
		/// </summary>
		public long planid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The first key part is unboxed here as long, so this getter returns a value only
				// when that element is a boxed long. Any other stored type throws
				// InvalidCastException.
				return (long)base.Key[0];
			}
		}

		/// <summary>
		/// 计划名称
		/// </summary>
		public string planname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Follows the same pattern as the account name. The PlanList.PlanName cell is cast
				// to string, and a null cell becomes the text "NULL".
				string text = (string)base[PlanList.PlanName];
				bool flag = text != null;
				string text2;
				if (flag)
				{
					text2 = text.ToString();
				}
				else
				{
					text2 = "NULL";
				}
				return text2;
			}
		}

		/// <summary>
		/// 展现
		/// </summary>
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Impressions are read as a nullable long and formatted by DisplayHelper.Long. The
				// cast needs the cell to hold a boxed long or null; a boxed int, for instance,
				// would throw InvalidCastException.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Display]);
			}
		}

		/// <summary>
		/// 点击
		/// </summary>
		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Clicks use the same nullable-long path as impressions, with the same rule on the
				// stored type.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Click]);
			}
		}

		/// <summary>
		/// 消费
		/// </summary>
		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Spend is formatted with DisplayHelper.Double. This string also serves as the
				// fallback value for every per-action cost getter whose own cost formats as
				// "NULL".
				return DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.Cost]);
			}
		}

		/// <summary>
		/// 点击率
		/// </summary>
		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Click-through rate is the only metric in this class formatted with
				// DisplayHelper.DoublePercent. Every other metric uses Long or Double.
				return DisplayHelper.DoublePercent((double?)base[PlanReportConvertHourStatis.CTR]);
			}
		}

		/// <summary>
		/// 平均点击价格
		/// </summary>
		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// CPC, CPM, ITR, CAR and WSR are each read as a nullable double and formatted by
				// DisplayHelper.Double with no fallback. A missing value shows however
				// DisplayHelper renders null.
				return DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.CPC]);
			}
		}

		/// <summary>
		/// 平均千次展现费用
		/// </summary>
		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.CPM]);
			}
		}

		/// <summary>
		/// IP点击率
		/// </summary>
		public string itr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.ITR]);
			}
		}

		/// <summary>
		/// 单次创意点击价格
		/// </summary>
		public string car
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.CAR]);
			}
		}

		/// <summary>
		/// 推广结果错误率
		/// </summary>
		public string wsr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.WSR]);
			}
		}

		/// <summary>
		/// 转化
		/// </summary>
		public string conv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The conversion count is a plain nullable long. Unlike the cost column after it,
				// a count never falls back to another column.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Conv]);
			}
		}

		/// <summary>
		/// 转化成本
		/// </summary>
		public string convcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The conversion cost is formatted first, and that text is then compared with
				// "NULL". The comparison needs DisplayHelper.Double to return a non-null string,
				// because calling Equals on null throws NullReferenceException.
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.ConvCost]);
				// When the formatted cost is exactly "NULL", the getter substitutes the overall
				// spend from the cost property. For example, a missing ConvCost in a row whose
				// Cost is 12.5 shows the same text the cost column shows for 12.5. Any other text
				// is returned unchanged.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					// The cost property is read afresh here. The fallback is therefore formatted
					// again from the Cost cell, not copied from the text that was just compared.
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 对话
		/// </summary>
		public string dialogue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The dialogue count uses the same nullable-long path as conversions.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Dialogue]);
			}
		}

		/// <summary>
		/// 对话成本
		/// </summary>
		public string dialoguecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.DialogueCost]);
				// Applies the same "NULL" test as the conversion cost: a dialogue cost that
				// formats as "NULL" is replaced by the overall spend.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					// The replacement is the whole row's spend, not a share of it. A row whose
					// dialogue cost formats as "NULL" therefore shows the full cost in this
					// column.
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 咨询
		/// </summary>
		public string guest
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The guest count is read the same way as the other counts.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Guest]);
			}
		}

		/// <summary>
		/// 咨询成本
		/// </summary>
		public string guestcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.GuestCost]);
				// The guest cost repeats the fallback pattern. The cost getters do not share a
				// helper, so any change to the rule must be made in each of them.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 流失
		/// </summary>
		public string fleave
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The lost-visitor count is read as a nullable long, like the other counts.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Fleave]);
			}
		}

		/// <summary>
		/// 流失成本
		/// </summary>
		public string fleavecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.FleaveCost]);
				// Uses the same fallback as the other per-action costs: "NULL" is replaced by the
				// cost property.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 深度对话
		/// </summary>
		public string deepconv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The deep-dialogue count is read as a nullable long.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.DeepConv]);
			}
		}

		/// <summary>
		/// 深度对话成本
		/// </summary>
		public string deepconvcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.DeepConvCost]);
				// A deep-dialogue cost that formats as "NULL" falls back to spend. Any other text
				// passes through unchanged.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 无效对话
		/// </summary>
		public string invalidconv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Invalid dialogues have a count but no cost getter in this class, so there is no
				// fallback pair for this metric.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.InvalidConv]);
			}
		}

		/// <summary>
		/// 自定义对话1
		/// </summary>
		public string kfconv1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The custom dialogues 1 to 6 each pair a nullable-long count with a cost that
				// falls back to spend, mirroring the named dialogue metrics above.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.KfConv1]);
			}
		}

		/// <summary>
		/// 自定义对话1成本
		/// </summary>
		public string kfconv1cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.KfConv1Cost]);
				// Custom dialogue 1 cost: "NULL" becomes the cost property's text.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 自定义对话2
		/// </summary>
		public string kfconv2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.KfConv2]);
			}
		}

		/// <summary>
		/// 自定义对话2成本
		/// </summary>
		public string kfconv2cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.KfConv2Cost]);
				// Custom dialogue 2 cost follows the same substitution rule.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 自定义对话3
		/// </summary>
		public string kfconv3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.KfConv3]);
			}
		}

		/// <summary>
		/// 自定义对话3成本
		/// </summary>
		public string kfconv3cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.KfConv3Cost]);
				// Custom dialogue 3 cost follows the same substitution rule.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 自定义对话4
		/// </summary>
		public string kfconv4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.KfConv4]);
			}
		}

		/// <summary>
		/// 自定义对话4成本
		/// </summary>
		public string kfconv4cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.KfConv4Cost]);
				// Custom dialogue 4 cost follows the same substitution rule.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 自定义对话5
		/// </summary>
		public string kfconv5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.KfConv5]);
			}
		}

		/// <summary>
		/// 自定义对话5成本
		/// </summary>
		public string kfconv5cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.KfConv5Cost]);
				// Custom dialogue 5 cost follows the same substitution rule.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 自定义对话6
		/// </summary>
		public string kfconv6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.KfConv6]);
			}
		}

		/// <summary>
		/// 自定义对话6成本
		/// </summary>
		public string kfconv6cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.KfConv6Cost]);
				// Custom dialogue 6 cost follows the same substitution rule, and it is the last of
				// the custom dialogue group.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 加微成功量
		/// </summary>
		public string clickwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A long run of pairs starts here: clickwx, clickbtnwx, copywx, openwx, scanwx,
				// submit, phone, download, register, login, dialoguezx, cart, order and payment.
				// Each reads its count as a nullable long, and each matching cost getter falls
				// back to spend on "NULL".
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.ClickWx]);
			}
		}

		/// <summary>
		/// 加微成功成本
		/// </summary>
		public string clickwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.ClickWxCost]);
				// If the add-contact cost formats as "NULL", the cost column's text is shown in
				// its place.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 点击微信号成功量
		/// </summary>
		public string clickbtnwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.ClickBtnWx]);
			}
		}

		/// <summary>
		/// 点击微信号成功成本
		/// </summary>
		public string clickbtnwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.ClickBtnWxCost]);
				// This cost falls back to spend exactly like the one above. The count in the
				// getter before it is unaffected.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 复制微信号成功量
		/// </summary>
		public string copywx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.CopyWx]);
			}
		}

		/// <summary>
		/// 复制微信号成功成本
		/// </summary>
		public string copywxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.CopyWxCost]);
				// Follows the same rule. For example, a row with no copy cost but a Cost of 8
				// shows the text for 8 here.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 打开微信号成功量
		/// </summary>
		public string openwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OpenWx]);
			}
		}

		/// <summary>
		/// 打开微信号成功成本
		/// </summary>
		public string openwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.OpenWxCost]);
				// The open cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 扫码呼出成功量
		/// </summary>
		public string scanwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.ScanWx]);
			}
		}

		/// <summary>
		/// 扫码呼出成功成本
		/// </summary>
		public string scanwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.ScanWxCost]);
				// The scan cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 提交表单成功量
		/// </summary>
		public string submit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Submit]);
			}
		}

		/// <summary>
		/// 提交表单成功成本
		/// </summary>
		public string submitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.SubmitCost]);
				// The submit cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 电话成功量
		/// </summary>
		public string phone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Phone]);
			}
		}

		/// <summary>
		/// 电话成功成本
		/// </summary>
		public string phonecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.PhoneCost]);
				// The phone cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 获取应用成功量
		/// </summary>
		public string download
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Download]);
			}
		}

		/// <summary>
		/// 获取应用成功成本
		/// </summary>
		public string downloadcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.DownloadCost]);
				// The download cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 注册成功量
		/// </summary>
		public string register
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Register]);
			}
		}

		/// <summary>
		/// 注册成功成本
		/// </summary>
		public string registercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.RegisterCost]);
				// The register cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 登陆成功量
		/// </summary>
		public string login
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Login]);
			}
		}

		/// <summary>
		/// 登陆成功成本
		/// </summary>
		public string logincost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.LoginCost]);
				// The login cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 在线咨询成功量
		/// </summary>
		public string dialoguezx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.DialogueZx]);
			}
		}

		/// <summary>
		/// 在线咨询成功成本
		/// </summary>
		public string dialoguezxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.DialogueZxCost]);
				// The online-consultation cost falls back to spend when its formatted text is
				// "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 立即购买成功量
		/// </summary>
		public string cart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Cart]);
			}
		}

		/// <summary>
		/// 立即购买成功成本
		/// </summary>
		public string cartcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.CartCost]);
				// The cart cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 生成订单成功量
		/// </summary>
		public string order
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Order]);
			}
		}

		/// <summary>
		/// 生成订单成功成本
		/// </summary>
		public string ordercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.OrderCost]);
				// The order cost falls back to spend when its formatted text is "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 付款成功量
		/// </summary>
		public string payment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Payment]);
			}
		}

		/// <summary>
		/// 付款成功成本
		/// </summary>
		public string paymentcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.PaymentCost]);
				// The payment cost is the last of the run that started at clickwx, and it keeps
				// the same fallback.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 注册成功量（RTA）
		/// </summary>
		public string signup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The signup, activity and tconv1 to tconv3 pairs follow the same
				// count-plus-fallback-cost layout, reading their own PlanReportConvertHourStatis
				// fields.
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Signup]);
			}
		}

		/// <summary>
		/// 注册成功成本（RTA）
		/// </summary>
		public string signupcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.SignupCost]);
				// The signup cost falls back to spend on "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 提交信息量（RTA）
		/// </summary>
		public string activity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.Activity]);
			}
		}

		/// <summary>
		/// 提交信息成本（RTA）
		/// </summary>
		public string activitycost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.ActivityCost]);
				// The activity cost falls back to spend on "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 转化1
		/// </summary>
		public string tconv1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.TConv1]);
			}
		}

		/// <summary>
		/// 转化1成本
		/// </summary>
		public string tconv1cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.TConv1Cost]);
				// The tconv1 cost falls back to spend on "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 转化2（RTA）
		/// </summary>
		public string tconv2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.TConv2]);
			}
		}

		/// <summary>
		/// 转化2成本（RTA）
		/// </summary>
		public string tconv2cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.TConv2Cost]);
				// The tconv2 cost falls back to spend on "NULL".
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 转化3（RTA）
		/// </summary>
		public string tconv3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.TConv3]);
			}
		}

		/// <summary>
		/// 转化3成本（RTA）
		/// </summary>
		public string tconv3cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.TConv3Cost]);
				// The tconv3 cost is the last getter with the spend fallback; none of the OCPC
				// getters below use it.
				bool flag = text.Equals("NULL");
				string result;
				if (flag)
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// 商品收藏
		/// </summary>
		public string ocpcconversionsdetail1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Every OCPC detail getter from here on reads the platform number first and
				// touches its cell only when the number is 0. For example, platform 0 with a
				// stored 5 returns DisplayHelper.Long(5), while platform 1 returns "NULL" without
				// reading the cell.
				int realPlat = this.platid;
				// Because the cell is skipped on non-zero platforms, the nullable cast can only
				// throw on platform 0.
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail1]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 咨询总成本
		/// </summary>
		public string ocpcconversionsdetail19cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Only three detail getters format with DisplayHelper.Double: this one,
					// ocpcconversionsdetail17cost and ocpcconversionsdetail3cost. All other detail
					// getters use DisplayHelper.Long.
					result = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.OcpcConversionsDetail19Cost]);
				}
				else
				{
					// Unlike the per-action costs above, a non-zero platform gives "NULL" here
					// with no fallback to spend.
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 留资获取成本
		/// </summary>
		public string ocpcconversionsdetail17cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Reads OcpcConversionsDetail17Cost as a nullable double under the same
					// platform-0 gate.
					result = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.OcpcConversionsDetail17Cost]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 年龄成本
		/// </summary>
		public string ocpcconversionsdetail3cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Reads OcpcConversionsDetail3Cost as a nullable double under the same gate.
					result = DisplayHelper.Double((double?)base[PlanReportConvertHourStatis.OcpcConversionsDetail3Cost]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 电话号码
		/// </summary>
		public string ocpcconversionsdetail19
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// From here on, each detail value is read as a nullable long. The stored cell
					// must be a boxed long or null when the platform is 0.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail19]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 留资获取
		/// </summary>
		public string ocpcconversionsdetail17
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail17]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 到店客流
		/// </summary>
		public string ocpcconversionsdetail18
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 18 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail18]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 拓客线索
		/// </summary>
		public string ocpcconversionsdetail43
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail43]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 社区续费客户
		/// </summary>
		public string ocpcconversionsdetail51
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail51]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 私聊成本
		/// </summary>
		public string ocpcconversionsdetail5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 5 is read and formatted as a count through DisplayHelper.Long under
					// the same gate.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail5]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 获取客户信息
		/// </summary>
		public string ocpcconversionsdetail16
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail16]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 年龄
		/// </summary>
		public string ocpcconversionsdetail3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail3]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 表单提交量
		/// </summary>
		public string ocpcconversionsdetail2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail2]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 车辆类目
		/// </summary>
		public string ocpcconversionsdetail30
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 30 follows the same gated read, so it returns "NULL" on every
					// non-zero platform.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail30]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 线索个数
		/// </summary>
		public string ocpcconversionsdetail35
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail35]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 有效访问
		/// </summary>
		public string ocpcconversionsdetail32
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail32]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 性别
		/// </summary>
		public string ocpcconversionsdetail7
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail7]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 在线预约
		/// </summary>
		public string ocpcconversionsdetail10
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail10]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 用车城市
		/// </summary>
		public string ocpcconversionsdetail20
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 20 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail20]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 预算
		/// </summary>
		public string ocpcconversionsdetail6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail6]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 服务
		/// </summary>
		public string ocpcconversionsdetail50
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail50]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 商机信息提交
		/// </summary>
		public string ocpcconversionsdetail41
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail41]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 到店客流数量
		/// </summary>
		public string ocpcconversionsdetail42
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail42]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 设备名称
		/// </summary>
		public string ocpcconversionsdetail8
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 8 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail8]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 近30天保养里程
		/// </summary>
		public string ocpcconversionsdetail31
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail31]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 小时
		/// </summary>
		public string ocpcconversionsdetail33
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail33]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 具体权益类型
		/// </summary>
		public string ocpcconversionsdetail12
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail12]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 常驻城市
		/// </summary>
		public string ocpcconversionsdetail34
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail34]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 投诉量
		/// </summary>
		public string ocpcconversionsdetail36
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 36 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail36]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 关注店铺
		/// </summary>
		public string ocpcconversionsdetail40
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail40]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 录入客户
		/// </summary>
		public string ocpcconversionsdetail15
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail15]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 创建日志
		/// </summary>
		public string ocpcconversionsdetail9
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail9]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 申请手机号
		/// </summary>
		public string ocpcconversionsdetail14
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail14]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 点击量
		/// </summary>
		public string ocpcconversionsdetail27
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 27 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail27]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 自定义落地页转化1
		/// </summary>
		public string ocpclandingpageconversionsdetail99
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// This getter reads from the OcpcLandingPageConversionsDetail99 field rather
					// than the OcpcConversionsDetail family, under the same platform-0 gate.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcLandingPageConversionsDetail99]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 新客领取
		/// </summary>
		public string ocpcconversionsdetail4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail4]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 车辆车系
		/// </summary>
		public string ocpcconversionsdetail25
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail25]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 销售意向
		/// </summary>
		public string ocpcconversionsdetail26
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail26]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 用户效验状态
		/// </summary>
		public string ocpcconversionsdetail52
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 52 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail52]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 工单个数
		/// </summary>
		public string ocpcconversionsdetail28
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail28]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 年龄（大于）
		/// </summary>
		public string ocpcconversionsdetail49
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail49]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 线索总量
		/// </summary>
		public string ocpcappconversionsdetail99
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// This getter reads the OcpcAppConversionsDetail99 field, a third field
					// family, still formatted with DisplayHelper.Long and gated on platform 0.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcAppConversionsDetail99]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 线索总成本
		/// </summary>
		public string ocpcconversionsdetail57
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 57 is read as a nullable long and formatted by DisplayHelper.Long,
					// like the count getters around it.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail57]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 通话时长
		/// </summary>
		public string ocpcconversionsdetail61
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 61 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail61]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 拨打次数
		/// </summary>
		public string ocpcconversionsdetail67
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail67]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 到店时间
		/// </summary>
		public string ocpcconversionsdetail68
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 68 follows the same gated nullable-long read.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail68]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 进店时长
		/// </summary>
		public string ocpcconversionsdetail78
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail78]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// 销售顾问
		/// </summary>
		public string ocpcconversionsdetail46
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int realPlat = this.platid;
				bool flag = realPlat == 0;
				string result;
				if (flag)
				{
					// Detail 46 is the last gated getter. Like the rest, it returns "NULL"
					// whenever the platform number is not 0.
					result = DisplayHelper.Long((long?)base[PlanReportConvertHourStatis.OcpcConversionsDetail46]);
				}
				else
				{
					result = "NULL";
				}
				return result;
			}
		}

		/// <summary>
		/// The constructor sets nothing. Every getter reads base.Key, base.DBIndex or the base
		/// indexer, so those must be populated before the item is displayed or keyed. Until then,
		/// GetKey, device, hour, planid and the platform-gated getters can throw on missing data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HourReportPlanStaticItem()
		{
		}
	}
}
