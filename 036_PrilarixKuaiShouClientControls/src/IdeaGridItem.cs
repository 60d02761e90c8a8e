/*
 * Holds one grid row for a creative: its images, video, title, material type and nested content,
 * keyed by an id generated at construction. IdeaTitle and VDescription raise change notifications
 * when set, while the other setters only store values. VDescription is stored inside the nested
 * IdeaContent, which is created on demand. Copy builds a duplicate with the same key and a
 * separately cloned content object. GetColumnValue maps a grid column name to one of six displayed
 * values.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;

namespace Prilarix.KuaiShou.Client.Controls
{
    [Serializable]
    public class IdeaGridItem : ExGridMemItem
    {
        /// <summary>
        /// 物料ID
        /// </summary>
        string _id;

        /// <summary>
        /// 物料ID
        /// </summary>
        public string Guid
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// 图片1
        /// </summary>
        public string Image1 { get => _image1; set => _image1 = value; }

        /// <summary>
        /// 图片2
        /// </summary>
        public string Image2 { get => _image2; set => _image2 = value; }

        /// <summary>
        /// 图片1
        /// </summary>
        string _image1;

        /// <summary>
        /// 图片2
        /// </summary>
        string _image2;

        /// <summary>
        /// 图片1名称
        /// </summary>
        public string Image1Name { get => _image1Name; set => _image1Name = value; }

        /// <summary>
        /// 图片2名称
        /// </summary>
        public string Image2Name { get => _image2Name; set => _image2Name = value; }

        /// <summary>
        /// 素材名称
        /// </summary>
        public string VideoName { get => _videoName; set => _videoName = value; }

        /// <summary>
        /// The two image names and VideoName are not returned by GetColumnValue, so a column with
        /// one of these names reads as string.Empty.
        /// </summary>
        string _image1Name;

        string _image2Name;

        string _videoName;

        /// <summary>
        /// 创意标题
        /// </summary>
        private string _IdeaTitle;

        /// <summary>
        /// 创意标题
        /// </summary>
        public string IdeaTitle
        {
            get => _IdeaTitle;
            set
            {
                _IdeaTitle = value;
                // The value is assigned before NotifyPropertyChanged is called, so the
                // notification comes after the new title is stored.
                NotifyPropertyChanged(nameof(IdeaTitle));
            }
        }

        /// <summary>
        /// 视频描述
        /// </summary>
        public string VDescription
        {
            get
            {
                // The null-conditional chain returns null when either IdeaContent or its Content
                // is missing, rather than throwing.
                return IdeaContent?.Content?.Description;
            }
            set
            {
                // Missing containers are built so the assignment always has a target. For example,
                // setting "abc" on a new item creates an MIdeaContentValue and an
                // IdeaBatchEditItem and then stores "abc". Setting null also creates both
                // containers.
                if (IdeaContent == null)
                    IdeaContent = new MIdeaContentValue();
                if (IdeaContent.Content == null)
                    IdeaContent.Content = new IdeaBatchEditItem();
                IdeaContent.Content.Description = value;
                NotifyPropertyChanged(nameof(VDescription));
            }
        }

        /// <summary>
        /// 物料类型
        /// </summary>
        public string VStyle { get => Style.ToDesc(); }

        /// <summary>
        /// 物料类型
        /// </summary>
        public EIdeaMaterialType Style { get => _style; set => _style = value; }

        /// <summary>
        /// This holds the enum's default value until Style is set. VStyle converts it with ToDesc
        /// on every read and does not cache the result.
        /// </summary>
        EIdeaMaterialType _style;

        /// <summary>
        /// 视频路径
        /// </summary>
        public string VideoPath { get => _videoPath; set => _videoPath = value; }

        string _videoPath;

        /// <summary>
        /// The item's own Style, Image1, Image2 and name fields are separate from the same-named
        /// members inside IdeaContent. Setting one does not update the other.
        /// </summary>
        public MIdeaContentValue IdeaContent { get => _ideaContent; set => _ideaContent = value; }

        MIdeaContentValue _ideaContent;

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public IdeaGridItem Copy()
        {
            // The copy gets its own IdeaContent instance, so editing VDescription on the copy
            // leaves the original's description alone. It keeps the same Guid, so the copy
            // and its source return equal keys from GetKey.
            return new IdeaGridItem()
            {
                 Guid = Guid,
                  IdeaContent = CloneContent(IdeaContent),
                   IdeaTitle = IdeaTitle,
                    Image1 = Image1,
                     Image1Name = Image1Name,
                      Image2 = Image2,
                       Image2Name = Image2Name,
                        Style = Style,
                         VideoName = VideoName,
                          VideoPath = VideoPath                           
            };
        }

        /// <summary>
        /// Copies two levels by member assignment. A null source returns null, and a null Content
        /// stays null in the clone.
        /// </summary>
        private static MIdeaContentValue CloneContent(MIdeaContentValue source)
        {
            if (source == null)
                return null;
            // Content is read once into a local so the null test and every member copy use the
            // same object.
            IdeaBatchEditItem content = source.Content;
            return new MIdeaContentValue
            {
                VideoAccountId = source.VideoAccountId,
                ImageAccountId = source.ImageAccountId,
                Style = source.Style,
                Image1 = source.Image1,
                Image1Name = source.Image1Name,
                Image2 = source.Image2,
                Image2Name = source.Image2Name,
                Image2MD5 = source.Image2MD5,
                VideoName = source.VideoName,
                VideoMD5 = source.VideoMD5,
                VideoUri = source.VideoUri,
                VideoId = source.VideoId,
                Content = content == null ? null : new IdeaBatchEditItem
                {
                    IdeaName = content.IdeaName,
                    IdeaId = content.IdeaId,
                    PhotoId = content.PhotoId,
                    ImageToken = content.ImageToken,
                    CreativeMaterialType = content.CreativeMaterialType,
                    ImageTokens = content.ImageTokens,
                    ActionBarText = content.ActionBarText,
                    Description = content.Description,
                    ShortSlogan = content.ShortSlogan,
                    StickerTitle = content.StickerTitle,
                    OverlayType = content.OverlayType,
                    SiteId = content.SiteId,
                    NewExposeTag = content.NewExposeTag,
                },
            };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public IdeaGridItem()
        {
            // Every new item starts with a fresh id. Copy's object initializer runs after this
            // constructor, so it replaces the fresh id with the source's Guid.
            _id = MyGuid.NewGuid();
        }

        /// <summary>
        /// The key is the current Guid, so assigning Guid changes the row's key.
        /// </summary>
        public override string GetKey()
        {
            return Guid;
        }

        /// <summary>
        /// Names are compared with ==, which is case-sensitive. A null, empty or whitespace name
        /// returns null, and an unrecognised name such as "VideoName" returns string.Empty.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
                return null;

            // nameof keeps these column names matching the property names if a property is
            // renamed.
            if (aColumnName == nameof(Guid))
                return Guid;
            else if (aColumnName == nameof(Image1))
                return Image1;
            else if (aColumnName == nameof(Image2))
                return Image2;
            else if (aColumnName == nameof(IdeaTitle))
                return IdeaTitle;
            else if (aColumnName == nameof(VStyle))
                return VStyle;
            else if (aColumnName == nameof(VideoPath))
                return VideoPath;
            else
                return string.Empty;
        }
    }
}
