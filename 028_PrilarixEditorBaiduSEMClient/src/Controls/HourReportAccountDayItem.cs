/*
 * Turns one row of an hourly account report into display strings for a grid. The row's Key holds a
 * device code, a day number and an hour. DBIndex supplies the platform and account id, and every
 * metric is read from the item's indexer with an AccountReportHour or AccountReportConvertHour
 * field, then formatted by DisplayHelper. GetKey joins the platform, the account and the three Key
 * parts into the row's identity string. Conversion cost columns whose text is "_" show the row's
 * overall cost instead, and the oCPC columns carry data only when the platform number is 0.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The class declares no fields of its own. All state lives in the base item (Key, DBIndex and
    /// the indexer), and every public property here is a read-only string computed on each access,
    /// with nothing cached.
    /// </summary>
    public class HourReportAccountDayItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// NoInlining, which this class puts on every accessor, makes the JIT keep each accessor as
        /// a real call rather than folding its body into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Key must hold at least three elements. Example: platid 0, accountid 12345 and Key
            // {"1", 20000, "9"} give "0_12345_1_20000_9". Concatenation turns the int and long
            // parts into text, and a null Key element adds an empty segment instead of throwing.
            return platid + "_" + accountid + "_" + base.Key[0] + "_" + base.Key[1] + "_" + base.Key[2];
        }

        public int platid
        {
            // Read from DBIndex.RealPlat on every access. The oCPC region compares it with 0 to
            // decide whether a column shows data at all.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // RealPlat is returned as it is, with no mapping or range check here.
                return base.DBIndex.RealPlat;
            }
        }

        public long accountid
        {
            // Comes from DBIndex.ID and forms the second segment of the GetKey string. Two
            // accounts on the same platform therefore never share a key for the same device, day
            // and hour.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DBIndex.ID;
            }
        }

        public string accountname
        {
            // The name is looked up through the same indexer as the metrics, but with
            // Account.AccountName rather than a report field.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The (string) cast lets null through, but it throws InvalidCastException if the
                // stored value is any other type.
                string ret = (string)this[Prilarix.Data.V3.Sem.Account.AccountName];
                if (ret!=null)
                {
                    // ret is already a string, so ToString returns the same text. The null test
                    // above is what keeps this call from throwing.
                    return ret.ToString();
                }
                // A null name shows as "_", the same placeholder the oCPC columns return for
                // platforms they do not cover.
                return "_";
            }
        }

		public string device
		{
			// Maps the device code in Key[0] to a label. The code is stored as text, not as a
			// number.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The cast requires Key[0] to be a string or null. 0 is passed to MyConvert.ToInt
				// as its second argument, and since neither branch below matches 0, a result of 0
				// is labelled as unknown.
				int device = MyConvert.ToInt((string)base.Key[0], 0);
				// Example: Key[0] = "1" gives "pc", and "2" gives "移动端".
				if (device == 1)
				{
					return "pc";
				}
				else if (device == 2)
				{
					return "移动端";
				}
				// Any other code, such as "3", falls through to 未知设备 instead of throwing.
				return "未知设备";
			}
		}
		public string day
        {
            // Formats the day number held in Key[1] as a calendar date.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // Key[1] must be a boxed int: unboxing throws InvalidCastException for another
                // type and NullReferenceException for null. DateTimeHelper.GetDateTimeByDay turns
                // the number into a DateTime. The "yyyy-MM-dd" pattern keeps only year, month and
                // day, so any time part is dropped.
                return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");
            }
        }
        public string hour
        {
            // Shows the hour part of the row key exactly as stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // Key[2] is cast to string and returned unchanged. If Key[2] is null, the ToString
                // call throws NullReferenceException, so every row needs a non-null hour. Unlike
                // day, no padding or formatting is applied.
                return ((string)base.Key[2]).ToString();
            }
        }
        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            // The base traffic metrics read AccountReportHour fields. Those names resolve without
            // a prefix through the static import of Prilarix.Data.V3.Sem.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The long? cast accepts only a boxed long or null. A value stored as a boxed int
                // would throw InvalidCastException, so the cast type must match how the field is
                // stored.
                return DisplayHelper.Long((long?)base[AccountReportHour.Display]);
            }
        }

        /// <summary>
        /// 点击量
        /// </summary>
        public string click
        {
            // Counts such as click go through DisplayHelper.Long, while money and ratio values go
            // through DisplayHelper.Double or DoublePercent. Changing a field's stored type means
            // changing both the cast and the helper together.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportHour.Click]);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            // cost is also the fallback text for every paired ...cost property in the conversion
            // section. Whenever their own value formats to "_", those columns show this string, so
            // changing how cost is formatted changes them too.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The double? cast needs the stored value to be boxed as double or null.
                return DisplayHelper.Double((double?)base[AccountReportHour.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // ctr is the only metric here formatted with DoublePercent. The other ratios, car
            // included, use plain Double.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportHour.CTR]);
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            // cpc and cpm are read as stored values, not computed here from cost, click and
            // display. They show what the source row holds even if it does not agree with those
            // columns.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportHour.CPC]);
            }
        }
        /// <summary>
        /// 千次展现消费
        /// </summary>
        public string cpm
        {
            // Formatted the same way as cpc, through DisplayHelper.Double and with no fallback.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportHour.CPM]);
            }
        }
        /// <summary>
        /// 咨询量
        /// </summary>
        public string itr
        {
            // From here on the fields belong to AccountReportConvertHour, but they are still read
            // through this item's own indexer, alongside the AccountReportHour fields above.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // itr is read as double? and formatted with Double, so its field must be stored as
                // a boxed double, not a long.
                return DisplayHelper.Double((double?)base[AccountReportConvertHour.ITR]);
            }
        }
        /// <summary>
        /// 咨询率
        /// </summary>
        public string car
        {
            // Unlike the ...cost columns further down, car and wsr keep their own "_" and never
            // fall back to cost.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportConvertHour.CAR]);
            }
        }
        /// <summary>
        /// 咨询成本
        /// </summary>
        public string wsr
        {
            // wsr reads a stored cost-type value, yet it is formatted without the cost fallback
            // that convcost and the later cost columns apply.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportConvertHour.WSR]);
            }
        }
        /// <summary>
        /// 转化总数
        /// </summary>
        public string conv
        {
            // Count columns in this section go straight through DisplayHelper.Long. Only their
            // paired cost column has a fallback.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // conv must be stored as a boxed long. The convcost property below reads its own
                // field rather than dividing cost by conv.
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Conv]);
            }
        }
        /// <summary>
        /// 转化成本
        /// </summary>
        public string convcost
        {
            // First case of the pattern repeated by every ...cost property from here through
            // tconv3cost: format the stored value, and if the text is "_", show the row's overall
            // cost instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The formatted text, not the raw value, decides whether the fallback applies.
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.ConvCost]);
                // String Equals is an ordinal, case-sensitive match, so only the exact text "_"
                // triggers the fallback. Example: if ConvCost formats to "_" and cost formats to
                // some amount A, this column shows A. If cost is also "_", the result is "_".
                if (val.Equals("_"))
                {
                    // The cost getter re-reads and re-formats AccountReportHour.Cost on each call.
                    // Nothing is shared between columns.
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 有效对话
        /// </summary>
        public string dialogue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Dialogue]);
            }
        }
        /// <summary>
        /// 有效对话成本
        /// </summary>
        public string dialoguecost
        {
            // Same fallback as convcost, applied to DialogueCost. The text that replaces "_" is
            // the row's cost column, not a cost per dialogue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.DialogueCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 访客数
        /// </summary>
        public string guest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Counted the same way as conv. The guestcost property below reads its own field
                // rather than computing a value from cost and guest.
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Guest]);
            }
        }
        /// <summary>
        /// 访客成本
        /// </summary>
        public string guestcost
        {
            // Example: a row whose GuestCost formats to "_" shows the cost text in this column, so
            // the two columns match for that row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.GuestCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;

            }
        }

        /// <summary>
        /// 留资数
        /// </summary>
        public string fleave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Fleave]);
            }
        }
        /// <summary>
        /// 留资成本
        /// </summary>
        public string fleavecost
        {
            // The fallback is checked after formatting. A stored 0 therefore shows as whatever
            // DisplayHelper.Double makes of 0, not as cost, unless that text is exactly "_".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.FleaveCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 深度咨询数
        /// </summary>
        public string deepconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.DeepConv]);
            }
        }
        /// <summary>
        /// 深度咨询成本
        /// </summary>
        public string deepconvcost
        {
            // Returns cost whenever DeepConvCost formats to "_", so the values in this column are
            // not always per-conversion figures.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.DeepConvCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 无效对话数
        /// </summary>
        public string invalidconv
        {
            // Has no paired cost property, so no fallback applies to invalid dialogues.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.InvalidConv]);
            }
        }


        /// <summary>
        /// 键盘精灵打击1
        /// </summary>
        public string kfconv1
        {
            // KfConv1 to KfConv6 each read their own field. Each count is followed by a cost
            // property that uses the same fallback.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.KfConv1]);
            }
        }
        /// <summary>
        /// 键盘精灵打击1成本
        /// </summary>
        public string kfconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.KfConv1Cost]);
                if (val.Equals("_"))
                {
                    // Returning cost calls the cost getter, which reads AccountReportHour.Cost
                    // even though the value tested here came from AccountReportConvertHour.
                    return cost;
                }
                return val;

            }
        }
        /// <summary>
        /// 键盘精灵打击2
        /// </summary>
        public string kfconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.KfConv2]);
            }
        }
        /// <summary>
        /// 键盘精灵打击2成本
        /// </summary>
        public string kfconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.KfConv2Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;

            }
        }
        /// <summary>
        /// 键盘精灵打击3
        /// </summary>
        public string kfconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.KfConv3]);
            }
        }
        /// <summary>
        /// 键盘精灵打击3成本
        /// </summary>
        public string kfconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.KfConv3Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 键盘精灵打击4
        /// </summary>
        public string kfconv4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.KfConv4]);
            }
        }
        /// <summary>
        /// 键盘精灵打击4成本
        /// </summary>
        public string kfconv4cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.KfConv4Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 键盘精灵打击5
        /// </summary>
        public string kfconv5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.KfConv5]);
            }
        }
        /// <summary>
        /// 键盘精灵打击5成本
        /// </summary>
        public string kfconv5cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.KfConv5Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 键盘精灵打击6
        /// </summary>
        public string kfconv6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.KfConv6]);
            }
        }
        /// <summary>
        /// 键盘精灵打击6成本
        /// </summary>
        public string kfconv6cost
        {
            // Last of the six numbered pairs. Nothing here loops over the numbers, so a seventh
            // field would need its own pair of properties.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.KfConv6Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 微信-加微点击数
        /// </summary>
        public string clickwx
        {
            // The WeChat counts clickwx, clickbtnwx, copywx, openwx and scanwx each read a
            // separate field. None is derived from another here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.ClickWx]);
            }
        }
        /// <summary>
        /// 微信-加微点击数成本
        /// </summary>
        public string clickwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.ClickWxCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 微信-加微复制数
        /// </summary>
        public string clickbtnwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.ClickBtnWx]);
            }
        }
        /// <summary>
        /// 微信-加微复制数成本
        /// </summary>
        public string clickbtnwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.ClickBtnWxCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 微信-加微粘贴数
        /// </summary>
        public string copywx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.CopyWx]);
            }
        }
        /// <summary>
        /// 微信-加微粘贴数成本
        /// </summary>
        public string copywxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.CopyWxCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 微信-打开微信数
        /// </summary>
        public string openwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.OpenWx]);
            }
        }
        /// <summary>
        /// 微信-打开微信数成本
        /// </summary>
        public string openwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.OpenWxCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 微信-扫描数
        /// </summary>
        public string scanwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.ScanWx]);
            }
        }
        /// <summary>
        /// 微信-扫描数成本
        /// </summary>
        public string scanwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.ScanWxCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 提交表单
        /// </summary>
        public string submit
        {
            // The form, phone, download, register and login pairs below all follow the same
            // count-then-cost shape with the cost fallback.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Submit]);
            }
        }
        /// <summary>
        /// 提交表单成本
        /// </summary>
        public string submitcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.SubmitCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Phone]);
            }
        }
        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phonecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.PhoneCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        /// <summary>
        /// 表单下载
        /// </summary>
        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Download]);
            }
        }
        /// <summary>
        /// 表单下载成本
        /// </summary>
        public string downloadcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.DownloadCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 提交注册
        /// </summary>
        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Register]);
            }
        }
        /// <summary>
        /// 提交注册成本
        /// </summary>
        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When the fallback applies, two values are formatted: this column's own field
                // first, then the row's cost.
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.RegisterCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 提交登录
        /// </summary>
        public string login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Login]);
            }
        }
        /// <summary>
        /// 提交登录成本
        /// </summary>
        public string logincost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.LoginCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }




        /// <summary>
        /// 客户咨询
        /// </summary>
        public string dialoguezx
        {
            // Reads DialogueZx, a field separate from Dialogue. dialogue and dialoguezx can
            // therefore show different counts for the same row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.DialogueZx]);
            }
        }
        /// <summary>
        /// 客户咨询成本
        /// </summary>
        public string dialoguezxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.DialogueZxCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 添加购物车
        /// </summary>
        public string cart
        {
            // The commerce pairs (cart, order, payment) use the same count-then-cost shape with
            // the cost fallback.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Cart]);
            }
        }
        /// <summary>
        /// 添加购物车成本
        /// </summary>
        public string cartcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.CartCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 提交订单
        /// </summary>
        public string order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Order]);
            }
        }
        /// <summary>
        /// 提交订单成本
        /// </summary>
        public string ordercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.OrderCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        public string payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Payment]);
            }
        }
        /// <summary>
        /// 购买成本
        /// </summary>
        public string paymentcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.PaymentCost]);
                // Example: if PaymentCost formats to "_", this column shows the same text as cost
                // for this row.
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 提交线下窗口
        /// </summary>
        public string signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Signup]);
            }
        }
        /// <summary>
        /// 提交线下窗口成本
        /// </summary>
        public string signupcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.SignupCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        /// <summary>
        /// 活动报名
        /// </summary>
        public string activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.Activity]);
            }
        }
        /// <summary>
        /// 活动报名成本
        /// </summary>
        public string activitycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.ActivityCost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }


        ///<summary>
        /// 自定义转化1-1
        ///</summary>
        public string tconv1
        {
            // tconv1 to tconv3 each read a TConv field with a matching number. The numbering is
            // fixed in code, not looked up.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.TConv1]);
            }
        }
        /// <summary>
        /// 自定义转化1-1成本
        /// </summary>
        public string tconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.TConv1Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }

        ///<summary>
        /// 自定义转化1-2
        ///</summary>
        public string tconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.TConv2]);
            }
        }
        /// <summary>
        /// 自定义转化1-2成本
        /// </summary>
        public string tconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.TConv2Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }
        ///<summary>
        /// 自定义转化1-3
        ///</summary>
        public string tconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportConvertHour.TConv3]);
            }
        }
        /// <summary>
        /// 自定义转化1-3成本
        /// </summary>
        public string tconv3cost
        {
            // Last property that uses the cost fallback. The oCPC region below does not apply it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string val = DisplayHelper.Double((double?)base[AccountReportConvertHour.TConv3Cost]);
                if (val.Equals("_"))
                {
                    return cost;
                }
                return val;
            }
        }



        #region ocpc


        /// <summary>
        /// oCPC转化Detail数或OCPC转化Detail数1
        /// </summary>
        public string ocpcconversionsdetail1
        {
            // oCPC columns carry data only for platform 0. For any other platid they return "_"
            // without reading the indexer, so the cast is never evaluated for those rows.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // platid is fetched from DBIndex again on each property read.
                if (platid == 0)
                {
                    // The oCPC fields come from AccountReportHour, not AccountReportConvertHour.
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail1]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数19成本
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            // oCPC cost columns use DisplayHelper.Double but never fall back to cost. A "_" result
            // stays "_", unlike the conversion cost columns above.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Double((double?)base[AccountReportHour.OcpcConversionsDetail19Cost]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数17成本
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Double((double?)base[AccountReportHour.OcpcConversionsDetail17Cost]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数3成本
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: with platid 0 and a stored OcpcConversionsDetail3Cost, the Double text
                // of that value is returned. With platid 1 the result is "_", whatever is stored.
                if (platid == 0)
                {
                    return DisplayHelper.Double((double?)base[AccountReportHour.OcpcConversionsDetail3Cost]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数19
        /// </summary>
        public string ocpcconversionsdetail19
        {
            // Properties in this region are not ordered by number. Each one reads the field whose
            // suffix matches its own name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail19]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数17
        /// </summary>
        public string ocpcconversionsdetail17
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail17]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数18
        /// </summary>
        public string ocpcconversionsdetail18
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail18]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数43
        /// </summary>
        public string ocpcconversionsdetail43
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail43]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数51
        /// </summary>
        public string ocpcconversionsdetail51
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail51]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数5
        /// </summary>
        public string ocpcconversionsdetail5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail5]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数16
        /// </summary>
        public string ocpcconversionsdetail16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail16]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数3
        /// </summary>
        public string ocpcconversionsdetail3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    // The detail-3 count and its cost column sit far apart in this region, but
                    // both use the same platid gate and read separate fields.
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail3]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数2
        /// </summary>
        public string ocpcconversionsdetail2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail2]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数30
        /// </summary>
        public string ocpcconversionsdetail30
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail30]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数35
        /// </summary>
        public string ocpcconversionsdetail35
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail35]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数32
        /// </summary>
        public string ocpcconversionsdetail32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail32]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数7
        /// </summary>
        public string ocpcconversionsdetail7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail7]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数10
        /// </summary>
        public string ocpcconversionsdetail10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail10]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数20
        /// </summary>
        public string ocpcconversionsdetail20
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail20]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数6
        /// </summary>
        public string ocpcconversionsdetail6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail6]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数50
        /// </summary>
        public string ocpcconversionsdetail50
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail50]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数41
        /// </summary>
        public string ocpcconversionsdetail41
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail41]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数42
        /// </summary>
        public string ocpcconversionsdetail42
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail42]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数8
        /// </summary>
        public string ocpcconversionsdetail8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail8]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数31
        /// </summary>
        public string ocpcconversionsdetail31
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail31]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数33
        /// </summary>
        public string ocpcconversionsdetail33
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail33]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数12
        /// </summary>
        public string ocpcconversionsdetail12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail12]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数34
        /// </summary>
        public string ocpcconversionsdetail34
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail34]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数36
        /// </summary>
        public string ocpcconversionsdetail36
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail36]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数40
        /// </summary>
        public string ocpcconversionsdetail40
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail40]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数15
        /// </summary>
        public string ocpcconversionsdetail15
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail15]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数9
        /// </summary>
        public string ocpcconversionsdetail9
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail9]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数14
        /// </summary>
        public string ocpcconversionsdetail14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail14]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数27
        /// </summary>
        public string ocpcconversionsdetail27
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail27]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数99落地页
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            // Two detail-99 columns exist, and they read different fields: this one reads
            // OcpcLandingPageConversionsDetail99, and ocpcappconversionsdetail99 further down
            // reads OcpcAppConversionsDetail99.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcLandingPageConversionsDetail99]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数4
        /// </summary>
        public string ocpcconversionsdetail4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail4]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数25
        /// </summary>
        public string ocpcconversionsdetail25
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail25]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数26
        /// </summary>
        public string ocpcconversionsdetail26
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail26]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数52
        /// </summary>
        public string ocpcconversionsdetail52
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail52]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数28
        /// </summary>
        public string ocpcconversionsdetail28
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail28]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数49
        /// </summary>
        public string ocpcconversionsdetail49
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail49]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数99应用
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            // Reads the app variant of detail 99, which is separate from the landing-page one
            // above, so the two columns can differ for the same row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcAppConversionsDetail99]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数57
        /// </summary>
        public string ocpcconversionsdetail57
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail57]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数61
        /// </summary>
        public string ocpcconversionsdetail61
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail61]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数67
        /// </summary>
        public string ocpcconversionsdetail67
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail67]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数68
        /// </summary>
        public string ocpcconversionsdetail68
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail68]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数78
        /// </summary>
        public string ocpcconversionsdetail78
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail78]);
                }
                return "_";
            }
        }

        /// <summary>
        /// oCPC转化Detail数46
        /// </summary>
        public string ocpcconversionsdetail46
        {
            // Any new oCPC column needs the same platid check. Without it, rows from other
            // platforms would run the cast and show the stored value instead of "_".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)base[AccountReportHour.OcpcConversionsDetail46]);
                }
                return "_";
            }
        }


        #endregion

    }

}
