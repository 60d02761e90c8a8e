/*
 * Wraps a text box for entering a URL, with buttons that open its content or pop up domain and
 * site-page selectors. Most dependency properties push their values straight into child controls:
 * read-only state, watermark, counter limits and button visibility. HttpMode and RemoveLast
 * instead reshape each address a selector returns, through SetNoHttp or SetHttp. The host supplies
 * data through the GetDBKey, GetDomains, GetSitePage and GetOwner delegates. It loads a value with
 * SetValue and reads it back with GetValue, which compares against a stored baseline to set
 * IsChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Input;
using System.Threading;
using System.IO;
using Prilarix.ExControl.Tools;
using Prilarix.Data.V3;
using static QuaveNor.Ellanix.Account;
using Prilarix.Control;
using QuaveNor.Ellanix;
using System.Linq;
using log4net;
using Prilarix.ExControl.Controls;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;

namespace Prilarix.ExControl.AutoControls
{
	/// <summary>
	/// ExAutoUrlText.xaml 的交互逻辑
	/// </summary>
	public partial class ExAutoUrlText : UserControl,IJwCustomControl
	{
		/// <summary>
		/// 值改变后，触发此事件。无返回数据
		/// </summary>
		public Action<string,Dictionary<long, string>> ValueChanged;

        /// <summary>
        /// 值改变后，触发此事件。
        /// </summary>
        public Action<string, Dictionary<long, string>> ValueDJChanged;

        /// <summary>
        /// 值改变后，触发此事件。
        /// </summary>
        public Action<string, string, Dictionary<long, string>> ValueDJGuidedChanged;

		/// <summary>
		/// 文本改变后，触发此事件。无返回数据
		/// </summary>
		public Action<object, Dictionary<long, string>> TextChanged;

		/// <summary>
		/// 获取数据库列表，用于URL指向选择用
		/// </summary>
		public Func<List<AccItem>> GetDBKey;
    
		/// <summary>
		/// 获取指定ID的网站时，获取其绑定域名列表
		/// </summary>
		public Func<long, List<string>> GetDomains;

        /// <summary>
        /// 获取指定ID的网站时，获取其站点内页列表
        /// </summary>
        public Func<long, List<SitePageModel>> GetSitePage;

        /// <summary>
        /// 获取当前父窗体
        /// </summary>
        public Func<Window> GetOwner;

        /// <summary>
        /// 值改变触发事件
        /// </summary>
        public Action Changed;

        /// <summary>
        /// 值改变事件，用于当JWData中启用了ListenValueChanged属性时，使用此事件进行通知
        /// <param name="aName">控件Name</param>
        /// <param name="aValue">最新值</param>
        /// </summary>
        public Action<string,JwReturnData> CommonValueChanged;

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ExAutoUrlText), new PropertyMetadata(false, (c, e) =>
            {
                if (c is ExAutoUrlText control)
                {
                    // Runs only when the value actually changes, so a box that starts read-only
                    // relies on the default false matching the box's own initial state.
                    control.MyTextBox.IsReadOnly = control.IsReadOnly;
                }
            }));

        /// <summary>
		/// 水印
		/// </summary>
		public string Watermark
		{
			get { return (string)GetValue(WatermarkProperty); }
			set { SetValue(WatermarkProperty, value); }
		}
		public static readonly DependencyProperty WatermarkProperty =
			DependencyProperty.Register("Watermark", typeof(string), typeof(ExAutoUrlText), new PropertyMetadata("", (c, e) =>
			{
				if (c is ExAutoUrlText control)
				{
					control.MyTextBox.Watermark = control.Watermark;
				}
			}));

        /// <summary>
        /// 属性 Text
        /// </summary>
        public string Text
        {
            // The wrapper reads and writes MyTextBox.Text directly and never goes through
            // TextProperty, so the box itself holds the text.
            get { return MyTextBox.Text; }
            set { MyTextBox.Text = value; }
        }
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ExAutoUrlText), new PropertyMetadata(""));

		/// <summary>
		/// 最大值，如果有
		/// </summary>
		public int MaxNum
		{
			get { return (int)GetValue(MaxNumProperty); }
			set { SetValue(MaxNumProperty, value); }
		}
		public static readonly DependencyProperty MaxNumProperty =
			DependencyProperty.Register("MaxNum", typeof(int), typeof(ExAutoUrlText), new PropertyMetadata(0, (c, e) =>
			{
				if (c is ExAutoUrlText control)
				{
					// MinNum and MaxNum share this pair of assignments, so a change to either one
					// re-sends both limits to the counter label.
					control.MySumTextLabel.MinNum = control.MinNum;
					control.MySumTextLabel.MaxNum = control.MaxNum;
				}
			}));

		/// <summary>
		/// 最小值，如果有
		/// </summary>
		public int MinNum
		{
			get { return (int)GetValue(MinNumProperty); }
			set { SetValue(MinNumProperty, value); }
		}

		public static readonly DependencyProperty MinNumProperty =
			DependencyProperty.Register("MinNum", typeof(int), typeof(ExAutoUrlText), new PropertyMetadata(0, (c, e) =>
			{
				if (c is ExAutoUrlText control)
				{
					control.MySumTextLabel.MinNum = control.MinNum;
					control.MySumTextLabel.MaxNum = control.MaxNum;
				}
			}));

		/// <summary>
		/// 是否需要引用的计数，默认不需要
		/// </summary>
		public bool ShowSumLabel
		{
			get { return (bool)GetValue(ShowSumLabelProperty); }
			set { SetValue(ShowSumLabelProperty, value); }
		}

		public static readonly DependencyProperty ShowSumLabelProperty =
			DependencyProperty.Register("ShowSumLabel", typeof(bool), typeof(ExAutoUrlText), new PropertyMetadata(false, (c, e) =>
			{
				if (c is ExAutoUrlText control)
				{
					if (control.ShowSumLabel)
					{
						// Collapsed rather than Hidden, so the counter takes no layout space when
						// switched off.
						control.MySumTextLabel.Visibility = Visibility.Visible;
					}
					else
					{
						control.MySumTextLabel.Visibility = Visibility.Collapsed;
					}
				}
			}));

		/// <summary>
		/// 是否显示打开按钮，默认否
		/// </summary>
		public bool ShowOpenButton
		{
			get { return (bool)GetValue(ShowOpenButtonProperty); }
			set { SetValue(ShowOpenButtonProperty, value); }
		}

		public static readonly DependencyProperty ShowOpenButtonProperty =
			DependencyProperty.Register("ShowOpenButton", typeof(bool), typeof(ExAutoUrlText), new PropertyMetadata(false, (c, e) =>
			{
				if (c is ExAutoUrlText control)
				{
					if(control.ShowOpenButton)
					{
						control.Button_Open.Visibility = Visibility.Visible;
					}
					else
					{
						control.Button_Open.Visibility = Visibility.Collapsed;
					}
				}
			}));

		/// <summary>
		/// 是否显示站点选择按钮，默认是
		/// </summary>
		public bool ShowSelectorButton
		{
			get { return (bool)GetValue(ShowSelectorButtonProperty); }
			set { SetValue(ShowSelectorButtonProperty, value); }
		}

		public static readonly DependencyProperty ShowSelectorButtonProperty =
			DependencyProperty.Register("ShowSelectorButton", typeof(bool), typeof(ExAutoUrlText), new PropertyMetadata(true, (c, e) =>
			{
				if (c is ExAutoUrlText control)
				{
					if (control.ShowSelectorButton)
					{
						control.Button_Selector.Visibility = Visibility.Visible;
					}
					else
					{
						control.Button_Selector.Visibility = Visibility.Collapsed;
					}
				}
			}));

        /// <summary>
        /// 是否显示站点内页选择按钮，默认否
        /// </summary>
        public bool ShowSitePageSelectorButton
        {
            get { return (bool)GetValue(ShowSitePageSelectorButtonProperty); }
            set { SetValue(ShowSitePageSelectorButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowSitePageSelectorButtonProperty =
            DependencyProperty.Register("ShowSitePageSelectorButton", typeof(bool), typeof(ExAutoUrlText), new PropertyMetadata(false, (c, e) =>
            {
                if (c is ExAutoUrlText control)
                {
                    if (control.ShowSitePageSelectorButton)
                    {
                        control.Button_SitePage_Selector.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        control.Button_SitePage_Selector.Visibility = Visibility.Collapsed;
                    }
                }
            }));

        /// <summary>
		/// 是否带有http、https等协议
		/// </summary>
		public int HttpMode
		{
			// The selector handlers send -1 to SetNoHttp and 1 to SetHttp; 0 and any other number
			// leave the addresses as returned.
			get { return (int)GetValue(HttpModeProperty); }
			set { SetValue(HttpModeProperty, value); }
		}

		/// <summary>
		/// 监控上方可识别转换的复制内容
		/// 0 表示不改变
		/// 1 表示强制批量加上http://
		/// -1 表示强制批量去掉http://、https://等协议头
		/// </summary>
		public static readonly DependencyProperty HttpModeProperty =
			DependencyProperty.Register("HttpMode", typeof(int), typeof(ExAutoUrlText), new PropertyMetadata(0));


        /// <summary>
        /// 是否清除最后的url竖分割线
        /// </summary>
        public bool RemoveLast
        {
            // Read only inside SetNoHttp, so it has effect only when HttpMode is -1.
            get { return (bool)GetValue(RemoveLastProperty); }
            set { SetValue(RemoveLastProperty, value); }
        }

        public static readonly DependencyProperty RemoveLastProperty =
            DependencyProperty.Register("RemoveLast", typeof(bool), typeof(ExAutoUrlText), new PropertyMetadata(false));

        /// <summary>
        /// Both cached types are static and filled by the first instance constructed; every later
        /// instance reuses them when SetProperty runs.
        /// </summary>
        private static Type _Gc = null;
		private static Type _Type = null;
		/// <summary>
		/// Watermark text that MuiltyValue shows in place of a value.
		/// </summary>
		private readonly string _UrlEmpty;

		/// <summary>
		/// Baseline for IsChanged, set by SetValue, SetClear, MuiltyValue and each GetValue call.
		/// </summary>
		private string _Value;

		private string _Title;

		public ExAutoUrlText()
		{
			_UrlEmpty = StringTable.Get(17596);

			// Must run before the caching below, because MyTextBox exists only after the XAML has
			// loaded.
			InitializeComponent();

			if(_Gc == null)
			{
				_Gc = MyTextBox.GetType();
			}

			if (_Type == null)
			{
				_Type = GetType();
			}

			Init();
		}

        /// <summary>
        /// 界面初始化，事件绑定等
        /// </summary>
		private void Init()
		{
			Button_Open.Click += Button_Open_Click;
			Button_Selector.Click += Button_Selector_Click;
			Button_SitePage_Selector.Click += Button_SitePage_Selector_Click;
			MyTextBox.LostFocus += MyTextBox_LostFocus;
			MyTextBox.KeyDown += MyTextBox_KeyDown;
			MyTextBox.TextChanged += MyTextBox_TextChanged;
			// The label reads its text from the box, so MySumTextLabel.Count, which GetValue
			// checks against MinNum and MaxNum, follows every edit.
			MySumTextLabel.SetBinding(JwSumTextLabel.TextProperty, new System.Windows.Data.Binding("Text") { Source = MyTextBox });
		}

        private void MyTextBox_LostFocus(object c, RoutedEventArgs e)
        {
            // GetValue moves the baseline, so if Enter has already reported the text, leaving the
            // box reports it again with IsChanged false.
            CommonValueChanged?.Invoke(Name, GetValue());
        }

		private void MyTextBox_TextChanged(object c, TextChangedEventArgs e)
		{
			Changed?.Invoke();
		}

		private void MyTextBox_KeyDown(object c, KeyEventArgs e)
		{
			// Tests the live keyboard state rather than e.Key, so any key pressed while Return is
			// held also fires the notification.
			if (!Keyboard.IsKeyDown(Key.Return)) return;
			CommonValueChanged?.Invoke(Name, GetValue());
		}

		/// <summary>
		/// 站点内页选择
		/// </summary>
		private void Button_SitePage_Selector_Click(object c, RoutedEventArgs e)
		{
			try
			{
				Window owner = null;
				if (GetOwner != null)
				{
					owner = GetOwner.Invoke();
				}
				// Without GetOwner the dialog is shown with a null owner.
				SitePageSelector selector = new SitePageSelector(GetDBKey, GetSitePage);
				selector.Width = 400;
				selector.Height = 200;
				if (ExShellWindow.PopupShowDialog(StringTable.Get(14712), selector, owner))
				{
                    ExResult<Dictionary<long,string>> result = selector.ExResult;//获取返回值
                    if (result.State != ExResultState.OK || result.Data == null) return;
					Dictionary<long,string> dir = result.Data;
		
					// Iterates over a copy of the entries so the loop can write the converted
					// address back into dir. This rewrites the selector's own result dictionary in
					// place.
					foreach (var item in dir.ToList())
					{
						string url = item.Value;
						switch (HttpMode)
						{
							case -1:
								SetNoHttp(ref url);
								break;
							case 1:
								SetHttp(ref url);
								break;
							default: break;
						}
						dir[item.Key] = url;
					}

					// Only a single pick is copied into the box; with several picks the box keeps
					// its old text, and here the watermark is left unchanged.
					if (dir.Count == 1)
					{
        
						foreach (var item in dir)
						{
							MyTextBox.Text = item.Value;
						}
					}
					
					ValueChanged?.Invoke(Name, dir);
					// With ?. the arguments are evaluated only when a handler is attached, so Tag,
					// and ToolTip for the guided event, must be non-null only when the matching
					// event has a listener.
					ValueDJChanged?.Invoke(Tag.ToString(), dir);
					ValueDJGuidedChanged?.Invoke(Tag.ToString(),ToolTip.ToString(), dir);
				}
			}
			catch (Exception ex)
			{
				Log4Helper.Error(StringTable.Get(14726), ex);
			}
		}

		/// <summary>
		/// 站点选择
		/// </summary>
		private void Button_Selector_Click(object c, RoutedEventArgs e)
		{
			try
			{
				Window owner = GetOwner?.Invoke();
				DomainSelector selector = new DomainSelector(GetDBKey);
				selector.GetDomains = this.GetDomains;
				
				if (ExShellWindow.PopupShowDialog(StringTable.Get(14712), selector, owner))
				{
					if (selector.ExResult.State != ExResultState.OK || selector.ExResult.Data == null) return;
					Dictionary<long, string> oldDir = selector.ExResult.Data;

					// Converted addresses go into a new dictionary, leaving selector.ExResult.Data
					// unchanged, unlike the site-page path.
					Dictionary<long, string> dir = new Dictionary<long, string>();
                    foreach (var item in oldDir.Keys)
                    {
						string url = oldDir[item];
                        switch (HttpMode)
                        {
                            case -1:
                                SetNoHttp(ref url);
                                break;
                            case 1:
                                SetHttp(ref url);
                                break;
                            default: break;
                        }
						dir[item] = url;
					}

	

					if (oldDir.Count == 1)//只需要把第一个之赋给输入框
					{
						
						foreach(var item in dir)
						{
							MyTextBox.Text = item.Value;
						}
						// One pick clears the watermark; several picks leave the box text as it
						// was and show string-table entry 18654 as the watermark.
						Watermark="";
					}
					else
					{
						Watermark=StringTable.Get(18654);
					}
					
					ValueChanged?.Invoke(Name, dir);
					// ValueChanged and these two handlers all get the converted addresses.
					ValueDJChanged?.Invoke(Tag.ToString(), dir);
					ValueDJGuidedChanged?.Invoke(Tag.ToString(), ToolTip.ToString(), dir);
				}
			}
			catch (Exception ex)
			{
				Log4Helper.Error(StringTable.Get(14936), ex);
			}
		}

		/// <summary>
		/// 打开链接
		/// </summary>
		private void Button_Open_Click(object c,RoutedEventArgs e)
		{
			try
			{
				// Text is read and trimmed on the UI thread before queuing, so the worker thread
				// never touches the control.
				string value= MyTextBox.Text.Trim();

				if (string.IsNullOrEmpty(value)) return;

                // Runs on a pool thread so that starting the target process does not block the UI.
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
				{
					try
					{
						string t = value;
                        // Text that is neither an existing file nor starts with entry 15040 or
                        // entry 15020 gets entry 15040 prepended before Process.Start.
                        if (!File.Exists(value) && !t.StartsWith(StringTable.Get(15040)) && !t.StartsWith(StringTable.Get(15020)))
                        {
                            t = StringTable.Get(15040) + value;
                        }
                        Process.Start(t);
                    }
					catch (Exception ex)
					{
						Log4Helper.Error(StringTable.Get(14982), ex);
					}
				}));
			}
			catch (Exception ex)
			{
				Log4Helper.Error(StringTable.Get(14982), ex);
			}
        }

        /// <summary>
        /// 检测属性
        /// </summary>		
        public void SetProperty(Dictionary<string, string> aValue)
		{
			// A null or empty map does nothing. Otherwise the helper receives both the text box
			// and this control, along with their cached types.
			if (aValue == null || aValue.Count == 0) return;
			Prilarix.ExControl.Tools.FindChildHelper.SetMoreProperty(aValue, this.MyTextBox, _Gc, this, _Type);
		}

		#region 自定义方法

		/// <summary>
		/// Clears the box and baseline and shows the _UrlEmpty watermark, so several differing
		/// values are not presented as one.
		/// </summary>
		public void MuiltyValue()
		{
			MyTextBox.Text = "";
			MyTextBox.Watermark = _UrlEmpty;
			_Value = "";
		}

		public void SetTitle(string aTitle)
		{
			JwGroupBox_Title.TitleText = aTitle;
			_Title = aTitle;
		}

        /// <summary>
        /// Unlike MuiltyValue, this empties the watermark as well.
        /// </summary>
        public void SetClear()
        {
			MyTextBox.Text = "";
			MyTextBox.Watermark = "";
			_Value = "";
        }

		public void SetValue(string aValue)
		{
			// Setting the text raises TextChanged, so Changed fires even though the value is only
			// being loaded.
			MyTextBox.Text = aValue;
			// Records the loaded text as the baseline, so GetValue reports IsChanged false until
			// the user edits it.
			_Value = aValue;
		    MyTextBox.Watermark = "";
		}

		public JwReturnData GetValue()
		{
            JwReturnData result = new JwReturnData();
			result.Value = MyTextBox.Text;
            // Before any SetValue, SetClear or MuiltyValue call, _Value is null, Equals(null) is
            // false, and the first read reports a change.
            result.IsChanged = !result.Value.Equals(_Value);
			int num = MySumTextLabel.Count;
			// A limit of 0 turns that check off. Example: MinNum 2 with a count of 1 sets the
			// entry-18662 message, formatted with the title and 2.
			if (MinNum != 0 && num < MinNum)
			{
				result.ErrorInfo = string.Format(StringTable.Get(18662), _Title, MinNum);
			}

			// Runs after the minimum check, so if MinNum is greater than MaxNum and both fail, the
			// maximum message replaces the minimum one.
			if (MaxNum != 0 && num > MaxNum)
			{
				result.ErrorInfo= string.Format(StringTable.Get(18692), _Title, MaxNum);
			}
			// Each call moves the baseline to the current text, so calling GetValue twice in a row
			// yields IsChanged false the second time.
			_Value = result.Value;
			return result;
		}

		/// <summary>
		/// 批量url去掉http://
		/// </summary>
		/// <param name="c"></param>
		private void SetNoHttp(ref string c)
		{
			try
			{
				if (!string.IsNullOrEmpty(c))
				{
					// Removes a fixed 8 characters when the text starts with entry 15020. It then
					// checks entry 15040 on the shortened text and removes 7 characters if that
					// matches.
					if (c.StartsWith(StringTable.Get(15020)))//去掉https://
					{
						c = c.Remove(0, 8);
					}

					if (c.StartsWith(StringTable.Get(15040)))//去掉http://
					{
						c = c.Remove(0, 7);
					}

                    if (RemoveLast)
					{
						// Drops exactly one character from the end when the text ends with entry
						// 18722. For example, a length-10 string loses index 9.
						if (c.EndsWith(StringTable.Get(18722)))
						{
							int len = c.Length;
							c = c.Remove(len - 1, 1);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged, and c keeps whatever state it had reached.
				Log4Helper.Error(ex);
			}
		}


		/// <summary>
		/// 批量url加上http://
		/// </summary>
		/// <param name="c"></param>
		private void SetHttp(ref string c)
		{
			try
			{
				// Prepends entry 15040 only when the text is non-empty and starts with neither
				// prefix, so running it twice adds nothing more.
				if (!string.IsNullOrEmpty(c) && !c.StartsWith(StringTable.Get(15040)) && !c.StartsWith(StringTable.Get(15020)))//如果不是http://开头，或者不是https://开头
				{
					c = StringTable.Get(15040) + c;
				}
			}
			catch (Exception ex)
			{
				Log4Helper.Error(ex);
			}
        }

        #endregion
    }
}
