/*
 * Popup that collects URL parameter options into an MUrlParam: the categories checked in one group
 * box and a single position from another. ResultFilter delegates to GetValue, and SetValue leaves
 * the control unchanged.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
///     ModuleUrlParam.xaml 的交互逻辑
/// </summary>
public partial class ModuleUrlParam : UserControlPopup, IResultFilter<MUrlParam>
{
    private Result<MUrlParam> _result = new();

    public ModuleUrlParam()
    {
        InitializeComponent();
        // 先全部选中
        JwGroupBox_Type.SetSelectedAll();
    }

    /// <summary>
    ///     结果
    /// </summary>
    public Result<MUrlParam> Result
    {
        get => _result;
        private set => _result = value;
    }

    /// <summary>
    ///     获取结果
    /// </summary>
    /// <returns></returns>
    public Result<MUrlParam> GetValue()
    {
        var model = new MUrlParam();
        model.Type = JwGroupBox_Type.GetSelectedKeys<int>();
        // The constructor checks every category, so this list is empty only if the user cleared
        // them all. That case makes the result fail, and the position is read only after this
        // check passes.
        if (model.Type.Count == 0)
        {
            return Result.Fail("必须选中至少一种参数类别");
        }

        model.Position = JwGroupBox_Position.GetSelectedKey<int>();
        return Result.Success(model);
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
    public void SetValue(MUrlParam data)
    {
    }
}
