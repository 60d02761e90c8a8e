/*
 * Lets the user create conversion definitions in bulk for one or more selected accounts. The
 * constructor runs Init, which wires three selection handlers, fills the account combo from
 * AppConfig.AccountList and preselects accounts from the main window's left tree. The three
 * handlers share one mapping from operating-system key, postback key and split style to the
 * postback caption and the sample-line label. ResultFilter checks that an account is chosen and
 * then calls GetValue. GetValue parses each text line into an OcpcTransFeedEdit and gives every
 * selected account its own list of them. Context-menu handlers copy, cut and paste between the
 * rich text box and the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Conv
{
    // The client's Controls.Convert namespace hides System.Convert here: the conversions are System's.
    using Convert = System.Convert;
	/// <summary>
	/// CreateConvs.xaml 的交互逻辑
	/// </summary>
	public partial class CreateConvs : UserControlPopup, IResultFilter<List<SelectedIndex<OcpcTransFeedEdit>>>
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(CreateConvs));

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreateConvs()
		{
			InitializeComponent();
			// Init has to run after InitializeComponent because it uses the named XAML controls.
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init()
		{
			try
			{
				// Init runs inside a try block. If any step throws, the error is logged and the
				// steps after it are skipped, so the handlers or account list can be left only
				// partly set up.
				SetButton(ButtonType.Submit, Resource.Submit);
				SetButton(ButtonType.Cancel, Resource.Cancel);
				JwGroupBox_OperateSystem.SelectionChanged += JwGroupBox_OperateSystem_SelectionChanged;
				JwGroupBox_PostbackType.SelectionChanged += JwGroupBox_PostbackType_SelectionChanged;
				CombSplit_Style.SelectionChanged += CombSplit_Style_SelectionChanged;
				var list = new List<JwComboBoxItem>();
				// Each item's Key is the account id as a string. GetValue later parses it back
				// with long.Parse, so Key must stay numeric.
				foreach (AccItem account in AppConfig.AccountList)
				{
					JwComboBoxItem jwComboBoxItem = new JwComboBoxItem
					{
						Key = account.Aid.ToString(),
						Value = $"{account.AName}({account.Aid})",
						Tag = account
					};
					list.Add(jwComboBoxItem);
				}
				JwComboBox_Account.ItemsSource = list;
				//下面是左边栏选择
				if (ControlManager.MainControl.LeftTreeFilters != null && ControlManager.MainControl.LeftTreeFilters.Count > 0)
				{
					// Accounts are preselected by matching each left-tree filter's accId, as a
					// string, against the item keys set above. If the filter list is null or
					// empty, nothing is preselected.
					JwComboBox_Account.SetSelectedByKey(ControlManager.MainControl.LeftTreeFilters.Select((MLeftTreeFilter c) => c.accId.ToString()).ToArray());
				}
			}
			catch (Exception ex)
			{
				log.Error("初始化  OCPC新增 异常", ex);
			}
		}

		private void CombSplit_Style_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// If no split style is selected, kvitm is null and the whole update is skipped. The
			// other two handlers read the style item directly.
			var kvitm = CombSplit_Style.GetSelectedKvItem();
			int style = 0;
			var systemid=Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
			var postback=Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
			if (kvitm != null)
			{
				style = Convert.ToInt32(kvitm.Key);
				// Key 1 for the style means a tab-separated sample label. Any other style key
				// gives a comma-separated one. Example: system 1 with postback 4 and style 1 shows
				// "转化名\t转化类型\t平台操作系统".
				if (systemid == 10 && postback == 5)
				{
					JwGroupBox_PostbackType.ItemsText = "仅回传激活且授权";
					if (style == 1)
					{
						JwLabel_BatchItem.Content = "转化名\t转化类型\t转化子类型";
					}
					else
					{
						JwLabel_BatchItem.Content = "转化名,转化类型,转化子类型";
					}
				}
				else if (systemid == 1 && postback == 4)
				{
					JwGroupBox_PostbackType.ItemsText = "添加设备ID回传";
					if (style == 1)
					{
						JwLabel_BatchItem.Content = "转化名\t转化类型\t平台操作系统";
					}
					else
					{
						JwLabel_BatchItem.Content = "转化名,转化类型,平台操作系统";
					}
				}
				// This check is separate from the chain above but cannot overlap it. Its postback
				// key differs from the 10/5 branch and its system key differs from the 1/4 branch.
				if (systemid == 10 && postback == 4)
				{
					JwGroupBox_PostbackType.ItemsText = "仅回传激活且授权";
					if (style == 1)
					{
						JwLabel_BatchItem.Content = "转化名\t转化类型\t转化子类型\t设备指标";
						return;
					}
					else
					{
						JwLabel_BatchItem.Content = "转化名,转化类型,转化子类型,设备指标";
						return;
					}
				}
			}
		}

		private void JwGroupBox_PostbackType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Reads the split style's key without a null check, so a style must already be
			// selected when this handler fires.
			var item = Convert.ToInt32(CombSplit_Style.GetSelectedKvItem().Key);
			int systemid = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
			int postback = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());

			if (systemid == 10 && postback == 5)
			{
				JwGroupBox_PostbackType.ItemsText = "仅回传激活且授权";
				if (item == 1)
				{
					JwLabel_BatchItem.Content = "转化名\t转化类型\t转化子类型";
				}
				else
				{
					JwLabel_BatchItem.Content = "转化名,转化类型,转化子类型";
				}
			}
			else if (systemid == 1 && postback == 4)
			{
				JwGroupBox_PostbackType.ItemsText = "添加设备ID回传";
				if (item == 1)
				{
					JwLabel_BatchItem.Content = "转化名\t转化类型\t平台操作系统";
				}
				else
				{
					JwLabel_BatchItem.Content = "转化名,转化类型,平台操作系统";
				}
			}

			// Combinations with no matching branch, such as system 1 with postback 5, leave the
			// caption and label unchanged here. The operating-system handler, by contrast, covers
			// the 1/5 case.
			if(systemid == 10 && postback == 4)
			{
				JwGroupBox_PostbackType.ItemsText = "仅回传激活且授权";
				if(item == 1)
				{
					JwLabel_BatchItem.Content = "转化名\t转化类型\t转化子类型\t设备指标";
					return;
				}
				else
				{
					JwLabel_BatchItem.Content = "转化名,转化类型,转化子类型,设备指标";
					return;
				}
			}
		}

		private void JwGroupBox_OperateSystem_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

			// The branch order differs from the other two handlers, but each branch has a distinct
			// key pair, so the same pair gives the same label in all three.
			var item = Convert.ToInt32(CombSplit_Style.GetSelectedKvItem().Key);
			int systemid = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
			int postback = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());

			if (systemid == 10 && postback == 4)
			{
				JwGroupBox_PostbackType.ItemsText = "仅回传激活且授权";
				if(item == 1)
				{
					JwLabel_BatchItem.Content = "转化名\t转化类型\t转化子类型\t设备指标";
					return;
				}
				else
				{
					JwLabel_BatchItem.Content = "转化名,转化类型,转化子类型,设备指标";
					return;
				}
				
			}
			else if (systemid == 10 && postback == 5)
			{
				JwGroupBox_PostbackType.ItemsText = "仅回传激活且授权";
				if(item == 1)
				{
					JwLabel_BatchItem.Content = "转化名\t转化类型\t转化子类型";
					return;
				}
				else
				{
					JwLabel_BatchItem.Content = "转化名,转化类型,转化子类型";
					return;
				}

				
			}else if (systemid == 1 && postback == 4)
			{
				JwGroupBox_PostbackType.ItemsText = "添加设备ID回传";
				if(item == 1)
				{
					JwLabel_BatchItem.Content = "转化名\t转化类型\t平台操作系统";
					return;
				}
				else
				{
					JwLabel_BatchItem.Content = "转化名,转化类型,平台操作系统";
					return;
				}
				
			}
			else if (systemid == 1 && postback == 5)
			{
				// For this pair only the caption changes. The sample label keeps whatever was set
				// last.
				JwGroupBox_PostbackType.ItemsText = "添加设备ID回传";
			}
		}

		/// <summary>
		/// Holds the outcome object. Both ResultFilter and GetValue build their returned successes
		/// and failures through it.
		/// </summary>
		public Result<List<SelectedIndex<OcpcTransFeedEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<OcpcTransFeedEdit>>>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IResult ResultFilter()
		{
			// At least one account must be chosen. With none, the tip message fails the result
			// before any parsing happens.
			List<JwComboBoxItem> val = JwComboBox_Account.GetSelectedItems();
			if (val == null || val.Count == 0)
			{
				return Result.Fail(Resource.TipSelect);
			}
			return GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<List<SelectedIndex<OcpcTransFeedEdit>>> GetValue()
		{
			try
			{
				// Both flags are reset for every line. A match found on one line therefore never
				// carries over to the next.
				bool conv_sucess = false;
				bool conv_item_sucess = false;
				string sys_id = JwButtonBox_appType.GetSelectedItem().Value;
				int? 页面版本 = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
				int postback_id = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
				// Only conv_type drives the branch choice below.
				int conv_type = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
				List<string> textlines = JwRichBox_Conv.GetLinesText(aRemoveEmpty: true);
				List<JwComboBoxItem> Accountlist = JwComboBox_Account.GetSelectedItems();
				var info = new List<OcpcTransFeedEdit>();
				var ss = new List<SelectedIndex<OcpcTransFeedEdit>>();
				// Every matched branch returns during the first pass (i = 0). The conversion-type
				// and subtype lists are therefore looked up with the first selected account's id
				// only.
				for (int i = 0; i < Accountlist.Count; i++)
				{
					if (页面版本 == 10)
					{
						if (conv_type == 4)
						{
							for (int j = 0; j < textlines.Count; j++)
							{
								conv_sucess = false;
								conv_item_sucess = false;
								// The separator comes from whether ComboItem_Tab is selected, not
								// from the style key the handlers read.
								char split = '\0';
								if (ComboItem_Tab.IsSelected)
								{
									split = '\t';
								}
								else
								{
									split = ',';
								}
								// A line needs at least three fields. A shorter line throws an
								// index exception, which the catch below turns into the generic
								// failure. Fields past the third are ignored.
								string[] items = textlines[j].Split(split);
								//转化类型-----反向获取
								List<KeyValueItem> temp = BAdConvert.getConvType(long.Parse(Accountlist[i].Key));
								for (int l = 0; l < temp.Count; l++)
								{
									if (temp[l].Value == items[1])
									{
										//item[1]是转化类型
										items[1] = temp[l].Key.ToString();
										conv_sucess = true;
										break;
									}
								}
								//检测转化类型是否输入正确
								if (!conv_sucess)
								{
									// One bad line fails the whole submission. No partial list is
									// returned.
									return Result.Fail("转化类型输入有误");
								}
								//转化子类型
								List<KeyValueItem> result = BAdConvert.getDeepConvType(long.Parse(Accountlist[i].Key));
								// The literal "其它" bypasses the subtype lookup and becomes subtype
								// 1 directly. Any other text must equal a Value in the subtype
								// list.
								if (items[2] == "其它")
                                {
									items[2] = "1";
									conv_item_sucess = true;
								}
								else
                                {
									for (int l = 0; l < result.Count; l++)
									{
										if (result[l].Value == items[2])
										{
											items[2] = result[l].Key.ToString();
											conv_item_sucess = true;
											break;
										}
									}
								}

								//检测转化子类型是否输入正确
								if (!conv_item_sucess)
								{
									return Result.Fail("转化子类型输入有误");
								}
								// Field 0 is used as the name exactly as typed, with no trimming.
								OcpcTransFeedEdit convedit = new OcpcTransFeedEdit
								{
									TransName = items[0],
									TransTypes = new int[] { Convert.ToInt32(items[1]) },
									DeepTransTypes = new int[] { Convert.ToInt32(items[2]) }
								};
								info.Add(convedit);
							}
							// ToList gives each account its own list. The OcpcTransFeedEdit
							// objects inside are still the same instances for every account.
							for (int a = 0; a < Accountlist.Count; a++)
							{
								var item = new SelectedIndex<OcpcTransFeedEdit>(9, long.Parse(Accountlist[a].Key), info.ToList());
								ss.Add(item);
							}
							// Success carries one SelectedIndex per selected account, each built
							// with the first argument 9 and the account id.
							return Result.Success(ss);
						}
						else if (conv_type == 5)
						{
							for (int j = 0; j < textlines.Count; j++)
							{
								conv_sucess = false;
								conv_item_sucess = false;
								char split = '\0';
								if (ComboItem_Tab.IsSelected)
								{
									split = '\t';
								}
								else
								{
									split = ',';
								}
								string[] items = textlines[j].Split(split);
								//转化类型-----反向获取
								List<KeyValueItem> temp = BAdConvert.getConvType(long.Parse(Accountlist[i].Key));
								for (int l = 0; l < temp.Count; l++)
								{
									if (temp[l].Value == items[1])
									{
										//item[1]是转化类型
										items[1] = temp[l].Key.ToString();
										conv_sucess = true;
										break;
									}
								}
								//检测转化类型是否输入正确
								if (!conv_sucess)
								{
									return Result.Fail("转化类型输入有误");
								}
								//转化子类型
								List<KeyValueItem> result = BAdConvert.getDeepConvType(long.Parse(Accountlist[i].Key));
								if (items[2] == "其它")
								{
									items[2] = "1";
									conv_item_sucess = true;
								}
								else
								{
									for (int l = 0; l < result.Count; l++)
									{
										if (result[l].Value == items[2])
										{
											items[2] = result[l].Key.ToString();
											conv_item_sucess = true;
											break;
										}
									}
								}
								//检测转化子类型是否输入正确
								if (!conv_item_sucess)
								{
									return Result.Fail("转化子类型输入有误");
								}
								OcpcTransFeedEdit convedit = new OcpcTransFeedEdit
								{
									TransName = items[0],
									TransTypes = new int[] { Convert.ToInt32(items[1]) },
									DeepTransTypes = new int[] { Convert.ToInt32(items[2]) }
								};
								
								info.Add(convedit);
							}
							for (int a = 0; a < Accountlist.Count; a++)
							{
								var item = new SelectedIndex<OcpcTransFeedEdit>(9, long.Parse(Accountlist[a].Key), info.ToList());
								ss.Add(item);
							}
							return Result.Success(ss);
						}
					}
					else if (页面版本 == 1)
					{
						// For system key 1 only postback 4 is handled. The same three-field parse
						// is applied as for system 10.
						if (conv_type == 4)
						{
							for (int j = 0; j < textlines.Count; j++)
							{
								conv_sucess = false;
								conv_item_sucess = false;
								char split = '\0';
								if (ComboItem_Tab.IsSelected)
								{
									split = '\t';
								}
								else
								{
									split = ',';
								}
								string[] items = textlines[j].Split(split);
								//转化类型-----反向获取
								List<KeyValueItem> temp = BAdConvert.getConvType(long.Parse(Accountlist[i].Key));
								for (int l = 0; l < temp.Count; l++)
								{
									if (temp[l].Value == items[1])
									{
										//item[1]是转化类型
										items[1] = temp[l].Key.ToString();
										conv_sucess = true;
										break;
									}
								}
								//检测转化类型是否输入正确
								if (!conv_sucess)
								{
									return Result.Fail("转化类型输入有误");
								}
								//转化子类型
								List<KeyValueItem> result = BAdConvert.getDeepConvType(long.Parse(Accountlist[i].Key));
								if (items[2] == "其它")
								{
									items[2] = "1";
									conv_item_sucess = true;
								}
								else
								{
									for (int l = 0; l < result.Count; l++)
									{
										if (result[l].Value == items[2])
										{
											items[2] = result[l].Key.ToString();
											conv_item_sucess = true;
											break;
										}
									}
								}

								//检测转化子类型是否输入正确
								if (!conv_item_sucess)
								{
									return Result.Fail("转化子类型输入有误");
								}
								OcpcTransFeedEdit convedit = new OcpcTransFeedEdit
								{
									TransName = items[0],
									TransTypes = new int[] { Convert.ToInt32(items[1]) },
									DeepTransTypes = new int[] { Convert.ToInt32(items[2]) }
								};
								
								info.Add(convedit);
							}
							for (int a = 0; a < Accountlist.Count; a++)
							{
								var item = new SelectedIndex<OcpcTransFeedEdit>(9, long.Parse(Accountlist[a].Key), info.ToList());
								ss.Add(item);
							}
							return Result.Success(ss);
						}
					}
				}
				// Reached when the page-version and postback pair matches no branch, for example
				// version 1 with postback 5. A failure is then returned.
				return this.Result.Fail("暂不支持该回传类型");
			}
			catch (Exception ex)
			{
				// Any exception in parsing, such as a short line or a non-numeric key, is logged
				// and reported with the same generic message.
				log.Error("提交创建转化异常", ex);
				return this.Result.Fail("提交创建转化异常");
			}
		}

		/// <summary>
		/// The body is empty, so calling this loads nothing into the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(List<SelectedIndex<OcpcTransFeedEdit>> data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParsteMenuCreate_Click(object sender, RoutedEventArgs e)
		{
			string Folder = "";
			// If the clipboard has no text format, Folder stays empty and inserting it leaves the
			// text unchanged.
			IDataObject iData = Clipboard.GetDataObject();
			if (iData.GetDataPresent(DataFormats.Text))
			{
				Folder = ((iData.GetData(DataFormats.Text) != null) ? iData.GetData(DataFormats.Text).ToString() : "");
			}
			// The clipboard text is inserted at the caret. Any selected text is not replaced but
			// moved to after the pasted text.
			int index = JwRichBox_Conv.SelectionStart;
			//richbox转化
			JwRichBox_Conv.Text = JwRichBox_Conv.Text.Insert(index, Folder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CopyMenuCreate_Click(object sender, RoutedEventArgs e)
		{
			//couve为选中的文字段
			string couve = JwRichBox_Conv.SelectedText;
			// An empty selection leaves the clipboard untouched.
			if (couve != "")
			{
				//将c放入剪切板
				Clipboard.SetDataObject(couve);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CutMenuCreate_Click(object sender, RoutedEventArgs e)
		{
			string couve = JwRichBox_Conv.SelectedText;
			if (couve != "")
			{
				Clipboard.SetDataObject(couve);
				int index = JwRichBox_Conv.SelectionStart;
				// The selected text is removed by rebuilding Text from SelectionStart and the
				// copied length. The caret and selection are not restored afterwards.
				JwRichBox_Conv.Text = JwRichBox_Conv.Text.Remove(index, couve.Length);
			}
		}
	}
}
