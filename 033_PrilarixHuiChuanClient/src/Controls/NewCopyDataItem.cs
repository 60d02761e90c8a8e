/*
 * Holds one row of a field-by-field copy view: a field, its source and target values, and row
 * state such as match, edit and publish status, level, selection and expansion. Most setters raise
 * PropertyChanged so a bound view refreshes, and the target setter also subscribes to the value's
 * ValueChanged so later edits redraw VTarget. Identity for Equals, GetHashCode and the default Key
 * is the text "field-sourceId-targetId", so changing the field, source or target changes the
 * item's hash. Expansion changes go to ExpandedChangedCallback, and Edit asks EditCallback for a
 * replacement target.
 */
using Prilarix.Common;
using Prilarix.Login.V3;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.v3;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyDataItem : INotifyPropertyChanged
    {
        ENewCopyField _Field;
        public string VFiled => _Field.ToDesc();
        /// <summary>
        /// Only "VFiled" is announced, since that display text is what depends on the field.
        /// </summary>
        public ENewCopyField Filed { get => _Field; set { _Field = value; NotifyPropertyChanged("VFiled"); } }
        /// <summary>
        /// Null when there is no source value; otherwise the value's own view text or object.
        /// </summary>
        public object VSource => SourceValue?.GetValueView();
        INewCopyValue _SourceValue;
        public INewCopyValue SourceValue { get => _SourceValue; set { _SourceValue = value; NotifyPropertyChanged("VSource"); } }
        public object VTarget => TargetValue?.GetValueView();
        INewCopyValue _TargetValue;
        public INewCopyValue TargetValue
        {
            get => _TargetValue;
            set
            {
                _TargetValue = value;
                if (value != null)
                {
                    // Every later set of the value's Value raises ValueChanged, which this handler
                    // turns into a VTarget refresh; each assignment adds a new handler.
                    value.ValueChanged += (a) =>
                    {
                        NotifyPropertyChanged("VTarget");
                    };
                }
                // Raised even for null so that clearing the target blanks the view.
                NotifyPropertyChanged("VTarget");
            }
        }
        ENewCopyMatchStatus _MatchStatus;
        public ENewCopyMatchStatus MatchStatus { get => _MatchStatus; set { _MatchStatus = value; NotifyPropertyChanged("MatchStatus"); } }
        ENewCopyEditType _EditType;
        public ENewCopyEditType EditType { get => _EditType; set { _EditType = value; NotifyPropertyChanged("EditType"); } }
        ENewCopyPublishStatus _PublishStatus;
        public ENewCopyPublishStatus PublishStatus { get => _PublishStatus; set { _PublishStatus = value; NotifyPropertyChanged("PublishStatus"); } }
        int _Level;
        public int Level { get => _Level; set { _Level = value; NotifyPropertyChanged("Level"); } }
        bool ShowSelect_;
        public bool ShowSelect { get => ShowSelect_; set { ShowSelect_ = value; NotifyPropertyChanged("ShowSelect"); } }
        bool ShowFold_;
        public bool ShowFold { get => ShowFold_; set { ShowFold_ = value; NotifyPropertyChanged("ShowFold"); } }
        /// <summary>
        /// Rows start selected; null gives the nullable flag a third state besides true and false.
        /// </summary>
        bool? IsSelected_ = true;
        public bool? IsSelected { get => IsSelected_; set { IsSelected_ = value; NotifyPropertyChanged("IsSelected"); } }
        bool? SelectedEnable_ = false;
        public bool? SelectedEnable { get => SelectedEnable_; set { SelectedEnable_ = value; NotifyPropertyChanged("SelectedEnable"); } }
        string MatchStatusToolTip_;
        public string MatchStatusToolTip { get => MatchStatusToolTip_; set { MatchStatusToolTip_ = value; NotifyPropertyChanged("MatchStatusToolTip"); } }
        string PublishStatusToolTip_;
        public string PublishStatusToolTip { get => PublishStatusToolTip_; set { PublishStatusToolTip_ = value; NotifyPropertyChanged("PublishStatusToolTip"); } }
        bool IsExpanded_;
        public bool IsExpanded
        {
            get => IsExpanded_;
            set
            {
                // Returning early means the callback fires only on a real change; unlike most
                // setters here, no PropertyChanged is raised.
                if (IsExpanded_ == value)
                {
                    return;
                }
                IsExpanded_ = value;
                ExpandedChangedCallback?.Invoke(this);
            }
        }
        /// <summary>
        /// Changes selection without raising PropertyChanged, so a bound view is not told of the
        /// change.
        /// </summary>
        public void SetIsSelect(bool? data)
        {
            if (IsSelected_ == data)
            {
                return;
            }
            IsSelected_ = data;
        }
        /// <summary>
        /// Same effect as the IsExpanded setter, including the callback.
        /// </summary>
        public void SetIsExpanded(bool data)
        {
            if (IsExpanded_ == data)
            {
                return;
            }
            IsExpanded_ = data;
            ExpandedChangedCallback?.Invoke(this);
        }
        public System.Action<NewCopyDataItem> ExpandedChangedCallback;

        public Func<NewCopyDataItem, INewCopyValue> EditCallback { private get; set; }
        public void Edit()
        {
            // With no callback set, the target becomes null.
            TargetValue = EditCallback?.Invoke(this);
        }

        /// <summary>
        /// Key text is field number, source id, target id, e.g. field 3, ids 11 and 22 give
        /// "3-11-22".
        /// </summary>
        // A key set by the caller (ModuleNewCopy.InitControl keys a plan row by its plan id) stands in place of the
        // computed one.
        string Key_;
        /// <summary>
        /// Setting Key to null returns to the computed text.
        /// </summary>
        public string Key { get => Key_ ?? ToString(); set => Key_ = value; }

        // Source and MaterialId (ModuleNewCopy.Readers GetGroupUploadModes): the row's source value and its target material id.
        public INewCopyValue Source => SourceValue;
        /// <summary>
        /// Reading this with no target value throws NullReferenceException.
        /// </summary>
        public long MaterialId => TargetValue.MaterialId;

        string ParentKey_;
        public string ParentKey { get => ParentKey_; set => ParentKey_ = value; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Compares text only, so any object with the same ToString counts equal, e.g. the
            // string "3-11-22"; a custom Key is ignored.
            return ToString().Equals(obj.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Built from the same text as Equals, so equal items hash alike.
            return ToString().GetHashCode();
        }
        /// <summary>
        /// With field 3, no source and target id 22 the text is "3--22".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // A null value leaves its id part empty.
            return $"{(int)_Field}-{SourceValue?.MaterialId}-{TargetValue?.MaterialId}";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewCopyDataItem Copy()
        {
            // Backing fields are set directly, so the copy raises no PropertyChanged and
            // subscribes no handler to the target. Both items refer to the same source and target
            // value objects. Callbacks, Key, ParentKey and SelectedEnable are not carried over.
            return new NewCopyDataItem
            {
                _Field = this._Field,
                _SourceValue = this._SourceValue,
                _TargetValue = this._TargetValue,
                _EditType = this._EditType,
                _MatchStatus = this._MatchStatus,
                _PublishStatus = this._PublishStatus,
                _Level = this._Level,
                ShowSelect_ = this.ShowSelect_,
                ShowFold_ = this.ShowFold_,
                IsSelected_ = this.IsSelected_,

                IsExpanded_ = this.IsExpanded_,
                MatchStatusToolTip_ = this.MatchStatusToolTip_,
                PublishStatusToolTip_ = this.PublishStatusToolTip_
            };
        }
    }
}
