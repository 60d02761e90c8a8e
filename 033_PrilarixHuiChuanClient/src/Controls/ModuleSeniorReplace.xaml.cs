/*
 * Popup for a bulk find-and-replace, run for one ELocalMateriayType: the user types find lines and
 * replace lines in two rich text boxes, picks a target from a combo box and sets two checkboxes
 * for partial match and case. GetValue, reached through ResultFilter, pairs the two boxes line by
 * line into a find-to-replace dictionary and records it on Result. The submit handler chosen by
 * the constructor builds a WordReplaceSeniorModel from that dictionary, the target's columns and
 * the checkboxes. Inside a Progress task it calls the supplied replace callback once per selected
 * key on up to four threads, then may rename tree nodes and calls the refresh callback. The two
 * constructors differ only in how the selection is fetched: from a grid plus its search indices,
 * or from a parameterless selector.
 */
using Prilarix.LanmeNia;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static Prilarix.Common.Extensions.EnumExtensions;
using Prilarix.HuiChuan.Model;
using System.Windows.Input;
using System.Windows.Controls;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using EWordReplaceOpt = Prilarix.ExControl.EWordReplaceOpt;

namespace Prilarix.HuiChuan.Client.Controls
{
	/// <summary>
	/// ModuleSeniorReplace.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleSeniorReplace : UserControlPopup, IResultFilter<ConcurrentDictionary<string, string>>
	{
		/// <summary>
		/// 最大数量
		/// </summary>
		private int mMaxCount { get; }
		/// <summary>
		/// 获取选中的数据
		/// </summary>
		private Func<ExGridData, SearchIndex[], GetExSelectedModel> mLamGetSelectedKey { get; }
		/// <summary>
		/// 替换操作
		/// </summary>
		private Func<Progress, long, GetExSelectedModel, WordReplaceSeniorModel, List<KeyValueItem>> mActionQy { get; }
		/// <summary>
		/// 刷新操作
		/// </summary>
		private Action mRefresh { get; }
		/// <summary>
		/// 获取选中的数据
		/// </summary>
		private Func<Dictionary<long, List<long>>> mLamGetSelectedKey1 { get; }

		/// <summary>
		/// 替换操作
		/// </summary>
		private Func<Progress, long, List<long>, WordReplaceSeniorModel, List<KeyValueItem>> mAction { get; }
		/// <summary>
		/// 耗材类型
		/// </summary>
		private ELocalMateriayType mType { get; }
		/// <summary>
		/// 数据表格
		/// </summary>
		private ExGridData mGridData { get; }
		/// <summary>
		/// <see cref="mGridData"/> 所使用的索引集
		/// </summary>
		private SearchIndex[] mSearchIndices { get; }

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="aType"></param>
		/// <param name="aMaxCount"></param>
		/// <param name="aGetSelectedKey"></param>
		/// <param name="aAction"></param>
		/// <param name="aRefrsh"></param>
		public ModuleSeniorReplace(ELocalMateriayType aType, int aMaxCount
			, Func<ExGridData, SearchIndex[], GetExSelectedModel> aGetSelectedKey
			, ExGridData exGridData, SearchIndex[] searchIndices
			, Func<Progress, long, GetExSelectedModel, WordReplaceSeniorModel, List<KeyValueItem>> aAction
			, Action aRefrsh = null)
		{
			// Result is created before anything else so that GetValue and the submit handler
			// always have one shared object to record success, failure and the dictionary on.
			Result = new Result<ConcurrentDictionary<string, string>>();
			InitializeComponent();
			mType = aType;
			mMaxCount = aMaxCount;
			// This constructor fills only the grid-based selector, mActionQy, mGridData and
			// mSearchIndices; mLamGetSelectedKey1 and mAction stay null, and only
			// ModuleSeniorReplace1_ClickSubmit reads the members set here.
			mLamGetSelectedKey = aGetSelectedKey;
			mActionQy = aAction;
			mRefresh = aRefrsh;
			mGridData = exGridData;
			mSearchIndices = searchIndices;
			if (aType == ELocalMateriayType.ProductModel)
			{
				LabelTip_Insert.Visibility = Visibility.Visible;
			}
			// The combo box is filled on Loaded and its first target is preselected; if
			// GetMaterialAttr returns an empty list the index throws, and the exception is caught
			// and logged.
			this.Loaded += (a, b) =>
			{
				try
				{
					var targetsData = CommonDataSource.GetMaterialAttr(mType);
					JwComboBox_Targets.SetDataSource(targetsData);
					JwComboBox_Targets.SetSelectedByKey(targetsData[0].Key);
				}
				catch (Exception ex)
				{
					mLog.Error("单选完成异常", ex);
				}
			};
			// Wires the grid-based handler, which reads the grid and its search indices when the
			// task starts.
			ClickSubmit += ModuleSeniorReplace1_ClickSubmit;
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="aType"></param>
		/// <param name="aMaxCount"></param>
		/// <param name="aGetSelectedKey"></param>
		/// <param name="aAction"></param>
		/// <param name="aRefrsh"></param>
		public ModuleSeniorReplace(ELocalMateriayType aType, int aMaxCount
			, Func<Dictionary<long, List<long>>> aGetSelectedKey
			, Func<Progress, long, List<long>, WordReplaceSeniorModel, List<KeyValueItem>> aAction
			, Action aRefrsh = null)
		{
			Result = new Result<ConcurrentDictionary<string, string>>();
			InitializeComponent();
			mType = aType;
			mMaxCount = aMaxCount;
			// This overload fills the parameterless selector and mAction and leaves the grid
			// members null; ModuleSeniorReplace_ClickSubmit is the only handler that reads them.
			mLamGetSelectedKey1 = aGetSelectedKey;
			mAction = aAction;
			mRefresh = aRefrsh;
			if (aType == ELocalMateriayType.ProductModel)
			{
				LabelTip_Insert.Visibility = Visibility.Visible;
			}
			this.Loaded += (a, b) =>
			{
				try
				{
					var targetsData = CommonDataSource.GetMaterialAttr(mType);
					JwComboBox_Targets.SetDataSource(targetsData);
					JwComboBox_Targets.SetSelectedByKey(targetsData[0].Key);
				}
				catch (Exception ex)
				{
					mLog.Error("单选完成异常", ex);
				}
			};
			ClickSubmit += ModuleSeniorReplace_ClickSubmit;
		}

		/// <summary>
		/// 点击提交按钮
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		private IResult ModuleSeniorReplace_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
		{
			try
			{
				// GetValue calls Success or Fail on this same Result object, so its last outcome
				// decides here whether any replacement is started.
				var result = this.Result;
				// A failed validation, or a dictionary that ends up empty because every find line
				// equals its replace line, returns Result unchanged and starts no work.
				if (result.State != ResultState.Success || result.Data == null || result.Data.Count == 0)
				{
					return result;
				}
				var entry = result.Data;
				var target = JwComboBox_Targets.GetSelectedKvItem();
				// The combo item's Tag carries the columns; when it is missing or is not a
				// List<SqlColumn>, Columns stays null in the model.
				List<SqlColumn> columns = null;
				if (target != null && target.Tag != null)
				{
					columns = target.Tag as List<SqlColumn>;
				}
				var model = new WordReplaceSeniorModel()
				{
					Columns = columns,
					Dic = entry,
					// 默认部分替换
					ROpt = EWordReplaceOpt.ReplacePart,
				};
				// 部分替换
				if (JwCheckBox_MatchPart.IsChecked == false)
				{
					// A null IsChecked (indeterminate) is not equal to false, so it keeps the
					// default partial mode.
					model.ROpt = EWordReplaceOpt.ReplaceAll;
				}
				// 区分大小写
				if (JwCheckBox_MatchSize.IsChecked == true)
				{
					model.ROpt = EWordReplaceOpt.ReplacePartLower;
				}
				// 区分大小写,整体替换
				if (JwCheckBox_MatchPart.IsChecked == false && JwCheckBox_MatchSize.IsChecked == true)
				{
					// Worked cases: partial checked, case unchecked gives ReplacePart; partial
					// unchecked, case unchecked gives ReplaceAll; partial checked, case checked
					// gives ReplacePartLower; both conditions true passes through ReplaceAll and
					// ReplacePartLower and ends at ReplaceAllLower.
					model.ROpt = EWordReplaceOpt.ReplaceAllLower;
				}
				ThreadPoolHelper.Work(() =>
				{
					var progressKey = "执行关键词替换任务";
					var _Progress = new Progress(progressKey, null);
					_Progress.ExecuteTask(progressKey, "正在替换", (customProgress) =>
					{
						// mMaxCount is only the total reported to the progress display; it does
						// not limit how many keys are processed.
						int _Total = mMaxCount;
						// The selection is read when the task runs, not when the button is
						// clicked.
						var _Dic = mLamGetSelectedKey1?.Invoke();
						customProgress.ReportProgress(0, _Total);
						_Progress.SetValue(0);
						// A concurrent dictionary is needed because up to four ForEach iterations
						// write their results at the same time.
						var _TreeRefreshDic = new ConcurrentDictionary<long, List<KeyValueItem>>();
						// 修改"批量"处理方式和数据，以提高执行效率
						System.Threading.Tasks.Parallel.ForEach(_Dic.Keys, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
						{
							// Cancellation is checked before each key; keys already running finish
							// their callback, and after the loop the tracking, tree update,
							// refresh and OnComplete still run.
							if (_Progress != null && _Progress.IsCancel) return;
							var op = _Dic[acc];
							// Each key is passed with its own list of ids; only non-empty returned
							// lists are kept for the tree update, so a key with no result leaves
							// no entry.
							var value = mAction?.Invoke(_Progress, acc, op, model);
							if (value != null && value.Count > 0)
							{
								// 为批处理中的数据存储树节点的相关信息
								_TreeRefreshDic[acc] = value;
							}
							if (_Progress.IsCancel) return;
						});

						// Tracking is sent once per run after the loop, not once per key.
						TrackingManager.ClickAsync(ETrackCode.HuiChuan_Btn, 1010001, "高级替换", "数量-" + mType.GetAttachBinderData());

						// Only Seller and GeneralChannel types get their tree node names rewritten
						// from the collected per-key lists.
						if (mType == ELocalMateriayType.Seller || mType == ELocalMateriayType.GeneralChannel)
						{
							// 首次写入节点显示值，后续展开节点时将会自动显示
							Controls.CommandManager.DeleteManager.SetTreeNewName(mType, _TreeRefreshDic);
						}
						// 刷新父窗体UI
						mRefresh?.Invoke();
						customProgress.OnComplete();
					});
				});
				// The returned value is Result as GetValue left it; the per-key lists from the
				// callback go only into _TreeRefreshDic.
				return this.Result;
			}
			catch (Exception ex)
			{
				mLog.Error("提交WordReplaceSeniorModel异常", ex);
				// Only exceptions thrown while building the model or handing the task to
				// ThreadPoolHelper land here; errors inside the task do not pass through this
				// catch.
				return this.Result.Fail(ex.Message);
			}
		}
		/// <summary>
		/// 点击提交按钮
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		private IResult ModuleSeniorReplace1_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
		{
			try
			{
				var result = this.Result;
				if (result.State != ResultState.Success || result.Data == null || result.Data.Count == 0)
				{
					return result;
				}
				var entry = result.Data;
				var target = JwComboBox_Targets.GetSelectedKvItem();
				List<SqlColumn> columns = null;
				if (target != null && target.Tag != null)
				{
					columns = target.Tag as List<SqlColumn>;
				}
				var model = new WordReplaceSeniorModel()
				{
					Columns = columns,
					Dic = entry,
					// 部分替换
					ROpt = EWordReplaceOpt.ReplacePart,
				};
				// 部分替换
				if (JwCheckBox_MatchPart.IsChecked == false)
				{
					model.ROpt = EWordReplaceOpt.ReplaceAll;
				}
				// 区分大小写
				if (JwCheckBox_MatchSize.IsChecked == true)
				{
					model.ROpt = EWordReplaceOpt.ReplacePartLower;
				}
				// 区分大小写,整体替换
				if (JwCheckBox_MatchPart.IsChecked == false && JwCheckBox_MatchSize.IsChecked == true)
				{
					model.ROpt = EWordReplaceOpt.ReplaceAllLower;
				}
				ThreadPoolHelper.Work(() =>
				{
					var progressKey = "执行关键词替换任务";
					var _Progress = new Progress(progressKey, null);
					_Progress.ExecuteTask(progressKey, "正在替换", (customProgress) =>
					{
						int _Total = mMaxCount;
						// Unlike the other handler, the whole selection model goes to every call,
						// and each key is taken from its GetDic.
						var _Dic = mLamGetSelectedKey?.Invoke(mGridData, mSearchIndices);
						customProgress.ReportProgress(0, _Total);
						_Progress.SetValue(0);
						var _TreeRefreshDic = new ConcurrentDictionary<long, List<KeyValueItem>>();
						// 修改"批量"处理方式和数据，以提高执行效率
						System.Threading.Tasks.Parallel.ForEach(_Dic.GetDic.Keys, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
						{
							if (_Progress != null && _Progress.IsCancel) return;
							// The callback gets the full selection model plus the current key, so
							// it must pick that key's part out of the model itself.
							var value = mActionQy?.Invoke(_Progress, acc, _Dic, model);
							if (value != null && value.Count > 0)
							{
								// 为批处理中的数据存储树节点的相关信息
								_TreeRefreshDic[acc] = value;
							}
							if (_Progress.IsCancel) return;
						});

						TrackingManager.ClickAsync(ETrackCode.HuiChuan_Btn, 1010001, "高级替换", "数量-" + mType.GetAttachBinderData());

						if (mType == ELocalMateriayType.Seller || mType == ELocalMateriayType.GeneralChannel)
						{
							// 首次写入节点显示值，后续展开节点时将会自动显示
							Controls.CommandManager.DeleteManager.SetTreeNewName(mType, _TreeRefreshDic);
						}
						// 刷新父窗体UI
						mRefresh?.Invoke();
						customProgress.OnComplete();
					});
				});
				return this.Result;
			}
			catch (Exception ex)
			{
				mLog.Error("提交WordReplaceSeniorModel异常", ex);
				return this.Result.Fail(ex.Message);
			}
		}


		#region ++ IResultFilter<ConcurrentDictionary<string, string>> Members ++
		/// <summary>
		/// 结果集
		/// </summary>
		public Result<ConcurrentDictionary<string, string>> Result { get; private set; }
		/// <summary>
		/// 获取数值
		/// </summary>
		/// <returns></returns>
		public Result<ConcurrentDictionary<string, string>> GetValue()
		{
			try
			{
				// Each box is checked twice: once by LineCount and once after blank lines are
				// dropped, so a box holding only empty lines also fails.
				if (RichTextBox_SourceName.LineCount == 0)
				{
					return this.Result.Fail("请输入查找数据！");
				}
				List<string> _SourceNameLines
					= RichTextBox_SourceName.GetLinesText(true);
				_SourceNameLines.RemoveAll(a => string.IsNullOrEmpty(a));
				if (_SourceNameLines.Count == 0)
				{
					return this.Result.Fail("请输入查找数据！");
				}
				if (RichTextBox_TargetName.LineCount == 0)
				{
					return this.Result.Fail("请输入替换数据！");
				}
				List<string> _TargetNameLines
					= RichTextBox_TargetName.GetLinesText(true);
				_TargetNameLines.RemoveAll(a => string.IsNullOrEmpty(a));
				if (_TargetNameLines.Count == 0)
				{
					return this.Result.Fail("请输入替换数据！");
				}
				// Find and replace lines are paired by position after blanks are removed, so a
				// blank line in one box shifts the pairing of later lines.
				if (_SourceNameLines.Count != _TargetNameLines.Count)
				{
					return this.Result.Fail("查找和替换的数据行数不一致，请保持一致！");
				}
				// The case checkbox affects both the dictionary keys built here and the ROpt
				// chosen later at submit.
				bool _IsUpperCase = JwCheckBox_MatchSize.IsChecked == true;
				var entry = new ConcurrentDictionary<string, string>();
				for (int i = 0; i < _SourceNameLines.Count; i++)
				{
					// 原数据 替换后的数据 如果这两项不一致，则视为有效的替换条件
					if (!_SourceNameLines[i].Equals(_TargetNameLines[i]))
					{
						if (_IsUpperCase)
						{
							// TryAdd keeps the first pair for a repeated find line and drops later
							// ones without error.
							entry.TryAdd(_SourceNameLines[i], _TargetNameLines[i]);
						}
						else
						{
							// Without case matching the key is lowercased, so "Abc"→"x" and
							// "abc"→"y" both map to "abc" and only "x" is kept; the replacement
							// text keeps its case.
							entry.TryAdd(_SourceNameLines[i].ToLower(), _TargetNameLines[i]);
						}
					}
				}
				// The dictionary may be empty if every line equals its partner; it is still
				// recorded as Success, and the submit handler then returns without working.
				return this.Result.Success(entry);
			}
			catch (Exception ex)
			{
				mLog.Error("获取数据异常！", ex);
				return this.Result.Fail(ex.Message);
			}
		}
		/// <summary>
		/// 获取数值
		/// </summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			// The popup's filter runs this validation, and its outcome is what the submit handler
			// later reads from Result.
			return this.GetValue();
		}
		/// <summary>
		/// 设置参数
		/// </summary>
		/// <param name="data"></param>
		public void SetValue(ConcurrentDictionary<string, string> data) { }
		#endregion
	}
}
