/*
 * Events for the data collections are exposed here, and each subscription or unsubscription is
 * applied to its delegate field without taking a lock. Every event's add and remove accessor
 * passes its backing field by ref to one of two generic helpers. Each helper reads the field,
 * builds a new delegate with Delegate.Combine or Delegate.Remove, and publishes it with
 * Interlocked.CompareExchange. If another thread changed the field in the meantime, the helper
 * retries. Concurrent subscribers therefore never overwrite each other's handlers.
 */
using Prilarix.Data;
using QuaveNor.Baidu;
using QuaveNor.Toutiao;
using QuaveNor.Lanmenia;
using QuaveNor.Kuaishou;
using QuaveNor.QH360;
using QuaveNor.Sogou;
using QuaveNor.Tencent;
using System;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Each event below follows this pattern, so handler lists are changed by the shared
        /// helpers rather than by the compiler-generated accessors.
        /// </summary>
        internal event InterestTagsInfo_AddArray_Event InterestTagsInfoAddArrayEvent
        {
            add { AddEventHandler(ref InterestTagsInfo_AddArrayEvent, value); }
            remove { RemoveEventHandler(ref InterestTagsInfo_AddArrayEvent, value); }
        }

        internal event InterestTagsInfo_UpdateArray_Event InterestTagsInfoUpdateArrayEvent
        {
            add { AddEventHandler(ref InterestTagsInfo_UpdateArrayEvent, value); }
            remove { RemoveEventHandler(ref InterestTagsInfo_UpdateArrayEvent, value); }
        }

        internal event InterestTagsInfo_DeleteArray_Event InterestTagsInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref InterestTagsInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref InterestTagsInfo_DeleteArrayEvent, value); }
        }

        internal event FlowPackageInfo_DeleteArray_Event FlowPackageInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref FlowPackageInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref FlowPackageInfo_DeleteArrayEvent, value); }
        }

        internal event FlowPackageInfo_AddArray_Event FlowPackageInfoAddArrayEvent
        {
            add { AddEventHandler(ref FlowPackageInfo_AddArrayEvent, value); }
            remove { RemoveEventHandler(ref FlowPackageInfo_AddArrayEvent, value); }
        }

        internal event FlowPackageInfo_UpdateArray_Event FlowPackageInfoUpdateArrayEvent
        {
            add { AddEventHandler(ref FlowPackageInfo_UpdateArrayEvent, value); }
            remove { RemoveEventHandler(ref FlowPackageInfo_UpdateArrayEvent, value); }
        }

        internal event AdConvertInfo_AddArray_Event AdConvertInfoAddArrayEvent
        {
            add { AddEventHandler(ref AdConvertInfo_AddArrayEvent, value); }
            remove { RemoveEventHandler(ref AdConvertInfo_AddArrayEvent, value); }
        }

        internal event AdConvertInfo_UpdateArray_Event AdConvertInfoUpdateArrayEvent
        {
            add { AddEventHandler(ref AdConvertInfo_UpdateArrayEvent, value); }
            remove { RemoveEventHandler(ref AdConvertInfo_UpdateArrayEvent, value); }
        }

        internal event AdConvertInfo_DeleteArray_Event AdConvertInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref AdConvertInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref AdConvertInfo_DeleteArrayEvent, value); }
        }

        internal event AppManagementInfo_AddArray_Event AppManagementInfoAddArrayEvent
        {
            add { AddEventHandler(ref AppManagementInfo_AddArrayEvent, value); }
            remove { RemoveEventHandler(ref AppManagementInfo_AddArrayEvent, value); }
        }

        internal event AppManagementInfo_DeleteArray_Event AppManagementInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref AppManagementInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref AppManagementInfo_DeleteArrayEvent, value); }
        }

        internal event ImageInfo_DeleteArray_Event ImageInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref ImageInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref ImageInfo_DeleteArrayEvent, value); }
        }

        internal event VideosInfo_DeleteArray_Event VideosInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref VideosInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref VideosInfo_DeleteArrayEvent, value); }
        }

        internal event SiteList_AddArray_Event SiteListAddArrayEvent
        {
            add { AddEventHandler(ref SiteList_AddArrayEvent, value); }
            remove { RemoveEventHandler(ref SiteList_AddArrayEvent, value); }
        }

        internal event DmpDataCustomAudience_DeleteArray_Event DmpDataCustomAudienceDeleteArrayEvent
        {
            add { AddEventHandler(ref DmpDataCustomAudience_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref DmpDataCustomAudience_DeleteArrayEvent, value); }
        }

        internal event DataSourceInfo_DeleteArray_Event DataSourceInfoDeleteArrayEvent
        {
            add { AddEventHandler(ref DataSourceInfo_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref DataSourceInfo_DeleteArrayEvent, value); }
        }

        /// <summary>
        /// The ImageTtMd5 delegate types share their names with their backing fields, and inside
        /// the class the simple name in the ref argument resolves to the field.
        /// </summary>
        internal event ImageTtMd5_AddArrayEvent ImageTtMd5AddArrayEvent
        {
            add { AddEventHandler(ref ImageTtMd5_AddArrayEvent, value); }
            remove { RemoveEventHandler(ref ImageTtMd5_AddArrayEvent, value); }
        }

        internal event ImageTtMd5_DeleteArrayEvent ImageTtMd5DeleteArrayEvent
        {
            add { AddEventHandler(ref ImageTtMd5_DeleteArrayEvent, value); }
            remove { RemoveEventHandler(ref ImageTtMd5_DeleteArrayEvent, value); }
        }

        internal event ImageTtMd5_ListArrayEvent ImageTtMd5ListArrayEvent
        {
            add { AddEventHandler(ref ImageTtMd5_ListArrayEvent, value); }
            remove { RemoveEventHandler(ref ImageTtMd5_ListArrayEvent, value); }
        }

        /// <summary>
        /// Appends a handler to the delegate field atomically. The loop ends only when the field
        /// still holds the value the combined delegate was built from.
        /// </summary>
        private static void AddEventHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T original;
            do
            {
                original = current;
                // The casts through object let a class-constrained type parameter convert to and
                // from Delegate, and a non-delegate T would fail here with InvalidCastException.
                // Combine with a null original yields value itself, so the first subscriber simply
                // becomes the field's delegate.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)original, (Delegate)(object)value);
                // For example, suppose the field holds h1 and this thread builds h1+h3 while
                // another thread stores h1+h2. The exchange then finds h1+h2, which is not h1, so
                // nothing is written and h1+h2 comes back. The next pass combines onto it and ends
                // with h1+h2+h3.
                current = Interlocked.CompareExchange(ref field, combined, original);
            } while (current != original);
        }

        /// <summary>
        /// Removes a handler atomically with the same read, rebuild and compare-exchange retry loop
        /// as the add helper, so concurrent removals and additions are not lost.
        /// </summary>
        private static void RemoveEventHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T original;
            do
            {
                original = current;
                // Delegate.Remove drops the last occurrence of value's invocation list. It returns
                // original unchanged when value is absent or null, and returns null when the
                // removed handler was the only one, which leaves the event with no subscribers.
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)original, (Delegate)(object)value);
                // A mismatch means another thread changed the field first, so the removal is
                // recomputed against the value now stored.
                current = Interlocked.CompareExchange(ref field, remaining, original);
            } while (current != original);
        }
    }
}
