/*
 * Provides the edit panel for one or several selected ad groups. LoadData records the selection
 * and queues LoadDataTask. That task either clears the form, shows batch-edit placeholders, or
 * loads one group's row from BGroup into the controls. Edits to the name, price, pause state or
 * negative words pass EditCheck and are compared with the loaded values (OldItem, or nGroupRefresh
 * in batch mode) before UpdateColumn applies them. UpdateColumn updates each selected index in
 * parallel under a progress dialog, then marks the changed tree nodes and calls RefreshGrid. The
 * host must assign GetSelectedCount, GetExSelectedKey and RefreshGrid before any edit is made.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
	/// <summary>
	/// GroupEdit.xaml 的交互逻辑
	/// </summary>
	public partial class GroupEdit : System.Windows.Controls.UserControl
	{
		#region 声明

		/// <summary>
		/// Text used as the watermark and caption in every field when several groups are selected,
		/// marking the form as a batch edit.
		/// </summary>
		readonly string _Tips = "批量编辑";

		/// <summary>
		/// 刷新表格
		/// </summary>
		public Action RefreshGrid;

		/// <summary>
		/// 获取选定数量
		/// </summary>
		public Func<int> GetSelectedCount;
		/// <summary>
		/// 获取选定项
		/// </summary>
		public Func<GetExSelectedModel> GetExSelectedKey;

		/// <summary>
		/// Selection mode from the last LoadData call: true forces batch mode, and null with an
		/// empty key list clears the form.
		/// </summary>
		bool? _IsMuilty = false;
		/// <summary>
		/// Stays false while a load is pending, so EditCheck rejects the events raised while the
		/// controls are being filled.
		/// </summary>
		bool isloadok = false;

		/// <summary>
		/// Set at the end of Load; EditCheck requires it, so no edit is accepted before the
		/// handlers are wired.
		/// </summary>
		bool isWatermark = false;

		/// <summary>
		/// 当前选中项的键
		/// </summary>
		List<string> EKeys = new List<string>();

		/// <summary>
		/// Row of the single loaded group, or null in batch mode or when nothing is loaded; Name,
		/// Price and Pause compare against it to skip unchanged values.
		/// </summary>
		DataReaderItem? OldItem;
		/// <summary>
		/// Baseline for the name in batch mode, created fresh for each multi selection so Name only
		/// writes when the typed text differs from the last batch name applied.
		/// </summary>
		MGroup nGroupRefresh;
		LIFOTaskTimer LoadDataTimer;
		#endregion

		#region 生命周期
		/// <summary>
		/// Monitor object for LoadDataTask; it is only locked on.
		/// </summary>
		object _Lock = MyGuid.NewGuid();

		/// <summary>
		/// 构造函数
		/// </summary>
		public GroupEdit()
		{
			InitializeComponent();
			Load();
		}

		void Load()
		{
			MouseLeftButtonDown += GroupEdit_MouseLeftButtonDown;
			TextBox_Name.LostFocus += TextBox_Name_LostFocus;
			TextBox_Name.KeyDown += TextBox_Name_KeyDown;
			TextBox_Price.LostFocus += TextBox_Price_LostFocus;
			TextBox_Price.KeyDown += TextBox_Price_KeyDown;

			Button_NegativeWord.Content = "否定关键词";
			Button_NegativeWord.Click += Button_NegativeWord_Click;
			ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
			ComboBox_Pause.Selected += ComboBox_Pause_Selected;
			// The timer is built with LoadDataTask as its callback, so every LoadData request is
			// handled there.
			LoadDataTimer = new LIFOTaskTimer(LoadDataTask);
			isWatermark = true;
		}
		#endregion

		#region 点击事件

		#region 基本信息模块点击和编辑
		private void Button_NegativeWord_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The dialog receives the current keys and the account's negative-word limit.
				ModuleNegativeNew formnegative = new ModuleNegativeNew(EKeys, AccountHelper.GetNegativeWordsLimit);
				formnegative.MaxHeight = 680;
				// With several keys the dialog is seeded from the whole selection; with one key it
				// shows the first selected group's existing lists.
				if (EKeys.Count > 1)
				{
					var getselected = GetExSelectedKey?.Invoke();
					formnegative.SetMuiltyValue(getselected?.GetSelected, false);
				}
				else
				{
					var list = GetListFromClip();
					if (list != null)
					{
						MNegativeWords model = new MNegativeWords();
						// GetListFromClip returns the normal words first and the exact words
						// second, so indexes 0 and 1 both exist.
						model.NegativeWords.words = list[0];
						model.ExactNegativeWords.words = list[1];
						if (list != null)
						{
							formnegative.SetValue(model);
						}
					}
				}
				if (ShellWindow.PopupShowDialog("否定关键词列表", formnegative, Window.GetWindow(this)) == false)
				{
					return;
				}
				// A null Result.Data is reported as a custom matching syntax error, and nothing is
				// written.
				if (formnegative.Result.Data == null)
				{
					Dialogs.MessageHelper.ShowMessage("自定义匹配语法错误", "系统提示", false);
					return;
				}
				// UpdateColumn recognises this column by its Name and sends it to
				// BGroup.EditNegativeWordsNew instead of UpdataEditor.
				UpdateColumn(PlanEditor.NegativeWords, formnegative.Result.Data);
			}
			catch (Exception sex)
			{
				LogHelper.Log.Error("Button_NegativeWord_Click", sex);
			}
		}

		private void ComboBox_Pause_Selected(Prilarix.Control.JwComboBoxItem item)
		{
			try
			{
				if (EditCheck() == false)
				{
					return;
				}
				int pause = ComboBox_Pause.GetSelectedKey<int>();
				// If the chosen pause value equals the loaded one, nothing is written.
				if (OldItem != null)
				{
					if (pause == (int)OldItem.Value[GroupEditor.Pause])
					{
						return;
					}
				}
				UpdateColumn(GroupEditor.Pause, pause);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("ComboBox_Pause_Selected", ex);
			}
		}

		private void TextBox_Name_LostFocus(object sender, RoutedEventArgs e)
		{
			Name();
		}

		private void TextBox_Name_KeyDown(object sender, KeyEventArgs e)
		{
			// Keyboard.IsKeyDown reads the live key state rather than e.Key.
			if (Keyboard.IsKeyDown(Key.Enter))
			{
				Name();
			}
		}

		private void TextBox_Price_LostFocus(object sender, RoutedEventArgs e)
		{
			Price();
		}

		private void TextBox_Price_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keyboard.IsKeyDown(Key.Enter))
			{
				Price();
			}
		}

		private void GroupEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Moving focus away from a text box being edited raises its LostFocus event, which
			// commits Name or Price.
			InvokeHelper.Invoke(ClearFocus, null, true, DispatcherPriority.Normal);
		}

		void ClearFocus()
		{
			// Walks up the logical parents to the first focusable ancestor; when there is none,
			// parent ends as null and the scope's focused element is cleared.
			FrameworkElement parent = (FrameworkElement)Parent;
			while (parent != null && !parent.Focusable)
			{
				parent = (FrameworkElement)parent.Parent;
			}
			FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
		}

		void Name()
		{
			try
			{
				if (EditCheck() == false)
				{
					return;
				}
				string _name = TextBox_Name.Text;
				if (OldItem != null)
				{
					// Equals(object, object) compares the typed string with the raw cell value.
					if (Equals(_name, OldItem.Value[GroupEditor.GroupName]))
					{
						return;
					}
				}
				else
				{
					// A null baseline becomes "" so an untouched empty box is not written. The
					// baseline is updated before writing, so a later LostFocus with the same text
					// does nothing: typing "A" and pressing Enter, then leaving the box, writes
					// once.
					if (nGroupRefresh.GroupName == null)
					{
						nGroupRefresh.GroupName = "";
					}
					if (Equals(_name, nGroupRefresh.GroupName))
					{
						return;
					}
					nGroupRefresh.GroupName = _name;
				}
				UpdateColumn(GroupEditor.GroupName, _name);
			}
			catch (Exception exception)
			{
				LogHelper.Log.Error("Name", exception);
			}
		}

		void Price()
		{
			try
			{
				if (EditCheck() == false)
				{
					return;
				}
				string _price = TextBox_Price.Text;
				if (OldItem != null)
				{
					// Both values parse with a fallback of 0, so "5" equals 5.00, and unparsable
					// text equals an old price of 0 and is skipped.
					double newprice = _price.ToDouble(0);
					double oldprice = Convert.ToString(OldItem.Value[GroupEditor.MaxPrice].Value).ToDouble(0);
					if (newprice == oldprice)
					{
						return;
					}
				}
				if (EKeys != null)
				{
					// In batch mode an empty price box is ignored, so a blank field never
					// overwrites every group's price; in single mode the empty string is passed
					// on.
					if (EKeys.Count > 1)
					{
						if (string.IsNullOrEmpty(_price))
						{
							return;
						}
					}
				}
				UpdateColumn(GroupEditor.MaxPrice, _price);
			}
			catch (Exception exception)
			{
				LogHelper.Log.Error("Price", exception);
			}
		}

		void UpdateColumn(Column aColumn, object aValue)
		{
			try
			{
				string _lock = "修改单元";
				int _Count = 0;
				// Total used for the progress bar; _MaxCount.Value needs GetSelectedCount to be
				// assigned.
				int? _MaxCount = GetSelectedCount?.Invoke();
				var progressname = "修改单元结构";
				Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(progressname, null);
				// Keyed by the index ID; after BGroup runs, each entry is replaced by the ids it
				// reported for the tree update.
				var ChangeTreeIds = new ConcurrentDictionary<long, List<long>>();//需要变更树的状态
				var GroupIds = new ConcurrentDictionary<long, List<long>>();
				var PlanIds = new ConcurrentDictionary<long, List<long>>();
				GetExSelectedModel _Indexs = null;

				ProgressHelper.ShowProgress(_Progress, progressname, "客户端可以继续操作软件，完成后会通知您。", customprogress =>
				{
					customprogress.ReportProgress(0, _MaxCount.Value);
					// The selection is fetched again inside the worker, and _Indexs is shared with
					// every BGroup call.
					_Indexs = GetExSelectedKey?.Invoke();
					// Indexes run concurrently. Results go into concurrent dictionaries, and the
					// running total is added under a lock because += on an int is not atomic.
					Parallel.ForEach(_Indexs.mIndexs, item =>
					{
						// Cancellation is checked once per index, before its work starts.
						if (_Progress.IsCancel)
						{
							return;
						}
						if (PlanIds != null && !PlanIds.ContainsKey(item.Index.ID))
						{
							PlanIds[item.Index.ID] = new List<long>();
						}
						if (GroupIds != null && !GroupIds.ContainsKey(item.Index.ID))
						{
							GroupIds[item.Index.ID] = new List<long>();
						}
						if (ChangeTreeIds != null && !ChangeTreeIds.ContainsKey(item.Index.ID))
						{
							ChangeTreeIds[item.Index.ID] = new List<long>();
						}
						int count = 0;
						List<long> planids = new List<long>();
						List<long> groupids = new List<long>();
						List<long> treeids = new List<long>();
						// The negative-word path returns no tree ids, so treeids stays empty for
						// that column.
						if (aColumn.Name == PlanEditor.NegativeWords.Name)
						{
							count = BGroup.EditNegativeWordsNew(item.Index.ID, _Indexs, aValue, _Progress, out planids, out groupids);
						}
						else
						{
							count = BGroup.UpdataEditor(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out planids, out groupids, out treeids);
						}
						PlanIds[item.Index.ID] = planids;
						GroupIds[item.Index.ID] = groupids;
						ChangeTreeIds[item.Index.ID] = treeids;
						// _lock is a local string shared by every iteration of this call, so the
						// additions to _Count run one at a time.
						lock (_lock)
						{
							_Count += count;
						}
					});
					if (_Progress.IsCancel)
					{
						return;
					}
					customprogress.Finish();
				}, null, 100);

				if (_Progress.IsCancel == true)
				{
					return;
				}
				//同步单元和计划
				DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.Group, GroupIds, FontWeights.Bold);
				DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.Plan, PlanIds, FontWeights.Bold);

				if (aColumn.Name.Equals(GroupEditor.GroupName.Name))
				{
					DeleteManager.SetTreeName.Invoke(ELocalMateriayType.Group, ChangeTreeIds, aValue.ToString());
					RefreshGrid?.Invoke();
				}
				else if (aColumn.Name.Equals(GroupEditor.Pause.Name))
				{
					// The pause value maps 0 to false and anything else to true; for example, 1
					// marks the tree nodes as paused.
					DeleteManager.SetTreePause.Invoke(ELocalMateriayType.Group, ChangeTreeIds, (aValue.ToInt(0) == 0) ? false : true);
					RefreshGrid?.Invoke();
				}
				else
				{
					RefreshGrid?.Invoke();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("UpdateColumn", ex);
			}
		}
		#endregion
		#endregion

		#region 加载数据
		public void LoadData(List<string> obj, bool? aIsMuilty)
		{
			// Edits are blocked from this point until LoadDataTask sets isloadok again.
			isloadok = false;
			_IsMuilty = aIsMuilty;
			LoadDataTimer.AddTask(new TaskQueueState
			{
				TaskParam = new object[] { obj },
			});
		}

		void LoadDataTask(TaskQueueState a)
		{
			try
			{
				// The task can be cancelled or arrive without parameters; in either case the form
				// is left unchanged.
				if (a is null || a.TaskCancel == true || a.TaskParam is null)
				{
					return;
				}
				List<string> objs = (a.TaskParam[0]) as List<string>;

				if (a.TaskCancel == true)
				{
					return;
				}
				EKeys.Clear();
				lock (_Lock)
				{
					// Only null mode with no keys resets the form and both baselines.
					if (_IsMuilty == null && (objs is null || objs.Count == 0))
					{
						ClearControlData();
						OldItem = null;
						nGroupRefresh = null;
						isloadok = true;
						return;
					}
					EKeys.AddRange(objs);
					// Batch mode starts either when the caller forces it or when more than one key
					// is selected.
					if (_IsMuilty == true || EKeys.Count > 1)
					{
						nGroupRefresh = new MGroup();
						OldItem = null;
						ShowMultiControlData();
					}
					else
					{
						nGroupRefresh = null;
						// A single key must have three underscore-separated parts; parts 1 and 2
						// are the account and group ids. For example, "a_12_345" gives account 12
						// and group 345, and parts that fail to parse become 0.
						string[] spl = objs[0].Split('_');
						if (spl != null && spl.Length == 3)
						{
							long accId = spl[1].ToLong(0);
							long groupId = spl[2].ToLong(0);
							LoadInfo(accId, groupId);
						}
					}
					isloadok = true;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("LoadDataTask", ex);
			}
			return;
		}

		void LoadInfo(long aAccountid, long aId)
		{
			try
			{
				// When no row is found, OldItem becomes null and the form is cleared.
				DataReaderItem? dt = BGroup.GetSelectedItem(aAccountid, aId);
				OldItem = dt;
				if (OldItem == null)
				{
					ClearControlData();
				}
				else
				{
					LoadControlData(dt.Value);
				}
			}
			catch (Exception exception)
			{
				LogHelper.Log.Error("LoadInfo", exception);
			}
		}

		void LoadControlData(DataReaderItem drv)
		{
			try
			{
				DataReaderItem _Item = drv;
				ShowControlData(drv);
				InvokeHelper.Invoke(() =>
				{
					// Removes the batch watermarks left over from a multi selection.
					TextBox_Name.Watermark = "";
					TextBox_Price.Watermark = "";
					TextBox_Name.Text = (string)_Item[GroupEditor.GroupName];
					string negativewords = (string)_Item[GroupEditor.NegativeWords];
					string exactnegativewords = (string)_Item[GroupEditor.ExactNegativeWords];
					// Both columns hold JSON string arrays, and the button shows their counts:
					// ["a","b"] with an empty exact list gives counts 2 and 0.
					List<string> negativelist = MyJson.Deserialize<List<string>>(negativewords);
					List<string> exactlist = MyJson.Deserialize<List<string>>(exactnegativewords);
					if ((negativelist == null || negativelist.Count == 0) && (exactlist == null || exactlist.Count == 0))
					{
						Button_NegativeWord.Content = "否定关键词";
					}
					else
					{
						int negativecount = negativelist == null ? 0 : negativelist.Count;
						int exactcount = exactlist == null ? 0 : exactlist.Count;
						Button_NegativeWord.Content = string.Format("否定关键词({0}) 精确否定({1})", negativecount, exactcount);
					}
					double maxprice = (double)_Item[GroupEditor.MaxPrice];
					TextBox_Price.Text = maxprice.ToString("0.00");
					int pause = (int)_Item[GroupEditor.Pause];
					ComboBox_Pause.SetSelectedByKey(new string[] { pause.ToString() });
					// Status 1000 skips the platform status lookup and shows the local-data
					// caption instead.
					if ((int)_Item[GroupEditor.Status] == 1000)
					{
						Label_Status.Content = "本地数据";
						return;
					}
					var status = StatusManager.GetStatus(EPlatform.SogouSem, EMaterialType.Group, (int)_Item[GroupEditor.Status], EDevice.PC);
					// Codes with no known status show the unknown caption.
					Label_Status.Content = status?.Name ?? "未知";
				}, null, true, DispatcherPriority.Normal);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("LoadControlData", ex);
			}
		}

		void ShowControlData(DataReaderItem? drv)
		{
			try
			{
				// A null row clears the error list on the UI thread.
				if (drv == null)
				{
					InvokeHelper.Invoke(ClearErrors, null, true, DispatcherPriority.Normal);
					return;
				}
				DataReaderItem item = drv.Value;
				List<string> errors = new List<string>();
				// A repeat tag other than None adds one error message.
				if ((int)item[GroupEditor.RepeatTag] != (int)ERepeatTag.None)
				{
					errors.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, (int)item[GroupEditor.RepeatTag], ""));
				}
				//获取本地错误列表
				List<LocalStatusModel> listx = MyJson.Deserialize<List<LocalStatusModel>>((string)item[GroupEditor.LocalStatus]);
				if (listx != null && listx.Count > 0)
				{
					foreach (LocalStatusModel localmodel in listx)
					{
						errors.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, localmodel.ErrorCode, ""));
					}
				}
				InvokeHelper.Invoke(() =>
				{
					Record_Error.ErrorSource = errors;
				}, null, true, DispatcherPriority.Normal);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("ShowControlData", ex);
			}
		}

		void ClearControlData()
		{
			try
			{
				// Clears both the error list and all field values.
				ShowControlData(null);
				InvokeHelper.Invoke(ClearText, null, true, DispatcherPriority.Normal);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		void ShowMultiControlData()
		{
			try
			{
				// Dropping OldItem makes Name and Price compare against the batch baseline
				// instead.
				OldItem = null;
				ShowControlData(null);
				InvokeHelper.Invoke(ShowMultiText, null, true, DispatcherPriority.Normal);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
		}

		void ClearErrors()
		{
			this.Record_Error.ErrorSource = new List<string>();
		}

		void ClearText()
		{
			TextBox_Name.Text = "";
			TextBox_Price.Text = "";
			TextBox_Name.Watermark = "";
			TextBox_Price.Watermark = "";
			Button_NegativeWord.Content = "否定关键词";
			ComboBox_Pause.SelectedItem = null;
			Label_Status.Content = "";
		}

		void ShowMultiText()
		{
			TextBox_Name.Text = "";
			TextBox_Price.Text = "";
			// The price box is re-enabled for batch edits.
			TextBox_Price.IsEnabled = true;
			TextBox_Name.Watermark = _Tips;
			TextBox_Price.Watermark = _Tips;
			Button_NegativeWord.Content = _Tips;
			ComboBox_Pause.SelectedItem = null;
			Label_Status.Content = _Tips;
		}
		#endregion

		#region 辅助方法
		/// <summary>
		/// 检测是否可以编辑
		/// </summary>
		/// <returns></returns>
		public bool EditCheck()
		{
			try
			{
				// Editing is allowed only when loading has finished, the handlers are wired, and
				// either some key is selected or batch mode is forced.
				if (isloadok && isWatermark && EKeys != null)
				{
					if (EKeys.Count > 0 || _IsMuilty == true)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
			}
			return false;
		}

		/// <summary>
		/// Reads the first selected group, using the first account and its first key, and returns
		/// its normal and exact negative lists, using empty lists when a column is empty. Returns
		/// null when nothing is selected, the group is missing, or reading fails.
		/// </summary>
		List<List<string>> GetListFromClip()
		{
			try
			{
				List<List<string>> result = new List<List<string>>();
				var selected = GetExSelectedKey?.Invoke()?.GetSelected;
				if (selected == null || selected.Count == 0)
				{
					return null;
				}
				var item = BGroup.GetOneGroup(selected[0].accId, selected[0].keys[0]);
				if (item == null)
				{
					return null;
				}
				// Cell values are turned into strings before JSON parsing, so a null or malformed
				// value ends in the catch and returns null.
				string exactwords = item.Value[GroupEditor.ExactNegativeWords].ToString();
				List<string> negativelist = MyJson.Deserialize<List<string>>(item.Value[GroupEditor.NegativeWords].ToString());
				List<string> exactlist = MyJson.Deserialize<List<string>>(exactwords);
				if (negativelist != null && negativelist.Count > 0)
				{
					result.Add(negativelist);
				}
				else
				{
					result.Add(new List<string>());
				}
				if (exactlist != null && exactlist.Count > 0)
				{
					result.Add(exactlist);
				}
				else
				{
					result.Add(new List<string>());
				}
				return result;
			}
			catch (Exception exception)
			{
				LogHelper.Log.Error("GetListFromClip", exception);
				return null;
			}
		}
		#endregion
	}
}
