/*
 * Creates one shared DataMethods and one DataCache in the static constructor. It then connects the
 * DataMethods handlers to static events raised elsewhere, so history tasks, task records, video
 * uploads and text materials are all handled by that one instance.
 */
using QuaveNor.Ellanix;

namespace Prilarix.Data.V3.Ellanix
{
    public class DataManager
    {
        private static readonly DataMethods _dataMethods;
        private static readonly DataCache _dataCache;

        /// <summary>
        /// 数据库操作器
        /// </summary>
        public static DataMethods Methods { get => _dataMethods; }
        /// <summary>
        /// 全局缓存
        /// </summary>
        public static DataCache Cache { get => _dataCache; }

        static DataManager()
        {
            _dataMethods = new DataMethods();
            _dataCache = new DataCache();
        }

        /// <summary>
        /// Each call adds every handler again, and a C# event invokes each subscription, so calling
        /// Init twice makes each handler run twice per raised event.
        /// </summary>
        public static void Init()
        {
            QuaveNor.Ellanix.V4.HistoryTask.ListEvent += _dataMethods.ListEvent;
            QuaveNor.Ellanix.V4.HistoryTask.EditEvent += _dataMethods.EditEvent;
            QuaveNor.Ellanix.V4.HistoryTask.AsynEditEvent += _dataMethods.AsynEditEvent;
            QuaveNor.Ellanix.V4.HistoryTask.DeleteEvent += _dataMethods.DeleteEvent;

            QuaveNor.Ellanix.UploadVideo.UploadVideoEvent += _dataMethods.UploadVideoMaterialEvent;
            QuaveNor.Ellanix.UploadVideo.VideoEvent += _dataMethods.VideoMaterialEvent;

            // Task records reuse the same list, edit and delete handlers that history tasks use
            // above.
            QuaveNor.Ellanix.TaskRecord.ListEvent += _dataMethods.ListEvent;
            QuaveNor.Ellanix.TaskRecord.EditEvent += _dataMethods.EditEvent;
            QuaveNor.Ellanix.TaskRecord.AsynEditEvent += _dataMethods.AsynEditEvent;
            QuaveNor.Ellanix.TaskRecord.DeleteEvent += _dataMethods.DeleteEvent;

            QuaveNor.Ellanix.Material.TextListEvent += _dataMethods.TextListEvent;
            QuaveNor.Ellanix.Material.TextEditEvent += _dataMethods.TextEditEvent;
            QuaveNor.Ellanix.Material.TextDeleteEvent += _dataMethods.TextDeleteEvent;
        }
    }
}
