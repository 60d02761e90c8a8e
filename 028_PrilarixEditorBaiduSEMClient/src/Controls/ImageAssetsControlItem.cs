/*
 * Wraps one image-asset row as a grid item, reading each shown value from the row by column and
 * falling back to "--" or 0 when a value is missing. Its key joins platform, account and image id.
 * Dynamic member access resolves names through BImageAssets.DisplayColumn and formats the value as
 * a percentage.
 */
using System.Dynamic;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public class ImageAssetsControlItem : ExGridDataItem
    {
        // What an empty cell shows, as the client's other grid items show a missing name ("--").
        private const string DefaultStr = "--";

        /// <summary>
        /// Platform 1, account 100 and image 7 give "1_100_7". A missing image id makes the key end
        /// in "_0".
        /// </summary>
        public override string GetKey()
        {
            return this.platid + "_" + this.accountid + "_" + this.imageid;
        }
        public int platid
        {
            get
            {
                return MyConvert.ToInt(DBIndex.Plat);
            }
        }
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        public string accountname
        {
            get
            {
                // Read from the row's account-name column, falling back to "--" like the other
                // text properties.
                object value = this[Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                return DefaultStr;
            }
        }
        public string signature
        {
            get
            {
                object value = this[Image.Signature];
                if (value != null)
                {
                    return value.ToString();
                }
                return DefaultStr;
            }
        }
        public long imageid
        {
            get
            {
                object value = this[Image.ImageId];
                if (value != null)
                {
                    return MyConvert.ToLong(value);
                }
                return 0;
            }
        }
        public string imagename
        {
            get
            {
                object value = this[Image.ImageName];
                if (value != null)
                {
                    return value.ToString();
                }
                return DefaultStr;
            }
        }
        public string width
        {
            get
            {
                // Needs both sizes: 800 and 600 give "800x600", and if either is missing the
                // result is "--".
                object value1 = this[Image.Width];
                object value2 = this[Image.Height];
                if (value1 != null && value2 != null)
                {
                    return value1.ToString() + "x" + value2.ToString();
                }
                return DefaultStr;
            }
        }
        public string imagelocalpath
        {
            get
            {
                object value = this[Image.ImageLocalpath];
                if (value != null)
                {
                    return value.ToString();
                }
                return DefaultStr;
            }
        }
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            SqlColumn column;
            // Any name listed in DisplayColumn is claimed even when its value is missing, which
            // leaves result null. Other names return false, so the dynamic binder treats them as
            // unknown.
            if (BImageAssets.DisplayColumn.TryGetValue(binder.Name, out column))
            {
                object value = this[column.Column];
                if (value != null)
                {
                    result = FormatPercent(value);
                }
                return true;
            }
            return false;
        }
        private string FormatPercent(object Value)
        {
            // Formats the value as it stands, with two decimals and a percent sign and no scaling:
            // 12.3 gives "12.30%" and 0.5 gives "0.50%".
            return MyConvert.ToDouble(Value).ToString("#0.00") + "%";
        }
    }
}
