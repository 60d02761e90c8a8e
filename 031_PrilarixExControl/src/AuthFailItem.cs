/*
 * A row in the authorization-failure grid, holding an account's platform, id, name, a localized
 * status text and the URL used for web login. Identity is platform plus account id: Equals,
 * GetHashCode, ToString and GetKey all use the same "Plat:AccountId" string. So a HashSet of these
 * items keeps one entry per account, whatever its name or URL. Of the properties, only AuthInfo
 * raises PropertyChanged.
 */
using Prilarix.Common.Extensions;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Ellanix;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class AuthFailItem : IExGridMemItem, IJwDataGridItem, INotifyPropertyChanged
    {

        /// <summary>
        /// AuthInfo is set through its property, so it starts as the localized failure text. No
        /// handler can be attached yet, so the notification does nothing here.
        /// </summary>
        public AuthFailItem(EPlatform plat, string accountId, string name, string webLoginSkipUrl)
        {
            this.Plat = plat;
            this.AccountId = accountId;
            this.AccountName = name;
            this.AuthInfo = Localization.GetString("AuthenticationFail");
            this.WebLoginSkipUrl = webLoginSkipUrl;
        }

        private string authInfo;

        /// <summary>
        /// 账户平台
        /// </summary>
        public EPlatform Plat { get; set; }

        /// <summary>
        /// 账户平台（描述）
        /// </summary>
        public string VPlat
        {
            get
            {
                // Worked out again from Plat on every read. It raises no change notification when
                // Plat is set.
                return this.Plat.ToDesc();
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// 账户名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 授权信息
        /// </summary>
        public string AuthInfo
        {
            get { return this.authInfo; }
            set
            {
                this.authInfo = value;
                // Lets bound grid cells show a new status text after the row is already displayed.
                this.NotifyPropertyChanged("AuthInfo");
            }
        }

        /// <summary>
        /// 授权跳转URL
        /// </summary>
        public string WebLoginSkipUrl
        {
           get;set;
        }

        public override bool Equals(object obj)
        {
            var n = obj as AuthFailItem;
            if (n == null)
            {
                return false;
            }
            else
            {
                // Items for the same platform and account id are equal even when their names or
                // URLs differ. A second Add of such an item leaves the set holding the first one.
                return this.ToString() == n.ToString();
            }
        }
        public override int GetHashCode()
        {
            // Hashes the same string Equals compares, so set lookups agree with equality.
            return this.ToString().GetHashCode();
        }
        public override string ToString()
        {
            return $"{this.Plat}:{this.AccountId}";
        }

        public bool ProSelected { get; set; }

        public bool RowIsMouseOver { get; set; }
        public bool RowIsDisabled { get; set; }
        public bool RowIsSummary { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetColumnValue(string aColumnName)
        {
            return null;
        }

        public string GetKey()
        {
            // Gives the same key string as ToString.
            return $"{this.Plat}:{this.AccountId}";
        }
    }
}
