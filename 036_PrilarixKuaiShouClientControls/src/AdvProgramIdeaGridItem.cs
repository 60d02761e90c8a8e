/*
 * Holds one grid row for an ad program creative: an image, a video, its material style and an
 * account id. Each instance gets its own key in the constructor, and GetKey hands that key to the
 * grid. GetColumnValue maps a column name to a property by comparing it with looked-up key
 * strings. Only the Image1, Image1Name and VideoName setters raise change notifications through
 * the base; the other setters just store the value.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Kuaishou;
using UqG1YlfnVmIv5tBxUS;
using y8ST8YDFKSLl91VoN8;

namespace Prilarix.KuaiShou.Client.Controls
{
    public class AdvProgramIdeaGridItem : ExGridMemItem
    {
        /// <summary>
        /// Assigned only in the constructor and exposed read-only, so it identifies this item for
        /// as long as the item exists.
        /// </summary>
        private string _guid;

        private string _image1;

        private string _image1Name;

        private string _videoName;

        private EIdeaMaterialType _style;

        private string _videoPath;

        private string _videoId;

        private long _accountId;

        public string Guid
        {
            get
            {
                return this._guid;
            }
        }

        public string Image1
        {
            get
            {
                return this._image1;
            }
            set
            {
                this._image1 = value;
                // The same lookup key is compared in GetColumnValue to select Image1, so the
                // notification and the column share one name.
                base.NotifyPropertyChanged(jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20682));
            }
        }

        public string Image1Name
        {
            get
            {
                return this._image1Name;
            }
            set
            {
                this._image1Name = value;
                base.NotifyPropertyChanged(jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20698));
            }
        }

        public string VideoName
        {
            get
            {
                return this._videoName;
            }
            set
            {
                this._videoName = value;
                base.NotifyPropertyChanged(jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20722));
            }
        }

        /// <summary>
        /// Computed from Style on every read. Style's setter raises no notification, so a view
        /// bound to VStyle is not told when Style changes.
        /// </summary>
        public string VStyle
        {
            get
            {
                return this.Style.ToDesc();
            }
        }

        public EIdeaMaterialType Style
        {
            get
            {
                return this._style;
            }
            set
            {
                this._style = value;
            }
        }

        public string VideoPath
        {
            get
            {
                return this._videoPath;
            }
            set
            {
                this._videoPath = value;
            }
        }

        public string VideoId
        {
            get
            {
                return this._videoId;
            }
            set
            {
                this._videoId = value;
            }
        }

        public long AccountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                this._accountId = value;
            }
        }

        /// <summary>
        /// Guid is not copied. The new item's constructor makes its own key, so the copy is a
        /// separate row with a different key. Setting Image1, Image1Name and VideoName while
        /// initializing the copy raises their notifications.
        /// </summary>
        public AdvProgramIdeaGridItem Copy()
        {
            return new AdvProgramIdeaGridItem
            {
                Image1 = this.Image1,
                Image1Name = this.Image1Name,
                Style = this.Style,
                VideoName = this.VideoName,
                VideoPath = this.VideoPath,
                VideoId = this.VideoId,
                AccountId = this.AccountId
            };
        }

        public override string GetKey()
        {
            return this.Guid;
        }

        /// <summary>
        /// A null, empty or whitespace name returns null, while a non-empty name that matches none
        /// of the five keys returns string.Empty, so callers can tell the two apart. The keys are
        /// checked in order, and a match returns Guid, Image1, VStyle, VideoPath or VideoId.
        /// Image1Name, VideoName and AccountId have no column here.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            string columnKey = jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20744);
            if (!(aColumnName == columnKey))
            {
                columnKey = jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20682);
                if (!(aColumnName == columnKey))
                {
                    columnKey = jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20756);
                    if (!(aColumnName == columnKey))
                    {
                        columnKey = jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20772);
                        if (!(aColumnName == columnKey))
                        {
                            columnKey = jw0JgGA2LnprOLcM1J.Lx3FCRFh33(20794);
                            if (!(aColumnName == columnKey))
                            {
                                return string.Empty;
                            }
                            return this.VideoId;
                        }
                        return this.VideoPath;
                    }
                    return this.VStyle;
                }
                return this.Image1;
            }
            return this.Guid;
        }

        public AdvProgramIdeaGridItem()
        {
            w1kU9NF5VviwbhBlY2.NoBCJqsz9SX29();
            // Written to the field directly because Guid has no setter.
            this._guid = Prilarix.Common.MyGuid.NewGuid();
        }
    }
}
