/*
 * Exposes one data row as a grid item, reading every value from the base item's indexer using
 * column constants from the plan, group, idea and report tables. The row's identity comes from
 * three places: the account id from DBIndex.ID, the idea id from Key[0], and the group id from a
 * cell. Text and status cells fall back to the string returned by Lx3FCRFh33(4088) when they are
 * null, and numeric status codes are turned into enum member names. Report columns are unboxed to
 * nullable long or double and passed to DisplayHelper for formatting. The class declares no fields
 * of its own, so properties can be read in any order and each read goes back to the stored cells.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou;
using System;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Every property is computed on each access from the cells the base ExGridDataItem holds, so
    /// changing a cell changes the next read without any refresh step.
    /// </summary>
    public class IdeaItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row key by joining account id, group id and idea id, in that order, with the
        /// same separator string from Lx3FCRFh33(11058) between them. The plan id is not part of
        /// the key, so two rows that differ only in plan id produce the same key.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(11058) + groupid.ToString() + y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(11058) + ideaid.ToString();
        }
        /// <summary>
        /// Taken from DBIndex rather than from a cell, so it does not depend on the Account columns
        /// being loaded.
        /// </summary>
        public long accountid => DBIndex.ID;
        /// <summary>
        /// The direct cast means the cell must hold a string or null; any other boxed type throws
        /// InvalidCastException instead of reaching the fallback.
        /// </summary>
        public string accountname => (string)this[Prilarix.Data.V3.KuaiShou.Account.AccountName] ?? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088);
        public long planid
        {
            get
            {
                // This local is named accountid but holds the plan id cell, and it hides the
                // accountid property inside this getter.
                object accountid = this[Prilarix.Data.V3.KuaiShou.Plan.PlanId];
                // A null cell gives 0 without calling MyConvert; otherwise the cell is cast to
                // string and parsed, with 0L passed as the second argument.
                return accountid == null ? 0L : Prilarix.Common.MyConvert.ToLong((string)accountid, 0L);
            }
        }
        public string planname => (string)this[Prilarix.Data.V3.KuaiShou.PlanList.PlanName] ?? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088);
        /// <summary>
        /// Gives the CampaignType member name for the stored code, or the fallback string when the
        /// cell is null.
        /// </summary>
        public string plantype
        {
            get
            {
                int? num = null;
                object obj = this[Prilarix.Data.V3.KuaiShou.Plan.PlanType];
                if (obj != null)
                {
                    // The cell is parsed only when present, so num stays null for a missing value
                    // and the fallback branch below is chosen.
                    num = new int?(Prilarix.Common.MyConvert.ToInt((string)obj, 0));
                }
                // Enum.GetName returns null when no CampaignType member has the parsed value, so a
                // code such as 99 with no matching member yields null rather than the fallback
                // string.
                return num == null ? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088) : Enum.GetName(typeof(CampaignType), (CampaignType)num.Value);
            }
        }
        public long groupid
        {
            get
            {
                // As in planid, the local named accountid holds a different cell, here the group
                // id, and hides the property of that name.
                object accountid = this[Prilarix.Data.V3.KuaiShou.Group.GroupId];
                if (accountid == null)
                {
                    return 0L;
                }
                return Prilarix.Common.MyConvert.ToLong((string)accountid, 0L);
            }
        }
        public string groupname => (string)this[Prilarix.Data.V3.KuaiShou.GroupList.GroupName] ?? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088);
        /// <summary>
        /// Same pattern as plantype, but it maps the group's Status cell through UnitStatus.
        /// </summary>
        public string groupstatus
        {
            get
            {
                object obj = this[Prilarix.Data.V3.KuaiShou.Group.Status];
                int? num = null;
                if (obj != null)
                {
                    num = new int?(Prilarix.Common.MyConvert.ToInt((string)obj, 0));
                }
                // A null cell gives the fallback string, while an unmatched code gives null from
                // Enum.GetName.
                return num == null ? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088) : Enum.GetName(typeof(UnitStatus), (UnitStatus)num.Value);
            }
        }

        /// <summary>
        /// The idea id comes from the first element of the base item's Key, not from a cell, and
        /// that element must be a string for the cast to succeed.
        /// </summary>
        public long ideaid => Prilarix.Common.MyConvert.ToLong((string)Key[0], 0L);

        public string name => (string)this[Prilarix.Data.V3.KuaiShou.IdeaList.Name] ?? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088);
        /// <summary>
        /// Tries three sources in order (the single token, then the token list, then the materials
        /// list) and returns the first token found, prefixed with the string from
        /// Lx3FCRFh33(38780). If none of them yields a token, it returns the usual fallback string.
        /// </summary>
        public string imagetoken
        {
            get
            {
                object accountid = this[Prilarix.Data.V3.KuaiShou.Idea.ImageToken];
                // A cell that is null, DBNull or an empty string counts as absent, so the getter
                // moves on to the token list.
                if (accountid != null && !DBNull.Value.Equals(accountid) && !string.Empty.Equals(accountid))
                {
                    // Uses ToString here rather than a cast, so a non-string token value still
                    // produces a result.
                    return y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(38780) + accountid.ToString();
                }
                object obj = this[Prilarix.Data.V3.KuaiShou.Idea.ImageTokens];
                if (obj != null && !DBNull.Value.Equals(obj) && !string.Empty.Equals(obj))
                {
                    // Only the first entry of the deserialized array is used. An empty JSON array
                    // or a null result falls through to the material lookup below.
                    string[] tokens = Prilarix.Common.MyJson.Deserialize<string[]>((string)obj);
                    if (tokens != null && tokens.Length != 0)
                    {
                        return y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(38780) + tokens[0];
                    }
                }
                // This is the third source, tried only when neither the single token nor the token
                // list gives a token.
                object obj1 = this[Prilarix.Data.V3.KuaiShou.IdeaProgrammedCreativeMaterial.Materials];
                // Unlike the first two sources, an empty string is not screened out here; it goes
                // straight to MyJson.Deserialize.
                if (obj1 != null && !DBNull.Value.Equals(obj1))
                {
                    Materials[] materials = Prilarix.Common.MyJson.Deserialize<Materials[]>((string)obj1);
                    // Only the first material and its first token are considered. If the first
                    // material has no tokens, the getter falls through even when later materials
                    // have some.
                    if (materials != null && materials.Length != 0 && materials[0].ImageTokens != null && materials[0].ImageTokens.Length != 0)
                    {

                        return y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(38780) + materials[0].ImageTokens[0];
                    }
                }
                // Reached when all three sources are missing or empty.
                return y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088);
            }
        }
        /// <summary>
        /// Maps the idea's Status code through CreativeStatus in the same way plantype does.
        /// </summary>
        public string status
        {
            get
            {
                object accountid = this[Prilarix.Data.V3.KuaiShou.Idea.Status];
                int? num = null;
                if (accountid != null)
                {
                    num = new int?(Prilarix.Common.MyConvert.ToInt((string)accountid, 0));
                }
                return num == null ? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088) : Enum.GetName(typeof(CreativeStatus), (CreativeStatus)num.Value);
            }
        }
        /// <summary>
        /// Reads the same Pause cell as vpause, but gives the PutStatus member name instead of a
        /// flag.
        /// </summary>
        public string pause
        {
            get
            {
                object accountid = this[Prilarix.Data.V3.KuaiShou.Idea.Pause];
                int? num = null;
                if (accountid != null)
                {
                    num = new int?(Prilarix.Common.MyConvert.ToInt((string)accountid, 0));
                }
                return num == null ? y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4088) : Enum.GetName(typeof(PutStatus), (PutStatus)num.Value);
            }
        }
        /// <summary>
        /// True only when the Pause cell parses to exactly 2; every other parsed value gives false.
        /// Unlike pause, the cell is not checked for null before the cast and parse.
        /// </summary>
        public bool vpause => Prilarix.Common.MyConvert.ToInt((string)this[Prilarix.Data.V3.KuaiShou.Idea.Pause], 0) == 2;
        /// <summary>
        /// Each report property unboxes its cell straight to a nullable type, so the cell must hold
        /// exactly a double or null here; a boxed value of another numeric type throws
        /// InvalidCastException.
        /// </summary>
        public string cost => DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
        /// <summary>
        /// Count columns are unboxed to long? and formatted with DisplayHelper.Long; a boxed int
        /// would throw here rather than widen.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
        public string aclick => DisplayHelper.Long((long?)this[IdeaReportStatis.Aclick]);
        public string conv => DisplayHelper.Long((long?)this[IdeaReportStatis.Conv]);
        /// <summary>
        /// Ratio columns go through DisplayHelper.DoublePercent, while cost and average columns
        /// such as cpm and cpc use DisplayHelper.Double.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
        public string play3sratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Play3sRatio]);
        public string convratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ConvRatio]);
        public string cpm => DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
        public string cpc => DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
        public string convcost => DisplayHelper.Double((double?)this[IdeaReportStatis.ConvCost]);
        public string share => DisplayHelper.Long((long?)this[IdeaReportStatis.Share]);
        public string comment => DisplayHelper.Long((long?)this[IdeaReportStatis.Comment]);
        public string like => DisplayHelper.Long((long?)this[IdeaReportStatis.Like]);
        public string follow => DisplayHelper.Long((long?)this[IdeaReportStatis.Follow]);
        public string cancelfollow => DisplayHelper.Long((long?)this[IdeaReportStatis.CancelFollow]);
        public string report => DisplayHelper.Long((long?)this[IdeaReportStatis.Report]);
        public string block => DisplayHelper.Long((long?)this[IdeaReportStatis.Block]);
        public string negative => DisplayHelper.Long((long?)this[IdeaReportStatis.Negative]);
        public string submit => DisplayHelper.Long((long?)this[IdeaReportStatis.Submit]);
        public string downloadstarted => DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadStarted]);
        public string downloadcompleted => DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCompleted]);
        public string activation => DisplayHelper.Long((long?)this[IdeaReportStatis.Activation]);

        /// <summary>
        /// The first-day and overall payment groups follow the same order: count as Long, purchase
        /// amount as Double, then ROI.
        /// </summary>
        public string eventpayfirstday => DisplayHelper.Long((long?)this[IdeaReportStatis.EventPayFirstDay]);
        public string eventpaypurchaseamountfirstday => DisplayHelper.Double((double?)this[IdeaReportStatis.EventPayPurchaseAmountFirstDay]);
        /// <summary>
        /// The payment ROI columns here and in eventpayroi are formatted with Double, not
        /// DoublePercent.
        /// </summary>
        public string eventpayfirstdayroi => DisplayHelper.Double((double?)this[IdeaReportStatis.EventPayFirstDayRoi]);
        public string eventpay => DisplayHelper.Long((long?)this[IdeaReportStatis.EventPay]);
        public string eventpaypurchaseamount => DisplayHelper.Double((double?)this[IdeaReportStatis.EventPayPurchaseAmount]);
        public string eventpayroi => DisplayHelper.Double((double?)this[IdeaReportStatis.EventPayRoi]);
        public string eventregister => DisplayHelper.Long((long?)this[IdeaReportStatis.EventRegister]);
        public string eventregistercost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventRegisterCost]);
        public string eventregisterratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventRegisterRatio]);
        public string eventjinjianapp => DisplayHelper.Long((long?)this[IdeaReportStatis.EventJinJianApp]);
        public string eventjinjianappcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventJinJianAppCost]);
        public string eventcreditgrantapp => DisplayHelper.Long((long?)this[IdeaReportStatis.EventCreditGrantApp]);
        public string eventcreditgrantappcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventCreditGrantAppCost]);
        public string eventcreditgrantappratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventCreditGrantAppRatio]);
        public string eventorderpaid => DisplayHelper.Long((long?)this[IdeaReportStatis.EventOrderPaid]);
        public string eventorderpaidpurchaseamount => DisplayHelper.Double((double?)this[IdeaReportStatis.EventOrderPaidPurchaseAmount]);
        public string eventorderpaidcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventOrderPaidCost]);
        public string eventnextdaystay => DisplayHelper.Long((long?)this[IdeaReportStatis.EventNextDayStay]);
        public string eventnextdaystaycost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventNextDayStayCost]);
        public string eventnextdaystayratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventNextDayStayRatio]);
        public string formcount => DisplayHelper.Long((long?)this[IdeaReportStatis.FormCount]);
        public string formcost => DisplayHelper.Double((double?)this[IdeaReportStatis.FormCost]);
        public string formactionratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormActionRatio]);
        public string eventjinjianlandingpage => DisplayHelper.Long((long?)this[IdeaReportStatis.EventJinJianLandingPage]);
        public string eventjinjianlandingpagecost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventJinJianLandingPageCost]);
        public string eventcreditgrantlandingpage => DisplayHelper.Long((long?)this[IdeaReportStatis.EventCreditGrantLandingPage]);
        public string eventcreditgrantlandingpagecost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventCreditGrantLandingPageCost]);
        public string eventcreditgrantlandingpageratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventCreditGrantLandingPageRatio]);
        public string eventvalidclues => DisplayHelper.Long((long?)this[IdeaReportStatis.EventValidClues]);
        public string eventvalidcluescost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventValidCluesCost]);
        /// <summary>
        /// From here on, counts, costs and ratios keep the same mapping: counts use Long, costs use
        /// Double and ratios use DoublePercent.
        /// </summary>
        public string adproductcnt => DisplayHelper.Long((long?)this[IdeaReportStatis.AdProductCnt]);
        public string eventgoodsview => DisplayHelper.Long((long?)this[IdeaReportStatis.EventGoodsView]);
        public string merchantrecofans => DisplayHelper.Long((long?)this[IdeaReportStatis.MerchantRecoFans]);
        public string eventgoodsviewcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventGoodsViewCost]);
        public string merchantrecofanscost => DisplayHelper.Double((double?)this[IdeaReportStatis.MerchantRecoFansCost]);
        public string eventnewuserpaycost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventNewUserPayCost]);
        public string eventnewuserpayratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventNewUserPayRatio]);
        public string eventbuttonclick => DisplayHelper.Long((long?)this[IdeaReportStatis.EventButtonClick]);
        public string eventbuttonclickcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventButtonClickCost]);
        public string eventbuttonclickratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventButtonClickRatio]);
        public string play5sratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Play5sRatio]);
        public string playendratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PlayEndRatio]);
        /// <summary>
        /// Unlike eventpayroi and eventpayfirstdayroi, this ROI column is formatted with
        /// DoublePercent.
        /// </summary>
        public string eventorderpaidroi => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventOrderPaidRoi]);
        public string eventnewuserjinjianapp => DisplayHelper.Long((long?)this[IdeaReportStatis.EventNewUserJinjianApp]);
        public string eventnewuserjinjianappcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventNewUserJinjianAppCost]);
        /// <summary>
        /// The new-user ROI columns in this block are also formatted with DoublePercent, which
        /// matches eventorderpaidroi but not the payment ROI columns.
        /// </summary>
        public string eventnewuserjinjianapproi => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventNewUserJinjianAppRoi]);
        public string eventnewusercreditgrantapp => DisplayHelper.Long((long?)this[IdeaReportStatis.EventNewUserCreditGrantApp]);
        public string eventnewusercreditgrantappcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventNewUserCreditGrantAppCost]);
        public string eventnewusercreditgrantapproi => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventNewUserCreditGrantAppRoi]);
        public string eventnewuserjinjianpage => DisplayHelper.Long((long?)this[IdeaReportStatis.EventNewUserJinjianPage]);
        public string eventnewuserjinjianpagecost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventNewUserJinjianPageCost]);
        public string eventnewuserjinjianpageroi => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventNewUserJinjianPageRoi]);
        public string eventnewusercreditgrantpage => DisplayHelper.Long((long?)this[IdeaReportStatis.EventNewUserCreditGrantPage]);
        public string eventnewusercreditgrantpagecost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventNewUserCreditGrantPageCost]);
        public string eventnewusercreditgrantpageroi => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventNewUserCreditGrantPageRoi]);
        /// <summary>
        /// The last group follows the same count, cost and ratio pattern, using Long, Double and
        /// DoublePercent.
        /// </summary>
        public string eventaddwechat => DisplayHelper.Long((long?)this[IdeaReportStatis.EventAddWechat]);
        public string eventaddwechatcost => DisplayHelper.Double((double?)this[IdeaReportStatis.EventAddWechatCost]);
        public string eventaddwechatratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.EventAddWechatRatio]);

    }

}
