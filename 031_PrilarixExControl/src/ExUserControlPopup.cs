/*
 * Lets a WPF user control serve as the body of a JwWindowPopup. The control can record a
 * description and button settings before Initialize attaches the window; Initialize then applies
 * them and wires the button, key and closing handlers. On an action-button click, the abstract
 * ResultFilter validates the content first. ClickSubmit then runs inline and ClickSubmitAsyn runs
 * through ThreadHelper, and each outcome either closes the window or writes failure messages to
 * its error area. The m_IsComplete flag is shared by the async path, the Cancel handler and the
 * closing handler, so the window cannot be dismissed while an async submit is pending.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.ExControl
{
    public abstract class ExUserControlPopup : UserControl, IExUserControlPopup
    {
        /// <summary>
        /// Called on every Submit or Extend click before any handler. A null result, or any state
        /// other than Success, shows an error and stops the click there.
        /// </summary>
        public abstract IExResult ResultFilter();

        /// <summary>
        /// Set to false only between the start of a ClickSubmitAsyn call and its callback. While it
        /// is false, Closing is cancelled and Cancel clicks are ignored.
        /// </summary>
        private bool m_IsComplete = true;

        /// <summary>
        /// 应与 SetButton方法一起调用，用来设置按钮样式，记录显示文字，供将来调用初始化JWPopup使用
        /// </summary>
        private List<TempButton> m_TempButtonList = new List<TempButton>();

        /// <summary>
        /// 应与 SetDesc方法一起调用，用来记录 desc 文字，供将来调用初始化JWPopup使用
        /// </summary>
        private string m_TempDesc ="";

        /// <summary>
        /// Stays null until Initialize. Until then SetDesc and SetButton buffer their values, while
        /// SetError and Close do nothing.
        /// </summary>
        private Control.JwWindowPopup m_WindowPopup;

        /// <summary>
        /// 用户点击按钮时，如果返回true 就会关闭父窗口，返回false就不关闭父窗口。
        /// ExResult的错误内容会显示在父窗口的Error区域。参数 ExUserControlPopup 是当前自定义控件的实例对象。
        /// </summary>
        public event ButtonClickEventHandler ClickSubmit;

        /// <summary>
        /// Invoked inside the lambda passed to ThreadHelper.NewThread. If ClickSubmit is also set,
        /// it runs after ClickSubmit. An exception it throws is caught and shown as the error text.
        /// </summary>
        public event ButtonClickEventHandler ClickSubmitAsyn;

        /// <summary>
        /// 用户点击按钮时，如果返回true 就会关闭父窗口，返回false就不关闭父窗口。
        /// ExResult的错误内容会显示在父窗口的Error区域。
        /// </summary>
        public event ButtonClickEventHandler ClickCancel;

        /// <summary>
        /// 结束事件，通常用来收尾，因为会覆盖 父控件的ClickSubmit 和 ClickCancel，所以 通常 子控件的Submit 和 Cancel会失效
        /// </summary>
        public event CompleteEventHandler CompletedEvent;

        /// <summary>
        /// 为窗口赋初始值
        /// </summary>
        /// <param name="windowPopup"></param>
        public void Initialize(JwWindowPopup windowPopup)
        {
            m_WindowPopup = windowPopup;

            //默认提交状态 窗口的Button.IsDefault 属性是false
            m_WindowPopup.ButtonSubmit.IsDefault = true;

            //给按钮添加一个标识属性方便我们知道是点了哪个按钮
            m_WindowPopup.ButtonSubmit.Tag = ButtonType.Submit;
            // These tags are read back in ButtonAction_Click by casting Tag to ButtonType. The
            // Cancel button is not tagged because it goes to its own handler.
            m_WindowPopup.ButtonExtend1.Tag = ButtonType.Extend1;
            m_WindowPopup.ButtonExtend2.Tag = ButtonType.Extend2;
            m_WindowPopup.ButtonExtend3.Tag = ButtonType.Extend3;

            //添加点击事件
            m_WindowPopup.ButtonSubmit.Click += ButtonAction_Click;
            m_WindowPopup.ButtonExtend1.Click += ButtonAction_Click;
            m_WindowPopup.ButtonExtend2.Click += ButtonAction_Click;
            m_WindowPopup.ButtonExtend3.Click += ButtonAction_Click;
            m_WindowPopup.ButtonCancel.Click += ButtonCancel_Click;

            // ButtonBar is read only here, so changing it after Initialize does not reach the
            // window.
            m_WindowPopup.ShowButtonBar = this.ButtonBar;//SDK中所有的ExControl都会有一个重复创建的ButtonBar,可以在控件的公开属性中取消掉
            m_WindowPopup.Desc = m_TempDesc;

            //随父窗口一起销毁子窗口
            m_WindowPopup.Closing += M_WindowPopup_Closing;

            m_WindowPopup.KeyDown += new KeyEventHandler(this.WindowPopup_KeyDown);

            // Replays the settings recorded before the window existed, in the order they were
            // made, so a later call for the same button overrides an earlier one. m_WindowPopup is
            // now set, so each SetButton call applies directly instead of buffering again.
            foreach (TempButton item in m_TempButtonList)
                this.SetButton(item.Type, item.Visibility, item.Text, item.Style, item.IsEnable);
        }

        private void WindowPopup_KeyDown(object sender, KeyEventArgs evt)
        {
            switch (evt.Key)
            {
                // Closing the window raises Closing, so Escape has no effect while an async submit
                // is pending.
                case Key.Escape:
                    this.m_WindowPopup.Close();
                    break;
            }
        }

        /// <summary>
        /// //当父窗口关闭时，调用如果不取消，就会在父窗口关闭时 也一起关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M_WindowPopup_Closing(object sender, CancelEventArgs e)
        {
            // The flag is only cleared by ClickSubmitAsyn and restored in its callback.
            if (!m_IsComplete)//当m_IsCompleted true 时，可以关闭。false时不允许关闭窗口，需要操作者点击窗口上的按钮关闭。
                e.Cancel = true;
            // CloseCancle is called on every Closing, including ones that were just cancelled.
            if (CloseCancle != null)
                CloseCancle();
        }

        public Action CloseCancle;

        /// <summary>
        /// 响应点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAction_Click(object sender, RoutedEventArgs e)
        {
            // Clears the previous message so only this click's outcome is shown.
            this.SetError("");

            // Relies on the Tag that Initialize set; the same ButtonType is passed to the handlers
            // and to CompletedEvent.
            ButtonType butType = (ButtonType)((JwButton)sender).Tag;

            IExResult resultFilter = this.ResultFilter();

            if (resultFilter == null)
                this.SetError("ResultFilter() returns null");
            else if (resultFilter.State != ExResultState.Success)
            {
                Err(resultFilter);
            }
            else if (ClickSubmit == null && ClickSubmitAsyn == null)//没有方法可供调用时，直接通过
            {
                // With no handler attached, a passing filter closes with DialogResult true, and
                // CompletedEvent fires after the close.
                Close(true);
                if (CompletedEvent != null)
                    CompletedEvent(butType, this);
            }
            else
            {
                // When both handlers are attached, ClickSubmit runs first. Even if it succeeds and
                // closes the window, ClickSubmitAsyn still starts below.
                if (ClickSubmit != null)
                {
                    //子类实现点击处理逻辑
                    IExResult ClickSubmitResult = ClickSubmit(butType, this);

                    if (ClickSubmitResult == null)
                        this.SetError("ClickSubmit returns null");
                    else if (ClickSubmitResult.State != ExResultState.Success)
                    {
                        Err(ClickSubmitResult);
                    }
                    else
                    {
                        Close(true);
                        if (CompletedEvent != null)
                            CompletedEvent(butType, this);
                    }
                }


                if (ClickSubmitAsyn != null)
                {
                    // Shows Submit as loading and disables Cancel. Clearing m_IsComplete also
                    // blocks Escape and window closing until the callback runs.
                    m_WindowPopup.ButtonSubmit.IsLoading = true;
                    m_WindowPopup.ButtonCancel.IsEnabled = false;
                    m_IsComplete = false;

                    ThreadHelper.NewThread(() =>
                    {
                        IExResult ClickSubmitResult = null;
                        Exception ClickSubmitError = null;
                        try
                        {
                            // The exception is captured here rather than allowed to escape the
                            // lambda, so the callback can report it.
                            ClickSubmitResult = ClickSubmitAsyn(butType, this);
                        }
                        catch (Exception ex)
                        {
                            ClickSubmitError = ex;
                        }
                        // The UI state is restored through InvokeHelper.Invoke with this control,
                        // because the result was produced inside the ThreadHelper lambda.
                        InvokeHelper.Invoke(this, () =>
                        {
                            m_WindowPopup.ButtonSubmit.IsLoading = false;
                            m_WindowPopup.ButtonCancel.IsEnabled = true;
                            m_IsComplete = true;
                            // On success this callback only restores the buttons and flag. The
                            // window stays open and CompletedEvent is not raised, unless the
                            // handler itself calls Close.
                            if (ClickSubmitError != null)
                                this.SetError(ClickSubmitError.Message);
                            else if (ClickSubmitResult == null)
                                this.SetError("ClickSubmitAsyn returns null");
                            else if (ClickSubmitResult.State != ExResultState.Success)
                            {
                                Err(ClickSubmitResult);
                            }
                        });
                    });
                }
            }
        }

        /// <summary>
        /// 响应Cancel点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Ignores Cancel while an async submit is pending, matching the disabled Cancel
            // button.
            if (m_IsComplete == false)
                return;

            if (ClickCancel == null)
            {
                // On the cancel path CompletedEvent fires before Close, whereas the submit paths
                // close first.
                if (CompletedEvent != null)
                    CompletedEvent(ButtonType.Cancel, this);
                Close(false);
            }
            else
            {
                // A null result or the Cancel state closes the window with false. Success or any
                // other state leaves it open and shows no message.
                IExResult ER = ClickCancel(ButtonType.Cancel, this);
                if (ER == null || ER.State == ExResultState.Cancel)
                {
                    if (CompletedEvent != null)
                        CompletedEvent(ButtonType.Cancel, this);
                    Close(false);
                }
            }
        }


        private void Err(IExResult result)
        {
            string messageResult = string.Empty;
            // Joins fail messages with CRLF; for example, fails "A" and "B" give "A\r\nB". An
            // empty Fails list yields an empty string, which clears the error area.
            foreach (ExResultFail item in result.Fails)
            {
                messageResult += ((string.IsNullOrEmpty(messageResult) ? "" : "\r\n") + item.Message);
            }
            this.SetError(messageResult);
        }

        #region  添加按钮样式等

        private bool m_ButtonBar = true;

        /// <summary>
        /// SDK中所有的ExControl都会有一个重复创建的ButtonBar,可以在控件的公开属性中取消掉
        /// </summary>
        public bool ButtonBar
        {
            get { return m_ButtonBar; }
            set { m_ButtonBar = value; }
        }

        /// <summary>
        /// 字段 m_WindowPopup为空时记录desc文字
        /// </summary>
        public void SetDesc(string text)
        {
            // Before Initialize only the last text is kept, and Initialize applies it as Desc.
            if (m_WindowPopup == null)
            {
                this.m_TempDesc = text;
                return;
            }

            if (m_WindowPopup != null)
                m_WindowPopup.Desc = text;
        }

        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="mess"></param>
        public void SetError(string mess)
        {
            // Messages set before Initialize are dropped, not buffered.
            if (m_WindowPopup != null)
                m_WindowPopup.Error = mess;
        }

        /// <summary>
        /// 设置按钮
        /// </summary>
        /// <param name="button"></param>
        /// <param name="text"></param>
        public void SetButton(ButtonType button, string text)
        {
            // Always makes the button visible; style and IsEnabled are left unchanged.
            SetButton(button, Visibility.Visible, text, null);
        }

        /// <summary>
        /// 设置按钮
        /// 字段 m_WindowPopup为空时记录按钮设置
        /// 字段 m_WindowPopup不为空时设置button
        /// </summary>
        /// <param name="button"></param>
        /// <param name="visibility"></param>
        /// <param name="text"></param>
        /// <param name="style"></param>
        public void SetButton(ButtonType button, Visibility visibility, string text = "", JwButtonStyleTag? style = null, bool? IsEnabled = null)
        {
            // Before Initialize the settings are queued in m_TempButtonList, which Initialize
            // replays through this same method.
            if (m_WindowPopup == null)
            {
                m_TempButtonList.Add(new TempButton() { Type = button, Visibility = visibility, Text = text, Style = style, IsEnable = IsEnabled });
                return;
            }

            switch (button)
            {
                case ButtonType.Submit:
                    // Null or empty text keeps the current caption, but visibility is always
                    // written. Style and IsEnabled are written only when they are non-null.
                    if (!string.IsNullOrEmpty(text))
                        m_WindowPopup.ButtonSubmit.Content = text;
                    m_WindowPopup.ButtonSubmit.Visibility = visibility;
                    if (style != null)
                        m_WindowPopup.ButtonSubmit.SetStyle = (JwButtonStyleTag)style;
                    if (IsEnabled != null)
                        m_WindowPopup.ButtonSubmit.IsEnabled = (bool)IsEnabled;
                    break;
                case ButtonType.Cancel:
                    if (!string.IsNullOrEmpty(text))
                        m_WindowPopup.ButtonCancel.Content = text;
                    m_WindowPopup.ButtonCancel.Visibility = visibility;
                    if (style != null)
                        m_WindowPopup.ButtonCancel.SetStyle = (JwButtonStyleTag)style;
                    if (IsEnabled != null)
                        m_WindowPopup.ButtonCancel.IsEnabled = (bool)IsEnabled;
                    break;
                case ButtonType.Extend1:
                    if (!string.IsNullOrEmpty(text))
                        m_WindowPopup.ButtonExtend1.Content = text;
                    m_WindowPopup.ButtonExtend1.Visibility = visibility;
                    if (style != null)
                        m_WindowPopup.ButtonExtend1.SetStyle = (JwButtonStyleTag)style;
                    if (IsEnabled != null)
                        m_WindowPopup.ButtonExtend1.IsEnabled = (bool)IsEnabled;
                    break;
                case ButtonType.Extend2:
                    if (!string.IsNullOrEmpty(text))
                        m_WindowPopup.ButtonExtend2.Content = text;
                    m_WindowPopup.ButtonExtend2.Visibility = visibility;
                    if (style != null)
                        m_WindowPopup.ButtonExtend2.SetStyle = (JwButtonStyleTag)style;
                    if (IsEnabled != null)
                        m_WindowPopup.ButtonExtend2.IsEnabled = (bool)IsEnabled;
                    break;
                case ButtonType.Extend3:
                    if (!string.IsNullOrEmpty(text))
                        m_WindowPopup.ButtonExtend3.Content = text;
                    m_WindowPopup.ButtonExtend3.Visibility = visibility;
                    if (style != null)
                        m_WindowPopup.ButtonExtend3.SetStyle = (JwButtonStyleTag)style;
                    if (IsEnabled != null)
                        m_WindowPopup.ButtonExtend3.IsEnabled = (bool)IsEnabled;
                    break;
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="ExResult"></param>
        public void Close(bool ExResult)
        {
            if (m_WindowPopup != null)
            {
                // DialogResult is written only while this control is visible. Close still goes
                // through Closing, so m_IsComplete can block it.
                if (this.IsVisible)
                    m_WindowPopup.DialogResult = ExResult;
                m_WindowPopup.Close();
            }
        }

        #region Nested type: NewWindowPopupStyle

        /// <summary>
        /// 类--新建窗口的样式对象
        /// </summary>
        private class TempButton
        {
            public ButtonType Type { get; set; }

            public Visibility Visibility { get; set; }

            public string Text { get; set; }

            /// <summary>
            /// Null here and in IsEnable means the replayed SetButton call leaves that property as
            /// it is.
            /// </summary>
            public JwButtonStyleTag? Style { get; set; }

            public bool? IsEnable { get; set; }
        }

        #endregion
        #endregion


        /// <summary>
        /// Submit and the Extend values reach ButtonAction_Click through button tags; Cancel is
        /// passed only by ButtonCancel_Click.
        /// </summary>
        public enum ButtonType { Submit = 0, Cancel = 1, Extend1 = 2, Extend2 = 3, Extend3 = 4 };

        public delegate IExResult ResultDataFilterEventHandler(ButtonType button, ExUserControlPopup sender);

        public delegate IExResult ButtonClickEventHandler(ButtonType button, ExUserControlPopup sender);

        /// <summary>
        /// Fires after a successful submit or an accepted cancel, receiving the button type and
        /// this control.
        /// </summary>
        public delegate void CompleteEventHandler(ButtonType button, ExUserControlPopup data);
    }
}
