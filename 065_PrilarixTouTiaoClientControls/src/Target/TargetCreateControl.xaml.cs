/*
 * Popup control typed over AudienceContent that reports a result but never fills it. GetValue and
 * ResultFilter both return the initial empty Result, and SetValue ignores its argument.
 */
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Target
{
	/// <summary>
	/// TargetCreateControl.xaml 的交互逻辑
	/// </summary>
	public partial class TargetCreateControl : UserControlPopup, IResultFilter<AudienceContent>
	{
		public TargetCreateControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Created once per instance, so every GetValue call returns this same object.
		/// </summary>
		public Result<AudienceContent> Result { get; private set; } = new Result<AudienceContent>();

		public Result<AudienceContent> GetValue()
		{
			return Result;
		}

		public override Interface.IResult ResultFilter()
		{
			return GetValue();
		}

		public void SetValue(AudienceContent data)
		{
		}
	}
}
