/*
 * Builds a form item from a text box and an auto-completing URL box, producing a ColumnModel whose
 * Url holds a JSON map from account id to URL. The URL box gets candidate accounts through
 * GetDBKey, which looks up the ids from the static GetMyTreeMaterial in AppConfig.AccountList. It
 * reports chosen per-account URLs through ValueChanged, which stores them in dicAcc. GetValue then
 * either serializes dicAcc or maps the typed URL to every id, and MinNum and MaxNum are passed on
 * to the text box.
 */
using Prilarix.Common;
using Prilarix.ExControl.AutoControls;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    public partial class CrownListItem : UserControl, IResultFilter<ColumnModel>
    {
        /// <summary>
        /// Per-account URLs last reported by the URL box; when empty, the typed URL applies to
        /// every account.
        /// </summary>
        Dictionary<long, string> dicAcc = new Dictionary<long, string>();
        /// <summary>
        /// Assigned from outside; while it is null, GetDBKey and GetValue both treat the account id
        /// list as empty.
        /// </summary>
        public static Func<List<long>> GetMyTreeMaterial;

        Result<ColumnModel> _result = new Result<ColumnModel>();

        public CrownListItem()
        {
            InitializeComponent();
            InitData();
        }

        private void InitData()
        {
            TextBox_Url.LostFocus += TextBox_Url_LostFocus;
            TextBox_Url.GetDBKey += TextBox_Url_GetDBKey;
            TextBox_Url.ValueChanged += TextBox_Url_ValueChanged;
            TextBox_Url.GetDomains += Prilarix.Editor.SogouSEM.DomainHelper.GetDomainByAcc;
        }

        private void TextBox_Url_LostFocus(object sender, RoutedEventArgs e)
        {
            ExAutoUrlText ctl = sender as ExAutoUrlText;
            if (ctl != null)
            {
                if (!string.IsNullOrEmpty(ctl.Text))
                {
                    // Typed text discards any earlier per-account map, so GetValue will use the
                    // text for every account.
                    dicAcc = new Dictionary<long, string>();
                }
                if (dicAcc.Count == 0)
                    this.TextBox_Url.Watermark = "";
            }
        }

        private void TextBox_Url_ValueChanged(string msg, Dictionary<long, string> dic)
        {
            try
            {
                if (dic == null || dic.Count == 0 || string.IsNullOrEmpty(msg))
                {
                    return;
                }
                dicAcc = dic;
                // With one account its URL is shown as text; with several the box is cleared, so
                // GetValue sees empty text and a non-empty map and serializes the map.
                if (dic.Count == 1)
                {
                    TextBox_Url.Text = dic.First().Value;
                }
                else
                {
                    TextBox_Url.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("设置用户失败", ex);
            }
        }

        private List<QuaveNor.Ellanix.Account.AccItem> TextBox_Url_GetDBKey()
        {
            try
            {
                List<long> accIds = GetMyTreeMaterial?.Invoke();

                if (accIds == null || accIds.Count == 0)
                {
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                }
                List<AccItem> list = new List<AccItem>();
                foreach (long accId in accIds)
                {
                    // Ids with no matching account are dropped, so the returned list can be
                    // shorter than accIds.
                    AccItem acc = AppConfig.AccountList.Find(a => a.Aid.ToLong(0) == accId);

                    if (acc != null)
                    {
                        list.Add(acc);
                    }
                }

                return list.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Search GetDBKey", ex);
                // On failure the caller gets null, whereas a missing or empty id list yields an
                // empty list.
                return null;
            }
        }

        public int MinNum
        {
            get { return (int)GetValue(MinNumProperty); }
            set { SetValue(MinNumProperty, value); }
        }

        // Using a DependencyProperty as the backing store for MinNum.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MinNumProperty =
            DependencyProperty.Register("MinNum", typeof(int), typeof(CrownListItem), new PropertyMetadata(3, OnMinNumChanged));

        /// <summary>
        /// WPF runs this only when MinNum changes, so the default of 3 is not copied to
        /// TextBox_Text on its own.
        /// </summary>
        private static void OnMinNumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ctl = d as CrownListItem;
                if (ctl != null)
                {
                    ctl.TextBox_Text.MinNum = ctl.MinNum;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("设置最小输入长度失败", ex);
            }
        }


        public int MaxNum
        {
            get { return (int)GetValue(MaxNumProperty); }
            set { SetValue(MaxNumProperty, value); }
        }

        // Using a DependencyProperty as the backing store for MaxNum.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MaxNumProperty =
            DependencyProperty.Register("MaxNum", typeof(int), typeof(CrownListItem), new PropertyMetadata(OnMaxNumChanged));

        /// <summary>
        /// As with MinNum, the default of 0 reaches TextBox_Text only once MaxNum is set to a
        /// different value.
        /// </summary>
        private static void OnMaxNumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ctl = d as CrownListItem;
                if (ctl != null)
                {
                    ctl.TextBox_Text.MaxNum = ctl.MaxNum;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("设置最大输入长度失败", ex);
            }
        }

        public Result<ColumnModel> Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        public Result<ColumnModel> GetValue()
        {
            ColumnModel cm = new ColumnModel();
            cm.Text = this.TextBox_Text.Text;

            string tUrl = this.TextBox_Url.Text;
            // The per-account map is used only when no URL is typed; typed text takes priority
            // over it.
            if (string.IsNullOrEmpty(tUrl) && dicAcc.Count > 0)//如果主页为空，有增量url
            {
                cm.Url = MyJson.SerializeObject(dicAcc);
            }
            else
            {
                // Example: ids 11 and 12 with URL text a.com give a map of both ids to a.com; with
                // no ids the map is empty.
                List<long> accIds = GetMyTreeMaterial?.Invoke() ?? new List<long>();

                Dictionary<long, string> dic1 = new Dictionary<long, string>();
                foreach (var k in accIds)
                {
                    // A repeated id makes Add throw, and nothing in this method catches it.
                    dic1.Add(k, tUrl);
                }
                cm.Url = MyJson.SerializeObject(dic1);
            }

            // The same Result instance is filled and returned on every call.
            this.Result.Success(cm);

            return this.Result;
        }
        public void SetValue()
        {
        }

        public void SetValue(ColumnModel data)
        {
            this.TextBox_Text.Text = data.Text;
            // Url goes into the URL box unchanged, and dicAcc keeps its current contents.
            this.TextBox_Url.Text = data.Url;
        }
    }

    /// <summary>
    /// Holds one item's text and, as built by GetValue, the JSON-serialized map from account id to
    /// URL in Url.
    /// </summary>
    public class ColumnModel
    {
        public string Text { get; set; }
        public string Url { get; set; }
    }
}
