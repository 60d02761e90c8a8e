/*
 * Builds a popup that lists several progress entries in a tree view. Both list constructors first
 * run the parameterless one, which creates the empty DataSource before the XAML is built. An
 * IProgress list is wrapped into MProgressData items with the default bar style. Either kind of
 * list then goes through LoadProgressItems, which wraps each entry in an MProgressItemView and
 * binds the collection to MTreeView. Exceptions are logged and not rethrown.
 */
using Prilarix.Common;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// JwProgressDialog.xaml 的交互逻辑
    /// </summary>
    public partial class JwProgressDialog : JwWindowPopup
    {
        public ObservableCollection<MProgressItemView> DataSource;

        public JwProgressDialog()
        {
            this.DataSource = new ObservableCollection<MProgressItemView>();
            this.InitializeComponent();
        }

        public JwProgressDialog(List<IProgress> aProgressSource) : this()
        {
            try
            {
                List<MProgressData> items = new List<MProgressData>();
                // A null or empty source leaves items empty, so LoadProgressItems returns early
                // and the tree view gets no ItemsSource.
                if (aProgressSource != null && aProgressSource.Count > 0)
                {
                    foreach (IProgress tProgess in aProgressSource)
                    {
                        items.Add(new MProgressData(tProgess, JwProgressBarStyleTag.Default));
                    }
                }
                this.LoadProgressItems(items);

            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("处理失败", ex);
            }
        }

        public JwProgressDialog(List<MProgressData> aProgressSource) : this()
        {
            this.LoadProgressItems(aProgressSource);
        }

        private void LoadProgressItems(List<MProgressData> items)
        {
            try
            {
                // On null or empty input, MTreeView.ItemsSource stays unset and DataSource stays
                // empty.
                if (items == null || items.Count == 0) return;

                foreach (var i in items)
                {
                    this.DataSource.Add(new MProgressItemView(i) { });
                }

                // The binding is set after the loop. Because DataSource is an
                // ObservableCollection, items added to it later also show in the tree.
                this.MTreeView.ItemsSource = this.DataSource;

            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("处理失败", ex);
            }
        }

    }
}
