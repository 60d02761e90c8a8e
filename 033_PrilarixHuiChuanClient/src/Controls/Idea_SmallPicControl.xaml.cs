/*
 * Hosts a grid of smart-decorated lead-image ideas with an editor panel, toolbar actions and saved
 * advanced-search templates. The constructor builds a SearchCache over a joined query, then sets
 * up the grid's columns and wires events, hotkeys and the editor. When the grid loads, it asks
 * CreatbrilaViaIndex for one SearchIndex per selected left-tree account, and the cache returns
 * rows for those indexes. Copy, cut, paste, upload, restore and delete pass the selected keys to
 * shared managers as account-to-idea-id dictionaries. Export writes the selected rows to CSV on a
 * progress dialog, and the static SearchColumns list feeds the advanced-search dialogs.
 */
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class Idea_SmallPicControl : MainControlContent
	{
		/// <summary>
		/// Key for this grid, used as the name for saved search templates, as the prefix of
		/// SearchUnique, as the style string given to the add dialog and as the log prefix for
		/// advanced-search errors.
		/// </summary>
		private readonly string mConfigName = "IdeaSmallPic";

		/// <summary>
		/// Built once in the constructor from GetDataTable, keyed by idea id and account id; the
		/// grid, ResetColumns and GetData all read rows through it.
		/// </summary>
		private SearchCache mSeachCache;

		/// <summary>
		/// Holds the last condition that CreatbrilaViaIndex was given, overwritten on every search.
		/// </summary>
		private ExGridDataCondition mCondition;

		/// <summary>
		/// Buffer of ideas the user entered in the add dialog. MakeModel empties it,
		/// Button_Add_Click fills it, and it becomes the add grid's ItemsSource and the return
		/// value of GetAddIdeaDatas.
		/// </summary>
		private ItemCollection<IdeaGridItem> mListIdea = new ItemCollection<IdeaGridItem>();

		/// <summary>
		/// Passed to ModuleIdeaContentNew when MakeModel builds the content dialog.
		/// </summary>
		public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.Keyword;

		/// <summary>
		/// Each RoutedCommand below is given to one command binding in Init, and only if
		/// HotkeyManager has a hotkey under the matching name.
		/// </summary>
		private RoutedCommand mSelectAllCommand = new RoutedCommand();

		private RoutedCommand mCom_AdvSearch = new RoutedCommand();

		private RoutedCommand mCom_Add = new RoutedCommand();

		private RoutedCommand mCom_Del = new RoutedCommand();

		private RoutedCommand mCom_DeleReAdd = new RoutedCommand();

		private RoutedCommand mCom_Restore = new RoutedCommand();

		private RoutedCommand mCom_Copy = new RoutedCommand();

		private RoutedCommand mCom_Paste = new RoutedCommand();

		private RoutedCommand mCom_Cut = new RoutedCommand();

		/// <summary>
		/// Column-config ids passed to ColumnConfigHelper.GetColumnConfig; its result controls
		/// which display columns CreateColums adds after the three leading columns, and in what
		/// order.
		/// </summary>
		private static readonly List<ColumnConfigEnum> mConfigIds = new List<ColumnConfigEnum>
		{
			ColumnConfigEnum.MaterialGridColumn_SmallPic,
			ColumnConfigEnum.MaterialGridColumn_GroupName,
			ColumnConfigEnum.MaterialGridColumn_PlanName,
			ColumnConfigEnum.MaterialGridColumn_Status,
			ColumnConfigEnum.MaterialGridColumn_Tag,
			ColumnConfigEnum.MaterialGridColumn_RepeatTag,
			ColumnConfigEnum.MaterialGridColumn_Source,
			ColumnConfigEnum.HtSmallPicIdeaGridColumn_DeliveryStatus
		};

		/// <summary>
		/// Static, so every instance shares it. CreateColums and LoadSearchColumns both replace it,
		/// and LoadSearchColumns runs on a pool thread; the advanced-search dialogs read whichever
		/// list was assigned last.
		/// </summary>
		private static List<MSearchColumnType> SearchColumns = new List<MSearchColumnType>();

		public Idea_SmallPicControl()
		{
			InitializeComponent();
			// Assigned before InitDataGrid and Init so that any grid load triggered during setup
			// iterates an empty list instead of null.
			base.SelectTreeItems = new List<MLeftTreeFilter>();
			// Keying on IdeaId plus AccountId identifies a row by both values, so the same idea id
			// under different accounts gives distinct rows.
			mSeachCache = new SearchCache(GetDataTable(), new Column[] { HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.Account.AccountId });
			// Runs before Init, so the columns and cache are attached to the grid before its load
			// and search callbacks are set.
			InitDataGrid();
			Init();
		}

		/// <summary>
		/// Wires buttons, grid callbacks and the search-template combo, binds hotkeys and connects
		/// the editor panel. It runs once, from the constructor.
		/// </summary>
		private void Init()
		{
			Button_Add.Click += Button_Add_Click;
			Button_Export.Click += Button_Export_Click;
			DeleteMenuItem1.Click += DeleteMenuItem1_Click;
			DeleteMenuItem2.Click += DeleteMenuItem2_Click;
			Button_Restore.Click += Button_Restore_Click;
			// The grid calls these two delegates to get search indexes and rows; both go through
			// CreatbrilaViaIndex, so the account filter from the left tree always applies.
			JwDataGrid_Idea.GetSearchIndex = GetSearchIndex;
			JwDataGrid_Idea.LoadData = GetData;
			JwDataGrid_Idea.SearchWatermark = "搜索智能修饰先导图";
			JwDataGrid_Idea.SearchUnique = $"{mConfigName}_{307}";
			JwDataGrid_Idea.SelectedKeysChanged += JwDataGrid_Idea_SelectedKeysChanged;
			JwDataGrid_Idea.SelectedCountChanged += JwDataGrid_Idea_SelectedCountChanged;
			Button_Copy.Click += Button_Copy_Click;
			Button_Paste.Click += Button_Paste_Click;
			JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
			Button_Cut.Click += Button_Cut_Click;
			ButtonItem_SmartExport.Click += ButtonItem_SmartExport_Click;
			JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Idea_TrackingFilterEvent;
			JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_Idea_TrackingSortChangedEvent;
			JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;
			JwDataGrid_Idea.ColumnHeaderChanged += JwDataGrid_Idea_ColumnHeaderChanged;
			// Template items are told apart by UUID, which the delete handler also uses to find
			// the stored copy.
			JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
			JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
			JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
			JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
			JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
			JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
			// Loads the templates on a pool thread and fills the combo later on the UI thread, so
			// the combo can be empty for a moment after construction.
			RefreshSearchTemplate();
			// Each hotkey block follows the same pattern: if the named hotkey exists, bind its
			// command, run the matching click handler with null arguments and log any exception,
			// then copy the key and modifiers onto the KeyBinding. If the hotkey is missing, no
			// binding is made. This first block takes the key from the "FindCommand" hotkey but
			// runs SelectAll.
			HotkeyModel hotkey3 = HotkeyManager.GetHotkey("FindCommand");
			if (hotkey3 != null)
			{
				SelectAllCommand.Command = mSelectAllCommand;
				SelectAllCommand.Executed += delegate
				{
					try
					{
						JwDataGrid_Idea.SelectAll();
					}
					catch (Exception ex8)
					{
						mLog.Error(ex8);
					}
				};
				KeyBinding_SelectAll.Key = hotkey3.Key;
				KeyBinding_SelectAll.Modifiers = hotkey3.Modifier;
				KeyBinding_SelectAll.Command = SelectAllCommand.Command;
			}
			HotkeyModel hotkey4 = HotkeyManager.GetHotkey("CopyCommand");
			if (hotkey4 != null)
			{
				Command_CopyIdea.Command = mCom_Copy;
				Command_CopyIdea.Executed += delegate
				{
					try
					{
						// Handlers called from hotkeys get null sender and args; none of the
						// handlers shown read them.
						Button_Copy_Click(null, null);
					}
					catch (Exception ex7)
					{
						mLog.Error(ex7);
					}
				};
				KeyBinding_CopyIdea.Key = hotkey4.Key;
				KeyBinding_CopyIdea.Modifiers = hotkey4.Modifier;
				KeyBinding_CopyIdea.Command = Command_CopyIdea.Command;
			}
			HotkeyModel hotkey5 = HotkeyManager.GetHotkey("PasteCommand");
			if (hotkey5 != null)
			{
				Command_PasteIdea.Command = mCom_Paste;
				Command_PasteIdea.Executed += delegate
				{
					try
					{
						Button_Paste_Click(null, null);
					}
					catch (Exception ex6)
					{
						mLog.Error(ex6);
					}
				};
				KeyBinding_PasteIdea.Key = hotkey5.Key;
				KeyBinding_PasteIdea.Modifiers = hotkey5.Modifier;
				KeyBinding_PasteIdea.Command = Command_PasteIdea.Command;
			}
			HotkeyModel hotkey6 = HotkeyManager.GetHotkey("CutCommand");
			if (hotkey6 != null)
			{
				Command_CutIdea.Command = mCom_Cut;
				Command_CutIdea.Executed += delegate
				{
					try
					{
						Button_Cut_Click(null, null);
					}
					catch (Exception ex5)
					{
						mLog.Error(ex5);
					}
				};
				KeyBinding_CutIdea.Key = hotkey6.Key;
				KeyBinding_CutIdea.Modifiers = hotkey6.Modifier;
				KeyBinding_CutIdea.Command = Command_CutIdea.Command;
			}
			HotkeyModel hotkey7 = HotkeyManager.GetHotkey("RestoreCommand");
			if (hotkey7 != null)
			{
				Command_RestoreIdea.Command = mCom_Restore;
				Command_RestoreIdea.Executed += delegate
				{
					try
					{
						Button_Restore_Click(null, null);
					}
					catch (Exception ex4)
					{
						mLog.Error(ex4);
					}
				};
				KeyBinding_RestoreIdea.Key = hotkey7.Key;
				KeyBinding_RestoreIdea.Modifiers = hotkey7.Modifier;
				KeyBinding_RestoreIdea.Command = Command_RestoreIdea.Command;
			}
			HotkeyModel hotkey8 = HotkeyManager.GetHotkey("DeleteCommand");
			if (hotkey8 != null)
			{
				Command_DelIdea.Command = mCom_Del;
				Command_DelIdea.Executed += delegate
				{
					try
					{
						DeleteMenuItem1_Click(null, null);
					}
					catch (Exception ex3)
					{
						mLog.Error(ex3);
					}
				};
				KeyBinding_DelIdea.Key = hotkey8.Key;
				KeyBinding_DelIdea.Modifiers = hotkey8.Modifier;
				KeyBinding_DelIdea.Command = Command_DelIdea.Command;
			}
			HotkeyModel hotkey9 = HotkeyManager.GetHotkey("DeleteIdeaCommand");
			if (hotkey9 != null)
			{
				Command_DeleteIdea.Command = mCom_DeleReAdd;
				Command_DeleteIdea.Executed += delegate
				{
					try
					{
						DeleteMenuItem2_Click(null, null);
					}
					catch (Exception ex2)
					{
						mLog.Error(ex2);
					}
				};
				KeyBinding_DeleteIdea.Key = hotkey9.Key;
				KeyBinding_DeleteIdea.Modifiers = hotkey9.Modifier;
				KeyBinding_DeleteIdea.Command = Command_DeleteIdea.Command;
			}
			HotkeyModel hotkey10 = HotkeyManager.GetHotkey("AddCommand");
			if (hotkey10 != null)
			{
				Command_AddIdea.Command = mCom_Add;
				Command_AddIdea.Executed += delegate
				{
					try
					{
						Button_Add_Click(null, null);
					}
					catch (Exception ex)
					{
						mLog.Error(ex);
					}
				};
				KeyBinding_AddIdea.Key = hotkey10.Key;
				KeyBinding_AddIdea.Modifiers = hotkey10.Modifier;
				KeyBinding_AddIdea.Command = Command_AddIdea.Command;
			}
			// The editor panel pulls the selection, count and style from this control and calls
			// back RefreshGridAndEdit after edits. Its edit methods are the BSmallPic update
			// functions, and SetTable points it at the small-pic editor table.
			IdeaEdit.GetSelectedKey += GetSelectedIndexs;
			IdeaEdit.GetSelectedCount += GetSelectedCount;
			IdeaEdit.GetIdeaStyle += PartFlag;
			IdeaEdit.RefreshGrid += RefreshGridAndEdit;
			IdeaEdit.mEditMethod += BSmallPic.UpdataEditor;
			IdeaEdit.mPubEditMethod += BSmallPic.UpdataPubEditor;
			IdeaEdit.SetTable(HuiChuan.IdeaSmallPicEditor);
		}

		/// <summary>
		/// Saves the current column layout under the SmallPic config id after the user changes the
		/// column headers.
		/// </summary>
		private void JwDataGrid_Idea_ColumnHeaderChanged()
		{
			try
			{
				ViewHelper.ResetColumnAndSave(ColumnConfigEnum.MaterialGridColumn_SmallPic, JwDataGrid_Idea.Columns);
			}
			catch (Exception arg)
			{
				mLog.Error("System", arg);
			}
		}

		/// <summary>
		/// Constant style flag handed to the editor panel through GetIdeaStyle.
		/// </summary>
		private int PartFlag()
		{
			return 2;
		}

		/// <summary>
		/// Exports through the shared smart-feed exporter using the broader smart-decoration type,
		/// not the lead-image type the other actions use.
		/// </summary>
		private void ButtonItem_SmartExport_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ExportHelper.SmartFeedExport(ELocalMateriayType.智能修饰, JwDataGrid_Idea, HuiChuan.IdeaSmallPicEditor);
			}
			catch (Exception arg)
			{
				mLog.Error("System", arg);
			}
		}

		private void Button_Cut_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1007000L, "点击剪切按钮", "智能修饰先导图编辑");
				// Cut checks menu authority first; copy does not.
				if (!ViewHelper.HasMenuAuthority())
				{
					return;
				}
				int selectedCount = JwDataGrid_Idea.SelectedCount;
				if (selectedCount == 0)
				{
					MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
				}
				else
				{
					// Passes the methods themselves, not their results, so CopyManager reads the
					// selected keys and converts them when it runs.
					CopyManager.CutFeedIdea(GetSelectedKeys, Convert, selectedCount, ELocalMateriayType.智能修饰先导图);
				}
			}
			catch (Exception arg)
			{
				mLog.Error("系统", arg);
			}
		}

		private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1001000L, "点击上传按钮", "智能修饰先导图");
				if (JwDataGrid_Idea.SelectedCount == 0)
				{
					MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
					return;
				}
				// UploadWindow receives the GetSelectedIndexDictionary delegate, so the selection
				// is read when the window asks for it, not when it opens.
				UploadWindow uploadWindow = new UploadWindow(GetSelectedIndexDictionary, ELocalMateriayType.智能修饰先导图, false);
				ShellWindow.PopupShowDialog("上传", uploadWindow, Window.GetWindow(this));
			}
			catch (Exception arg)
			{
				mLog.Error("系统", arg);
			}
		}

		private void Button_Paste_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1008000L, "点击粘贴", "智能修饰先导图编辑");
				// Paste only continues when the stored copy or cut model holds this same material
				// type; otherwise the handler returns without showing anything.
				if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.智能修饰先导图)
				{
					return;
				}
				ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
				// Passes mode 2 and the source/target types to the batch-copy popup; the values
				// come from the calls themselves.
				moduleBatchCopy.setmdeliveryMode(2);
				moduleBatchCopy.SetType(ELocalMateriayType.智能修饰先导图, ELocalMateriayType.先导图);
				// When the popup is submitted, this builds an account-to-idea-id map from the
				// clipboard model's indexes and pastes them into the target structure the popup
				// returned. The paste goes through BSmallPic.Paste, and the popup's Result is
				// returned to close the dialog.
				moduleBatchCopy.ClickSubmit += delegate(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
				{
					ModuleBatchCopy moduleBatchCopy2 = (ModuleBatchCopy)popup;
					Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy2.Result.Data;
					CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
					Dictionary<long, List<long>> source = Convert(model.Indexs);
					PasteManager.PasteIdea("批量修改", source, data, model, BSmallPic.Paste);
					return moduleBatchCopy2.Result;
				};
				// The grid reloads only when the dialog reports success.
				if (ShellWindow.PopupShowDialog("批量修改", moduleBatchCopy, Window.GetWindow(this)))
				{
					RefreshData();
				}
			}
			catch (Exception arg)
			{
				mLog.Error("System", arg);
			}
		}

		private void Button_Copy_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1006000L, "点击复制按钮", "智能修饰先导图编辑");
				// SelectedCount is read once here and passed to CopyManager along with the
				// delegates.
				int selectedCount = JwDataGrid_Idea.SelectedCount;
				if (selectedCount == 0)
				{
					MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
				}
				else
				{
					CopyManager.CopyFeedIdea(GetSelectedKeys, Convert, selectedCount, ELocalMateriayType.智能修饰先导图);
				}
			}
			catch (Exception arg)
			{
				mLog.Error("系统", arg);
			}
		}

		/// <summary>
		/// oldC is the selected count after the change and newC the total row count (JwDataGrid.Events.cs);
		/// the editor panel is enabled while rows are selected.
		/// </summary>
		private void JwDataGrid_Idea_SelectedCountChanged(int oldC, int newC)
		{
			// Checks only the first argument; a selected count of zero or less disables the
			// editor.
			if (oldC <= 0)
			{
				IdeaEdit.IsEnabled = false;
			}
			else
			{
				IdeaEdit.IsEnabled = true;
			}
		}

		/// <summary>
		/// Reloads the editor panel with the new selection's string keys; errors are logged so a
		/// bad row doesn't break selection.
		/// </summary>
		private void JwDataGrid_Idea_SelectedKeysChanged(List<string> keys)
		{
			try
			{
				IdeaEdit.LoadData(keys);
			}
			catch (Exception arg)
			{
				mLog.Error("System", arg);
			}
		}

		/// <summary>
		/// Unlike the other action handlers, this one has no try/catch; exceptions go to the
		/// caller, and the hotkey wrapper logs them.
		/// </summary>
		private void Button_Restore_Click(object sender, RoutedEventArgs e)
		{
			TrackingManager.ClickAsync(ETrackCode.MaterialList, 1009000L, "点击还原按钮", "智能修饰先导图编辑");
			int selectedCount = JwDataGrid_Idea.SelectedCount;
			if (selectedCount == 0)
			{
				MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
			}
			else
			{
				// RefreshData is passed as a callback, so the grid reloads when RestoreManager
				// calls it.
				RestoreManager.RestoreFeedIdea(GetSelectedIndexDictionary, selectedCount, RefreshData, ELocalMateriayType.智能修饰先导图);
			}
		}

		/// <summary>
		/// Delete-and-re-add: requires menu authority, then lets DeleteManager run
		/// BSmallPic.DeleteReAddIdea on the selected ideas.
		/// </summary>
		private void DeleteMenuItem2_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1005001L, "点击删除重投按钮", "智能修饰先导图");
				if (!ViewHelper.HasMenuAuthority())
				{
					return;
				}
				int selectedCount = JwDataGrid_Idea.SelectedCount;
				if (selectedCount == 0)
				{
					MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
				}
				else
				{
					DeleteManager.DeleReAdd(GetSelectedIndexDictionary, selectedCount, ELocalMateriayType.智能修饰先导图, BSmallPic.DeleteReAddIdea);
				}
			}
			catch (Exception arg)
			{
				mLog.Error("System", arg);
			}
		}

		/// <summary>
		/// Plain delete: no authority check. DeleteManager gets the selection delegate and the
		/// count.
		/// </summary>
		private void DeleteMenuItem1_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1005000L, "点击删除先导图按钮", "智能修饰先导图");
				int selectedCount = JwDataGrid_Idea.SelectedCount;
				if (selectedCount == 0)
				{
					MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
				}
				else
				{
					DeleteManager.DeleteIdea(GetSelectedIndexDictionary, selectedCount, ELocalMateriayType.智能修饰先导图);
				}
			}
			catch (Exception arg)
			{
				mLog.Error("System", arg);
			}
		}

		/// <summary>
		/// Reads the selection through InvokeHelper.Invoke, so the grid is accessed through that
		/// helper even when this delegate is called from another thread. The keys are then grouped
		/// with Convert.
		/// </summary>
		private Dictionary<long, List<long>> GetSelectedIndexDictionary()
		{
			List<SearchKey> _Keys = new List<SearchKey>();
			InvokeHelper.Invoke(delegate
			{
				_Keys = JwDataGrid_Idea.GetSelectedKeys();
			});
			return Convert(_Keys);
		}

		/// <summary>
		/// Groups keys by their DBIndex ID, keeping the order keys arrive in and keeping
		/// duplicates. Example: keys (ID 1, 100), (ID 1, 101), (ID 2, 200) give {1: [100, 101], 2:
		/// [200]}. An empty list gives an empty dictionary. The first key part is cast directly to
		/// long, whereas GroupKeys parses it from a string.
		/// </summary>
		private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
		{
			Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
			for (int i = 0; i < aKeys.Count; i++)
			{
				if (!dictionary.ContainsKey(aKeys[i].DBIndex.ID))
				{
					dictionary[aKeys[i].DBIndex.ID] = new List<long>();
				}
				dictionary[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
			}
			return dictionary;
		}

		/// <summary>
		/// Writes the selected rows, with only the visible columns, to a CSV file the user picks,
		/// and remembers that file's folder as the next export path. The dialog returns before any
		/// writing if nothing is selected, the user cancels, or the grid has no columns.
		/// </summary>
		private void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1002000L, "点击导出按钮", "智能修饰先导图");
				// The count is captured here and used as the progress total. The rows written come
				// from a fresh GetSelectedKeys call inside the worker, so the two can differ if
				// the selection changes.
				int count = GetSelectedCount();
				if (count == 0)
				{
					MessageBoxHelper.ShowEx("请选择数据", "系统提示", false);
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1012000L, "点击导出按钮", "素材列表");
				string exportPathEvent = AppConfig.Method.GetExportPathEvent();
				string _FileName = string.Empty;
				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.InitialDirectory = exportPathEvent;
				// FileAttachNum_FileName is given the folder, the base name and the extension to
				// build the suggested file name.
				saveFileDialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(exportPathEvent, "智能修饰先导图", ".csv");
				saveFileDialog.DefaultExt = ".csv";
				saveFileDialog.Filter = "CSV文件格式(*.csv)|*. csv";
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
				{
					return;
				}
				FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
				// Stores the folder of the chosen file so the next export dialog opens there.
				AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
				_FileName = saveFileDialog.FileName;
				List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
				List<ExGridDataColumn> jwColumns = JwDataGrid_Idea.GetJwColumns();
				if (jwColumns == null || jwColumns.Count <= 0)
				{
					return;
				}
				// Hidden columns are dropped, so the CSV matches what the user sees.
				foreach (ExGridDataColumn item in jwColumns)
				{
					if (item.Visibility == Visibility.Visible)
					{
						_ColumnsList.Add(item);
					}
				}
				string _title = "智能修饰先导图";
				ViewHelper.StartCustomProgress(_title, "正在导出数据...", delegate(CustomProgress progress)
				{
					// num and num2 both count written rows; num2 drives the progress bar and num
					// goes into the final message.
					int _TotalCount = count;
					int num = 0;
					progress.ReportProgress(0, _TotalCount);
					int num2 = 0;
					using (FileStream stream = new FileStream(_FileName, FileMode.Create))
					{
						using (StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default))
						{
							using (CsvWriter csvWriter = new CsvWriter(streamWriter, CSVConfig.GetConfig(",")))
							{
								// If every column was hidden, the file is created empty and the
								// delegate returns here, skipping the final message and the
								// tracking call.
								if (_ColumnsList == null || _ColumnsList.Count == 0)
								{
									return;
								}
								foreach (ExGridDataColumn item2 in _ColumnsList)
								{
									// The header row uses export titles from AccountExportHelper
									// for each visible column, in grid order.
									csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.智能修饰先导图, item2));
								}
								csvWriter.NextRecord();
								foreach (DataReaderItem item3 in JwDataGrid_Idea.GetDataRow(JwDataGrid_Idea.GetSelectedKeys().ToArray()))
								{
									num2++;
									num++;
									foreach (ExGridDataColumn item4 in _ColumnsList)
									{
										// A null cell becomes an empty field; every other value is
										// formatted by GetIdeaContent for its SQL column, so each
										// record has exactly one field per header column.
										object val = item3[item4.Column];
										if (val == null)
										{
											csvWriter.WriteField(string.Empty);
										}
										else
										{
											string ideaContent = Prilarix.HuiChuan.Client.ImportExport.Export.AccountExportHelper.GetIdeaContent((SqlColumn)item4.Column.Column, val);
											csvWriter.WriteField(ideaContent);
										}
									}
									progress.ReportProgress(num2, _TotalCount, num);
									csvWriter.NextRecord();
								}
							}
						}
					}
					// Reports num successes and the total minus num as the remainder, along with
					// the file path.
					progress.AddMessageAsyn(num, _TotalCount - num, _FileName, _title, "导出智能修饰先导图数据");
					TrackingManager.ClickAsync(ETrackCode.MaterialList, 1012001L, "智能修饰先导图导出数据", "素材列表");
				}, null, 0);
			}
			catch (Exception arg)
			{
				mLog.Error("系统", arg);
			}
		}

		/// <summary>
		/// Builds the content-entry dialog for the selected accounts: it relabels the buttons and
		/// title watermark, hides the word-package button, style group and word-select button, and
		/// forces style index 1. It also empties mListIdea, so a new add always starts with no
		/// buffered ideas.
		/// </summary>
		public ModuleIdeaContentNew MakeModel()
		{
			List<long> list = new List<long>();
			ModuleIdeaContentNew moduleIdeaContentNew = new ModuleIdeaContentNew(mObjectiveType)
			{
				Width = 700.0,
				Height = 500.0
			};
			// Account ids come from every selected left-tree item, in tree order, including
			// duplicates.
			foreach (MLeftTreeFilter selectTreeItem in base.SelectTreeItems)
			{
				list.Add(selectTreeItem.accId);
			}
			moduleIdeaContentNew.SetAccount(list);
			moduleIdeaContentNew.SetButton(UserControlPopup.ButtonType.Submit, "确认上传");
			((ContentControl)moduleIdeaContentNew.addStyle).Content = "添加先导图";
			((ContentControl)moduleIdeaContentNew.addMaterial).Content = "添加素材";
			((ContentControl)moduleIdeaContentNew.JwButton_SelectImage).Content = "选择图片";
			moduleIdeaContentNew.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = "请输入生动先导标题，该标题不会上传给广告主，输入前选择细分人群素材选项，低转化严控词汇";
			((UIElement)moduleIdeaContentNew.ModuleIdeaTitle_TitleList.JwButton_WordPackage).Visibility = Visibility.Collapsed;
			((UIElement)moduleIdeaContentNew.JwGroupBox_Style).Visibility = Visibility.Collapsed;
			((UIElement)moduleIdeaContentNew.JwButton_selectWord).Visibility = Visibility.Collapsed;
			((Selector)moduleIdeaContentNew.JwGroupBox_Style).SelectedIndex = 1;
			mListIdea.Clear();
			return moduleIdeaContentNew;
		}

		/// <summary>
		/// Two-step add. The first dialog collects content values, which become IdeaGridItems in
		/// mListIdea. The second dialog, IdeaAddControl, shows that buffer and commits it through
		/// BSmallPic.Add. The grid refreshes only if the second dialog succeeds.
		/// </summary>
		private void Button_Add_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialList, 1003000L, "点击新增智能修饰先导图按钮", "智能修饰先导图");
				ModuleIdeaContentNew moduleIdeaContentNew = MakeModel();
				if (!ShellWindow.PopupShowDialog("先导图内容", moduleIdeaContentNew, Window.GetWindow(this)))
				{
					return;
				}
				List<ModuleIdeaContentValue> data = moduleIdeaContentNew.Result.Data;
				// A confirmed dialog with null data ends the add without opening the second
				// dialog.
				if (data == null)
				{
					return;
				}
				foreach (ModuleIdeaContentValue item in data)
				{
					IdeaGridItem ideaGridItem = new IdeaGridItem
					{
						IdeaContent = item,
						IdeaTitle = item.Title,
						HalfTitle = item.HalfTitle,
						Source = item.Source,
						Description = item.Description,
						Image1 = item.Image1,
						Image2 = item.Image2,
						Image3 = item.Image3,
						Style = item.Style,
						VideoUri = item.VideoUri,
						Image1Name = item.Image1Name,
						Image2Name = item.Image2Name,
						Image3Name = item.Image3Name,
						VideoName = item.VideoName
					};
					mListIdea.Add(ideaGridItem);
					// Image1 values that don't start with "http" or "MaterialManage" are
					// registered by name and MD5 through Idea_BigPicControl; URLs and
					// material-library references are skipped.
					if (!ideaGridItem.Image1.StartsWith("http") && !ideaGridItem.Image1.StartsWith("MaterialManage"))
					{
						Idea_BigPicControl.WriteImageNameAndMd5(ideaGridItem.Image1Name, ideaGridItem.Image1);
					}
				}
				IdeaAddControl ideaAddControl = new IdeaAddControl(BSmallPic.Add, null);
				Label label_SubTitle = ideaAddControl.Label_SubTitle;
				// The assignment expression yields Collapsed, which hides the subtitle box and its
				// label and is also passed to both SetButton calls.
				Visibility val = (ideaAddControl.TextBox_subtitle.Visibility = Visibility.Collapsed);
				label_SubTitle.Visibility = val;
				ideaAddControl.SetButton(UserControlPopup.ButtonType.Submit, val);
				ideaAddControl.SetButton(UserControlPopup.ButtonType.Cancel, val);
				// The add control pulls its data through these three callbacks, so it sees
				// mListIdea, the current tree accounts and mConfigName at the moment it asks.
				ideaAddControl.GetAddIdeaDatas += GetAddIdeaDatas;
				ideaAddControl.GetAccountDatas += GetAccountDatas;
				ideaAddControl.GetIdeaStyle += GetIdeaStyle;
				((JwDataGrid)ideaAddControl.DataGrid_Idea).ItemsSource = mListIdea;
				if (ShellWindow.PopupShowDialog("先导图内容", ideaAddControl, Window.GetWindow(this)))
				{
					JwDataGrid_Idea.FreshChontrol();
				}
			}
			catch (Exception arg)
			{
				mLog.Error("系统", arg);
			}
		}

		/// <summary>
		/// Returns the account id of each selected tree item; on an exception it logs the message
		/// and returns null instead of a partial list.
		/// </summary>
		private List<long> GetAccountDatas()
		{
			try
			{
				List<long> list = new List<long>();
				foreach (MLeftTreeFilter selectTreeItem in base.SelectTreeItems)
				{
					list.Add(selectTreeItem.accId);
				}
				return list;
			}
			catch (Exception ex)
			{
				mLog.Error(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Falls back to a new empty list if the buffer is null; otherwise it returns the live
		/// buffer, not a copy.
		/// </summary>
		private List<IdeaGridItem> GetAddIdeaDatas()
		{
			if (mListIdea != null)
			{
				return mListIdea;
			}
			return new List<IdeaGridItem>();
		}

		private string GetIdeaStyle()
		{
			return mConfigName;
		}

		/// <summary>
		/// Builds the cache query. Small-pic editor rows are inner-joined to their idea, group,
		/// plan and account, so an editor row missing any of those links is dropped. Report
		/// statistics are left-joined, so ideas with no statistics row still appear.
		/// </summary>
		private Command GetDataTable()
		{
			Command command = HuiChuan.IdeaSmallPicEditor.Select(BSmallPic.DisplayColumn.Values.ToArray());
			command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId) });
			command.InnerJoin(HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.GroupId, HuiChuan.GroupList.GroupId) });
			command.InnerJoin(HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId) });
			command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId) });
			command.LeftJoin(HuiChuan.IdeaReportConvertStatis, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaSmallPicEditor.IdeaId, HuiChuan.IdeaReportConvertStatis.IdeaId) });
			return command;
		}

		/// <summary>
		/// Clicking a template applies its conditions as the named "__ADV_#SEARCH" filter, but only
		/// when at least one condition gives a where clause; an empty template changes nothing.
		/// This handler does not call RefreshData.
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
		{
			MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
			Border border = sender as Border;
			if (border != null)
			{
				mAdvSearchTemplateItem = (border.Tag as MAdvSearchTemplateItem);
			}
			if (mAdvSearchTemplateItem == null)
			{
				return;
			}
			WhereBuilder whereBuilder = ChangeAdvConditions(mAdvSearchTemplateItem.Conditions);
			if (whereBuilder.WhereCount > 0)
			{
				JwDataGrid_Idea.SetFilterCustomWhere("__ADV_#SEARCH", mAdvSearchTemplateItem.TemplateName, whereBuilder);
			}
		}

		/// <summary>
		/// Opens the template editor with no template to create a new one;
		/// OnAdvSearchTemplateChanged runs when it saves.
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
		{
			try
			{
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(mConfigName, SearchColumns, OnAdvSearchTemplateChanged, null);
				ShellWindow.PopupShowDialog("模板", moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception arg)
			{
				mLog.Error(mConfigName + ".高级搜索添加", arg);
			}
		}

		private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
		{
			try
			{
				// The clicked button's Tag must hold the template item; otherwise the handler does
				// nothing.
				if (!(sender is Button { Tag: MAdvSearchTemplateItem tag2 }))
				{
					return;
				}
				if (JwMessageBox.Show("确认删除模板【" + (tag2.TemplateName ?? "") + "】？", "系统提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					// Reloads the stored templates and removes the one whose UUID matches, instead
					// of removing the combo's item object. If there is no match, the unchanged
					// list is still saved and the combo reloaded.
					MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(mConfigName, DataCache.UserId, HuiChuan.DataBase);
					MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
					foreach (MAdvSearchTemplateItem item in (Collection<MAdvSearchTemplateItem>)searchTemplates)
					{
						if (tag2.UUID == item.UUID)
						{
							mAdvSearchTemplateItem = item;
							break;
						}
					}
					if (mAdvSearchTemplateItem != null)
					{
						((Collection<MAdvSearchTemplateItem>)searchTemplates).Remove(mAdvSearchTemplateItem);
					}
					AdvSearchManager.SaveTemplates(mConfigName, DataCache.UserId, searchTemplates);
					RefreshSearchTemplate();
				}
			}
			catch (Exception arg)
			{
				mLog.Error(mConfigName + ".高级搜索删除", arg);
			}
		}

		/// <summary>
		/// Opens the template editor prefilled with the template from the button's Tag.
		/// </summary>
		private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!(sender is Button { Tag: MAdvSearchTemplateItem tag2 }))
				{
					return;
				}
				ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
				moduleAdvSearch.IniAdvSearch(mConfigName, SearchColumns, OnAdvSearchTemplateChanged, tag2);
				ShellWindow.PopupShowDialog("模板", moduleAdvSearch, Window.GetWindow(this));
			}
			catch (Exception arg)
			{
				mLog.Error(mConfigName + ".高级搜索修改", arg);
			}
		}

		/// <summary>
		/// After a save, reloads the template list and, if a template came back, applies it as the
		/// advanced filter and reloads the grid. Unlike the border click, it applies the filter
		/// even when the where clause is empty.
		/// </summary>
		private void OnAdvSearchTemplateChanged(MAdvSearchTemplateItem templateItem)
		{
			RefreshSearchTemplate();
			if (templateItem == null)
			{
				return;
			}
			WhereBuilder whereBuilder = ChangeAdvConditions(templateItem.Conditions);
			JwDataGrid_Idea.SetFilterCustomWhere("__ADV_#SEARCH", templateItem.TemplateName, whereBuilder);
			RefreshData();
		}

		/// <summary>
		/// ANDs together the where clause from each condition, skipping any condition that
		/// AdvSearchManager turns into an empty clause. A null or empty list gives an empty
		/// builder, whose WhereCount is zero.
		/// </summary>
		private WhereBuilder ChangeAdvConditions(List<MAdvSearchColumnCondition> conditions)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			if (conditions == null || conditions.Count <= 0)
			{
				return whereBuilder;
			}
			foreach (MAdvSearchColumnCondition condition in conditions)
			{
				WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
				if (whereBuilder2.WhereCount > 0)
				{
					whereBuilder.And(whereBuilder2);
				}
			}
			return whereBuilder;
		}

		/// <summary>
		/// Loading happens off the UI thread; LoadSearchTemplates sets ItemsSource back on the UI
		/// thread through BeginInvoke.
		/// </summary>
		private void RefreshSearchTemplate()
		{
			ThreadPoolHelper.Work(LoadSearchTemplates, "");
		}

		private void LoadSearchTemplates()
		{
			MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mConfigName, DataCache.UserId, HuiChuan.DataBase);
			InvokeHelper.BeginInvoke(delegate
			{
				JwComboBoxSearch_AdvSearch.ItemsSource = templates;
			}, this);
		}

		/// <summary>
		/// Asks the grid to reload, which comes back through GetSearchIndex and GetData.
		/// </summary>
		public override void RefreshData()
		{
			JwDataGrid_Idea.ToRefreshData();
		}

		private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
		{
			return CreatbrilaViaIndex(condition);
		}

		/// <summary>
		/// Fetches rows from the cache as Idea_SmallPicItem objects for the indexes built from the
		/// condition.
		/// </summary>
		private IJwDataGridItem[] GetData(ExGridDataCondition condition)
		{
			IJwDataGridItem[] items = mSeachCache.GetIndexs<Idea_SmallPicItem>(CreatbrilaViaIndex(condition));
			return items;
		}

		/// <summary>
		/// Builds one SearchIndex per selected tree item. Each index takes the account's DB index
		/// and a copy of the grid's where clause, ANDed with a tree filter: the item's plan ids,
		/// ORed with its group ids. Example: an item with plan ids [5, 6] and group ids [9] gets
		/// (PlanId is 5 or 6, or GroupId is 9) AND the grid condition. The condition's sort is also
		/// copied onto the cache. On an exception it logs and returns null.
		/// </summary>
		private SearchIndex[] CreatbrilaViaIndex(ExGridDataCondition condition)
		{
			try
			{
				mCondition = condition;
				List<SearchIndex> list = new List<SearchIndex>();
				foreach (MLeftTreeFilter selectTreeItem in base.SelectTreeItems)
				{
					SearchIndex searchIndex = new SearchIndex();
					searchIndex.Index = DBKeyHelper.GetDBIndex(selectTreeItem.accId);
					if (mCondition != null && mCondition.Where != null)
					{
						// Copying matters because And below changes its builder in place; without
						// the copy, every account's filter would pile onto the grid's shared
						// condition.
						searchIndex.Where = mCondition.Where.Copy();
					}
					WhereBuilder whereBuilder = null;
					// Plan ids are tried first. Group ids are ORed onto them, or used alone when
					// there are no plan ids.
					if (selectTreeItem.Ids != null && selectTreeItem.Ids.Count > 0)
					{
						whereBuilder = (WhereBuilder)(HuiChuan.IdeaList.PlanId == selectTreeItem.Ids.ToArray());
					}
					if (selectTreeItem.FirstLevelIds != null && selectTreeItem.FirstLevelIds.Count > 0)
					{
						if (whereBuilder == null)
						{
							whereBuilder = (WhereBuilder)(HuiChuan.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
						}
						else
						{
							whereBuilder.Or(HuiChuan.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
						}
					}
					// When there is neither a grid condition nor a tree filter, Where stays null.
					if (searchIndex.Where == null)
					{
						searchIndex.Where = whereBuilder;
					}
					else
					{
						searchIndex.Where.And(whereBuilder);
					}
					list.Add(searchIndex);
					// Requests report statistics for each account's DB index as its search index
					// is built.
					DBKeyHelper.ReportStatis(HuiChuan.IdeaReportConvertStatis, searchIndex.Index);
				}
				mSeachCache.Sort = condition.Sort;
				return list.ToArray();
			}
			catch (Exception arg)
			{
				mLog.Error("搜索智能修饰先导图", arg);
				return null;
			}
		}

		/// <summary>
		/// Reads items from the cache with an empty index array; it logs and returns null on
		/// failure.
		/// </summary>
		private IdeaItem[] GetIdeaItems(SearchCache seachCache)
		{
			try
			{
				return seachCache.GetIndexs<IdeaItem>(new SearchIndex[0]);
			}
			catch (Exception arg)
			{
				mLog.Error("智能修饰先导图加载数据", arg);
				return null;
			}
		}

		/// <summary>
		/// Rebuilds the columns from the current column config, hands them and the cache to the
		/// grid with the new part flag, then reloads.
		/// </summary>
		internal void ResetColumns()
		{
			try
			{
				List<ExGridDataColumn> columns = CreateColums(out int partFlag);
				JwDataGrid_Idea.ResetColumn(mSeachCache, columns, partFlag);
				RefreshData();
			}
			catch (Exception arg)
			{
				mLog.Error("重置智能修饰先导图列", arg);
			}
		}

		private void FreshGrid()
		{
			JwDataGrid_Idea.FreshChontrol();
		}

		/// <summary>
		/// The three tracking handlers send a click event whose label includes the sort column name
		/// or filter column name, where there is one. A filter event is sent only when the object
		/// is an ExGridDataColumn.
		/// </summary>
		private void JwDataGrid_Idea_TrackingTextSearchEvent(object obj)
		{
			TrackingManager.ClickAsync(ETrackCode.MaterialFilter, 2001001L, "智能修饰列表_使用文本搜索", "素材列表");
		}

		private void JwDataGrid_Idea_TrackingSortChangedEvent(object obj)
		{
			string text = string.Empty;
			JwDataGridColumnSort jwDataGridColumnSort = obj as JwDataGridColumnSort;
			if (jwDataGridColumnSort != null)
			{
				text = jwDataGridColumnSort.ColumnSortName;
			}
			TrackingManager.ClickAsync(ETrackCode.MaterialFilter, 2003001L, "智能修饰列表_使用" + text + "_排序", "素材列表");
		}

		private void JwDataGrid_Idea_TrackingFilterEvent(object obj)
		{
			ExGridDataColumn exGridDataColumn = obj as ExGridDataColumn;
			if (exGridDataColumn != null)
			{
				TrackingManager.ClickAsync(ETrackCode.MaterialFilter, 2002001L, "智能修饰列表_过滤列表_使用过滤条件_" + exGridDataColumn.ColumnName + "_排序", "素材列表");
			}
		}

		/// <summary>
		/// Reads the grid selection directly, so it must run where the grid can be accessed;
		/// GetSelectedIndexDictionary is the version that goes through InvokeHelper.
		/// </summary>
		private List<SearchKey> GetSelectedKeys()
		{
			return JwDataGrid_Idea.GetSelectedKeys();
		}

		/// <summary>
		/// Groups keys into a two-level map: the DBIndex Plat, then the DBIndex ID, then the idea
		/// ids parsed from the first key part as a string. Example: (Plat 1, ID 7, "100") and (Plat
		/// 1, ID 7, "101") give {1: {7: [100, 101]}}.
		/// </summary>
		private Dictionary<int, Dictionary<long, List<long>>> GroupKeys(List<SearchKey> _keys)
		{
			Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
			SearchKey[] array = _keys.ToArray();
			if (array == null || array.Length == 0)
			{
				return dictionary;
			}
			for (int num = 0; num < array.Length; num++)
			{
				int plat = array[num].DBIndex.Plat;
				long iD = array[num].DBIndex.ID;
				long @long = ((string)array[num].Key[0]).ToLong();
				if (!dictionary.ContainsKey(plat))
				{
					dictionary[plat] = new Dictionary<long, List<long>>();
				}
				if (!dictionary[plat].ContainsKey(iD))
				{
					dictionary[plat][iD] = new List<long>();
				}
				dictionary[plat][iD].Add(@long);
			}
			return dictionary;
		}

		/// <summary>
		/// Flattens GroupKeys into one SelectedIndex per plat/ID pair for the editor panel. If an
		/// exception occurs, it returns whatever was collected before it.
		/// </summary>
		private List<SelectedIndex<long>> GetSelectedIndexs()
		{
			List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
			try
			{
				foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in GroupKeys(GetSelectedKeys()))
				{
					foreach (KeyValuePair<long, List<long>> item2 in item.Value)
					{
						list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
					}
				}
			}
			catch (Exception arg)
			{
				mLog.Error("获取索引错误", arg);
			}
			return list;
		}

		private int GetSelectedCount()
		{
			return JwDataGrid_Idea.SelectedCount;
		}

		/// <summary>
		/// Refreshes the grid first, then reloads the editor with the selection, so the editor
		/// shows the values after the edit.
		/// </summary>
		private void RefreshGridAndEdit()
		{
			FreshGrid();
			IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList());
		}

		/// <summary>
		/// Sets up the grid with the built columns, the cache and a default ascending sort on
		/// IdeaId. Loading the full search-column list is then queued on a pool thread, and that
		/// list replaces the one CreateColums just built.
		/// </summary>
		private void InitDataGrid()
		{
			try
			{
				List<ExGridDataColumn> columns = CreateColums(out int _PartFlag);
				ExGridDataSort val = new ExGridDataSort(HuiChuan.IdeaList.IdeaId, ListSortDirection.Ascending);
				JwDataGrid_Idea.InitDataGrid(mSeachCache, columns, val, _PartFlag, 120.0, 50.0, 2000.0);
				ThreadPoolHelper.Work(LoadSearchColumns, mConfigName + ".加载搜索搜索列");
			}
			catch (Exception arg)
			{
				mLog.Error("初始化智能修饰图列表", arg);
			}
		}

		/// <summary>
		/// Creates three leading columns (local status, editor tag, common editor tag) at positions
		/// 0, 1 and 2, when they produce a column. The configured display columns follow, in config
		/// order and with their saved widths. Each search type produced along the way is also
		/// collected into SearchColumns.
		/// </summary>
		private List<ExGridDataColumn> CreateColums(out int partFlag)
		{
			List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(mConfigIds, out partFlag);
			List<ExGridDataColumn> list = new List<ExGridDataColumn>();
			SearchColumns = new List<MSearchColumnType>();
			CreateExGridDataFilter((SqlColumn)HuiChuan.IdeaSmallPicEditor.LocalStatus, out var exGridDataColumn, out var searchColumnType);
			if (exGridDataColumn != null)
			{
				// Insert uses fixed positions, so if an earlier column is null, a later Insert can
				// land past the end of the list and throw, which ends in the log in InitDataGrid
				// or ResetColumns.
				list.Insert(0, exGridDataColumn);
			}
			if (searchColumnType != null)
			{
				SearchColumns.Add(searchColumnType);
			}

			CreateExGridDataFilter((SqlColumn)HuiChuan.IdeaSmallPicEditor.EditorTag, out var exGridDataColumn2, out var searchColumnType2);
			if (exGridDataColumn2 != null)
			{
				list.Insert(1, exGridDataColumn2);
			}
			if (searchColumnType2 != null)
			{
				SearchColumns.Add(searchColumnType2);
			}

			CreateExGridDataFilter((SqlColumn)HuiChuan.IdeaSmallPicEditor.CommonEditorTag, out var exGridDataColumn3, out var searchColumnType3);
			if (exGridDataColumn3 != null)
			{
				list.Insert(2, exGridDataColumn3);
			}
			if (searchColumnType3 != null)
			{
				SearchColumns.Add(searchColumnType3);
			}

			// Replaces the part flag from GetColumnConfig: it starts at 3 and grows by one for
			// each fixed config column that maps to a display column.
			partFlag = 3;
			foreach (ExColumnConfigModel item in columnConfig)
			{
				// Config columns are matched to display columns by lower-case name; names with no
				// match are skipped.
				if (BSmallPic.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var value))
				{
					CreateExGridDataFilter(value, out var exGridDataColumn5, out var searchColumnType5);
					if (exGridDataColumn5 != null)
					{
						exGridDataColumn5.Width = (DataGridLength)item.Width;
						list.Add(exGridDataColumn5);
					}
					if (searchColumnType5 != null)
					{
						SearchColumns.Add(searchColumnType5);
					}

					if (item.IsFixed)
					{
						partFlag++;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Maps a SQL column, by lower-case name, to a grid column and its advanced-search type.
		/// Either output can be null: "tag" gives neither, and the template-based and
		/// "localstatusnote" cases give no search type. On any exception both outputs are null.
		/// </summary>
		private void CreateExGridDataFilter(SqlColumn defineColumn, out ExGridDataColumn o_column, out MSearchColumnType o_MSearchColumnType)
		{
			try
			{
				o_column = null;
				o_MSearchColumnType = null;
				string name = defineColumn.Name.ToLower();
				switch (name)
				{
				// Gives no column and no search type, so this column is neither shown nor
				// searchable.
				case "tag":
					break;
				case "errorinfo":
					{
						DataTemplate tempalte = null;
						// Reads the cell template from the XAML resources through
						// InvokeHelper.Invoke, so this branch can run from the pool thread used by
						// LoadSearchColumns.
						InvokeHelper.Invoke(delegate
						{
							tempalte = (Resources["ErrorTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
						});
						// The error column uses a custom filter whose where clause comes from
						// ErrorFilterCustom.
						ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.ErrorFilter, ErrorFilterCustom);
						o_column = new ExGridDataColumn(defineColumn.Name, defineColumn, tempalte, false, true, filter, null, 30.0);
						break;
					}
				case "edittag":
					{
						DataTemplate tempalte = null;
						InvokeHelper.Invoke(delegate
						{
							tempalte = (Resources["EditorTagTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
						});
						ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter, null);
						o_column = new ExGridDataColumn(defineColumn.Name, defineColumn, tempalte, false, true, filter, null, 30.0);
						break;
					}
				case "commoneditortag":
					{
						DataTemplate tempalte = null;
						InvokeHelper.Invoke(delegate
						{
							tempalte = (Resources["CommonEditorTagTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
						});
						ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter, null);
						o_column = new ExGridDataColumn(defineColumn.Name, defineColumn, tempalte, false, true, filter, null, 30.0);
						break;
					}
				case "iscorruptdata":
					{
						DataTemplate dataTemplate = null;
						InvokeHelper.Invoke(delegate
						{
							dataTemplate = (Resources["CorruptDataTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
						}, this);
						o_column = new ExGridDataColumn(defineColumn, dataTemplate, false, true);
						o_MSearchColumnType = null;
						break;
					}
				case "localstatusnote":
					o_column = new ExGridDataColumn(defineColumn, false, true);
					break;
				// These columns use free-text grid filters and text search; the boolean passed
				// first differs for "iswirelesstype" and "deliverystatus", and "iswirelesstype" is
				// drawn as a checkbox.
				case "updateby":
				case "entitystatus":
				case "auditreason":
				case "createby":
				case "updatetime":
				case "createtime":
				case "updatestatus":
				case "deliverytime":
				case "networkpositiontype":
				case "issysrepeat":
					o_column = new ExGridDataColumn(defineColumn, false, true, new ExGridDataFilterText());
					o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Text, null, "", "", true);
					break;
				case "iswirelesstype":
					o_column = new ExGridDataColumn(defineColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.CheckBox);
					o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Text, null, "", "", true);
					break;
				case "deliverystatus":
					o_column = new ExGridDataColumn(defineColumn, true, true, new ExGridDataFilterText());
					o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Text, null, "", "", true);
					break;
				// The enum cases use the same enum source for the grid filter and the advanced
				// search, so both offer the same choices.
				case "repeattag":
					o_column = new ExGridDataColumn(defineColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
					o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
					break;
				case "localstatus":
					o_column = new ExGridDataColumn(defineColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
					o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
					break;
				case "simple_title":
					o_column = new ExGridDataColumn(defineColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
					o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Enum, EnumFilterManager.ObjectiveType, "", "", true);
					break;
				// Any other column is treated as numeric, with a digit filter. Its header gets
				// "(%)" if the name ends in "Rate" or "Arrive", and "(元)" if it ends in "Cost".
				// Example: a column named "ClickRate" with title T becomes "T(%)". The same text
				// is used for its search entry.
				default:
					{
						string text = defineColumn.Title;
						if (defineColumn.Name.EndsWith("Rate"))
						{
							text += "(%)";
						}
						else if (defineColumn.Name.EndsWith("Arrive"))
						{
							text += "(%)";
						}
						else if (defineColumn.Name.EndsWith("Cost"))
						{
							text += "(元)";
						}
						o_column = new ExGridDataColumn(defineColumn, text, false, true, new ExGridDataFilterDigit());
						o_MSearchColumnType = new MSearchColumnType(defineColumn, FilterEnum.Digit, null, text, "", true);
						break;
					}
				}
			}
			catch (Exception arg)
			{
				o_column = null;
				o_MSearchColumnType = null;
				mLog.Error("创建列", arg);
			}
		}

		/// <summary>
		/// Builds the error column's filter from the single filter item.
		/// </summary>
		private WhereBuilder ErrorFilterCustom(SqlColumn column, MSearchFilter filter)
		{
			MSearchFilterItem filterItem = filter.FilterItem;
			return CreateExGridDataFilterText(column, filterItem);
		}

		/// <summary>
		/// Turns the error filter choice into a where clause on LocalStatus and RepeatTag. With two
		/// values, result is the OR of the two LocalStatus groups, and num becomes null so neither
		/// branch below runs. With one value, num is that value converted by ToInt(0). With no
		/// value list, num stays 0.
		/// </summary>
		private WhereBuilder CreateExGridDataFilterText(SqlColumn column, MSearchFilterItem filterItem)
		{
			WhereBuilder result = new WhereBuilder();
			WhereBuilder where = new WhereBuilder();
			WhereBuilder val = new WhereBuilder();
			try
			{
				int? num = 0;
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
				{
					val = HuiChuan.IdeaSmallPicEditor.LocalStatus != "" & HuiChuan.IdeaSmallPicEditor.LocalStatus != "待审核" & HuiChuan.IdeaSmallPicEditor.LocalStatus != new Value(null);
					where = HuiChuan.IdeaSmallPicEditor.LocalStatus == "" | HuiChuan.IdeaSmallPicEditor.LocalStatus == "待审核" | HuiChuan.IdeaSmallPicEditor.LocalStatus == new Value(null);
					result = val | where;
					num = null;
				}
				if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
				{
					num = filterItem.ValueList[0].ToInt(0);
				}
				// Case 0 ANDs a status that is not empty, not pending review and not null, then
				// ORs a RepeatTag that is neither 0 nor null.
				if (num == 0 && num.HasValue)
				{
					result.And(HuiChuan.IdeaSmallPicEditor.LocalStatus != "" & HuiChuan.IdeaSmallPicEditor.LocalStatus != "待审核" & HuiChuan.IdeaSmallPicEditor.LocalStatus != new Value(null));
					result.Or(HuiChuan.IdeaSmallPicEditor.RepeatTag != (Value)0 & HuiChuan.IdeaSmallPicEditor.RepeatTag != new Value(null));
				}
				// Case 1 requires an empty, pending-review or null status and a RepeatTag of 0 or
				// null. Any other number adds nothing, so result stays an empty builder.
				if (num == 1 && num.HasValue)
				{
					result.And(HuiChuan.IdeaSmallPicEditor.LocalStatus == "" | HuiChuan.IdeaSmallPicEditor.LocalStatus == "待审核" | HuiChuan.IdeaSmallPicEditor.LocalStatus == new Value(null));
					result.And(HuiChuan.IdeaSmallPicEditor.RepeatTag == (Value)0 | HuiChuan.IdeaSmallPicEditor.RepeatTag == new Value(null));
				}
				return result;
			}
			catch (Exception arg)
			{
				mLog.Error("过滤待审核", arg);
				return result;
			}
		}

		/// <summary>
		/// Builds a search type for every display column and assigns a new SearchColumns list,
		/// replacing the narrower list from CreateColums. It runs on a pool thread, so the
		/// advanced-search dialogs see the shorter list until this finishes.
		/// </summary>
		private void LoadSearchColumns()
		{
			try
			{
				SearchColumns = new List<MSearchColumnType>();
				foreach (KeyValuePair<string, SqlColumn> item in BSmallPic.DisplayColumn)
				{
					CreateExGridDataFilter(item.Value, out var _, out var o_MSearchColumnType);
					if (o_MSearchColumnType != null)
					{
						SearchColumns.Add(o_MSearchColumnType);
					}
				}
			}
			catch (Exception arg)
			{
				mLog.Error(mConfigName + ".加载搜索搜索条件", arg);
			}
		}
	}
}
