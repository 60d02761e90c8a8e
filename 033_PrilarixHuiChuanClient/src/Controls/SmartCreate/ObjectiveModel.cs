/*
 * Describes one objective row for a grid, tied to an account by id and name. Setting the module
 * name, objective type, convert name, target URL or app name raises a change notification through
 * the base class. The other properties are plain stored values and raise none.
 */
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

public class ObjectiveModel : Prilarix.ExControl.ExGridLiteItem
{
    /// <summary>
    /// Holds any object the caller supplies; nothing here reads it.
    /// </summary>
    private object _tag;

    public object Tag
    {
        get { return _tag; }
        set { _tag = value; }
    }

    private string _moduleName;

    public string ModuleName
    {
        get { return _moduleName; }
        set
        {
            _moduleName = value;
            NotifyPropertyChanged("ModuleName");
        }
    }

    private string _objectiveType;

    public string ObjectiveType
    {
        get { return _objectiveType; }
        set
        {
            _objectiveType = value;
            NotifyPropertyChanged("ObjectiveType");
        }
    }

    private string _convertName;

    public string ConvertName
    {
        get { return _convertName; }
        set
        {
            _convertName = value;
            NotifyPropertyChanged("ConvertName");
        }
    }

    private string _targetUrl;

    public string TargetUrl
    {
        get { return _targetUrl; }
        set
        {
            _targetUrl = value;
            NotifyPropertyChanged("TargetUrl");
        }
    }

    private bool _edit;

    public bool Edit
    {
        get { return _edit; }
        set { _edit = value; }
    }

    private string _appName;

    public string AppName
    {
        get { return _appName; }
        set
        {
            _appName = value;
            NotifyPropertyChanged("AppName");
        }
    }

    /// <summary>
    /// Part of the key built in GetKey, yet changing it raises no notification.
    /// </summary>
    private long _accountId;

    public long AccountId
    {
        get { return _accountId; }
        set { _accountId = value; }
    }

    private string _accountName;

    public string AccountName
    {
        get { return _accountName; }
        set { _accountName = value; }
    }


    /// <summary>
    /// The long id is turned into text and joined to the module name. For example, 42 and "Search"
    /// give "42Search", and a null module name leaves just "42".
    /// </summary>
    public override string GetKey()
    {
        return _accountId + _moduleName;
    }
}
