/*
 * Wraps one row of an account-by-province traffic and conversion report for display in a grid. A
 * row is identified by the platform and account taken from the inherited DBIndex, plus three Key
 * parts: the first holds a device code and the second a province region code. Every other property
 * reads one column through the inherited indexer, casts it to a nullable long or double, and turns
 * it into display text through DisplayHelper. Key-action cost columns fall back to the row's cost
 * text when their own value formats as "-". The ocpc columns are filled only when the platform id
 * is 0, and the report day is shared by all rows through a static member of
 * RegionReport_AccountProvStatic.
 */
using System;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 账户省份流量数据展现
    /// </summary>
    public class AccountProvStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity string by joining platid, accountid and the three Key parts
        /// with underscores. Rows for the same account therefore differ only by device, province
        /// and the third key part. For example, platid 0, accountid 123 and Key {"1", "11", "a"}
        /// give "0_123_1_11_a".
        /// </summary>
        public override string GetKey()
        {
            // Each Key part is cast to string, so a non-string element throws
            // InvalidCastException. A null part adds nothing to the concatenation, so a null
            // Key[0] in the example above gives "0_123__11_a".
            return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + (string)this.Key[0] + "_" + (string)this.Key[1] + "_" + (string)this.Key[2];
        }
        /// <summary>
        /// 平台id
        /// </summary>
        public int platid
        {
            // Computed on every access from DBIndex, not cached, so it always reflects the current
            // index of the row.
            get
            {
                // RealPlat is the value the ocpc getters compare with 0 to decide whether they
                // show data or "-". It is also the first segment of GetKey.
                return this.DBIndex.RealPlat;
            }
        }
        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            // Read straight from the index each time; it forms the second segment of GetKey.
            get
            {
                return this.DBIndex.ID;
            }
        }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            // The name comes from the account name column rather than from DBIndex.
            get
            {
                // The column value is cast to string, so a stored value of any other type throws
                // InvalidCastException instead of being converted.
                string str = (string)this[Prilarix.Data.V3.Sem.Account.AccountName];
                // A non-null name, even an empty one, is returned unchanged, since ToString on a
                // string returns the same text. Only null reaches the "-" below.
                if(str != null)
                    return str.ToString();
                return "-";
            }
        }
        /// <summary>
        /// 设备
        /// </summary>
        public string device
        {
            // The device label is derived from Key[0], not from a data column.
            get
            {
                // Key[0] holds the device code as text and is parsed through MyConvert.ToInt, with
                // 0 passed as the second argument.
                int device = Prilarix.Common.MyConvert.ToInt((string)this.Key[0], 0);
                // Only 1 and 2 get their own label; every other number, such as 0 or 3, falls
                // through to 全部设备. For Key[0] = "2" the getter returns 移动端.
                if (device == 1)
                {
                    return "电脑端";
                }
                else if (device == 2)
                {
                    return "移动端";
                }
                return "全部设备";
            }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public string day
        {
            // The day is not stored on the row.
            get
            {
                // Every item returns the same text from the static ReportDay_getDisplay. Changing
                // the report date there changes this column for all rows at once, and the column
                // cannot differ between rows.
                return RegionReport_AccountProvStatic.ReportDay_getDisplay();
            }
        }
        /// <summary>
        /// 省份
        /// </summary>
        public string prov
        {
            // Turns the region code in Key[1] into a province name, with "-" for anything that
            // cannot be resolved.
            get
            {
                // Key[1] carries the province as a region code in text form. A null code shows "-"
                // before any parsing or lookup happens.
                string prov = (string)this.Key[1];
                if (prov == null)
                    return "-";
                // The code is parsed to an int, with 0 passed as the second argument, before the
                // region lookup.
                int region = Prilarix.Common.MyConvert.ToInt(prov, 0);
                // The lookup always uses EPlatform.Xiaolu, whatever platid this row has, so every
                // row's province name comes from that one region table.
                RegionItem item = QuaveNor.RegionManager.GetRegion(Prilarix.Common.EPlatform.Xiaolu, region);
                // An unknown region code yields no item, and the column shows "-" rather than the
                // raw number. For a known code, the region's Name is shown.
                if (item == null)
                    return "-";
                return item.Name;
            }
        }
        /// <summary>
        /// 展现数
        /// </summary>
        public string display
        {
            // Count columns follow one pattern: read by column constant, unbox as long?, format
            // with DisplayHelper.Long.
            get
            {
                // Unboxing to long? needs the stored object to be a boxed long or null. A boxed
                // int or double here throws InvalidCastException, so the column type and this cast
                // must agree.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Display]);
            }
        }
        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            // Same count pattern as display, reading the Click column.
            get
            {
                // The click count is unboxed as long?, so the Click column must hold a long or
                // null.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Click]);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            // Cost is the money column the key-action cost getters below fall back to.
            get
            {
                // Unboxed as double? and formatted with DisplayHelper.Double. This exact text is
                // what kfconv1cost to kfconv6cost show when their own cost formats as "-".
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // CTR is the one rate on this row formatted through DoublePercent rather than Double.
            get
            {
                // The CTR value is unboxed as double?, so a stored value of another type throws
                // InvalidCastException.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CTR]);
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            // Average click price: a money value, unboxed as double?.
            get
            {
                // A null CPC is handed to the helper as null; the getter does no zero or division
                // handling of its own, since the value is read precomputed from the column.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CPC]);
            }
        }
        /// <summary>
        /// 千展消费
        /// </summary>
        public string cpm
        {
            // Like cpc, CPM is read ready-made from its column and only formatted here.
            get
            {
                // Unboxed as double? and formatted with the same Double helper as cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CPM]);
            }
        }
        /// <summary>
        /// 全部转化数
        /// </summary>
        public string conv
        {
            // Conversion count, read as long? from the Conv column.
            get
            {
                // The value is formatted with DisplayHelper.Long, like the other count columns.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Conv]);
            }
        }
        /// <summary>
        /// 对话数
        /// </summary>
        public string dialogue
        {
            // Dialogue, guest and fleave are counts, each paired with a *cost property further
            // down.
            get
            {
                // Unboxed as long? from the Dialogue column.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Dialogue]);
            }
        }
        /// <summary>
        /// 电话数
        /// </summary>
        public string guest
        {
            get
            {
                // Unboxed as long? from the Guest column; the property name guest, not phone, is
                // the one bound to it.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Guest]);
            }
        }
        /// <summary>
        /// 表单数
        /// </summary>
        public string fleave
        {
            get
            {
                // Unboxed as long? from the Fleave column.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Fleave]);
            }
        }
        /// <summary>
        /// 全部转化
        /// </summary>
        public string convcost
        {
            get
            {
                // Cost per conversion, read precomputed from ConvCost; nothing is divided here.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ConvCost]);
            }
        }
        /// <summary>
        /// 对话均价
        /// </summary>
        public string dialoguecost
        {
            get
            {
                // Precomputed per-dialogue cost from DialogueCost, formatted as a double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.DialogueCost]);
            }
        }
        /// <summary>
        /// 电话均价
        /// </summary>
        public string guestcost
        {
            get
            {
                // Precomputed per-call cost from GuestCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.GuestCost]);
            }
        }
        /// <summary>
        /// 表单均价
        /// </summary>
        public string fleavecost
        {
            get
            {
                // Precomputed per-form cost from FleaveCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.FleaveCost]);
            }
        }
        /// <summary>
        /// 全部转化率
        /// </summary>
        public string itr
        {
            // ITR, CAR and WSR are rates but use DisplayHelper.Double, the same formatter as the
            // money columns, not DoublePercent as ctr does.
            get
            {
                // Unboxed as double? from the ITR column.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ITR]);
            }
        }
        /// <summary>
        /// 全部转化率
        /// </summary>
        public string car
        {
            get
            {
                // Reads the CAR column, even though its summary matches itr's.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CAR]);
            }
        }
        /// <summary>
        /// 网资回访率
        /// </summary>
        public string wsr
        {
            get
            {
                // Unboxed as double? from the WSR column.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.WSR]);
            }
        }
        /// <summary>
        /// 深度转化数
        /// </summary>
        public string deepconv
        {
            get
            {
                // Deep conversion count, unboxed as long?.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.DeepConv]);
            }
        }
        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepconvcost
        {
            get
            {
                // Deep conversion cost, unboxed as double?, with no fallback to cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.DeepConvCost]);
            }
        }
        /// <summary>
        /// 有效转化数
        /// </summary>
        public string invalidconv
        {
            get
            {
                // Reads the InvalidConv column as long?; the property name matches that column,
                // not the summary text.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.InvalidConv]);
            }
        }
        /// <summary>
        /// 客户关键行为1
        /// </summary>
        public string kfconv1
        {
            get
            {
                // Key-action counts 1 to 6 are plain long? reads; only their cost partners have a
                // fallback.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv1]);
            }
        }
        /// <summary>
        /// 客户关键行为1成本
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // The KfConv1Cost value is formatted first, and the fallback decision is made on
                // the resulting text, not on the raw value.
                string ret = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv1Cost]);
                // Only the exact text "-" triggers the fallback. In that case, if cost formats as
                // "12.5", this column shows "12.5" too, so the cell is never shown empty while the
                // row has a cost.
                if (ret.Equals("-"))
                    return this.cost;
                return ret;
            }
        }
        /// <summary>
        /// 客户关键行为2
        /// </summary>
        public string kfconv2
        {
            get
            {
                // Count for key action 2, unboxed as long?.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv2]);
            }
        }
        /// <summary>
        /// 客户关键行为2成本
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                // Same fallback as kfconv1cost, reading KfConv2Cost.
                string ret = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv2Cost]);
                // The fallback goes through the cost getter, so it re-reads the Cost column each
                // time rather than using a stored copy.
                if (ret.Equals("-"))
                    return this.cost;
                return ret;
            }
        }
        /// <summary>
        /// 客户关键行为3
        /// </summary>
        public string kfconv3
        {
            get
            {
                // Count for key action 3, unboxed as long?.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv3]);
            }
        }
        /// <summary>
        /// 客户关键行为3成本
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                // KfConv3Cost is formatted as a double before the "-" check below.
                string ret = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv3Cost]);
                // When the formatted text is "-", the row's overall cost text replaces it.
                if (ret.Equals("-"))
                    return this.cost;
                return ret;
            }
        }
        /// <summary>
        /// 客户关键行为4
        /// </summary>
        public string kfconv4
        {
            get
            {
                // Count for key action 4, unboxed as long?.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv4]);
            }
        }
        /// <summary>
        /// 客户关键行为4成本
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                // Same formatting and fallback rule as the other key-action costs, here for
                // KfConv4Cost.
                string ret = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv4Cost]);
                // Only the literal "-" switches to cost; any other text, such as "0", is shown as
                // is.
                if (ret.Equals("-"))
                    return this.cost;
                return ret;
            }
        }
        /// <summary>
        /// 客户关键行为5
        /// </summary>
        public string kfconv5
        {
            get
            {
                // Count for key action 5, unboxed as long?.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv5]);
            }
        }
        /// <summary>
        /// 客户关键行为5成本
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                // KfConv5Cost formatted as double, falling back below.
                string ret = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv5Cost]);
                // A "-" result makes the cell show the cost text instead.
                if (ret.Equals("-"))
                    return this.cost;
                return ret;
            }
        }
        /// <summary>
        /// 客户关键行为6
        /// </summary>
        public string kfconv6
        {
            get
            {
                // Count for key action 6, unboxed as long?.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv6]);
            }
        }
        /// <summary>
        /// 客户关键行为6成本
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                // Last of the six key-action costs with the cost fallback; every cost column after
                // this one shows its own value or whatever the helper returns for null.
                string ret = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.KfConv6Cost]);
                // As with the others, the comparison is on the formatted string, so it depends on
                // the helper's placeholder being exactly "-".
                if (ret.Equals("-"))
                    return this.cost;
                return ret;
            }
        }
        /// <summary>
        /// 点击微信号
        /// </summary>
        public string clickwx
        {
            // The WeChat columns below come in count/cost pairs with no fallback between them.
            get
            {
                // Unboxed as long? from ClickWx.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ClickWx]);
            }
        }
        /// <summary>
        /// 点击微信号成本
        /// </summary>
        public string clickwxcost
        {
            get
            {
                // Unboxed as double? from ClickWxCost; unlike the key-action costs, a "-" result
                // is shown as is.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ClickWxCost]);
            }
        }
        /// <summary>
        /// 点击复制按钮
        /// </summary>
        public string clickbtnwx
        {
            get
            {
                // Unboxed as long? from ClickBtnWx.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ClickBtnWx]);
            }
        }
        /// <summary>
        /// 点击复制按钮成本
        /// </summary>
        public string clickbtnwxcost
        {
            get
            {
                // Unboxed as double? from ClickBtnWxCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ClickBtnWxCost]);
            }
        }
        /// <summary>
        /// 复制微信
        /// </summary>
        public string copywx
        {
            get
            {
                // Unboxed as long? from CopyWx.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CopyWx]);
            }
        }
        /// <summary>
        /// 复制微信成本
        /// </summary>
        public string copywxcost
        {
            get
            {
                // Unboxed as double? from CopyWxCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CopyWxCost]);
            }
        }
        /// <summary>
        /// 打开微信
        /// </summary>
        public string openwx
        {
            get
            {
                // Unboxed as long? from OpenWx.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OpenWx]);
            }
        }
        /// <summary>
        /// 打开微信成本
        /// </summary>
        public string openwxcost
        {
            get
            {
                // Unboxed as double? from OpenWxCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OpenWxCost]);
            }
        }
        /// <summary>
        /// 扫码微信
        /// </summary>
        public string scanwx
        {
            get
            {
                // Unboxed as long? from ScanWx.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ScanWx]);
            }
        }
        /// <summary>
        /// 扫码微信成本
        /// </summary>
        public string scanwxcost
        {
            get
            {
                // Unboxed as double? from ScanWxCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ScanWxCost]);
            }
        }
        /// <summary>
        /// 在线提交
        /// </summary>
        public string submit
        {
            get
            {
                // Unboxed as long? from Submit.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Submit]);
            }
        }
        /// <summary>
        /// 在线提交成本
        /// </summary>
        public string submitcost
        {
            get
            {
                // Unboxed as double? from SubmitCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.SubmitCost]);
            }
        }
        /// <summary>
        /// 点击拨打电话
        /// </summary>
        public string phone
        {
            get
            {
                // This phone count reads the Phone column, separate from the Guest column that
                // guest reads.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Phone]);
            }
        }
        /// <summary>
        /// 点击拨打电话成本
        /// </summary>
        public string phonecost
        {
            get
            {
                // Unboxed as double? from PhoneCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.PhoneCost]);
            }
        }
        /// <summary>
        /// 下载App
        /// </summary>
        public string download
        {
            get
            {
                // Unboxed as long? from Download.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Download]);
            }
        }
        /// <summary>
        /// 下载App成本
        /// </summary>
        public string downloadcost
        {
            get
            {
                // Unboxed as double? from DownloadCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.DownloadCost]);
            }
        }
        /// <summary>
        /// 完成注册
        /// </summary>
        public string register
        {
            get
            {
                // Unboxed as long? from Register.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Register]);
            }
        }
        /// <summary>
        /// 完成注册成本
        /// </summary>
        public string registercost
        {
            get
            {
                // Unboxed as double? from RegisterCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.RegisterCost]);
            }
        }
        /// <summary>
        /// 完成登陆
        /// </summary>
        public string login
        {
            get
            {
                // Unboxed as long? from Login.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Login]);
            }
        }
        /// <summary>
        /// 完成登陆成本
        /// </summary>
        public string logincost
        {
            get
            {
                // Unboxed as double? from LoginCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.LoginCost]);
            }
        }
        /// <summary>
        /// 在线咨询
        /// </summary>
        public string dialoguezx
        {
            get
            {
                // Reads DialogueZx, a column separate from the Dialogue column behind dialogue.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.DialogueZx]);
            }
        }
        /// <summary>
        /// 在线咨询成本
        /// </summary>
        public string dialoguezxcost
        {
            get
            {
                // Unboxed as double? from DialogueZxCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.DialogueZxCost]);
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string cart
        {
            get
            {
                // Unboxed as long? from Cart.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Cart]);
            }
        }
        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string cartcost
        {
            get
            {
                // Unboxed as double? from CartCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.CartCost]);
            }
        }
        /// <summary>
        /// 提交订单
        /// </summary>
        public string forder
        {
            get
            {
                // The property is named forder while its column is Order and its cost partner is
                // ordercost, so the three names do not line up.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Order]);
            }
        }
        /// <summary>
        /// 提交订单成本
        /// </summary>
        public string ordercost
        {
            get
            {
                // Unboxed as double? from OrderCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OrderCost]);
            }
        }
        /// <summary>
        /// 完成支付
        /// </summary>
        public string payment
        {
            get
            {
                // Unboxed as long? from Payment.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Payment]);
            }
        }
        /// <summary>
        /// 完成支付成本
        /// </summary>
        public string paymentcost
        {
            get
            {
                // Unboxed as double? from PaymentCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.PaymentCost]);
            }
        }
        /// <summary>
        /// 完成报名
        /// </summary>
        public string signup
        {
            get
            {
                // Unboxed as long? from Signup.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Signup]);
            }
        }
        /// <summary>
        /// 完成报名成本
        /// </summary>
        public string signupcost
        {
            get
            {
                // Unboxed as double? from SignupCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.SignupCost]);
            }
        }
        /// <summary>
        /// 活动转化
        /// </summary>
        public string activity
        {
            get
            {
                // Unboxed as long? from Activity.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.Activity]);
            }
        }
        /// <summary>
        /// 活动转化成本
        /// </summary>
        public string activitycost
        {
            get
            {
                // Unboxed as double? from ActivityCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.ActivityCost]);
            }
        }
        /// <summary>
        /// 自定义转化1
        /// </summary>
        public string tconv1
        {
            get
            {
                // Custom conversions 1 to 3 are plain reads with no platform check, unlike the
                // ocpc columns after them.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.TConv1]);
            }
        }
        /// <summary>
        /// 自定义转化1成本
        /// </summary>
        public string tconv1cost
        {
            get
            {
                // Unboxed as double? from TConv1Cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.TConv1Cost]);
            }
        }
        /// <summary>
        /// 自定义转化2
        /// </summary>
        public string tconv2
        {
            get
            {
                // Unboxed as long? from TConv2.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.TConv2]);
            }
        }
        /// <summary>
        /// 自定义转化2成本
        /// </summary>
        public string tconv2cost
        {
            get
            {
                // Unboxed as double? from TConv2Cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.TConv2Cost]);
            }
        }
        /// <summary>
        /// 自定义转化3
        /// </summary>
        public string tconv3
        {
            get
            {
                // Unboxed as long? from TConv3.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.TConv3]);
            }
        }
        /// <summary>
        /// 自定义转化3成本
        /// </summary>
        public string tconv3cost
        {
            get
            {
                // Last non-gated column; every property after this one depends on platid.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.TConv3Cost]);
            }
        }
        /// <summary>
        /// 购买转化量
        /// </summary>
        public string ocpcconversionsdetail1
        {
            // Every ocpc getter below shares one gate: data for platid 0, "-" for every other
            // platform.
            get
            {
                // For a row with platid 0 the column is read and formatted. For any other value,
                // such as 1, the indexer is never touched and "-" is returned directly.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail1]);
                return "-";
            }
        }
        /// <summary>
        /// 购买转化率成本
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                // A gated cost column, unboxed as double? and formatted with Double.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail19Cost]);
                return "-";
            }
        }
        /// <summary>
        /// 推荐拨打电话成本
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            get
            {
                // Same gate; OcpcConversionsDetail17Cost is unboxed as double?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail17Cost]);
                return "-";
            }
        }
        /// <summary>
        /// 在线咨询量成本
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            get
            {
                // Same gate; OcpcConversionsDetail3Cost is unboxed as double?. From here on, every
                // remaining ocpc getter uses Long.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail3Cost]);
                return "-";
            }
        }
        /// <summary>
        /// 购买转化率
        /// </summary>
        public string ocpcconversionsdetail19
        {
            get
            {
                // OcpcConversionsDetail19 is unboxed as long?, so for platid 0 the column must
                // hold a long or null.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail19]);
                return "-";
            }
        }
        /// <summary>
        /// 推荐拨打电话
        /// </summary>
        public string ocpcconversionsdetail17
        {
            get
            {
                // Gated long? read of OcpcConversionsDetail17, the count partner of
                // ocpcconversionsdetail17cost.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail17]);
                return "-";
            }
        }
        /// <summary>
        /// 完成活动报名转化数
        /// </summary>
        public string ocpcconversionsdetail18
        {
            get
            {
                // Gated long? read of OcpcConversionsDetail18.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail18]);
                return "-";
            }
        }
        /// <summary>
        /// 完成客户预约转化数
        /// </summary>
        public string ocpcconversionsdetail43
        {
            get
            {
                // Gated long? read of OcpcConversionsDetail43.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail43]);
                return "-";
            }
        }
        /// <summary>
        /// 完成客户预约转化成本
        /// </summary>
        public string ocpcconversionsdetail51
        {
            get
            {
                // Gated read of OcpcConversionsDetail51, unboxed as long? and formatted with Long.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail51]);
                return "-";
            }
        }
        /// <summary>
        /// 预约试驾成本
        /// </summary>
        public string ocpcconversionsdetail5
        {
            get
            {
                // Gated read of OcpcConversionsDetail5 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail5]);
                return "-";
            }
        }
        /// <summary>
        /// 完成活动报名成本
        /// </summary>
        public string ocpcconversionsdetail16
        {
            get
            {
                // Gated read of OcpcConversionsDetail16 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail16]);
                return "-";
            }
        }
        /// <summary>
        /// 在线咨询量
        /// </summary>
        public string ocpcconversionsdetail3
        {
            get
            {
                // Count partner of ocpcconversionsdetail3cost, read as long? under the same gate.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail3]);
                return "-";
            }
        }
        /// <summary>
        /// 电话咨询量成本
        /// </summary>
        public string ocpcconversionsdetail2
        {
            get
            {
                // Gated read of OcpcConversionsDetail2 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail2]);
                return "-";
            }
        }
        /// <summary>
        /// 悬浮窗留资成本
        /// </summary>
        public string ocpcconversionsdetail30
        {
            get
            {
                // Gated read of OcpcConversionsDetail30 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail30]);
                return "-";
            }
        }
        /// <summary>
        /// 完成预约试驾成本
        /// </summary>
        public string ocpcconversionsdetail35
        {
            get
            {
                // Gated read of OcpcConversionsDetail35 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail35]);
                return "-";
            }
        }
        /// <summary>
        /// 在线预约成本
        /// </summary>
        public string ocpcconversionsdetail32
        {
            get
            {
                // Gated read of OcpcConversionsDetail32 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail32]);
                return "-";
            }
        }
        /// <summary>
        /// 小说完成试读
        /// </summary>
        public string ocpcconversionsdetail7
        {
            get
            {
                // Gated read of OcpcConversionsDetail7 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail7]);
                return "-";
            }
        }
        /// <summary>
        /// 加入购物车量
        /// </summary>
        public string ocpcconversionsdetail10
        {
            get
            {
                // Gated read of OcpcConversionsDetail10 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail10]);
                return "-";
            }
        }
        /// <summary>
        /// 自定义转化2量成本
        /// </summary>
        public string ocpcconversionsdetail20
        {
            get
            {
                // Gated read of OcpcConversionsDetail20 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail20]);
                return "-";
            }
        }
        /// <summary>
        /// 完成注册量
        /// </summary>
        public string ocpcconversionsdetail6
        {
            get
            {
                // Gated read of OcpcConversionsDetail6 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail6]);
                return "-";
            }
        }
        /// <summary>
        /// 小说加入书架成本
        /// </summary>
        public string ocpcconversionsdetail50
        {
            get
            {
                // Gated read of OcpcConversionsDetail50 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail50]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为31
        /// </summary>
        public string ocpcconversionsdetail41
        {
            get
            {
                // Gated read of OcpcConversionsDetail41 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail41]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为32
        /// </summary>
        public string ocpcconversionsdetail42
        {
            get
            {
                // Gated read of OcpcConversionsDetail42 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail42]);
                return "-";
            }
        }
        /// <summary>
        /// 在线咨询量成本1
        /// </summary>
        public string ocpcconversionsdetail8
        {
            get
            {
                // Gated read of OcpcConversionsDetail8 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail8]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为33
        /// </summary>
        public string ocpcconversionsdetail31
        {
            get
            {
                // Gated read of OcpcConversionsDetail31 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail31]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为35
        /// </summary>
        public string ocpcconversionsdetail33
        {
            get
            {
                // Gated read of OcpcConversionsDetail33 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail33]);
                return "-";
            }
        }
        /// <summary>
        /// 小说下载成本
        /// </summary>
        public string ocpcconversionsdetail12
        {
            get
            {
                // Gated read of OcpcConversionsDetail12 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail12]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为36
        /// </summary>
        public string ocpcconversionsdetail34
        {
            get
            {
                // Gated read of OcpcConversionsDetail34 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail34]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为38成本
        /// </summary>
        public string ocpcconversionsdetail36
        {
            get
            {
                // Gated read of OcpcConversionsDetail36 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail36]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为42成本
        /// </summary>
        public string ocpcconversionsdetail40
        {
            get
            {
                // Gated read of OcpcConversionsDetail40 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail40]);
                return "-";
            }
        }
        /// <summary>
        /// 在线表单成本
        /// </summary>
        public string ocpcconversionsdetail15
        {
            get
            {
                // Gated read of OcpcConversionsDetail15 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail15]);
                return "-";
            }
        }
        /// <summary>
        /// 在线表单量成本
        /// </summary>
        public string ocpcconversionsdetail9
        {
            get
            {
                // Gated read of OcpcConversionsDetail9 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail9]);
                return "-";
            }
        }
        /// <summary>
        /// 在线客服成本
        /// </summary>
        public string ocpcconversionsdetail14
        {
            get
            {
                // Gated read of OcpcConversionsDetail14 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail14]);
                return "-";
            }
        }
        /// <summary>
        /// 有效咨询量
        /// </summary>
        public string ocpcconversionsdetail27
        {
            get
            {
                // Gated read of OcpcConversionsDetail27 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail27]);
                return "-";
            }
        }
        /// <summary>
        /// LP转化数
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                // Reads the landing-page column OcpcLandingPageConversionsDetail99, under the same
                // platid 0 gate as the conversion-detail columns.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcLandingPageConversionsDetail99]);
                return "-";
            }
        }
        /// <summary>
        /// 表单提交量成本
        /// </summary>
        public string ocpcconversionsdetail4
        {
            get
            {
                // Gated read of OcpcConversionsDetail4 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail4]);
                return "-";
            }
        }
        /// <summary>
        /// 订阅源点击成本
        /// </summary>
        public string ocpcconversionsdetail25
        {
            get
            {
                // Gated read of OcpcConversionsDetail25 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail25]);
                return "-";
            }
        }
        /// <summary>
        /// 订阅号点击成本
        /// </summary>
        public string ocpcconversionsdetail26
        {
            get
            {
                // Gated read of OcpcConversionsDetail26 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail26]);
                return "-";
            }
        }
        /// <summary>
        /// 客户执行关键行为43成本
        /// </summary>
        public string ocpcconversionsdetail52
        {
            get
            {
                // Gated read of OcpcConversionsDetail52 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail52]);
                return "-";
            }
        }
        /// <summary>
        /// 微信互动成本
        /// </summary>
        public string ocpcconversionsdetail28
        {
            get
            {
                // Gated read of OcpcConversionsDetail28 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail28]);
                return "-";
            }
        }
        /// <summary>
        /// 电话咨询量
        /// </summary>
        public string ocpcconversionsdetail49
        {
            get
            {
                // Gated read of OcpcConversionsDetail49 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail49]);
                return "-";
            }
        }
        /// <summary>
        /// 移动应用转化应用宝
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get
            {
                // Reads the app column OcpcAppConversionsDetail99; it shares the number 99 with
                // the landing-page column but is a different column.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcAppConversionsDetail99]);
                return "-";
            }
        }
        /// <summary>
        /// 有效咨询量成本
        /// </summary>
        public string ocpcconversionsdetail57
        {
            get
            {
                // Gated read of OcpcConversionsDetail57 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail57]);
                return "-";
            }
        }
        /// <summary>
        /// 进店量
        /// </summary>
        public string ocpcconversionsdetail61
        {
            get
            {
                // Gated read of OcpcConversionsDetail61 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail61]);
                return "-";
            }
        }
        /// <summary>
        /// 小说阅读章节成本
        /// </summary>
        public string ocpcconversionsdetail67
        {
            get
            {
                // Gated read of OcpcConversionsDetail67 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail67]);
                return "-";
            }
        }
        /// <summary>
        /// 小说阅读时间
        /// </summary>
        public string ocpcconversionsdetail68
        {
            get
            {
                // Gated read of OcpcConversionsDetail68 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail68]);
                return "-";
            }
        }
        /// <summary>
        /// ISA到店成本
        /// </summary>
        public string ocpcconversionsdetail78
        {
            get
            {
                // Gated read of OcpcConversionsDetail78 as long?.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail78]);
                return "-";
            }
        }
        /// <summary>
        /// 完善司机信息成本
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get
            {
                // Last gated column: for platid 0, OcpcConversionsDetail46 is unboxed as long? and
                // formatted with Long.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvertProvRegionStatis.OcpcConversionsDetail46]);
                // Any non-zero platform shows "-" here, as with every other ocpc column.
                return "-";
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountProvStaticItem()
        {
        }

    }
}
