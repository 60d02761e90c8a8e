/*
 * Contract for a platform window: activation, navigation, closing, a hidden-state query, and
 * subscription of show and hide handlers.
 */
using System;

namespace PlatformWindows;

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
