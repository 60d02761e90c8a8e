/*
 * Supplies sets of request header values (user agent, accept, accept language and a label) from
 * fixed static tables, in several ways: a fresh default instance, a random pick from the
 * mobile-device list, round-robin cursors over the desktop list and over a caller-supplied list,
 * and one fixed header. The cursors and the once-chosen index live in static fields, so every
 * caller in the process shares them, and each read of a rotating property moves the shared
 * position forward. The caller-supplied list has to be set through SetPCCustomerHeader before its
 * rotating property is read.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// Plain holder of the header values; the static members below decide which instance a request
    /// gets.
    /// </summary>
    public class RequestHead
    {
        /// <summary>
        /// accept
        /// </summary>
        public string Accept { get; set; }
        /// <summary>
        /// accept language
        /// </summary>
        public string AcceptLanguage { get; set; }

        /// <summary>
        /// name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// user agent
        /// </summary>
        public string UserAgent { get; set; }

        /// <summary>
        ///  pc default header
        /// </summary>
        public static RequestHead PCHeader
        {
            get
            {
                // A new object is built on every read, so a caller may change its fields without
                // affecting any later result.
                return new RequestHead
                {
                    Name = "默认header",
                    UserAgent = @"Mozilla/5.0 (Linux; U; Android 4.2.1; zh-cn; Amoi N828 Build/JOP40D) AppleWebKit/534.35 (KHTML, like Gecko) Mobile Safari/534.35",
                    Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                    AcceptLanguage = @"zh-cn"
                };
            }
        }

        /// <summary>
        /// random get pc request header
        /// </summary>
        public static RequestHead GetPCRandHeader
        {
            get
            {
                // Count - 1 followed by + 1 gives Next an exclusive upper bound equal to Count, so
                // with the eight entries below the index falls in 0..7 and every entry can be
                // chosen.
                int headerCount = PCHeaderList.Count - 1;
                // A new Random is made on each read and no state is kept between picks, so the
                // same entry can come back twice in a row.
                Random ran = new Random();
                int rNum = ran.Next(0, headerCount + 1);

                // Returns the list's own object, not a copy, so changing its fields changes what
                // later picks return.
                return PCHeaderList[rNum];
            }
        }

        public static RequestHead GetPCRandChromeHeader
        {
            get
            {
                // Despite the name, this steps through the list in order rather than at random.
                // The cursor starts at -1, so the first read returns entry 0. With seven entries
                // headerCount is 6, and a read while the cursor is at 6 wraps it to 0, giving 0,
                // 1, …, 6, 0, 1.
                int headerCount = ChromePCHeaders.Count - 1;
                if (ChromePCHeaderIndex >= headerCount)
                {
                    ChromePCHeaderIndex = 0;
                }
                else
                {
                    ChromePCHeaderIndex += 1;
                }
                return ChromePCHeaders[ChromePCHeaderIndex];
            }
        }

        /// <summary>
        /// Empty until SetPCCustomerHeader is called. Reading GetPCRandCustomerHeader while it is
        /// empty moves the cursor to 0, and the indexer then throws ArgumentOutOfRangeException.
        /// </summary>
        private static List<RequestHead> CustomerPCHeaders = new List<RequestHead>();
        /// <summary>
        /// Cursor for the round-robin over ChromePCHeaders; -1 means nothing has been returned yet.
        /// </summary>
        private static int ChromePCHeaderIndex = -1;
        /// <summary>
        /// Cursor for the customer list; replacing the list does not reset it.
        /// </summary>
        private static int CustomerHeaderIndex = -1;
        public static RequestHead GetPCRandCustomerHeader
        {
            get
            {
                // Uses the same wrap-around stepping as the Chrome cursor. If a shorter list is
                // set while the cursor is past its last index, the >= test sends the cursor back
                // to 0 instead of running over. For example, cursor 5 with a new three-item list
                // gives headerCount 2, so the next read returns entry 0.
                int headerCount = CustomerPCHeaders.Count - 1;
                if (CustomerHeaderIndex >= headerCount)
                {
                    CustomerHeaderIndex = 0;
                }
                else
                {
                    CustomerHeaderIndex += 1;
                }
                return CustomerPCHeaders[CustomerHeaderIndex];
            }
        }

        public static void SetPCCustomerHeader(List<RequestHead> pcCustomerHeader)
        {
            // Stores the caller's list reference itself, so later additions or removals on that
            // list show up in the rotation.
            CustomerPCHeaders = pcCustomerHeader;
        }
        static RequestHead CurrentPCHeader;
        /// <summary>
        /// -1 marks that no index has been chosen yet. PCHeaderIndex fills it on the first read,
        /// and the setter only acts while it is still -1.
        /// </summary>
        static int CurrentPCHeaderIndex = -1;

        /// <summary>
        /// 使用 chrome 模拟 pc header
        /// </summary>
        private static List<RequestHead> ChromePCHeaders = new List<RequestHead>
        {
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"Mozilla/5.0 (Windows NT 6.1; rv:2.0b13pre) Gecko/20110304 Firefox/4.0b13pre",
                Accept = @"text/html,application/xml;q=0.9,application/xhtml+xml,image/png,image/webp,image/jpeg,image/gif,image/x-xbitmap,*/*;q=0.1",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"Mozilla/5.0 (Windows 7; Win64; x64; rv:40.0) Gecko/20100101 Firefox/40.0",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"Mozilla/5.0 (Windows 7; Win64; x64; rv:50.0) Gecko/20100101 Firefox/50.0",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/50.0.2661.102 Safari/537.36",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"Mozilla/5.0 (Windows NT 10.0; WOW64; rv:49.0) Gecko/20100101 Firefox/49.0",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "Chrome测试header",
                UserAgent = @"User-Agent:Mozilla/5.0 (Windows NT 6.3; WOW64; rv:32.0) Gecko/20100101 Firefox/32.0",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            }
        };

        /// <summary>
        /// PC端设备信息
        /// </summary>
        private static List<RequestHead> PCHeaderList = new List<RequestHead>
        {
            new RequestHead
            {
                Name = "MIX4-小米手机header",
                UserAgent = @"Mozilla/5.0 (Linux; Android 9; MIX 4 Build/PKQ1.190118.001; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/67.0.3396.87 XWEB/1169 MMWEBSDK/190201 Mobile Safari/537.36 MMWEBID/8589 MicroMessenger/7.0.6.1420(0x27000639) Process/toolsmp WeChat/arm64 NetType/4G Language/zh_CN",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "小米9手机header",
                UserAgent = @"Mozilla/5.0 (Linux; Android 9; MI 9 Build/PKQ1.181121.001; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/66.0.3359.158 XWEB/1173 MMWEBSDK/190201 Mobile Safari/537.36 MMWEBID/5667 MicroMessenger/7.0.6.1420(0x27000639) Process/tools WeChat/arm64 NetType/4G Language/zh_CN",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "红米note7手机header",
                UserAgent = @"Mozilla/5.0 (Linux; Android 8.1.0; MI 6X Build/OPM1.171019.019; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/57.0.2987.132 MQQBrowser/6.2 TBS/044406 Mobile Safari/537.36 MicroMessenger/7.0.6.1420(0x27000639) Process/tools NetType/WIFI Language/zh_CN",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "联想Z6Pro-L78032-android-header",
                UserAgent = @"Dalvik/2.1.0 (Linux; U; Android 9; L78031 Build/PKQ1.190302.001)",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "联想Z5SPro-L78113-android-header",
                UserAgent = @"Dalvik/2.1.0 (Linux; U; Android 8.1.0; L78111 Build/O11019)",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "红米note7Pro手机header",
                UserAgent = @"Mozilla/5.0 (Linux; Android 9; Redmi Note 7 Pro Build/PKQ1.190302.001; wv) AppleWebKit/537.36(KHTML, likeGecko) Version/4.0 Chrome/66.0.3359.158 XWEB/1183 MMWEBSDK/190303 Mobile Safari/537.36 MMWEBID/7823 MicroMessenger/7.0.6.1420(0x27000639) Process/tools WeChat/arm64 NetType/WIFI Language/zh_CN",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "一加7TPro-android-header",
                UserAgent = @"Mozilla/5.0 (Linux; Android 9; GM1910 Build/PKQ1.190118.001; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/66.0.3359.158 XWEB/1181 MMWEBSDK/190303 Mobile Safari/537.36 MMWEBID/3621 MicroMessenger/7.0.6.1420(0x27000639) Process/tools WeChat/arm64 NetType/WIFI Language/zh_CN",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            },
            new RequestHead
            {
                Name = "三星GalaxyA60-android-header",
                UserAgent = @"Mozilla/5.0 (Linux; Android 9; SM-A6060 Build/PQ3B.190801.08041731; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/74.0.3729.136 Mobile Safari/537.36 SogouMSE/1.2.2 SogouMobileBrowser/2.2.0.1 SVSogouMSE/10.0.10205.400",
                Accept = @"text/vnd.wap.wml,text/html,text/xml,application/xml,application/xhtml+xml,application/x-javascript,/*",
                AcceptLanguage = @"zh-cn"
            }
        };

        /// <summary>
        /// Hands back the same static instance on every read, so changing its fields changes it for
        /// all callers. Name and AcceptLanguage are never assigned, so they stay null.
        /// </summary>
        public static RequestHead APIHeader
        {
            get { return _APIHeader; }
        }

        private static RequestHead _APIHeader = new RequestHead
        {
            UserAgent = @"Dalvik/2.1.0 (Linux; U; Android 10; 2201123C Build/O11019)",
            Accept = @"",
        };

        /// <summary>
        /// pc请求数量
        /// </summary>
        public static int PCHeaderCount
        {
            // Counts only PCHeaderList, not the desktop or customer lists.
            get { return PCHeaderList.Count; }
        }

        /// <summary>
        /// pc请求索引（只取随机一个）
        /// </summary>
        public static int PCHeaderIndex
        {
            get
            {
                // The random choice happens once per process; every later read returns the same
                // index.
                if (CurrentPCHeaderIndex == -1)
                {
                    int headerCount = PCHeaderList.Count;
                    // Next's upper bound is exclusive, so with eight entries the result is 0..7.
                    int rand = new Random().Next(0, headerCount);
                    CurrentPCHeaderIndex = rand;
                    CurrentPCHeader = PCHeaderList[CurrentPCHeaderIndex];
                }

                return CurrentPCHeaderIndex;
            }
            set
            {
                // Once an index has been chosen, whether by a read or an earlier set, further sets
                // are ignored without error.
                if (CurrentPCHeaderIndex == -1)
                {
                    // Values not below Count are dropped silently. With eight entries, setting 8
                    // leaves the index at -1, and the next read picks one at random.
                    if (PCHeaderList.Count > value)
                        CurrentPCHeaderIndex = value;
                }
            }
        }
    }
}
