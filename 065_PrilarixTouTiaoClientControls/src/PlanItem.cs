/*
 * Wraps one row of plan data for a grid and turns its raw column values into text for display or
 * into typed values for code. Most string properties read one column through the inherited indexer
 * and then do one of three things: map a missing value to "", "--" or a fixed label; cast a
 * numeric code to an enum and return its GetAttachBinderData label; or deserialise a JSON list and
 * join the labels with the private Get helpers at the end. The properties whose names start with
 * "v", and ePlat, return the same columns as enums, numbers, dates or lists. The report figures
 * near the end unbox each column as long? or double? and hand it to DisplayHelper for formatting.
 * Only vmarketingpurpose reaches beyond the row, calling BGroup.SelectGroupItem every time it is
 * read.
 */
using System;
using Global = Prilarix.TouTiao.PubGlobal;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Bll;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using Newtonsoft.Json;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// Columns from several tables come through one indexer: plan settings (Plan, PlanList), the
    /// group name (GroupList), word lists (PlanPrivativeWord), targeting (MaterialTargeting) and
    /// report figures (PlanReportStatis, AccountReportStatis). None of the getters caches anything,
    /// so each read goes back to the indexer and repeats its conversion.
    /// </summary>
    public class PlanItem : ExGridDataItem
    {
        // The TouTiao tables the row reads (using static Prilarix.Data.V3.TouTiao), which the API classes
        // and the Account namespace of the same names hide here.
        private static Prilarix.Data.V3.Toutiao.Plan Plan => Prilarix.Data.V3.TouTiao.Plan;
        private static Prilarix.Data.V3.Toutiao.Group Group => Prilarix.Data.V3.TouTiao.Group;
        private static Prilarix.Data.V3.Toutiao.Account Account => Prilarix.Data.V3.TouTiao.Account;

        /// <summary>
        /// The grid key joins the account id and the plan id with an underscore, so plans with the
        /// same id under different accounts still get different keys.
        /// </summary>
        public override string GetKey()
        {
            // For account 12 and plan 345 this yields "12_345". The two parts come from DBIndex.ID
            // and Key[0], through accountid and planid.
            return accountid + "_" + planid;
        }

        public long accountid
        {
            get
            {
                // The account id is taken from DBIndex rather than from a row column, and
                // vmarketingpurpose passes this same value to BGroup.SelectGroupItem.
                return DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // The name comes from the Account table column, and a missing value shows as an
                // empty string rather than null.
                object value = this[Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }


        /// <summary>
        /// 计划状态
        /// </summary>
        public string status
        {
            get
            {
                // The stored status code is converted with 0 as the fallback argument and cast to
                // EGroupPutInType, whose label is returned. A missing column gives an empty
                // string.
                object value = this[Plan.Status];
                if (value != null)
                {
                    EGroupPutInType type = (EGroupPutInType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 当前是否暂停
        /// </summary>
        public string pause
        {
            get
            {
                // Only the text "1" counts as paused (已暂停). Any other non-null value, such as "0"
                // or "2", shows as 投放中, and a missing column shows as an empty string.
                object value = this[Plan.Pause];
                if (value == null)
                {
                    return "";
                }
                else
                {
                    if (value.ToString() == "1")
                    {
                        return "已暂停";
                    }
                    else
                    {
                        return "投放中";
                    }
                }
            }
        }

        /// <summary>
        /// 暂停状态
        /// </summary>
        public int vpause
        {
            get
            {
                // This is the typed counterpart of pause: the raw pause value as an int, with 0
                // passed as the fallback, so code can compare numbers instead of reading the
                // label.
                return MyConvert.ToInt(this[Plan.Pause], 0);
            }
        }

        /// <summary>
        /// 平台 DBIndex.Plat
        /// </summary>
        public int platid
        {
            get
            {
                // The platform id comes from DBIndex, like accountid, and not from a row column.
                return DBIndex.Plat;
            }
        }

        /// <summary>
        ///  组ID
        /// </summary>
        public long groupid
        {
            get
            {
                // The group id is read from the PlanList column, and this ToLong call passes no
                // fallback argument, unlike the ToInt calls elsewhere. vmarketingpurpose repeats
                // this same read before its lookup.
                return MyConvert.ToLong(this[PlanList.GroupId]);
            }
        }

        /// <summary>
        ///  组名字
        /// </summary>
        public string groupname
        {
            get
            {
                // The group name is read from a GroupList column carried on this plan row, and a
                // missing value gives an empty string.
                object value = this[GroupList.GroupName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public string budget
        {
            get
            {
                object value = this[Plan.Budget];
                if (value != null)
                {
                    // The stored budget is converted to double before the checks below, so a
                    // numeric string and a number behave the same way.
                    double budget = MyConvert.ToDouble(value);
                    // A budget of exactly 0 means no limit and shows as 不限.
                    if (budget == 0)
                        return "不限";

                    // The "F" format uses the culture's default number of decimals, so 123.5
                    // becomes "123.50" in most cultures.
                    return budget.ToString("F");
                }
                return "";
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public double vbudget
        {
            get
            {
                // Returns -1 when the column is missing. This lets code tell an absent budget
                // apart from a stored 0, which budget displays as 不限.
                object value = this[Plan.Budget];
                if (value == null)
                {
                    return -1;
                }
                return MyConvert.ToDouble(value);
            }
        }


        /// <summary>
        /// 营销场景
        /// </summary>
        public EMarketingPurpose? vmarketingpurpose
        {
            get
            {
                // Each read calls BGroup.SelectGroupItem with the account id and this row's group
                // id, asking only for the MarketingPurpose column.
                long groupId = MyConvert.ToLong(this[PlanList.GroupId]);
                DataReader dr = BGroup.SelectGroupItem(DBIndex.ID, groupId, Group.MarketingPurpose);
                // When the lookup gives no reader, the result falls back to ProductSales, the same
                // default used when no row carries a value.
                if(dr == null)
                {
                    return EMarketingPurpose.ProductSales;
                }
                EMarketingPurpose? marketingPurpose = null;
                // If the reader yields several rows, the last one read wins. If it yields none,
                // marketingPurpose stays null and the ProductSales default below applies.
                foreach (var item in dr.Read())
                {
                    // Calling .Value on the nullable int throws InvalidOperationException when the
                    // conversion yields null, so each row read must hold a marketing purpose.
                    marketingPurpose = (EMarketingPurpose)MyConvert.ToNullableInt(item[Group.MarketingPurpose]).Value;
                }
                    
                // The property is typed as nullable, but every path returns a value, so callers
                // never receive null from it.
                if(marketingPurpose != null)
                    return marketingPurpose.Value;
                return EMarketingPurpose.ProductSales;
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            get
            {
                // The plan id is the first element of the item's Key, converted to long. GetKey
                // and the grid key depend on this position.
                return MyConvert.ToLong(Key[0]);
            }
        }

        /// <summary>
        /// plan名字
        /// </summary>
        public string planname
        {
            get
            {
                // The plan name is read from the PlanList column, like groupid, and not from the
                // Plan table.
                object value = this[PlanList.PlanName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 预算类型
        /// </summary>
        public string budgetmode
        {
            get
            {
                object value = this[Plan.BudgetMode];
                if (value != null)
                {
                    // The budget mode code is cast to EBudgetType, and that enum's label is
                    // returned. A missing column gives an empty string.
                    EBudgetType type = (EBudgetType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 预算类型
        /// </summary>
        public EBudgetType vbudgetmode
        {
            get
            {
                // The typed budget mode falls back to DAY_BUDGET when the column is missing,
                // instead of casting whatever ToInt returns for null.
                object value = this[Plan.BudgetMode];
                if (value != null)
                {
                    return (EBudgetType)MyConvert.ToInt(value, 0);
                }
                return EBudgetType.DAY_BUDGET;
            }
        }

        /// <summary>
        /// 投放范围
        /// </summary>
        public string deliveryrange
        {
            get
            {
                object value = this[Plan.DeliveryRange];
                if (value != null)
                {
                    // The delivery range code is cast to ELaunchRange for its label. storeprounit
                    // reaches the same enum by parsing text instead.
                    ELaunchRange type = (ELaunchRange)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 投放范围
        /// </summary>
        public ELaunchRange vdeliveryrange
        {
            get
            {
                // Unlike vbudgetmode, there is no explicit null branch here. The raw value, null
                // included, goes straight to ToInt with fallback 0, and the result is cast to
                // ELaunchRange.
                return (ELaunchRange)MyConvert.ToInt(this[Plan.DeliveryRange], 0);
            }
        }

        /// <summary>
        /// 推广场景
        /// </summary>
        public string categorytype
        {
            get
            {
                object value = this[Plan.CategoryType];
                if (value != null)
                {
                    // The promotion scene code is read as EActionAudienceType, the same enum that
                    // appbehaviortarget uses for its own column.
                    EActionAudienceType type = (EActionAudienceType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 下载方式
        /// </summary>
        public string downloadtype
        {
            get
            {
                object value = this[Plan.DownloadType];
                if (value != null)
                {
                    // The download type code is cast to EDownloadType. downloadmode reads a
                    // different column with EDownloadMode.
                    EDownloadType type = (EDownloadType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 词包
        /// </summary>
        public string phrasewords
        {
            get
            {
                object value = this[PlanPrivativeWord.PhraseWords];
                // The column should hold a JSON array of words. Deserialize is called even when
                // the column is missing, and the null and Count checks below decide the result.
                var words = MyJson.Deserialize<List<string>>(value);
                // Only the number of words is shown, so three words give "3". A null result or an
                // empty list gives "--".
                if (words != null&&words.Count>0)
                {
                    return words.Count+"";
                }
                return "--";
            }
        }

        /// <summary>
        /// 精确词
        /// </summary>
        public string precisewords
        {
            get
            {
                object value = this[PlanPrivativeWord.PreciseWords];
                // This follows the same count-only display as phrasewords, applied to the
                // precise-word array in the same table.
                var words = MyJson.Deserialize<List<string>>(value);
                if (words != null && words.Count > 0)
                {
                    return words.Count + "";
                }
                return "--";
            }
        }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string downloadurl
        {
            get
            {
                // The URL text is passed through as stored, and a missing value gives "".
                // quickappurl, externalurl, openurl and several later properties follow this same
                // pass-through rule.
                object value = this[Plan.DownloadUrl];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 快应用下载地址
        /// </summary>
        public string quickappurl
        {
            get
            {
                object value = this[Plan.QuickAppUrl];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }


        /// <summary>
        /// 外投地址
        /// </summary>
        public string externalurl
        {
            get
            {
                object value = this[Plan.ExternalUrl];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 应用下载
        /// </summary>
        public string apptype
        {
            get
            {
                object value = this[Plan.AppType];
                if (value != null)
                {
                    // The app type code is converted with fallback 0 and labelled through
                    // EGroupAppDownloadType.
                    EGroupAppDownloadType type = (EGroupAppDownloadType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 下载方式
        /// </summary>
        public string downloadmode
        {
            get
            {
                object value = this[Plan.DownloadMode];
                if (value != null)
                {
                    // The download mode code is labelled through EDownloadMode, separately from
                    // downloadtype.
                    EDownloadMode type = (EDownloadMode)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 转化行为
        /// </summary>
        public string externalactions
        {
            get
            {
                object value = this[Plan.ExternalActions];

                // Only whether conversion actions are set is shown. A missing value, "0" or ""
                // counts as 关闭, and any other text, a JSON list for example, counts as 开启. Several
                // later list columns use this same on/off test.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 落地页URL
        /// </summary>
        public string openurl
        {
            get
            {
                object value = this[Plan.OpenUrl];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 创意方式
        /// </summary>
        public string advancedcreativetype
        {
            get
            {
                object value = this[Plan.AdvancedCreativeType];

                if (value != null)
                {
                    // The value is unboxed straight to EAttachIdeaType instead of going through
                    // MyConvert. It must therefore be boxed as that enum or its exact underlying
                    // integral type, or the cast throws InvalidCastException.
                    EAttachIdeaType type = (EAttachIdeaType)value;
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// gamepackage描述
        /// </summary>
        public string gamepackagedesc
        {
            get
            {
                object value = this[Plan.GamePackageDesc];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// gamepackage批次id
        /// </summary>
        public string gamepackagebatchid
        {
            get
            {
                object value = this[Plan.GamePackageBatchId];
                if (value != null)
                {
                    // The batch id comes back through ToString as stored, with no numeric
                    // conversion.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 缩略图id
        /// </summary>
        public string gamepackagethumbnailids
        {
            get
            {
                object value = this[Plan.GamePackageThumbnailIds];

                // The thumbnail ids are reduced to an on/off flag by the externalactions test, and
                // the ids themselves are never shown.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 直投广告推广单元
        /// </summary>
        public string storeprounit
        {
            get
            {
                object value = this[Plan.StoreproUnit];
                if (value != null)
                {
                    // The stored text is parsed by EnumHelper.Parse into ELaunchRange, whereas
                    // deliveryrange casts a number to the same enum.
                    ELaunchRange type = EnumHelper.Parse<ELaunchRange>(value.ToString());
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 跳转类型
        /// </summary>
        public string storetype
        {
            get
            {
                object value = this[Plan.StoreType];
                if (value != null)
                {
                    // The store type is returned as stored text, without any enum label.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 推广门头id
        /// </summary>
        public string advertiserstoreids
        {
            get
            {
                object value = this[Plan.AdvertiserStoreIds];

                // The store ids are shown only as on/off. Missing, "0" and "" count as off.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 定制化推广场景 包id
        /// </summary>
        public string storepropackid
        {
            get
            {
                object value = this[Plan.StoreproPackId];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 电商平台
        /// </summary>
        public string productplatformid
        {
            get
            {
                object value = this[Plan.ProductPlatformId];
                if (value != null)
                {
                    // productplatformid and productplatformidnew read two separate Plan columns,
                    // and both are returned as stored text.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 电商平台
        /// </summary>
        public string productplatformidnew
        {
            get
            {
                object value = this[Plan.ProductPlatformIdNew];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string productid
        {
            get
            {
                object value = this[Plan.ProductId];
                if (value != null)
                {
                    // productid and productidnew likewise read two separate columns, passed
                    // through unchanged.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string productidnew
        {
            get
            {
                object value = this[Plan.ProductIdNew];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 商品目录
        /// </summary>
        public string dpacategories
        {
            get
            {
                object value = this[Plan.DpaCategories];

                // The catalog column is reduced to on/off by the same three-way test used for
                // externalactions.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    return "开启";
                }
                return "关闭";
            }
        }
        /// <summary>
        /// 商品库
        /// </summary>
        public string dpaproducts
        {
            get
            {
                object value = this[Plan.DpaProducts];

                // The product library column is reduced to on/off in the same way as
                // dpacategories.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    return "开启";
                }
                return "关闭";
            }
        }
        /// <summary>
        /// 创意类型
        /// </summary>
        public string dpaadtype
        {
            get
            {
                object value = this[Plan.DpaAdtype];
                if (value != null)
                {
                    // The DPA ad type code is converted with fallback 0 and cast to EDPAAdType for
                    // its label.
                    EDPAAdType type = (EDPAAdType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }
        /// <summary>
        /// 动态加载字段
        /// </summary>
        public string paramstype
        {
            get
            {
                object value = this[Plan.ParamsType];
                if (value != null)
                {
                    // The params type is shown as raw text.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 自定义落地页
        /// </summary>
        public string dpaexternalurlfield
        {
            get
            {
                object value = this[Plan.DpaExternalUrlField];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 自定义落地页链接
        /// </summary>
        public string dpaexternalurls
        {
            get
            {
                object value = this[Plan.DpaExternalUrls];

                // Here only "0" and a missing value count as off. An empty string is not excluded,
                // so "" shows as 开启, unlike in externalactions.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// E-package
        /// </summary>
        public string package
        {
            get
            {
                object value = this[Plan.Package];
                if (value != null)
                {
                    // The package value is shown as stored.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 库存内容
        /// </summary>
        public string inventorytype
        {
            get
            {
                object value = this[Plan.InventoryType];
                // The catalog check runs before the type column is examined. An InventoryCatalog
                // of "0" shows 不限, whatever InventoryType holds.
                if(this[Plan.InventoryCatalog].ToString()=="0")
                {
                    return "不限";
                }
                if (value != null)
                {
                    // The type column is a JSON array of codes. A null or empty result shows "--",
                    // so only a non-empty list reaches GetInventorytype.
                    var type = MyJson.Deserialize<List<string>>(value);
                    if(type==null||type.Count==0)
                    {
                        return "--";
                    }
                    return GetInventorytype(type);
                }
                return "--";
            }
        }

        /// <summary>
        /// 库存内容
        /// </summary>
        internal string GetInventorytype(List<string> invertorTypes)
        {
            // Turns each code into its EInventoryType label and joins the labels with commas. Any
            // exception along the way is logged, and the method returns "--".
            try
            {
                string inventorytype = string.Empty;
                foreach (var item in invertorTypes)
                {

                    // The codes arrive as strings and are converted with fallback 0 before the
                    // cast to EInventoryType.
                    string inventor = EnumExtensions.GetAttachBinderData((EInventoryType)MyConvert.ToInt(item, 0));
                    inventorytype = inventorytype + inventor;
                    inventorytype = inventorytype + ",";
                }
                // Every label was followed by a comma, so the last character is cut off: codes "1"
                // and "2" give "label1,label2". With an empty list the length is 0, Substring
                // throws, and the catch returns "--".
                int a = inventorytype.Length;
                inventorytype = inventorytype.Substring(0, a -1);
                return inventorytype;
            }
            catch (Exception ex)
            {
                // The exception is written with a fixed message to Global.Log, and the grid shows
                // only the placeholder.
                Global.Log.Error("库存内容储格式转化异常", ex);
                return "--";
            }

        }

        /// <summary>
        /// 直播间诉求
        /// </summary>
        public string promotiontype
        {
            get
            {
                object value = this[Plan.PromotionType];
                if (value != null)
                {
                    // The promotion type is returned as stored text, without an enum label.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 预约相关
        /// </summary>
        public string subscribeurl
        {
            get
            {
                object value = this[Plan.SubscribeUrl];
                if (value != null)
                {
                    // The subscribe URL is passed through like the other URL columns.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 表单id
        /// </summary>
        public string formid
        {
            get
            {
                object value = this[Plan.FormId];
                if (value != null)
                {
                    // formid and formindex each pass their own column through as text.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 表单索引
        /// </summary>
        public string formindex
        {
            get
            {
                object value = this[Plan.FormIndex];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 应用描述
        /// </summary>
        public string appdesc
        {
            get
            {
                object value = this[Plan.AppDesc];
                if (value != null)
                {
                    // appdesc and appintroduction read two separate columns, returned as stored.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 应用简介
        /// </summary>
        public string appintroduction
        {
            get
            {
                object value = this[Plan.AppIntroduction];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 应用缩略图ID
        /// </summary>
        public string appthumbnails
        {
            get
            {
                object value = this[Plan.AppThumbnails];
                if (value != null)
                {
                    // The thumbnails text is shown as stored, unlike gamepackagethumbnailids,
                    // which is reduced to on/off.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 直达链接类型
        /// </summary>
        public string dpaopenurltype
        {
            get
            {
                object value = this[Plan.DpaOpenUrlType];
                if (value != null)
                {
                    // The open-URL type is shown as raw text, not mapped to an enum.
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 直达链接字段
        /// </summary>
        public string dpaopenurlfield
        {
            get
            {
                object value = this[Plan.DpaOpenUrlField];
                if (value != null)
                {
                    // The open-URL field is shown as stored.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 直达链接
        /// </summary>
        public string dpaopenurls
        {
            get
            {
                object value = this[Plan.DpaOpenUrls];
                // Returns the stored text, except that "0" is treated as unset and becomes "", the
                // same as a missing value.
                if (value != null && value.ToString() != "0")
                {
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 落地页参数
        /// </summary>
        public string externalurlparams
        {
            get
            {
                object value = this[Plan.ExternalUrlParams];
                if (value != null)
                {
                    // externalurlparams and openurlparams read separate columns despite sharing a
                    // summary, and each passes its text through.
                    return value.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 落地页参数
        /// </summary>
        public string openurlparams
        {
            get
            {
                object value = this[Plan.OpenUrlParams];
                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 区域
        /// </summary>
        public string district
        {
            get
            {
                object value = this[MaterialTargeting.District];
                if (value != null)
                {
                    // From here on, most properties read MaterialTargeting columns. The district
                    // code is cast to EDistrict for its label.
                    EDistrict type = (EDistrict)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 城市
        /// </summary>
        public string city
        {
            get
            {
                object value = this[MaterialTargeting.City];
                // The city list is reduced to on/off. Only "0" and a missing value count as off,
                // so an empty string counts as on.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 自定义人口/商圈
        /// </summary>
        public string businessids
        {
            get
            {
                object value = this[MaterialTargeting.BusinessIds];
                // The business ids use the same two-case on/off test as city.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 投放地域
        /// </summary>
        public string locationtype
        {
            get
            {
                object value = this[MaterialTargeting.LocationType];
                if (value != null)
                {
                    // The location type is parsed from its text into ELocationType, in the same
                    // way as storeprounit.
                    ELocationType type = EnumHelper.Parse<ELocationType>(value.ToString());
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string gender
        {
            get
            {
                object value = this[MaterialTargeting.Gender];
                if (value != null)
                {
                    // The gender code is converted with fallback 0 and labelled through EGender.
                    EGender type = (EGender)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public EGender vgender
        {
            get
            {
                object value = this[MaterialTargeting.Gender];
                // The typed gender has no null branch. A missing value goes straight to ToInt with
                // fallback 0 before the cast.
                return (EGender)MyConvert.ToInt(value, 0);
            }
        }

        /// <summary>
        /// 年龄
        /// </summary>
        public string age
        {
            get
            {
                object value = this[MaterialTargeting.Age];

                // "0" and a missing value give "--". Any other text goes to GetAge, which parses
                // it as a JSON int array and joins the EAge labels.
                if (value != null && value.ToString() != "0")
                {
                    return GetAge(value.ToString());
                }
                return "--";
            }
        }

        /// <summary>
        /// 年龄
        /// </summary>
        public List<EAge> vage
        {
            get
            {
                object value = this[MaterialTargeting.Age];

                // Returns null when the column is missing, "0" or "". Otherwise it returns the
                // EAge list from GetMyAge, so callers must check for null.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    return GetMyAge(value);
                }
                return null;
            }
        }

        /// <summary>
        /// Deserialises the value into a list of EAge. The initial empty list survives only when
        /// the value is null.
        /// </summary>
        private List<EAge> GetMyAge(object value)
        {
            List<EAge> age = new List<EAge>();
            if(value!=null)
            {
                age = MyJson.Deserialize<List<EAge>>(value);
            }
            return age;
        }

        /// <summary>
        /// 指定人群
        /// </summary>
        public string retargetingtagsinclude
        {
            get
            {
                object value = this[MaterialTargeting.RetargetingTagsInclude];
                // The included retargeting tags are reduced to on/off. "" is not excluded, so it
                // counts as on.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }
        /// <summary>
        /// 自定义人群
        /// </summary>
        public List<long> vinpeople
        {
            get
            {
                object value = this[MaterialTargeting.RetargetingTagsInclude];

                // Returns the same column as retargetingtagsinclude as a list of long ids. A
                // missing, "0" or "" value gives null.
                if (value != null && value.ToString() != "0" && value.ToString()!="")
                {
                    var age = MyJson.Deserialize<List<long>>(value);
                    return age;
                }
                return null;
            }
        }
        /// <summary>
        /// 排除人群
        /// </summary>
        public List<long> vexpeople
        {
            get
            {
                object value = this[MaterialTargeting.RetargetingTagsExclude];

                // The exclude column follows the same rules as vinpeople, returning its long ids
                // or null.
                if (value != null && value.ToString() != "0" && value.ToString() != "")
                {
                    var age = MyJson.Deserialize<List<long>>(value);
                    return age;
                }
                return null;
            }
        }

        /// <summary>
        /// 排除人群
        /// </summary>
        public string retargetingtagsexclude
        {
            get
            {
                object value = this[MaterialTargeting.RetargetingTagsExclude];

                // The excluded tags are shown as on/off by the two-case test, so "" counts as on.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 限投模式
        /// </summary>
        public string interestactionmode
        {
            get
            {
                object value = this[MaterialTargeting.InterestActionMode];
                if (value != null)
                {
                    // The interest/action mode code is labelled through EActionInterestType.
                    EActionInterestType mode = (EActionInterestType)MyConvert.ToInt(value, 0);
                    return mode.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 限投模式
        /// </summary>
        public EActionInterestType? vinterestactionmode
        {
            get
            {
                object value = this[MaterialTargeting.InterestActionMode];

                if (value != null)
                {
                    return (EActionInterestType)MyConvert.ToInt(value, 0);
                }
                // A missing column falls back to RECOMMENDATION_FOR_DISINTEREST. Every path
                // returns a value even though the type is nullable.
                return EActionInterestType.RECOMMENDATION_FOR_DISINTEREST;
            }
        }

        /// <summary>
        /// 场景
        /// </summary>
        public string actionscene
        {
            get
            {

                object value = this[MaterialTargeting.ActionScene];
                // Scenes are stored as a JSON array. Here they are deserialised as strings and
                // converted one by one in GetActionScene, while vactionscene reads the same column
                // as ints.
                if (value != null && value.ToString() != "0")
                {
                    var scenes = MyJson.Deserialize<List<string>>(value);
                    return GetActionScene(scenes);
                }
                return "--";
            }
        }



        /// <summary>
        /// 场景
        /// </summary>
        public List<EActionScene>   vactionscene
        {
            get
            {

                List<EActionScene> result = new List<EActionScene>();
                object value = this[MaterialTargeting.ActionScene];

                // This branch has three outcomes. A missing, "0" or empty column gives the empty
                // list, a null deserialisation gives null, and otherwise each int is cast, so
                // [1,4] gives two EActionScene values.
                if (value != null && value.ToString() != "0" && !string.IsNullOrEmpty(value.ToString()))
                {
                  var scenes = MyJson.Deserialize<List<int>>(value);
                
                    if(scenes==null)
                    {
                        return null;
                    }

                    return scenes.Select(a =>(EActionScene) a).ToList();
                }
                return result;
            }
        }

        /// <summary>
        /// 自定义关键词-行为天数
        /// </summary>
        public string actiondays
        {
            get
            {
                object value = this[MaterialTargeting.ActionDays];
                if (value != null)
                {
                    // The action days are shown as stored text, and a missing value gives "".
                    return value.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 行为分类
        /// </summary>
        public string actioncategories
        {
            get
            {
                object value = this[MaterialTargeting.ActionCategories];
                // The action-category JSON is shown as raw text. "0" and a missing value give
                // "--".
                if (value != null && value.ToString() != "0")
                {
                    return value.ToString();
                }
                return "--";
            }
        }

        public List<long> vactioncategories
        {
            get
            {
                var value = new List<long>();
                object actionCategories = this[MaterialTargeting.ActionCategories];
                // Copies the deserialised ids into a fresh list. A missing, "0" or empty column
                // returns that empty list rather than null, unlike vinpeople.
                if (actionCategories != null && actionCategories.ToString() != "0" && !string.IsNullOrEmpty(actionCategories.ToString()))
                {
                    foreach (long id in MyJson.Deserialize<List<long>>(actionCategories))
                    {
                        value.Add(id);
                    }
                    return value;
                }
                return value;
            }
        }


        /// <summary>
        /// 关键词
        /// </summary>
        public string actionwords
        {
            get
            {
                object value = this[MaterialTargeting.ActionWords];
                // The action words are shown as raw JSON text, or "--" when missing or "0".
                if (value != null && value.ToString() != "0")
                {
                    return value.ToString();
                }
                return "--";
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public List<long> vactionwords
        {
            get
            {
                var value = new List<long>();
                object actionWords = this[MaterialTargeting.ActionWords];
                // Uses the same copying rule as vactioncategories, so the result is empty rather
                // than null when there are no words.
                if (actionWords != null && actionWords.ToString() != "0" && !string.IsNullOrEmpty(actionWords.ToString()))
                {
                    foreach (long id in MyJson.Deserialize<List<long>>(actionWords))
                    {
                        value.Add(id);
                    }
                    return value;
                }
                return value;
            }
        }

        /// <summary>
        /// 兴趣分类
        /// </summary>
        public string interestcategories
        {
            get
            {
                object value = this[MaterialTargeting.InterestCategories];
                // The interest categories are shown as raw text, or "--" when missing or "0".
                if (value != null && value.ToString() != "0")
                {
                    return value.ToString();
                }
                return "--";
            }
        }

        /// <summary>
        /// 兴趣分类
        /// </summary>
        public List<long> vinterestcategories
        {
            get
            {
                var value = new List<long>();
                object interestCategories = this[MaterialTargeting.InterestCategories];
                // Follows the same rule as vactioncategories, applied to the interest-category
                // column.
                if (interestCategories != null && interestCategories.ToString() != "0" && !string.IsNullOrEmpty(interestCategories.ToString()))
                {
                    foreach (long id in MyJson.Deserialize<List<long>>(interestCategories))
                    {
                        value.Add(id);
                    }
                    return value;
                }
                return value;
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public string interestwords
        {
            get
            {
                object value = this[MaterialTargeting.InterestWords];
                // The interest words are shown as raw text, or "--" when missing or "0".
                if (value != null && value.ToString() != "0")
                {
                    return value.ToString();
                }
                return "--";
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public List<long> vinterestwords
        {
            get
            {
                var value = new List<long>();
                object interestWords = this[MaterialTargeting.InterestWords];
                // Follows the same copying rule on the interest-words column, returning an empty
                // list when unset.
                if (interestWords != null && interestWords.ToString() != "0" && !string.IsNullOrEmpty(interestWords.ToString()))
                {
                    foreach (long id in MyJson.Deserialize<List<long>>(interestWords))
                    {
                        value.Add(id);
                    }
                    return value;
                }
                return value;
            }
        }

        /// <summary>
        /// 优选标签
        /// </summary>
        public string adtag
        {
            get
            {
                object value = this[MaterialTargeting.AdTag];
                // The ad tag column is reduced to on/off by the two-case test.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 推荐标签
        /// </summary>
        public string interesttags
        {
            get
            {
                object value = this[MaterialTargeting.InterestTags];
                // The interest tags are reduced to on/off in the same way.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// APP行为定向
        /// </summary>
        public string appbehaviortarget
        {
            get
            {
                object value = this[MaterialTargeting.AppBehaviorTarget];
                if (value != null)
                {
                    // The app behaviour target is read as EActionAudienceType, the same enum that
                    // categorytype uses.
                    var type = (EActionAudienceType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// APP分类
        /// </summary>
        public string appcategory
        {
            get
            {
                object value = this[MaterialTargeting.AppCategory];
                // The app category is shown only as on/off.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }
        /// <summary>
        /// APPID
        /// </summary>
        public string appids
        {
            get
            {
                object value = this[MaterialTargeting.AppIds];
                // The app ids are shown only as on/off. Only "0" and a missing value count as off.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 抖音号互动行为
        /// </summary>
        public string awemefanbehaviors
        {
            get
            {
                object value = this[MaterialTargeting.AwemeFanBehaviors];

                // Unset means missing or "0". Otherwise the JSON array of codes is joined as
                // EAwemeUserActionType labels by GetAwemefanbehaviors.
                if (value != null && value.ToString() != "0")
                {
                    var semes = MyJson.Deserialize<List<string>>(value);
                    return GetAwemefanbehaviors(semes);
                }
                return "--";
            }
        }

        /// <summary>
        /// 抖音号关键词
        /// </summary>
        public string awemefancategories
        {
            get
            {
                object value = this[MaterialTargeting.AwemeFanCategories];
                // The categories are shown as raw text, or "--" when unset.
                if (value != null && value.ToString() != "0")
                {
                    return value.ToString();
                }
                return "--";
            }
        }
        /// <summary>
        /// 抖音号
        /// </summary>
        public string awemefanaccounts
        {
            get
            {
                object value = this[MaterialTargeting.AwemeFanAccounts];
                // The account list is reduced to on/off.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }
        /// <summary>
        /// 抖音号粉丝量
        /// </summary>
        public string awemefansnumbers
        {
            get
            {
                object value = this[MaterialTargeting.AwemeFansNumbers];
                // The fans-number column is reduced to on/off.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 过滤异常活跃用户
        /// </summary>
        public string filterawemeabnormalactive
        {
            get
            {
                object value = this[MaterialTargeting.FilterAwemeAbnormalActive];
                if (value != null)
                {
                    // This is a three-way result: 0 shows 关闭, 1 shows 开启, and any other number or
                    // a missing column shows "--".
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "关闭";
                    }
                    else if (MyConvert.ToInt(value, 0) == 1)
                    {
                        return "开启";
                    }
                }
                return "--";
            }
        }

        /// <summary>
        /// 过滤抖音号粉丝数
        /// </summary>
        public string filterawemefanscount
        {
            get
            {
                object value = this[MaterialTargeting.FilterAwemeFansCount];
                if (value != null)
                {
                    // The fans count is shown as stored, with "--" rather than "" when it is
                    // missing.
                    return value.ToString();
                }
                return "--";
            }
        }
        /// <summary>
        /// 过滤已关注/排除抖音号粉丝
        /// </summary>
        public string filterownawemefans
        {
            get
            {
                object value = this[MaterialTargeting.FilterOwnAwemeFans];
                if (value != null)
                {
                    // Only 0 shows 关闭. Any other number, 2 included, shows 开启, unlike
                    // filterawemeabnormalactive, where only 1 does.
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "关闭";
                    }
                    else
                    {
                        return "开启";
                    }
                }
                return "--";
            }
        }
        /// <summary>
        /// 流量潜力包
        /// </summary>
        public string superiorpopularitytype
        {
            get
            {
                object value = this[MaterialTargeting.SuperiorPopularityType];
                if (value != null)
                {
                    // An exact, case-sensitive match on the text SUPERIOR_POPULARITY gives 开启. Any
                    // other stored text gives 关闭, and a missing value gives "--".
                    if (value.ToString() == "SUPERIOR_POPULARITY")
                    {
                        return "开启";
                    }
                    else
                    {
                        return "关闭";
                    }
                }
                return "--";
            }
        }

        /// <summary>
        /// 定向流量包
        /// </summary>
        public string flowpackage
        {
            get
            {
                object value = this[MaterialTargeting.FlowPackage];
                // The flow package is reduced to on/off.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }
        /// <summary>
        /// 排除流量包
        /// </summary>
        public string excludeflowpackage
        {
            get
            {
                object value = this[MaterialTargeting.ExcludeFlowPackage];
                // The excluded flow package is reduced to on/off in the same way.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 平台
        /// </summary>
        public string platform
        {
            get
            {
                object value = this[MaterialTargeting.Platform];
                // The JSON array of platform codes is joined as EPlatformType labels by
                // GetPlatform.
                if (value != null && (value.ToString() != "0"))
                {
                    var platforms = MyJson.Deserialize<List<string>>(value);
                    return GetPlatform(platforms);
                }
                return "--";
            }
        }

        public List<EPlatformType> ePlat
        {
            get
            {
                object value = this[MaterialTargeting.Platform];
                if (value != null)
                {
                    // ePlat returns the typed platform list, and gives null when the column is
                    // missing, "" or "0".
                    if (value.ToString() != "" && value.ToString() != "0")
                    {
                        return MyJson.Deserialize<List<EPlatformType>>(value);
                    }
                }
                return null;
            }

        }
        /// <summary>
        /// 操作系统版本
        /// </summary>
        public string androidosv
        {
            get
            {
                object value = this[MaterialTargeting.AndroidOsv];
                if (value != null)
                {
                    // The version is read as a float and then cast to EAndroidVersion. A
                    // float-to-enum cast truncates toward zero, so 5.7 selects the member whose
                    // value is 5.
                    EAndroidVersion type = (EAndroidVersion)MyConvert.ToFloat(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 操作系统版本
        /// </summary>
        public string iososv
        {
            get
            {
                object value = this[MaterialTargeting.IosOsv];
                if (value != null)
                {
                    // Uses the same float read and truncating cast, here into EIosVersion.
                    EIosVersion type = (EIosVersion)MyConvert.ToFloat(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public string devicetype
        {
            get
            {
                object value = this[MaterialTargeting.DeviceType];
                // Unlike most list columns, a missing or "0" value shows 不限 rather than "--".
                // GetDevice also uses 不限 for an empty list and for errors.
                if (value != null && (value.ToString() != "0"))
                {

                    var deviceTypes = MyJson.Deserialize<List<string>>(value);
                    return GetDevice(deviceTypes);
                }
                return "不限";
            }
        }

        /// <summary>
        /// 联网方式
        /// </summary>
        public string ac
        {
            get
            {
                object value = this[MaterialTargeting.Ac];
                // The connection types are joined as ENetType labels by GetAc.
                if (value != null && (value.ToString() != "0"))
                {
                    var ac = MyJson.Deserialize<List<string>>(value);
                    return GetAc(ac);
                }
                return "--";
            }
        }


        /// <summary>
        /// 联网方式
        /// </summary>
        public List<ENetType> vNet
        {
            get
            {
                object value = this[MaterialTargeting.Ac];
                // Returns the typed connection list, or null when the column is missing, "0" or
                // "".
                if (value != null && (value.ToString() != "0")&&value.ToString()!="")
                {
                    var ac = MyJson.Deserialize<List<ENetType>>(value);
                    return ac;
                }
                return null;
            }
        }
        /// <summary>
        /// 网络运营商
        /// </summary>
        public string carrier
        {
            get
            {
                object value = this[MaterialTargeting.Carrier];
                // The carriers are joined as ECarrierType labels by GetCarrier.
                if (value != null && (value.ToString() != "0"))
                {
                    var Carrier = MyJson.Deserialize<List<string>>(value);
                    return GetCarrier(Carrier);
                }
                return "--";
            }
        }

        /// <summary>
        ///网络运营商
        /// </summary>
        public List<ECarrierType> vcarrier
        {
            get
            {
                object value = this[MaterialTargeting.Carrier];
                // Only missing and "0" are excluded here, so an empty string still goes to
                // Deserialize, unlike in vNet.
                if (value != null && (value.ToString() != "0"))
                {
                    var Carrier = MyJson.Deserialize<List<ECarrierType>>(value);
                    return Carrier;
                }
                return null;
            }
        }

        /// <summary>
        /// 激活方式
        /// </summary>
        public string activatetype
        {
            get
            {
                object value = this[MaterialTargeting.ActivateType];
                // The activation types are joined as EFirstActive labels.
                if (value != null && (value.ToString() != "0"))
                {
                    var ActivateType = MyJson.Deserialize<List<string>>(value);
                    return GetactivateType(ActivateType);
                }
                return "--";
            }
        }

        /// <summary>
        /// 激活方式
        /// </summary>
        public List<EFirstActive> vactivatetype
        {
            get
            {
                object value = this[MaterialTargeting.ActivateType];
                // Returns the typed activation list, or null when the column is missing, "0" or
                // "".
                if (value != null && (value.ToString() != "0") && value.ToString()!="")
                {
                    var ActivateType = MyJson.Deserialize<List<EFirstActive>>(value);
                    return ActivateType;
                }
                return null;
            }
        }

        /// <summary>
        /// 媒体类别
        /// </summary>
        public string articlecategory
        {
            get
            {
                object value = this[MaterialTargeting.ArticleCategory];
                // The article categories are joined as EArticleCategory labels.
                if (value != null && (value.ToString() != "0"))
                {
                    var articlecategory = MyJson.Deserialize<List<string>>(value);
                    return Getarticlecategory(articlecategory);
                }
                return "--";
            }
        }

        /// <summary>
        /// 媒体类别
        /// </summary>
        public List<int> varticlecategory
        {
            get
            {
                object value = this[MaterialTargeting.ArticleCategory];
                // Returns the same column as a list of ints, or null when the column is missing,
                // "0" or "".
                if (value != null && (value.ToString() != "0")&&value.ToString()!="")
                {
                    return MyJson.Deserialize<List<int>>(value);
                }
                return null;
            }
        }

        /// <summary>
        /// 设备品牌
        /// </summary>
        public string devicebrand
        {
            get
            {
                object value = this[MaterialTargeting.DeviceBrand];
                // The device brands are joined as EDeviceBrand labels by GetDeviceBrand.
                if (value != null && (value.ToString() != "0"))
                {
                    var DeviceBrand = MyJson.Deserialize<List<string>>(value);
                    return GetDeviceBrand(DeviceBrand);
                }
                return "--";
            }
        }

        /// <summary>
        ///设备品牌
        /// </summary>
        public List<int> vdevicebrand
        {
            get
            {
                object value = this[MaterialTargeting.DeviceBrand];
                // Returns the brand codes as a list of ints, or null when the column is missing,
                // "0" or "".
                if (value != null && (value.ToString() != "0") && value.ToString()!="")
                {
                    return MyJson.Deserialize<List<int>>(value);
                }
                return null;
            }
        }

        /// <summary>
        /// 出价
        /// </summary>
        public double? launchprice
        {
            get
            {
                object value = this[MaterialTargeting.LaunchPrice];
                if (value != null && value.ToString() != "0")
                {
                    // Only the first element of the JSON array of doubles matters. A null or empty
                    // array gives null.
                    var LaunchPrices = MyJson.Deserialize<List<double>>(value);
                    if (LaunchPrices == null || LaunchPrices.Count == 0)
                    {
                        return null;
                    }
                    var LaunchPrice = LaunchPrices[0];
                    // The first price is returned only when it is an exact multiple of 500: [1000,
                    // 20] gives 1000, while [750] gives null.
                    if (LaunchPrice % 500 == 0)
                    {
                        return LaunchPrice;
                    }
                }
                return null;
            }
        }

        /// <summary>
        ///出价
        /// </summary>
        public List<int> vlaunchprice
        {
            get
            {
                object value = this[MaterialTargeting.LaunchPrice];
                // Reads the same column as launchprice, but as a list of ints returned whole, with
                // no multiple-of-500 check.
                if (value != null && (value.ToString() != "0") && value.ToString() != "")
                {
                    return MyJson.Deserialize<List<int>>(value);
                }
                return null;
            }
        }

        /// <summary>
        /// 是否开启以下自动定向扩展	
        /// </summary>
        public string autoextendenabled
        {
            get
            {

                object value = this[MaterialTargeting.AutoExtendEnabled];
                if (value != null)
                {

                    // 0 shows 关闭, any other number shows 开启, and a missing column shows "--".
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "关闭";
                    }
                    else
                    {
                        return "开启";
                    }
                }
                return "--";
            }
        }

        /// <summary>
        /// 是否开启以下自动定向扩展	
        /// </summary>
        public int vautoextendenabled
        {
            get
            {
                // Returns the raw enabled flag as an int, with fallback 0.
                return MyConvert.ToInt(this[MaterialTargeting.AutoExtendEnabled], 0);
            }
        }
        /// <summary>
        /// 自动定向范围
        /// </summary>
        public string autoextendtargets
        {
            get
            {
                object value = this[MaterialTargeting.AutoExtendTargets];
                // The auto-extend targets are joined as ECanOpenAudience labels by
                // Getautoextendtargets.
                if (value != null && value.ToString() != "0")
                {
                    var autoextendtargets = MyJson.Deserialize<List<string>>(value);
                    return Getautoextendtargets(autoextendtargets);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自动定向范围
        /// </summary>
        public List<ECanOpenAudience> vautoextendtargets
        {
            get
            {
                object value = this[MaterialTargeting.AutoExtendTargets];
                // Only missing and "0" give null. Any other text, "" included, is deserialised
                // into ECanOpenAudience values.
                if (value != null && value.ToString() != "0")
                {
                    return MyJson.Deserialize<List<ECanOpenAudience>>(value);
                }
                return null;
            }
        }

        /// <summary>
        /// 过滤已安装
        /// </summary>
        public string hideifexists
        {
            get
            {
                object value = this[Plan.HideIfExists];
                if (value != null)
                {
                    // These are Plan columns again. 0 shows 不过滤, 1 shows 开启, and other numbers or
                    // a missing value show "--".
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "不过滤";
                    }
                    else if (MyConvert.ToInt(value, 0) == 1)
                    {
                        return "开启";
                    }
                    else
                    {
                        return "--";
                    }
                }
                return "--";
            }
        }
        /// <summary>
        /// 过滤历史已转化用户
        /// </summary>
        public string hideifconverted
        {
            get
            {
                object value = this[Plan.HideIfConverted];
                if (value != null)
                {
                    // The value is parsed from its text into EFilterConvUserType and then
                    // labelled.
                    return EnumHelper.Parse<EFilterConvUserType>(value.ToString()).GetAttachBinderData();
                }
                return "--";
            }
        }

        /// <summary>
        /// 时间范围
        /// </summary>
        public string convertedtimeduration
        {
            get
            {
                object value = this[Plan.ConvertedTimeDuration];
                if (value != null)
                {
                    // The time range is parsed from text into EFilterTimeRange before labelling.
                    EFilterTimeRange type = EnumHelper.Parse<EFilterTimeRange>(value.ToString());
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 定向本地人群
        /// </summary>
        public string dpalbs
        {
            get
            {
                object value = this[Plan.DpaLbs];
                if (value != null)
                {
                    // dpalbs, dpacity, dpaprovince and dpalocalaudience share this rule on their
                    // own columns: 0 shows 不定向, any other number shows 定向本地, and missing shows
                    // "--".
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "不定向";
                    }
                    else
                    {
                        return "定向本地";
                    }
                }
                return "--";
            }
        }
        /// <summary>
        /// 定向本地人群
        /// </summary>
        public string dpacity
        {
            get
            {
                object value = this[Plan.DpaCity];
                if (value != null)
                {
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "不定向";
                    }
                    else
                    {
                        return "定向本地";
                    }
                }
                return "--";
            }
        }
        /// <summary>
        /// 定向本地人群
        /// </summary>
        public string dpaprovince
        {
            get
            {
                object value = this[Plan.DpaProvince];
                if (value != null)
                {
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "不定向";
                    }
                    else
                    {
                        return "定向本地";
                    }
                }
                return "--";
            }
        }
        /// <summary>
        /// 定向本地人群
        /// </summary>
        public string dpalocalaudience
        {
            get
            {
                object value = this[Plan.DpaLocalAudience];
                if (value != null)
                {
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "不定向";
                    }
                    else
                    {
                        return "定向本地";
                    }
                }
                return "--";
            }
        }


        /// <summary>
        /// 自定义转化方向
        /// </summary>
        public string includecustomactions
        {
            get
            {
                object value = this[Plan.IncludeCustomActions];

                // The included custom actions are shown as on/off. Only "0" and missing count as
                // off.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// 自定义转化方向
        /// </summary>
        public string excludecustomactions
        {
            get
            {
                object value = this[Plan.ExcludeCustomActions];

                // The excluded custom actions use the same on/off rule.
                if (value != null && value.ToString() != "0")
                {
                    return "开启";
                }
                return "关闭";
            }
        }

        /// <summary>
        /// dpa推荐类型
        /// </summary>
        public string dparecommendtype
        {
            get
            {
                object value = this[Plan.DpaRecommendType];
                if (value != null)
                {
                    // 1 shows 站外. Any other value, 0 included, shows 站内.
                    if (MyConvert.ToInt(value, 0) == 1)
                    {
                        return "站外";
                    }
                    else
                    {
                        return "站内";
                    }
                }
                return "--";
            }
        }

        /// <summary>
        /// 投放类型
        /// </summary>
        public string smartbidtype
        {
            get
            {
                object value = this[Plan.SmartBidType];
                if (value != null)
                {
                    // The smart bid type code is labelled through EAutoBidType.
                    EAutoBidType type = (EAutoBidType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 开启ocpx
        /// </summary>
        public string adjustcpa
        {
            get
            {
                object value = this[Plan.AdjustCpa];
                if (value != null)
                {
                    // 0 shows 关闭, any other number shows 开启, and a missing column shows "--".
                    if (MyConvert.ToInt(value, 0) == 0)
                    {
                        return "关闭";
                    }
                    else
                    {
                        return "开启";
                    }
                }
                return "--";
            }
        }

        /// <summary>
        /// 投放速度
        /// </summary>
        public string flowcontrolmode
        {
            get
            {
                object value = this[Plan.FlowControlMode];
                if (value != null)
                {
                    // The flow control mode is labelled through EGroupPutInSpeedType.
                    EGroupPutInSpeedType type = (EGroupPutInSpeedType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        /// 投放速度
        /// </summary>
        public int vflowcontrolmode
        {
            get
            {
                // Returns the raw flow control code as an int, with fallback 0.
                return MyConvert.ToInt(this[Plan.FlowControlMode], 0);
            }
        }

        /// <summary>
        ///  排期
        /// </summary>
        public string scheduletype
        {
            get
            {
                object value = this[Plan.ScheduleType];
                if (value != null)
                {
                    // The schedule type code is labelled through EGroupPutInTimeType.
                    EGroupPutInTimeType type = (EGroupPutInTimeType)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        ///  排期
        /// </summary>
        public EGroupPutInTimeType vscheduletype
        {
            get
            {
                // Returns the typed schedule type, with no null branch, so a missing value goes
                // through ToInt's fallback 0.
                return (EGroupPutInTimeType)MyConvert.ToInt(this[Plan.ScheduleType], 0);
            }
        }

        /// <summary>
        ///  开始时间
        /// </summary>
        public string startdate
        {
            get
            {
                object value = this[Plan.StartDate];
                if (value != null)
                {
                    DateTime startDate = MyConvert.ToDateTime(value);
                    // The value is converted to DateTime and shown on a 24-hour clock with the
                    // seconds dropped.
                    return startDate.ToString("yyyy-MM-dd HH:mm");
                }
                return "";
            }
        }

        /// <summary>
        ///  开始时间
        /// </summary>
        public DateTime? vstartdate
        {
            get
            {
                object value = this[Plan.StartDate];
                if (value != null)
                {
                    // Returns the start date as a DateTime, or null instead of a formatted string
                    // when the column is missing.
                    DateTime startDate = MyConvert.ToDateTime(value);
                    return startDate;
                }
                return null;
            }
        }

        /// <summary>
        ///  结束时间
        /// </summary>
        public string enddate
        {
            get
            {
                object value = this[Plan.EndDate];
                if (value != null)
                {
                    DateTime startDate = MyConvert.ToDateTime(value);
                    // Uses the same format as startdate, applied to the end-date column, keeping
                    // the local name as it stands.
                    return startDate.ToString("yyyy-MM-dd HH:mm");
                }
                return "";
            }
        }

        /// <summary>
        ///  结束时间
        /// </summary>
        public DateTime? venddate
        {
            get
            {
                object value = this[Plan.EndDate];
                if (value != null)
                {
                    // Returns the end date as a DateTime, or null when the column is missing.
                    DateTime startDate = MyConvert.ToDateTime(value);
                    return startDate;
                }
                return null;
            }
        }

        /// <summary>
        ///  投放时段
        /// </summary>
        public string schedule
        {
            get
            {
                string scheduleType;
                // GetScheduleTouTiaoType is used try-style. Its bool result decides between the
                // text it produced through scheduleType and null.
                if (CommonTypeManager.GetScheduleTouTiaoType(this[Plan.Schedule],out scheduleType))
                   return scheduleType;
                else 
                    return null;
            }
        }

        /// <summary>
        ///  投放时段
        /// </summary>
        public string vschedule
        {
            get
            {
                object value = this[Plan.Schedule];
                // The raw schedule text comes back unchanged, and a missing value gives null
                // rather than "".
                if (value == null)
                {
                   
                    return null;
                }
                return value.ToString();
            }
        }


        /// <summary>
        ///  出价方式
        /// </summary>
        public string bidtype
        {
            get
            {
                object value = this[Plan.BidType];
                if (value != null)
                {
                    var type = (EPlanBidType)MyConvert.ToInt(value, 0);
                    // The bid type label comes from ToDesc, not GetAttachBinderData as in the
                    // other enum columns.
                    return type.ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        ///  出价方式
        /// </summary>
        public EPlanBidType vbidtype
        {
            get
            {
                object value = this[Plan.BidType];
                if (value != null)
                {
                    return (EPlanBidType)MyConvert.ToInt(value, 0);
                }
                // A missing bid type falls back to QUEUE.
                return EPlanBidType.QUEUE;
            }
        }

        /// <summary>
        ///  成本上限
        /// </summary>
        public string bids
        {
            get
            {
                object value = this[Plan.Bids];
                if (value != null)
                {
                    // The stored text is returned unchanged, not reformatted, and only when it
                    // converts to a number above 0. "12.5" stays "12.5", while "0", negatives and
                    // missing show "--".
                    if (MyConvert.ToDouble(value, 0) > 0)
                    {
                        return value.ToString();
                    }
                }
                return "--";
            }
        }

        /// <summary>
        ///  成本上限
        /// </summary>
        public double vbids
        {
            get
            {
                // Returns the numeric cost cap, with fallback 0. A missing or zero value is not
                // told apart here.
                return MyConvert.ToDouble(this[Plan.Bids], 0);
            }
        }

        /// <summary>
        ///  cpabid
        /// </summary>
        public double vcpabid
        {
            get
            {
                // Returns the numeric CPA bid, with 0 as the fallback.
                return MyConvert.ToDouble(this[Plan.CpaBid], 0);
            }
        }


        /// <summary>
        ///  cpabid
        /// </summary>
        public string cpabid
        {
            get
            {
                object value = this[Plan.CpaBid];
                if (value != null)
                {
                    // Uses the same rule as bids: only a positive value shows its original text.
                    if (MyConvert.ToDouble(value, 0) > 0)
                    {
                        return value.ToString();
                    }
                }
                return "--";
            }
        }

        /// <summary>
        ///  深度优化类型
        /// </summary>
        public string deepconversiontype
        {
            get
            {
                object value = this[Plan.DeepConversionType];
                if (value != null)
                {
                    // The deep conversion type is labelled through EDeepOpt.
                    EDeepOpt type = (EDeepOpt)MyConvert.ToInt(value, 0);
                    return type.GetAttachBinderData();
                }
                return "";
            }
        }

        /// <summary>
        ///  深度优化cpabid
        /// </summary>
        public double? deepcpabid
        {
            get
            {
                object value = this[Plan.DeepCpabid];
                if (value != null)
                {
                    double deepCpaBid = MyConvert.ToDouble(value, 0);
                    // Non-positive values become 0 and a missing column gives null, so -3 gives 0
                    // and 8.5 gives 8.5.
                    if (deepCpaBid <= 0)
                    {
                        return 0;
                    }
                    return deepCpaBid;
                }
                return null;
            }
        }

        /// <summary>
        ///  深度优化cpabid
        /// </summary>
        public double vdeepcpabid
        {
            get
            {
                // Returns the raw deep CPA bid, with fallback 0, with no clamping.
                return MyConvert.ToDouble(this[Plan.DeepCpabid], 0);
            }
        }

        /// <summary>
        ///  ROI目标
        /// </summary>
        public string lubanroigoal
        {
            get
            {
                object value = this[Plan.LubanRoiGoal];
                if (value != null)
                {
                    double bids = MyConvert.ToDouble(value, 0);
                    // Only values in the range (0, 100] are shown, with four decimals, so 2.5
                    // gives "2.5000". 0, negatives and anything above 100 show "--".
                    if (bids > 0 && bids <= 100)
                    {
                        return bids.ToString("F4");
                    }
                    return "--";
                }
                return "--";
            }
        }
        /// <summary>
        ///  ROI系数
        /// </summary>
        public string roigoal
        {
            get
            {
                object value = this[Plan.RoiGoal];
                if (value != null)
                {
                    double bids = MyConvert.ToDouble(value, 0);
                    // The accepted range here is (0, 5], so 5 gives "5.0000" while 5.1 gives "--".
                    if (bids > 0 && bids <= 5)
                    {
                        return bids.ToString("F4");
                    }
                    return "--";
                }
                return "--";
            }
        }

        public string display
        {
            get
            {
                // The report figures below read each column through an unboxing cast. Each value
                // must be null or a boxed long, or a double for the double? ones, otherwise the
                // cast throws InvalidCastException.
                return DisplayHelper.Long((long?)this[PlanReportStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                // Amounts such as cost are formatted by DisplayHelper.Double rather than Long.
                return DisplayHelper.Double((double?)this[PlanReportStatis.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // Rates such as CTR are formatted by DisplayHelper.DoublePercent.
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.CTR]);
            }
        }


        public string cpc
        {
            get
            {
                // CPC is an amount, so it is unboxed as double? and formatted by
                // DisplayHelper.Double.
                return DisplayHelper.Double((double?)this[PlanReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                // CPM is likewise an amount, unboxed as double? and formatted by
                // DisplayHelper.Double.
                return DisplayHelper.Double((double?)this[PlanReportStatis.CPM]);
            }
        }

        public string downloadfinish
        {
            get
            {
                // Event counts like this one are unboxed as long? and formatted by
                // DisplayHelper.Long.
                return DisplayHelper.Long((long?)this[PlanReportStatis.DownloadFinish]);
            }
        }


        public string active
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Active]);
            }
        }

        public string form
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Form]);
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Register]);
            }
        }

        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Conv]);
            }
        }

        public string deepconv
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.DeepConv]);
            }
        }
        public string updatetime
        {
            get
            {
                // Unlike the other report figures, the update time is not formatted: it comes back
                // via ToString, or as null when missing.
                object value = this[PlanReportStatis.UpdateTime];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        public string share
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Share]);
            }
        }


        public string comment
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Comment]);
            }
        }


        public string like
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Like]);
            }
        }


        public string follow
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Follow]);
            }
        }


        public string downloadstart
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.DownloadStart]);
            }
        }

        public string clickinstall
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ClickInstall]);
            }
        }

        public string install
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Install]);
            }
        }

        public string attributionnextdayopencnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionNextDayOpenCnt]);
            }
        }

        public string gameaddiction
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.GameAddiction]);
            }
        }

        public string paycount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PayCount]);
            }
        }

        public string loancompletion
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LoanCompletion]);
            }
        }

        public string preloancredit
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PreLoanCredit]);
            }
        }

        public string loancredit
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LoanCredit]);
            }
        }

        public string inappuv
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.InAppUv]);
            }
        }

        public string inappdetailuv
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.InAppDetailUv]);
            }
        }

        public string inappcart
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.InAppCart]);
            }
        }

        public string inapppay
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.InAppPay]);
            }
        }

        public string inapporder
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.InAppOrder]);
            }
        }
        public string phone
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Phone]);
            }
        }
        public string mapsearch
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.MapSearch]);
            }
        }
        public string button
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Button]);
            }
        }
        public string view
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.View]);
            }
        }
        public string download
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Download]);
            }
        }
        public string qq
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Qq]);
            }
        }
        public string lottery
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Lottery]);
            }
        }
        public string vote
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Vote]);
            }
        }
        public string message
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Message]);
            }
        }
        public string redirect
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Redirect]);
            }
        }
        public string consult
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Consult]);
            }
        }
        public string wechat
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Wechat]);
            }
        }
        public string phoneconfirm
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PhoneConfirm]);
            }
        }
        public string phoneconnect
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PhoneConnect]);
            }
        }
        public string consulteffective
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ConsultEffective]);
            }
        }
        public string coupon
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Coupon]);
            }
        }
        public string couponsinglepage
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.CouponSinglePage]);
            }
        }
        public string totalplay
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.TotalPlay]);
            }
        }
        public string validplay
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ValidPlay]);
            }
        }
        public string play25feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Play25FeedBreak]);
            }
        }
        public string play50feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Play50FeedBreak]);
            }
        }
        public string play75feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Play75FeedBreak]);
            }
        }
        public string play100feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Play100FeedBreak]);
            }
        }
        public string averageplaytimeperplay
        {
            get
            {
                // The average play time is unboxed as double?, so its column must hold a double,
                // not a long.
                return DisplayHelper.Double((double?)this[PlanReportStatis.AveragePlayTimePerPlay]);
            }
        }
        public string wifiplay
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.WifiPlay]);
            }
        }
        public string playdurationsum
        {
            get
            {
                // The play duration sum is likewise a double column, formatted as an amount.
                return DisplayHelper.Double((double?)this[PlanReportStatis.PlayDurationSum]);
            }
        }
        public string advancedcreativephoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AdvancedCreativePhoneClick]);
            }
        }
        public string advancedcreativecounselclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AdvancedCreativeCounselClick]);
            }
        }
        public string advancedcreativeformclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AdvancedCreativeFormClick]);
            }
        }
        public string advancedcreativecouponaddition
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AdvancedCreativeCouponAddition]);
            }
        }
        public string homevisited
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.HomeVisited]);
            }
        }
        public string ieschallengeclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.IesChallengeClick]);
            }
        }
        public string iesmusicclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.IesMusicClick]);
            }
        }
        public string locationclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LocationClick]);
            }
        }
        public string shopping
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.Shopping]);
            }
        }
        public string convratio
        {
            get
            {
                // The conversion ratio is a rate, so it goes through DoublePercent.
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.ConvRatio]);
            }
        }
        public string shoppingcost
        {
            get
            {
                // The shopping cost is a double amount.
                return DisplayHelper.Double((double?)this[PlanReportStatis.ShoppingCost]);
            }
        }
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.ConvCost]);
            }
        }
        public string activecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.ActiveCost]);
            }
        }
        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.RegisterCost]);
            }
        }
        public string registerratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.RegisterRatio]);
            }
        }
        public string shoppingratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.ShoppingRatio]);
            }
        }
        public string deepconvratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.DeepConvRatio]);
            }
        }
        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.DeepConvCost]);
            }
        }
        public string downloadstartratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.DownloadStartRatio]);
            }
        }
        public string downloadstartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.DownloadStartCost]);
            }
        }
        public string downloadratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.DownloadRatio]);
            }
        }
        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.DownloadCost]);
            }
        }
        public string installcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.InstallCost]);
            }
        }
        public string installratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.InstallRatio]);
            }
        }
        public string activeratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.ActiveRatio]);
            }
        }
        public string attributionconvert
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionConvert]);
            }
        }
        public string attributiondeepconvert
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionDeepConvert]);
            }
        }
        public string attributionconvertcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionConvertCost]);
            }
        }
        public string attributiondeepconvertcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionDeepConvertCost]);
            }
        }
        public string attributionnextdayopencost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionNextDayOpenCost]);
            }
        }
        public string attributionnextdayopenratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.AttributionNextDayOpenRatio]);
            }
        }
        public string attributionwechatlogin30dcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionWechatLogin30dCount]);
            }
        }
        public string wechatlogincount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.WechatLoginCount]);
            }
        }
        public string lubanlivepayorderstatcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.LubanLivePayOrderStatCost]);
            }
        }
        public string lubanlivepayordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLivePayOrderCount]);
            }
        }
        public string lubanliveclickproductcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveClickProductCnt]);
            }
        }
        public string lubanliveslidecartclickcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }
        public string lubanlivegiftamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.LubanLiveGiftAmount]);
            }
        }
        public string lubanlivegiftcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveGiftCnt]);
            }
        }
        public string lubanlivesharecnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveShareCnt]);
            }
        }
        public string lubanlivecommentcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveCommentCnt]);
            }
        }
        public string livefansclubjoincnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LiveFansClubJoinCnt]);
            }
        }
        public string lubanlivefollowcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveFollowCnt]);
            }
        }
        public string livewatchoneminutecount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LiveWatchOneMinuteCount]);
            }
        }
        public string lubanliveentercnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanLiveEnterCnt]);
            }
        }
        public string lubanorderroi
        {
            get
            {
                // The ROI column is shown as a plain double, not as a percentage.
                return DisplayHelper.Double((double?)this[PlanReportStatis.LubanOrderRoi]);
            }
        }
        public string lubanorderstatamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.LubanOrderStatAmount]);
            }
        }
        public string lubanordercnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.LubanOrderCnt]);
            }
        }
        public string poiaddressclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PoiAddressClick]);
            }
        }
        public string poicollect
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PoiCollect]);
            }
        }
        public string redirecttoshop
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.RedirectToShop]);
            }
        }
        public string attributiongamepay7dcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionGamePay7dCount]);
            }
        }
        public string attributiongamepay7dcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionGamePay7dCost]);
            }
        }
        public string attributionactivepay7dpercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionActivePay7dPerCount]);
            }
        }
        public string gameaddictioncost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.GameAddictionCost]);
            }
        }
        public string gameaddictionration
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.GameAddictionRation]);
            }
        }
        public string activepaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.ActivePayCost]);
            }
        }
        public string activepayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.ActivePayRatio]);
            }
        }
        public string loancompletioncost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.LoanCompletionCost]);
            }
        }
        public string loancompletionratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.LoanCompletionRatio]);
            }
        }
        public string preloancreditcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.PreLoanCreditCost]);
            }
        }
        public string loancreditcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.LoanCreditCost]);
            }
        }
        public string loancreditratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.LoanCreditRatio]);
            }
        }
        public string gamepaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.GamePayCost]);
            }
        }
        public string gamepaycount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.GamePayCount]);
            }
        }
        public string wechatlogincost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.WechatLoginCost]);
            }
        }
        public string attributionwechatlogin30dcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionWechatLogin30dCost]);
            }
        }
        public string wechatfirstpaycount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.WechatFirstPayCount]);
            }
        }
        public string attributionwechatfirstpay30dcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }
        public string wechatfirstpaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.WechatFirstPayCost]);
            }
        }
        public string attributionwechatfirstpay30dcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }

        public string wechatfirstpayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.WechatFirstPayRatio]);
            }
        }
        public string attributionwechatfirstpay30dratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }

        public string wechatpayamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.WechatPayAmount]);
            }
        }
        public string attributionwechatpay30damount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionWechatPay30dAmount]);
            }
        }
        public string attributionwechatpay30droi
        {
            get
            {
                // The 30-day ROI is also formatted as a plain double.
                return DisplayHelper.Double((double?)this[PlanReportStatis.AttributionWechatPay30dRoi]);
            }
        }
        public string phoneeffective
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.PhoneEffective]);
            }
        }
        public string validplaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReportStatis.ValidPlayCost]);
            }
        }
        public string validplayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.ValidPlayRatio]);
            }
        }
        public string wifiplayratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.WifiPlayRatio]);
            }
        }
        public string playoverratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanReportStatis.PlayOverRatio]);
            }
        }
        public string advancedcreativeformsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.AdvancedCreativeFormSubmit]);
            }
        }
        public string cardshow
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.CardShow]);
            }
        }
        public string messageaction
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.MessageAction]);
            }
        }
        public string clicklandingpage
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ClickLandingPage]);
            }
        }
        public string clickshopwindow
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ClickShopwindow]);
            }
        }
        public string clickwebsite
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ClickWebsite]);
            }
        }
        public string clickdownload
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ClickDownload]);
            }
        }
        public string clickcalldy
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReportStatis.ClickCallDy]);
            }
        }
        public string livecomponentclickcount
        {
            get
            {
                // From here on, the figures read AccountReportStatis columns rather than
                // PlanReportStatis columns, under the same unboxing rule.
                return DisplayHelper.Long((long?)this[AccountReportStatis.LiveComponentClickCount]);
            }
        }
        public string livecomponentclickcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.LiveComponentClickCost]);
            }
        }
        public string livecomponentclickrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.LiveComponentClickRate]);
            }
        }
        public string approvalcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.ApprovalCount]);
            }
        }
        public string firstrentalordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.FirstRentalOrderCount]);
            }
        }
        public string firstordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.FirstOrderCount]);
            }
        }
        public string commutefirstpaycount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.CommuteFirstPayCount]);
            }
        }
        public string submitcertificationcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.SubmitCertificationCount]);
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one parses the age string itself. A JSON null or empty
        /// array gives "--", and each int is labelled as EAge and joined with commas.
        /// </summary>
        private string GetAge(string value)
        {
            try
            {
                var ages = MyJson.Deserialize<List<int>>(value);

                if (ages == null || ages.Count == 0)
                {
                    return "--";

                }

                var result = string.Empty;

                foreach (var item in ages)
                {
                    // Each item is already an int but still goes through ToInt with fallback 0
                    // before the cast to EAge.
                    string age = EnumExtensions.GetAttachBinderData((EAge)MyConvert.ToInt(item, 0));
                    result = result + age;
                    result = result + ",";
                }
                // The trailing comma is cut off, so ages [1,2] give "label1,label2".
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                // Parse or label failures are logged with a fixed message, and the column shows
                // "--".
                Global.Log.Error("年龄格式转化异常", ex);
                return "--";
            }
        }

        /// <summary>
        /// Receives an already deserialised list of string codes. A null or empty list gives "--",
        /// and any exception while labelling is logged and also gives "--".
        /// </summary>
        private string Getautoextendtargets(List<string> autoextendtargets)
        {
            try
            {
                if (autoextendtargets == null || autoextendtargets.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;

                foreach (var item in autoextendtargets)
                {
                    // Each code is converted with fallback 0 and labelled as ECanOpenAudience.
                    string autoextendtarget = EnumExtensions.GetAttachBinderData((ECanOpenAudience)MyConvert.ToInt(item, 0));
                    result = result + autoextendtarget;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("自动定向范围反序列化异常", ex);
                return "--";
            }
        }
        /// <summary>
        /// Joins the EActionScene labels for the string codes that actionscene deserialised. A null
        /// or empty list gives "--".
        /// </summary>
        private string GetActionScene(List<string> scenes)
        {
            try
            {
                if (scenes == null || scenes.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;
                foreach (var item in scenes)
                {
                    string scene = EnumExtensions.GetAttachBinderData((EActionScene)MyConvert.ToInt(item, 0));
                    result = result + scene;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("场景转化异常", ex);
                return "--";
            }
        }

        /// <summary>
        /// Joins the EAwemeUserActionType labels. An empty list and any error both give "--".
        /// </summary>
        private string GetAwemefanbehaviors(List<string> semes)
        {
            try
            {
                if (semes == null || semes.Count == 0)
                {
                    return "--";

                }
                var result = string.Empty;
                foreach (var item in semes)
                {
                    string seme = EnumExtensions.GetAttachBinderData((EAwemeUserActionType)MyConvert.ToInt(item, 0));
                    result = result + seme;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("行为转化异常", ex);
                return "--";
            }

        }

        /// <summary>
        /// Joins the EPlatformType labels for platform. An empty list and any error give "--".
        /// </summary>
        private string GetPlatform(List<string> platforms)
        {
            try
            {
                if (platforms == null || platforms.Count == 0)
                {
                    return "--";

                }
                var result = string.Empty;
                foreach (var item in platforms)
                {
                    string platform = EnumExtensions.GetAttachBinderData((EPlatformType)MyConvert.ToInt(item, 0));
                    result = result + platform;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("平台反序列化异常", ex);
                return "--";
            }
        }

        /// <summary>
        /// Returns 不限 rather than "--" for an empty list and on errors, matching the default in
        /// devicetype.
        /// </summary>
        private string GetDevice(List<string> deviceTypes)
        {
            try
            {
                if (deviceTypes == null || deviceTypes.Count == 0)
                {
                    return "不限";

                }
                var result = string.Empty;

                foreach (var item in deviceTypes)
                {
                    // Each code is labelled as EDeviceType and followed by a comma, which the
                    // Substring below removes.
                    string deviceType = EnumExtensions.GetAttachBinderData((EDeviceType)MyConvert.ToInt(item, 0));
                    result = result + deviceType;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("设备类型反序列化异常", ex);
                return "不限";
            }

        }

        /// <summary>
        /// Joins the ENetType labels for ac. An empty list and any error give "--".
        /// </summary>
        private string GetAc(List<string> ac)
        {
            try
            {
                if (ac == null || ac.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;
                foreach (var item in ac)
                {
                    string netType = EnumExtensions.GetAttachBinderData((ENetType)MyConvert.ToInt(item, 0));
                    result = result + netType;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("联网方式反序列化异常", ex);
                return "--";
            }

        }

        /// <summary>
        /// Joins the ECarrierType labels for carrier, with "--" for an empty list or any error.
        /// </summary>
        private string GetCarrier(List<string> Carrier)
        {
            try
            {
                if (Carrier == null || Carrier.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;
                foreach (var item in Carrier)
                {
                    string netType = EnumExtensions.GetAttachBinderData((ECarrierType)MyConvert.ToInt(item, 0));
                    result = result + netType;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("网络运营商反序列化异常", ex);
                return "--";
            }

        }

        /// <summary>
        /// Joins the EFirstActive labels for activatetype, with "--" for an empty list or any
        /// error.
        /// </summary>
        private string GetactivateType(List<string> ActivateType)
        {
            try
            {
                if (ActivateType == null || ActivateType.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;
                foreach (var item in ActivateType)
                {
                    string netType = EnumExtensions.GetAttachBinderData((EFirstActive)MyConvert.ToInt(item, 0));
                    result = result + netType;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("激活方式反序列化异常", ex);
                return "--";
            }

        }

        /// <summary>
        /// Joins the EArticleCategory labels for articlecategory, with "--" for an empty list or
        /// any error.
        /// </summary>
        private string Getarticlecategory(List<string> articlecategory)
        {
            try
            {
                if (articlecategory == null || articlecategory.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;
                foreach (var item in articlecategory)
                {
                    string netType = EnumExtensions.GetAttachBinderData((EArticleCategory)MyConvert.ToInt(item, 0));
                    result = result + netType;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("媒体类别反序列化异常", ex);
                return "--";
            }

        }

        /// <summary>
        /// Labels each code as EDeviceBrand, despite the parameter name articlecategory. An empty
        /// list and any error give "--".
        /// </summary>
        private string GetDeviceBrand(List<string> articlecategory)
        {
            try
            {
                if (articlecategory == null || articlecategory.Count == 0)
                {
                    return "--";
                }
                var result = string.Empty;
                foreach (var item in articlecategory)
                {
                    string netType = EnumExtensions.GetAttachBinderData((EDeviceBrand)MyConvert.ToInt(item, 0));
                    result = result + netType;
                    result = result + ",";
                }
                int a = result.Length;
                result = result.Substring(0, a - 1);
                return result;
            }
            catch (Exception ex)
            {
                Global.Log.Error("媒体类别反序列化异常", ex);
                return "--";
            }

        }
    }
}
