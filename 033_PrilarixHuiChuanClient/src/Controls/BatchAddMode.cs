/*
 * Plain data holders for a batch-add screen: a grid row describing a target package, selector
 * entries for images and videos, and a serializable draft that wraps a batch-add configuration.
 * That configuration carries account names, objective and optimisation settings, and lists of
 * groups, strategies, targets and ideas. Apart from splitting an image name and copying the idea
 * list, the code holds no logic.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{

    public class ModuleTargetSelectItem : ExGridMemItem
    {
        public long AccountId { get; set; }
        public long TargetpackageId { get; set; }
        public string Name { get; set; }
        public long coverageSize { get; set; }

        /// <summary>
        /// Maps a grid column name to the matching property; AccountId has no column, and any
        /// unknown name yields null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case nameof(TargetpackageId):
                    return TargetpackageId;
                case nameof(Name):
                    return Name;
                case nameof(coverageSize):
                    return coverageSize;
            }

            return null;
        }

        /// <summary>
        /// The row key is the package id alone, so rows with the same package id under different
        /// accounts share one key.
        /// </summary>
        public override string GetKey()
        {
            return TargetpackageId.ToString();
        }
    }

    public class ImageSelectorItem
    {
        public EPlatform Plat { get; set; }
        public long AccountId { get; set; } = 0;
        private string m_ImageName;
        public string ImageName
        {
            get { return m_ImageName; }
            // Extension and ImageNameWithoutExtension change only when the new name has a dot; a
            // null, empty or dotless name leaves both at their earlier values.
            set
            {
                m_ImageName = value;
                if (!string.IsNullOrEmpty(m_ImageName))
                {
                    // For "a.b.png" the split gives ["a","b","png"], so Extension is "png" and the
                    // joined remainder is "ab", since the parts are joined with no separator.
                    var nameArr = m_ImageName.Split('.');
                    if (nameArr != null && nameArr.Length > 1)
                    {
                        Extension = nameArr[nameArr.Length - 1];
                        ImageNameWithoutExtension = string.Join("", nameArr.Take(nameArr.Length - 1));
                    }
                }

                NotifyPropertyChanged(nameof(m_ImageName));
            }
        }
        public string ImageNameWithoutExtension { get; private set; }
        public string Extension { get; private set; }
        public string Md5 { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Computed on every read, e.g. Width 640 and Height 480 give "640x480".
        /// </summary>
        public string Resolution { get { return Width.ToString() + "x" + Height.ToString(); } }
		public string Image { get; set; }
        /// <summary>
        /// 素材包图片编号
        /// </summary>
        public string ImageId { get; set; }

        public string ImageUrl { get; set; }

        public int? SourceType { get; set; }

        public bool IsAdd { get; set; } = false;

        public string SimpleImageName { get; set; }

        public ImageSelectorItem()
        {
            // Starts as empty rather than null, so reading it before any name is set returns an
            // empty string.
            Extension = string.Empty;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached; with none, the call does nothing.
        /// </summary>
        public void NotifyPropertyChanged(string value)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(value));
            }
        }
    }

    public class VideoSelectorItem
    {
        public long VideoId { get; set; } = 0;
        public string VideoName { get; set; }
        public string Md5 { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Resolution { get { return Width.ToString() + "x" + Height.ToString(); } }
        public MyUriEx VideoUri { get; set; }
        public string ThumbnailImagePath { get; set; }
        public string Image { get; set; }
        public string SimpleVideoName { get; set; }
		public string VideoKey { get; set; }
    }

    /// <summary>
    /// A saved draft that pairs a batch-add configuration with a time, an account id and a name.
    /// </summary>
    [Serializable]
    public class BatchAddTemp
    {
        public DateTime Time { get; set; }
        public long AccountId { get; set; }
        public ModuleBatchAdd Data { get; set; }
        public string draftName { get; set; }
    }

    [Serializable]
    public class ModuleBatchAdd
    {
        /// <summary>
        /// Account names keyed by account id, so each id appears at most once.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
        public EObjectiveType ObjectiveType { get; set; } = EObjectiveType.NativeFeed;
        public EOptTarget OptTarget { get; set; } = EOptTarget.TargetPackage;
        public int ShowMode { get; set; } = 1;
        public string ClickMonitorUrl { get; set; } //监测点击地址

        public string CommonSource { get; set; }

        public List<BatchAddGroupGridItem> GroupList = new List<BatchAddGroupGridItem>();
        public List<BatchAddRuleStrategyGridItem> StrategyList = new List<BatchAddRuleStrategyGridItem>();
        public List<BatchAddRuleTargetGridItem> TargetList = new List<BatchAddRuleTargetGridItem>();
        public List<IdeaGridItem> IdeaList = new List<IdeaGridItem>();

        public EBachAddGroupMatch GroupMatch { get; set; }
        public EBachAddIdeaMatch IdeaMatch { get; set; }

        /// <summary>
        /// Builds a new list with one Copy() of each idea, in the same order, so callers can change
        /// the copies without touching IdeaList; an empty IdeaList gives an empty list.
        /// </summary>
        public List<IdeaGridItem> CopyIdea()
        {
            var list = new List<IdeaGridItem>();
            foreach (var idea in IdeaList)
            {
                list.Add(idea.Copy());
            }

            return list;
        }
    }
}
