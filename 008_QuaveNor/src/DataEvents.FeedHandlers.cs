/*
 * Adds and removes handlers on many delegate fields of DataEvents without taking locks, one field
 * per method, each method using the same compare-and-swap retry loop. A call reads the field,
 * builds a new invocation list with Delegate.Combine or Delegate.Remove, and publishes it with
 * Interlocked.CompareExchange only if the field still holds the list it started from; otherwise it
 * retries from the newer list. Delegates are immutable, so a published list never changes
 * afterwards. Concurrent callers on different threads therefore cannot overwrite each other's
 * additions or removals.
 */
using Prilarix.Common;
using Prilarix.Data;
using System;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Removes value from the field's invocation list. If value is absent, Delegate.Remove
        /// returns the list unchanged, the exchange writes the same reference back, and the loop
        /// ends after one pass. If value was the only handler, the field becomes null.
        /// </summary>
        internal void UnsubscribeVideoBfInfoUpdate(VideoBfInfo_UpdateArrayEvent value)
        {
            // Snapshot of the field taken before the loop. It may already be stale when it is
            // used, and the exchange below detects that.
            VideoBfInfo_UpdateArrayEvent current = VideoBfInfo_UpdateArrayEvent;
            VideoBfInfo_UpdateArrayEvent previous;
            do
            {
                // Records which list this pass starts from. The exchange must still find exactly
                // this list in the field for its write to go through.
                previous = current;
                // Builds a new list instead of editing the old one. With list [A, B, A] and value
                // A, Remove drops only the last match and gives [A, B].
                var updated = (VideoBfInfo_UpdateArrayEvent)Delegate.Remove(previous, value);
                // Writes updated only if the field still refers to previous, and returns whatever
                // the field held. Trace: this thread reads [A, B]; another thread publishes [A, B,
                // C]; the exchange finds [A, B, C], writes nothing and returns it. The next pass
                // then removes from [A, B, C], so C is kept.
                current = Interlocked.CompareExchange(ref VideoBfInfo_UpdateArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Appends value after the existing handlers, so handlers run in the order their
        /// subscriptions succeeded. On a null field Delegate.Combine returns value itself, so the
        /// first subscriber becomes the whole list.
        /// </summary>
        internal void SubscribeImageBfInfoAdd(ImageBfInfo_AddArrayEvent value)
        {
            ImageBfInfo_AddArrayEvent current = ImageBfInfo_AddArrayEvent;
            ImageBfInfo_AddArrayEvent previous;
            do
            {
                previous = current;
                // Subscribing the same handler twice is allowed: [A] plus A gives [A, A], and A
                // then runs twice per invocation until it is unsubscribed twice.
                var updated = (ImageBfInfo_AddArrayEvent)Delegate.Combine(previous, value);
                // The comparison is by reference, not by delegate equality. A different list
                // object with equal contents still counts as a change and forces a retry, which
                // the ReferenceEquals loop condition matches.
                current = Interlocked.CompareExchange(ref ImageBfInfo_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Removal matches handlers by target and method, so the caller must pass a delegate equal
        /// to the one subscribed. A fresh lambda closing over different state will not match and
        /// leaves the list as it was.
        /// </summary>
        internal void UnsubscribeImageBfInfoAdd(ImageBfInfo_AddArrayEvent value)
        {
            ImageBfInfo_AddArrayEvent current = ImageBfInfo_AddArrayEvent;
            ImageBfInfo_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfInfo_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// A null value causes no change: Combine returns the existing list unchanged and the
        /// exchange stores it back.
        /// </summary>
        internal void SubscribeImageBfInfoUpdate(ImageBfInfo_UpdateArrayEvent value)
        {
            ImageBfInfo_UpdateArrayEvent current = ImageBfInfo_UpdateArrayEvent;
            ImageBfInfo_UpdateArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_UpdateArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfInfo_UpdateArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// If value is itself a multicast list, Remove deletes it only where its handlers appear as
        /// one contiguous run. For example, [A, B, C] minus [B, C] gives [A], while [A, B, C] minus
        /// [A, C] changes nothing.
        /// </summary>
        internal void UnsubscribeImageBfInfoUpdate(ImageBfInfo_UpdateArrayEvent value)
        {
            ImageBfInfo_UpdateArrayEvent current = ImageBfInfo_UpdateArrayEvent;
            ImageBfInfo_UpdateArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_UpdateArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfInfo_UpdateArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// If value is multicast, all of its handlers are appended in their own order: [A] plus [B,
        /// C] gives [A, B, C].
        /// </summary>
        internal void SubscribeVideoCoverImageAdd(VideoCoverImage_AddArrayEvent value)
        {
            VideoCoverImage_AddArrayEvent current = VideoCoverImage_AddArrayEvent;
            VideoCoverImage_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_AddArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VideoCoverImage_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// After the last handler is removed the field is null. A later SubscribeVideoCoverImageAdd
        /// then starts a fresh list through Combine(null, value).
        /// </summary>
        internal void UnsubscribeVideoCoverImageAdd(VideoCoverImage_AddArrayEvent value)
        {
            VideoCoverImage_AddArrayEvent current = VideoCoverImage_AddArrayEvent;
            VideoCoverImage_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VideoCoverImage_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// No lock is taken, so under contention a call may run the loop several times and discard
        /// each unpublished list. Every failed pass means another caller's write on this field
        /// succeeded.
        /// </summary>
        internal void SubscribeCrowdFeedInfoDelete(CrowdFeedInfo_DeleteArrayEvent value)
        {
            CrowdFeedInfo_DeleteArrayEvent current = CrowdFeedInfo_DeleteArrayEvent;
            CrowdFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (CrowdFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref CrowdFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Readers that copied the field earlier keep the list they copied. A handler removed here
        /// can therefore still be called once more through such a copy.
        /// </summary>
        internal void UnsubscribeCrowdFeedInfoDelete(CrowdFeedInfo_DeleteArrayEvent value)
        {
            CrowdFeedInfo_DeleteArrayEvent current = CrowdFeedInfo_DeleteArrayEvent;
            CrowdFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (CrowdFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref CrowdFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// The cast holds because both operands have the same delegate type, so Combine returns
        /// that type.
        /// </summary>
        internal void SubscribeAtpFeedInfoDelete(AtpFeedInfo_DeleteArrayEvent value)
        {
            AtpFeedInfo_DeleteArrayEvent current = AtpFeedInfo_DeleteArrayEvent;
            AtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (AtpFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref AtpFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// The local previous is needed because current is overwritten by the exchange's return
        /// value. The loop condition compares the two to tell a successful write from a lost race.
        /// </summary>
        internal void UnsubscribeAtpFeedInfoDelete(AtpFeedInfo_DeleteArrayEvent value)
        {
            AtpFeedInfo_DeleteArrayEvent current = AtpFeedInfo_DeleteArrayEvent;
            AtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (AtpFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref AtpFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Each pass allocates a new list holding all existing handlers plus value. The cost grows
        /// with the number of handlers and is paid again on every retry.
        /// </summary>
        internal void SubscribeWtpFeedInfoDelete(WtpFeedInfo_DeleteArrayEvent value)
        {
            WtpFeedInfo_DeleteArrayEvent current = WtpFeedInfo_DeleteArrayEvent;
            WtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (WtpFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref WtpFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Subscribe and unsubscribe calls on this field may run at the same time on different
        /// threads. Whichever exchange lands second rebuilds from the first one's result, so both
        /// changes take effect.
        /// </summary>
        internal void UnsubscribeWtpFeedInfoDelete(WtpFeedInfo_DeleteArrayEvent value)
        {
            WtpFeedInfo_DeleteArrayEvent current = WtpFeedInfo_DeleteArrayEvent;
            WtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (WtpFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref WtpFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Interlocked.CompareExchange needs the field itself by ref, so this pattern works only on
        /// a field, not on a property wrapping it.
        /// </summary>
        internal void SubscribeCustomMpInfoDelete(CustomMPInfo_DeleteArrayEvent value)
        {
            CustomMPInfo_DeleteArrayEvent current = CustomMPInfo_DeleteArrayEvent;
            CustomMPInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (CustomMPInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref CustomMPInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Interlocked operations act as full memory fences. A list published by a successful
        /// exchange is therefore seen whole by readers on other threads.
        /// </summary>
        internal void UnsubscribeCustomMpInfoDelete(CustomMPInfo_DeleteArrayEvent value)
        {
            CustomMPInfo_DeleteArrayEvent current = CustomMPInfo_DeleteArrayEvent;
            CustomMPInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (CustomMPInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref CustomMPInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Same steps as SubscribeImageBfInfoAdd, applied to OcpcTransFeedInfo_DeleteArrayEvent. A
        /// handler added here is removed only through UnsubscribeOcpcTransFeedInfoDelete.
        /// </summary>
        internal void SubscribeOcpcTransFeedInfoDelete(OcpcTransFeedInfo_DeleteArrayEvent value)
        {
            OcpcTransFeedInfo_DeleteArrayEvent current = OcpcTransFeedInfo_DeleteArrayEvent;
            OcpcTransFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (OcpcTransFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref OcpcTransFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// With duplicates present, only the last matching occurrence of value is removed per call.
        /// </summary>
        internal void UnsubscribeOcpcTransFeedInfoDelete(OcpcTransFeedInfo_DeleteArrayEvent value)
        {
            OcpcTransFeedInfo_DeleteArrayEvent current = OcpcTransFeedInfo_DeleteArrayEvent;
            OcpcTransFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (OcpcTransFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref OcpcTransFeedInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// The loop is lock-free but not wait-free: a caller never blocks, but under constant
        /// contention a single call can keep retrying.
        /// </summary>
        internal void SubscribeVideoBfInfoDelete(VideoBfInfo_DeleteArrayEvent value)
        {
            VideoBfInfo_DeleteArrayEvent current = VideoBfInfo_DeleteArrayEvent;
            VideoBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Trace with [A, B] and two threads removing A and B at once: one exchange lands first,
        /// and the other finds the changed field and retries from [A] or [B]. The field ends null.
        /// </summary>
        internal void UnsubscribeVideoBfInfoDelete(VideoBfInfo_DeleteArrayEvent value)
        {
            VideoBfInfo_DeleteArrayEvent current = VideoBfInfo_DeleteArrayEvent;
            VideoBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Usually finishes in one pass. The exchange fails only if another thread wrote this same
        /// field between the read and the exchange; writes to other fields of the class never cause
        /// a retry here.
        /// </summary>
        internal void SubscribeImageBfInfoDelete(ImageBfInfo_DeleteArrayEvent value)
        {
            ImageBfInfo_DeleteArrayEvent current = ImageBfInfo_DeleteArrayEvent;
            ImageBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Equality is by target and method. A handler subscribed as a method group on some object
        /// can be removed with the same method group on that object, because the new delegate
        /// compares equal.
        /// </summary>
        internal void UnsubscribeImageBfInfoDelete(ImageBfInfo_DeleteArrayEvent value)
        {
            ImageBfInfo_DeleteArrayEvent current = ImageBfInfo_DeleteArrayEvent;
            ImageBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfInfo_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// The updated list is always built from previous, never from the field directly. Each
        /// write is therefore checked against the exact list it extends.
        /// </summary>
        internal void SubscribeVideoCoverImageDelete(VideoCoverImage_DeleteArrayEvent value)
        {
            VideoCoverImage_DeleteArrayEvent current = VideoCoverImage_DeleteArrayEvent;
            VideoCoverImage_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VideoCoverImage_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Removing value keeps the remaining handlers in their original relative order: [A, B, C]
        /// minus B gives [A, C].
        /// </summary>
        internal void UnsubscribeVideoCoverImageDelete(VideoCoverImage_DeleteArrayEvent value)
        {
            VideoCoverImage_DeleteArrayEvent current = VideoCoverImage_DeleteArrayEvent;
            VideoCoverImage_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VideoCoverImage_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Appends value to ImageBfMd5_AddArrayEvent using the same read, Combine and exchange
        /// loop, retrying until no other write intervenes.
        /// </summary>
        internal void SubscribeImageBfMd5Add(ImageBfMd5_AddArrayEvent value)
        {
            ImageBfMd5_AddArrayEvent current = ImageBfMd5_AddArrayEvent;
            ImageBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_AddArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Unsubscribing once a handler that was subscribed twice leaves one copy: [A, A] minus A
        /// gives [A].
        /// </summary>
        internal void UnsubscribeImageBfMd5Add(ImageBfMd5_AddArrayEvent value)
        {
            ImageBfMd5_AddArrayEvent current = ImageBfMd5_AddArrayEvent;
            ImageBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Can be called from several threads at once. Concurrent subscribers all end up in the
        /// list, in the order their exchanges succeeded.
        /// </summary>
        internal void SubscribeImageBfMd5Delete(ImageBfMd5_DeleteArrayEvent value)
        {
            ImageBfMd5_DeleteArrayEvent current = ImageBfMd5_DeleteArrayEvent;
            ImageBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// With a null value, Remove returns the list unchanged, so the call leaves the field as it
        /// was.
        /// </summary>
        internal void UnsubscribeImageBfMd5Delete(ImageBfMd5_DeleteArrayEvent value)
        {
            ImageBfMd5_DeleteArrayEvent current = ImageBfMd5_DeleteArrayEvent;
            ImageBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Handlers run in the order their exchanges succeeded. Under contention that order can
        /// differ from the order in which the calls started.
        /// </summary>
        internal void SubscribeImageBfMd5List(ImageBfMd5_ListArrayEvent value)
        {
            ImageBfMd5_ListArrayEvent current = ImageBfMd5_ListArrayEvent;
            ImageBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_ListArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_ListArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// The exchange returns the field's prior value whether or not it wrote. That is why
        /// current is reassigned on every pass, and it drives the next attempt.
        /// </summary>
        internal void UnsubscribeImageBfMd5List(ImageBfMd5_ListArrayEvent value)
        {
            ImageBfMd5_ListArrayEvent current = ImageBfMd5_ListArrayEvent;
            ImageBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_ListArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_ListArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// A handler stays attached until it is removed through UnsubscribeVideoBfMd5Add. Until
        /// then its target object stays reachable through this field for as long as the DataEvents
        /// instance is.
        /// </summary>
        internal void SubscribeVideoBfMd5Add(VideoBfMd5_AddArrayEvent value)
        {
            VideoBfMd5_AddArrayEvent current = VideoBfMd5_AddArrayEvent;
            VideoBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_AddArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfMd5_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Once the exchange succeeds, the new list no longer references the removed handler or its
        /// target object.
        /// </summary>
        internal void UnsubscribeVideoBfMd5Add(VideoBfMd5_AddArrayEvent value)
        {
            VideoBfMd5_AddArrayEvent current = VideoBfMd5_AddArrayEvent;
            VideoBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfMd5_AddArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Appends value after any handlers already on VideoBfMd5_DeleteArrayEvent, using the same
        /// retry loop.
        /// </summary>
        internal void SubscribeVideoBfMd5Delete(VideoBfMd5_DeleteArrayEvent value)
        {
            VideoBfMd5_DeleteArrayEvent current = VideoBfMd5_DeleteArrayEvent;
            VideoBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfMd5_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Removal matches from the end of the list, so with duplicates the most recently added
        /// copy goes first.
        /// </summary>
        internal void UnsubscribeVideoBfMd5Delete(VideoBfMd5_DeleteArrayEvent value)
        {
            VideoBfMd5_DeleteArrayEvent current = VideoBfMd5_DeleteArrayEvent;
            VideoBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfMd5_DeleteArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Starts from whatever list the field holds at the moment of the read, including null
        /// before the first subscription.
        /// </summary>
        internal void SubscribeVideoBfMd5List(VideoBfMd5_ListArrayEvent value)
        {
            VideoBfMd5_ListArrayEvent current = VideoBfMd5_ListArrayEvent;
            VideoBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_ListArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfMd5_ListArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// When another thread changes the field mid-call, this pass's result is discarded and
        /// Remove runs again on the newer list. A handler added concurrently is therefore not lost.
        /// </summary>
        internal void UnsubscribeVideoBfMd5List(VideoBfMd5_ListArrayEvent value)
        {
            VideoBfMd5_ListArrayEvent current = VideoBfMd5_ListArrayEvent;
            VideoBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_ListArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VideoBfMd5_ListArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Appends value to ImageBfMd5_DetailListArrayEvent with the same retry loop. The new list
        /// becomes visible to readers only once the exchange succeeds, never half-built.
        /// </summary>
        internal void SubscribeImageBfMd5DetailList(ImageBfMd5_DetailListArrayEvent value)
        {
            ImageBfMd5_DetailListArrayEvent current = ImageBfMd5_DetailListArrayEvent;
            ImageBfMd5_DetailListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_DetailListArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ImageBfMd5_DetailListArrayEvent, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }
    }
}
