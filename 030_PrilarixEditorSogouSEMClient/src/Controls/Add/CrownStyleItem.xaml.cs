/*
 * Edits one text-plus-URL entry and packs it into a ColumnModel whose Url holds a JSON map from
 * account id to URL. The dependency properties pass their values on to the child text box and the
 * title label when they change. The URL box is wired at construction to look up accounts through
 * the static GetMyTreeMaterial delegate and AppConfig.AccountList. Its ValueChanged event can
 * store a per-account URL map in MyUrlDic. GetValue then either serializes that stored map or
 * pairs the typed URL with every id that GetMyTreeMaterial returns.
 */
using Prilarix.Common;
using Prilarix.ExControl.AutoControls;
using Prilarix.Login.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownStyleItem.xaml 的交互逻辑
    /// </summary>
    public partial class CrownStyleItem : UserControl, IResultFilter<ColumnModel>
    {
        public int MinNum
        {
            get { return (int)GetValue(MinNumProperty); }
            set { SetValue(MinNumProperty, value); }
        }

        public int MaxNum
        {
            get { return (int)GetValue(MaxNumProperty); }
            set { SetValue(MaxNumProperty, value); }
        }

        /// <summary>
        /// The default is 3, but WPF runs the change callback only when the value changes, so
        /// TextBox_Text.MinNum receives a value only after MinNum is set.
        /// </summary>
        public static readonly DependencyProperty MinNumProperty = DependencyProperty.Register("MinNum", typeof(int), typeof(CrownStyleItem), new PropertyMetadata(3, (d, e) =>
        {
            try
            {
                if (d is CrownStyleItem control)
                {
                    control.TextBox_Text.MinNum = control.MinNum;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改最小字数出错", ex);
            }
        }));
        /// <summary>
        /// Works like MinNum but copies onto TextBox_Text.MaxNum, and errors in the callback are
        /// logged rather than thrown.
        /// </summary>
        public static readonly DependencyProperty MaxNumProperty = DependencyProperty.Register("MaxNum", typeof(int), typeof(CrownStyleItem), new PropertyMetadata((d, e) =>
        {
            try
            {
                if (d is CrownStyleItem control)
                {
                    control.TextBox_Text.MaxNum = control.MaxNum;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改最大字数出错", ex);
            }
        }));

        public string TabTitle
        {
            get { return (string)GetValue(TabTitleProperty); }
            set { SetValue(TabTitleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TabTitle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TabTitleProperty = DependencyProperty.Register("TabTitle", typeof(string), typeof(CrownStyleItem), new PropertyMetadata((d, e) =>
        {
            try
            {
                if (d is CrownStyleItem control)
                {
                    control.Title.Content = control.TabTitle;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改标签内容出错", ex);
            }
        }));

        /// <summary>
        /// Per-account URLs keyed by account id, filled by TextBox_Url_ValueChanged and read by
        /// GetValue when the URL box is empty.
        /// </summary>
        Dictionary<long, string> MyUrlDic = new Dictionary<long, string>();
        public CrownStyleItem()
        {
            InitializeComponent();

            InitUrlTextBox();
        }
        void InitUrlTextBox()
        {
            TextBox_Url.LostFocus += TextBox_Url_LostFocus;
            TextBox_Url.GetDBKey += GetDbKey;
            TextBox_Url.ValueChanged += TextBox_Url_ValueChanged;
            // GetDomains is supplied by DomainHelper.GetDomainByAcc, and GetDBKey by GetDbKey.
            TextBox_Url.GetDomains += DomainHelper.GetDomainByAcc;
        }

        /// <summary>
        /// Any non-empty text discards the stored map so that GetValue uses the typed URL, and once
        /// the map is empty the watermark is cleared.
        /// </summary>
        private void TextBox_Url_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is ExAutoUrlText box)
            {
                if (!string.IsNullOrEmpty(box.Text))
                {
                    MyUrlDic = new Dictionary<long, string>();
                }
                if (MyUrlDic.Count == 0)
                {
                    TextBox_Url.Watermark = "";
                }
            }
        }

        private void TextBox_Url_ValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {


                // Empty maps or empty text are ignored, so MyUrlDic keeps its previous contents.
                if (arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1)) return;
                MyUrlDic = arg2;
                // A one-entry map shows its value stored under key 0. With several entries the box
                // is emptied, which makes GetValue serialize MyUrlDic instead.
                if (arg2.Count == 1)
                {
                    TextBox_Url.Text = arg2[0];
                }
                else
                {
                    TextBox_Url.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改URL内容出错", ex);
            }
        }

        /// <summary>
        /// Supplies the chosen account ids for both GetDbKey and GetValue; while it is unset, both
        /// methods see no ids.
        /// </summary>
        public static Func<List<long>> GetMyTreeMaterial;
        List<QuaveNor.Ellanix.Account.AccItem> GetDbKey()
        {
            try
            {


                var accIds = GetMyTreeMaterial?.Invoke();
                if (accIds == null || accIds.Count == 0) return new List<QuaveNor.Ellanix.Account.AccItem>();

                List<AccItem> accItems = new List<AccItem>();
                // Ids with no AccountList entry whose Aid converts to the same long are skipped.
                // On an exception the method logs and returns null.
                foreach (var accId in accIds)
                {
                    var accItem = AppConfig.AccountList.Find(a => MyConvert.ToLong(a.Aid) == accId);
                    if (accItem != null)
                    {
                        accItems.Add(accItem);
                    }
                }

                return accItems.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                Logger.Error("关键词获取dbKey出错", ex);
                return null;
            }

        }

        public Result<ColumnModel> Result { get; private set; } = new Result<ColumnModel>();


        public Result<ColumnModel> GetValue()
        {
            ColumnModel cm = new ColumnModel();
            cm.Text = TextBox_Text.Text;
            var url = TextBox_Url.Text;
            // For example, an empty box with MyUrlDic {5:"a",6:"b"} yields that map as JSON, while
            // a typed "x" with ids [5,6] yields {5:"x",6:"x"}.
            if (string.IsNullOrEmpty(url) && MyUrlDic.Count > 0)
            {
                cm.Url = MyJson.SerializeObject(MyUrlDic);
            }
            else
            {
                var material = GetMyTreeMaterial?.Invoke();
                // This local map shadows the field, so the stored MyUrlDic is left unchanged.
                Dictionary<long, string> MyUrlDic = new Dictionary<long, string>();
                if (material != null)
                {
                    foreach (var item in material)
                    {
                        MyUrlDic.Add(item, url);
                    }
                }
                cm.Url = MyJson.SerializeObject(MyUrlDic);
            }
            Result.Success(cm);
            return Result;
        }

        public void SetValue()
        {

        }

        /// <summary>
        /// Url is placed in the box as is, without being parsed as a map.
        /// </summary>
        public void SetValue(ColumnModel data)
        {
            TextBox_Text.Text = data.Text;
            TextBox_Url.Text = data.Url;
        }
    }
}
