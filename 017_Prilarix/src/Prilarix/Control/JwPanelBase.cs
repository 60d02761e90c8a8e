/*
 * Declares the contract for panels that form a tree through a parent link and a child list, each
 * marked as grid or dock and holding properties.
 */
using System.Collections.Generic;

namespace Prilarix.Control
{
    public interface IJwPanel
    {
        JwPanelType PanelType { get; set; }

        string PanelKey { get; set; }

        /// <summary>
        /// This interface does not tie this value to AddChild or RemoveChild.
        /// </summary>
        IJwPanel ParentPanel { get; set; }

        JwPanelProperty GetProperty();
        List<IJwPanel> GetChildrenPanel();
        void SetProperty(JwPanelProperty aProperty);

        void RemoveChild(IJwPanel aChildItem);

        void AddChild(IJwPanel aChildItem);
    }

    public enum JwPanelType
    {
        Grid,
        Dock
    }
}
