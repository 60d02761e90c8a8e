/*
 * Wraps a popup's group box that holds a link-type choice. SetValue writes the box's binary text,
 * and GetValue (also returned by ResultFilter) reads it back, failing on an empty value or the
 * literal "无".
 */
using System;
using System.Windows;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate;

/// <summary>
/// Network.xaml 的交互逻辑
/// </summary>
public partial class Network : SmartCreateControlPopup, IResultFilter<string>
{
    public Network()
    {
        InitializeComponent();
    }

    public void SetShow(SearchKey singlekey, int curNum)
    {
        SetDesc("第" + curNum.ToString() + "个智能创意");
    }

	public Result<string> Result { get; private set; } = new Result<string>();

	public override IResult ResultFilter()
	{
		return GetValue();
	}

	public Result<string> GetValue()
	{
		try
		{
			string binaryText = JwGroupBox_Network.GetBinaryText();
			// string.Compare returns 0 only on an exact match, so only the whole text "无" is
			// treated as no selection.
			if (string.IsNullOrEmpty(binaryText) || string.Compare("无", binaryText) == 0)
			{
				return Result.Fail("链接类型（应用/网页）无默认值，不可以为空");
			}
			return Result.Success(JwGroupBox_Network.GetBinaryText());
		}
		catch (Exception ex)
		{
			Log4Helper.Error("Network获取失败", ex);
			return Result.Fail("发生意外错误，请联系管理员");
		}
	}

	public void SetValue(string data)
	{
		JwGroupBox_Network.SetBinaryText(data);
	}
}
