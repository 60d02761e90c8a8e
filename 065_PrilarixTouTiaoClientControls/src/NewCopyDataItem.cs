/*
 * A view-model for one row of a copy-matching grid. It pairs a source value and a target value
 * under one field kind, together with match, edit and publish states, indent and checkbox flags,
 * and tooltips. Bindings read the display properties VFiled, VSource and VTarget, which are
 * recomputed whenever the property they depend on is set. Row identity comes from the string built
 * from the field number and the two material ids, and Key, Equals and GetHashCode all use it.
 * Expansion changes are reported through ExpandedChangedCallback, and edits go through
 * EditCallback.
 */
using System;
using System.Linq;
using Prilarix.Common;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.TouTiao.Client.Controls
{
    public class NewCopyDataItem : INotifyPropertyChanged
    {
        ENewCopyField _Filed;
        /// <summary>
        /// 名称
        /// </summary>
        public string VFiled => Filed.ToDesc();
        /// <summary>
        /// 类型（计划/组/创意）
        /// </summary>
        public ENewCopyField Filed
        {
            get
            {
                return _Filed;
            }
            set
            {
                // Only VFiled is announced, so bindings that read the name see the new field kind
                // while Filed itself raises no change notice.
                _Filed = value;
                NotifyPropertyChanged(nameof(VFiled));
            }
        }
        /// <summary>
        /// 来源账户资料
        /// </summary>
        public object VSource => SourceValue?.GetValueView();
        INewCopyValue _SourceValue;
        /// <summary>
        /// 来源账户资料
        /// </summary>
        public INewCopyValue SourceValue
        {
            get
            {
                return _SourceValue;
            }
            set
            {
                // No ValueChanged subscription is made here, so later in-place changes to the
                // source value do not refresh VSource.
                _SourceValue = value;
                NotifyPropertyChanged(nameof(VSource));
            }
        }
        /// <summary>
        /// 目标账户资料
        /// </summary>
        public object VTarget => TargetValue?.GetValueView();
        INewCopyValue _TargetValue;
        /// <summary>
        /// 目标账户资料
        /// </summary>
        public INewCopyValue TargetValue
        {
            get
            {
                return _TargetValue;
            }
            set
            {
                _TargetValue = value;
                // A null target is stored without a subscription. A non-null target's ValueChanged
                // refreshes VTarget, so edits made inside the target object reach the grid.
                if (value != null)
                {
                    value.ValueChanged += TargetValue_ValueChanged;
                }
                NotifyPropertyChanged(nameof(VTarget));
            }
        }

        private void TargetValue_ValueChanged(INewCopyValue obj)
        {
            // The changed value passed in is ignored, and only VTarget is recomputed and
            // announced.
            NotifyPropertyChanged(nameof(VTarget));
        }

        ENewCopyMatchStatus _MatchStatus;
        /// <summary>
        /// 匹配状态
        /// </summary>
        public ENewCopyMatchStatus MatchStatus
        {
            get
            {
                return _MatchStatus;
            }
            set
            {
                _MatchStatus = value;
                NotifyPropertyChanged(nameof(MatchStatus));
            }
        }
        ENewCopyEditType _EditType;
        /// <summary>
        /// 编辑类型
        /// </summary>
        public ENewCopyEditType EditType
        {
            get
            {
                return _EditType;
            }
            set
            {
                _EditType = value;
                NotifyPropertyChanged(nameof(EditType));
            }
        }
        ENewCopyPublishStatus _PublishStatus;
        /// <summary>
        /// 发布状态（计划/组/创意）
        /// </summary>
        public ENewCopyPublishStatus PublishStatus
        {
            get
            {
                return _PublishStatus;
            }
            set
            {
                _PublishStatus = value;
                NotifyPropertyChanged(nameof(PublishStatus));
            }
        }
        int _Level;
        /// <summary>
        /// 层级（缩进用）
        /// </summary>
        public int Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
                NotifyPropertyChanged(nameof(Level));
            }
        }
        bool _ShowSelect;
        /// <summary>
        /// 复选框是否显示
        /// </summary>
        public bool ShowSelect
        {
            get
            {
                return _ShowSelect;
            }
            set
            {
                _ShowSelect = value;
                NotifyPropertyChanged(nameof(ShowSelect));
            }
        }
        bool _ShowFold;
        /// <summary>
        /// 折叠按钮是否显示
        /// </summary>
        public bool ShowFold
        {
            get
            {
                return _ShowFold;
            }
            set
            {
                _ShowFold = value;
                NotifyPropertyChanged(nameof(ShowFold));
            }
        }
        /// <summary>
        /// New rows start checked, with the checkbox disabled by the default below.
        /// </summary>
        bool? _IsSelected = true;
        /// <summary>
        /// 复选是否被选择
        /// </summary>
        public bool? IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                NotifyPropertyChanged(nameof(IsSelected));
            }
        }
        bool? _SelectedEnable = false;
        /// <summary>
        /// 复选框是否可用
        /// </summary>
        public bool? SelectedEnable
        {
            get
            {
                return _SelectedEnable;
            }
            set
            {
                _SelectedEnable = value;
                NotifyPropertyChanged(nameof(SelectedEnable));
            }
        }

        string _MatchStatusToolTip;
        /// <summary>
        /// 匹配状态图标tip提示内容
        /// </summary>
        public string MatchStatusToolTip
        {
            get { return _MatchStatusToolTip; }
            set
            {
                _MatchStatusToolTip = value;
                NotifyPropertyChanged(nameof(MatchStatusToolTip));
            }
        }

        string _PublishStatusToolTip;
        /// <summary>
        /// 发布状态图标tip提示内容
        /// </summary>
        public string PublishStatusToolTip
        {
            get { return _PublishStatusToolTip; }
            set
            {
                _PublishStatusToolTip = value;
                NotifyPropertyChanged(nameof(PublishStatusToolTip));
            }
        }
        /// <summary>
        /// 是否扩展
        /// </summary>
        private bool _IsExpanded;

        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set 
            {
                // Setting the same value returns early, so the callback fires only on a real
                // change.
                if (_IsExpanded == value)
                {
                    return;
                }
                _IsExpanded = value;
                // The field is already updated when the callback runs, so the callback reads the
                // new state. No PropertyChanged is raised for IsExpanded.
                ExpandedChangedCallback?.Invoke(this);
            }
        }

        /// <summary>
        /// 设置选择状态
        /// </summary>
        public void SetIsSelect(bool? data)
        {
            if (_IsSelected == data)
            {
                return;
            }
            // Unlike the IsSelected setter, this writes the field without raising PropertyChanged,
            // so a bound checkbox is not told of the change.
            _IsSelected = data;
        }

        /// <summary>
        /// 设置扩展状态
        /// </summary>
        public void SetIsExpanded(bool data)
        {
            if (_IsExpanded == data)
            {
                return;
            }
            // This takes the same path as the IsExpanded setter, with the early return on no
            // change and the callback on a real change.
            _IsExpanded = data;
            ExpandedChangedCallback?.Invoke(this);
        }

        /// <summary>
        /// 编辑按钮时间处理
        /// </summary>
        public Func<NewCopyDataItem, INewCopyValue> EditCallback { private get; set; }

        /// <summary>
        /// 编辑按钮
        /// </summary>
        public void Edit()
        {
            // Whatever the callback returns replaces the target, and with no callback the target
            // becomes null.
            TargetValue = EditCallback?.Invoke(this);
        }

        /// <summary>
        /// A public field, so any caller can replace or clear it. A null callback just skips the
        /// notice.
        /// </summary>
        public Action<NewCopyDataItem> ExpandedChangedCallback;

        // The row's forms that ModuleNewCopy's upload and check pieces read, written from those reads on
        // the row's own values: the pasted column (a group or plan row stands for its name), the row's
        // own id and its parent's id (the last part of ParentKey, which is the parent's Key), the kind
        // of row by name, and whether it may be edited.
        public ENewCopyField PasteField => Filed == ENewCopyField.Group ? ENewCopyField.GroupName : Filed == ENewCopyField.Plan ? ENewCopyField.PlanName : Filed;

        /// <summary>
        /// This is 0 when there is no source value.
        /// </summary>
        public long KeyValue => SourceValue?.MaterialId ?? 0;

        /// <summary>
        /// For example, ParentKey "2_100_200" splits into "2", "100" and "200", and the last part
        /// gives 200, the parent's target material id. The conversion is given 0L as its fallback.
        /// </summary>
        public long ParentIndex => MyConvert.ToLong(ParentKey?.Split('_').Last(), 0L);

        /// <summary>
        /// This always equals ParentIndex.
        /// </summary>
        public long PrevIndex => ParentIndex;

        /// <summary>
        /// This is the enum member's name, not its number, unlike the number used in ToString.
        /// </summary>
        public string DataType => Filed.ToString();

        /// <summary>
        /// This is true exactly when Edit would take a value from the callback rather than set the
        /// target to null.
        /// </summary>
        public bool AllowEdit => EditCallback != null;

        /// <summary>
        /// 一对一匹配Key
        /// </summary>
        public string Key
        {
            // Key is the same string that Equals and GetHashCode compare, so two rows with equal
            // keys are equal items.
            get { return ToString(); }
        }
        string _ParentKey;
        /// <summary>
        /// 匹配Key
        /// </summary>
        public string ParentKey
        {
            get { return _ParentKey; }
            // No PropertyChanged is raised here.
            set { _ParentKey = value; }
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string name)
        {
            // The handler list is read twice, once in the check and once in the call.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion


        /// <summary>
        /// Only the field number and the two material ids decide equality, so rows differing in
        /// status, level or flags are equal. Any object whose ToString gives the same text also
        /// counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.ToString().Equals(obj.ToString());
        }

        /// <summary>
        /// The hash follows Filed, SourceValue and TargetValue, so changing any of them while the
        /// row sits in a hash set or dictionary leaves it under a stale hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        public override string ToString()
        {
            // For example, field 2 with source material 100 and target material 200 gives
            // "2_100_200". A null value leaves its id part empty.
            return $"{(int)Filed}_{SourceValue?.MaterialId}_{TargetValue?.MaterialId}";
        }

        /// <summary>
        /// Backing fields are assigned directly, so the copy raises no notifications and does not
        /// subscribe to the target's ValueChanged. It shares the same source and target values, so
        /// it equals the original. ParentKey, SelectedEnable and both callbacks are not carried
        /// over, leaving null, false and no callbacks.
        /// </summary>
        public NewCopyDataItem Copy()
        {
            return new NewCopyDataItem()
            {
                _Filed = this._Filed ,
                _SourceValue = this._SourceValue ,
                _TargetValue = this._TargetValue ,
                _EditType = this._EditType ,
                _MatchStatus = this._MatchStatus ,
                _PublishStatus = this._PublishStatus ,
                _Level = this._Level ,
                _ShowSelect = this._ShowSelect,
                _ShowFold = this._ShowFold,
                _IsSelected = this._IsSelected ,
                _IsExpanded = this._IsExpanded ,
                _MatchStatusToolTip = this._MatchStatusToolTip,
                _PublishStatusToolTip = this._PublishStatusToolTip,
            };
        }
    }
}
