// The image item of ModuleIdeaContentNew, in a piece of its own: the shared IImageControl interface
// (_AuxiliaryDefine.cs) names ModuleIdeaContentNew.ImageItem, and the interface's file builds with
// this piece while the screen itself waits on its own gaps.
using Prilarix.Common;
using QuaveNor;
using System;
using System.ComponentModel;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using QuaveNor.Toutiao;

    public partial class ModuleIdeaContentNew
    {
        /// <summary>
        /// ImageItem holds one creative's material. It is one image for single-image styles, three
        /// for 行业3图, or a video (Image1) plus a cover (Image2).
        /// </summary>
        public class ImageItem : INotifyPropertyChanged
        {
            string _1Id;
            string _1Path;
            string _2Id;
            string _2Path;
            string _3Id;
            string _3Path;
            string _VideoId;
            public int Id { get => _Id; set { _Id = value; NotifyPropertyChanged(nameof(Id)); } }
            public string Image1 { get => _Image1; set { _Image1 = value; NotifyPropertyChanged(nameof(Image1)); } }
            public string image1Name { get => _image1Name; set { _image1Name = value; NotifyPropertyChanged(nameof(image1Name)); } }
            public string image1id { get => _1Id; set => _1Id = value; }
            public string image1path { get => _1Path; set => _1Path = value; }

            public string Image2 { get => _Image2; set { _Image2 = value; NotifyPropertyChanged(nameof(Image2)); } }
            public string image2Name { get => _image2Name; set { _image2Name = value; NotifyPropertyChanged(nameof(image2Name)); } }
            public string image2id { get => _2Id; set => _2Id = value; }
            public string image2path { get => _2Path; set => _2Path = value; }

            public string Image3 { get => _Image3; set { _Image3 = value; NotifyPropertyChanged(nameof(Image3)); } }
            public string image3Name { get => _image3Name; set { _image3Name = value; NotifyPropertyChanged(nameof(image3Name)); } }
            public string image3id { get => _3Id; set => _3Id = value; }
            public string image3path { get => _3Path; set => _3Path = value; }
            public string videoid { get => _VideoId; set => _VideoId = value; }
            public MyUriEx VideoUri { get => _VideoUri; set => _VideoUri = value; }

            /// <summary>
            /// This is the style the item was created under, used by DeleteImage to find its owning
            /// list.
            /// </summary>
            public EMaterialType1 _style = EMaterialType1.组图;
            int _Id;
            string _Image1; MyUriEx _VideoUri;
            string _image1Name;
            string _Image2;
            string _image2Name;
            string _Image3;
            string _image3Name;

            /// <summary>
            /// 添加图片，行业3图需要填满三个编辑框，结果表示是否可以继续添加图片
            /// </summary>
            /// <param name="image">图片地址</param>
            /// <returns>表示是否可以继续添加图片</returns>
            public bool Add(string image, string imageName)
            {
                if (string.IsNullOrEmpty(_Image1))
                {
                    Image1 = image;
                    image1Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_Image2))
                {
                    Image2 = image;
                    image2Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_Image3))
                {
                    Image3 = image;
                    image3Name = imageName;
                    // Returning false after the third image tells AddImage this group is complete
                    // and a new one must be started.
                    return false; //需要添加3张图片
                }
                return false;
            }
            /// <summary>
            /// 是否已经收集齐图片
            /// </summary>
            public bool IsFull => !string.IsNullOrEmpty(_Image1) && !string.IsNullOrEmpty(_Image2) && !string.IsNullOrEmpty(_Image3);
            /// <summary>
            /// 至少包含一张图片
            /// </summary>
            public bool HasItem => !string.IsNullOrEmpty(_Image1) || !string.IsNullOrEmpty(_Image2) || !string.IsNullOrEmpty(_Image3);


            public event PropertyChangedEventHandler PropertyChanged;
            public void NotifyPropertyChanged(string property)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }

            /// <summary>
            /// Copy sets backing fields directly, so no change notifications fire and the path
            /// fields are not carried over.
            /// </summary>
            public ImageItem Copy()
            {
                return new ImageItem() { _Image1 = this._Image1, _Image2 = this._Image2, _Image3 = this._Image3, _image1Name = this.image1Name, _image2Name = this.image2Name, _image3Name = this.image3Name, _1Id = this.image1id, _2Id = this.image2id, _3Id = this.image3id, _Id = this.Id, _style = _style, VideoUri = VideoUri, videoid = this.videoid };
            }
        }
    }
}
