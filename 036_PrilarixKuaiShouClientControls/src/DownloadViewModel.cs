/*
 * A grid row item holding a download entry's id, platform, name, status text and pause flag. Every
 * setter except RowIsEnabled's raises a change notification, Copy refreshes an existing row from
 * another instance, and GetKey builds the row's identity from platform and id.
 */
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls;

public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
{
    private long _id;

    private int _platform;

    private string _name = string.Empty;

    private string _onlineStatus = string.Empty;

    private string _PlatformString = string.Empty;

    private bool _pause = false;

    private bool _RowIsEnabled = false;
    
    public bool Pause
    {
        get { return _pause; }
        set { _pause = value; NotifyPropertyChanged(nameof(Pause)); }
    }
    public long ID
    {
        get { return _id; }
        set { _id = value; NotifyPropertyChanged(nameof(ID)); }
    }

    public int Platform
    {
        get { return _platform; }
        set { _platform = value; NotifyPropertyChanged(nameof(Platform)); }
    }

    public string Name
    {
        get { return _name; }
        set { _name = value; NotifyPropertyChanged(nameof(Name)); }
    }

    public string VOnlineStatus
    {
        get { return _onlineStatus; }
        set { _onlineStatus = value; NotifyPropertyChanged(nameof(VOnlineStatus)); }
    }

    public string VPlatform
    {
        get { return _PlatformString; }
        set { _PlatformString = value; NotifyPropertyChanged(nameof(VPlatform)); }
    }

    /// <summary>
    /// This setter raises no change notification, so a bound view sees a new value only when it
    /// reads the property again.
    /// </summary>
    public bool RowIsEnabled
    {
        get { return _RowIsEnabled; }
        set { _RowIsEnabled = value; }
    }

    /// <summary>
    /// A null source leaves the row untouched; otherwise each value goes through its property
    /// setter, so one notification fires per copied property.
    /// </summary>
    public void Copy(DownloadViewModel? aSource)
    {
        if (aSource != null)
        {
            ID = aSource.ID;
            Name = aSource.Name;
            VOnlineStatus = aSource.VOnlineStatus;
            VPlatform = aSource.VPlatform;
            Pause = aSource.Pause;
        }
    }

    /// <summary>
    /// Joins the platform and id digits with no separator; for example, platform 3 and id 45 give
    /// "345".
    /// </summary>
    public override string GetKey()
    {
        return _platform.ToString()+_id.ToString();
    }
}
