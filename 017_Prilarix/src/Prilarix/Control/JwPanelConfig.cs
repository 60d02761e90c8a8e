// Written from its caller (JwPanelGenerate: GetConfigList saves a panel tree, GeneratePanel rebuilds it), in the
// form of JwModuleConfig beside it: one panel's kind, key, parent key and properties.
using System;

namespace Prilarix.Control
{
    [Serializable]
    public class JwPanelConfig
    {
        public JwPanelType PanelType { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// 父面板的 Key；根面板为 null
        /// </summary>
        public string Parnet { get; set; }

        public JwPanelProperty Property { get; set; }

        public JwPanelConfig()
        {
        }

        public JwPanelConfig(IJwPanel aPanel)
        {
            this.PanelType = aPanel.PanelType;
            this.Key = aPanel.PanelKey;

            IJwPanel parent = aPanel.ParentPanel;
            // A root panel, or a parent without a key, is saved with no parent reference.
            if (parent != null && !string.IsNullOrEmpty(parent.PanelKey))
            {
                this.Parnet = parent.PanelKey;
            }

            this.Property = aPanel.GetProperty();
        }
    }
}
