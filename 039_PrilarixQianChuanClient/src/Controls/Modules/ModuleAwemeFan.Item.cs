namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public partial class ModuleAwemeFan
    {
        /// <summary>
        /// The fan behaviours the screen's combo box offers (its keys are these numbers); no file
        /// shows their values, so they are numbered in the order the box lists them (a choice).
        /// </summary>
        internal enum Item
        {
            awemeFollow,
            awemeComment,
            awemeOrder,
            awemeLikeVideo,
            awemeCommentVideo,
            awemeLikeyVideo,
            awemeLikyVideoAuthor,
            awemeLikeDoukou,
            awemeLikeRoom,
            awemeLikeRoomAudience,
            awemeLikeRoomPlayer,
            roomAudienceRetention,
        }
    }
}
