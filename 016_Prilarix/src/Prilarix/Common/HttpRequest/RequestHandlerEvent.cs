/*
 * Carries the progress of one HTTP request to event handlers as an EventArgs subclass: the target
 * file path, the total and already read byte counts, the request state, and the latest data buffer
 * with an offset into it. Every property is a plain get and set over its backing field.
 */
using System;

namespace Prilarix.Common.HttpRequest
{
    public class RequestHandlerEvent : EventArgs
    {
        private string fullFile;

        private long totalBytes;

        private long readedBytes;

        private ERequestState state;

        private byte[] curData;

        private int offset;

        public string FullFile
        {
            get
            {
                return fullFile;
            }
            set
            {
                fullFile = value;
            }
        }

        public long TotalBytes
        {
            get
            {
                return totalBytes;
            }
            set
            {
                totalBytes = value;
            }
        }

        public long ReadedBytes
        {
            get
            {
                return readedBytes;
            }
            set
            {
                readedBytes = value;
            }
        }

        public ERequestState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        /// <summary>
        /// No property checks another. Nothing ties Offset to the length of CurData or ReadedBytes
        /// to TotalBytes, so a handler should not assume either pair is consistent.
        /// </summary>
        public byte[] CurData
        {
            get
            {
                return curData;
            }
            set
            {
                curData = value;
            }
        }

        public int Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }

        public RequestHandlerEvent()
        {
        }
    }
}
