using System;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 统计
    /// </summary>
    public class Track
    {
        //事件类型
        public enum EventName
        {
            /// <summary>
            /// 无
            /// </summary>
            None = 0,
            /// <summary>
            /// 登录
            /// </summary>
            Logon = 1,
            /// <summary>
            /// 点击
            /// </summary>
            Click = 2,
            /// <summary>
            /// 展示
            /// </summary>
            Show = 3,
            /// <summary>
            /// 加载
            /// </summary>
            Loading = 4,
            /// <summary>
            /// 脉冲
            /// </summary>
            Pulse = 5,
            /// <summary>
            /// 控件显示 (the Sogou editor's TrackingManager: "Index控件显示"), the same event as Show
            /// </summary>
            Index = Show,
            // Names the clients' trackers send (035 Click/Show, 038 ReportClick): the click and show events.
            PageClick = Click,
            BlockShow = Show,
            Query = Click,
            // 027 TrackingManager (Click, Show): the click and show events.
            ClickTracking = Click,
            ShowTracking = Show
        }

        static string _host;

        /// <summary>
        /// 上报事件（同步）
        /// </summary>
        /// <param name="data"></param>
        public static void EventSyn(Event.Model data)
        {
            // The keys are fetched before posting so every event carries the machine and OS
            // identifiers; this overwrites any comid/osid already on the model. Both calls are
            // synchronous, so this method blocks until they return.
            data.SetKey(EllanixConfig.GetComputerKeySyn(), EllanixConfig.GetOSKeySyn());
            // The result of Event.Post is dropped here, so the caller of EventSyn cannot tell
            // whether the report was accepted.
            Event.Post(data);
        }

        /// <summary>
        /// Static initializer runs before any member of Track is first used, so _host is fixed from
        /// EllanixConfig.BaseUrl at that moment; changing BaseUrl afterwards does not move Track,
        /// Soft or Event to the new host.
        /// </summary>
        static Track()
        {
            _host = EllanixConfig.BaseUrl + "/Track";
        }

        /// <summary>
        /// 软件运行统计
        /// </summary>
        public class Soft
        {
            static string _api_Soft;

            static Soft()
            {
                // Soft's own static initializer reads _host, which the outer Track initializer has
                // already set by then, giving BaseUrl + "/Track/Soft.sync".
                _api_Soft = _host + "/Soft.sync";
            }
            /// <summary>
            /// 上报数据
            /// </summary>
            /// <param name="model">数据</param>
            public static Result<Track.Soft.Data> Post(Track.Soft.Model model)
            {
                // The service replies with the comkey/oskey pair that later events send back as
                // comid/osid.
                var ret = HttpOper.Post<Track.Soft.Data>(_api_Soft, model);


                return ret;
            }

            #region 定义：数据模型
            /// <summary>
            /// Field names are kept short and lower-case because they are what goes over the wire;
            /// renaming a property changes the payload the service receives.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 构造函数
                /// </summary>
                public Model()
                {
                    // Both child objects are created up front so callers can fill computer and
                    // osystem fields without null checks.
                    computer = new Computer();
                    osystem = new OSystem();
                }

                /// <summary>
                /// 产品ID
                /// </summary>
                public string proid { get; set; }

                /// <summary>
                /// 版本号
                /// </summary>
                public string sv { get; set; }



                public Computer computer { get; set; }


                public OSystem osystem { get; set; }



            }
            /// <summary>
            /// 返回值
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 计算机钥匙
                /// </summary>
                public string comkey { get; set; }

                /// <summary>
                /// 系统钥匙
                /// </summary>
                public string oskey { get; set; }
            }
            /// <summary>
            /// 计算机信息
            /// </summary>
            [Serializable]
            public class Computer
            {
                /// <summary>
                /// 计算机名
                /// </summary>
                public string c { set; get; }

                /// <summary>
                /// CPU核心数
                /// </summary>
                public int cc { set; get; }

                /// <summary>
                /// 内存容量
                /// </summary>
                public string m { set; get; }

                /// <summary>
                /// 显示器分辨率宽
                /// </summary>
                public int rw { set; get; }

                /// <summary>
                /// 显示器分辨率高
                /// </summary>
                public int rh { set; get; }

                /// <summary>
                /// MAC地址
                /// </summary>
                public string mac { set; get; }

            }
            /// <summary>
            /// 操作系统信息
            /// </summary>
            [Serializable]
            public class OSystem
            {
                /// <summary>
                /// 操作系统名称
                /// </summary>
                public string sn { set; get; }

                /// <summary>
                /// 操作系统平台
                /// </summary>
                public PlatformID p { set; get; }

                /// <summary>
                /// 进程长度
                /// </summary>
                public int bit { set; get; }

                /// <summary>
                /// 操作系统补丁信息
                /// </summary>
                public string sp { set; get; }

                /// <summary>
                /// 版本
                /// </summary>
                public string v { set; get; }

                /// <summary>
                /// 操作系统版本短字符串
                /// </summary>
                public string vf { set; get; }


                /// <summary>
                /// 操作系统家族名称
                /// </summary>
                public string f { set; get; }

            }
            #endregion
        }

        /// <summary>
        /// 事件
        /// </summary>
        public class Event
        {
            static string _api_Event;

            static Event()
            {
                // Same pattern as Soft: the endpoint becomes BaseUrl + "/Track/Event.sync" and is
                // fixed for the life of the process.
                _api_Event = _host + "/Event.sync";
            }

            /// <summary>
            /// 上报事件信息
            /// </summary>
            /// <param name="model">数据</param>
            public static Result Post(Track.Event.Model model)
            {
                var ret = HttpOper.Post(_api_Event, model);


                return ret;
            }

            #region 定义：数据模型
            /// <summary>
            /// Property names here are the payload sent to the event endpoint, so they must match
            /// what the service expects.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 构造函数
                /// </summary>
                public Model()
                {
                    // Every string starts empty rather than null, so an event posted without them
                    // still sends every field with a value.
                    comid = string.Empty;
                    osid = string.Empty;
                    pid = string.Empty;
                    pnum = string.Empty;
                    // None (0) marks an event whose name was never set.
                    en = EventName.None;
                    et = string.Empty;
                    ed = string.Empty;
                }

                /// <summary>
                /// 设置授权钥匙
                /// </summary>
                /// <param name="comkey">计算机授权钥匙</param>
                /// <param name="oskey">操作系统授权钥匙</param>
                public void SetKey(string comkey, string oskey)
                {
                    // comid and osid have private setters, so this is the only way callers can
                    // assign the keys; no check is made on null or empty keys.
                    comid = comkey;
                    osid = oskey;
                }


                /// <summary>
                /// 计算机钥匙
                /// </summary>
                public string comid { get; private set; }


                /// <summary>
                /// 操作系统钥匙
                /// </summary>
                public string osid { get; private set; }

                /// <summary>
                /// 产品钥匙
                /// </summary>
                public string pid { get; set; }

                /// <summary>
                /// 产品包号
                /// </summary>
                public string pnum { get; set; }

                /// <summary>
                /// 事件名称
                /// </summary>
                public EventName en { get; set; }

                /// <summary>
                /// 事件类型
                /// </summary>
                public string et { get; set; }

                /// <summary>
                /// 事件数据
                /// </summary>
                public string ed { get; set; }
            }
            #endregion

        }
    }



}
