/*
 * Contract for a popup's platform window: activation, adding and removing show and hide handlers,
 * navigation, closing and a hidden check.
 */
using System;

namespace PlatformPopup
{
    interface IWindowPlatform
    {
        void ActivatePlatform();
        void RegisterShowEvent(Action aHandler);
        void RegisterHideEvent(Action aHandler);
        void RemoveShowEvent(Action aHandler);
        void RemoveHideEvent(Action aHandler);
        void GotoWindow();
        void PopupClose();
        bool IsHide();
    }
}
