/*
 * Wraps one ad group record as a grid row whose properties turn raw cell values into display
 * strings. Identity comes from DBIndex (platform and account) and Key (group id), which GetKey
 * joins into a row key. Most properties read one column through the indexer and map null or empty
 * values to "--". Status, error and repeat columns are translated through ErrorManager and
 * StatusManager. Report metrics are passed to DisplayHelper as nullable numbers.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.SEM;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;

using System;
using System.Collections.Generic;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// A grid row for one ad group; every property is computed on read, so nothing is cached
    /// between reads.
    /// </summary>
    public class GroupItem : ExGridDataItem
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Joins platform, account and group ids with underscores, e.g. platform 3, account 12,
            // group 45 gives "3_12_45"; groupid is read from Key, so Key must be populated before
            // the key is built.
            return platid.ToString() + "_" + accountid.ToString() + "_" + groupid.ToString();
        }

        public int platid
		{
			get
			{
				// The platform is read from DBIndex.Plat and converted with 0 as the default.
				return MyConvert.ToInt(DBIndex.Plat , 0);
			}
		}
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        public long planid
        {
            get
            {
                // The plan id cell is converted to long with 0 as the default.
                return MyConvert.ToLong(this[Prilarix.Data.V3.Sem.Plan.PlanId], 0);
            }
        }

        public string accountname
        {
            get
            {
                // This and several other columns show "--" when the cell is null, so an empty
                // value and a missing one look the same in the grid.
                object value = this[Prilarix.Data.V3.Sem.Account.AccountName].Value;
                return value == null ? "--" : value.ToString();
            }
        }

        public string planname
        {
            get
            {
                object value = this[PlanEditor.PlanName];
                return value == null ? "--" : value.ToString();
            }
        }

        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column holds a JSON array of LocalStatusModel entries; the
                // string cast requires the cell to hold a string or null.
                var errors = MyJson.Deserialize<List<LocalStatusModel>>((string)this[GroupEditor.LocalStatus]);
                if (errors != null && errors.Count > 0)
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        // Each error code becomes one line of text, in the order stored in the
                        // JSON.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.搜狗, errors[i].ErrorCode, ""));
                    }
                }
                // The repeat-tag message is always added after any error lines. An empty result
                // means there were no errors and no repeat tag.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }
        public string repeattag
        {
            get
            {
                // A RepeatTag of 0 means no repeat and yields null, which localstatus skips; any
                // other value is looked up as an error code.
                return (int)this[GroupEditor.RepeatTag] == 0 ? null : ErrorManager.GetErrorMessage(EPlatform.搜狗, (long)this[GroupEditor.RepeatTag], "");
            }
        }
        
        public int tag
        {
            get
            {
                // The unboxing cast requires the Tag cell to hold an int.
                return (int)this[GroupEditor.Tag];
            }
        }
        public long groupid
        {
            get
            {
                // The group id is the second element of Key, converted with 0 as the default.
                return MyConvert.ToLong(Key[1], 0);
            }
        }


        public string groupname
        {
            get
            {
                object value = this[GroupEditor.GroupName];
                return value == null ? "--" : value.ToString();
            }
        }

        public string status
        {
            get
            {
                int? value = null;
                var oState = this[GroupEditor.Status].Value;
                if (oState != null)
                {
                    value = MyConvert.ToInt(oState, 0);
                }
                else
                {
                    // A null status returns "--" before any lookup is made.
                    return "--";
                }
                // Code 1000 is handled here with a fixed label and never reaches StatusManager.
                if (value == 1000)
                {
                    return "已删除";
                }
                else
                {
                    // Other codes are described through StatusManager for the group material type,
                    // always with the PC device.
                    return StatusManager.ToDesc(EPlatform.搜狗SEM, EMaterialType.Group, value, EDevice.PC);
                }
            }
        }


        public int statuscolor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get
            {
                // The colour flag is derived from the status text rather than the code: text
                // containing the fixed substring gives 0, anything else gives 1, including "--".
                if (status.Contains("暂停"))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }
        public string pause
        {
            get
            {
                // The raw Pause cell is passed unconverted to CommonTypeManager, which produces
                // the text.
                return CommonTypeManager.GetPauseDesc(this[GroupEditor.Pause]);
            }
        }
        
        public string adplatformos
        {
            get
            {
                // The stored int is cast to EAdPlatformOS, and the text bound to that enum value
                // is shown.
                return ((EAdPlatformOS)(int)this[GroupEditor.AdPlatformOS]).GetAttachBinderData();
            }
        }
        public string maxprice
        {
            get
            {
                object value = this[GroupEditor.MaxPrice];
                // A non-null price is converted to double with 0 as the default and formatted by
                // DisplayHelper.
                return value == null ? "--" : DisplayHelper.Double(MyConvert.ToDouble(value, 0));
            }
        }
        

        public string negativewords
        {
            get
            {
                object value = this[GroupEditor.NegativeWords];
                if (value != null)
                {
                    // The column holds a JSON string array. A null result or an empty array shows
                    // "--", and ["a","b"] shows "a,b".
                    var nws = MyJson.Deserialize<string[]>(value.ToString());
                    if (nws == null || nws.Length == 0)
                    {
                        return "--";
                    }
                    else
                    {
                        return string.Join(",", nws);
                    }
                }
                else
                {
                    return "--";
                }
            }
        }
        
        public string negativewordscount
        {
            get
            {
                object value = this[GroupEditor.NegativeWordsCount];
                return value == null ? "--" : value.ToString();
            }
        }
        
        public string exactnegativewordscount
        {
            get
            {
                object value = this[GroupEditor.ExactNegativeWordsCount];
                return value == null ? "--" : value.ToString();
            }
        }
        public string exactnegativewords
        {
            get
            {
                object value = this[GroupEditor.ExactNegativeWords];
                if (value != null)
                {
                    // This uses the same parsing as negativewords, applied to the exact-match
                    // column.
                    var nws = MyJson.Deserialize<string[]>(value.ToString());
                    if (nws == null || nws.Length == 0)
                    {
                        return "--";
                    }
                    else
                    {
                        return string.Join(",", nws);
                    }
                }
                else
                {
                    return "--";
                }
            }
        }
		public string AbroadRotio
		{
			get
			{
				// These ratio columns are cast to double? so that null reaches DisplayHelper
				// unchanged.
				return DisplayHelper.Double((double?)this[GroupEditor.AbroadRotio]);
			}
		}
		public string ExactRotio
		{
			get
			{
				return DisplayHelper.Double((double?)this[GroupEditor.ExactRotio]);
			}
		}
		public string PhraseRotio
		{
			get
			{
				return DisplayHelper.Double((double?)this[GroupEditor.PhraseRotio]);
			}
		}
		public string display
		{
			get
			{
				// The report metrics below follow one pattern: counts are cast to long? and
				// formatted with DisplayHelper.Long, money values go through DisplayHelper.Double,
				// and rates go through DoublePercent.
				return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Display]);
			}
		}
		public string click
		{
			get
			{
				return DisplayHelper.Long((long?)this[GroupReportConvertStatis.Click]);
			}
		}
		public string cost
		{
			get
			{
				return DisplayHelper.Double((double?)this[GroupReportConvertStatis.Cost]);
			}
		}
		public string ctr
		{
			get
			{
				// CTR is passed as a nullable double to the percent formatter.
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
		public string itr
		{
			get
			{
				// ITR, WSR and CAR are shown as percentages in the same way as CTR.
				return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.ITR]);
			}
		}
		public string wsr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.WSR]);
			}
		}
		public string car
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)this[GroupReportConvertStatis.CAR]);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string FormatPercent(object value)
		{
			// Converts to double with 0 as the default, then adds one decimal place and a percent
			// sign, e.g. 12.345 gives "12.3%".
			return MyConvert.ToDouble(value, 0).ToString("F1") + "%";
		}
	}
}
