/*
 * Popup control that turns one choice in a group box into a DelKeyword and hands it back as a
 * success result. ResultFilter delegates to GetValue, which reads the selected key as an int into
 * Type. That path has no failure branch, so this control never returns a failed result. SetValue
 * leaves the control unchanged.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
///     ModuleDelKeyRepeat.xaml 的交互逻辑
/// </summary>
public partial class ModuleDelKeyRepeat : UserControlPopup, IResultFilter<DelKeyword>
{
    private Result<DelKeyword> _result = new();

    public ModuleDelKeyRepeat()
    {
        InitializeComponent();
    }

    /// <summary>
    ///     结果
    /// </summary>
    public Result<DelKeyword> Result
    {
        get => _result;
        private set => _result = value;
    }

    /// <summary>
    ///     获取结果
    /// </summary>
    /// <returns></returns>
    public Result<DelKeyword> GetValue()
    {
        var o = new DelKeyword();
        o.Type = JwGroupBox_Del.GetSelectedKey<int>();
        return Result.Success(o);
    }

    /// <summary>
    ///     返回处理
    /// </summary>
    public override IResult ResultFilter()
    {
        return GetValue();
    }

    /// <summary>
    ///     设置值
    /// </summary>
    /// <param name="data"></param>
    public void SetValue(DelKeyword data)
    {
    }
}
