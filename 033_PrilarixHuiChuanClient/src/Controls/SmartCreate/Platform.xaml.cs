/*
 * Popup control for choosing promotion platforms: SetObjectiveType sets which items the group box
 * offers and whether the user may change them, SetValue and SetValuePlatformKeyWord write its
 * binary text, and GetValue, reached through ResultFilter, fails when that text is empty or equals
 * "全选".
 */
using System;
using QuaveNor.Feed.Lanmenia;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

/// <summary>
/// Platform.xaml 的交互逻辑
/// </summary>
public partial class Platform : SmartCreateControlPopup, IResultFilter<string>
{
    public Platform()
    {
        InitializeComponent();
    }

    public void SetObjectiveType(EObjectiveType type)
    {
        // UNKNOWN and SHOP_URL each lock the box to one fixed item; every other type enables it
        // with three comma-separated items to pick from.
        if (type == EObjectiveType.UNKNOWN)
        {
            JwGroupBox_Plaform.ItemsText = "百度APP";
            JwGroupBox_Plaform.IsEnabled = false;
        }
        else if (type == EObjectiveType.SHOP_URL)
        {
            JwGroupBox_Plaform.ItemsText = "全选";
            JwGroupBox_Plaform.IsEnabled = false;
        }
        else
        {
            JwGroupBox_Plaform.ItemsText = "百度APP,百度搜索,百度浏览器";
            JwGroupBox_Plaform.IsEnabled = true;
        }
    }

    public void SetShow(int curNum)
    {
        cur = curNum;
        SetDesc("第" + curNum.ToString() + "个智能创意");
    }
    int cur = 0;

	public Result<string> Result { get; private set; } = new Result<string>();

	public override IResult ResultFilter()
	{
		return GetValue();
	}

	public Result<string> GetValue()
	{
		try
		{
			string binaryText = JwGroupBox_Plaform.GetBinaryText();
			if (string.IsNullOrEmpty(binaryText) || string.Compare("全选", binaryText) == 0)
			{
				return Result.Fail("推广平台为空，默认平台不可以全选");
			}
			return Result.Success(JwGroupBox_Plaform.GetBinaryText());
		}
		catch (Exception ex)
		{
			// The exception is logged and turned into a generic failure, so callers get a Result
			// instead of a throw.
			Log4Helper.Error("Platform获取失败", ex);
			return Result.Fail("发生意外错误，请联系管理员");
		}
	}

	public void SetValue(string data)
	{
		JwGroupBox_Plaform.SetBinaryText(data);
	}

	public void SetValuePlatformKeyWord(string data)
	{
		JwGroupBox_Plaform.SetBinaryText(data);
	}
}
