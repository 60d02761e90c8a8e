/*
 * Wraps one row of idea-recommendation data for a grid, exposing typed properties that read
 * columns through the base indexer and DBIndex, plus dynamic member lookup for extra display
 * columns. GetKey builds the row identity from platform, account and creative hash. Account, plan
 * and group columns are checked for null before use, while the material columns call ToString on
 * the value directly. TryGetMember resolves dynamic names through BIdeaRecommend.DisplayColumn and
 * formats each found value as a percentage string.
 */
using System.Dynamic;
using static Prilarix.Data.V3.Sem;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Bll;


namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public class IdeaRecommendItem : ExGridDataItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // The key joins three parts with hyphens, so platid 1, accountid 42 and creativemd5
            // "ab" give "1-42-ab"; it depends on the creative hash column being present.
            return this.platid + "-" + this.accountid + "-" + this.creativemd5;
        }

        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The platform comes from DBIndex.Plat rather than the row's columns, with 0
                // passed to MyConvert as the fallback.
                return MyConvert.ToInt(this.DBIndex.Plat, 0);
            }
        }

        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DBIndex.ID;
            }
        }

        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                // A missing account name gives an empty string instead of null, so display code
                // never has to check for null.
                var value = this[Account.AccountName];
                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }

        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Plan id is converted with 0L as the fallback, unlike groupid, which keeps the
                // absent case as null.
                return MyConvert.ToLong(this[PlanList.PlanId], 0L);
            }
        }

        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var value = this[PlanEditor.PlanName];
                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }

        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var value = this[GroupEditor.GroupName];
                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }

        public long? groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returning null when the column is absent lets callers tell a missing group apart
                // from a converted id; a present value is converted with 0L as the fallback.
                var value = this[GroupEditor.GroupId];
                if (value != null)
                    return MyConvert.ToLong(value, 0L);
                else
                    return null;
            }
        }

        public string creativemd5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This value is the last part of GetKey, so it must stay stable for a given
                // creative.
                return this[IdeaRecommendMateria.CreativeMd5].ToString();
            }
        }

        public long ideaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MyConvert.ToLong(this[IdeaRecommendMateria.IdeaId], 0L);
            }
        }

        public string title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.Title].ToString();
            }
        }

        public string description1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.Description1].ToString();
            }
        }

        public string description2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.Description2].ToString();
            }
        }


        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast unboxes, so the stored Ctr must be a boxed decimal; it is scaled by 100
                // and printed with at most eight decimals, with trailing zeros dropped, so 0.0525
                // becomes "5.25%".
                return ((decimal)this[IdeaRecommendMateria.Ctr] * 100).ToString("0.########") + "%";
            }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.Click].ToString();
            }
        }

        public string crowdattentionsellpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.CrowdAttentionSellPoint].ToString();
            }
        }

        public string mobiledestinationurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.MobileDestinationUrl].ToString();
            }
        }

        public string mobiledisplayurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.MobileDisplayUrl].ToString();
            }
        }

        public string pcdestinationurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.PcDestinationUrl].ToString();
            }
        }

        public string pcdisplayurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[IdeaRecommendMateria.PcDisplayUrl].ToString();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            SqlColumn col;
            // DisplayColumn maps the requested member name to a SqlColumn; a name not in the map
            // returns false, which leaves dynamic binding to fail for that member.
            if (BIdeaRecommend.DisplayColumn.TryGetValue(binder.Name, out col))
            {
                var value = this[col.Column];
                if (value != null)
                {
                    result = LightTryGetMember(value);
                }
                // A known column with a null value still reports success, with a null result, so
                // the cell shows blank instead of failing to bind.
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string LightTryGetMember(object a)
        {
            // Unlike ctr, the value is not multiplied by 100, so 0.25 becomes "0.25%"; it goes
            // through double with 0 as the fallback argument and the same eight-decimal format.
            return MyConvert.ToDouble(a, 0d).ToString("0.########") + "%";
        }
    }
}
