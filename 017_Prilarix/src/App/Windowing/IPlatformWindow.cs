/*
 * Declares the contract a platform window offers: activating it, adding and removing show and hide
 * handlers, going to the window, closing a popup, and reporting whether it is hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace App.Windowing
{
    internal interface IPlatformWindow
    {
        void ActivatePlatform();
        void RegisterShowEvent(Action handler);
        void RegisterHideEvent(Action handler);
        void RemoveShowEvent(Action handler);
        void RemoveHideEvent(Action handler);
        void GotoWindow();
        void PopupClose();
        bool IsHide();
    }
}
