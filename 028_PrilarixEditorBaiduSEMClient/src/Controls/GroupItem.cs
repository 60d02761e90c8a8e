/*
 * Wraps one grid data row and turns the raw values behind its base-class indexer into display
 * text, word lists and numbers for binding. Every getter reads the indexer again on each call,
 * keyed by column constants from GroupEditor, PlanEditor, GroupReportConvertStatis and the Sem
 * tables, or by StringTable entries. No getter stores a result. Row identity comes from DBIndex
 * for platform and account and from Key[1] for the group, and GetKey joins these three into the
 * row key. Missing values mostly become StringTable entry 6220, and many conversion counts are
 * read only when platid is 0. Status, error and pause text come from StatusManager, ErrorManager
 * and CommonTypeManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using QuaveNor;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using QuaveNor.SEM;
using Prilarix.Common.Extensions;
using QuaveNor.Enum;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using static Prilarix.Data.V3.Sem;
using System.Diagnostics;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
   /// <summary>
   /// Derives from ExGridDataItem, whose indexer holds every raw value read here. Each member is
   /// either a get-only property or the GetKey override, so the class never writes back to the row.
   /// </summary>
   public class GroupItem:Prilarix.ExControl.ExGridDataItem
    {
      /// <summary>
      /// Joins platid, accountid and groupid with hyphens into the row key, so platform 0, account
      /// 12 and group 345 give "0-12-345". Because groupid comes from Key[1], that key element must
      /// be set before this is called.
      /// </summary>
      public override string GetKey()
        {//平台id+账户id+单元id
            return platid + "-" + accountid + "-" + groupid;
        }
      public int platid
      {
          get
          {
              // DBIndex.Plat is converted with MyConvert.ToInt. A result of 0 is the only platid
              // for which the gated conversion count getters further down read their columns.
              return MyConvert.ToInt(this.DBIndex.Plat);
          }
      }

      public long accountid
      {
          get
          {
              // The account id comes from DBIndex.ID, the index the row sits under, and not from
              // any column of the row itself.
              return this.DBIndex.ID;
          }
      }

      /// <summary>
      /// 计划id
      /// </summary>
      public long planid
      {
          get
          {
              // Reads the plan id from the Sem Plan.PlanId key and converts it with
              // MyConvert.ToLong, whereas groupid is taken from the base Key.
              return MyConvert.ToLong(this[Prilarix.Data.V3.Sem.Plan.PlanId]);
          }
      }

      /// <summary>
      /// 账户名称
      /// </summary>
      public string accountname
      {
          get
          {
              object obj = this[Prilarix.Data.V3.Sem.Account.AccountName];
              // A null name gives StringTable entry 6220 instead of null. That entry is the
              // fallback text shared by many display getters here, and planname and groupname
              // follow the same rule.
              if (obj == null)
                  return StringTable.Get(6220);
              else
                  return obj.ToString();

          }
      }
      public double planpriceratio
      {
          get
          {
              // Read through a key taken from StringTable entry 12542 rather than a column
              // constant. The direct cast to double needs a boxed double to be stored. priceratio
              // reads the same key for its plan-level fallback.
              return (double)this[StringTable.Get(12542)];
          }
      }

      public double planpcpriceratio
      {
          get
          {
              // Read through the key in StringTable entry 12580. pcpriceratio uses the same key
              // when it shows the plan-level PC ratio.
              return (double)this[StringTable.Get(12580)];
          }
      }

      public int bidprefer
      {
          get 
          { 
              // The values 1 and 2 of this preference decide which of priceratio and pcpriceratio
              // shows a ratio and which shows the fallback. Here the value is unboxed as an int.
              return (int)this[PlanEditor.BidPrefer]; 
          }
      }
     
      public string mobilefinalurl
      {
          get
          {
              // Passes null through instead of the 6220 fallback, so an unset URL reaches the
              // binding as null. pcfinalurl and the two track parameter getters below follow the
              // same pattern.
              object tempstr = this[GroupEditor.MobileFinalUrl];
              if(tempstr != null)
                  return tempstr.ToString();
              return null;
          }
      }
      public string pcfinalurl
      {
          get
          {
              object tempstr = this[GroupEditor.PcFinalUrl];
              if (tempstr != null)
                  return tempstr.ToString();
              return null;
          }
      }
      public string mobiletrackparam
      {
          get
          {
              // Same null-passing read as the URL getters, against the mobile track parameter
              // column.
              object tempstr = this[GroupEditor.MobileTrackParam];
              if (tempstr != null)
                  return tempstr.ToString();
              return null;
          }
      }
      public string pctrackparam
      {
          get
          {
              object tempstr = this[GroupEditor.PcTrackParam];
              if (tempstr != null)
                  return tempstr.ToString();
              return null;
          }
      }

      public string segmentrecommendstatus
      {
          get
          {
              // The unboxing cast needs a boxed int in this column. The value 0 maps to
              // StringTable entry 12280, and every other value, for example 1 or -1, maps to entry
              // 12288.
              int temp = (int)this[GroupEditor.SegmentRecommendStatus];
              if (temp == 0)
                  return StringTable.Get(12280);
              return StringTable.Get(12288);

          }
      }

      /// <summary>
      /// 计划名称
      /// </summary>
      public string planname
      {
          get
          {
              object obj = this[PlanEditor.PlanName];
              // A missing plan name falls back to entry 6220, the same rule accountname uses.
              if (obj == null)
                  return StringTable.Get(6220);
              else
                  return obj.ToString();

          }
      }

      /// <summary>
      /// 状态【本地】
      /// </summary>
      /// 

      public string localstatus
      {
          get
          {
              // Builds multi-line text from the local error list and then the repeat tag message,
              // in that order.
              StringBuilder sb = new StringBuilder();
              // The LocalStatus column holds a JSON list of LocalStatusModel. Each ErrorCode is
              // turned into a message by ErrorManager and appended as its own line. A list with
              // two codes adds two lines, and a null or empty list adds none.
              var localStatus = MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>((string)this[GroupEditor.LocalStatus]);
              if (localStatus != null && localStatus.Count > 0)
              {
                  foreach (Prilarix.Editor.BaiduSEM.Common.LocalStatusModel ls in localStatus)
                  {
                      sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.BaiduSEM, ls.ErrorCode));
                  }
              }
              // The repeat message is appended after the error lines, so two errors plus a repeat
              // give three lines. Reading repeattag here repeats its indexer read and ErrorManager
              // lookup on every call.
              if(!string.IsNullOrEmpty(repeattag))
              {
                  sb.AppendLine(repeattag);
              }
              return sb.ToString();
          }
      }

      public List<string> orgnegativewords
      {
          get
          {
              // Reads Group.NegativeWords from the Sem tables, a different key from the
              // GroupEditor.NegativeWords that negativewords formats, and returns the parsed word
              // list. A null value gives a new empty list on each read.
              string obj = (string)this[Prilarix.Data.V3.Sem.Group.NegativeWords];

              if (obj != null)
                  return MyJson.Deserialize<List<string>>(obj.ToString());

              return new List<string>();

          }
      }

      public List<string> orgexactnegativewords
      {
          get
          {
              // Parsed the same way from the Sem Group.ExactNegativeWords key, which is separate
              // from the key that exactnegativewords displays.
              string obj = (string)this[Prilarix.Data.V3.Sem.Group.ExactNegativeWords];

              if (obj != null)
                  return MyJson.Deserialize<List<string>>(obj.ToString());

              return new List<string>();

          }
      }

      public string repeattag
      {
          get
          {
              // A stored 0 means no repeat and gives null, which localstatus treats as nothing to
              // add. Any other value is widened with MyConvert.ToLong and looked up as an error
              // code, so 7 shows ErrorManager's message for code 7. The (int) unboxing cast needs
              // a boxed int.
              object obj = this[GroupEditor.RepeatTag];

              if ((int)obj != 0)
                  return ErrorManager.GetErrorMessage(EPlatform.BaiduSEM, MyConvert.ToLong(obj));

              return null;

          }
      }

      public int tag
      {
          get
          {
              // Exposes the raw Tag value as an int, with no formatting and no fallback.
              return (int)this[GroupEditor.Tag];
          }
      }

      public long groupid
      {
          get 
          { 
              // The group id is the second element of the base Key, converted with
              // MyConvert.ToLong. It becomes the last segment of GetKey.
              return MyConvert.ToLong(this.Key[1]); 
          }
      }

      /// <summary>
      /// 广告组名称
      /// </summary>
      public string groupname
      {
          get 
          { 
              object obj = this[GroupEditor.GroupName];
              if (obj == null)
                  return StringTable.Get(6220);
              else
                  return obj.ToString();

          }
      }

      /// <summary>
      /// 状态【远程】

      /// </summary>
      public string status
      {
          get
          {
              int? intstatus = null;

              object obj = this[GroupEditor.Status];

              // A missing Status value returns the fallback before any lookup is made.
              if (obj == null)
                  return StringTable.Get(6220);
              intstatus = MyConvert.ToInt(obj, 0);

              // StatusManager is queried for the group material type with the device fixed to PC,
              // so the status name never depends on the row's adplatformos. An unknown code, for
              // which the lookup returns null, also gives the fallback.
              StatusItem status = StatusManager.GetStatus(EPlatform.BaiduSEM, EMaterialType.Group,(int)intstatus, EDevice.PC);

              if (status == null)
                  return StringTable.Get(6220);

              return status.Name;
          }
      }
      /// <summary>
      /// 状态【远程】颜色标记
      /// </summary>
      ///
      public int statuscolor
      {
          get
          {
              // Returns 0 when the status text contains StringTable entry 9970 and 1 otherwise.
              // Because this goes through status, a row with no status tests the 6220 fallback
              // text instead.
              if(this.status.Contains(StringTable.Get(9970)))
                  return 0;
              return 1;
          }
      }
      /// <summary>
      /// 状态【暂停】

      /// </summary>
      public string pause
      {
          get
          {
              // The raw Pause value, possibly null, is handed to CommonTypeManager.GetPauseDesc
              // without conversion, so any handling of null or of the value's type rests with that
              // helper.
              return CommonTypeManager.GetPauseDesc(this[GroupEditor.Pause]);
          }
      }


      /// <summary>
      /// 推广平台
      /// </summary>
      public string adplatformos
      {
          get 
          {
              // The stored int is cast to EAdPlatformOS, and its attached binder data becomes the
              // text. C# enum casts do not check range, so an int with no matching member still
              // reaches GetAttachBinderData.
              EAdPlatformOS tempobj = (EAdPlatformOS)(int)this[GroupEditor.AdPlatformOS];
              return tempobj.GetAttachBinderData();
          }
      }

      /// <summary>
      /// 单价出价
      /// </summary>
      public string maxprice
      {
          get
          {

              object obj = this[GroupEditor.MaxPrice];
              if (obj != null)
                  return MyConvert.ToDouble(obj).ToString(StringTable.Get(6228));
              else
                  return null;
          }
      }

      /// <summary>
      /// 否定关键词
      /// </summary>
      public string negativewords
      {
          get
          {
              // The GroupEditor column holds a JSON string array. A null value, a null parse
              // result or an empty array all give the 6220 fallback.
              object obj = this[GroupEditor.NegativeWords];

              if (obj != null)
              {
                  string[] list = MyJson.Deserialize<string[]>(obj.ToString());
                  if (list == null || list.Length == 0)
                      return StringTable.Get(6220);

                  // Words are joined with the separator in entry 9394, so ["a","b"] becomes a,
                  // then the separator, then b.
                  return string.Join(StringTable.Get(9394), list);
              }
              else
              {
                  return StringTable.Get(6220);
              }

          }
      }
      /// <summary>
      /// 否定关键词
      /// </summary>
      public string negativewordscount

      {
          get
          {
              // The count comes from its own column and is shown with ToString, not computed from
              // the word list. A null count gives the fallback.
              object obj = this[GroupEditor.NegativeWordsCount];

              if (obj != null)
              {
                  return obj.ToString();
              }
              else
              {
                  return StringTable.Get(6220);
              }

          }
      }

      /// <summary>
      /// 否定关键词
      /// </summary>
      public string exactnegativewordscount

      {
          get
          {
              object obj = this[GroupEditor.ExactNegativeWordsCount];

              if (obj != null)
              {
                  return obj.ToString();
              }
              else
              {
                  return StringTable.Get(6220);
              }

          }
      }
      public string exactnegativewords
      {
          get
          {
              // Uses the same parse, empty check and join as negativewords, against the exact
              // negative word column.
              object obj = this[GroupEditor.ExactNegativeWords];

              if (obj != null)
              {
                  string[] list = MyJson.Deserialize<string[]>(obj.ToString());
                  if (list == null || list.Length == 0)
                      return StringTable.Get(6220);

                  return string.Join(StringTable.Get(9394), list);
              }
              else
              {
                  return StringTable.Get(6220);
              }

          }
      }

      //广泛匹配推广比例
      public string AbroadRotio
      {
          get
          {
              // The three match ratios unbox to double?, so each value must be null or a boxed
              // double. Null handling and formatting are left to DisplayHelper.Double.
              return DisplayHelper.Double((double?)this[GroupEditor.AbroadRotio]);
          }
      }
      //精确匹配推广比例
      public string ExactRotio
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupEditor.ExactRotio]);
          }
      }
      //短语匹配推广比例
      public string PhraseRotio
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupEditor.PhraseRotio]);
          }
      }

      public string priceratio
      {
          get
          {
              // Picks one of three outputs from the plan's bid preference, read as a string and
              // parsed with MyConvert.ToInt. Preference 1 with a group ratio of -1 or an empty
              // string shows the plan ratio wrapped between entries 12536 and 12574. Preference 2
              // shows the fallback. Anything else formats the group ratio with entry 6228. With
              // preference 1 and a plan ratio of 1.5, a group ratio of -1 shows 1.5 between the
              // two wrappers, while a group ratio of 1.2 shows just 1.2.
              if (
                  MyConvert.ToInt((string)this[PlanEditor.BidPrefer]) == 1
                  && (MyConvert.ToDouble((string)this[GroupEditor.PriceRatio]) == -1 || this[GroupEditor.PriceRatio].ToString().Equals(""))
                 )
              {
                  // Reads the same StringTable 12542 key as planpriceratio, directly rather than
                  // through that property.
                  double extemp = (double)this[StringTable.Get(12542)];
                  return StringTable.Get(12536) + extemp.ToString(StringTable.Get(6228)) + StringTable.Get(12574);
              }
              else if (MyConvert.ToInt((string)this[PlanEditor.BidPrefer]) == 2)
              {
                  return StringTable.Get(6220);
              }
              else
              {
                  double extemp = MyConvert.ToDouble((string)this[GroupEditor.PriceRatio]);
                  return extemp.ToString(StringTable.Get(6228));
              }
          }
      }

      public string pcpriceratio
      {
          get
          {
              // Mirrors priceratio with the roles of 1 and 2 swapped. Preference 2 with a PC ratio
              // of -1 or empty shows the plan PC ratio, read by the entry 12580 key, between
              // entries 12536 and 12574. Preference 1 shows the fallback, and any other preference
              // formats the group PC ratio.
              if (
                  MyConvert.ToInt((string)this[PlanEditor.BidPrefer]) == 2
                  && (MyConvert.ToInt((string)this[GroupEditor.PcPriceRatio]) == -1 || this[GroupEditor.PcPriceRatio].ToString().Equals(""))
                 )
              {
                  Decimal extemp = (Decimal)this[StringTable.Get(12580)];
                  return StringTable.Get(12536) + extemp.ToString(StringTable.Get(6228)) + StringTable.Get(12574);
              }
              else if (MyConvert.ToInt((string)this[PlanEditor.BidPrefer]) == 1)
              {
                  return StringTable.Get(6220);
              }
              else
              {
                  Decimal extemp = (Decimal)this[GroupEditor.PcPriceRatio];
                  return extemp.ToString(StringTable.Get(6228));
              }
          }
      }

      /// <summary>
      /// 展现量
      /// </summary>
      public string display
      {
          get
          {
              // From here on the report getters unbox the value to long? for counts, or to double?
              // for amounts and rates. Each stored value must therefore be null or boxed in
              // exactly that type, and DisplayHelper does the formatting.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Display]);
          }
      }

      /// <summary>
      /// 点击量
      /// </summary>
      public string click
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Click]);
          }
      }

      /// <summary>
      /// 消费 元
      /// </summary>
      public string cost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.Cost]);
          }
      }
      /// <summary>
      /// 点击率
      /// </summary>
      public string ctr
      {
          get
          {
              // Rates go through DoublePercent instead of Double. itr, wsr and car take the same
              // path.
              return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.CTR]);
          }
      }

      public string cpc
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.CPC]);
          }
      }

      public string conv
      {
          get
          {
              // Like display, click, dialogue, guest and fleave, this count has no platid check
              // and is formatted on every platform.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Conv]);
          }
      }

      public string convcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.ConvCost]);
          }
      }


      /// <summary>
      /// 点击会话数
      /// </summary>
      public string dialogue
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Dialogue]);
          }
      }

      public string dialoguecost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.DialogueCost]);
          }
      }

      /// <summary>
      /// 客户数
      /// </summary>
      public string guest
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Guest]);
          }
      }

      public string guestcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.GuestCost]);
          }
      }

      public string fleave
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Fleave]);
          }
      }

      public string fleavecost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.FleaveCost]);
          }
      }

      /// <summary>
      /// 网页访问率
      /// </summary>
      public string itr
      {
          get
          {
              return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.ITR]);
          }
      }

      /// <summary>
      /// 网站转化率
      /// </summary>
      public string wsr
      {
          get
          {
              return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.WSR]);
          }
      }

      /// <summary>
      /// 咨询转化率
      /// </summary>
      public string car
      {
          get
          {
              return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.CAR]);
          }
      }

      //应咨询量
      public string deepconv
      {
          get
          {
              // Counts gated like this one read their column only when platid is 0. On any other
              // platform they return the fallback text without touching the row. deepconvcost has
              // no such check and always formats its column.
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.DeepConv]);
              return StringTable.Get(6220);
          }
      }

      //应咨询成本
      public string deepconvcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.DeepConvCost]);
          }
      }


      //无效咨询
      public string invalidconv
      {
          get
          {
              // Same platid 0 gate as deepconv. This count has no matching cost getter in the
              // class.
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.InvalidConv]);
              return StringTable.Get(6220);
          }
      }



      //关键咨询1
      public string kfconv1
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.KfConv1]);
              return StringTable.Get(6220);
          }
      }

      //关键咨询1成本
      public string kfconv1cost
      {
          get
          {
              // The cost is formatted first. If the resulting text equals entry 6220, the row's
              // total cost is shown instead, so whenever DisplayHelper yields the fallback this
              // cell shows the same figure as cost. kfconv2cost through kfconv6cost use the same
              // string comparison.
              string tempstr = DisplayHelper.Double((double?)this[GroupReportConvertStatis.KfConv1Cost]);
              if (tempstr.Equals(StringTable.Get(6220)))
              {
                  return this.cost;
              }
              return tempstr;
          }
      }


      //关键咨询2
      public string kfconv2
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.KfConv2]);
              return StringTable.Get(6220);
          }
      }

      //关键咨询2成本
      public string kfconv2cost
      {
          get
          {
              // Same fallback to cost as kfconv1cost, for the second key conversion.
              string tempstr = DisplayHelper.Double((double?)this[GroupReportConvertStatis.KfConv2Cost]);
              if (tempstr.Equals(StringTable.Get(6220)))
              {
                  return this.cost;
              }
              return tempstr;
          }
      }


      //关键咨询3
      public string kfconv3
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.KfConv3]);
              return StringTable.Get(6220);
          }
      }

      //关键咨询3成本
      public string kfconv3cost
      {
          get
          {
              string tempstr = DisplayHelper.Double((double?)this[GroupReportConvertStatis.KfConv3Cost]);
              if (tempstr.Equals(StringTable.Get(6220)))
              {
                  return this.cost;
              }
              return tempstr;
          }
      }


      //关键咨询4
      public string kfconv4
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.KfConv4]);
              return StringTable.Get(6220);
          }
      }

      //关键咨询4成本
      public string kfconv4cost
      {
          get
          {
              string tempstr = DisplayHelper.Double((double?)this[GroupReportConvertStatis.KfConv4Cost]);
              if (tempstr.Equals(StringTable.Get(6220)))
              {
                  return this.cost;
              }
              return tempstr;
          }
      }


      //关键咨询5
      public string kfconv5
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.KfConv5]);
              return StringTable.Get(6220);
          }
      }

      //关键咨询5成本
      public string kfconv5cost
      {
          get
          {
              string tempstr = DisplayHelper.Double((double?)this[GroupReportConvertStatis.KfConv5Cost]);
              if (tempstr.Equals(StringTable.Get(6220)))
              {
                  return this.cost;
              }
              return tempstr;
          }
      }


      //关键咨询6
      public string kfconv6
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.KfConv6]);
              return StringTable.Get(6220);
          }
      }

      //关键咨询6成本
      public string kfconv6cost
      {
          get
          {
              // Same fallback to cost as kfconv1cost, for the sixth key conversion, the last one
              // using this rule.
              string tempstr = DisplayHelper.Double((double?)this[GroupReportConvertStatis.KfConv6Cost]);
              if (tempstr.Equals(StringTable.Get(6220)))
              {
                  return this.cost;
              }
              return tempstr;
          }
      }


      //点击微信
      public string clickwx
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.ClickWx]);
              return StringTable.Get(6220);
          }
      }

      //点击微信成本
      public string clickwxcost
      {
          get
          {
              // This cost, like every cost getter down to tconv3cost, returns DisplayHelper's text
              // as is. It has no fallback to cost and no platid check.
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.ClickWxCost]);
          }
      }

      //点击微信按钮
      public string clickbtnwx
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.ClickBtnWx]);
              return StringTable.Get(6220);
          }
      }

      //点击微信按钮成本
      public string clickbtnwxcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.ClickBtnWxCost]);
          }
      }

      //拷贝微信
      public string copywx
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.CopyWx]);
              return StringTable.Get(6220);
          }
      }

      //拷贝微信成本
      public string copywxcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.CopyWxCost]);
          }
      }

      //打开微信
      public string openwx
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OpenWx]);
              return StringTable.Get(6220);
          }
      }

      //打开微信成本
      public string openwxcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.OpenWxCost]);
          }
      }

      //微信扫码
      public string scanwx
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.ScanWx]);
              return StringTable.Get(6220);
          }
      }

      //微信扫一扫成本
      public string scanwxcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.ScanWxCost]);
          }
      }

      //提交表单
      public string submit
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Submit]);
              return StringTable.Get(6220);
          }
      }

      //提交表单成本
      public string submitcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.SubmitCost]);
          }
      }

      //点击电话
      public string phone
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Phone]);
              return StringTable.Get(6220);
          }
      }

      //点击电话成本
      public string phonecost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.PhoneCost]);
          }
      }

      //下载软件
      public string download
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Download]);
              return StringTable.Get(6220);
          }
      }

      //下载软件成本
      public string downloadcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.DownloadCost]);
          }
      }

      //登记
      public string register
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Register]);
              return StringTable.Get(6220);
          }
      }

      //登记成本
      public string registercost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.RegisterCost]);
          }
      }

      //登录
      public string login
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Login]);
              return StringTable.Get(6220);
          }
      }

      //登录成本
      public string logincost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.LoginCost]);
          }
      }

      //在线客服
      public string dialoguezx
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.DialogueZx]);
              return StringTable.Get(6220);
          }
      }

      //在线客服成本
      public string dialoguezxcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.DialogueZxCost]);
          }
      }

      //加入购物车
      public string cart
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Cart]);
              return StringTable.Get(6220);
          }
      }

      //加入购物车成本
      public string cartcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.CartCost]);
          }
      }

      //下单
      public string forder
      {
          get
          {
              // Named forder but reads the Order report column, with the same platid 0 gate as the
              // other counts.
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Order]);
              return StringTable.Get(6220);
          }
      }

      //下单成本
      public string ordercost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.OrderCost]);
          }
      }

      //付款
      public string payment
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Payment]);
              return StringTable.Get(6220);
          }
      }

      //付款成本
      public string paymentcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.PaymentCost]);
          }
      }

      //预约/报名
      public string signup
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Signup]);
              return StringTable.Get(6220);
          }
      }

      //预约/报名成本
      public string signupcost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.SignupCost]);
          }
      }

      //活动
      public string activity
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Activity]);
              return StringTable.Get(6220);
          }
      }

      //活动成本
      public string activitycost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.ActivityCost]);
          }
      }


      //电话接通
      public string tconv1
      {
          get
          {
              // The three tconv counts keep the platid 0 gate, while their cost getters format
              // unconditionally.
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.TConv1]);
              return StringTable.Get(6220);
          }
      }

      //电话接入成本
      public string tconv1cost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.TConv1Cost]);
          }
      }

      //电话有效咨询
      public string tconv2
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.TConv2]);
              return StringTable.Get(6220);
          }
      }

      //电话有效咨询成本
      public string tconv2cost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.TConv2Cost]);
          }
      }

      //电话无效咨询
      public string tconv3
      {
          get
          {
              if (this.platid == 0)
                  return DisplayHelper.Long((long?)this[GroupReportConvertStatis.TConv3]);
              return StringTable.Get(6220);
          }
      }

      //电话无效咨询成本
      public string tconv3cost
      {
          get
          {
              return DisplayHelper.Double((double?)this[GroupReportConvertStatis.TConv3Cost]);
          }
      }

      //OCPC调整系数为1时转化数
      //线索提交
      public string ocpcconversionsdetail1
      {
          get
          {
              // The OCPC detail counts from here to the end have no platid check, so they format
              // their column on every platform.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail1]);
          }
      }

      //OCPC调整系数为19转化成本
      public string ocpcconversionsdetail19cost
      {
          get
          {
              // Casts the value to string and compares it with StringTable entry 788. A match
              // shows the 6220 fallback, and anything else is unboxed to double? and formatted.
              // The 17 and 3 cost getters below use the same test.
              if (!((string)this[GroupReportConvertStatis.OcpcConversionsDetail19Cost]==StringTable.Get(788)))
              {
                  return DisplayHelper.Double((double?)this[GroupReportConvertStatis.OcpcConversionsDetail19Cost]);
              }
              return StringTable.Get(6220);
          }
      }
      //OCPC调整系数为17转化成本
      public string ocpcconversionsdetail17cost
      {
          get
          {
              if (!((string)this[GroupReportConvertStatis.OcpcConversionsDetail17Cost]==StringTable.Get(788)))
              {
                  return DisplayHelper.Double((double?)this[GroupReportConvertStatis.OcpcConversionsDetail17Cost]);
              }
              return StringTable.Get(6220);
          }
      }
      //OCPC调整系数为3转化成本
      public string ocpcconversionsdetail3cost
      {
          get
          {
              if (!((string)this[GroupReportConvertStatis.OcpcConversionsDetail3Cost]==StringTable.Get(788)))
              {
                  return DisplayHelper.Double((double?)this[GroupReportConvertStatis.OcpcConversionsDetail3Cost]);
              }
              return StringTable.Get(6220);
          }
      }
      //OCPC调整系数为19转化数
      //到店
      public string ocpcconversionsdetail19
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail19]);
          }
      }
      //OCPC调整系数为17转化数
      //到店
      public string ocpcconversionsdetail17
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail17]);
          }
      }
      //OCPC调整系数为18转化数
      //到店
      public string ocpcconversionsdetail18
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail18]);
          }
      }
      //OCPC调整系数为43转化数
      //留资
      public string ocpcconversionsdetail43
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail43]);
          }
      }
      // OCPC调整系数为51转化数
      //电话接通
      public string ocpcconversionsdetail51
      {
          get
          {

              // Among the OCPC details, only 19, 17 and 3 have cost getters in this class. The
              // rest, like this one, expose just the count.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail51]);
          }
      }
      // OCPC调整系数为5转化数
      public string ocpcconversionsdetail5
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail5]);
          }
      }
      // OCPC调整系数为16转化数
      public string ocpcconversionsdetail16
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail16]);
          }
      }
      // OCPC调整系数为3转化数
      public string ocpcconversionsdetail3
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail3]);
          }
      }
      // OCPC调整系数为2转化数
      public string ocpcconversionsdetail2
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail2]);
          }
      }
      // OCPC调整系数为30转化数
      public string ocpcconversionsdetail30
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail30]);
          }
      }
      // OCPC调整系数为35转化数
      public string ocpcconversionsdetail35
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail35]);
          }
      }
      // OCPC调整系数为32转化数
      public string ocpcconversionsdetail32
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail32]);
          }
      }
      // OCPC调整系数为7转化数
      public string ocpcconversionsdetail7
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail7]);
          }
      }
      // OCPC调整系数为10转化数
      public string ocpcconversionsdetail10
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail10]);
          }
      }
      // OCPC调整系数为20转化数
      public string ocpcconversionsdetail20
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail20]);
          }
      }
      // OCPC调整系数为6转化数
      public string ocpcconversionsdetail6
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail6]);
          }
      }
      // OCPC调整系数为50转化数
      public string ocpcconversionsdetail50
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail50]);
          }
      }
      // OCPC调整系数为41转化数
      //电话有效咨询
      public string ocpcconversionsdetail41
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail41]);
          }
      }
      //OCPC调整系数为42转化数
      //电话无效咨询
      public string ocpcconversionsdetail42
      {
          get
          {
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail42]);
          }
      }
      // OCPC调整系数为8转化数
      //离开页面
      public string ocpcconversionsdetail8
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail8]);
          }
      }
      // OCPC调整系数为31转化数
      //留资
      public string ocpcconversionsdetail31
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail31]);
          }
      }
      // OCPC调整系数为33转化数
      //微信访问量
      public string ocpcconversionsdetail33
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail33]);
          }
      }
      // OCPC调整系数为12转化数
      //有意向留资量
      public string ocpcconversionsdetail12
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail12]);
          }
      }
      // OCPC调整系数为34转化数
      //推广页面导流量
      public string ocpcconversionsdetail34
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail34]);
          }
      }
      // OCPC调整系数为36转化数
      //网页停留
      public string ocpcconversionsdetail36
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail36]);
          }
      }
      // OCPC调整系数为40转化数
      //新客咨询量
      public string ocpcconversionsdetail40
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail40]);
          }
      }
      // OCPC调整系数为15转化数
      //留资量
      public string ocpcconversionsdetail15
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail15]);
          }
      }
      // OCPC调整系数为9转化数
      //预约提交
      public string ocpcconversionsdetail9
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail9]);
          }
      }
      // OCPC调整系数为14转化数
      //有效咨询
      public string ocpcconversionsdetail14
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail14]);
          }
      }
      // OCPC调整系数为27转化数
      //拨打400电话
      public string ocpcconversionsdetail27
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail27]);
          }
      }
      // OCPC
      //表单提交
      public string ocpclandingpageconversionsdetail99
      {
          get
          {

              // Reads the landing page detail column rather than an OcpcConversionsDetail one, but
              // formats it the same way as the counts around it.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcLandingPageConversionsDetail99]);
          }
      }
      // OCPC调整系数为4转化数
      //优化3有效咨询
      public string ocpcconversionsdetail4
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail4]);
          }
      }
      // OCPC调整系数为25转化数
      //唤起微信
      public string ocpcconversionsdetail25
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail25]);
          }
      }
      // OCPC调整系数为26转化数
      //微信复制
      public string ocpcconversionsdetail26
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail26]);
          }
      }
      // OCPC调整系数为52转化数
      //微信转化
      public string ocpcconversionsdetail52
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail52]);
          }
      }
      // OCPC调整系数为28转化数
      //微信添加
      public string ocpcconversionsdetail28
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail28]);
          }
      }
      // OCPC调整系数为49转化数
      //并线电话失败
      public string ocpcconversionsdetail49
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail49]);
          }
      }
      // OCPC
      //下单
      public string ocpcappconversionsdetail99
      {
          get
          {

              // Reads the app detail column. This getter and ocpclandingpageconversionsdetail99
              // share a suffix but read separate columns.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcAppConversionsDetail99]);
          }
      }
      // OCPC调整系数为57转化数
      //咨询
      public string ocpcconversionsdetail57
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail57]);
          }
      }
      // OCPC调整系数为61转化数
      //软件下载
      public string ocpcconversionsdetail61
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail61]);
          }
      }
      // OCPC调整系数为67转化数
      //唤起微信
      public string ocpcconversionsdetail67
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail67]);
          }
      }
      // OCPC调整系数为68转化数
      //打开微信
      public string ocpcconversionsdetail68
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail68]);
          }
      }
      // OCPC调整系数为78转化数
      //号码点击
      public string ocpcconversionsdetail78
      {
          get
          {

              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail78]);
          }
      }
      // OCPC调整系数为46转化数
      //微信咨询
      public string ocpcconversionsdetail46
      {
          get
          {

              // As with every OCPC count, the value is unboxed to long?. A value boxed as an int
              // or a string would throw InvalidCastException instead of reaching DisplayHelper.
              return DisplayHelper.Long((long?)this[GroupReportConvertStatis.OcpcConversionsDetail46]);
          }
      }
   }
}
