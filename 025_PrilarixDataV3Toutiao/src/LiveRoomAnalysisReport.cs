/*
 * Column descriptors for a live-room analysis table, built on the live-room report base rather
 * than the plain report base used by the other report tables. It covers the anchor's id, nickname
 * and avatar, and the room's id, title, cover, QR code and status. It also holds the room's create
 * and finish times and the owning account id. Every column is a readonly field exposed through a
 * getter without a setter.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class LiveRoomAnalysisReport : TableLiveRoomReport
    {
        private readonly Column _accountId;

        public Column AccountId
        {
            get { return _accountId; }
        }

 private readonly Column _anchorAvatar;

        public Column AnchorAvatar
        {
            get { return _anchorAvatar; }
        }

 private readonly Column _anchorId;

        public Column AnchorId
        {
            get { return _anchorId; }
        }

 private readonly Column _anchorNick;

        public Column AnchorNick
        {
            get { return _anchorNick; }
        }

 private readonly Column _roomCover;

        public Column RoomCover
        {
            get { return _roomCover; }
        }

 /// <summary>
 /// Create and finish times are held as two separate columns rather than as one span.
 /// </summary>
 private readonly Column _roomCreateTime;

        public Column RoomCreateTime
        {
            get { return _roomCreateTime; }
        }

 private readonly Column _roomFinishTime;

        public Column RoomFinishTime
        {
            get { return _roomFinishTime; }
        }

 private readonly Column _roomId;

        public Column RoomId
        {
            get { return _roomId; }
        }

 private readonly Column _roomQrcode;

        public Column RoomQrcode
        {
            get { return _roomQrcode; }
        }

 private readonly Column _roomStatus;

        public Column RoomStatus
        {
            get { return _roomStatus; }
        }

 private readonly Column _roomTitle;

        public Column RoomTitle
        {
            get { return _roomTitle; }
        }
    }
}
