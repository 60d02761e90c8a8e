/*
 * Holds HTTP request header values (name, User-Agent, Accept, Accept-Language) and hands them out
 * from static pools. The static constructor fills a desktop pool, a mobile pool, a mobile customer
 * pool and a single API entry, reading every string from StringLookup.Lookup.LeYsLotJqr by number.
 * It leaves the desktop customer pool empty until SetPCCustomerHeader supplies one. PCHeader and
 * MBHeader pick one entry once and cache it, with -1 in the index fields meaning not yet picked.
 * The customer getters cycle through their lists in order, and GetPCRandHeader draws a fresh entry
 * on each read.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Common.HttpRequest
{
    public class RequestHead
    {
        private string accept;

        private string acceptLanguage;

        private string name;

        private string userAgent;

        /// <summary>
        /// Empty after the static constructor. It must be filled through SetPCCustomerHeader before
        /// GetPCRandCustomerHeader is read, or that getter indexes an empty list.
        /// </summary>
        private static List<RequestHead> pcCustomerHeaders;

        /// <summary>
        /// Cached result of PCHeader or of the PCHeaderIndex getter; nothing in this class clears
        /// it once set.
        /// </summary>
        private static RequestHead pcHeader;

        /// <summary>
        /// Stays -1 until a desktop entry is chosen; after that the PCHeaderIndex setter ignores
        /// new values.
        /// </summary>
        private static int pcHeaderIndex;

        private static List<RequestHead> pcHeaders;

        /// <summary>
        /// Position of the last entry returned by GetPCRandCustomerHeader.
        /// </summary>
        private static int pcCustomerHeaderIndex;

        private static RequestHead apiHeader;

        private static RequestHead mbHeader;

        private static int mbHeaderIndex;

        private static List<RequestHead> mbHeaders;

        private static List<RequestHead> mbCustomerHeaders;

        private static int mbCustomerHeaderIndex;

        public string Accept
        {
            get
            {
                return accept;
            }
            set
            {
                accept = value;
            }
        }

        public string AcceptLanguage
        {
            get
            {
                return acceptLanguage;
            }
            set
            {
                acceptLanguage = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string UserAgent
        {
            get
            {
                return userAgent;
            }
            set
            {
                userAgent = value;
            }
        }

        /// <summary>
        /// Returns the same shared instance on every read, so changing its properties changes the
        /// pooled entry for all later callers.
        /// </summary>
        public static RequestHead PCHeader
        {
            get
            {
                if (pcHeader == null)
                {
                    int num = pcHeaders.Count - 1;
                    Random random = new Random();
                    if (pcHeaderIndex == -1)
                    {
                        // Random.Next excludes its upper bound and num is Count - 1, so with the
                        // eight built-in entries num is 7 and the pick is 0 to 6. An index already
                        // stored through the PCHeaderIndex setter is used as is.
                        pcHeaderIndex = random.Next(0, num);
                    }
                    pcHeader = pcHeaders[pcHeaderIndex];
                }
                return pcHeader;
            }
        }

        public static RequestHead GetPCRandHeader
        {
            get
            {
                int num = pcHeaders.Count - 1;
                // Not cached: each read draws again with a new Random over the same 0 to Count - 2
                // range, and leaves pcHeaderIndex and pcHeader untouched.
                int index = new Random().Next(0, num);
                return pcHeaders[index];
            }
        }

        /// <summary>
        /// Builds a new instance on every read with fixed Accept and User-Agent values, and no
        /// random choice is made. Name and AcceptLanguage stay null.
        /// </summary>
        public static RequestHead GetPCRandChromeHeader => new RequestHead
        {
            Accept = "*/*",
            UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/73.0.3683.103 Safari/537.36"
        };

        public static RequestHead GetPCRandCustomerHeader
        {
            get
            {
                int num = pcCustomerHeaders.Count - 1;
                // Round robin: with three entries num is 2 and successive reads return 0, 1, 2, 0.
                // If the list is empty, num is -1, the index is reset to 0 and the indexer throws
                // ArgumentOutOfRangeException.
                if (pcCustomerHeaderIndex >= num)
                {
                    pcCustomerHeaderIndex = 0;
                }
                else
                {
                    pcCustomerHeaderIndex++;
                }
                return pcCustomerHeaders[pcCustomerHeaderIndex];
            }
        }

        public static void SetPCCustomerHeader(List<RequestHead> pcCustomerHeader)
        {
            // Keeps the caller's list object, so later adds or removes by the caller show up in
            // the rotation. The index is not reset, but an index at or past the new last position
            // wraps to 0 on the next read because of the >= test.
            pcCustomerHeaders = pcCustomerHeader;
        }

        /// <summary>
        /// A single shared instance whose Name and AcceptLanguage the static constructor never
        /// sets.
        /// </summary>
        public static RequestHead APIHeader => apiHeader;

        public static int PCHeaderCount => pcHeaders.Count;

        public static int PCHeaderIndex
        {
            get
            {
                // Unlike PCHeader, this draw uses the full Count as the exclusive bound, so any of
                // the eight entries can be chosen. It also caches pcHeader, so a later PCHeader
                // read returns this same entry.
                if (pcHeaderIndex == -1)
                {
                    int count = pcHeaders.Count;
                    pcHeaderIndex = new Random().Next(0, count);
                    pcHeader = pcHeaders[pcHeaderIndex];
                }
                return pcHeaderIndex;
            }
            set
            {
                // Only takes effect before any entry has been chosen, so it must run before the
                // first read of PCHeader or PCHeaderIndex. Values not below Count are ignored
                // without error.
                if (pcHeaderIndex == -1 && pcHeaders.Count > value)
                {
                    pcHeaderIndex = value;
                }
            }
        }

        public static RequestHead MBHeader
        {
            get
            {
                if (mbHeader == null)
                {
                    int count = mbHeaders.Count;
                    Random random = new Random();
                    if (mbHeaderIndex == -1)
                    {
                        // Uses the full count as the bound, so with the single built-in mobile
                        // entry the index is always 0.
                        mbHeaderIndex = random.Next(0, count);
                    }
                    mbHeader = mbHeaders[mbHeaderIndex];
                }
                return mbHeader;
            }
        }

        public static int MBHeaderCount => mbHeaders.Count;

        public static int MBHeaderIndex
        {
            get
            {
                // Picks and caches the same way as MBHeader, so whichever of the two is read first
                // fixes the mobile entry.
                if (mbHeaderIndex == -1)
                {
                    int count = mbHeaders.Count;
                    mbHeaderIndex = new Random().Next(0, count);
                    mbHeader = mbHeaders[mbHeaderIndex];
                }
                return mbHeaderIndex;
            }
            set
            {
                // Same rule as the PCHeaderIndex setter: ignored once an index exists or when
                // value is not below the mobile count.
                if (mbHeaderIndex == -1 && mbHeaders.Count > value)
                {
                    mbHeaderIndex = value;
                }
            }
        }

        public static RequestHead GetMBRandCustomerHeader
        {
            get
            {
                // Cycles the five built-in mobile customer entries in order, 0 through 4 and back
                // to 0.
                int num = mbCustomerHeaders.Count - 1;
                if (mbCustomerHeaderIndex >= num)
                {
                    mbCustomerHeaderIndex = 0;
                }
                else
                {
                    mbCustomerHeaderIndex++;
                }
                return mbCustomerHeaders[mbCustomerHeaderIndex];
            }
        }

        public RequestHead()
        {
        }

        static RequestHead()
        {
            // Runs once before the first use of any static member, so every pool exists before a
            // getter indexes it.
            pcCustomerHeaders = new List<RequestHead>();
            // Marks that no desktop entry is chosen yet; PCHeader and both PCHeaderIndex accessors
            // test for this value.
            pcHeaderIndex = -1;
            pcHeaders = new List<RequestHead>
            {
                new RequestHead
                {
                    // Each string comes from StringLookup.Lookup.LeYsLotJqr by its number. Several
                    // entries reuse the same number for AcceptLanguage, and some share one for
                    // Accept.
                    Name = StringLookup.Lookup.LeYsLotJqr(11260),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(11312),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11532),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(11764),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(11816),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11956),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(12034)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(12048),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(12076),
                    Accept = StringLookup.Lookup.LeYsLotJqr(12224),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(12294)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(12368),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(12402),
                    Accept = StringLookup.Lookup.LeYsLotJqr(9640),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(12656),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(12692),
                    Accept = StringLookup.Lookup.LeYsLotJqr(10078),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(10230)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(12926),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(12956),
                    Accept = StringLookup.Lookup.LeYsLotJqr(13242),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(13394),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(13452),
                    Accept = StringLookup.Lookup.LeYsLotJqr(9640),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(13714),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(13752),
                    Accept = StringLookup.Lookup.LeYsLotJqr(13894),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                }
            };
            // Starts at -1 so the first GetPCRandCustomerHeader read advances it to 0.
            pcCustomerHeaderIndex = -1;
            apiHeader = new RequestHead
            {
                UserAgent = StringLookup.Lookup.LeYsLotJqr(13988),
                Accept = StringLookup.Lookup.LeYsLotJqr(14014)
            };
            mbHeaderIndex = -1;
            // The mobile pool holds one entry, so MBHeader and MBHeaderIndex always settle on
            // index 0.
            mbHeaders = new List<RequestHead>
            {
                new RequestHead
                {
                    // Name and UserAgent both read lookup number 14024.
                    Name = StringLookup.Lookup.LeYsLotJqr(14024),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(14024),
                    Accept = StringLookup.Lookup.LeYsLotJqr(14042),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                }
            };
            mbCustomerHeaders = new List<RequestHead>
            {
                new RequestHead
                {
                    // All five customer entries use lookup 11086 for Accept and 9792 for
                    // AcceptLanguage; only Name and UserAgent differ by number.
                    Name = StringLookup.Lookup.LeYsLotJqr(14086),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(14106),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11086),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(14388),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(14418),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11086),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(14692),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(14730),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11086),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(15008),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(15042),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11086),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                },
                new RequestHead
                {
                    Name = StringLookup.Lookup.LeYsLotJqr(15314),
                    UserAgent = StringLookup.Lookup.LeYsLotJqr(15352),
                    Accept = StringLookup.Lookup.LeYsLotJqr(11086),
                    AcceptLanguage = StringLookup.Lookup.LeYsLotJqr(9792)
                }
            };
            // Assigned after its list exists. The value -1 makes the first GetMBRandCustomerHeader
            // read return entry 0.
            mbCustomerHeaderIndex = -1;
        }
    }
}
