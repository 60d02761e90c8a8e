/*
 * Holds one row of a copy screen: a field kind, source and target values, status and tooltip text,
 * and selection, fold and expand flags. Most setters raise PropertyChanged so a bound view
 * refreshes. Assigning TargetValue hooks that value's ValueChanged, so later edits to the value
 * re-raise TargetValue and VTarget through the row. Expansion is reported only through
 * ExpandedChangedCallback, and the Set* methods change state without PropertyChanged. Equality,
 * hash and Key all come from ToString, which is built from the field code and the source and
 * target MaterialIds.
 */
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    /// <summary>
    /// 单个数值
    /// </summary>
    public class NewCopyDataItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves every field at its initializer or default: IsSelected true, SelectedEnable false,
        /// both values null and no callbacks; Copy builds on this.
        /// </summary>
        public NewCopyDataItem()
        {
        }

        /// <summary>
        /// A plan row of ModuleNewCopy.InitControl: the plan id as its source and target, with the
        /// screen's expand callback.
        /// </summary>
        public NewCopyDataItem(Action<NewCopyDataItem> expandedChanged, long planId)
        {
            // Backing fields are written directly, so nothing is raised for Filed or SourceValue;
            // no handler could be attached yet in any case.
            _filed = ENewCopyField.Plan;
            // Level is stored as an int, so the plan-level value goes into it as a number.
            _level = LevelType.计划级别;
            _SourceValue = new NewCopyTextValue { Value = planId, MaterialId = planId };
            // Goes through the setter rather than the field so that TargetValueChanged is hooked
            // to the new value.
            TargetValue = new NewCopyTextValue { Value = planId, MaterialId = planId };
            // Set last; it is only invoked when the expansion flag changes, which never happens
            // during construction.
            ExpandedChangedCallback = expandedChanged;
        }

        // The forms ModuleNewCopy's pieces read a row by: its field, the source id of its group,
        // idea or own row, and whether its selection is open.
        public ENewCopyField FieldType => Filed;
        /// <summary>
        /// Yields 0 when SourceValue is null.
        /// </summary>
        public long Id => SourceValue?.MaterialId ?? 0;
        /// <summary>
        /// GroupId and IdeaId return the same source id as Id, whatever the row's level.
        /// </summary>
        public long GroupId => Id;
        public long IdeaId => Id;
        /// <summary>
        /// A null or false SelectedEnable both give false.
        /// </summary>
        public bool IsEnabled => SelectedEnable == true;
        // The subject of the row's target plan, where a piece sets one.
        public int? TargetSubjectId { get; set; }
        // The published ids of the row's level, where a piece sets them.
        public NewCopyLevelData PlanData { get; set; }
        public NewCopyLevelData GroupData { get; set; }
        public NewCopyLevelData IdeaData { get; set; }
        public NewCopyLevelData KeywordsData { get; set; }

        /// <summary>
        /// VFiled reads this through ToDesc on every get, and ToString writes it as an integer code
        /// into the row's key.
        /// </summary>
        private ENewCopyField _filed;

        /// <summary>
        /// 字段
        /// </summary>
        public string VFiled => _filed.ToDesc();

        /// <summary>
        /// 从界面传出来的数据字段类型
        /// </summary>
        public ENewCopyField Filed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _filed;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Changing the field code changes ToString, and so changes Equals, GetHashCode and
                // Key for this row.
                _filed = value;
                this.NotifyPropertyChanged(nameof(Filed));
            }
        }

        /// <summary>
        /// 源数据
        /// </summary>
        public object VSource => SourceValue?.GetValueView();

        private INewCopyValue _SourceValue;

        /// <summary>
        /// 源数据
        /// </summary>
        public INewCopyValue SourceValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _SourceValue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SourceValue = value;
                this.NotifyPropertyChanged(nameof(SourceValue));
            }
        }

        /// <summary>
        /// 目标数据
        /// </summary>
        public object VTarget => TargetValue?.GetValueView();

        private INewCopyValue _TargetValue;

        /// <summary>
        /// 目标数据
        /// </summary>
        public INewCopyValue TargetValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _TargetValue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Each assignment adds TargetValueChanged to the new value's ValueChanged. Null is
                // stored with no subscription, and assigning the same instance again adds a second
                // subscription, so its later changes would notify twice.
                _TargetValue = value;
                if (value != null)
                {
                    value.ValueChanged += TargetValueChanged;
                }

                this.NotifyPropertyChanged(nameof(TargetValue));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TargetValueChanged(INewCopyValue value)
        {
            this.NotifyPropertyChanged(nameof(TargetValue));
            this.NotifyPropertyChanged(nameof(VTarget));
        }

        private ENewCopyMatchStatus _matchStatus;

        /// <summary>
        /// 匹配状态
        /// </summary>
        public ENewCopyMatchStatus MatchStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _matchStatus;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _matchStatus = value;
                this.NotifyPropertyChanged(nameof(MatchStatus));
            }
        }

        private ENewCopyEditType _EditType;

        /// <summary>
        /// 编辑状态
        /// </summary>
        public ENewCopyEditType EditType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _EditType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _EditType = value;
                this.NotifyPropertyChanged(nameof(EditType));
            }
        }

        private ENewCopyPublishStatus _publishStatus;

        /// <summary>
        /// 发布状态
        /// </summary>
        public ENewCopyPublishStatus PublishStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _publishStatus;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _publishStatus = value;
                this.NotifyPropertyChanged(nameof(PublishStatus));
            }
        }

        private int _level;

        public int Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _level;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._level = value;
                this.NotifyPropertyChanged(nameof(Level));
            }
        }

        private bool _showSelect;

        public bool ShowSelect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _showSelect;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showSelect = value;
                this.NotifyPropertyChanged(nameof(ShowSelect));
            }
        }

        private bool _showFold;

        public bool ShowFold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _showFold;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showFold = value;
                this.NotifyPropertyChanged(nameof(ShowFold));
            }
        }

        /// <summary>
        /// New rows start selected, but with SelectedEnable false, so IsEnabled is false until a
        /// caller sets SelectedEnable to true.
        /// </summary>
        private bool? _IsSelected = true;

        /// <summary>
        /// 当前选中状态
        /// </summary>
        public bool? IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _IsSelected;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._IsSelected = value;
                this.NotifyPropertyChanged(nameof(IsSelected));
            }
        }

        private bool? _SelectedEnable = false;

        public bool? SelectedEnable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _SelectedEnable;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SelectedEnable = value;
                this.NotifyPropertyChanged(nameof(SelectedEnable));
            }
        }

        private string _MatchStatusToolTip;

        public string MatchStatusToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _MatchStatusToolTip;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MatchStatusToolTip = value;
                this.NotifyPropertyChanged(nameof(MatchStatusToolTip));
            }
        }

        private string _PublishStatusToolTip;

        public string PublishStatusToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _PublishStatusToolTip;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PublishStatusToolTip = value;
                this.NotifyPropertyChanged(nameof(PublishStatusToolTip));
            }
        }

        private bool _isExpanded;

        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _isExpanded;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Equal values return before the callback, so true to true makes no call. No
                // PropertyChanged is raised for IsExpanded; the callback is the only notice.
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                this.ExpandedChangedCallback?.Invoke(this);
            }
        }

        /// <summary>
        /// Stores the flag without PropertyChanged, unlike the ShowFold setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetShowFold(bool data)
        {
            if (_showFold == data)
            {
                return;
            }
            _showFold = data;
        }

        /// <summary>
        /// Stores the selection, null included, without PropertyChanged, unlike the IsSelected
        /// setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsSelect(bool? data)
        {
            if (_IsSelected == data)
            {
                return;
            }
            _IsSelected = data;
        }

        /// <summary>
        /// Behaves like the IsExpanded setter: the callback fires only when the stored value
        /// actually changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsExpanded(bool data)
        {
            if (_isExpanded == data)
            {
                return;
            }
            _isExpanded = data;
            this.ExpandedChangedCallback?.Invoke(this);
        }

        /// <summary>
        /// Receives the row whose expansion changed. It is a public field, so callers may replace
        /// it, and a null field simply skips the call.
        /// </summary>
        public Action<NewCopyDataItem> ExpandedChangedCallback;

        /// <summary>
        /// 编辑函数
        /// </summary>
        public Func<NewCopyDataItem, INewCopyValue> EditCallback { private get; set; }

        /// <summary>
        /// 调用编辑函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Edit()
        {
            // With no edit callback this sets TargetValue to null.
            TargetValue = this.EditCallback?.Invoke(this);
        }

        /// <summary>
        /// 获取数据关键字
        /// </summary>
        public string Key => this.ToString();

        /// <summary>
        /// Plain storage with no notification; Copy does not carry it over.
        /// </summary>
        private string _parentKey;

        /// <summary>
        /// 父级关键子
        /// </summary>
        public string ParentKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _parentKey;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _parentKey = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Any object whose ToString gives the same text counts as equal, even one that is not
            // a row. For example, two rows with key "3,101,205" are equal even if their statuses
            // or selection differ.
            if (obj == null)
            {
                return false;
            }
            return this.ToString().Equals(obj.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Hashes the same string Equals compares, so equal rows always share a hash.
            return this.ToString().GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Example key "3,101,205" is field code 3, source id 101, target id 205; a null value
            // leaves its id part empty.
            return string.Format("{0},{1},{2}", (int)this.Filed, this.SourceValue?.MaterialId, this.TargetValue?.MaterialId);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string name)
        {
            // The handler is read once into a local, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewCopyDataItem Copy()
        {
            // The copy is shallow: source and target value references are shared with this row.
            // _TargetValue is set directly, so the copy is not hooked to the target's
            // ValueChanged, and edits to that shared value notify only the original row. The
            // callbacks, PropertyChanged subscribers, SelectedEnable, ParentKey, TargetSubjectId
            // and level data are not copied; those take their defaults.
            var value = new NewCopyDataItem()
            {
                _filed = this._filed,
                _SourceValue = this._SourceValue,
                _TargetValue = this._TargetValue,
                _EditType = this._EditType,
                _matchStatus = this._matchStatus,
                _publishStatus = this._publishStatus,
                _level = this._level,
                _showSelect = this._showSelect,
                _showFold = this._showFold,
                _IsSelected = this._IsSelected,
                _isExpanded = this._isExpanded,
                _MatchStatusToolTip = this._MatchStatusToolTip,
                _PublishStatusToolTip = this._PublishStatusToolTip,
            };
            return value;
        }
    }

    /// <summary>
    /// The ids ModuleNewCopy.EnableSubmit compares between the rows of the levels.
    /// </summary>
    public class NewCopyLevelData
    {
        /// <summary>
        /// Plain id holder with no change notification; every id reads 0 until set.
        /// </summary>
        public long Id { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long KeywordId { get; set; }
    }
}
