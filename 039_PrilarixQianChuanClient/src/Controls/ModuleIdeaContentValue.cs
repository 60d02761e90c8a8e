/*
 * Holds one creative-content row for a grid: a title, word ids, up to three images, a video, and
 * template and DPA settings. Each image has a display value plus a name, an id and a path. The
 * constructor gives every instance two independent fresh identifiers and empty id lists. GetKey
 * keys the row by pguid, and GetColumnValue maps a grid column name to the matching property. The
 * JsonIgnore attributes leave the image display values out of Newtonsoft serialization, while
 * their names, ids and paths are still written.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Prilarix.QianChuan.Client.Controls
{
    public class ModuleIdeaContentValue : ExGridMemItem
    {
        private string _guid;
        private string _pguid;
        /// <summary>
        /// Nullable, so an unset value stays distinct from zero.
        /// </summary>
        private Nullable<Int64> _createId;
        private string _title;
        private List<Int64> _createWordIds;
        private EMaterialType1 _imageMode;
        private Nullable<Int64> _componentId;

        private string _image1;
        private string _image1Name;
        private string _image1Id;
        private string _image1Path;

        private string _image2;
        private string _image2Name;
        private string _image2Id;
        private string _image2Path;

        private string _image3;
        private string _image3Name;
        private string _image3Id;
        private string _image3Path;

        private string _videoId;
        private string _videoName;
        private MyUriEx _videoUri;
        private Nullable<Int32> _derivePosterCid;
        private Nullable<Int32> _templateId;

        private string _thirdPartyId;

        private List<Int64> _dpaDictIds;
        private Nullable<Int32> _dpaTemplate;

        /// <summary>
        /// Guid and pguid have no setters and are assigned only in the constructor, so they stay
        /// fixed for the life of the row.
        /// </summary>
        public string Guid => _guid;
        public string pguid => _pguid;
        public Nullable<Int64> CreativeId { get => _createId; set => _createId = value; }
        public string Title { get => _title; set => _title = value; }
        public List<long> CreativeWordIds { get => _createWordIds; set => _createWordIds = value; }
        public EMaterialType1 ImageMode { get => _imageMode; set => _imageMode = value; }
        public Nullable<Int64> ComponentId { get => _componentId; set => _componentId = value; }

        /// <summary>
        /// Only this display value is skipped when serializing; Image1Name, Image1Id and Image1Path
        /// are still written.
        /// </summary>
        [JsonIgnore]
        public string Image1 { get => _image1; set => _image1 = value; }
        public string Image1Name { get => _image1Name; set => _image1Name = value; }
        public string Image1Id { get => _image1Id; set => _image1Id = value; }
        public string Image1Path { get => _image1Path; set => _image1Path = value; }


        /// <summary>
        /// Same rule as Image1: only the display value is excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public string Image2 { get => _image2; set => _image2 = value; }
        public string Image2Name { get => _image2Name; set => _image2Name = value; }
        public string Image2Id { get => _image2Id; set => _image2Id = value; }
        public string Image2Path { get => _image2Path; set => _image2Path = value; }


        [JsonIgnore]
        public string Image3 { get => _image3; set => _image3 = value; }
        public string Image3Name { get => _image3Name; set => _image3Name = value; }
        public string Image3Id { get => _image3Id; set => _image3Id = value; }
        public string Image3Path { get => _image3Path; set => _image3Path = value; }


        public string VideoId { get => _videoId; set => _videoId = value; }
        public string VideoName { get => _videoName; set => _videoName = value; }
        public MyUriEx VideoUri { get => _videoUri; set => _videoUri = value; }
        public Nullable<Int32> DerivePosterCid { get => _derivePosterCid; set => _derivePosterCid = value; }
        public Nullable<Int32> TemplateId { get => _templateId; set => _templateId = value; }

    
        public string ThirdPartyId { get => _thirdPartyId; set => _thirdPartyId = value; }

        public List<Int64> DpaDictIds { get => _dpaDictIds; set => _dpaDictIds = value; }
        public Nullable<Int32> DpaTemplate { get => _dpaTemplate; set => _dpaTemplate = value; }

        /// <summary>
        /// A null or whitespace name returns null. Names the switch does not list, such as Title,
        /// VideoId or Image1Id, return an empty string, so those columns render blank rather than
        /// null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }

            switch (aColumnName)
            {
                case nameof(this.Guid):
                    return this.Guid;
                case nameof(this.Image1):
                    return this.Image1;
                case nameof(this.Image1Path):
                    return this.Image1Path;
                case nameof(this.Image1Name):
                    return this.Image1Name;


                case nameof(this.Image2):
                    return this.Image2;
                case nameof(this.Image2Path):
                    return this.Image2Path;
                case nameof(this.Image2Name):
                    return this.Image2Name;


                case nameof(this.Image3):
                    return this.Image3;
                case nameof(this.Image3Path):
                    return this.Image3Path;
                case nameof(this.Image3Name):
                    return this.Image3Name;

                case nameof(this.VideoUri):
                    return this.VideoUri;
            }

            return string.Empty;
        }

        /// <summary>
        /// The grid key is pguid rather than Guid; the two come from separate NewGuid calls and so
        /// differ.
        /// </summary>
        public override string GetKey()
        {
            return this.pguid;
        }

        public ModuleIdeaContentValue()
        {
            _guid = MyGuid.NewGuid();
            _pguid = MyGuid.NewGuid();

            // The lists start empty so callers can add ids without null checks, although the
            // public setters can still replace them with null.
            _createWordIds = new List<Int64>();
            _dpaDictIds = new List<Int64>();
        }


    }
}
