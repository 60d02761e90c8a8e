/*
 * Defines the records a tracking client sends and the static calls that send them. A caller fills
 * a Software record, whose Computer and OSystem parts are already created, and passes it to Soft.
 * Soft registers it through the one shared TrackClient and returns the SoftwareInfo body only when
 * the result status is 0. Events are SoftEvent records: Event sends them unchanged, while EventSyn
 * first stamps the two keys from TrackKeys.Current. Pulse sends a heartbeat through the same
 * client, and this code enforces no call order.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using QuaveNor.Ellanix;

namespace QuaveNor
{
	/// <summary>
	/// Every member that does work is static and goes through the same client, so a Track instance
	/// carries no state and offers nothing extra to call.
	/// </summary>
	public class Track
    {
        #region 本类仅供程序开发者调用

        #region Field

        /// <summary>
        /// Created once, when the type is first used. Event, Pulse and Soft all call through it,
        /// and EventSyn does too by way of Event, so every send in the process shares this one
        /// instance.
        /// </summary>
        private static TrackClient client = new TrackClient();

        #endregion

        #region Enum

        /// <summary>
        /// Members take implicit values from None = 0 up to Pulse = 5. Inserting a member before
        /// Pulse shifts every later value, which matters to anything that stores or sends these as
        /// numbers. The aliases below equal Click (2) and Show (3), so a comparison cannot tell an
        /// alias from its original. Turning 2 or 3 back into a name may give either spelling.
        /// </summary>
        public enum EventName
        {
            None,
            Logon,
            Click,
            Show,
            Loading,
            Pulse,
            // Names the module trackers of the clients send (012 ReportClick/ReportShow): the click and show events.
            app_module_event = Click,
            app_module_show = Show
        }

        #endregion

        #region Class - SoftEvent

        /// <summary>
        /// Marked serializable so field-based runtime serializers can copy it. Those serializers
        /// key on the private field names, so renaming _comid or the others changes the serialized
        /// form.
        /// </summary>
        [Serializable]
        public class SoftEvent
        {
            #region Field

            #region Private

            private string _comid;
            private string _osid;
            private string _pid;
            private string _pnum;
            private EventName _en;
            private string _et;
            private string _ed;
            #endregion

            #endregion

            #region Constructor(构造函数)

            /// <summary>
            /// Starts every string as empty rather than null and en as None. An event sent with no
            /// further setup therefore carries empty keys and text, not null ones.
            /// </summary>
            public SoftEvent()
            {
                comid = String.Empty;
                osid = String.Empty;
                pid = String.Empty;
                pnum = String.Empty;
                en = EventName.None;
                et = String.Empty;
                ed = String.Empty;
            }

            #endregion

            #region 开发者 - 方法

            /// <summary>
            /// This is the only way to set comid and osid, because their setters are private.
            /// EventSyn calls it with the keys from TrackKeys.Current. Event alone sends whatever
            /// was last set here, or the empty strings from the constructor.
            /// </summary>
            public void SetKey(string comkey, string oskey)
            {
                comid = comkey;
                osid = oskey;
            }
            #endregion

            #region Property

            #region Public

            public string comid
            {
                get
                {
                    return _comid;
                }
                private set
                {
                    _comid = value;
                }
            }
            public string osid
            {
                get
                {
                    return _osid;
                }
                private set
                {
                    _osid = value;
                }
            }
            /// <summary>
            /// pid through ed are plain read-write properties with no checks, so a caller can put
            /// null over the constructor's empty strings.
            /// </summary>
            public string pid
            {
                get
                {
                    return _pid;
                }
                set
                {
                    _pid = value;
                }
            }
            public string pnum
            {
                get
                {
                    return _pnum;
                }
                set
                {
                    _pnum = value;
                }
            }
            public EventName en
            {
                get
                {
                    return this._en;
                }
                set
                {
                    this._en = value;
                }
            }
            public string et
            {
                get
                {
                    return this._et;
                }
                set
                {
                    this._et = value;
                }
            }
            public string ed
            {
                get
                {
                    return this._ed;
                }
                set
                {
                    this._ed = value;
                }
            }

            #endregion

            #endregion

        }

        #endregion

        #region Class - Software

        [Serializable]
        public class Software
        {
            #region Field

            #region Private

            private string _proid;
            private string _sv;
            private Computer _computer;
            private OSystem _osystem;
            #endregion

            #endregion

            #region Constructor(构造函数)

            /// <summary>
            /// Creates the Computer and OSystem parts up front so callers can set their properties
            /// directly without null checks. proid and sv stay null until assigned.
            /// </summary>
            public Software()
            {
                computer = new Computer();
                osystem = new OSystem();
            }

            #endregion

            #region Property

            #region Public

            public string proid
            {
                get
                {
                    return _proid;
                }
                set
                {
                    _proid = value;
                }
            }
            public string sv
            {
                get
                {
                    return _sv;
                }
                set
                {
                    _sv = value;
                }
            }
            public Computer computer
            {
                get
                {
                    return _computer;
                }
                set
                {
                    _computer = value;
                }
            }
            public OSystem osystem
            {
                get
                {
                    return _osystem;
                }
                set
                {
                    _osystem = value;
                }
            }

            #endregion

            #endregion

        }
        #endregion

        #region Class - SoftInfo

        /// <summary>
        /// The body that Soft returns after a registration with status 0. The constructor sets
        /// nothing, so comkey and oskey are null unless the client's result fills them.
        /// </summary>
        [Serializable]
        public class SoftwareInfo
        {
            #region Property

            #region Public

            public string comkey
            {
                get
                {
                    return _comkey;
                }
                set
                {
                    _comkey = value;
                }
            }
            public string oskey
            {
                get
                {
                    return _oskey;
                }
                set
                {
                    _oskey = value;
                }
            }

            #endregion

            #endregion
            #region Field

            #region Private

            private string _comkey;
            private string _oskey;
            #endregion

            #endregion

            #region Constructor(构造函数)

            public SoftwareInfo()
            {
            }

            #endregion
        }

        #endregion

        #region Class - Computer

        /// <summary>
        /// Holds values only. The int properties start at 0 and the strings at null, so an unset
        /// width or count cannot be told apart from a real 0.
        /// </summary>
        [Serializable]
        public class Computer
        {
            #region Field

            #region Private

            private string _c;
            private int _cc;
            private string _m;
            private int _rw;
            private int _rh;
            private string _mac;
            #endregion

            #endregion

            #region Constructor(构造函数)

            public Computer()
            {
            }

            #endregion

            #region Property

            #region Public

            public string c
            {
                get
                {
                    return _c;
                }
                set
                {
                    _c = value;
                }
            }
            public int cc
            {
                get
                {
                    return _cc;
                }
                set
                {
                    _cc = value;
                }
            }
            public string m
            {
                get
                {
                    return _m;
                }
                set
                {
                    _m = value;
                }
            }
            public int rw
            {
                get
                {
                    return _rw;
                }
                set
                {
                    _rw = value;
                }
            }
            public int rh
            {
                get
                {
                    return _rh;
                }
                set
                {
                    _rh = value;
                }
            }
            public string mac
            {
                get
                {
                    return _mac;
                }
                set
                {
                    _mac = value;
                }
            }

            #endregion

            #endregion

        }

        #endregion

        #region Class - OSystem

        /// <summary>
        /// Until set, p is PlatformID.Win32S, the enum's 0 value, bit is 0 and the strings are
        /// null.
        /// </summary>
        [Serializable]
        public class OSystem
        {
            #region Field

            #region Private

            private string _sn;
            private PlatformID _p;
            private int _bit;
            private string _sp;
            private string _v;
            private string _vf;
            private string _f;
            #endregion

            #endregion

            #region Constructor(构造函数)

            public OSystem()
            {
            }

            #endregion

            #region Property

            #region Public

            public string sn
            {
                get
                {
                    return _sn;
                }
                set
                {
                    _sn = value;
                }
            }
            public PlatformID p
            {
                get
                {
                    return _p;
                }
                set
                {
                    _p = value;
                }
            }
            public int bit
            {
                get
                {
                    return _bit;
                }
                set
                {
                    _bit = value;
                }
            }
            public string sp
            {
                get
                {
                    return _sp;
                }
                set
                {
                    _sp = value;
                }
            }
            public string v
            {
                get
                {
                    return _v;
                }
                set
                {
                    _v = value;
                }
            }
            public string vf
            {
                get
                {
                    return _vf;
                }
                set
                {
                    _vf = value;
                }
            }
            public string f
            {
                get
                {
                    return _f;
                }
                set
                {
                    _f = value;
                }
            }

            #endregion

            #endregion

        }

        #endregion

        #region 开发者 - 方法

        #region Public

        /// <summary>
        /// Passes the record straight to the client and stamps no keys. comid and osid are whatever
        /// SetKey last wrote, or empty; EventSyn fills them first.
        /// </summary>
        public static void Event(SoftEvent data)
        {
            client.SendEvent(data);
        }

        /// <summary>
        /// Sends a heartbeat with no data from the caller. Any event content is left to the client;
        /// the server's answer goes back to the caller (SdkInitialize hands it to PulseCallback).
        /// </summary>
        public static Result Pulse()
        {
            // Returns the client's Result unchanged and checks no status, unlike Soft, so the
            // caller must read the status itself.
            return client.SendPulse();
        }

        /// <summary>
        /// Registers the record through the shared client. Any nonzero status is turned into null,
        /// so the caller sees either the body or null and never the status or the reason. For
        /// example, status 3 gives null. A status of 0 with a null body also gives null, so a null
        /// return does not prove the call failed.
        /// </summary>
        public static SoftwareInfo Soft(Software data)
        {
            Result<SoftwareInfo> result = client.RegisterSoft(data);
            if (result.status != 0)
            {
                return null;
            }
            return result.body;
        }

        #endregion

        #region Internal

        /// <summary>
        /// Public even though it sits under Internal. It overwrites any keys already on data and
        /// then goes through Event. The caller's own object is changed, so it still holds the
        /// stamped keys after the call. A null data throws at SetKey before anything is sent.
        /// </summary>
        public static void EventSyn(SoftEvent data)
        {
            data.SetKey(TrackKeys.Current.GetComKey(), TrackKeys.Current.GetOsKey());
            Event(data);
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Does nothing, since all working members are static.
        /// </summary>
        public Track()
        {
        }
    }
}
