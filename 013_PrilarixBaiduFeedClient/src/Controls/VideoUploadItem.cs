/*
 * Holds the state of one video upload entry for data binding: most setters store the value in the
 * compiler-provided backing field and then raise PropertyChanged with the property's name, so
 * bound views refresh.
 */
using System.ComponentModel;

namespace Prilarix.Baidu.Feed.Client.Controls;

public class VideoUploadItem : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// info is passed on as the changed property's name; with no subscribers attached, nothing
    /// happens.
    /// </summary>
    public void NotifyPropertyChanged(string info)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
    }


    /// <summary>
    /// 素材
    /// </summary>
    public string Video
    {
        get;
        set
        {
            // A notification is raised on every assignment, even when the new value equals the old
            // one.
            field = value;
            NotifyPropertyChanged(nameof(Video));
        }
    } = null!;


    /// <summary>
    /// 素材宽度
    /// </summary>
    public double VideoWidth
    {
        get;
        set
        {
            field = value;
            NotifyPropertyChanged(nameof(VideoWidth));
        }
    }

    /// <summary>
    /// 素材高度
    /// </summary>
    public double VideoHeight
    {
        get;
        set
        {
            field = value;
            NotifyPropertyChanged(nameof(VideoHeight));
        }
    }

    /// <summary>
    /// 素材名称
    /// </summary>
    public string Name
    {
        get;
        set
        {
            field = value;
            NotifyPropertyChanged(nameof(Name));
        }
    } = null!;

    /// <summary>
    /// Md5
    /// </summary>
    public string Md5
    {
        // Unlike the other properties, Md5 and FilePath raise no PropertyChanged event, so bound
        // views won't see their changes.
        get;
        set;
    } = null!;

    /// <summary>
    /// 文件路径
    /// </summary>
    public string FilePath
    {
        get;
        set;
    } = null!;

    public string Message
    {
        get;
        set
        {
            field = value;
            NotifyPropertyChanged(nameof(Message));
        } 
    } = null!;

    /// <summary>
    /// 1运行中 2成功 3失败
    /// </summary>
    public int Status
    {
        // Any int is stored and announced; the documented codes are not enforced here.
        get;
        set
        {
            field = value;
            NotifyPropertyChanged(nameof(Status));
        }
    }
}
