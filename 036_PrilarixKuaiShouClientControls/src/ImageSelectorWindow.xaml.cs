/*
 * Plain data models for selector and grid controls. Image and video entries raise PropertyChanged
 * only for their name and preview path, so bound views refresh when those change. Grid rows for
 * apps and landing pages expose their columns by name and use their Id as the row key. An
 * account-to-plan mapping, a target-action bid model that can copy itself, and a sticker
 * title/overlay pair complete the set. None of these types share state or need calls in any order;
 * each object holds only its own fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using Prilarix.Common;
using System.Windows.Controls;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// One image entry in a selector list, tied to an account. Only ImageName and Image raise
    /// PropertyChanged. AccountId, Md5, Width, Height and ImageUrl assign silently, so a bound view
    /// will not show later changes to them unless something raises the event by hand.
    /// </summary>
    public class ImageSelectorItem : INotifyPropertyChanged
    {
        private string _ImageName;
        private long _AccountId;
        private string _Md5;
        private int _Width;
        private int _Height;
        private string _Image;
        private string _ImageUrl;
        /// <summary>
        /// Set without notification, so a view bound to it keeps the value it read at bind time.
        /// </summary>
        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _AccountId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._AccountId = value;
        }
        /// <summary>
        /// Raising the event with nameof keeps the reported name in step with the property if it is
        /// renamed.
        /// </summary>
        public string ImageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ImageName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ImageName = value;
                this.NotifyPropertyChanged(nameof(ImageName));
            }
        }
        public string Md5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Md5;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Md5 = value;
        }
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Width;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Width = value;
        }
        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Height;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Height = value;
        }
        /// <summary>
        /// Computed on every read from Width and Height, for example 1080 and 1920 give "1080x1920"
        /// and an unset item gives "0x0". Changing Width or Height raises no event for Resolution,
        /// so a bound view will not update on its own.
        /// </summary>
        public string Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Width.ToString() + "x" + Height.ToString();
        }
        /// <summary>
        /// Raises PropertyChanged after storing, so handlers that read Image see the new value.
        /// </summary>
        public string Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Image;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Image = value;
                NotifyPropertyChanged(nameof(Image));
            }
        }
        public string ImageUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ImageUrl;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._ImageUrl = value;
        }
        /// <summary>
        /// Subscribed by WPF bindings through INotifyPropertyChanged; it stays null until something
        /// subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;




        #region "NotifyPropertyChanged"
        /// <summary>
        /// Public so code outside the class can raise a refresh for a property whose setter is
        /// silent, such as Resolution after Width or Height change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string obj)
        {
            // The null-conditional call skips raising when there are no subscribers instead of
            // throwing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(obj));
        }
        #endregion
    }





    /// <summary>
    /// One video entry in a selector list. Like ImageSelectorItem, only the display name and the
    /// thumbnail path raise PropertyChanged, and the other fields are plain storage.
    /// </summary>
    public class VideoSelectorItem : INotifyPropertyChanged
    {
        private long _AccountId;
        private string _PhotoId;
        private string _VideoName;
        private string _Md5;
        private int _Width;
        private int _Height;
        private MyUriEx _VideoUri;
        private string _VideoFullFile;
        private string _ThumbnailImagePath;
        private EIdeaMaterialType _Style;
        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _AccountId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._AccountId = value;
        }
        public string PhotoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _PhotoId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._PhotoId = value;
        }
        public string VideoName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _VideoName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._VideoName = value;
                this.NotifyPropertyChanged(nameof(VideoName));
            }
        }
        public string Md5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Md5;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Md5 = value;
        }
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Width;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Width = value;
        }
        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Height;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Height = value;
        }
        /// <summary>
        /// Formed the same way as the image Resolution, "Width x Height" with no spaces, and never
        /// raised as a change.
        /// </summary>
        public string Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Width.ToString() + "x" + Height.ToString();
        }
        public MyUriEx VideoUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _VideoUri;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._VideoUri = value;
        }
        public string VideoFullFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _VideoFullFile;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._VideoFullFile = value;
        }
        /// <summary>
        /// Notifies so a bound thumbnail can reload once the path is set, which may happen after
        /// the item is already in a list.
        /// </summary>
        public string ThumbnailImagePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ThumbnailImagePath;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ThumbnailImagePath = value;
                this.NotifyPropertyChanged(nameof(ThumbnailImagePath));
            }
        }
        /// <summary>
        /// Stored without notification; a view bound to Style will not see later changes.
        /// </summary>
        public EIdeaMaterialType Style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Style;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _Style = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;




        #region "NotifyPropertyChanged"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string obj)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(obj));
        }
        #endregion
    }


    /// <summary>
    /// Grid row for an app, looked up by the grid through GetColumnValue and GetKey.
    /// </summary>
    public class MAppItem : ExGridMemItem
    {
        private long _Id;
        private string _Name;
        private string _Version;
        private bool _IsToAll;
        public long Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Id;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Id = value;
        }
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Name;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Name = value;
        }
        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Version;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Version = value;
        }
        public bool IsToAll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _IsToAll;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _IsToAll = value;
        }
        /// <summary>
        /// Matches exact, case-sensitive column names. Id comes back as a boxed long, and IsToAll
        /// has no column, so asking for it yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "Id":
                    return Id;
                case "Name":
                    return Name;
                case "Version":
                    return Version;
            }
            // Any name that matches no case, including null, ends up here and returns null rather
            // than throwing.
            return null;
        }
        /// <summary>
        /// The key is the decimal text of Id, for example 42 gives "42". Two items with the same Id
        /// give the same key, and an unset Id gives "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return Id.ToString();
        }
    }


    /// <summary>
    /// Links one account to a list of plan ids. PlanIds is null until assigned, so callers must
    /// check it before iterating.
    /// </summary>
    public class MAccountCopyItem
    {
        private long _AccountId;
        private List<long> _PlanIds;
        private string _AccountName;
        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _AccountId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._AccountId = value;
        }
        /// <summary>
        /// The setter stores the list reference it is given, so later changes by the caller to that
        /// list show up here.
        /// </summary>
        public List<long> PlanIds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _PlanIds;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._PlanIds = value;
        }
        public string AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _AccountName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._AccountName = value;
        }
    }


    /// <summary>
    /// Grid row for a landing page, keyed and read by column name the same way as MAppItem.
    /// </summary>
    public class MLandingPageItem : ExGridMemItem
    {
        private long _Id;
        private string _Name;
        private string _Url;
        public long Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Id;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Id = value;
        }
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Name;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Name = value;
        }
        public string Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Url;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._Url = value;
        }
        /// <summary>
        /// Serves exactly "Id", "Name" and "Url". Any other name, or a case mismatch, returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "Id":
                    return Id;
                case "Name":
                    return Name;
                case "Url":
                    return Url;

            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Decimal text of Id, so rows with equal Ids share a key.
            return Id.ToString();
        }
    }

    /// <summary>
    /// 目标行为
    /// </summary>
    public class MOcpxActionType
    {
        private EOcpxActionType _OcpxActionType;
        /// <summary>
        /// The three bid and ratio values are nullable, so null is different from 0 and can mean
        /// the value was not given.
        /// </summary>
        private double? _CpaBid;
        private double? _RoiRatio;
        /// <summary>
        /// A reference type, unlike the other fields; GetCopy handles it separately so the copy
        /// does not share it.
        /// </summary>
        private KeyValueItem _DeepConversionType;
        private double? _DeepConversionBid;

        public EOcpxActionType OcpxActionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _OcpxActionType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._OcpxActionType = value;
        }
        public double? CpaBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _CpaBid;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._CpaBid = value;
        }
        public double? RoiRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _RoiRatio;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._RoiRatio = value;
        }
        public KeyValueItem DeepConversionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _DeepConversionType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._DeepConversionType = value;
        }
        public double? DeepConversionBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _DeepConversionBid;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._DeepConversionBid = value;
        }

        /// <summary>
        /// Builds a separate instance. The enum and the nullable doubles are value types, so they
        /// are copied outright, and editing a bid on the copy leaves the original alone.
        /// DeepConversionType goes through the KeyValueItem constructor instead of reusing the same
        /// reference, so the two objects do not share that field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MOcpxActionType GetCopy()
        {
            var item = new MOcpxActionType()
            {
                OcpxActionType = OcpxActionType,
                CpaBid = CpaBid,
                RoiRatio = RoiRatio,
                DeepConversionType = new KeyValueItem(DeepConversionType),
                DeepConversionBid = DeepConversionBid
            };
            return item;
        }
    }

    /// <summary>
    /// A sticker title paired with an overlay type, both plain strings with no change notification.
    /// </summary>
    public class MStickerStyle{
        private string _StickerTitle;
        private string _OverlayType;
        public string StickerTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _StickerTitle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._StickerTitle = value;
        }
        public string OverlayType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _OverlayType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._OverlayType = value;
        }
    }
}
