/*
 * Implements a popup control that edits a media targeting value and validates it into a Result.
 * JwGroupBox_Type picks the source type, and JwGroupBox_TargetType shows either the include box or
 * the exclude box. Each add button opens a Media picker dialog and merges what is picked into
 * _AllowItems or _ExcludeItems, and each box's DeleteItem handler keeps those lists in sync.
 * GetValue turns the selections into TargetMediaData. SetValue loads a stored value back, fetching
 * the account's media list to show their names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;

using Media = Prilarix.KuaiShou.Client.Controls.Media;
using MediaInfo = QuaveNor.Feed.Kuaishou.Model.MediaInfo;
using TimeStrampConverter = Prilarix.Baidu.Feed.Common.TimeStrampConverter;

namespace Prilarix.KuaiShou.Client.Controls
{
	public partial class ModuleMediaTarget : UserControlPopup, IResultFilter<TargetMediaData>
	{
		/// <summary>
		/// Include selections, keyed by media id text and bound to JwSelectBox_Include; the
		/// handlers and SetValue are the only writers.
		/// </summary>
		private List<KeyValueItem> _AllowItems = new List<KeyValueItem>();

		/// <summary>
		/// Exclude counterpart of _AllowItems, bound to JwSelectBox_Exclude.
		/// </summary>
		private List<KeyValueItem> _ExcludeItems = new List<KeyValueItem>();

		/// <summary>
		/// Account whose media are listed and picked; it is replaced each time TargetEvent raises
		/// ConditionChangedEvent.
		/// </summary>
		private long        _AccId;
		/// <summary>
		/// Rebuilt before each picker opens from the list being extended, and left null when that
		/// list is empty.
		/// </summary>
		private long[]      _MediaIds;
		public  Result<TargetMediaData> Result { get; private set; }

		#region 构造

		/// <summary>
		/// Chains to the parameterless constructor, so the components and handlers exist before the
		/// account is set.
		/// </summary>
		public ModuleMediaTarget(long aAccId) : this()
		{
			_AccId = aAccId;
		}

		public ModuleMediaTarget()
		{
			Result = new Result<TargetMediaData>();

			InitializeComponent();

			// Must follow InitializeComponent, because the handlers attach to named elements it
			// creates.
			InitEvent();
		}

		#endregion

		#region 私有方法

		private void InitEvent()
		{
			TargetEvent.ConditionChangedEvent += TargetEventOnConditionChangedEvent;

			// The industry group, custom panel and exclude box start hidden until a selection
			// changes them.
			JwGroupBox_Industry.Visibility = Visibility.Collapsed;
			StackPanel_Custom.Visibility   = Visibility.Collapsed;

			JwSelectBox_Exclude.Visibility = Visibility.Collapsed;

			JwGroupBox_Type.Selected += aItem =>
			{
				// The first two branches reset the target type to YE_CHAN_STR, which through the
				// TargetType handler shows the include box. The custom branch leaves the target
				// type as it was.
				if (aItem.Key == KSConst.YE_CHAN_STR)
				{
					JwGroupBox_Industry.Visibility = Visibility.Collapsed;
					StackPanel_Custom.Visibility   = Visibility.Collapsed;
					JwGroupBox_TargetType.SetSelectedByKey(KSConst.YE_CHAN_STR);
				}
				else if (aItem.Key == KSConst.BEN_DAN_STR)
				{
					JwGroupBox_Industry.Visibility = Visibility.Visible;
					StackPanel_Custom.Visibility   = Visibility.Collapsed;
					JwGroupBox_TargetType.SetSelectedByKey(KSConst.YE_CHAN_STR);
				}
				else if (aItem.Key == KSConst.CUSTOM_STR)
				{
					JwGroupBox_Industry.Visibility = Visibility.Collapsed;
					StackPanel_Custom.Visibility   = Visibility.Visible;
				}
			};

			JwGroupBox_TargetType.Selected += a =>
			{
				// Exactly one of the include and exclude boxes is visible at a time.
				if (a.EqualsKey(KSConst.YE_CHAN_STR))
				{
					JwSelectBox_Exclude.Visibility = Visibility.Collapsed;
					JwSelectBox_Include.Visibility = Visibility.Visible;
				}
				else
				{
					JwSelectBox_Include.Visibility = Visibility.Collapsed;
					JwSelectBox_Exclude.Visibility = Visibility.Visible;
				}
			};

			//添加选中媒体
			JwButton_Include_Add.Click += (a, b) =>
			{
				try
				{
					// Cleared first, so an array built by the other add button is never passed to
					// this picker.
					_MediaIds = null;
					//当前主体关联广告账户选中的媒体
					if (_AllowItems.Count > 0)
					{
						// long.Parse throws on a non-numeric key; the catch below logs it. Keys
						// come from MediaId.ToString() or SelectToKeyItem, so they are numeric.
						_MediaIds = Array.ConvertAll(_AllowItems.Select(p => p.Key).ToArray(), s => long.Parse(s));
					}

					Media media = new Media(_AccId, _MediaIds);

					if (ShellWindow.PopupShowDialog(LangModule.KS, media, System.Windows.Window.GetWindow(this)))
					{
						foreach (GridMediaItem _GridItem in media.Result.Data)
						{
							// A picked media whose key is already present is skipped. Picking only
							// adds and never drops existing entries.
							if (_AllowItems.Find(c => c.Key == _GridItem.MediaId.ToString()) == null)
							{
								_AllowItems.Add(new KeyValueItem()
								{
									Key   = _GridItem.MediaId.ToString(),
									Value = _GridItem.MediaName,
									Tag   = _GridItem
								});
							}
						}

						JwSelectBox_Include.SetDataSource(_AllowItems);
					}
				}
				catch (Exception Exc)
				{
					WindowLogger.Error(LogError.KS_70014, Exc);
				}
			};

			JwSelectBox_Include.DeleteItem += (a, b) =>
			{
				// Removal matches by key, and a key that is not found is ignored.
				var cc = _AllowItems.Find(c => c.Key == b.Key);

				if (cc != null)
				{
					_AllowItems.Remove(cc);
				}
			};

			//添加排除媒体
			JwButton_Exclude_Add.Click += (a, b) =>
			{
				try
				{
					_MediaIds = null;
					//当前主体关联广告账户选中的媒体
					if (_ExcludeItems.Count > 0)
					{
						_MediaIds = Array.ConvertAll(_ExcludeItems.Select(p => p.Key).ToArray(), s => long.Parse(s));
					}

					Media media = new Media(_AccId, _MediaIds);

					if (ShellWindow.PopupShowDialog(LangModule.KS, media, System.Windows.Window.GetWindow(this)))
					{
						foreach (GridMediaItem _GridItem in media.Result.Data)
						{
							if (_ExcludeItems.Find(c => c.Key == _GridItem.MediaId.ToString()) == null)
							{
								_ExcludeItems.Add(new KeyValueItem()
								{
									Key   = _GridItem.MediaId.ToString(),
									Value = _GridItem.MediaName,
									Tag   = _GridItem
								});
							}
						}

						JwSelectBox_Exclude.SetDataSource(_ExcludeItems);
					}
				}
				catch (Exception Exc)
				{
					WindowLogger.Error(LogError.KS_70022, Exc);
				}
			};

			JwSelectBox_Exclude.DeleteItem += (a, b) =>
			{
				var cc = _ExcludeItems.Find(c => c.Key == b.Key);

				if (cc != null)
				{
					_ExcludeItems.Remove(cc);
				}
			};
		}

		/// <summary>
		/// Pages Tool.ListMedia 200 at a time and keeps only media whose Status is null or 1 and
		/// whose SourceType is 2. It returns an empty list on a failed status.
		/// </summary>
		private List<GridMediaItem> DownModuleAccTarget()
		{
			List<GridMediaItem> _DataList = new List<GridMediaItem>();
			ReturnArray<MediaInfo> info =
				OperManager.GetByPage<MediaInfo>(
					(a, b) => Tool.ListMedia(_AccId, new MediaList() {Page = a, PageSize = b}), 200);

			if (info.Status == EStatus.Success)
			{
				if (info.Datas != null && info.Datas.Length > 0)
				{
					foreach (MediaInfo info1 in info.Datas)
					{
						if (info1.Media.Status != null && info1.Media.Status != 1) continue;

						if (info1.Media.SourceType == 2)
						{
							// A null MediaId becomes 0. CreateTime converts to a double with
							// default 0, so a bad value formats as the Unix epoch.
							_DataList.Add(new GridMediaItem()
							{
								MediaId    = info1.Media.MediaId ?? 0,
								MediaName  = info1.Media.Name,
								CreateTime = TimeStrampConverter.UnixTimeStampToDateTime(
									MyConvert.ToDouble(info1.Media.CreateTime, 0)).ToString(KSConst.VIEW_TIME_FORMAT)
							});
						}
					}
				}
			}

			return _DataList;
		}

		/// <summary>
		/// Key is the id text and Tag is the raw long, not a GridMediaItem. For example, id 123
		/// missing from aDataList yields Key "123" and Value "123".
		/// </summary>
		private KeyValueItem SelectToKeyItem(List<GridMediaItem> aDataList, long item)
		{
			KeyValueItem kvitem = new KeyValueItem() {Key = item.ToString(), Tag = item};

			GridMediaItem _info = aDataList.Find(c => c.MediaId == item);
			if (_info != null)
			{
				kvitem.Value = _info.MediaName;
			}
			else
			{
				kvitem.Value = kvitem.Key;
			}

			return kvitem;
		}

		private void TargetEventOnConditionChangedEvent(long arg1, EPlanType arg2, EScope arg3, EPlatType arg4,
			ESpeed arg5, EOcpxActionType arg6)
		{
			// Only the account id is kept; the other condition values are ignored.
			_AccId = arg1;
		}

		#endregion

		#region 公开方法

		/// <summary>
		/// Both arrays default to empty, so the unused one is never null. Source types other than 1
		/// and 2 succeed with both empty.
		/// </summary>
		public Result<TargetMediaData> GetValue()
		{
			TargetMediaData data = new TargetMediaData();

			data.MediaSourceType = JwGroupBox_Type.GetSelectedKey<int>();

			data.Media        = new long[] { };
			data.ExcludeMedia = new long[] { };

			if (data.MediaSourceType == 1)
			{
				data.Media = new[] {JwGroupBox_Industry.GetSelectedKey<long>()};
			}
			else if (data.MediaSourceType == 2)
			{
				// A target type key of 0 fills Media from _AllowItems; any other key fills
				// ExcludeMedia. An empty list fails validation.
				if (JwGroupBox_TargetType.GetSelectedKey<int>() == 0)
				{
					if (!_AllowItems.Any())
					{
						return Result.Fail("Output_Check_Audience_Include");
					}

					// MyConvert.ToLong with default 0L maps an unparsable key to 0 instead of
					// throwing.
					data.Media = _AllowItems.Select(p => MyConvert.ToLong(p.Key, 0L)).ToArray();
				}
				else
				{
					if (!_ExcludeItems.Any())
					{
						return Result.Fail("Output_Check_Audience_Include");
					}

					data.ExcludeMedia = _ExcludeItems.Select(p => MyConvert.ToLong(p.Key, 0L)).ToArray();
				}
			}

			return Result.Success(data);
		}

		public override IResult ResultFilter()
		{
			// Routes the popup's result check through GetValue, so the same validation applies.
			return GetValue();
		}

		public void SetValue(TargetMediaData data)
		{
			// Both lists are cleared even when data is null, but the boxes are rebound only in the
			// type 2 branches below.
			_AllowItems.Clear();
			_ExcludeItems.Clear();
			if (data != null)
			{
				JwGroupBox_Type.SetSelectedByKey(data.MediaSourceType);
				if (data.MediaSourceType == 1)
				{
					// Type 1 expects at least one element in data.Media.
					JwGroupBox_Industry.SetSelectedByKey(data.Media[0]);
				}
				else if (data.MediaSourceType == 2)
				{
					// Fetched once so every stored id can be shown by name. Ids that are no longer
					// listed fall back to their number.
					List<GridMediaItem> _DataList = DownModuleAccTarget();
					//已关联的
					if (data.Media != null && data.Media.Length > 0)
					{
						_AllowItems.AddRange(data.Media.Select((a) => SelectToKeyItem(_DataList, a)).ToArray());
						JwSelectBox_Include.SetDataSource(_AllowItems);
						JwGroupBox_TargetType.SetSelectedByKey(KSConst.YE_CHAN_STR);
					}
					else
					{
						//未关联的
						_ExcludeItems.AddRange(
							data.ExcludeMedia.Select((a) => SelectToKeyItem(_DataList, a)).ToArray());
						// The exclude branch is taken whenever Media is null or empty, so
						// ExcludeMedia is read there.
						JwSelectBox_Exclude.SetDataSource(_ExcludeItems);
						JwGroupBox_TargetType.SetSelectedByKey(KSConst.BEN_DAN_STR);
					}
				}
			}
		}

		#endregion
	}
}
