/*
 * Runs a popup form that gathers an account, a promotion type, a plan, one or more groups and a
 * list of creative contents, then turns them into IdeaEdit records. Choosing an account loads its
 * plans through DataHelper. Choosing a type reloads the plans and resets the idea-type state.
 * Choosing groups runs GetGroupPin, which sets pins, IPRULE and isType, and the creation dialogs
 * then receive those values. Contents are added or edited through popup dialogs into IdeaContents,
 * which IdeaList_Content displays. GetValue checks the form and builds either one edit per content
 * per group (idea type 0) or one programmatic edit per group (idea type 1), and SetValue loads
 * existing edits back into the form.
 */
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Control;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.ExControl;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.Baidu.Feed.Client.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Feed.Baidu;
using Prilarix.Baidu.Feed.Bll;
using QuaveNor.Thumbnail;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using Material = QuaveNor.Baidu.Feed.Model.Material;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;
using Elements = QuaveNor.Baidu.Feed.Model.Elements;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	/// <summary>
	/// IdeaCreateControl.xaml 的交互逻辑
	/// </summary>
	public partial class IdeaCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
		/// <summary>
		/// Set by GetGroupPin: 1 when the pin list contains the "ip有效性" entry and Msubject is 1 or
		/// 3, otherwise 0. It is left as it was when DataHelper returns no pin list.
		/// </summary>
		public int isType { get; set; } = 0;

        /// <summary>
        /// Pin strings from the last GetGroupPin call. The value is null when DataHelper returned
        /// null, and GetDeliverys then falls back to a single default entry.
        /// </summary>
        List<string> pins = new List<string>();

        /// <summary>
        /// Holds the current account, type and plan. GetValue clears and rebuilds its ListEdit on
        /// every call.
        /// </summary>
        Value MyValue = new Value();

        /// <summary>
        /// Working list of contents shown in IdeaList_Content. It is cleared whenever the idea type
        /// is chosen again, because contents built for one mode do not fit the other.
        /// </summary>
        List<IdeaContent> IdeaContents = new List<IdeaContent>();

        /// <summary>
        /// 创意类型 0 创意 1 程序化
        /// </summary>
        public int idea_Type = 0;

        /// <summary>
        /// bType 售卖类型  1 单图 2 三图 3 视频
        /// </summary>
        public int Msubject = 1;

        /// <summary>
        /// Filter passed to DataHelper.GetGroupItems. JwGroupBox_IdeaType_Selected sets it to {0,1}
        /// minus the selected idea type, so type 0 gives {1} and type 1 gives {0}.
        /// </summary>
        List<int> subject = new List<int>() { 1 };

        /// <summary>
        /// Passed with the delivery list to the creation dialogs. GetGroupPin sets it to 4, 64 or 0
        /// depending on the pin list and Msubject.
        /// </summary>
        int IPRULE = 1;

        public IdeaCreateControl()
        {
            // The handlers must be attached after InitializeComponent, which creates the named
            // controls. The group box is set up as a simple multi-select list whose button calls
            // GetGroup to fill it.
            InitializeComponent();
			JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;

			JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;

			JwComboBox_Plan.SelectionChanged += JwComboBox_Plan_SelectionChanged;

			JwSelectBox_Group.SelectBox.Title = "推广组";
			JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.Simple;
			JwSelectBox_Group.SelectBox.ShowCount = false;
			JwSelectBox_Group.SelectBox.ShowSearch = false;
			JwSelectBox_Group.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
			JwSelectBox_Group.SetButton("选择", GetGroup, true);

			JwGroupBox_IdeaType.Selected += JwGroupBox_IdeaType_Selected;

			JwButton_AddIdeaContent.Click += JwButton_AddIdeaContent_Click;

			JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;

			JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;

			JwTextBox_HalfName.TextChanged += JwTextBox_HalfName_TextChanged;

			JwButton_WordPackage.Click += JwButton_WordPackage_Click;

			JwButton_PaperWork.Click += JwButton_PaperWork_Click;
		}

		/// <summary>
		/// Shows the byte count under Encoding.Default rather than the character count, so a
		/// non-ASCII character may count as more than one. In programmatic mode (idea type 1) it
		/// also copies the subtitle onto every content, so the list stays in step with the form
		/// field.
		/// </summary>
		private void JwTextBox_HalfName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			try
			{
				String name = JwTextBox_HalfName.Text;

				JwLabelCount_HalfNameCount.Number = System.Text.Encoding.Default.GetByteCount(name);

				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
				{
					if (IdeaContents != null)
					{
						for (int i = 0; i < IdeaContents.Count; i++)
						{
							IdeaContents[i].HalfTitle = name;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("创意名称", ex);
			}
		}

		/// <summary>
		/// Removes the selected rows from IdeaContents. SetType(Msubject) is applied again before
		/// SetValue, so the list is redrawn for the current selling type.
		/// </summary>
		private void JwButton_DelIdeaContent_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				List<IdeaContent> list = IdeaList_Content.SelectedItems();

				if (list == null || list.Count <= 0)
				{
					JwMessageBox.Show("请选择删除的创意", "提示");
					return;
				}

				foreach (var item in list)
				{
					IdeaContents.Remove(item);
				}

				IdeaList_Content.SetType(Msubject);
				IdeaList_Content.SetValue(IdeaContents);
			}
			catch (Exception ex)
			{
				Log.Error("删除创意", ex);
			}
		}

		/// <summary>
		/// Appends the names of the chosen articles to the title box, one per line. A newline goes
		/// between names but not after the last one, so A, B and C append "A\nB\nC". The text is
		/// added directly after whatever the box already holds.
		/// </summary>
		private void JwButton_PaperWork_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				ModulePaperWork control = new ModulePaperWork(System.Windows.Controls.DataGridSelectionMode.Extended);

				if (!ShellWindow.PopupShowDialog("稿件库", control, Window.GetWindow(this)))
				{
					return;
				}

				List<ModuleArctile> list = control.Result.Data;

				if (list != null)
				{
					int num1 = list.Count;

					for (int i = 0; i < list.Count; i++)
					{
						if (i != num1 - 1)
						{
							JwTextBox_Title.Text += (list[i].ArticleName.ToString() + "\n");
						}
						else
						{
							JwTextBox_Title.Text += (list[i].ArticleName.ToString());
						}
					}
				}

			}
			catch (Exception ex)
			{
				Log.Error("稿件库", ex);
			}
		}

		/// <summary>
		/// Inserts a "##key;" token at the caret for each chosen word package; for example, the key
		/// "city" inserts "##city;". Keys that are null or empty are skipped. SelectionStart is
		/// read again for each insertion.
		/// </summary>
		private void JwButton_WordPackage_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				ModuleSelectBox control = new ModuleSelectBox()
				{
					Width = 360,
					Height = 400
				};

				control.SelectBox.Title = "词包";

				control.SelectBox.SetStyle = JwSelectBoxStyleTag.NetworkMultiLevel;

				control.SelectBox.ShowCount = true;

				control.SelectBox.ShowSearch = true;

				control.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;

				control.SetItemsSource(CommonDataSource.WordPackageSource, true);

				if (ShellWindow.PopupShowDialog("词包", control, Window.GetWindow(this)))
				{
					List<KeyValueItem> list = control.Result.Data;

					if (list != null && list.Count > 0)
					{
						foreach (KeyValueItem item in list)
						{
							if (!string.IsNullOrEmpty(item.Key?.ToString()))
							{
								string text = "##" + item.Key?.ToString() + ";";
								JwTextBox_Title.Text = JwTextBox_Title.Text.Insert(JwTextBox_Title.SelectionStart, text);
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				Log.Error("词包", ex);
			}
		}

		/// <summary>
		/// Mirrors the half-name handler: it counts bytes under Encoding.Default and, in
		/// programmatic mode, copies the name onto every content.
		/// </summary>
		private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			try
			{
				String name = JwTextBox_Name.Text;

				JwLabelCount_NameCount.Number = System.Text.Encoding.Default.GetByteCount(name);

				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
				{
					if (IdeaContents != null)
					{
						for (int i = 0; i < IdeaContents.Count; i++)
						{
							IdeaContents[i].Name = name;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("创意名称", ex);
			}
		}

		/// <summary>
		/// Stores the chosen plan id and clears the group list, because groups picked under the old
		/// plan do not belong to the new one.
		/// </summary>
		private void JwComboBox_Plan_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count > 0)
			{
				JwComboBoxItem item = e.AddedItems[0] as JwComboBoxItem;
				if (item != null)
				{
					KeyValueItem kv = item.Tag as KeyValueItem;

					if (kv != null)
					{
						MyValue.PlanId = System.Convert.ToInt64(kv.Key);

						this.JwSelectBox_Group.SelectBox.ItemsSource = null;
					}
				}
			}
		}

		/// <summary>
		/// The argument is not read, which is why JwGroupBox_Type_Selected can call this handler
		/// with null. Type 0 hides the shared name, title and subtitle fields and shows a per-row
		/// title column. Other types show the shared fields, and the subtitle stays hidden while
		/// Msubject is 1 or 7.
		/// </summary>
		private void JwGroupBox_IdeaType_Selected(KeyValueItem obj)
		{
			try
			{
				List<int> sbj = new List<int>() { 0,1 };

				int type = JwGroupBox_IdeaType.GetSelectedKey<int>();

				idea_Type = type;

				if(type== 0)
                {
					JwGroupBox_Name.Visibility = Visibility.Collapsed;

					JwGroupBox_Title.Visibility = Visibility.Collapsed;

					Label_Tip.Visibility = Visibility.Collapsed;

					IdeaList_Content.ShowTitleColumn(true);

					JwGroupBox_HalfName.Visibility = Visibility.Collapsed;
				}
				else
				{
					JwGroupBox_Name.Visibility = Visibility.Visible;
					
					JwGroupBox_Title.Visibility = Visibility.Visible;

					Label_Tip.Visibility = Visibility.Visible;

					if ((Msubject == 1) ||(Msubject == 7))
					{
						JwGroupBox_HalfName.Visibility = Visibility.Collapsed;
					}
					else
                    {
						JwGroupBox_HalfName.Visibility = Visibility.Visible;
					}
					IdeaList_Content.ShowTitleColumn(false);
				}

				// For example, type 1 leaves {0} in subject. A key other than 0 or 1 removes
				// nothing, so subject becomes {0,1}. The groups and contents are then cleared,
				// because both depend on the idea type.
				sbj.Remove(type);
				subject.Clear();
				subject.AddRange(sbj);
				JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);

				IdeaContents.Clear();
				IdeaList_Content.SetValue(null);
			}
			catch (Exception ex)
			{
				Log.Error("创意类型", ex);
			}
		}

		/// <summary>
		/// Edits the content held in the clicked button's Tag. In idea type 0, a single-content
		/// dialog with the CheckEditName duplicate check is used, and the result is removed and
		/// appended again, so the edited item moves to the end. In programmatic mode, the original
		/// is replaced by whatever list the dialog returns.
		/// </summary>
		private void JwButton_SubValue_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				JwButtonImage button = sender as JwButtonImage;

				if (button == null)
				{
					return;
				}

				IdeaContent content = button.Tag as IdeaContent;

				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
				{
					ModuleIdeaContent control = new ModuleIdeaContent()
					{
						Width = 800
					};
					control.SetAccount(new List<long>() { MyValue.AccountId });
					control.SetValue(content);
					control.CheckName += CheckEditName;

					if (ShellWindow.PopupShowDialog("修改创意", control, Window.GetWindow(this)))
					{
						IdeaContent result = control.Result.Data;

						if (result != null)
						{
							this.IdeaContents.Remove(content);
							this.IdeaContents.Add(result);
						}
					}
				}
				else
				{
					ModuleProceduralIdeaNew control = new ModuleProceduralIdeaNew()
					{
						Width = 800
					};
					control.SetAccount(new List<long>() { MyValue.AccountId });
					control.SetValue(new List<IdeaContent>() { content });

					if (ShellWindow.PopupShowDialog("修改创意", control, Window.GetWindow(this)))
					{
						List<IdeaContent> result = control.Result.Data;

						if (result != null)
						{
							this.IdeaContents.Remove(content);
							this.IdeaContents.AddRange(result);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("修改创意", ex);
			}
		}

		/// <summary>
		/// Deletes by the name stored in the button's Tag. First throws when no content has that
		/// name, and the catch logs it. Only the first content with a matching name is removed.
		/// </summary>
		private void JwButton_DelValue_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				JwButtonImage image = sender as JwButtonImage;

				if (image == null)
				{
					return;
				}

				string name = image.Tag.ToString();

				if (string.IsNullOrEmpty(name))
				{
					return;
				}

				IdeaContent m2 = this.IdeaContents.First(m => m.Name.Equals(name));

				if (m2 != null)
				{
					this.IdeaContents.Remove(m2);
				}
			}
			catch (Exception ex)
			{
				Log.Error("删除创意", ex);
			}
		}

		/// <summary>
		/// Builds one combo entry per account, labelled "Aid-AName" and tagged with a KeyValueItem
		/// whose Key is the account id. A null or empty list leaves the combo as it was. Selecting
		/// index 0 raises the account SelectionChanged handler whenever it changes the selection,
		/// and that handler loads the plans.
		/// </summary>
		public void SetAccountItems(List<AccItem> items)
		{
			try
			{
				if (items == null || items.Count <= 0)
				{
					return;
				}

				List<JwComboBoxItem> combo = new List<JwComboBoxItem>();

				foreach (AccItem item in items)
				{
					KeyValueItem kv = new KeyValueItem()
					{
						Key = item.Aid.ToString(),
						Value = item.AName
					};

					JwComboBoxItem item1 = new JwComboBoxItem()
					{
						Content = string.Format("{0}-{1}", item.Aid, item.AName),
						Tag = kv
					};
					combo.Add(item1);
				}

				JwComboBox_Account.SetDataSource(combo);
				JwComboBox_Account.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Log.Error("初始账户", ex);
			}
		}

		/// <summary>
		/// The order of steps matters. The type is read into Msubject, the account id is stored,
		/// and the plans are loaded for that account. Then the plan and group selections are
		/// cleared, because they belonged to the previous account, and the brand module is pointed
		/// at the new account with an empty brand and portrait.
		/// </summary>
		private void JwComboBox_Account_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			try
			{
				if (e.AddedItems.Count > 0)
				{
					JwComboBoxItem item = e.AddedItems[0] as JwComboBoxItem;
					if (item != null)
					{
						KeyValueItem kv = item.Tag as KeyValueItem;

						if (kv != null)
						{
							int type = JwGroupBox_Type.GetSelectedKey<int>();
							this.Msubject = type;

							this.MyValue.AccountId = System.Convert.ToInt64(kv.Key);

							this.GetPlanAndAddGroup(MyValue.AccountId);

							JwComboBox_Plan.SelectedItem=null;

							JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);

							ModuleBrand.SetAccountId(new List<long>() { MyValue.AccountId });

							ModuleBrand.SetSource("", "");
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("账户选择", ex);
			}
		}

		/// <summary>
		/// Refreshes Msubject from the type selector, then fills the plan combo with the plans
		/// DataHelper returns for that account and type. If DataHelper returns null, the foreach
		/// throws and the catch logs it.
		/// </summary>
		private void GetPlanAndAddGroup(long account)
		{
			try
			{
				int type = JwGroupBox_Type.GetSelectedKey<int>();
				this.Msubject = type;

				List<KeyValueItem> list = DataHelper.GetPlanItems(account, this.Msubject);

				List<JwComboBoxItem> items=new List<JwComboBoxItem>();

				foreach (KeyValueItem kv in list)
				{
					JwComboBoxItem item = new JwComboBoxItem()
					{
						Content = kv.Value,
						Tag = kv
					};

					items.Add(item);
				}

				JwComboBox_Plan.SetDataSource(items);
			}
			catch (Exception ex)
			{
				Log.Error("获取计划", ex);
			}

		}

		/// <summary>
		/// Does nothing when the chosen type equals MyValue.Type, which starts at 1. Otherwise the
		/// landing-page field is shown only for types 1 and 3, and the URL field is hidden for
		/// types 2 and 3. For example, type 2 hides both. Plans are then reloaded for the new type,
		/// and the idea-type state and groups are reset.
		/// </summary>
		private void JwGroupBox_Type_Selected(KeyValueItem selected)
		{
			try
			{
				int type = System.Convert.ToInt32(selected.Key);

				if (this.MyValue.Type == type)
				{
					return;
				}

				if (type == 3 || type == 1)
				{
					JwGroupBox_naUrl.Visibility = Visibility.Visible;
				}
				else
				{
					JwGroupBox_naUrl.Visibility = Visibility.Collapsed;
				}

				this.MyValue.Type = type;

				if(this.MyValue.Type==3 || this.MyValue.Type == 2)
				{
					JwGroupBox_Url.Visibility = Visibility.Collapsed;
				}
				else
				{
					JwGroupBox_Url.Visibility = Visibility.Visible;
				}

				this.GetPlanAndAddGroup(MyValue.AccountId);

				JwGroupBox_IdeaType_Selected(null);

				if (JwSelectBox_Group.ItemsSource.Count > 0)
				{
					JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
				}
			}
			catch (Exception ex)
			{
				Log.Error("计划类型", ex);
			}
		}

		/// <summary>
		/// 获取推广组
		/// </summary>
		private List<KeyValueItem> GetGroup()
		{
			// Opens a multi-select picker with the groups of the current account and plan,
			// filtered by subject. On confirm with at least one group chosen, GetGroupPin runs on
			// their ids, and a key that cannot be parsed becomes 0. It returns the chosen items on
			// confirm, an empty list on cancel, and null on an exception.
			try
			{
				ModuleSelectBox control = new ModuleSelectBox()
				{
					Width = 360,
					Height = 400
				};

				control.SelectBox.Title = "推广组";
				control.SelectBox.SetStyle = JwSelectBoxStyleTag.Single;
				control.SelectBox.ShowCount = true;
				control.SelectBox.ShowSearch = true;
				control.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;

				List<KeyValueItem> items = DataHelper.GetGroupItems(this.MyValue.AccountId, this.MyValue.PlanId, subject);

				control.SetItemsSource(items, true);

				if (ShellWindow.PopupShowDialog("推广组", control, Window.GetWindow(this)))
				{
					List<KeyValueItem> PlanItems = control.Result.Data;

					if (PlanItems != null && PlanItems.Count > 0)
					{
						List<long> indexs = PlanItems.Select(kv => Prilarix.Common.MyConvert.ToLong(kv.Key, 0L)).ToList();

						GetGroupPin(indexs);
					}

					return control.Result.Data;
				}

				return new List<KeyValueItem>();
			}
			catch (Exception ex)
			{
				Log.Error("获取推广组", ex);
				return null;
			}
		}

		/// <summary>
		/// 获取推广组的双链库设置
		/// </summary>
		private void GetGroupPin(List<long> indexs)
		{
			// Hides the display-URL field when DataHelper reports a pin state for the chosen
			// groups. A pin list containing "ip有效性" sets IPRULE to 4, and for Msubject 1 or 3 it
			// also sets isType to 1 and shows the landing-page field. Every other case with a list
			// sets IPRULE to 64 and isType to 0. For example, Msubject 2 with that entry ends at
			// 64. A null list clears pins and sets IPRULE to 0.
			try
			{
				if (DataHelper.GetGroupPinState(this.MyValue.AccountId, indexs))
				{
					this.JwGroupBox_DisplayUrl.Visibility = Visibility.Collapsed;
				}
				else
				{
					this.JwGroupBox_DisplayUrl.Visibility = Visibility.Visible;
				}


				List<String> uis = DataHelper.GetPinInfoUrl(this.MyValue.AccountId, indexs);

				if (uis != null)
				{
					pins = uis;

					bool isrule = uis.Contains("ip有效性");

					if (isrule)
					{
						IPRULE = 4;
					}

					if (isrule)
					{
						if (Msubject == 3 || Msubject == 1)
						{
							isType = 1;

							this.JwGroupBox_naUrl.Visibility = Visibility.Visible;
						}
						else
						{
							IPRULE = 64;

							isType = 0;

							this.JwGroupBox_naUrl.Visibility = Visibility.Collapsed;
						}
					}
					else
					{
						IPRULE = 64;
						isType = 0;
						this.JwGroupBox_naUrl.Visibility = Visibility.Collapsed;
					}
				}
				else
				{
					this.JwGroupBox_naUrl.Visibility = Visibility.Collapsed;
					pins = null;
					IPRULE=0;
				}
			}
			catch (Exception ex)
			{
				Log.Error("获取推广组的双链库设置", ex);
			}
		}

		/// <summary>
		/// Requires an account first. The pins are refreshed from the groups already chosen, so
		/// IPRULE and the delivery list match them. With no groups chosen, the state from the
		/// previous GetGroupPin call is kept. Programmatic mode opens ModuleProceduralIdeaNew. The
		/// other mode opens ModuleIdeaContentNew for the current type, with CheckName to reject
		/// names already in the list.
		/// </summary>
		private void JwButton_AddIdeaContent_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if(MyValue.AccountId<=0)
				{
					JwMessageBox.Show("请选择账户", "提示");
					return;
				}

				List<KeyValueItem> asds = this.JwSelectBox_Group.ItemsSource;

				if (asds!=null && asds.Count >0)
				{
					List<long> indexs = asds.Select(kv => Prilarix.Common.MyConvert.ToLong(kv.Key, 0L)).ToList();

					GetGroupPin(indexs);
				}

				int type = JwGroupBox_Type.GetSelectedKey<int>();

				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
				{
					ModuleProceduralIdeaNew control = new ModuleProceduralIdeaNew();
					control.SetAccount(new List<long>() { MyValue.AccountId });

					List<string> deliverys = GetDeliverys();

					control.SetDeliverys(deliverys,IPRULE);

					IdeaList_Content.frypes = deliverys;

					if (ShellWindow.PopupShowDialog("创建创意", control, Window.GetWindow(this)))
					{
						List<IdeaContent> result = control.Result.Data;

						if (result != null)
						{
							foreach (IdeaContent item in result)
							{
								// Each programmatic content takes the shared form name and
								// subtitle, matching what the two TextChanged handlers keep in
								// step afterwards.
								item.Name = JwTextBox_Name.Text;
								item.HalfTitle = JwTextBox_HalfName.Text;
								IdeaContents.Add(item);
							}
							IdeaList_Content.SetValue(IdeaContents);
						}
					}
				}
				else
				{
					ModuleIdeaContentNew control = new ModuleIdeaContentNew(type)
					{
						Width = 810
					};
					control.SetAccount(new List<long>() { MyValue.AccountId });

					List<string> deliverys = GetDeliverys();

					control.SetDeliverys(deliverys, IPRULE);

					control.CheckName += CheckName;

					if (ShellWindow.PopupShowDialog("创建创意", control, Window.GetWindow(this)))
					{
						List<IdeaContent> result = control.Result.Data;

						if (result != null)
						{
							foreach (IdeaContent item in result)
							{
								IdeaContents.Add(item);
								// The list is refreshed after each addition, so once the loop
								// finishes it shows every content.
								IdeaList_Content.SetValue(IdeaContents);
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				Log.Error("创建创意", ex);
			}
		}

		/// <summary>
		/// 获取投放角色
		/// </summary>
		private List<string> GetDeliverys()
		{
			// Copies pins without duplicates, so {a, b, a} gives {a, b}. When pins is null, the
			// list holds only the default "投放角色" entry. It returns null on an exception.
			try
			{
				List<string> list = new List<string>();

				if (pins != null)
				{
					foreach (string pin in pins)
					{
						list.Add(pin);
					}
					return list.Distinct().ToList();
				}
				else
				{
					list.Add("投放角色");
					return list.Distinct().ToList();
				}
			}
			catch (Exception ex)
			{
				Log.Error("获取投放角色", ex);
				return null;
			}
		}

		/// <summary>
		/// Returns false when any existing content already has the given name, and true for an
		/// empty list or a new name.
		/// </summary>
		private bool CheckName(string arg)
		{
			if (IdeaContents.Count == 0)
			{
				return true;
			}

			if (IdeaContents.Find(a => a.Name.Equals(arg)) != null)
			{
				return false;
			}

			return true;
		}

		#region 返回结果
		/// <summary>
		/// Result holds no value here; ResultFilter returns a fresh GetValue result each time.
		/// </summary>
		public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();
		public override IResult ResultFilter()
		{
			return GetValue();
		}
		public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
		{
			Result<List<SelectedIndex<IdeaEdit>>> result;
			try
			{
				// Cleared first so that calling GetValue again never adds edits on top of an
				// earlier run.
				MyValue.ListEdit.Clear();

				if (MyValue.AccountId <= 0)
				{
					result = Result.Fail("请选择账户");
					return result;
				}
				if (MyValue.Type < 0)
				{
					result = Result.Fail("请选择推广方式");
					return result;
				}
				if (MyValue.PlanId <= 0)
				{
					result = Result.Fail("请选择计划");
					return result;
				}

				// Only group keys that parse as long are kept. A null ItemsSource throws, and the
				// catch turns that into the "控件异常" failure.
				List<long> index = new List<long>();

				foreach (KeyValueItem kv in this.JwSelectBox_Group.ItemsSource)
				{
					if (kv != null)
					{
						long i;
						if (long.TryParse(kv.Key, out i))
						{
							index.Add(i);
						}
					}
				}

				if (index.Count <= 0)
				{
					result = Result.Fail("请选择推广组");
					return result;
				}

				//落地地址
				string url = "";

				// A landing URL is required only when the URL field is visible and at least one
				// group's bid type is not 3. The loop stops at the first such group: bid types
				// [3,1] with an empty URL fail, while [3,3] pass without a URL.
				if (this.JwGroupBox_Url.Visibility == Visibility.Visible)
				{
					url = this.JwTextBox_Url.Text;

					foreach (long cid in index)
					{
						//账户-推广组-BID优化方式
						int btype = BGroup.GetBidType(this.MyValue.AccountId,cid);

						if (btype==3)
						{
							continue;
						}

						if (string.IsNullOrEmpty(url))
						{
							result = Result.Fail("请填写落地页地址");
							return result;
						}

						break;
					}
				}

				string ul = this.JwTextBox_ULink.Text.Trim();

				string sc = this.JwTextBox_UlkScheme.Text.Trim();

				// A deep link and its scheme must be filled together or left empty together. The
				// link must start with "http", which also admits "https". Empty values become null
				// so they are left out of the material.
				if((!string.IsNullOrEmpty(ul) && string.IsNullOrEmpty(sc)) || (string.IsNullOrEmpty(ul) && !string.IsNullOrEmpty(sc)))
				{
					result = Result.Fail("请填写深层链接和唤起scheme");
					return result;
				}

				if (string.IsNullOrEmpty(ul))
				{
					ul = null;
				}
				else if(!ul.StartsWith("http"))
				{
					result = Result.Fail("深层链接格式不正确");
					return result;
				}

				if (string.IsNullOrEmpty(sc))
				{
					sc = null;
				}

				bool state; //是否启用
				// Selected key 0 gives true and any other key gives false. The value is written
				// into each edit's Pause.
				if (JwGroupBox_State.GetSelectedKey<int>() == 0)
				{
					state = true;
				}
				else
				{
					state = false;
				}

				//推广身份头像
				string userPortrait = this.ModuleBrand.GetImage();

				if (string.IsNullOrEmpty(userPortrait))
				{
					result = Result.Fail("请选择推广身份");
					return result;
				}

				//转换头像地址
				userPortrait = DataHelper.GetImageUrl(this.MyValue.AccountId, userPortrait, 4);

				//推广身份标签
				string brand = this.ModuleBrand.GetBrand();

				//第三方监测地址
				string MonitorUrl = JwComboBox_clickMonitorUrl.Text;

				string MonitorUrl2 = JwComboBox_displayMonitorUrl.Text;


				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
				{
					// The form brand and portrait are checked only when at least one content is
					// not dependent, because dependent contents carry their own. The brand must be
					// 1 to 11 characters long.
					if (IdeaContents.Find(m => !m.IsDepend) != null)
					{
						if (brand.Length > 11 || brand.Length <= 0)
						{
							result = Result.Fail("推广身份标签输入错误");
							return result;
						}

						if (string.IsNullOrEmpty(userPortrait))
						{
							result = Result.Fail("请选择推广身份");
							return result;
						}
					}

					//是否重名
					List<string> names1 = new List<string>();
						// Each name is compared with all the names before it. For [A, B, A], the
						// third item matches index 0 and the call fails. A null name stored twice
						// also matches, because == on strings accepts two nulls.
						foreach (IdeaContent content in IdeaContents)
						{
							names1.Add(content.Name);
							if (names1.Count >= 2)
							{
								for (int i = 0; i < names1.Count - 1; i++)
								{
									if (names1[i] == content.Name)
									{
										result = Result.Fail("不可以创建相同的创意名称");
										return result;
									}
								}
							}
						}

					foreach (IdeaContent item in IdeaContents)
					{
						// One material is built per content and then copied once per group below.
						Material amaterial = new Material
						{
							Title = item.IdeaTitle,
							Subtitle = item.HalfTitle,
							UlkUrl = ul,
							UlkScheme = sc
						};

						// Only styles 111 and 112 carry the two video texts; those same styles
						// later also take a horizontal cover.
						if (item.IdeaTypeInt == 111 || item.IdeaTypeInt == 112)
						{
							amaterial.VideoText2 = item.VideoText2;
							amaterial.VideoText1 = item.VideoText1;
						}

						// For types 1 and 3, a non-blank landing-page URL must pass IsHttpHeader
						// before it is stored as NaUrl.
						if ((this.MyValue.Type == 3 || this.MyValue.Type == 1))
						{
							if (!string.IsNullOrWhiteSpace(this.JwTextBox_naUrl.Text))
							{
								if (!StringHelper.IsHttpHeader(this.JwTextBox_naUrl.Text))
								{
									result = Result.Fail("承接页url输入不正确");
									return result;
								}
								amaterial.NaUrl = this.JwTextBox_naUrl.Text;
							}
						}

						if (MaterialStyleHelper.IsVideoStyle(item.IdeaTypeInt))
						{
							long? vid;

							//竖
							bool v = false;

							// These four styles also use the third image slot as a second cover.
							if (item.IdeaTypeInt == 111 || item.IdeaTypeInt == 112 || item.IdeaTypeInt == 405 || item.IdeaTypeInt == 406)
							{
								v = true;
							}

							// An existing video id is reused only when it is non-zero and the
							// content's account matches the current one. Otherwise the id is
							// looked up from VideoUri through GetVideoUrl, and an empty VideoUri
							// leaves no video.
							if (item.VideoID != null && item.VideoID != 0 && MyValue.AccountId == item.VideoUri.AccountId)
							{
								vid = item.VideoID;

							}
							else
							{
								if(!string.IsNullOrEmpty(item.VideoUri))
								 vid = Prilarix.Common.MyConvert.ToNullableLong(DataHelper.GetVideoUrl(this.MyValue.AccountId, item.VideoUri)?.Key);
								else
									vid = null;
							}

							if (vid==null || vid == 0)
							{
								result = Result.Fail("请选择视频");
								return result;
							}
							//获取封面图
							PictureInfo img1 = null;
							PictureInfo img3 = null;
							// For either cover, a stored URL wins over a local path, and a path is
							// uploaded or converted through GetImageUrl. If the conversion returns
							// an empty string, the slot stays empty.
							if (!string.IsNullOrEmpty(item.Image2Url))
							{
								img1 = new PictureInfo
								{
									Image = item.Image2Url
								};
							}
							else if (!string.IsNullOrEmpty(item.Image2Path))
							{
								string ur = DataHelper.GetImageUrl(this.MyValue.AccountId, item.Image2Path, item.IdeaTypeInt);
								if (!string.IsNullOrEmpty(ur))
								{
									img1 = new PictureInfo
									{
										Image = ur
									};
								}
							}

							if (v)
							{
								if (!string.IsNullOrEmpty(item.Image3Url))
								{
									img3 = new PictureInfo
									{
										Image = item.Image3Url
									};
								}
								else if (!string.IsNullOrEmpty(item.Image3Path))
								{
									string ur = DataHelper.GetImageUrl(this.MyValue.AccountId, item.Image3Path, item.IdeaTypeInt);
									if (!string.IsNullOrEmpty(ur))
									{
										img3 = new PictureInfo
										{
											Image = ur
										};
									}
								}
							}

							if (img1 == null)
							{
								result = Result.Fail("请选择视频封面");
								return result;
							}

							// Video materials carry only the first cover as their picture and
							// poster.
							amaterial.Pictures = new PictureInfo[] { img1 };

							amaterial.Videoid = vid.Value;

							amaterial.Poster = img1.Image;
							if (item.IdeaTypeInt == 111 || item.IdeaTypeInt == 112)
							{
								amaterial.HorizontalCover = img3?.Image;
							}
						}
						else
						{
							// Up to three pictures are taken in slot order, each from its URL or
							// else its converted path. A slot with neither adds nothing, so
							// contents with images 1 and 3 give a two-element array.
							List<PictureInfo> img = new List<PictureInfo>();


							if (!string.IsNullOrEmpty(item.Image1Url))
							{
								img.Add(new PictureInfo
								{
									Image = item.Image1Url
								});
							}
							else if (!string.IsNullOrEmpty(item.Image1Path))
							{
								string ur = DataHelper.GetImageUrl(this.MyValue.AccountId, item.Image1Path, item.IdeaTypeInt);
								if (!string.IsNullOrEmpty(ur))
								{
									img.Add(new PictureInfo
									{
										Image = ur
									});
								}
							}
							if (!string.IsNullOrEmpty(item.Image2Url))
							{
								img.Add(new PictureInfo
								{
									Image = item.Image2Url
								});
							}
							else if (!string.IsNullOrEmpty(item.Image2Path))
							{
								string ur = DataHelper.GetImageUrl(this.MyValue.AccountId, item.Image2Path, item.IdeaTypeInt);
								if (!string.IsNullOrEmpty(ur))
								{
									img.Add(new PictureInfo
									{
										Image = ur
									});
								}
							}
							if (!string.IsNullOrEmpty(item.Image3Url))
							{
								img.Add(new PictureInfo
								{
									Image = item.Image3Url
								});
							}
							else if (!string.IsNullOrEmpty(item.Image3Path))
							{
								string ur = DataHelper.GetImageUrl(this.MyValue.AccountId, item.Image3Path, item.IdeaTypeInt);
								if (!string.IsNullOrEmpty(ur))
								{
									img.Add(new PictureInfo
									{
										Image = ur
									});
								}
							}

							if (img.Count<=0)
							{
								result = Result.Fail("请选择图片");
								return result;
							}

							amaterial.Pictures = img.ToArray();
						}

							// Dependent contents keep their own brand, their converted portrait
							// and their own Url as the click monitor, and no exposure URL is set.
							// The other contents take the form's brand, portrait and both monitor
							// URLs.
							if(item.IsDepend)
							{
								amaterial.Brand = item.Brand;
								amaterial.UserPortrait = DataHelper.GetImageUrl(this.MyValue.AccountId, item.UserPortrait, 4);
								amaterial.MonitorUrl = item.Url;
							}
							else
							{
								amaterial.Brand = brand;
								amaterial.UserPortrait = userPortrait;
								amaterial.MonitorUrl = MonitorUrl;
								amaterial.ExposureUrl = MonitorUrl2;
							}

						// One edit is made per group. Each gets its own copy of the material, so
						// the per-group Url set below does not overwrite the others. The group's
						// delivery URL wins, and the form URL is used when that URL is empty.
						foreach (long i in index)
						{
							//投放角色Url
							string Surl = DataHelper.GetDeliveryUrl(this.MyValue.AccountId, i);

							IdeaEdit m = new IdeaEdit()
							{
								PlanId = this.MyValue.PlanId,
								GroupId = i,
								IdeaName = item.Name,
								Pause = state,
								IdeaType = 0,
								Materialstyle= item.IdeaTypeInt,
								Material = Copy(amaterial)
							};

							m.Material.Url = string.IsNullOrEmpty(Surl) ? url : Surl;
							
							this.MyValue.ListEdit.Add(m);
						}
					}
				}
				else
				{
					#region 程序化

					// Programmatic mode always needs the form brand (1 to 11 characters) and
					// portrait, because it builds a single material for all contents.
					if (brand.Length > 11 || brand.Length <= 0)
					{
						result = Result.Fail("推广身份标签输入错误");
						return result;
					}

					if (string.IsNullOrEmpty(userPortrait))
					{
						result = Result.Fail("请选择推广身份");
						return result;
					}
					string atitle = this.JwTextBox_HalfName.Text;
					string name = this.JwTextBox_Name.Text;
					// The name is measured in Encoding.Default bytes and may be at most 100.
					int length = System.Text.Encoding.Default.GetByteCount(name);
					if (length < 0 || length > 100)
					{
						result = Result.Fail("创意名称为0~100字符（推广组类型为搜索蜂窗不能大于26字符!）");
						return result;
					}

					// The title box must give at least one line and no more than the title limit.
					// Each trimmed line must be 1 to 60 bytes, so a 61-character ASCII line fails.
					List<String> title = JwTextBox_Title.GetLinesText(true);

					if (title == null || title.Count == 0 || title.Count > MaterialStyleHelper.ProgramIdeaTitleCountLimit.Max)
					{
						result = Result.Fail("创意标题为1~20行");
						return result;
					}
					for (int i = 0; i < title.Count; i++)
					{
						string s = title[i].Trim();

						int l = System.Text.Encoding.Default.GetByteCount(s);
						if (l <= 0 || l > 60)
						{
							result = Result.Fail("创意标题第" + (i + 1).ToString() + "行为1~60字符");
							return result;
						}
					}

					//图组
					List<string> singlepic = new List<string>();
					List<string> largepic = new List<string>();
					List<string> package3pic = new List<string>();

					//视频
					List<string> hoziontal = new List<string>();
					List<string> vertical = new List<string>();

					// Contents are sorted by style: 0 goes to single pictures, 1 to large
					// pictures, 2 to three-picture sets and 3 to videos. Contents with any other
					// style are ignored.
					foreach (IdeaContent o in IdeaContents)
					{
						if (o.IdeaTypeInt == 0)
						{
							string p1 = string.Empty;
							if (!string.IsNullOrEmpty(p1 = DataHelper.GetImageUrl(this.MyValue.AccountId, o.Image1Path, o.IdeaTypeInt)))
							{
								singlepic.Add(p1);
							}
						}
						else if (o.IdeaTypeInt == 1)
						{
							string p1 = string.Empty;
							if (!string.IsNullOrEmpty(p1 = DataHelper.GetImageUrl(this.MyValue.AccountId, o.Image1Path, o.IdeaTypeInt)))
							{
								largepic.Add(p1);
							}
						}
						else if (o.IdeaTypeInt == 2)
						{
							string p1 = DataHelper.GetImageUrl(this.MyValue.AccountId, o.Image1Path, o.IdeaTypeInt);
							string p2 = DataHelper.GetImageUrl(this.MyValue.AccountId, o.Image2Path, o.IdeaTypeInt);
							string p3 = DataHelper.GetImageUrl(this.MyValue.AccountId, o.Image3Path, o.IdeaTypeInt);

							// A three-picture set is kept only when all three images resolve, and
							// its URLs are then joined with ";".
							if (!string.IsNullOrEmpty(p1) && !string.IsNullOrEmpty(p2) && !string.IsNullOrEmpty(p3))
								package3pic.Add(p1 + ";" + p2 + ";" + p3);
						}
						else if (o.IdeaTypeInt == 3)
						{
							// The size of Image2Path decides the orientation, and Image2 to
							// Image13 are resolved and passed in that order to SetImageUrl as
							// twelve cover slots.
							QuaveNor.Thumbnail.Size itemsize = MaterialHelper.GetImageSize(o.Image2Path);

							string imageUrl = SetImageUrl(new List<string>(12) { 
								this.GetImage(o.Image2,o.IdeaTypeInt),
								this.GetImage(o.Image3,o.IdeaTypeInt),
						this.GetImage(o.Image4,o.IdeaTypeInt),
						this.GetImage(o.Image5,o.IdeaTypeInt),
						this.GetImage(o.Image6,o.IdeaTypeInt),
						this.GetImage(o.Image7,o.IdeaTypeInt),
						this.GetImage(o.Image8,o.IdeaTypeInt),
						this.GetImage(o.Image9,o.IdeaTypeInt),
						this.GetImage(o.Image10,o.IdeaTypeInt),
						this.GetImage(o.Image11,o.IdeaTypeInt),
						this.GetImage(o.Image12,o.IdeaTypeInt),
						this.GetImage(o.Image13,o.IdeaTypeInt) }, itemsize.Width, itemsize.Height);

							long? vid;

							if (o.VideoID != null && o.VideoID != 0)
								vid = o.VideoID;
							else if(!string.IsNullOrEmpty(o.VideoUri))
								vid = Prilarix.Common.MyConvert.ToNullableLong(DataHelper.GetVideoUrl(this.MyValue.AccountId, o.VideoUri)?.Key);
							else
								vid = null;

							if (vid == null || vid == 0)
							{
								result = Result.Fail("请选择视频");
								return result;
							}

							List<KeyValueItem> kvs = DataHelper.GetVideoValue(this.MyValue.AccountId, vid);

							// The video title is the Value of the first item returned for this
							// video id, or null when nothing is returned.
							string name1 = kvs?.FirstOrDefault()?.Value;

							// The entry goes to the vertical list when the image is taller than it
							// is wide, and to the horizontal list otherwise, including a square
							// image. The doubled braces in the format string produce literal
							// braces: title "clip", id 42 and image "a,b" give {
							// "title":"clip","id":42 ,"image":"a,b" } with surrounding spaces.
							if (itemsize.Width < itemsize.Height)
							{
								vertical.Add(String.Format(" {{ \"title\":\"{0}\",\"id\":{1} ,\"image\":\"{2}\" }} ", name1, vid.Value, imageUrl));
							}
							else
							{
								hoziontal.Add(String.Format(" {{ \"title\":\"{0}\",\"id\":{1} ,\"image\":\"{2}\" }} ", name1, vid.Value, imageUrl));
							}
						}
					}

					// Each count is checked against its MaterialStyleHelper limit; the horizontal
					// and vertical videos share one limit.
					if (singlepic.Count > MaterialStyleHelper.ProgramIdeaSmallImageCountLimit.Max)
					{
						result = Result.Fail("每个广告单元最多允许上传" + MaterialStyleHelper.ProgramIdeaSmallImageCountLimit.Max + "张单图图片");
						return result;
					}
					if (largepic.Count > MaterialStyleHelper.ProgramIdeaBigImageCountLimit.Max)
					{
						result = Result.Fail("每个广告单元最多允许上传" + MaterialStyleHelper.ProgramIdeaBigImageCountLimit.Max + "张大图图片");
						return result;
					}
					if (package3pic.Count > MaterialStyleHelper.ProgramIdeaThreeImageCountLimit.Max)
					{
						result = Result.Fail("每个广告单元最多允许上传" + MaterialStyleHelper.ProgramIdeaThreeImageCountLimit.Max + "张三图图片");
						return result;
					}
					if (hoziontal.Count + vertical.Count > MaterialStyleHelper.ProgramIdeaVideoCountLimit.Max)
					{
						result = Result.Fail("每个广告单元最多允许上传" + MaterialStyleHelper.ProgramIdeaVideoCountLimit.Max + "个视频");
						return result;
					}

					foreach (long i in index)
					{
						IdeaEdit m = new IdeaEdit()
						{
							PlanId = this.MyValue.PlanId,
							GroupId = i,
							IdeaName = name.Trim(),
							Pause = state,
							Material = new Material
							{
								Brand = brand,
								UserPortrait = userPortrait,
								Subtitle = atitle.Trim(),
								Elements = new Elements
								{
									SinglePic = singlepic.ToArray(),
									LargePic = largepic.ToArray(),
									Package3Pic = package3pic.ToArray(),
									HorizontalVideos = hoziontal.ToArray(),
									VerticalVideos = vertical.ToArray(),
									Titles = title.ToArray()
								},
								UlkUrl = ul,
								UlkScheme = sc
							}
						};

						// MyValue.Type is refreshed from the selector before it decides whether
						// the landing-page URL is added.
						MyValue.Type = JwGroupBox_Type.GetSelectedKey<int>();
						// Msubject 2 or 3 gives style 113 with no monitor URLs or landing URL. Any
						// other value gives style 114 with both monitor URLs and the group's
						// delivery URL, or the form URL when that is empty. Both cases set
						// IdeaType to 1.
						if (this.Msubject == 3 || this.Msubject == 2)
						{
							//视频
							m.IdeaType = 1;
							m.Materialstyle = 113;
						}
						else
						{
							string ur = DataHelper.GetDeliveryUrl(this.MyValue.AccountId, i);
							m.IdeaType = 1;
							m.Materialstyle = 114;
							m.Material.MonitorUrl = MonitorUrl;
							m.Material.ExposureUrl = MonitorUrl2;
							m.Material.Url = string.IsNullOrEmpty(ur) ? url : ur;
						}
						// Unlike the per-content mode, this mode adds NaUrl only for type 3.
						if (MyValue.Type == 3)
						{
							if (!string.IsNullOrWhiteSpace(this.JwTextBox_naUrl.Text))
							{
								if (!StringHelper.IsHttpHeader(this.JwTextBox_naUrl.Text))
								{
									result = Result.Fail("承接页url输入不正确");
									return result;
								}
								m.Material.NaUrl = this.JwTextBox_naUrl.Text;
							}
						}

						this.MyValue.ListEdit.Add(m);
					}
					#endregion
				}

				// Every edit goes into one SelectedIndex together with the account id, and that
				// single SelectedIndex is returned as the success value.
				SelectedIndex<IdeaEdit> Index = new SelectedIndex<IdeaEdit>(9, MyValue.AccountId, MyValue.ListEdit);
				result = Result.Success(new List<SelectedIndex<IdeaEdit>>() { Index });
			}
			catch (Exception ex)
			{
				Log.Error("获取值", ex);
				result = Result.Fail("控件异常");
			}
			return result;
		}

		/// <summary>
		/// 拷贝物料子类
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		private Material Copy(Material i)
		{
			// Makes a new Material with the listed fields copied one by one. The Pictures array is
			// shared with the source rather than duplicated. Url is not copied, because the caller
			// sets it per group.
			try
			{
				Material m = new Material()
				{
					Title = i.Title,
					Pictures = i.Pictures,
					Videoid = i.Videoid,

					Brand = i.Brand,
					UserPortrait = i.UserPortrait,
					MonitorUrl = i.MonitorUrl,
					ExposureUrl = i.ExposureUrl,

					Poster = i.Poster,
					Subtitle = i.Subtitle,
					VideoText1 = i.VideoText1,
					VideoText2 = i.VideoText2,
					Posterid = i.Posterid,
					HorizontalCover = i.HorizontalCover,
					HorizontalCoverId = i.HorizontalCoverId,
					NaUrl = i.NaUrl,
					UlkUrl = i.UlkUrl,
					UlkScheme = i.UlkScheme,
				};
				return m;
			}
			catch (Exception ex)
			{
				Log.Error("复制物料", ex);
				return null;
			}
		}
		#endregion

		#region 设置值
		/// <summary>
		/// Reads only the first SelectedIndex, and returns early when it has no edits or no plan is
		/// found for the first edit's group. The account is selected first because its handler,
		/// whenever the selection changes, reloads plans and clears the plan, groups and brand.
		/// Plan, group and brand are therefore set after it.
		/// </summary>
		public void SetValue(List<SelectedIndex<IdeaEdit>> data)
		{
			try
			{
				if (data == null)
				{
					return;
				}

				if (data[0].keys ==null || data[0].keys.Count == 0)
				{
					return;
				}

				this.JwComboBox_Account.SetSelectedByKey(new string[1] { data[0].accId.ToString() });
				long aid = data[0].accId;

				long gid = data[0].keys[0].GroupId.Value;

				List<KeyValueItem> plan = DataHelper.GetPlanByGroup(aid, gid);

				if (plan == null || plan.Count == 0)
				{
					return;
				}

				// The plan id comes from the plan item's Tag. The single group entry is keyed by
				// the first edit's GroupId and labelled with this plan Value.
				string id = plan[0].Tag.ToString();
				string value = plan[0].Value;

				JwComboBox_Plan.SetSelectedByKey(new string[] { id });

				List<KeyValueItem> group = new List<KeyValueItem>()
				{
					new KeyValueItem()
					{
						Key=gid.ToString(),
						Value=value
					}
				};

				JwSelectBox_Group.SetItemsSource(group, false);

				GetGroupPin(new List<long>() { gid });

				List<IdeaEdit> list = data[0].keys;

				// Edits without a material are removed from the caller's own list before the
				// contents are rebuilt.
				list.RemoveAll(m => m.Material == null);

				// Edits are grouped by brand. The first brand shared by two or more edits becomes
				// the form brand, and its items are non-dependent. Any other brand keeps its own
				// brand and is marked IsDepend.
				var group1 = list.GroupBy(s => s.Material.Brand);

                string brand = "";
                string Url = "";
                string Userpi = "";
                bool formBrandSet = false;
                IdeaContents.Clear();

                foreach (var group2 in group1)
				{
					List<IdeaEdit> listgr = group2.ToList();

					if (listgr.Count > 1 && !formBrandSet)
					{
						brand = listgr[0].Material.Brand;
						Url = listgr[0].Material.MonitorUrl;
						Userpi = listgr[0].Material.UserPortrait;
						formBrandSet = true;
						foreach (IdeaEdit entity in listgr)
						{
							IdeaContent content = CopyAssetsToIdeaContent(entity);
							content.IsDepend = false;
							IdeaContents.Add(content);
						}
					}
					else
					{
						foreach (IdeaEdit entity in listgr)
						{
							IdeaContent content = CopyAssetsToIdeaContent(entity);
							content.IsDepend = true;
							IdeaContents.Add(content);
						}
					}
				}

				// When no brand is shared by two or more edits, brand, portrait and monitor URL
				// stay empty, and every content is marked dependent.
				ModuleBrand.SetSource(brand, Userpi);

				this.JwComboBox_clickMonitorUrl.Text = Url;
			}
			catch (Exception ex)
			{
				Log.Error("设置值", ex);
			}
		}

		/// <summary>
		/// 映射
		/// </summary>
		private IdeaContent CopyAssetsToIdeaContent(IdeaEdit a)
		{
			// Copies the brand, portrait, monitor URL, title, name, style and video id. The
			// style's description text comes from the enum manager. Up to the first three pictures
			// fill Image1Url to Image3Url and make those slots visible. Returns null on an
			// exception.
			try
			{
				IdeaContent b = new IdeaContent();

				b.Brand = a.Material.Brand;
				b.UserPortrait = a.Material.UserPortrait;
				b.Url = a.Material.MonitorUrl;

				b.IdeaTitle = a.Material.Title;
				b.Name = a.IdeaName;

				b.IdeaTypeInt = Prilarix.Common.MyConvert.ToInt(a.Materialstyle.Value,0);

				b.IdeaType = QuaveNor.BaiduFeedEnumManager.GetDescByCode(QuaveNor.BaiduFeedEnum.创意样式类型,b.IdeaTypeInt);

				if (a.Material.Pictures != null)
				{
					if (a.Material.Pictures.Length >= 1)
					{
						b.Image1Url = a.Material.Pictures[0].Image;
						b.Image1Visiable = true;
					}
					if (a.Material.Pictures.Length >= 2)
					{
						b.Image2Url = a.Material.Pictures[1].Image;
						b.Image2Visiable = true;
					}
					if (a.Material.Pictures.Length >= 3)
					{
						b.Image3Url = a.Material.Pictures[2].Image;
						b.Image3Visiable = true;
					}
				}
				b.VideoID = a.Material.Videoid;

				return b;
			}
			catch (Exception ex)
			{
				Log.Error("映射", ex);
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Returns false when any content, including the one being edited, already has the given
		/// name.
		/// </summary>
		private bool CheckEditName(string arg)
		{
			if (IdeaContents.Find(m => m.Name.Equals(arg)) != null)
			{
				return false;
			}

			return true;
		}

		#region 视频封面加载
		/// <summary>
		/// 视频缩略图加载
		/// </summary>
		/// <param name="image"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		public string GetImage(string image, int style)
		{
			// An empty image returns null, so SetImageUrl skips that slot. Any other image is
			// converted to a URL for the current account and style.
			if (string.IsNullOrEmpty(image))
			{
				return null;
			}

			//返回原图
			return DataHelper.GetImageUrl(this.MyValue.AccountId, image, style);
		}

		/// <summary>
		/// 设置图片
		/// </summary>
		/// <param name="urls"></param>
		/// <returns></returns>
		public string SetImageUrl(List<string> urls, int Width, int Height)
		{
			// A landscape size (width greater than height) joins only slots 0 to 5 with commas.
			// Otherwise slots 6 to 11 are joined as well, with a ";" before slot 6 and commas
			// between the rest. Slots 0, 1 and 6 filled give "u0,u1;u6". An empty slot 0 with a
			// filled slot 1 gives ",u1", since adding to null starts from an empty string. An
			// empty list returns null. Fewer than 12 slots throws on the portrait path.
			string url = null;

			if (urls.Count == 0)
			{
				return null;
			}

			if (Width > Height)
			{
				if (!string.IsNullOrEmpty(urls[0]))
				{
					url = urls[0];
				}
				if (!string.IsNullOrEmpty(urls[1]))
				{
					url += "," + urls[1];
				}
				if (!string.IsNullOrEmpty(urls[2]))
				{
					url += "," + urls[2];
				}
				if (!string.IsNullOrEmpty(urls[3]))
				{
					url += "," + urls[3];
				}
				if (!string.IsNullOrEmpty(urls[4]))
				{
					url += "," + urls[4];
				}
				if (!string.IsNullOrEmpty(urls[5]))
				{
					url += "," + urls[5];
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(urls[0]))
				{
					url = urls[0];
				}
				if (!string.IsNullOrEmpty(urls[1]))
				{
					url += "," + urls[1];
				}
				if (!string.IsNullOrEmpty(urls[2]))
				{
					url += "," + urls[2];
				}
				if (!string.IsNullOrEmpty(urls[3]))
				{
					url += "," + urls[3];
				}
				if (!string.IsNullOrEmpty(urls[4]))
				{
					url += "," + urls[4];
				}
				if (!string.IsNullOrEmpty(urls[5]))
				{
					url += "," + urls[5];
				}
				if (!string.IsNullOrEmpty(urls[6]))
				{
					url += ";" + urls[6];
				}
				if (!string.IsNullOrEmpty(urls[7]))
				{
					url += "," + urls[7];
				}
				if (!string.IsNullOrEmpty(urls[8]))
				{
					url += "," + urls[8];
				}
				if (!string.IsNullOrEmpty(urls[9]))
				{
					url += "," + urls[9];
				}
				if (!string.IsNullOrEmpty(urls[10]))
				{
					url += "," + urls[10];
				}
				if (!string.IsNullOrEmpty(urls[11]))
				{
					url += "," + urls[11];
				}
			}

			return url;
		}
		#endregion

		/// <summary>
		/// Holds the form's selection while GetValue builds edits. Type starts at 1, so picking
		/// type 1 first makes JwGroupBox_Type_Selected return early.
		/// </summary>
		public class Value
		{
			public long AccountId { get; set; }

			public int Type { get; set; } = 1;

			public long PlanId { get; set; }

			public List<IdeaEdit> ListEdit { get; set; } = new List<IdeaEdit>();
		}
	}
}
