/*
 * Holds one entry pairing two images with video and account details for display in client
 * controls. Only Id, Image1 and Image2 raise PropertyChanged when set. They pass an empty property
 * name, which tells bound views to re-read every property. The other setters stay silent, so their
 * new values show only after one of those three is set or the item is rebound.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    using Prilarix.Common;
    using QuaveNor;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class ImageItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the three properties whose setters notify listeners.
        /// </summary>
        private int id;
        private string image1;
        private string image2;

        public string Guid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this.id;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
                // An empty name means all properties may have changed, so listeners refresh
                // everything, not only Id.
                this.NotifyPropertyChanged("");
            }
        }

        public string Image1
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this.image1;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.image1 = value;
                this.NotifyPropertyChanged("");
            }
        }

        /// <summary>
        /// Setting this or the auto-properties below raises no notification.
        /// </summary>
        public string Image1Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long VideoAccountId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string VideoId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public MyUriEx VideoUri { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string VideoMD5 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int Style { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long ImageAccountId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Image2
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => this.image2;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.image2 = value;
                this.NotifyPropertyChanged("");
            }
        }

        public string Image2Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Image2MD5 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Derived from Style and true only when Style is 2; Style 1 gives false. A changed Style
        /// reaches bound views only through a later notification from Id, Image1 or Image2.
        /// </summary>
        public bool IsH { [MethodImpl(MethodImplOptions.NoInlining)] get => (Style == 2); }

        /// <summary>
        /// Every new item starts enabled.
        /// </summary>
        public bool IsEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string obj)
        {
            // The null-conditional call means raising with no subscribers does nothing.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageItem()
        {
            // Each instance gets its Guid here, though the public setter lets callers replace it
            // afterwards.
            this.Guid = MyGuid.NewGuid();
        }
    }
}
