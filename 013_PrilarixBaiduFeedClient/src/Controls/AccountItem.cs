/*
 * Presents one advertising account as a grid row, turning stored column values into display
 * strings and typed values for the UI. Every property reads through the base class indexer with a
 * column descriptor. The descriptors come from the Account, AccountExtend,
 * AccountReportConvertStatis and AccountReport tables. Code values such as status, package level
 * and material status are turned into text by looking up their description in
 * BaiduFeedEnumManager. Numbers go through fixed format strings or DisplayHelper. The tag list is
 * loaded by querying the Tag table on each read. Nothing is cached, so each getter reflects the
 * row's current values.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using Prilarix.Data.V3.Wrapper;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The only state held apart from the base row is the tag list set through MTags; every other
    /// value is computed on demand from the row's columns.
    /// </summary>
    public class AccountItem : ExGridDataItem
    {
        //备注标签
        private List<MTag> _Tags;

        //key
        public override string GetKey()
        {
            // The key is the account id from DBIndex.ID rendered as text, so two rows with the
            // same ID share a key.
            return accountid.ToString();
        }

        /// <summary>
        /// Plain holder for a tag list assigned from outside; it is independent of the tags
        /// property below, which queries the database instead of returning this field.
        /// </summary>
        public List<MTag> MTags
        {
            get
            {
                return this._Tags;
            }
            set
            {
                this._Tags = value;
            }
        }

        //账户ID
        /// <summary> The platform of the row's database index, as the setting popups read it. </summary>
        public int platid => DBIndex.Plat;

        public long accountid
        {
            get
            {
                // The account id comes from the row's database index rather than from a column, so
                // it is available even when no Account columns are loaded.
                return DBIndex.ID;

            }
        }

        //账户名称
        public string accountname
        {
            get
            {
                // Unlike the numeric getters, this checks the wrapped Value for null instead of
                // testing the ToString result, so a missing name becomes an empty string rather
                // than whatever text a null wrapper would give.
                var val = this[Data.V3.BaiduFeed.Account.AccountName];
                if (val.Value != null)
                {
                    return val.ToString();
                }
                return "";
            }
        }

        //账户描述
        public string accountdesc
        {
            get
            {
                // The description lives in the AccountExtend table, so it stays empty when only
                // Account columns were filled for this row.
                var val = this[Data.V3.BaiduFeed.AccountExtend.AccountDesc];
                if (val.Value != null)
                {
                    return val.ToString();
                }
                return "";
            }
        }

        //账户状态
        public string status
        {
            get
            {
                int? val = null;
                var val1 = this[Data.V3.BaiduFeed.Account.Status];
                // An empty textual value means the column has no data, and the row shows a blank
                // cell instead of a looked-up description.
                if (string.IsNullOrEmpty(val1.ToString()))
                {
                    return "";
                }
                else
                {
                    // The raw value is converted to int with 0 passed as the fallback argument,
                    // then mapped to its text through the 账户状态 category; for example a stored 1
                    // shows whatever description that category lists for code 1.
                    val = MyConvert.ToInt(val1, 0);
                    return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.账户状态, val);
                }
            }
        }

        //账户预算
        public string budget
        {
            get
            {
                double? val = null;
                var val1 = this[Data.V3.BaiduFeed.Account.Budget];
                // A blank column yields an empty string, which keeps "no budget recorded" apart
                // from a budget of zero.
                if (string.IsNullOrEmpty(val1.ToString()))
                {
                    return "";
                }
                else
                {
                    val = MyConvert.ToDouble(val1, 0);
                    // Zero is returned as "0" on purpose, because the format "#,##.0" has no
                    // required integer digit and would render 0 as ".0".
                    if (val == 0)
                    {
                        return "0";
                    }
                    else
                    {
                        // The format groups thousands and keeps one decimal, for example 1234.56
                        // becomes "1,234.6"; a value below one such as 0.5 shows as ".5" because
                        // the integer digits are optional.
                        return ((double)val).ToString("#,##.0");
                    }
                }
            }
        }

        //账户结余
        public string balance
        {
            get
            {
                var val = this[Data.V3.BaiduFeed.Account.Balance];
                // Same blank check as budget: no data gives an empty cell, not "0.00".
                if (string.IsNullOrEmpty(val.ToString()))
                {
                    return "";
                }
                // Unlike budget, this format always shows at least one integer digit and two
                // decimals, so 0 becomes "0.00" and 1234.5 becomes "1,234.50".
                return MyConvert.ToDouble(val, 0).ToString("#,##0.00");
            }
        }

        //账户套餐等级
        public string balancepackage
        {
            get
            {
                var val = this[Data.V3.BaiduFeed.Account.BalancePackage];
                if (string.IsNullOrEmpty(val.ToString()))
                {
                    return "";
                }
                // The code is converted with 0 as the fallback argument and described through the
                // 套餐等级 category.
                return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.套餐等级, MyConvert.ToInt(val, 0));
            }
        }

        //账户物料状态
        public string uastatus
        {
            get
            {
                var val = this[Data.V3.BaiduFeed.Account.UaStatus];
                if (string.IsNullOrEmpty(val.ToString()))
                {
                    return "";
                }
                // Converted the same way as balancepackage but described through the 账户物料状态
                // category.
                return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.账户物料状态, MyConvert.ToInt(val, 0));
            }
        }

        //账户标签
        public List<MTag> tags
        {
            get
            {
                // The column holds a comma separated list of tag ids, read here as a string.
                string tagIds = (string)this[Data.V3.BaiduFeed.Account.Tags];
                List<MTag> tags = new List<MTag>();
                // With no tag column value the result is an empty list and no query runs.
                if (tagIds == null) return tags;
                // Each piece is converted with 0 as the fallback argument, so "3,7" gives ids 3
                // and 7. An empty string still splits into one element and is passed to ToLong
                // with that same fallback argument.
                List<long> tagidlist = tagIds.Split(',').Select(c => MyConvert.ToLong(c, 0)).ToList();

                // One query fetches all listed tags with an IN filter on TagID; because this runs
                // on every read of the property, binding it in a grid costs one database round
                // trip per row each time it is read.
                var trs = Prilarix.Data.V3.Wrapper.MB<Tag>.Query("TagID".Key(CRUD.Operator._in, tagidlist));
                foreach (Prilarix.Data.V3.DataReaderItem tagitem in trs)
                {
                    // Each returned row becomes an MTag with its color, id and name; the list
                    // follows the order the query yields rows, not the order of the ids in the
                    // column.
                    tags.Add(new MTag() { TagColor = (string)tagitem[Tag.TagColor], TagId = (long)tagitem[Tag.TagId], TagName = (string)tagitem[Tag.TagName] });
                }
                // Ids with no matching Tag row simply produce no entry, so the list can be shorter
                // than the id list.
                return tags;
            }
        }

        //转化数
        public string conv
        {
            get
            {
                // Report metrics from here on share one pattern: the cell is cast to a nullable
                // number and DisplayHelper formats it, so a missing value reaches the helper as
                // null rather than being treated as zero here.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.Conv]);
            }
        }

        //转化成本
        public string convcost
        {
            get
            {
                // Cost figures use the double form of the same pattern, handing the nullable value
                // to DisplayHelper.Double for formatting.
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.ConvCost]);
            }
        }

        //转化率
        public string convratio
        {
            get
            {
                // The stored ratio is passed unchanged to DisplayHelper.DoublePercent, which does
                // the percent formatting; no scaling happens in this getter.
                return DisplayHelper.DoublePercent((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.ConvRatio]);
            }
        }

        //展现量
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.Display]);
            }
        }

        //点击量
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.Click]);
            }
        }

        //消费
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.Cost]);
            }
        }

        //点击单价
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.CPC]);
            }
        }

        //千次展现消费
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.CPM]);
            }
        }

        //点击率
        public string ctr
        {
            get
            {
                // Click-through rate is formatted through DoublePercent like convratio, so both
                // ratio columns display the same way.
                return DisplayHelper.DoublePercent((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.CTR]);
            }
        }

        //表单提交成功数(移动侧)
        public string aggrformsubmitsuccess    //2,Integer,表单提交成功数(移动侧)
        {
            get
            {
                // The mobile-side conversion counts below all read from AccountReportConvertStatis
                // and use the long form of the pattern.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrFormSubmitSuccess]);
            }
        }

        //跳转后下单量(移动侧)
        public string aggrordersubmitsuccess    //3,Integer,跳转后下单量(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess]);
            }
        }

        //下单成本(移动侧)
        public string ordersubmitcost    //4,Float,下单成本(移动侧)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.OrderSubmitCost]);
            }
        }

        //有效咨询数(移动侧)
        public string aggreffectiveconsults    //5,Integer,有效咨询数(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrEffectiveConsults]);
            }
        }

        //高质量咨询数(移动侧)
        public string highqualityconsults    //6,Integer,高质量咨询数(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.HighqualityConsults]);
            }
        }

        //表单成功提交数（含复制微信，不含自定义）(移动侧)
        public string aggrformclicksuccess    //7,Integer,表单成功提交数（含复制微信，不含自定义）(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrFormClickSuccess]);
            }
        }

        //反查点击数(移动侧)
        public string aggrreverseclicks    //8,Integer,反查点击数(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrReverseClicks]);
            }
        }

        //咨询对话框点击数(移动侧)
        public string aggrconcultclicks    //9,Integer,咨询对话框点击数(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrConcultClicks]);
            }
        }

        //移动侧电话拨打数(移动侧)
        public string aggrphoneclicks    //10,Integer,移动侧电话拨打数(移动侧)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrPhoneClicks]);
            }
        }

        //付费-有效线索数(百度品牌万合)
        public string activeconversions    //11,Integer,付费-有效线索数(百度品牌万合)
        {
            get
            {
                // Paired count and cost properties such as this and activecost read separate
                // columns; the cost is not computed from the count here.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.ActiveConversions]);
            }
        }

        //付费-有效线索成本(百度品牌万合)
        public string activecost    //12,Float,付费-有效线索成本(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.ActiveCost]);
            }
        }

        //四大关键行为(应用下载－推广应用)-注册(百度品牌万合)
        public string appregisterconversions    //13,Integer,四大关键行为(应用下载－推广应用)-注册(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AppRegisterConversions]);
            }
        }

        //四大关键行为(应用下载－推广应用)-注册的转化成本(百度品牌万合)
        public string appregistercost    //14,Float,四大关键行为(应用下载－推广应用)-注册的转化成本(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AppRegisterCost]);
            }
        }

        //四大关键行为(应用下载－推广应用)-应用内付费(百度品牌万合)
        public string apppayconversions    //15,Integer,四大关键行为(应用下载－推广应用)-应用内付费(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AppPayConversions]);
            }
        }

        //四大关键行为(应用下载－推广应用)-应用内付费的转换成本(百度品牌万合)
        public string apppaycost    //16,Float,四大关键行为(应用下载－推广应用)-应用内付费的转换成本(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AppPayCost]);
            }
        }

        //注册页浏览量(百度品牌万合)
        public string aggrpageviews    //17,Integer,注册页浏览量(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrPageViews]);
            }
        }

        //环形图表单提交数(百度品牌万合)
        public string aggrtongjiconversions    //18,Integer,环形图表单提交数(百度品牌万合)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.AggrTongJiConversions]);
            }
        }

        //点击量
        public string effectiveclient    //21,Integer,点击量(百度品牌专业版)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.EffectiveClient]);
            }
        }

        //有效点击成本
        public string effectiveclientcost    //22,Float,有效点击成本(百度品牌专业版)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.EffectiveClientCost]);
            }
        }

        //复制微信-转化数
        public string weixincopyconversions    //23,Integer,微信复制数(百度品牌专业版)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions]);
            }
        }

        //复制微信-转化成本
        public string weixincopyconversionscost    //24,Float,微信复制数成本(百度品牌专业版)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversionsCost]);
            }
        }

        //金融及保险-下单
        public string ecbuy    //25,Integer,下单数
        {
            get
            {
                // This count still reads from AccountReportConvertStatis, while the matching cost
                // below reads from AccountReport.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReportConvertStatis.EcBuy]);
            }
        }

        //金融及保险-下单成本
        public string ecbuycost    //26,Float,下单成本
        {
            get
            {
                // From this property on, values are read from AccountReport columns instead of
                // AccountReportConvertStatis; both column sets are expected on the same row.
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.EcBuyCost]);
            }
        }

        //金融及保险-购物车
        public string ecshoppingcart    //27,Integer,购物车
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.EcShoppingCart]);
            }
        }

        //金融及保险-购物车成本
        public string ecshoppingcartcost    //28,Float,购物车成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.EcShoppingCartCost]);
            }
        }

        //金融及保险-加入收藏
        public string ecfavorite    //29,Integer,收藏
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.EcFavorite]);
            }
        }

        //金融及保险-加入收藏成本
        public string ecfavoritecost    //30,Float,收藏成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.EcFavoriteCost]);
            }
        }

        //金融及保险-查看关键页面
        public string ecpagearrival    //33,Integer,查看关键页面
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.EcPageArrival]);
            }
        }

        //金融及保险-查看关键页面成本
        public string ecpagearrivalcost    //34,Float,查看关键页面成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.EcPageArrivalCost]);
            }
        }

        //教育培训-立即预约
        public string reservedownloadconversions    //35,Integer,立即预约
        {
            get
            {
                // This count has no matching cost property; the next pair starts with
                // ecpaidsuccess.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.ReserveDownloadConversions]);
            }
        }

        //金融及保险-支付成功
        public string ecpaidsuccess    //37,Integer,支付成功
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.EcPaidSuccess]);
            }
        }

        //金融及保险-支付成功成本
        public string ecpaidsuccesscost    //38,Float,支付成功成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.EcPaidSuccessCost]);
            }
        }

        //电话拨打
        public string phonedialupconversions    //39,Integer,电话拨打
        {
            get
            {
                // Phone dial counts and their cost follow the same long and double split as the
                // other count and cost pairs.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.PhoneDialUpConversions]);
            }
        }

        //电话拨打成本
        public string phonedialupconversionscost    //40,Float,电话拨打成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.PhoneDialUpConversionsCost]);
            }
        }

        //留存
        public string retentions    //43,Integer,留存
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.Retentions]);
            }
        }

        //留存成本
        public string retentionscost    //44,Float,留存成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.RetentionsCost]);
            }
        }

        //关键行为
        public string keybehavior    //48,Integer,关键行为
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.KeyBehavior]);
            }
        }

        //关键行为成本
        public string keybehaviorcost    //49,Float,关键行为成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.KeyBehaviorCost]);
            }
        }

        //关键行为/下单
        public string ordersubmit    //50,Integer,关键行为/下单
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.OrderSubmit]);
            }
        }

        //深度下单成本
        public string deepordersubmitcost    //51,Float,深度下单数
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.DeepOrderSubmitCost]);
            }
        }

        //提交表单-有效线索
        public string aggrminiprogramformsubmit    //52,Integer,(汽车)提交表单-有效线索
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.AggrMiniProgramFormSubmit]);
            }
        }

        //提交表单-有效线索成本()
        public string aggrminiprogramformsubmitcost    //53,Float,(汽车)提交表单-有效线索成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.AggrMiniProgramFormSubmitCost]);
            }
        }

        //下单成功数(挪车单位)
        public string mpordersuccess    //54,Float,(汽车)下单成功数(挪车单位)
        {
            get
            {
                // Read with the long form, so the value is formatted as a whole number by
                // DisplayHelper.Long.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.MpOrderSuccess]);
            }
        }

        //下单成功数成本(挪车单位)
        public string mpordersuccesscost    //55,Float,(汽车)下单成功数成本(挪车单位)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.MpOrderSuccessCost]);
            }
        }

        //电话拨打(挪车单位)
        public string mpcallbuttonclicks    //56,Float,(汽车)电话拨打(挪车单位)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.MpCallButtonClicks]);
            }
        }

        //电话拨打成本(挪车单位)
        public string mpcallbuttonclickscost    //57,Float,(汽车)电话拨打成本(挪车单位)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.MpCallButtonClicksCost]);
            }
        }

        //有效线索(挪车单位)
        public string mpeffectiveconsults    //58,Float,(汽车)有效线索(挪车单位)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.MpEffectiveConsults]);
            }
        }

        //有效线索单位成本(挪车单位)
        public string mpeffectiveconsultscost    //59,Float,(汽车)有效线索单位成本(挪车单位)
        {
            get
            {
                // Each mp cost property reads its own AccountReport column and formats it as a
                // double.
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.MpEffectiveConsultsCost]);
            }
        }

        //三级咨询(挪车单位)
        public string mpthreeconsults    //60,Float,(汽车)三级咨询(挪车单位)
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.MpThreeConsults]);
            }
        }

        //三级咨询成本(挪车单位)
        public string mpthreeconsultscost    //61,Float,(汽车)三级咨询成本(挪车单位)
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.MpThreeConsultsCost]);
            }
        }

        //获取商机
        public string advisorycluecount    //64,Integer,获取商机
        {
            get
            {
                // Business lead counts and their cost continue the AccountReport count and cost
                // pairs.
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.AdvisoryClueCount]);
            }
        }

        //获取商机成本
        public string advisorycluecountcost    //65,Float,2获取商机成本
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.AdvisoryClueCountCost]);
            }
        }

        //深度触达
        public string deeppagevisitconversions    //69,Integer,深度触达
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.BaiduFeed.AccountReport.DeepPageVisitConversions]);
            }
        }

        //深度触达
        public string deeppagevisitconversionscost    //70,Float,深度触达成本
        {
            get
            {
                // The last report pair; like the rest, a null column value is handed to
                // DisplayHelper unchanged.
                return DisplayHelper.Double((double?)this[Data.V3.BaiduFeed.AccountReport.DeepPageVisitConversionsCost]);
            }
        }

        //返回状态名称
        string GetStatusName(List<int> list)
        {
            try
            {
                // Builds a list of settlement method descriptions joined with a full-width comma,
                // for example codes whose descriptions are "A" and "B" give "A，B".
                string Status = "";
                for (int i = 0; i < list.Count; i++)
                {
                    // Each code is looked up in the 账户结算方式 category; codes with no description are
                    // skipped, so they add no text and no separator.
                    var desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.账户结算方式, list[i]);
                    if (!string.IsNullOrEmpty(desc))
                    {
                        Status += desc;
                        // A separator is appended after every kept description, and the trailing
                        // one is stripped once the loop ends.
                        Status += "，";
                    }
                }
                //去掉最后一个，
                if (Status.EndsWith("，"))
                {
                    // Removing one character is enough because exactly one full-width comma
                    // follows the last kept description.
                    int LENGTH = Status.Length;
                    Status = Status.Substring(0, LENGTH - 1);
                }
                // An empty or all-unknown list leaves the string empty, which is returned as is.
                return Status;
            }
            catch (Exception ex)
            {
                // Any exception, including a NullReferenceException from a null list when Count is
                // read, is logged and turned into an empty string, so callers never see the
                // failure.
                LogHelper.Error("账户结算方式转换失败", ex);
                return "";
            }
        }
    }
}
