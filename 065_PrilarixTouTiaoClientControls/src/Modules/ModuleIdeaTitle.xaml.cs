/*
 * Edits an ad title that may embed word-package placeholders written as 【tag】. SetAccount loads
 * the account's packages, and the More button inserts a chosen package's tag at the caret. Each
 * text change updates a length counter. On a pool thread it then matches the bracketed words
 * against the packages, keeps up to two IDs, and disables More once two are found. GetValue checks
 * the length and the package count, then returns the text with those IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
	/// <summary>
	/// ModuleIdeaTitle.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleIdeaTitle : UserControlPopup, IResultFilter<ModelTextWithWordPackage>
    {
		/// <summary>
		/// Packages of the current account: Key holds the package ID and Tag holds the text that is
		/// matched against bracketed words in the title.
		/// </summary>
		private List<KeyValueItem> allWordPackage { set; get; }
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ModuleIdeaTitle));
		/// <summary>
		/// IDs of packages whose tags appear in the title; rebuilt on each text change and replaced
		/// by SetValue.
		/// </summary>
		private List<long> cur_WordPackage { set; get; }
		private long _AccountId;
		private Result<ModelTextWithWordPackage> _Result { set; get; }
		public ModuleIdeaTitle()
		{
			allWordPackage = new List<KeyValueItem>();
			cur_WordPackage = new List<long>();
			_Result = new Result<ModelTextWithWordPackage>();
			this.InitializeComponent();
			this.JwTextBox_Title.TextChanged += JwTextBox_Title_TextChanged;
			this.JwButton_More.Click += JwButton_More_Click;
		}
		public void SetAccount(long accountId,string watermark="")
		{
			_AccountId = accountId;
			if (!string.IsNullOrEmpty(watermark))
			{
				this.JwTextBox_Title.Watermark = watermark;
			}
			// Until this runs the package list is empty, so the More dialog shows no items and no
			// tag can match.
			allWordPackage = LogicAccount.GetWordPackage(_AccountId);
		}
		private void JwButton_More_Click(object sender,RoutedEventArgs e)
		{
			ModuleSelectBox wp = new ModuleSelectBox() { Width=360,Height=400};
			wp.SelectBox.Title = "选择词包";
			wp.SelectBox.SetStyle = Control.JwSelectBoxStyleTag.ButtonWithContent;
			wp.SelectBox.ShowCount = true;
			wp.SelectBox.ShowSearch = true;
			wp.SelectBox.SelectionMode = SelectionMode.Single;
			wp.SetItemsSource(allWordPackage,true);
			if (ShellWindow.PopupShowDialog("选择词包", wp, Window.GetWindow(this)))
			{
				var v = wp.Result.Data;
				if (v != null && v.Count > 0)
				{
					if (!string.IsNullOrEmpty(v[0].Tag?.ToString()))
					{
						string word = "【"+ v[0].Tag?.ToString() + "】";
						// The tag goes in at the caret; changing Text raises TextChanged, which
						// rescans the title.
						this.JwTextBox_Title.Text = this.JwTextBox_Title.Text.Insert(this.JwTextBox_Title.SelectionStart, word);
					}
				}
			}
		}
		private void JwTextBox_Title_TextChanged(object sender, TextChangedEventArgs e)
		{
			string text = this.JwTextBox_Title.Text;
			// Counts two bytes as one character, rounding up: a 3-byte string gives (3+1)/2 = 2,
			// and empty text gives 0.
			JwLabelCount_NameCount.Number = (Encoding.Default.GetByteCount(text) + 1) / 2;
			ThreadPoolHelper.Work(() => {
				this.cur_WordPackage = new List<long>();
				var vs=LookupWordPackage(text.Trim());
				if (vs == null || vs.Count <= 0)
				{
					// This runs on a pool thread, so the button is updated through InvokeHelper.
					InvokeHelper.BeginInvoke(() => {
						this.JwButton_More.IsEnabled = true;
					}, this.JwButton_More, true);
					return;
				}
				var i = 0;

				// The inner break stops at a package's first match, so each package is added at
				// most once, and IDs follow the package list order, not the title order.
				foreach (var v in this.allWordPackage)
				{
					if (v.Tag == null)
						continue;

					foreach (var v2 in vs)
					{
						if (string.Compare(v2, v.Tag.ToString()) == 0)
						{
							// Once two IDs are stored, further matching packages are skipped and i
							// stays at 2, which disables More below.
							if (i >= 2)
								break;
							this.cur_WordPackage.Add(MyConvert.ToLong(v.Key,0));
							i++;
							break;
						}
					}
				}
				InvokeHelper.BeginInvoke(()=> {
					if(i < 2)
					{
						this.JwButton_More.IsEnabled = true;
					}
					else
					{
						this.JwButton_More.IsEnabled = false;
					}
				}, this.JwButton_More, true);
			}, "");
		}
		private List<string> LookupWordPackage(string title)
		{
			try
			{
				string itemRegx = @"(?<=【)[^】】]+(?=】)";
				var matchs = Regex.Matches(title, itemRegx);
				List<string> words = new List<string>();
				if (matchs != null && matchs.Count > 0)
				{
					foreach (var match in matchs)
					{
						// Each match is the text between the brackets, so "【abc】" yields "abc".
						// Package tags are compared against this text.
						string value = match.ToString();
						words.Add(value);
					}
				}
				return words;
			}
			catch (Exception ex)
			{
				log.Error("获取词包失败", ex);
				// The caller treats null like no matches: More is re-enabled and the list stays
				// empty.
				return null;
			}
		}
		/// <summary>
		/// 获取结果集
		/// </summary>
		public Result<ModelTextWithWordPackage> Result { get { return _Result; } private set { _Result = value; } }
		public override IResult ResultFilter()
		{
			return GetValue();
		}
		/// <summary>
		/// 获取结果集
		/// </summary>
		/// <returns></returns>
		public Result<ModelTextWithWordPackage> GetValue()
		{
			var data = new ModelTextWithWordPackage();
			string text = this.JwTextBox_Title.Text.Trim();
            // Special characters are replaced before counting, so the length check applies to the
            // text that is returned.
            text = StringHelper.ReplaceSpecialChar(text);
			var count = (System.Text.Encoding.Default.GetByteCount(text) + 1) / 2;
            if (count > 0)
            {

                // Empty text (count 0) passes. Otherwise the count must lie between 5 and the
                // counter's Total, so a count of 3 fails.
                if (count > JwLabelCount_NameCount.Total || count < 5)
                {
                    return Result.Fail("长度不符合要求!");
                }
            }
            if (cur_WordPackage == null)
            {
                cur_WordPackage = new List<long>() { };
            }
            // The text scan stores at most two IDs, but SetValue can assign more, and that fails
            // here.
            if (cur_WordPackage.Count < 0 || cur_WordPackage.Count > 2)
            {
                return Result.Fail("词包最多只能选择2个!");
            }
            data.WordPackageIds = cur_WordPackage;
			data.Text = text;
			return Result.Success(data);
		}
		public void SetValue(ModelTextWithWordPackage data)
		{
			this.JwTextBox_Title.Text = data.Text;
			if(data.WordPackageIds != null && data.WordPackageIds.Count > 0)
			{
				var ids = new List<long>();
				foreach(var v in data.WordPackageIds)
				{
					ids.Add(MyConvert.ToLong(v,0));
				}
				cur_WordPackage = ids;
			}
			else
			{
				// With no saved IDs the list becomes null. GetValue replaces it with an empty
				// list. Saved IDs replace the existing list.
				cur_WordPackage = null;
			}
		}
    }
}
