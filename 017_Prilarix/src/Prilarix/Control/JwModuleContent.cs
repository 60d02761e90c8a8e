/*
 * Module that hosts at most one child IJwModule as its ContentControl content and carries layout
 * metadata for that child. GetProperty snapshots title, size, alignment, DockPanel and Grid
 * placement, and content type and path into a JwModuleProperty. SetProperty applies such a
 * snapshot back, so a layout can be saved and restored. AddChild, RemoveChild and ClearChild
 * change Content and raise AddChildEvent or RemoveChildEvent with this module's ModuleKey, so
 * listeners can track the tree. GetProperty, SetProperty, AddChild and RemoveChild log exceptions
 * instead of throwing them.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;


namespace Prilarix.Control {

    public class JwModuleContent : ContentControl, IJwModule {

        /// <summary>
        /// Null when no content type has been assigned. The value is copied as-is to and from
        /// JwModuleProperty.ContentType.
        /// </summary>
        public JwModuleContentType? ModuleContentType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return moduleContentType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                moduleContentType = value;
            }
        }

        public string ModuleContentProperty {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return moduleContentProperty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                moduleContentProperty = value;
            }
        }

        /// <summary>
        /// Each new instance gets a key from MyGuid.NewGuid(). The setter can replace it, and the
        /// events report whatever value is current when they fire.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwModuleContent() {
            this.mModuleKey = MyGuid.NewGuid();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the key is already set before the parent is
        /// stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwModuleContent(IJwModule aParentModule) : this() {
            this.ParentModule = aParentModule;
        }

        public string ModuleKey {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return mModuleKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                mModuleKey = value;
            }
        }

        public string ModuleTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return mModuleTitle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                mModuleTitle = value;
            }
        }

        public JwModuleType ModuleType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return mModuleType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                mModuleType = value;
            }
        }

        public IJwModule ParentModule {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return mParentModule;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                mParentModule = value;
            }
        }

        private JwModuleContentType? moduleContentType;

        private string moduleContentProperty;

        private string mModuleKey;

        private string mModuleTitle;

        private JwModuleType mModuleType;

        private IJwModule mParentModule;

        /// <summary>
        /// If a step throws, the failure is logged and the partly filled item is still returned, so
        /// callers never receive null from this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwModuleProperty GetProperty() {
            var aItem = new JwModuleProperty();
            try {
                aItem.Title = this.ModuleTitle;
                aItem.Dock = DockPanel.GetDock(this);
                // WPF uses NaN for automatic size, and it is stored here as null so the snapshot
                // holds only explicit sizes. For example, an unset Height gives null, while a
                // Height of 120 gives 120.
                if (double.IsNaN(this.Height)) {
                    aItem.Height = null;
                }
                else {
                    aItem.Height = this.Height;
                }
                if (double.IsNaN(this.Width)) {
                    aItem.Width = null;
                }
                else {
                    aItem.Width = this.Width;
                }
                aItem.HorizontalAlignment = this.HorizontalAlignment;
                aItem.VerticalAlignment = this.VerticalAlignment;
                // The attached Grid values are read even when the parent is not a Grid. Unset
                // values come back as their defaults, row 0 and span 1.
                aItem.GridRow = Grid.GetRow(this);
                aItem.GridRowSpan = Grid.GetRowSpan(this);
                aItem.GridColumn = Grid.GetColumn(this);
                aItem.GridColumnSpan = Grid.GetColumnSpan(this);
                aItem.ContentType = this.ModuleContentType;
                aItem.ContentPath = this.ModuleContentProperty;
            }
            catch (Exception ex) {
                Logging.LogHolder.Control.Error(@"[JwModuleContent.GetProperty]", ex);
            }
            return aItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetProperty(JwModuleProperty aData) {
            try {
                if (aData == null) {
                    return;
                }
                this.ModuleTitle = aData.Title;
                if (aData.Dock != null) {
                    DockPanel.SetDock(this, (Dock)aData.Dock);
                }
                if (aData.Height != null) {
                    this.Height = (double)aData.Height;
                }
                else {
                    this.Height = double.NaN;
                }
                if (aData.Width != null) {
                    this.Width = (double)aData.Width;
                }
                else {
                    this.Width = double.NaN;
                }
                if (aData.HorizontalAlignment != null) {
                    this.HorizontalAlignment = (HorizontalAlignment)aData.HorizontalAlignment;
                }
                if (aData.VerticalAlignment != null) {
                    this.VerticalAlignment = (VerticalAlignment)aData.VerticalAlignment;
                }
                if (aData.GridRow != null) {
                    Grid.SetRow(this, (int)aData.GridRow);
                }
                if (aData.GridRowSpan != null) {
                    Grid.SetRowSpan(this, (int)aData.GridRowSpan);
                }
                if (aData.GridColumn != null) {
                    Grid.SetColumn(this, (int)aData.GridColumn);
                }
                if (aData.GridColumnSpan != null) {
                    Grid.SetColumnSpan(this, (int)aData.GridColumnSpan);
                }
                this.ModuleContentType = aData.ContentType;
                this.ModuleContentProperty = aData.ContentPath;
            }
            catch (Exception ex) {
                Logging.LogHolder.Control.Error(@"[JwModuleContent.SetProperty]", ex);
            }
        }

        /// <summary>
        /// A null child is ignored. The child becomes Content, replacing any earlier content
        /// without raising RemoveChildEvent for it. Listeners then receive this ModuleKey with the
        /// new child.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChild(IJwModule aChildItem) {
            try {
                if (aChildItem == null) {
                    return;
                }
                this.Content = aChildItem;
                if (this.AddChildEvent != null) {
                    this.AddChildEvent(ModuleKey, aChildItem);
                }
            }
            catch (Exception ex) {
                Logging.LogHolder.Control.Error(@"[JwModuleContent.AddChild]", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveChild(IJwModule aChildItem) {
            try {
                this.Content = null;
                if (this.RemoveChildEvent != null) {
                    this.RemoveChildEvent(ModuleKey, aChildItem);
                }
            }
            catch (Exception ex) {
                Logging.LogHolder.Control.Error(@"[JwModuleContent.RemoveChild]", ex);
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when Content is empty or is not an IJwModule.
        /// Otherwise it returns a new one-item list, so editing the list does not change Content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<IJwModule> GetChild() {
            if (this.Content == null) {
                return null;
            }
            var _Content = this.Content as IJwModule;
            if (_Content != null) {
                return new List<IJwModule>() { _Content };
            }
            return null;
        }

        /// <summary>
        /// Unlike RemoveChild, the event carries the actual content and is skipped when that
        /// content is not an IJwModule; Content is cleared either way. This method has no try
        /// block, so exceptions from handlers reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearChild() {
            if (this.Content == null) {
                return;
            }
            var _Content = this.Content as IJwModule;
            if (this.RemoveChildEvent != null && _Content != null) {
                this.RemoveChildEvent(this.ModuleKey, _Content);
            }
            this.Content = null;
        }

        /// <summary>
        /// Handlers receive this host's ModuleKey and the added child. Only AddChild raises this
        /// event.
        /// </summary>
        public event Action<string, IJwModule> AddChildEvent;

        /// <summary>
        /// Raised by RemoveChild and by ClearChild, each passing this host's ModuleKey.
        /// </summary>
        public event Action<string, IJwModule> RemoveChildEvent;

    }

}
