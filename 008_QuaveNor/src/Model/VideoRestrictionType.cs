/*
 * Holds limits that a video can be checked against: exact and minimum dimensions, an aspect ratio
 * given as two numbers, a file size, a list of allowed file formats and a duration range. The
 * class only stores these values. It makes no comparison itself and does not check that the
 * minimums stay at or below the matching maximums or exact sizes.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <remarks/>
    public class VideoRestrictionType
    {
        /// <summary>
        /// All numeric limits here are non-nullable longs, so an unset limit reads as 0 and this
        /// class alone cannot tell it from an explicit 0.
        /// </summary>
        private long width;
        private long height;
        /// <summary>
        /// MinWidth and MinHeight are kept separately from Width and Height, and the setters do not
        /// compare them, so a minimum larger than the exact size is stored without complaint.
        /// </summary>
        private long minWidth;
        private long minHeight;
        /// <summary>
        /// RatioWidth and RatioHeight together express one proportion, for example 16 and 9. They
        /// are stored unreduced, so 32 and 18 are kept as they are, not turned into 16 and 9.
        /// </summary>
        private long ratioWidth;
        private long ratioHeight;
        /// <summary>
        /// Stored as a bare number with no unit attached in this class, so the unit has to match
        /// whatever code fills and reads it.
        /// </summary>
        private long fileSize;
        /// <summary>
        /// The list of allowed format strings is null until set, and the setter stores the
        /// reference, not a copy.
        /// </summary>
        private List<string> fileFormat;
        /// <summary>
        /// MinDuration and MaxDuration bound one range but are set independently, so nothing keeps
        /// MinDuration at or below MaxDuration.
        /// </summary>
        private long minDuration;
        private long maxDuration;

        /// <remarks/>
        public long Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        /// <remarks/>
        public long Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        /// <remarks/>
        public long MinWidth
        {
            get
            {
                return this.minWidth;
            }
            set
            {
                this.minWidth = value;
            }
        }

        /// <remarks/>
        public long MinHeight
        {
            get
            {
                return this.minHeight;
            }
            set
            {
                this.minHeight = value;
            }
        }

        /// <remarks/>
        public long RatioWidth
        {
            get
            {
                return this.ratioWidth;
            }
            set
            {
                this.ratioWidth = value;
            }
        }

        /// <remarks/>
        public long RatioHeight
        {
            get
            {
                return this.ratioHeight;
            }
            set
            {
                this.ratioHeight = value;
            }
        }

        /// <remarks/>
        public long FileSize
        {
            get
            {
                return this.fileSize;
            }
            set
            {
                this.fileSize = value;
            }
        }

        /// <remarks/>
        public List<string> FileFormat
        {
            get
            {
                return this.fileFormat;
            }
            set
            {
                this.fileFormat = value;
            }
        }

        /// <remarks/>
        public long MinDuration
        {
            get
            {
                return this.minDuration;
            }
            set
            {
                this.minDuration = value;
            }
        }

        /// <remarks/>
        public long MaxDuration
        {
            get
            {
                return this.maxDuration;
            }
            set
            {
                this.maxDuration = value;
            }
        }
    }
}
