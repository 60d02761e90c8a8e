/*
 * Holds one node of a region tree, with its name, code, children and parent link. Only IsChecked
 * tells bound views when it changes.
 */
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prilarix.Baidu.Feed.Model
{
    public class RegionEditModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }
        /// <summary>
        /// 区域代码
        /// </summary>
        public int AreaCode { get; set; }
        /// <summary>
        /// 子区域集合
        /// </summary>
        public List<RegionEditModel> Children { get; set; }
        /// <summary>
        /// 父区域信息
        /// </summary>
        public RegionEditModel Parent { get; set; }

        /// <summary>
        /// The value is nullable, so a node can hold a third state besides checked and unchecked.
        /// It starts as false, and the setter notifies on every assignment.
        /// </summary>
        private bool? _isChecked = false;
        /// <summary>
        /// 树形区域是否选中
        /// </summary>
        public bool? IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; this.NotifyPropertyChanged("IsChecked"); }
        }


        #region INotifyPropertyChanged Members
        /// <summary>
        /// The field: target puts the attribute on the event's backing field, so subscribed
        /// handlers are left out when the object is serialized.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;


        public void NotifyPropertyChanged(string property)
        {
            // When nothing has subscribed, the event is null and nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion

    }
}
