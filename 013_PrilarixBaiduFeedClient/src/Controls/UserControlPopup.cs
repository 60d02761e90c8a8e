/*
 * Hosts custom content inside a JwWindowPopup. Subclasses supply ResultFilter, and this class
 * connects the popup's buttons to a validate-then-dispatch flow. Button settings and description
 * text set before Initialize are held in _staticButtonConfig and _staticDesc, then applied once
 * Initialize receives the popup, so SetButton and SetDesc work before or after it. A Submit,
 * Extend1 or Extend2 click runs ResultFilter and reports failures through SetError. It then closes
 * the window, calls ClickSubmit synchronously, or runs ClickSubmitAsyn on a worker thread and
 * returns to the UI thread through InvokeHelper. While the asynchronous handler runs,
 * _UI_inOperation is false, which blocks Cancel and vetoes closing the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 弹窗用户内容窗口
    /// </summary>
    public abstract class UserControlPopup : UserControl, IUserControlPopup
    {
        /// <summary>
        /// True while no asynchronous submit is running. ButtonForm_Click clears it before starting
        /// ClickSubmitAsyn and sets it again on the UI thread afterwards; Popup_Closing and
        /// ButtonCancel_Click refuse to act while it is false.
        /// </summary>
        private bool _UI_inOperation = true;

        /// <summary>
        /// 按钮触发事件
        /// </summary>
        public event ButtonClickEventHandler ClickSubmit;
        /// <summary>
        /// 按钮异步触发事件（Submit类型按钮异步触发）
        /// </summary>
        public event ButtonClickEventHandler ClickSubmitAsyn;
        /// <summary>
        /// Cancel类型按钮触发事件
        /// </summary>
        public event ButtonClickEventHandler ClickCancel;
        /// <summary>
        /// 扩展3按钮点击事件
        /// </summary>
        public event ButtonClickEventHandler ClickExtend3;

        /// <summary>
        /// 界面弹窗关联事件，
        /// 作用：满足UI关闭的事件业务执行，通过UI关闭它
        /// </summary>
        public event CompleteEventHandler CompletedEvent;

        /// <summary>
        /// Settings recorded by SetButton while _popup is null, applied in the order they were
        /// added, so a later entry for the same button overrides an earlier one; entries are never
        /// removed.
        /// </summary>
        private List<_ButtonConfig> _staticButtonConfig = new List<_ButtonConfig>();
        /// <summary>
        /// Description recorded by SetDesc before Initialize; only the last value set is kept.
        /// </summary>
        private string _staticDesc = "";

        /// <summary>
        /// Subclasses build the data for a button click here; a null or non-Success result stops
        /// the click before any submit handler runs.
        /// </summary>
        public abstract IResult ResultFilter();

        /// <summary>
        /// Stays null until Initialize. While null, SetError and Close do nothing, and SetButton
        /// and SetDesc store their values instead.
        /// </summary>
        private JwWindowPopup _popup = null;


        /// <summary>
        /// 初始化窗口并且对窗口的事件内容绑定
        /// </summary>
        /// <param name="windowPopup"></param>
        public void Initialize(JwWindowPopup windowPopup)
        {
            _popup = windowPopup;

            // The ButtonType stored in Tag lets the shared ButtonForm_Click handler tell which
            // button was pressed; Cancel needs no tag because it has its own handler.
            windowPopup.ButtonSubmit.Tag = ButtonType.Submit;
            windowPopup.ButtonExtend1.Tag = ButtonType.Extend1;
            windowPopup.ButtonExtend2.Tag = ButtonType.Extend2;
            windowPopup.ButtonExtend3.Tag = ButtonType.Extend3;

            // Submit, Extend1 and Extend2 share the validating handler, while Extend3 and Cancel
            // get handlers of their own.
            windowPopup.ButtonSubmit.Click += ButtonForm_Click;
            windowPopup.ButtonExtend1.Click += ButtonForm_Click;
            windowPopup.ButtonExtend2.Click += ButtonForm_Click;
            windowPopup.ButtonExtend3.Click += ButtonExtend3_Click;
            windowPopup.ButtonCancel.Click += ButtonCancel_Click;

            // ButtonBar is copied once here; changing it after Initialize does not reach the popup
            // through this class.
            windowPopup.ShowButtonBar = ButtonBar;
            windowPopup.Desc = _staticDesc;

            windowPopup.Closing += Popup_Closing;

            // Stored settings are applied last, after the defaults above, and _popup is already
            // set, so SetButton now writes to the buttons instead of storing the settings again.
            foreach (var config in _staticButtonConfig)
            {
                SetButton(config.Type, config.Visibility, config.Text, config.Style, config.IsEnabled);
            }
        }

        private void ButtonExtend3_Click(object sender, RoutedEventArgs e)
        {
            // Extend3 skips ResultFilter and never closes the window; the IResult returned by the
            // handler is ignored.
            ClickExtend3?.Invoke(ButtonType.Extend3, this);
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void Popup_Closing(object sender, CancelEventArgs e)
        {
            // Vetoes any close, including one started by Close(), while an asynchronous submit is
            // in progress.
            if (!_UI_inOperation)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 功能按钮点击事件处理
        /// </summary>
        private void ButtonForm_Click(object sender, RoutedEventArgs e)
        {
            // Clears the previous message first so an old error does not stay on screen after a
            // click that now succeeds.
            SetError("");
            // The cast relies on the Tag set in Initialize and on sender being a JwButton.
            ButtonType buttonType = (ButtonType)((JwButton)sender).Tag;
            IResult result = this.ResultFilter(); ;

            if (result == null)
            {
                SetError("操作数据为空");
                return;
            }

            if (result.State != ResultState.Success)
            {
                ShowResultError(result);
                return;
            }

            // With no submit handler attached, a successful filter result alone closes the window
            // with DialogResult true, and CompletedEvent is then raised with the clicked button.
            if (ClickSubmit == null && ClickSubmitAsyn == null)//没有事件触发
            {
                Close(true);

                CompletedEvent?.Invoke(buttonType, this);
                return;
            }

            if (ClickSubmit != null)
            {
                //事件成功--关闭窗口
                //事件失败--错误弹窗
                result = ClickSubmit(buttonType, this);

                // A null result is shown as an error, as a null filter result is.
                if (result == null)
                {
                    SetError("操作数据为空");
                    return;
                }
                if (result.State != ResultState.Success)
                {
                    ShowResultError(result);
                    return;
                }

                // Close runs before CompletedEvent, so subscribers are notified after the popup
                // has been asked to close.
                Close(true);
                CompletedEvent?.Invoke(buttonType, this);
            }

            if (ClickSubmitAsyn != null)
            {
                //异步启动：加载效果--事件触发--事件失败--错误弹窗
                _popup.ButtonSubmit.IsLoading = true;
                // Cancel is disabled as well, so the user cannot dismiss the window while the
                // handler runs; _UI_inOperation also blocks Cancel and closing.
                _popup.ButtonCancel.IsEnabled = false;

                _UI_inOperation = false;

                // The handler runs on a thread-pool thread, so it must not touch the popup's
                // controls directly; it writes its return value into the captured result variable.
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        result = ClickSubmitAsyn(buttonType, this);
                    }
                    finally
                    {
                        // Placed in finally so that the loading state, Cancel and _UI_inOperation
                        // are restored on the UI thread even if the handler throws.
                        InvokeHelper.Invoke(() =>
                        {
                            //取消加载效果
                            _popup.ButtonSubmit.IsLoading = false;
                            _popup.ButtonCancel.IsEnabled = true;

                            _UI_inOperation = true;

                            // Only failures are acted on here; on success the window stays open
                            // and CompletedEvent is not raised, unlike the synchronous path.
                            if (result.State != ResultState.Success)
                            {
                                ShowResultError(result);
                                return;
                            }
                        }, this, true, DispatcherPriority.Normal);
                    }
                }, "");
            }
        }

        /// <summary>
        /// 关闭按钮点击事件处理
        /// </summary>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Ignores Cancel while an asynchronous submit is running.
            if (!_UI_inOperation)
            {
                return;
            }

            // With no ClickCancel handler, CompletedEvent is raised before Close(false), which is
            // the reverse of the order used on the submit path.
            if (ClickCancel == null)
            {
                CompletedEvent?.Invoke(ButtonType.Cancel, this);

                Close(false);
                return;
            }

            IResult result = ClickCancel(ButtonType.Cancel, this);

            // The handler decides. Only a result with State Cancel closes the window; null,
            // Success or any other state leaves it open.
            if (result != null && result.State == ResultState.Cancel)
            {
                CompletedEvent?.Invoke(ButtonType.Cancel, this);

                Close(false);
            }
        }

        /// <summary>
        /// Joins every failure message with a full-width comma, so failures "A" and "B" show as
        /// "A，B"; an empty Fails list produces an empty string and clears the error.
        /// </summary>
        private void ShowResultError(IResult result)
        {
            string error = string.Empty;
            foreach (var fail in result.Fails)
            {
                error += (string.IsNullOrEmpty(error) ? "" : "，") + fail.Message;
            }

            SetError(error);
        }

        /// <summary>
        /// 启用版部
        /// </summary>
        public bool ButtonBar { get; set; } = true;

        /*---------------------------------------*/
        /*------------以下为窗口方法-------------*/
        /*---------------------------------------*/

        /// <summary>
        /// 设置说明文字
        /// </summary>
        /// <param name="text">内容</param>
        public void SetDesc(string text)
        {
            // Before Initialize the text is only stored, and Initialize assigns it to the popup.
            if (_popup == null)
            {
                _staticDesc = text;
                return;
            }

            if (_popup != null)
            {
                _popup.Desc = text;
            }
        }

        /// <summary>
        /// 013 Audiences/Interest: a failure written to the client's log with the method it happened in.
        /// </summary>
        protected void Error(System.Reflection.MethodBase method, Exception ex)
        {
            // Passes the method and exception to Log.Error.
            Log.Error(method, ex);
        }

        /// <summary>
        /// 设置错误内容
        /// </summary>
        public void SetError(string mess)
        {
            // Unlike the description, an error set before Initialize is not kept; it is simply
            // dropped.
            if (_popup != null)
            {
                _popup.Error = mess;
            }
        }

        /// <summary>
        /// 设置按钮静态扩展
        /// </summary>
        /// <param name="button"></param>
        /// <param name="text">为空不修改</param>
        public void SetButton(ButtonType button, string text)
        {
            // Shows the button with the given text, leaving its style and enabled state as they
            // are.
            SetButton(button, visibility: Visibility.Visible, text, null, null);
        }

        /// <summary>
        /// The form 013 CreateConv calls (SetButton(ButtonType.Submit)): the button shown, its text left as it is.
        /// </summary>
        public void SetButton(ButtonType button) => SetButton(button, Visibility.Visible);

        /// <summary>
        /// 设置按钮静态扩展
        /// </summary>
        /// <param name="button"></param>
        /// <param name="visibility"></param>
        /// <param name="text">为空不修改</param>
        /// <param name="style">为空不修改</param>
        /// <param name="IsEnabled">null不修改，true可点击</param>
        public void SetButton(ButtonType button,Visibility visibility, string text = "", JwButtonStyleTag? style = null,bool? IsEnabled=null)
        {
            // Before Initialize the full request is stored and applied later by Initialize, in the
            // same order.
            if (_popup == null)
            {
                _staticButtonConfig.Add(new _ButtonConfig { Type=button,Visibility=visibility,Text=text,IsEnabled=IsEnabled,Style=style});
                return;
            }

            // Every case follows the same rules: empty text keeps the current content, visibility
            // is always applied, and a null style or IsEnabled keeps the current value; unknown
            // button values are ignored.
            switch (button)
            {
                case ButtonType.Submit:
                    if (!string.IsNullOrEmpty(text))
                    {
                        _popup.ButtonSubmit.Content = text;
                    }
                    _popup.ButtonSubmit.Visibility = visibility;
                    if (style.HasValue)
                    {
                        _popup.ButtonSubmit.SetStyle = style.Value;
                    }
                    if (IsEnabled.HasValue)
                    {
                        _popup.ButtonSubmit.IsEnabled = IsEnabled.Value;
                    }
                    break;
                case ButtonType.Cancel:
                    if (!string.IsNullOrEmpty(text))
                    {
                        _popup.ButtonCancel.Content = text;
                    }
                    _popup.ButtonCancel.Visibility = visibility; 
                    if (style.HasValue)
                    {
                        _popup.ButtonCancel.SetStyle = style.Value;
                    }
                    if (IsEnabled.HasValue)
                    {
                        _popup.ButtonCancel.IsEnabled = IsEnabled.Value;
                    }
                    break;
                case ButtonType.Extend1:
                    if (!string.IsNullOrEmpty(text))
                    {
                        _popup.ButtonExtend1.Content = text;
                    }
                    _popup.ButtonExtend1.Visibility = visibility; ;
                    if (style.HasValue)
                    {
                        _popup.ButtonExtend1.SetStyle = style.Value;
                    }
                    if (IsEnabled.HasValue)
                    {
                        _popup.ButtonExtend1.IsEnabled = IsEnabled.Value;
                    }
                    break;
                case ButtonType.Extend2:
                    if (!string.IsNullOrEmpty(text))
                    {
                        _popup.ButtonExtend2.Content = text;
                    }
                    _popup.ButtonExtend2.Visibility = visibility;
                    if (style.HasValue)
                    {
                        _popup.ButtonExtend2.SetStyle = style.Value;
                    }
                    if (IsEnabled.HasValue)
                    {
                        _popup.ButtonExtend2.IsEnabled = IsEnabled.Value; 
                    }
                    break;
                case ButtonType.Extend3:
                    if (!string.IsNullOrEmpty(text))
                    {
                        _popup.ButtonExtend3.Content = text;
                    }
                    _popup.ButtonExtend3.Visibility = visibility;
                    if (style.HasValue)
                    {
                        _popup.ButtonExtend3.SetStyle = style.Value;
                    }
                    if (IsEnabled.HasValue)
                    {
                        _popup.ButtonExtend3.IsEnabled = IsEnabled.Value;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="result">是否成功</param>
        public void Close(bool result)
        {
            // Does nothing before Initialize.
            if (_popup != null)
            {
                // DialogResult is assigned only while this control is visible. In either case the
                // popup is then closed, which Popup_Closing vetoes during an asynchronous submit.
                if (this.IsVisible)
                {
                    _popup.DialogResult = result;
                }
                _popup.Close();
            }
        }


        /// <summary>
        /// 关闭事件委托
        /// </summary>
        public Action CloseCancel;

        /// <summary>
        /// 窗口未初始化前暂存的按钮设置
        /// </summary>
        private class _ButtonConfig
        {
            /// <summary>
            /// The fields mirror the parameters of the full SetButton overload, including its null
            /// meaning "leave unchanged" for Style and IsEnabled.
            /// </summary>
            public ButtonType Type { get; set; }
            public Visibility Visibility { get; set; }
            public string Text { get; set; }
            public JwButtonStyleTag? Style { get; set; }
            public bool? IsEnabled { get; set; }
        }

        /// <summary>
        /// 主体操作按钮枚举
        /// </summary>
        public enum ButtonType
        {
            /// <summary>
            /// 提交按钮
            /// </summary>
            Submit = 0,
            /// <summary>
            /// 关闭按钮-默认
            /// </summary>
            Cancel = 1,
            /// <summary>
            /// 扩展按钮1
            /// </summary>
            Extend1 = 2,
            /// <summary>
            /// 扩展按钮2
            /// </summary>
            Extend2 = 3,
            /// <summary>
            /// 扩展按钮3
            /// </summary>
            Extend3 = 4,
        }

        /// <summary>
        /// 数据转化的方法
        /// </summary>
        /// <param name="button"></param>
        /// <param name="sender"></param>
        public delegate IResult ResultDataFilterEventHandler(ButtonType button,UserControlPopup sender);


        /// <summary>
        /// 点击提交事件委托
        /// --每次定义需要对应写
        /// </summary>
        public delegate IResult ButtonClickEventHandler(ButtonType button, UserControlPopup sender);

        /// <summary>
        /// 执行完成--手动关闭--类型为Submit的才执行
        /// </summary>
        public delegate void CompleteEventHandler(ButtonType button,UserControlPopup data);
    }
}
