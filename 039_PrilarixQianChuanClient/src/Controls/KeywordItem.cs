/*
 * Wraps one keyword row of the grid, exposing its columns as typed properties for display. Each
 * getter reads a column through the row indexer, drawing on the account, keyword list, keyword,
 * plan list and group list tables. Null text columns become a fixed placeholder label and null id
 * columns become 0. Enum-coded columns are cast to the SDK enums and shown through their attached
 * label. The row key pairs the account id with the keyword id.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
// The SDK names these rows use; Account, Group, Plan, Idea and the lists are the tables of QianChuan.
using EKeywordStatus = QuaveNor.Feed.Qianchuan.EKeywordStatus;
using EMatchType = QuaveNor.Feed.Qianchuan.EMatchType;
using static Prilarix.Data.V3.QianChuan;

namespace Prilarix.QianChuan.Client.Controls
{
    public class KeywordItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the two ids with an underscore, so account 12 and keyword 345 give "12_345", and
        /// equal keyword ids under different accounts still get different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + keywordid.ToString();
        }

        public long accountid
        {
            get { return DBIndex.ID; }
        }
        public string accountname
        {
            get 
            { 
                var obj=this[Account.AccountName];
                if(obj.Value==null)
                {
                    return "未知";
                }
                return obj.ToString();
            }
        }

        public long planid
        {
            get
            {
                // A null value gives 0; a non-null value that fails conversion also falls back to
                // 0 through the default argument.
                var obj=this[KeywordList.PlanId];
                if(obj.Value==null)
                {
                    return 0;
                }
                return MyConvert.ToLong(obj,0);
            }
        }

        public long groupid
        {
            get
            {
                var obj = this[KeywordList.GroupId];
                if(obj.Value==null)
                {
                    return 0;
                }
                return MyConvert.ToLong(obj,0);
            }
        }

        public string status
        {
            get
            {
                // A null status gives the placeholder; otherwise the integer is cast to
                // EKeywordStatus and its attached label is returned, with an unconvertible value
                // read as 0.
                var obj=this[Keyword.Status];
                if(obj.Value==null)
                {
                    return "未知";
                }
                int st=MyConvert.ToInt(obj,0);
                return ((EKeywordStatus)st).GetAttachBinderData();
            }
        }

        public string pause
        {
            get
            {
                // Only 0 maps to the first label; any other value, such as 1, maps to the second.
                int p=MyConvert.ToInt(this[Keyword.Pause],0);
                return p==0?"开启":"关闭";
            }
        }

        public int vpause
        {
            get
            {
                // Raw pause flag for code that compares numbers rather than the display text in
                // pause.
                int p=MyConvert.ToInt(this[Keyword.Pause],0);
                return p;
            }
        }

        public string matchtype
        {
            get
            {
                var obj = this[Keyword.MatchType];
                if(obj.Value==null)
                {
                    return "未知";
                }
                // Unlike the other getters, no fallback argument is passed to ToInt here.
                int p=MyConvert.ToInt(obj);
                return ((EMatchType)p).GetAttachBinderData();
            }
        }
        public int matchtypeid
        {
            get
            {
                // Numeric match type for selection or comparison, with null giving 0.
                var obj = this[Keyword.MatchType];
                if(obj.Value==null)
                {
                    return 0;
                }
                int p=MyConvert.ToInt(obj);
                return p;
            }
        }

        public long keywordid
        {
            // The keyword id is the first element of the row key, converted with 0 as fallback.
            get { return MyConvert.ToLong(Key[0],0); }
        }

        public string word
        {
            get 
            {
                var obj = this[KeywordList.Word];
                if(obj.Value==null)
                {
                    return "未知";
                }
                return obj.ToString();
            }
        }

        public string planname
        {
            get
            {
                var obj = this[PlanList.PlanName];
                if(obj.Value==null)
                {
                    return "未知";
                }
                return obj.ToString();
            }
        }

        public string groupname
        {
            get
            {
                var obj = this[GroupList.GroupName];
                if(obj.Value==null)
                {
                    return "未知";
                }
                return obj.ToString();
            }
        }

    }

}
