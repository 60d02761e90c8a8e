// The data store's hooks on the built Download (058): the events 021's DataManager subscribes to, in the form
// of the left-out 009 twin (Download.OtherReports.cs). Static, so a subscription applies to every Download instance.
using System;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download
    {
        public static event DataRoutedEventHandler<long> InsertSelectGroupEditEvent;
        public static event DataRoutedEventHandler<long> InsertSelectIdeaEditEvent;
        public static event DataRoutedEventHandler<long> InsertSelectKeywordEditEvent;
        public static event DataRoutedEventHandler<long> InsertSelectPlanEditEvent;
        public static event DataRoutedEventHandler<long> InsertSelectComponentEditEvent;
        public static event Func<Auth, long[], bool, int> DeleteTagEvent;
        public static event DataRoutedEventHandler<long> InsertSelectProcedualIdeaEditEvent;

        // The call 033 TestWindow makes, in the 009 twin's form: the keyword hook's answer, 0 with no ids or no handler.
        public static int InsertSelectKeywordEdit(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return InsertSelectKeywordEditEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
