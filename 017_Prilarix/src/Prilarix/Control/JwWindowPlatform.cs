/*
 * Window platform calls are forwarded to static delegates on JwWindowPlatformEvent, which the
 * hosting platform assigns. Each method checks its own delegate and throws NotImplementedException
 * when that delegate is null, so the platform must set every delegate it needs before windows call
 * these methods. The delegates are static and shared by every JwWindowPlatform instance, so all
 * windows reach the same platform hooks. All methods are virtual, so a subclass can override one
 * call instead of relying on its delegate.
 */
using System;
using PlatformPopup;

namespace Prilarix.Control
{
    public class JwWindowPlatform : JwWindowBase, IWindowPlatform
    {
        public virtual void ActivatePlatform()
        {
            if (JwWindowPlatformEvent.ActivatePlatform == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.ActivatePlatform();
        }
        /// <summary>
        /// The callback is passed on unchanged, so what it is tied to depends on the assigned
        /// delegate.
        /// </summary>
        public virtual void RegisterShowEvent(Action aSetWindowShowFun)
        {
            if (JwWindowPlatformEvent.RegisterShowEvent == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.RegisterShowEvent(aSetWindowShowFun);
        }
        public virtual void RegisterHideEvent(Action aSetWindowHideFun)
        {
            if (JwWindowPlatformEvent.RegisterHideEvent == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.RegisterHideEvent(aSetWindowHideFun);
        }
        public virtual void RemoveShowEvent(Action aSetWindowShowFun)
        {
            if (JwWindowPlatformEvent.RemoveShowEvent == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.RemoveShowEvent(aSetWindowShowFun);
        }
        public virtual void RemoveHideEvent(Action aSetWindowHideFun)
        {
            if (JwWindowPlatformEvent.RemoveHideEvent == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.RemoveHideEvent(aSetWindowHideFun);
        }
        public virtual void GotoWindow()
        {
            if (JwWindowPlatformEvent.GotoWindow == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.GotoWindow();
        }
        public virtual void PopupClose()
        {
            if (JwWindowPlatformEvent.PopupClose == null)
                throw new System.NotImplementedException();
            JwWindowPlatformEvent.PopupClose();
        }
        /// <summary>
        /// Returns the delegate's result as is, with no caching or default value.
        /// </summary>
        public virtual bool IsHide()
        {
            if (JwWindowPlatformEvent.IsHide == null)
                throw new System.NotImplementedException();
            return JwWindowPlatformEvent.IsHide();
        }
    }
}
