/*
 * Popup that collects monitoring URLs into a ModelMonitorUrl and checks that each non-empty one
 * starts with an http or https header. The constructor decides once, from
 * BatchAddManager.LaunchRange, whether the three video URLs apply. GetValue reads that decision to
 * collect or blank those fields. ResultFilter hands GetValue's outcome to the popup framework, and
 * SetValue fills all five boxes from a saved model.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups.Preview
{
	/// <summary>
	/// 转化校验
	/// </summary>
	public partial class PreviewMonitorUrl : Controls.UserControlPopup, IResultFilter<ModelMonitorUrl>
	{
		/// <summary>
		/// Defaults to Visible through the metadata below. GetValue also reads it to decide whether
		/// the video URLs are collected.
		/// </summary>
		public Visibility VideoUrlVisibility
		{
			get { return (Visibility)GetValue(VideoUrlVisibilityProperty); }
			set { SetValue(VideoUrlVisibilityProperty, value); }
		}
		//是否有视频组件、视频组件隐藏,则监控只有一个播放监控
		public static readonly DependencyProperty VideoUrlVisibilityProperty =
			DependencyProperty.Register("VideoUrlVisibility", typeof(Visibility), typeof(PreviewMonitorUrl), new PropertyMetadata(Visibility.Visible));

		public PreviewMonitorUrl()
		{
			InitializeComponent();

			this.VideoUrlVisibilityInit();
		}
		private void VideoUrlVisibilityInit()
		{
			// Only the ListContent launch range hides the video URLs. This runs once in the
			// constructor, so later changes to LaunchRange have no effect on an open popup.
			if (BatchAddManager.LaunchRange == ELaunchRange.ListContent)
			{
				VideoUrlVisibility = Visibility.Collapsed;
				return;
			}

			VideoUrlVisibility = Visibility.Visible;
		}

		public Result<ModelMonitorUrl> Result { get; private set; } = new Result<ModelMonitorUrl>();

		public override IResult ResultFilter()
		{
			return this.GetValue();
		}

		public Result<ModelMonitorUrl> GetValue()
		{
			var value = new ModelMonitorUrl();
			value.TrackUrl = JwTextBox_TrackUrl.Text;
			// An empty field is allowed, and a non-empty one must pass IsHttpHeader. The first
			// failing field returns its message at once, and later fields are not checked.
			if (!string.IsNullOrEmpty(value.TrackUrl) && !StringHelper.IsHttpHeader(value.TrackUrl))
			{
				return Result.Fail(@"展示链接需为http: 或 https: 开头的链接");
			}

			value.ActionTrackUrl = JwTextBox_ActionTrackUrl.Text;
			if (!string.IsNullOrEmpty(value.ActionTrackUrl) && !StringHelper.IsHttpHeader(value.ActionTrackUrl))
			{
				return Result.Fail(@"转化链接需为http: 或 https: 开头的链接");
			}

			if (this.VideoUrlVisibility == Visibility.Visible)
			{
				value.VideoPlayDoneTrackUrl = JwTextBox_VideoPlayDoneTrackUrl.Text;
				if (!string.IsNullOrEmpty(value.VideoPlayDoneTrackUrl) && !StringHelper.IsHttpHeader(value.VideoPlayDoneTrackUrl))
				{
					return Result.Fail(@"视频播放完成链接需为http: 或 https: 开头的链接");
				}

				value.VideoPlayEffectiveTrackUrl = JwTextBox_VideoPlayEffectiveTrackUrl.Text;
				if (!string.IsNullOrEmpty(value.VideoPlayEffectiveTrackUrl) && !StringHelper.IsHttpHeader(value.VideoPlayEffectiveTrackUrl))
				{
					return Result.Fail(@"视频播放5s链接需为http: 或 https: 开头的链接");
				}

				value.VideoPlayTrackUrl = JwTextBox_VideoPlayTrackUrl.Text;
				if (!string.IsNullOrEmpty(value.VideoPlayTrackUrl) && !StringHelper.IsHttpHeader(value.VideoPlayTrackUrl))
				{
					return Result.Fail(@"视频播放链接需为http: 或 https: 开头的链接");
				}
			}
			else
			{
				// When hidden, the video fields are forced empty even if their boxes still hold
				// text, for example from SetValue.
				value.VideoPlayDoneTrackUrl = string.Empty;
				value.VideoPlayEffectiveTrackUrl = string.Empty;
				value.VideoPlayTrackUrl = string.Empty;
			}

			return Result.Success(value);
		}

		public void SetValue(ModelMonitorUrl data)
		{
			// A null model leaves every box as it is. Otherwise all five boxes are written,
			// including the video ones, whatever the visibility.
			if (data == null)
				return;

			JwTextBox_TrackUrl.Text = data.TrackUrl;
			JwTextBox_ActionTrackUrl.Text = data.ActionTrackUrl;
			JwTextBox_VideoPlayDoneTrackUrl.Text = data.VideoPlayDoneTrackUrl;
			JwTextBox_VideoPlayEffectiveTrackUrl.Text = data.VideoPlayEffectiveTrackUrl;
			JwTextBox_VideoPlayTrackUrl.Text = data.VideoPlayTrackUrl;
		}
	}
}
