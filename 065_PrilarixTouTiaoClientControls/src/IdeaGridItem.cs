// The TouTiao client's creative grid row (IdeaGridItem), which its idea lists, batch-add and
// procedural-idea screens fill from ModuleIdeaContentValue: written in the form of the QianChuan
// client's IdeaGridItem (039), whose members those screens set, on the Toutiao EMaterialType1.
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
using Newtonsoft.Json;
using System;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Grid row for one creative. Setters raise change notifications with the property name as a
    /// literal string, so renaming a property means updating that string or bound cells stop
    /// refreshing.
    /// </summary>
    public class IdeaGridItem : ExGridMemItem
    {
        #region model fields
        /// <summary>
        /// A fresh value is drawn per instance, and these are plain settable properties, so
        /// deserialization can overwrite them with stored values.
        /// </summary>
        public string _id { get; set; } = MyGuid.NewGuid();
        public string _pgId { get; set; } = MyGuid.NewGuid();
        #endregion

        /// <summary>
        /// Read-only aliases over the model fields, used for display and column lookup.
        /// </summary>
        public string Guid => _id;
        public string PgGuid => _pgId;

        /// <summary>
        /// The key comes from IdeaContent, not from _id, so two rows that share an IdeaContent have
        /// the same key. This throws if IdeaContent is null, which it is by default.
        /// </summary>
        public override string GetKey()
        {
            return IdeaContent.pguid;
        }

        /// <summary>
        /// Display text for ImageMode. The ImageMode setter also raises VImageMode, because this
        /// derived value has no setter of its own.
        /// </summary>
        public string VImageMode => ImageMode.ToDesc();
        private string _image1;
        /// <summary>
        /// Excluded from JSON, so only the id, name and path of each image are saved. The display
        /// value has to be set again after loading.
        /// </summary>
        [JsonIgnore]
        public string Image1
        {
            get => _image1;
            set
            {
                _image1 = value;
                NotifyPropertyChanged("Image1");
            }
        }

        private string _image2;
        [JsonIgnore]
        public string Image2
        {
            get => _image2;
            set
            {
                _image2 = value;
                NotifyPropertyChanged("Image2");
            }
        }
        private string _image3;
        [JsonIgnore]
        public string Image3
        {
            get => _image3;
            set
            {
                _image3 = value;
                NotifyPropertyChanged("Image3");
            }
        }
        private string _image1Id;
        public string Image1Id
        {
            get => _image1Id;
            set
            {
                _image1Id = value;
                NotifyPropertyChanged("Image1Id");
            }
        }
        private string _image2Id;
        public string Image2Id
        {
            get => _image2Id;
            set
            {
                _image2Id = value;
                NotifyPropertyChanged("Image2Id");
            }
        }
        private string _image3Id;
        public string Image3Id
        {
            get => _image3Id;
            set
            {
                _image3Id = value;
                NotifyPropertyChanged("Image3Id");
            }
        }

        /// <summary>
        /// Name and path start as empty strings rather than null, whereas the ids start as null.
        /// </summary>
        private string _image1Name = string.Empty;
        public string Image1Name
        {
            get => _image1Name;
            set
            {
                _image1Name = value;
                NotifyPropertyChanged("Image1Name");
            }
        }
        private string _image2Name = string.Empty;
        public string Image2Name
        {
            get => _image2Name;
            set
            {
                _image2Name = value;
                NotifyPropertyChanged("Image2Name");
            }
        }
        private string _image3Name = string.Empty;
        public string Image3Name
        {
            get => _image3Name;
            set
            {
                _image3Name = value;
                NotifyPropertyChanged("Image3Name");
            }
        }

        private string _image1Path = string.Empty;
        public string Image1Path
        {
            get => _image1Path;
            set
            {
                _image1Path = value;
                NotifyPropertyChanged("Image1Path");
            }
        }
        private string _image2Path = string.Empty;
        public string Image2Path
        {
            get => _image2Path;
            set
            {
                _image2Path = value;
                NotifyPropertyChanged("Image2Path");
            }
        }
        private string _image3Path = string.Empty;
        public string Image3Path
        {
            get => _image3Path;
            set
            {
                _image3Path = value;
                NotifyPropertyChanged("Image3Path");
            }
        }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                NotifyPropertyChanged("Title");
            }
        }

        private string _videoName = string.Empty;
        public string VideoName
        {
            get => _videoName;
            set
            {
                _videoName = value;
                NotifyPropertyChanged("VideoName");
            }
        }
        private MyUriEx _videoUri;
        public MyUriEx VideoUri
        {
            get => _videoUri;
            set
            {
                _videoUri = value;
                NotifyPropertyChanged("VideoUri");
            }
        }
        private string _videoId;
        public string VideoId
        {
            get => _videoId;
            set
            {
                _videoId = value;
                NotifyPropertyChanged("VideoId");
            }
        }

        // 065 BatchAddIdeaList carries the chosen idea's abstracts on the row (a member simply missing).
        public System.Collections.Generic.List<QuaveNor.Model.AbstractMaterials> AbstractMaterials { get; set; }

        /// <summary>
        /// New rows default to an image creative until a mode is assigned.
        /// </summary>
        private EMaterialType1 _imageMode;
        public EMaterialType1 ImageMode
        {
            get => _imageMode;
            set
            {
                _imageMode = value;
                NotifyPropertyChanged("ImageMode");
                NotifyPropertyChanged("VImageMode");
            }
        }
        /// <summary>
        /// No change notification, so replacing this object does not update bound cells.
        /// </summary>
        private ModuleIdeaContentValue _ideaContent;
        public ModuleIdeaContentValue IdeaContent
        {
            get => _ideaContent; set => _ideaContent = value;
        }
        /// <summary>
        /// A public field, not a property, so WPF data binding cannot read it.
        /// </summary>
        public long? ComponentId;
        /// <summary>
        /// Produces a row that gets new _id and _pgId values from the initializers, so it is a
        /// separate row with its own Guid. IdeaContent is assigned by reference, so the copy shares
        /// that object and returns the same GetKey as the source. VideoUri is not carried over and
        /// stays null.
        /// </summary>
        public IdeaGridItem Copy()
        {
            return new IdeaGridItem()
            {
                IdeaContent = this.IdeaContent,
                Title = this.Title,
                Image1 = this.Image1,
                Image1Id = Image1Id,
                Image1Name = this.Image1Name,
                Image1Path = this.Image1Path,
                Image2 = this.Image2,
                Image2Id = Image2Id,
                Image2Name = this.Image2Name,
                Image2Path = this.Image2Path,
                Image3 = this.Image3,
                Image3Id = Image3Id,
                Image3Name = this.Image3Name,
                Image3Path = this.Image3Path,
                ImageMode = this.ImageMode,
                VideoId = this.VideoId,
                VideoName = VideoName,
                ComponentId = ComponentId
            };
        }


        /// <summary>
        /// Returns null for a blank column name and an empty string for a name not listed, so
        /// callers can tell the two cases apart. Names are matched case-sensitively.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName)) return null;
            switch (aColumnName)
            {
                case "Guid":
                    return Guid;
                case "Image1":
                    return Image1;
                case "Image2":
                    return Image2;
                case "Image3":
                    return Image3;
                case "Title":
                    return Title;
                case "VImageMode":
                    return VImageMode;
                case "VideoId":
                    return VideoId;
            }
            return string.Empty;
        }
    }
}
