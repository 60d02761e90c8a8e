/*
 * A text input popup that carries a watermark, a total and a switchable visual style. When its
 * result is read, it scans the text for word-package tokens written as [#name#]. Each name is
 * looked up among the creative words loaded for the account given to SetAccountId, and the ids of
 * the matches are returned alongside the text. SetAccountId therefore has to be called before
 * GetValue, or no ids can match.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 有词包的公共文本控件
    /// </summary>
    public class TextWithWordPackage : UserControlPopup, IResultFilter<ModelTextWithWordPackage>
    {
        #region 依赖属性
        /// <summary>
        /// 水印文字
        /// </summary>
        public static readonly DependencyProperty WaterMarkProperty =
            DependencyProperty.Register("WaterMark", typeof(string), typeof(TextWithWordPackage), new PropertyMetadata(""));

        /// <summary>
        /// 输入文本
        /// </summary>
        public static readonly DependencyProperty TextProperty =
             DependencyProperty.Register("Text", typeof(string), typeof(TextWithWordPackage), new PropertyMetadata(""));

        public static readonly DependencyProperty TotalProperty = DependencyProperty.Register("Total", typeof(int), typeof(TextWithWordPackage), new PropertyMetadata(0));

        /// <summary>
        /// WPF runs this callback only when the value changes. The default Default therefore
        /// applies no style by itself; setting Rich, then Default, switches between the two named
        /// styles.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register("SetStyle", typeof(ETextWithWordPackageType), typeof(TextWithWordPackage), new PropertyMetadata(ETextWithWordPackageType.Default, (a, b) =>
        {
            switch (((ETextWithWordPackageType)b.NewValue))
            {
                case ETextWithWordPackageType.Rich:
                    {
                        a.SetValue(FrameworkElement.StyleProperty, ResourceHelper.GetResource<Style>("Style_TextWithWordPackage_Rich"));
                        break;
                    }
                case ETextWithWordPackageType.Default:
                // Any value other than Rich falls back to the default style.
                default:
                    {
                        a.SetValue(FrameworkElement.StyleProperty, ResourceHelper.GetResource<Style>("Style_TextWithWordPackage_Default"));
                        break;
                    }
            }
        }));

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WaterMark
        {
            get { return (string)GetValue(WaterMarkProperty); }
            set { SetValue(WaterMarkProperty, value); }
        }


        /// <summary>
        /// 输入文本
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public int Total
        {
            get { return (int)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }

        public ETextWithWordPackageType SetStyle
        {
            get { return (ETextWithWordPackageType)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }
        #endregion

        /// <summary>
        /// Each read creates a new Result instance.
        /// </summary>
        public Result<ModelTextWithWordPackage> Result { get { return new Result<ModelTextWithWordPackage>(); } }

        public Result<ModelTextWithWordPackage> GetValue()
        {
            // The list can be null if matching throws, for example when Text is null and
            // Regex.Matches rejects it.
            var list = MatchWordPackage(Text);
            return Result.Success(new ModelTextWithWordPackage { Text = Text, WordPackageIds = list });
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(ModelTextWithWordPackage data)
        {

        }

        /// <summary>
        /// Holds the words for the last account passed to SetAccountId; it stays empty until then.
        /// </summary>
        private List<KeyValueItem> wps = new List<KeyValueItem>();
        private long _AccountId;
        public void SetAccountId(long accountId)
        {
            // Stores the account id and reloads the word list in one step, replacing any earlier
            // list.
            wps = Prilarix.TouTiao.Client.Common.WordHelper.GetCreativeWords(_AccountId = accountId);
        }

        List<long> MatchWordPackage(string text)
        {
            try
            {
                // The lazy group stops at the first closing #], so "[#a#] and [#b#]" yields the
                // two names "a" and "b" rather than one long match.
                Regex reg = new Regex("\\[#(.+?)\\#]");
                var tt = reg.Matches(text);

                List<long> wordids = new List<long>();
                foreach (Match item in tt)
                {
                    string v = item.Groups[1].Value;

                    // A name is matched against each word's Tag text. Names with no matching word
                    // are skipped, and a name that appears twice adds its id twice.
                    var keyvalue = wps.Find(a => a.Tag?.ToString() == v);
                    if (keyvalue != null)
                    {
                        wordids.Add(MyConvert.ToLong(keyvalue.Key));
                    }
                }

                return wordids;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("匹配词包异常", ex);
                // Returning null instead of an empty list lets callers tell a failed match apart
                // from text with no tokens.
                return null;
            }
        }

        /// <summary>
        /// These values are the same resource keys the SetStyle callback passes to ResourceHelper
        /// as literals.
        /// </summary>
        private class StyleKeys
        {
            internal const string Style_TextWithWordPackage_Rich = "Style_TextWithWordPackage_Rich";
            internal const string Style_TextWithWordPackage_Default = "Style_TextWithWordPackage_Default";
        }
    }
}
