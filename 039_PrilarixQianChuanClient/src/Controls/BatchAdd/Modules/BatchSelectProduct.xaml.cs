/*
 * A popup user control whose nested ImageItem type holds up to three image slots, each with a
 * display name, id and path, plus a video id and URI, for data binding. ImageItem.Add places an
 * image in the first empty slot, and IsFull and HasItem report how many slots are taken. Only the
 * image, name and Id setters raise PropertyChanged, so bound views refresh only for those values.
 */
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchSelectProduct.xaml 的交互逻辑
    /// </summary>
    public partial class BatchSelectProduct : UserControlPopup
    {
        List<long> _spuids = new List<long>();


        public int? UnionVideoType;
        public BatchSelectProduct()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that any elements declared in the XAML already
            // exist when it executes.
            GetPromotionPassBack();
        }
        void GetPromotionPassBack()
        {
        }
        void InitParam()
        {
        }
        public override Interface.IResult ResultFilter()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Each slot counts as empty while its image string is null or "", and the Add, IsFull and
        /// HasItem members all use that same test.
        /// </summary>
        public class ImageItem : INotifyPropertyChanged
        {
            /// <summary>
            /// The notification uses a string literal, so renaming this property also needs the
            /// literal changed, or bindings stop refreshing; Id uses nameof and avoids this.
            /// </summary>
            public string Image1
            {
                get { return _Image1; }
                set
                {
                    _Image1 = value;
                    NotifyPropertyChanged("Image1");
                }
            }
            public int Id { get => _Id; set { _Id = value; NotifyPropertyChanged(nameof(Id)); } }
            public string image1Name
            {
                get { return _Image1Name; }
                set
                {
                    _Image1Name = value;
                    NotifyPropertyChanged("image1Name");

                }
            }
            /// <summary>
            /// Plain auto-property with no change notification, so a bound view will not update
            /// when it is set after binding.
            /// </summary>
            public string image1id { get; set; }
            public string image1path { get; set; }
            public string Image2
            {
                get { return _Image2; }
                set
                {
                    _Image2 = value;
                    NotifyPropertyChanged("Image2");                
                }
            }
            public string image2Name
            {
                get { return _Image2Name; }
                set
                {
                    _Image2Name = value;
                    NotifyPropertyChanged("image2Name");
                }
            }
            public string image2id { get; set; }
            public string image2path { get; set; }
            public string Image3 {
                get { return _Image3; }
                set
                {
                    _Image3 = value;
                    NotifyPropertyChanged("Image3");
                }
            }
            public string image3Name
            {
                get { return _Image3Name; }
                set
                {
                    _Image3Name = value;
                    NotifyPropertyChanged("image3Name");
                }
            }
            public string image3id { get; set; }
            public string image3path { get; set; }
            public string videoid { get; set; }
            /// <summary>
            /// Like the id and path properties, VideoUri and videoid raise no notification.
            /// </summary>
            public MyUriEx VideoUri { get; set; }

            /// <summary>
            /// Checks slots in order 1, 2, 3 and fills the first empty one with the image and its
            /// name, leaving id and path untouched. For example, with Image1 "a", Image2 empty and
            /// Image3 "c", the call fills slot 2.
            /// </summary>
            public bool Add(string image, string imageName)
            {
                if (string.IsNullOrEmpty(Image1))
                {
                    this.Image1 = image;
                    this.image1Name = imageName;
                    return true;
                }
                if (string.IsNullOrEmpty(Image2))
                {
                    this.Image2 = image;
                    this.image2Name = imageName;
                    return true;
                }
                if (string.IsNullOrEmpty(Image3))
                {
                    this.Image3 = image;
                    this.image3Name = imageName;
                    return true;
                }
                    // All three slots are taken, so the item is left unchanged.
                    return false;
            }
            /// <summary>
            /// Computed on each read and never announced through PropertyChanged, so a bound view
            /// must be refreshed some other way; it is true exactly when Add would return false.
            /// </summary>
            public bool IsFull
            {
                get
                {
                    return !string.IsNullOrEmpty(Image1) && !string.IsNullOrEmpty(Image2) && !string.IsNullOrEmpty(Image3);
                }
            }
            public bool HasItem
            {
                get
                {
                    return !string.IsNullOrEmpty(Image1) || !string.IsNullOrEmpty(Image2) || !string.IsNullOrEmpty(Image3);
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The null-conditional call makes this a no-op when there are no subscribers.
            /// </summary>
            public void NotifyPropertyChanged(string property)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }
            private string _Image1;
            private string _Image1Name;
            private string _Image2;
            private string _Image2Name;
            private string _Image3;
            private string _Image3Name;
            private int _Id;
            public EMaterialType _style;
        }
    }
}
