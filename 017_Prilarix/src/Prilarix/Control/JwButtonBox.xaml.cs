using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Prilarix.Control;

/// <summary>
/// JwButtonBox.xaml 的交互逻辑
/// </summary>
public class JwButtonBoxEvent : System.Windows.ResourceDictionary, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
{
    private bool _contentLoaded;
    internal void OnItemPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        try
        {
            if (sender is not ListBoxItem { Content: not null } listBoxItem)
                return;
            if (listBoxItem.Content is not JwButtonBoxItem myButtonBoxItem)
                return;
            myButtonBoxItem.IsPressed = false;
            if (e.Source is JwButtonImage buttonImage)
            {
                if (buttonImage.Name == "image2")
                    myButtonBoxItem.RaiseRightButtonClick(sender, e);
            }
            else
                myButtonBoxItem.RaiseClick(this, e);
        }
        catch (Exception ex)
        {
            Logging.LogHolder.Control.Error("[JwButtonBoxItem.OnButtonClick]error：", ex);
        }
    }

    internal void JwButtonBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            if (sender is not ListBoxItem { Content: not null } listBoxItem)
                return;
            if (listBoxItem.Content is not JwButtonBoxItem myButtonBoxItem)
                return;
            myButtonBoxItem.IsPressed = true;
            e.Handled = true;
        }
        catch (Exception ex)
        {
            Logging.LogHolder.Control.Error("[OnButtonBoxItemMouseLeftButtonDown]error：", ex);
        }
    }

    internal void OnItemMouseLeave(object sender, MouseEventArgs e)
    {
        try
        {
            if (sender is not ListBoxItem { Content: not null } listBoxItem)
                return;
            if (listBoxItem.Content is not JwButtonBoxItem myButtonBoxItem)
                return;
            myButtonBoxItem.IsPressed = false;
        }
        catch (Exception ex)
        {
            Logging.LogHolder.Control.Error("[OnButtonBoxItemMouseLeftButtonUp]error：", ex);
        }
    }

    [DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }
        _contentLoaded = true;
        Uri resourceLocater = new Uri("/LanmefenFeedAndroid;component/jwbuttonbox.xaml", System.UriKind.Relative);
        System.Windows.Application.LoadComponent(this, resourceLocater);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
        this._contentLoaded = true;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
    {
        if (connectionId == 1)
        {
            System.Windows.EventSetter eventSetter;
            eventSetter = new System.Windows.EventSetter();
            eventSetter.Event = System.Windows.UIElement.MouseLeaveEvent;
            eventSetter.Handler = new System.Windows.Input.MouseEventHandler(this.OnItemMouseLeave);
            ((System.Windows.Style)(target)).Setters.Add(eventSetter);
            eventSetter = new System.Windows.EventSetter();
            eventSetter.Event = System.Windows.UIElement.PreviewMouseLeftButtonUpEvent;
            eventSetter.Handler = new System.Windows.Input.MouseButtonEventHandler(this.OnItemPreviewMouseLeftButtonUp);
            ((System.Windows.Style)(target)).Setters.Add(eventSetter);
            eventSetter = new System.Windows.EventSetter();
            eventSetter.Event = System.Windows.UIElement.PreviewMouseLeftButtonDownEvent;
            eventSetter.Handler = new System.Windows.Input.MouseButtonEventHandler(this.JwButtonBoxItem_PreviewMouseLeftButtonDown);
            ((System.Windows.Style)(target)).Setters.Add(eventSetter);
            return;
        }
    }
}

public class JwButtonBoxItem : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void NotifyPropertyChanged(string info)
    {
        if ((PropertyChanged != null))
            PropertyChanged(this, new PropertyChangedEventArgs(info));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public JwButtonBoxItem()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public JwButtonBoxItem(KeyValueItem aKvItem, object aTag = null)
    {
        Key = aKvItem.Key;
        Value = aKvItem.Value;
        KeyValueItem = aKvItem;
        if (aTag != null)
            this.Tag = aTag;
        else
            this.Tag = aKvItem.Tag;
    }


    /// <summary>
    /// 是否禁用
    /// </summary>
    private bool _isDisabled;
    public bool IsDisabled
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _isDisabled; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _isDisabled = value; NotifyPropertyChanged("IsDisabled");
        }
    }
    /// <summary>
    /// 图片
    /// </summary>
    private BitmapImage _image;
    public BitmapImage Image
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _image; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _image = value; NotifyPropertyChanged("Image"); }
    }

    /// <summary>
    /// 右侧图片
    /// </summary>
    private BitmapImage _rightImage;
    public BitmapImage RightImage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _rightImage; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _rightImage = value; NotifyPropertyChanged("RightImage"); }
    }

    /// <summary>
    /// 右侧图片提示文本
    /// </summary>
    private string _rightToolTip;
    public string RightToolTip
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _rightToolTip; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _rightToolTip = value; NotifyPropertyChanged("RightToolTip"); }
    }

    /// <summary>
    /// 图标高度
    /// </summary>
    double _iconHeight = -1;
    public double ImageHeight
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _iconHeight; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _iconHeight = value; NotifyPropertyChanged("ImageHeight"); }
    }

    Stretch _imageStretch;
    public Stretch ImageStretch
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _imageStretch; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _imageStretch = value; NotifyPropertyChanged("ImageStretch"); }
    }

    /// <summary>
    /// 图标宽度
    /// </summary>
    double _iconWidth = -1;
    public double ImageWidth
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _iconWidth; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _iconWidth = value; NotifyPropertyChanged("ImageWidth"); }
    }

    bool _isPressed;
    /// <summary>
    /// 按下状态
    /// </summary>
    public bool IsPressed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return _isPressed; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { _isPressed = value; NotifyPropertyChanged("IsPressed"); }
    }

    /// <summary>
    /// 值
    /// </summary>
    string _key;
    public string Key
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _key;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _key = value;
        }
    }

    KeyValueItem _keyValueItem;
    public KeyValueItem KeyValueItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (_keyValueItem == null)
                this._keyValueItem = new KeyValueItem();
            _keyValueItem.Value = Value;
            _keyValueItem.Key = Key;
            return _keyValueItem;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set
        {
            this._keyValueItem = value;
        }
    }

    /// <summary>
    /// 显示
    /// </summary>
    string _value;
    public string Value
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _value = value; NotifyPropertyChanged("Value");
        }
    }
    object _tag;
    public object Tag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _tag = value;
        }
    }

    public string Content { get { return this.Value; } set { this.Value = value; } }

    // 030 IdeaControl's view sets these on its items: the icon's pack URI, the caption (the item's value, as
    // Content), its tooltip and its visibility.
    public string ImageSource { get; set; }
    public string Text { get { return this.Value; } set { this.Value = value; } }
    public string ToolTip { get; set; }
    public Visibility Visibility { get; set; }
    public event RoutedEventHandler Click;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RaiseClick(object sender, RoutedEventArgs e)
    {
        Click?.Invoke(this, e);
    }

    public event RoutedEventHandler RightButtonClick;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RaiseRightButtonClick(object sender, RoutedEventArgs e)
    {
        RightButtonClick?.Invoke(this, e);
    }
}
