/*
 * Snapshots a module's type, key, parent key and property object so they can be serialized. They
 * are set one by one through the parameterless constructor and setters, or read in one step from a
 * live IJwModule.
 */
using System;

namespace Prilarix.Control
{
    [Serializable]
    public   class JwModuleConfig
    {

        private JwModuleType _sModuleType;
        private string _strModuleKey;
        /// <summary>
        /// Holds the parent module's key rather than an ID. It stays null when there is no parent
        /// or the parent's key is empty.
        /// </summary>
        private string _strParentModuleID;
        private JwModuleProperty _cModuleProperty;

        /// <summary>
        /// 获取和设置当前模块类型
        /// </summary>
        public JwModuleType ModuleType
        {
            get { return _sModuleType; }
            set { this._sModuleType = value; }
        }

        /// <summary>
        /// 获取和设置当前模块关键字
        /// </summary>
        public string ModuleKey
        {
            get { return _strModuleKey; }
            set { this._strModuleKey = value; }
        }

        /// <summary>
        /// 获取和设置父模块的关键字
        /// </summary>
        public string ParentKey
        {
            get { return _strParentModuleID; }
            set { this._strParentModuleID = value; }
        }

        /// <summary>
        /// 获取和设置模块属性配置
        /// </summary>
        public JwModuleProperty ModuleProps
        {
            get { return _cModuleProperty; }
            set { this._cModuleProperty = value; }
        }

        /// <summary>
        /// Leaves every field at its default, so callers fill the properties afterwards.
        /// </summary>
        public JwModuleConfig()
        {

        }

        /// <summary>
        /// aModule is dereferenced at once, so a null argument throws NullReferenceException.
        /// </summary>
        public JwModuleConfig(IJwModule aModule)
        {
            this.ModuleType = aModule.ModuleType;
            this.ModuleKey = aModule.ModuleKey;

            IJwModule parent = aModule.ParentModule;

            // A parent whose key is "" leaves ParentKey null instead of storing the empty string.
            if (parent != null && !string.IsNullOrEmpty(parent.ModuleKey))
            {
                this.ParentKey = parent.ModuleKey;
            }

            // The property configuration comes from the module's GetProperty call.
            this.ModuleProps = aModule.GetProperty();
        }

    }
}
