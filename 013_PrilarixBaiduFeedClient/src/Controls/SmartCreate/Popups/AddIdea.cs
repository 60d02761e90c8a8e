/*
 * This popup lets the user build either a custom idea or a programmed idea in one of two child
 * editors, chosen with the idea-type group box. On submit it checks the visible editor's content
 * and builds a SmartCreateIdeaModel from it. In normal mode the model goes into the shared
 * PreviewItemData.IdeaData dictionary and listeners are notified; in temp mode it goes into the
 * list stored through DataManager.Methods; in batch-edit mode it is written into the preview item
 * model the caller passed in. Callers set the model level, and usually the account ids, before
 * SetValue, because SetValue and both submit paths read modelLevel.Operation and
 * modelLevel.IdeaModel.
 */
using Prilarix.Baidu.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using EIdeaStyle = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum.EType.EIdeaStyle;
using EIdeaType = Prilarix.Baidu.Feed.Client.Enum.EIdeaType;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups
{
	/// <summary>
	/// AddIdea.xaml 的交互逻辑
	/// </summary>
	public partial class AddIdea : SmartCreateControlPopup, IResultFilter<SmartCreateIdeaModel>
	{
		/// <summary>
		/// Raised with a message string when an edit removes the old entry from
		/// PreviewItemData.IdeaData before the new one is added.
		/// </summary>
		public event Action<string> IdeaDeleteEvent;
		public event Action<ModelLevel> ListChangedDeleteEvent;
		/// <summary>
		/// Raised after a normal-mode save, once the new idea is in PreviewItemData.IdeaData.
		/// </summary>
		public event Action ListCountRefreshEvent;
		/// <summary>
		/// Raised with the newly saved model after a normal-mode save, just before
		/// ListCountRefreshEvent.
		/// </summary>
		public event Action<SmartCreateIdeaModel> ListDeleteEvent;
		/// <summary>
		/// SwitchIdeaType overwrites this with the selected group-box key on every switch.
		/// </summary>
		public int idea_Type = 0;//自定义创意与程序化创意切换的标志（用于物料更新）
		/// <summary>
		/// Set by SetAccids, which also forwards the same list to both editors.
		/// </summary>
		public List<long> accids = new List<long>();
		/// <summary>
		/// SwitchIdeaType replaces the contents with whichever of the keys 0 and 1 was not
		/// selected, so selecting 0 leaves { 1 } and selecting 1 leaves { 0 }.
		/// </summary>
		List<int> tabIndexs = new List<int>() { 1 };//物料的类型列表
		public ModelLevel modelLevel { get; set; }//保存新建或编辑状态的model
		SmartCreateIdeaModel curr = new SmartCreateIdeaModel();//修饰后的创意model
		/// <summary>
		/// CheckIdeaName rejects names already in this list, and SwitchIdeaType empties it on every
		/// type switch.
		/// </summary>
		List<IdeaContent> existent = new List<IdeaContent>();//物料列表已有的数据

		//用于批量修改的
		private bool isBatchEdit = false;//判断是不是批量修改单个创意
		/// <summary>
		/// Set by SetTempHaid; both submit paths then save into the stored temp list and close with
		/// Close(true) instead of closing the drawer.
		/// </summary>
		private bool isTemp = false;
		/// <summary>
		/// SetTempName replaces this with the caller's object, so batch-edit submits write their
		/// result straight into that caller-held instance.
		/// </summary>
		SmartCreatePreviewItemModel previewItemModel = new SmartCreatePreviewItemModel();//用于批量修改
		private string Name = "添加创意";

		/// <summary>
		/// Each read builds a new, empty Result; GetValue returns it unchanged.
		/// </summary>
		public Result<SmartCreateIdeaModel> Result => new Result<SmartCreateIdeaModel>();

		public AddIdea()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it subscribes to the named controls that
			// it creates.
			InitControl();
		}

		/// <summary>
		/// Wires every handler once; running it again would subscribe each handler a second time
		/// and double every reaction.
		/// </summary>
		public void InitControl()
		{
			// A selection change re-routes the editors through SwitchIdeaType.
			JwGroupBox_IdeaType.Selected += SwitchIdeaType;               //选择创意类型，变化的event
			CustomIdeasName.CheckName += CheckIdeaName;                   //自定义创意，提交是检查的
			CustomIdeasName.isVisiEvent += ChangeStackVisi;               //自定义创意，物料类型变化时
			// Cancel closes either the drawer or this popup, depending on the batch and temp
			// flags.
			JwButton_Cancle.Click += JwDrawer_SelectedItem;
			CustomIdeasName.ErrorStringEvent += ShowErrorLayer;           //显示报错事件

			ProgrammedIdeaName.CheckName += CheckIdeaName;                   //程序化创意
			ProgrammedIdeaName.isVisiEvent += ChangeStackVisi;
			ProgrammedIdeaName.ErrorStringEvent += ShowErrorLayer;

			// The main submit dispatches to CustomSubmit or ProgrammedSubmit by the selected type;
			// the buttons below call the editors' own methods directly.
			JwButton_Submit.Click += StartCommitIdea;
			JwButtonCustom_Submit.Click += CustomIdeasName.AddIdeas_Click;
			JwButtonCustom_Cancle.Click += CustomIdeasName.ResetToDefaultStyle;
			JwButtonProgramming_Submit.Click += ProgrammedIdeaName.SaveIdea_Click;
			JwButtonProgramming_Cancle.Click += ProgrammedIdeaName.UpdateLog_Click;
		}

		/// <summary>
		/// Loads the idea being edited from PreviewItemData.IdeaData, looked up by its template
		/// name, into the matching editor. It copies each ImageItem list and each IdeaContent
		/// first, so changes made in the editor do not touch the stored entry until submit. If the
		/// name is not found, nothing is loaded; any exception is logged.
		/// </summary>
		public void SetEditRefresh()
		{
			try
			{
				if (PreviewItemData.IdeaData.TryGetValue(modelLevel.IdeaModel.TemplateName, out var temp))
				{
					Dictionary<int, List<ImageItem>> temp1 = new Dictionary<int, List<ImageItem>>();
					List<IdeaContent> temp2 = new List<IdeaContent>();

					foreach (var temp3 in temp.KeyIdeaValuePairs)
					{
						List<ImageItem> temp4 = new List<ImageItem>();
						temp3.Value.ForEach(item =>
						{
							temp4.Add(item.Copy());
						});
						temp1.Add(temp3.Key, temp4);
					}

					foreach (var temp5 in temp.IdeaContents)
					{
						temp2.Add(temp5.Copy(false));
					}

					// IdeaType 0 loads the custom editor and 1 the programmed one; any other value
					// loads neither.
					if (temp.IdeaType == 0)
					{
						CustomIdeasName._materialCache = temp1;
						CustomIdeasName.IdeaList_Content.datas = temp2;
						CustomIdeasName.IdeaList_Content.SetValue(temp2);
						CustomIdeasName.draftName.Text = temp.TemplateName;
					}
					else if (temp.IdeaType == 1)
					{
						ProgrammedIdeaName._materialCache = temp1;
						ProgrammedIdeaName.IdeaList_Content.datas = temp2;
						ProgrammedIdeaName.IdeaList_Content.SetValue(temp2);

						ProgrammedIdeaName.draftName.Text = temp.TemplateName;
						ProgrammedIdeaName.JwTextBox_Name.SetText(modelLevel.IdeaModel.ProgrammingName);
						// Titles are appended one per line, with a CRLF before each title once the
						// box has text; for example, ["A","B"] in an empty box gives "A\r\nB".
						if (modelLevel.IdeaModel.ProgrammingTitle != null)
						{
							foreach (var i in modelLevel.IdeaModel.ProgrammingTitle)
							{
								if (ProgrammedIdeaName.JwTextBox_Title.Text != "")
								{
									ProgrammedIdeaName.JwTextBox_Title.Text += "\r\n" + i;
								}
								else
								{
									ProgrammedIdeaName.JwTextBox_Title.Text += i;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogUtils.Error("创意预览数据回显失败", ex);
			}
		}

		/// <summary>
		/// 批量修改时保存当前值
		/// </summary>
		/// <param name="keyIdea"></param>
		public void SetPreviewEditRefresh(SmartCreateIdeaModel keyIdea)
		{
			try
			{
				if (keyIdea.IdeaType == 0)
				{
					CustomIdeasName._materialCache = keyIdea.KeyIdeaValuePairs;
					// Clears any selection left in the custom list before the new contents are
					// set.
					CustomIdeasName.IdeaList_Content.SelectedItems().Clear();
					CustomIdeasName.IdeaList_Content.datas = keyIdea.IdeaContents;
					CustomIdeasName.IdeaList_Content.SetValue(keyIdea.IdeaContents);
					CustomIdeasName.draftName.Text = keyIdea.TemplateName;
				}
				else if (keyIdea.IdeaType == 1)
				{
					ProgrammedIdeaName._materialCache = keyIdea.KeyIdeaValuePairs;
					ProgrammedIdeaName.IdeaList_Content.datas = keyIdea.IdeaContents;
					ProgrammedIdeaName.IdeaList_Content.SetValue(keyIdea.IdeaContents);
					ProgrammedIdeaName.draftName.Text = keyIdea.TemplateName;
					ProgrammedIdeaName.JwTextBox_Name.SetText(modelLevel.IdeaModel.ProgrammingName);
					if (modelLevel.IdeaModel.ProgrammingTitle != null)
					{
						foreach (var i in modelLevel.IdeaModel.ProgrammingTitle)
						{
							if (ProgrammedIdeaName.JwTextBox_Title.Text != "")
							{
								ProgrammedIdeaName.JwTextBox_Title.Text += "\r\n" + i;
							}
							else
							{
								ProgrammedIdeaName.JwTextBox_Title.Text += i;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogUtils.Error("创意预览-批量操作-修改数据回显", ex);
			}
		}

		/// <summary>
		/// Preview批量修改单个创意时临时关闭提交和取消按钮，并保存传过来的model
		/// </summary>
		public void SetTempName(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
		{
			isBatchEdit = true;
			SetButton(ButtonType.Submit, Visibility.Collapsed);
			SetButton(ButtonType.Cancel, Visibility.Collapsed);
			previewItemModel = smartCreatePreviewItemModel;
		}

		/// <summary>
		/// 临时关闭submit和cancel按钮，用户关闭和提交创意写临时文件
		/// </summary>
		public void SetTempHaid()
		{
			isTemp = true;
			SetButton(ButtonType.Submit, Visibility.Collapsed);
			SetButton(ButtonType.Cancel, Visibility.Collapsed);
		}

		/// <summary>
		/// Must be called before SetValue or a submit, because both dereference modelLevel.
		/// </summary>
		public void SetModelLevel(ModelLevel _model)
		{
			modelLevel = _model;
			CustomIdeasName.SetModelLevel(_model);
			ProgrammedIdeaName.SetModelLevel(_model);
		}

		public void SetAccids(List<long> _accids)
		{
			accids = _accids;
			CustomIdeasName.SetAccountIds(_accids);
			ProgrammedIdeaName.SetAccountIds(_accids);
		}

		/// <summary>
		/// In normal mode only the drawer is closed; in batch or temp mode the popup itself is
		/// closed with Close(true).
		/// </summary>
		private void JwDrawer_SelectedItem(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!isBatchEdit && !isTemp)
					mJwDrawer.Close();
				else Close(true);
			}
			catch (Exception ex)
			{
				LogUtils.Error("创意预览数据回显失败", ex);
			}
		}

		private void StartCommitIdea(object sender, RoutedEventArgs e)
		{
			try
			{
				// Key 0 is custom; every other key goes to the programmed path.
				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
					CustomSubmit();
				else ProgrammedSubmit();
			}
			catch (Exception ex)
			{
				LogUtils.Error("自定义创意提交时出错", ex);
			}
		}

		/// <summary>
		/// Checks run in order and the first failure shows its message and returns without saving.
		/// The model is then saved to the dictionary, the temp list or the preview item, depending
		/// on the mode flags.
		/// </summary>
		private void ProgrammedSubmit()
		{
			try
			{
				// The content list and the material cache must both be non-empty.
				if (ProgrammedIdeaName.IdeaList_Content.GetValue().Data.Count < 1)
				{
					ShowErrorLayer("创意列表不能为空，请选择组件创建新创意");
					return;
				}
				if (ProgrammedIdeaName._materialCache.Count <= 0)
				{
					ShowErrorLayer("创意列表不能为空，请选择组件创建新创意");
					return;
				}
				string name = ProgrammedIdeaName.JwTextBox_Name.GetText();
				// The byte count uses Encoding.Default, so the same text can count differently
				// depending on the process's default encoding; an empty name (0 bytes) passes, and
				// the limit is 100 bytes.
				int name_BytesLength = System.Text.Encoding.Default.GetByteCount(name);
				if (name_BytesLength < 0 || name_BytesLength > 100)
				{
					ShowErrorLayer("程序化创意名称超出可输入范围(0-100字节),请重新填写");
					return;
				}
				// Between 1 and 6 title lines are required.
				List<string> title = ProgrammedIdeaName.JwTextBox_Title.GetLinesText(true);
				if (title == null || title.Count == 0 || title.Count > 6)
				{
					ShowErrorLayer("标题数不少于1个且不多于6个");
					return;
				}
				for (int i = 0; i < title.Count; i++)
				{
					// Each title is measured after Trim and must be 1 to 60 bytes; a
					// whitespace-only title trims to 0 bytes and fails, and the message numbers
					// titles from 1.
					string titlei = title[i].Trim();
					int titleLength = System.Text.Encoding.Default.GetByteCount(titlei);
					if (titleLength <= 0 || titleLength > 60)
					{
						ShowErrorLayer("第" + (i + 1) + "个标题超出可输入范围(0-60字节)");
						return;
					}
				}
				// An empty name is replaced by a prefix followed by the current local date
				// (yyMMdd) and time (hhmmss), so two saves in the same second produce the same
				// name.
				if (ProgrammedIdeaName.TextName == "")
					ProgrammedIdeaName.TextName = "未命名创意" + DateTime.Now.Date.ToString("yyMMdd") + DateTime.Now.TimeOfDay.ToString(@"hhmmss");

				if (!isBatchEdit && !isTemp)
				{
					// When adding, a name that is already a key in the shared dictionary is
					// rejected.
					if (modelLevel.Operation == EOperation.Add && PreviewItemData.IdeaData.TryGetValue(ProgrammedIdeaName.TextName, out var temp2))
					{
						ShowErrorLayer("名称已存在,请重新命名");
						return;
					}
					//编辑时执行替换
					if (modelLevel.Operation == EOperation.Edit)
					{
						// When editing: if the new name exists and equals the original name, the
						// old entry is removed so it can be re-added; if it exists under another
						// idea, the edit is rejected. If the name is not found, ccccc1 stays null
						// and the entry under the original name is removed, which makes this a
						// rename: editing "A" into an unused "B" removes "A" and later adds "B".
						if (PreviewItemData.IdeaData.TryGetValue(ProgrammedIdeaName.TextName, out var ccccc1) && ccccc1 != null)
						{
							if (ProgrammedIdeaName.TextName == modelLevel.IdeaModel.TemplateName)
							{
								PreviewItemData.IdeaData.Remove(modelLevel.IdeaModel.TemplateName);
								IdeaDeleteEvent?.Invoke("删除preview里的创意:" + ProgrammedIdeaName.TextName);
							}
							else
							{
								ShowErrorLayer("已存在该创意名称,请重新命名");
								return;
							}
						}
						if (ccccc1 == null)
						{
							PreviewItemData.IdeaData.Remove(modelLevel.IdeaModel.TemplateName);
							IdeaDeleteEvent?.Invoke("删除preview里的创意:" + modelLevel.IdeaModel.TemplateName);
						}
					}
					List<ModelLevel> temp3 = new List<ModelLevel>();
					// The stored temp list is only read when adding with the temp checkbox visible
					// and checked; the same condition guards the write below, so the list read
					// here is the one extended there.
					if (modelLevel.Operation == EOperation.Add && JwCheckBox_Temp.Visibility == Visibility.Visible
						&& JwCheckBox_Temp.IsChecked == true) //新建创意和暂存创意未选中也不保存里暂存文件
					{
						temp3 = MyJson.Deserialize<List<ModelLevel>>(DataManager.Methods.GetSmartCreatIdeaTempEvent(304));
						if (temp3 != null)
						{
							// Duplicates are checked only among stored entries of the same idea
							// type and SubjectType, against the trimmed name.
							foreach (var itemxx in temp3.Where(x => x.IdeaModel.IdeaType == (int)EIdeaType.ProgrammedIdea
							&& x.SubjectType == modelLevel.SubjectType).ToList())
							{
								if (itemxx.IdeaModel.TemplateName == ProgrammedIdeaName.TextName.Trim())
								{
									ShowErrorLayer("已存在该创意名称,请重新命名");
									return;
								}
							}
						}
						else
						{
							// A null deserialization result is treated as an empty list, so the
							// later Add has a list to extend.
							temp3 = new List<ModelLevel>();
						}
					}
					SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel(); //保存数据，程序化
					smartCreateIdeaModel.TemplateName = ProgrammedIdeaName.TextName;
					smartCreateIdeaModel.IdeaType = (int)EIdeaType.ProgrammedIdea;
					// The dictionary entry holds the editor's own content list and material cache
					// objects; the Copy below is what goes to ItemChanged and the temp list.
					smartCreateIdeaModel.IdeaContents = ProgrammedIdeaName.IdeaList_Content.datas;
					smartCreateIdeaModel.KeyIdeaValuePairs = ProgrammedIdeaName._materialCache;
					smartCreateIdeaModel.ProgrammingName = name;
					smartCreateIdeaModel.ProgrammingTitle = title;
					// Dictionary.Add throws on an existing key; the add and edit checks above
					// reject or remove that key first, and any throw is caught and logged below,
					// leaving the drawer open.
					PreviewItemData.IdeaData.Add(ProgrammedIdeaName.TextName, smartCreateIdeaModel);
					ModelLevel l = new ModelLevel();
					l = modelLevel.Copy();
					l.IdeaModel = smartCreateIdeaModel.Copy();
					// Reports the change at idea level with the copied ModelLevel; the two null
					// arguments are passed as given.
					PreviewItemData.ItemChanged(ProgrammedIdeaName.TextName, EDistributionLevel.Idea, null, null, l);
					ListDeleteEvent?.Invoke(smartCreateIdeaModel);
					ListCountRefreshEvent?.Invoke();

					if (modelLevel.Operation == EOperation.Add && JwCheckBox_Temp.Visibility == Visibility.Visible
						&& JwCheckBox_Temp.IsChecked == true) //新建创意和暂存创意未选中也不保存里暂存文件
					{
						temp3.Add(l);
						DataManager.Methods.SetSmartCreatIdeaTempEvent(304, MyJson.SerializeObject(temp3));
					}
					// The drawer closes only after the dictionary, the events and any temp write
					// have all completed.
					mJwDrawer.Close();
				}
				else if (isTemp)
				{
					// Temp mode: load the stored list and drop the entry being edited, matched by
					// its original template name, SubjectType and programmed type. Then reject the
					// new name if another remaining entry of the same type and subject uses it,
					// and otherwise append the new entry and save. For example, with "A" and "B"
					// stored, renaming "A" to "B" removes "A", finds "B", and returns before
					// anything is written.
					List<ModelLevel> temp4 = new List<ModelLevel>(); //保存临时文件
					temp4 = MyJson.Deserialize<List<ModelLevel>>(DataManager.Methods.GetSmartCreatIdeaTempEvent(304));
					temp4.RemoveAll(x => x.IdeaModel.TemplateName == modelLevel.IdeaModel.TemplateName &&
					x.SubjectType == modelLevel.SubjectType && x.IdeaModel.IdeaType == (int)EIdeaType.ProgrammedIdea);
					if (temp4 != null)
					{
						foreach (var itemxx in temp4.Where(x => x.IdeaModel.IdeaType == (int)EIdeaType.ProgrammedIdea
						&& x.SubjectType == modelLevel.SubjectType).ToList())
						{
							if (itemxx.IdeaModel.TemplateName == ProgrammedIdeaName.TextName.Trim())
							{
								ShowErrorLayer("已存在该创意名称,请重新命名");
								return;
							}
						}
					}
					SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel(); //程序化
					smartCreateIdeaModel.TemplateName = ProgrammedIdeaName.TextName;
					smartCreateIdeaModel.IdeaType = (int)EIdeaType.ProgrammedIdea;
					smartCreateIdeaModel.KeyIdeaValuePairs = ProgrammedIdeaName._materialCache;
					smartCreateIdeaModel.IdeaContents = ProgrammedIdeaName.IdeaList_Content.datas;
					smartCreateIdeaModel.ProgrammingName = name;
					smartCreateIdeaModel.ProgrammingTitle = title;
					ModelLevel lll = new ModelLevel();
					lll = modelLevel.Copy();
					lll.IdeaModel = smartCreateIdeaModel.Copy();
					temp4.Add(lll);
					DataManager.Methods.SetSmartCreatIdeaTempEvent(304, MyJson.SerializeObject(temp4));
					Close(true);
				}
				else
				{
					// Batch-edit mode: the preview item gets a copy of the model and a count
					// label; three contents give "共3种".
					SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel(); //程序化
					smartCreateIdeaModel.TemplateName = ProgrammedIdeaName.TextName;
					smartCreateIdeaModel.IdeaType = (int)EIdeaType.ProgrammedIdea;
					smartCreateIdeaModel.IdeaContents = ProgrammedIdeaName.IdeaList_Content.datas;
					smartCreateIdeaModel.KeyIdeaValuePairs = ProgrammedIdeaName._materialCache;
					smartCreateIdeaModel.ProgrammingName = name;
					smartCreateIdeaModel.ProgrammingTitle = title;
					previewItemModel.IdeaTemplate = smartCreateIdeaModel.Copy();
					previewItemModel.IdealContentStr = "共" + @smartCreateIdeaModel.IdeaContents.Count + "种";
					Close(true);
				}
			}
			catch (Exception ex)
			{
				LogUtils.Error("程序化创意提交失败", ex);
			}
		}

		/// <summary>
		/// Follows the same validation and save flow as ProgrammedSubmit, but without title checks.
		/// The name comes from the trimmed draft name and is limited to 200 bytes under
		/// Encoding.Default; here the temp list is read before the edit-replacement step rather
		/// than after it.
		/// </summary>
		private void CustomSubmit()
		{
			try
			{
				if (CustomIdeasName.IdeaList_Content.GetValue().Data.Count < 1)
				{
					ShowErrorLayer("创意列表不能为空，请选择组件创建新创意");
					return;
				}
				if (CustomIdeasName._materialCache.Count <= 0)
				{
					ShowErrorLayer("创意列表不能为空，请选择组件创建新创意");
					return;
				}
				CustomIdeasName.TextName = CustomIdeasName.draftName.Text.Trim();
				if (CustomIdeasName.TextName == "")
					CustomIdeasName.TextName = "未命名创意" + DateTime.Now.Date.ToString("yyMMdd") + DateTime.Now.TimeOfDay.ToString(@"hhmmss");

				if (System.Text.Encoding.Default.GetByteCount(CustomIdeasName.TextName) >200)
				{
					ShowErrorLayer("程序化创意名称超出可输入范围(0-100字节),请重新填写");
					return;
				}

				if (!isBatchEdit && !isTemp)
				{
					// When adding, a name already in the shared dictionary is rejected before the
					// temp list is read.
					if (modelLevel.Operation == EOperation.Add && PreviewItemData.IdeaData.TryGetValue(CustomIdeasName.TextName, out var temp2))
					{
						ShowErrorLayer("名称已存在,请重新命名");
						return;
					}

					//记录暂存的数据判断暂存的重复性
					List<ModelLevel> temp3 = new List<ModelLevel>();
					if (modelLevel.Operation == EOperation.Add && JwCheckBox_Temp.Visibility == Visibility.Visible
						&& JwCheckBox_Temp.IsChecked == true) //新建创意和暂存创意未选中也不保存里暂存文件
					{
						temp3 = MyJson.Deserialize<List<ModelLevel>>(DataManager.Methods.GetSmartCreatIdeaTempEvent(304));
						if (temp3 != null)
						{
							foreach (var itemxx in temp3.Where(x => x.IdeaModel.IdeaType == (int)EIdeaType.CustomIdeas &&
							x.SubjectType == modelLevel.SubjectType).ToList())
							{
								if (itemxx.IdeaModel.TemplateName == CustomIdeasName.TextName.Trim())
								{
									ShowErrorLayer("已存在该创意名称,请重新命名");
									return;
								}
							}
						}
						else
						{
							temp3 = new List<ModelLevel>();
						}
					}
					//编辑时执行替换
					if (modelLevel.Operation == EOperation.Edit)
					{
						// Same replace-or-rename rule as the programmed path: an identical name
						// replaces the entry, a name held by another idea is rejected, and an
						// unused name removes the entry under the original name.
						if (PreviewItemData.IdeaData.TryGetValue(CustomIdeasName.TextName, out var ccccc1) && ccccc1 != null)
						{
							if (CustomIdeasName.TextName == modelLevel.IdeaModel.TemplateName)
							{
								PreviewItemData.IdeaData.Remove(modelLevel.IdeaModel.TemplateName);
								IdeaDeleteEvent?.Invoke("删除preview里的创意:" + CustomIdeasName.TextName);
							}
							else
							{
								ShowErrorLayer("已存在该创意名称,请重新命名");
								return;
							}
						}
						if (ccccc1 == null)
						{
							PreviewItemData.IdeaData.Remove(modelLevel.IdeaModel.TemplateName);
							IdeaDeleteEvent?.Invoke("删除preview里的创意:" + modelLevel.IdeaModel.TemplateName);
						}
					}

					SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel(); //保存数据，自定义
					smartCreateIdeaModel.TemplateName = CustomIdeasName.TextName;
					smartCreateIdeaModel.IdeaType = (int)EIdeaType.CustomIdeas;
					smartCreateIdeaModel.KeyIdeaValuePairs = CustomIdeasName._materialCache;
					smartCreateIdeaModel.IdeaContents = CustomIdeasName.IdeaList_Content.datas;
					// The entry stores the editor's own cache and list objects; the stored-list
					// write and ItemChanged receive the copied ModelLevel.
					PreviewItemData.IdeaData.Add(CustomIdeasName.TextName, smartCreateIdeaModel);
					ModelLevel l = new ModelLevel();
					l = modelLevel.Copy();
					l.IdeaModel = smartCreateIdeaModel.Copy();
					PreviewItemData.ItemChanged(CustomIdeasName.TextName, EDistributionLevel.Idea, null, null, l);
					ListDeleteEvent?.Invoke(smartCreateIdeaModel);
					ListCountRefreshEvent?.Invoke();

					if (modelLevel.Operation == EOperation.Add && JwCheckBox_Temp.Visibility == Visibility.Visible
						&& JwCheckBox_Temp.IsChecked == true) //新建创意和暂存创意未选中也不保存里暂存文件
					{ //保存临时文件
						temp3.Add(l);
						DataManager.Methods.SetSmartCreatIdeaTempEvent(304, MyJson.SerializeObject(temp3));
					}
					mJwDrawer.Close();
				}
				else if (isTemp)
				{
					// Drops the edited entry from the stored list by its original name before the
					// duplicate check, so keeping the same name does not collide with itself.
					List<ModelLevel> temp4 = new List<ModelLevel>(); //保存临时文件
					temp4 = MyJson.Deserialize<List<ModelLevel>>(DataManager.Methods.GetSmartCreatIdeaTempEvent(304));
					temp4.RemoveAll(x => x.IdeaModel.TemplateName == modelLevel.IdeaModel.TemplateName&& 
					x.SubjectType == modelLevel.SubjectType&& x.IdeaModel.IdeaType == (int)EIdeaType.CustomIdeas);
					if (temp4 != null)
					{
						foreach (var itemxx in temp4.Where(x => x.IdeaModel.IdeaType == (int)EIdeaType.CustomIdeas &&
						x.SubjectType == modelLevel.SubjectType).ToList())
						{
							if (itemxx.IdeaModel.TemplateName == CustomIdeasName.TextName.Trim())
							{
								ShowErrorLayer("已存在该创意名称,请重新命名");
								return;
							}
						}
					}

					SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel(); //保存数据，自定义
					smartCreateIdeaModel.TemplateName = CustomIdeasName.TextName;
					smartCreateIdeaModel.IdeaType = (int)EIdeaType.CustomIdeas;
					smartCreateIdeaModel.KeyIdeaValuePairs = CustomIdeasName._materialCache;
					smartCreateIdeaModel.IdeaContents = CustomIdeasName.IdeaList_Content.datas;
					ModelLevel l = new ModelLevel();
					l = modelLevel.Copy();
					l.IdeaModel = smartCreateIdeaModel.Copy();
					temp4.Add(l);
					DataManager.Methods.SetSmartCreatIdeaTempEvent(304, MyJson.SerializeObject(temp4));
					Close(true);
				}
				else if (isBatchEdit)
				{
					SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel(); //保存数据，自定义
					smartCreateIdeaModel.TemplateName = CustomIdeasName.TextName;
					smartCreateIdeaModel.IdeaType = (int)EIdeaType.CustomIdeas;
					smartCreateIdeaModel.KeyIdeaValuePairs = CustomIdeasName._materialCache;
					smartCreateIdeaModel.IdeaContents = CustomIdeasName.IdeaList_Content.datas;
					previewItemModel.IdeaTemplate = smartCreateIdeaModel.Copy();
					previewItemModel.IdealContentStr = "共" + @smartCreateIdeaModel.IdeaContents.Count + "种";
					Close(true);
				}
			}
			catch (Exception ex)
			{
				LogUtils.Error("自定义创意提交失败", ex);
			}
		}

		/// <summary>
		/// Returns BigPic for every input; the argument is not read.
		/// </summary>
		private EIdeaStyle GetIdeaStyle(string data)
		{
			return EIdeaStyle.BigPic;
		}

		/// <summary>
		/// Shows the selected editor and hides the other. It moves the content list's update and
		/// delete handlers to the visible editor so only that editor reacts, shows the title column
		/// only for custom ideas, and sets the centre panels from that editor's current style.
		/// </summary>
		private void SwitchIdeaType(KeyValueItem data)
		{
			try
			{
				List<int> tempIndex = new List<int>(0) { 0, 1 };                                      //物料列表类型
				var selectedKey = JwGroupBox_IdeaType.GetSelectedKey<int>();
				if (selectedKey == 0)//自定义创意
				{
					CustomIdeasName.Visibility = Visibility.Visible;
					ProgrammedIdeaName.IdeaList_Content.UpdateIdeaEvent -= ProgrammedIdeaName.IdeaList_Content_UpdateIdeaEvent;
					ProgrammedIdeaName.IdeaList_Content.DeleteIdeaEvent -= ProgrammedIdeaName.IdeaList_Content_DeleteIdeaEvent;
					CustomIdeasName.IdeaList_Content.UpdateIdeaEvent += CustomIdeasName.IdeaList_Content_UpdateIdeaEvent;
					CustomIdeasName.IdeaList_Content.DeleteIdeaEvent += CustomIdeasName.IdeaList_Content_DeleteIdeaEvent;
					ProgrammedIdeaName.Visibility = Visibility.Collapsed;
					CustomIdeasName.IdeaList_Content.ShowTitleColumn(true);
					ChangeStackVisi(CustomIdeasName.JwGroupBox_Style.GetSelectedKey<int>() == (int)EIdeaStyle.Virtual);
				}
				else
				{
					CustomIdeasName.IdeaList_Content.UpdateIdeaEvent -= CustomIdeasName.IdeaList_Content_UpdateIdeaEvent;
					CustomIdeasName.IdeaList_Content.DeleteIdeaEvent -= CustomIdeasName.IdeaList_Content_DeleteIdeaEvent;
					ProgrammedIdeaName.IdeaList_Content.UpdateIdeaEvent += ProgrammedIdeaName.IdeaList_Content_UpdateIdeaEvent;
					ProgrammedIdeaName.IdeaList_Content.DeleteIdeaEvent += ProgrammedIdeaName.IdeaList_Content_DeleteIdeaEvent;
					CustomIdeasName.Visibility = Visibility.Collapsed;
					ProgrammedIdeaName.Visibility = Visibility.Visible;
					ProgrammedIdeaName.IdeaList_Content.ShowTitleColumn(false);
					ChangeStackVisi(ProgrammedIdeaName.JwGroupBox_Style.GetSelectedKey<int>() == (int)EIdeaStyle.Virtual);
				}

				idea_Type = selectedKey;
				// Removing the selected key leaves the other type in tempIndex; a key other than 0
				// or 1 removes nothing and leaves { 0, 1 }.
				tempIndex.Remove(selectedKey);

				tabIndexs.Clear();
				tabIndexs.AddRange(tempIndex);
				existent.Clear();
				// The programmed editor's list is emptied on every switch, including a switch to
				// the programmed type.
				ProgrammedIdeaName.IdeaList_Content.SetValue(null);
			}
			catch (Exception ex)
			{
				LogUtils.Error("切换创意类型时出错", ex);
			}
		}

		/// <summary>
		/// Returns the Result property, which is a new, empty Result on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<SmartCreateIdeaModel> GetValue()
		{
			return Result;
		}

		/// <summary>
		/// Stores data, refreshes both editors' logs, and selects the idea type. The type is
		/// selected before the edit data is loaded, so if the selection triggers SwitchIdeaType,
		/// its emptying of the programmed list runs before the load rather than after it.
		/// </summary>
		public void SetValue(SmartCreateIdeaModel data)
		{
			try
			{
				curr = data;
				CustomIdeasName.UpdateLog();
				ProgrammedIdeaName.UpdateLog();
				// A null data or an Add operation always starts on the custom type with nothing
				// loaded.
				if (data == null || modelLevel.Operation == EOperation.Add)
				{
					JwGroupBox_IdeaType.SetSelectedByKey(0);
				}
				else
				{
					JwGroupBox_IdeaType.SetSelectedByKey(modelLevel.IdeaModel.IdeaType);
					if (modelLevel.Operation == EOperation.Edit)
					{
						// In a normal edit, copies are loaded from the shared dictionary; in a
						// batch edit, the model-level idea is loaded directly without copying.
						if (!isBatchEdit)
							SetEditRefresh();

						if (isBatchEdit)
						{
							SetPreviewEditRefresh(modelLevel.IdeaModel);
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogUtils.Error("编辑预览创意时为组件赋值时出错", ex);
			}
		}

		/// <summary>
		/// Returns null unconditionally.
		/// </summary>
		public override IResult ResultFilter()
		{
			return null;
		}

		/// <summary>
		/// The virtual style shows the shared centre panel and hides both type-specific panels. Any
		/// other style hides the shared panel and shows only the panel for the selected idea type.
		/// The editors also call this through isVisiEvent when their style changes.
		/// </summary>
		private void ChangeStackVisi(bool isVirtual)
		{
			if (!isVirtual)
			{
				StackPanel_Center.Visibility = Visibility.Collapsed;
				if (JwGroupBox_IdeaType.GetSelectedKey<int>() == (int)EIdeaType.CustomIdeas)
				{
					StackPanelCustom_Center.Visibility = Visibility.Visible;
					StackPanelProgramming_Center.Visibility = Visibility.Collapsed;
				}
				else
				{
					StackPanelCustom_Center.Visibility = Visibility.Collapsed;
					StackPanelProgramming_Center.Visibility = Visibility.Visible;
				}
			}
			else
			{
				StackPanel_Center.Visibility = Visibility.Visible;
				StackPanelCustom_Center.Visibility = Visibility.Collapsed;
				StackPanelProgramming_Center.Visibility = Visibility.Collapsed;
			}
		}

		private void ShowErrorLayer(string str)
		{
			// A null or whitespace message hides the label, so editors can clear a shown error by
			// raising an empty string.
			if (!string.IsNullOrWhiteSpace(str))
			{
				JwLabel_Error.Content = str;
				JwLabel_Error.Visibility = Visibility.Visible;
			}
			else
			{
				JwLabel_Error.Content = str;
				JwLabel_Error.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Returns true when existent is empty or no entry's Name equals arg by ordinal,
		/// case-sensitive comparison; both editors use this through CheckName.
		/// </summary>
		private bool CheckIdeaName(string arg)
		{
			if (existent.Count == 0)
				return true;
			if (existent.Find(a => a.Name.Equals(arg)) != null)
				return false;
			return true;
		}
	}
}
