/*
 * Base for WPF user controls hosted in a popup window. It wires the window's submit, three extra
 * and cancel buttons to a validate-then-handle flow. Description and button settings made before
 * Initialize are buffered, then applied once Initialize receives the window. A submit or extra
 * click first runs the subclass's ResultFilter. It then closes directly, calls a synchronous
 * handler, or runs an asynchronous handler on the thread pool while closing is blocked, and shows
 * failures in the window's error area. Cancel closes only when there is no cancel handler or that
 * handler returns a Cancel-state result.
 */
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
   public abstract class UserControlPopup : UserControl, IUserControlPopup
    {
        public delegate IResult ResultDataFilterEventHandler(ButtonType button, UserControlPopup sender);
        public delegate IResult ButtonClickEventHandler(ButtonType button, UserControlPopup sender);
        public delegate void CompleteEventHandler(ButtonType button, UserControlPopup data);
        /// <summary>
        /// Invoked on every attempt to close the window, including attempts that
        /// WindowPopup_Closing cancels while an asynchronous submit is running.
        /// </summary>
        public Action CloseCancle;
        /// <summary>
        /// Validates the subclass's input, and every submit or extra button click calls it first. A
        /// null return shows a fixed error text, and a non-Success result shows its fail messages;
        /// either way the click stops there.
        /// </summary>
        public abstract IResult ResultFilter();

        /// <summary>
        /// Button settings requested before Initialize, replayed in insertion order, so a later
        /// entry for the same button overrides an earlier one.
        /// </summary>
        private List<ButtonSetting> _buttons;
        /// <summary>
        /// Description held until Initialize copies it to the window; SetDesc stops updating it
        /// once a window is attached.
        /// </summary>
        private string _des;
        private JwWindowPopup windowPopup;
        private bool _buttonBar = true;
        /// <summary>
        /// False only while an asynchronous submit handler is running; it blocks window closing,
        /// Escape and the cancel button.
        /// </summary>
        private bool Closing = true;
        // The popups' error log under the name they call it (logger.Error): the client's shared logger
        // (Log in LogHolders.cs).
        protected log4net.ILog logger => Prilarix.Editor.BaiduSEM.Client.Log.Logger;

        public event ButtonClickEventHandler ClickSubmit;
        public event ButtonClickEventHandler ClickSubmitAsyn;
        public event ButtonClickEventHandler ClickCancel;
        public event CompleteEventHandler CompletedEvent;

        protected UserControlPopup()
        {
            _buttons = new List<ButtonSetting>();
            _des = "";
        }

        /// <summary>
        /// The ButtonType tags let the one ButtonSubmit_Click handler tell which of the four
        /// buttons fired. IsDefault makes Enter trigger submit. ButtonBar is read only here, so
        /// changing it afterwards does not reach the window.
        /// </summary>
        public void Initialize(JwWindowPopup windowPopup)
        {
            this.windowPopup = windowPopup;

            windowPopup.ButtonSubmit.IsDefault = true;
            windowPopup.ButtonSubmit.Tag = ButtonType.Submit;
            windowPopup.ButtonExtend1.Tag = ButtonType.Extend1;
            windowPopup.ButtonExtend2.Tag = ButtonType.Extend2;
            windowPopup.ButtonExtend3.Tag = ButtonType.Extend3;

            windowPopup.ButtonSubmit.Click += ButtonSubmit_Click;
            windowPopup.ButtonExtend1.Click += ButtonSubmit_Click;
            windowPopup.ButtonExtend2.Click += ButtonSubmit_Click;
            windowPopup.ButtonExtend3.Click += ButtonSubmit_Click;
            windowPopup.ButtonCancel.Click += ButtonCancel_Click;

            windowPopup.ShowButtonBar = ButtonBar;
            windowPopup.Desc = _des;
            windowPopup.Closing += WindowPopup_Closing;
            windowPopup.KeyDown += Control_KeyDown;

            foreach (var button in _buttons)
            {
                SetButton(button.Type, button.Visibility, button.Text, button.Style, button.IsEnable);
            }
        }
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through windowPopup.Close, so it still passes WindowPopup_Closing and is
            // refused while an asynchronous submit runs.
            if (e.Key == Key.Escape)
            {
                windowPopup.Close();
            }
        }

        private void WindowPopup_Closing(object sender, CancelEventArgs e)
        {
            if (Closing == false)
            {
                e.Cancel = true;
            }
            CloseCancle?.Invoke();
        }

        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            IResult result = null;
            SetError("");
            // The tag set in Initialize is what is passed on to handlers, e.g. ButtonExtend2
            // reports ButtonType.Extend2.
            var btnType = (ButtonType)((JwButton)sender).Tag;
            result = this.ResultFilter();
            if (result == null)
            {
                SetError("×îÖÕ½ÓÊÕÓÐÎóÇëÉè¶¨Ò»¸öÈ·ÈÏ·µ»ØÖµ");
                return;
            }
            if (result.State != ResultState.Success)
            {
                ShowResultMess(result);
                return;
            }
            // With no submit handler, a successful filter closes with a true result, then raises
            // CompletedEvent.
            if (ClickSubmit == null && ClickSubmitAsyn == null)
            {
                this.Close(true);
                CompletedEvent?.Invoke(btnType, this);
                return;
            }
            if (ClickSubmit != null)
            {
                // The synchronous handler's result replaces the filter's; null or non-Success
                // keeps the window open with the error shown.
                result = ClickSubmit(btnType, this);
                if (result == null)
                {
                    SetError("×îÖÕ½ÓÊÕÓÐÎóÇëÉè¶¨Ò»¸öÈ·ÈÏ·µ»ØÖµ");
                    return;
                }
                if (result.State != ResultState.Success)
                {
                    ShowResultMess(result);
                    return;
                }
                else
                {
                    this.Close(true);
                    CompletedEvent?.Invoke(btnType, this);
                }
            }

            if (ClickSubmitAsyn != null)
            {
                // The spinner, the disabled cancel button and Closing = false keep the user from
                // leaving while the handler runs off the UI thread.
                windowPopup.ButtonSubmit.IsLoading = true;
                this.windowPopup.ButtonCancel.IsEnabled = false;
                Closing = false;

                ThreadPoolHelper.Work(() =>
                 {
                     try
                     {
                         result = ClickSubmitAsyn(btnType, this);
                     }
                     finally
                     {
                         // The finally block runs even if the handler throws. It marshals back to
                         // the UI thread, because the buttons and Closing belong to the window. A
                         // non-Success result is shown there, and on success this block closes
                         // nothing.
                         InvokeHelper.Invoke(() =>
                         {
                             windowPopup.ButtonSubmit.IsLoading = false;
                             this.windowPopup.ButtonCancel.IsEnabled = true;
                             Closing = true;
                             if (result.State != ResultState.Success)
                             {
                                 ShowResultMess(result);
                                 return;
                             }
                         }, this);
                     }
                 }, "");
            }
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Ignored while an asynchronous submit is running.
            if (Closing == false)
            {
                return;
            }
            if (ClickCancel == null)
            {
                // Without a cancel handler, CompletedEvent is raised before closing, the reverse
                // of the submit order.
                CompletedEvent?.Invoke(ButtonType.Cancel, this);
                this.Close(false);
            }
            else
            {
                var result = ClickCancel(ButtonType.Cancel, this);

                // The cancel handler closes the popup only by returning a Cancel-state result;
                // null, Success or any other state keeps it open.
                if (result != null && result.State == ResultState.Cancel)
                {
                    CompletedEvent?.Invoke(ButtonType.Cancel, this);
                    this.Close(false);
                }
            }
        }

        private void ShowResultMess(IResult result)
        {
            string mess = string.Empty;
            // Fail messages are joined with tabs, e.g. fails "A" and "B" give "A\tB"; an empty
            // Fails list clears the error area.
            foreach (ResultFail resultFail in result.Fails)
            {
                mess += (string.IsNullOrEmpty(mess) ? "" : "\t") + resultFail.Message;
            }
            SetError(mess);
        }

        /// <summary>
        /// Only consulted by Initialize; set it beforehand to hide or show the window's button bar.
        /// </summary>
        public bool ButtonBar
        {
            get
            {
                return _buttonBar;
            }

            set
            {
                _buttonBar = value;
            }
        }

        public void SetDesc(string text)
        {
            // Before Initialize the text is stored for later; after it, the window is updated
            // directly.
            if (this.windowPopup == null)
            {
                _des = text;
                return;
            }
            if (this.windowPopup != null)
            {
                this.windowPopup.Desc = text;
            }
        }
        public void SetError(string mess)
        {
            
            // Without an attached window the message is dropped, not buffered.
            if (this.windowPopup != null)
            {
                this.windowPopup.Error = mess;
            }
        }

        /// <summary>
        /// Shorthand that also makes the button visible and leaves style and enabled state
        /// unchanged.
        /// </summary>
        public void SetButton(ButtonType button, string text)
        {
            SetButton(button, Visibility.Visible, text);
        }

        public void SetButton(ButtonType button, Visibility visibility, string text = "", JwButtonStyleTag? style = null, bool? IsEnabled = null)
        {
            // Before Initialize the call is recorded and applied later by Initialize with the same
            // arguments.
            if (this.windowPopup == null)
            {
                _buttons.Add(new ButtonSetting
                {
                    Type = button,
                    Visibility = visibility,
                    Text = text,
                    IsEnable = IsEnabled,
                    Style = style
                });
                return;
            }

            switch (button)
            {
                case ButtonType.Submit:
                    // For every button, empty text keeps the current caption and a null style or
                    // IsEnabled leaves that property as it is, while visibility is always applied.
                    if (!string.IsNullOrEmpty(text))
                    {
                        windowPopup.ButtonSubmit.Content = text;
                    }
                    windowPopup.ButtonSubmit.Visibility = visibility;
                    if (style != null)
                    {
                        windowPopup.ButtonSubmit.SetStyle = style.Value;
                    }
                    if (IsEnabled != null)
                    {
                        windowPopup.ButtonSubmit.IsEnabled = IsEnabled.Value;
                    }

                    break;

                case ButtonType.Cancel:
                    if (!string.IsNullOrEmpty(text))
                    {
                        windowPopup.ButtonCancel.Content = text;
                    }
                    windowPopup.ButtonCancel.Visibility = visibility;
                    if (style != null)
                    {
                        windowPopup.ButtonCancel.SetStyle = style.Value;
                    }
                    if (IsEnabled != null)
                    {
                        windowPopup.ButtonCancel.IsEnabled = IsEnabled.Value;
                    }
                    break;

                case ButtonType.Extend1:
                    if (!string.IsNullOrEmpty(text))
                    {
                        windowPopup.ButtonExtend1.Content = text;
                    }
                    windowPopup.ButtonExtend1.Visibility = visibility;
                    if (style != null)
                    {
                        windowPopup.ButtonExtend1.SetStyle = style.Value;
                    }
                    if (IsEnabled != null)
                    {
                        windowPopup.ButtonExtend1.IsEnabled = IsEnabled.Value;
                    }
                    break;
                case ButtonType.Extend2:
                    if (!string.IsNullOrEmpty(text))
                    {
                        windowPopup.ButtonExtend2.Content = text;
                    }
                    windowPopup.ButtonExtend2.Visibility = visibility;
                    if (style != null)
                    {
                        windowPopup.ButtonExtend2.SetStyle = style.Value;
                    }
                    if (IsEnabled != null)
                    {
                        windowPopup.ButtonExtend2.IsEnabled = IsEnabled.Value;
                    }
                    break;
                case ButtonType.Extend3:
                    if (!string.IsNullOrEmpty(text))
                    {
                        windowPopup.ButtonExtend3.Content = text;
                    }
                    windowPopup.ButtonExtend3.Visibility = visibility;
                    if (style != null)
                    {
                        windowPopup.ButtonExtend3.SetStyle = style.Value;
                    }
                    if (IsEnabled != null)
                    {
                        windowPopup.ButtonExtend3.IsEnabled = IsEnabled.Value;
                    }
                    break;
            }
        }

        public void Close(bool result)
        {
            if (this.windowPopup != null)
            {
                // The dialog result is assigned only while this control is visible; Close is
                // called either way, and nothing happens before Initialize.
                if (this.IsVisible)
                {
                    this.windowPopup.DialogResult = result;
                }
                this.windowPopup.Close();
            }
        }

        /// <summary>
        /// One buffered SetButton call; the nullable members carry the 'leave unchanged' meaning
        /// through to the replay.
        /// </summary>
        private class ButtonSetting
        {
            public ButtonType Type;
            public Visibility Visibility;
            public string Text;
            public JwButtonStyleTag? Style;
            public bool? IsEnable;
        }

        /// <summary>
        /// Submit and the three Extend values are tags on buttons routed to ButtonSubmit_Click;
        /// Cancel is passed only by ButtonCancel_Click.
        /// </summary>
        public enum ButtonType
        {
            Submit,
            Cancel,
            Extend1,
            Extend2,
            Extend3
        }


    }
}
