/*
 * Bindable model for a progress display. Each property setter raises PropertyChanged with that
 * property's name. The main constructor builds a tree: every item returned by the progress
 * object's ToArray is wrapped, recursively, in a child MProgressData of Line style. Each node
 * carries flags for showing cancel, elapsed time and percent next to the progress object it wraps.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Control;

public class MProgressData : INotifyPropertyChanged
{
    /// <summary>
    /// Wrapped progress object; the constructor reads the child items from it.
    /// </summary>
    private Prilarix.Common.IProgress progress;
    private JwProgressBarStyleTag style;
    private bool showCancel;
    private bool showUseTime;
    private bool showPercent;
    private List<MProgressData> children;

    /// <summary>
    /// 进度信息
    /// </summary>
    public Prilarix.Common.IProgress Progress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return progress;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            progress = value;
            NotifyPropertyChanged("Progress");
        }
    }

    /// <summary>
    /// 进度条样式
    /// </summary>
    public JwProgressBarStyleTag Style
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return style;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            style = value;
            NotifyPropertyChanged("Style");
        }
    }

    /// <summary>
    /// 是否显示 Cancel
    /// </summary>
    public bool ShowCancel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return showCancel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            showCancel = value;
            NotifyPropertyChanged("ShowCancel");
        }
    }

    /// <summary>
    /// 是否显示已用时间
    /// </summary>
    public bool ShowUseTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return showUseTime;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            showUseTime = value;
            NotifyPropertyChanged("ShowUseTime");
        }
    }

    /// <summary>
    /// 子节点
    /// </summary>
    public List<MProgressData> Children
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return children;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            children = value;
            NotifyPropertyChanged("Children");
        }
    }

    /// <summary>
    /// 是否显示百分比
    /// </summary>
    public bool ShowPercent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return showPercent;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            showPercent = value;
            NotifyPropertyChanged("ShowPercent");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Leaves every field at its default: no progress, all flags false and Children null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MProgressData()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MProgressData(Prilarix.Common.IProgress aProgress, JwProgressBarStyleTag aStyle = JwProgressBarStyleTag.Default, MProgressData aParent = null)
    {
        Progress = aProgress;
        Style = aStyle;
        // Cancel and elapsed time start hidden.
        ShowCancel = false;
        ShowUseTime = false;
        // Assigns the field directly, so no PropertyChanged is raised for ShowPercent during
        // construction, unlike the other properties.
        showPercent = true;
        // Children stays null when the progress has no items, because the list is created only on
        // the first item; consumers must handle null.
        Children = null;
        // The loop iterates over a copied array of the items.
        Prilarix.Common.IProgress[] array = System.Linq.Enumerable.ToArray(aProgress.ToArray());
        foreach (Prilarix.Common.IProgress aProgress2 in array)
        {
            if (Children == null)
            {
                Children = new List<MProgressData>();
            }

            // Each child runs this same constructor, so grandchildren are wrapped as well.
            // Children always use Line style, whatever style the parent has.
            MProgressData item = new MProgressData(aProgress2, JwProgressBarStyleTag.Line, this);
            Children.Add(item);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void NotifyPropertyChanged(string info)
    {
        // When no handler is attached, the null-conditional call does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
    }
}
