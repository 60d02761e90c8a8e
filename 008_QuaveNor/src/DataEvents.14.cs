using Prilarix.Common;
using Prilarix.Data;
using System;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Every Subscribe and Unsubscribe method here uses the same lock-free pattern. It reads
        /// the handler field, builds a new delegate from that snapshot, and publishes it with
        /// CompareExchange. If another thread changed the field in between, it retries, so no
        /// concurrent registration is lost.
        /// </summary>
        internal void UnsubscribeVideoBfInfoUpdate(VideoBfInfo_UpdateArrayEvent value)
        {
            // This is a plain read and may see an older value. That only costs one failed
            // CompareExchange, because the loop then continues from the value actually stored.
            VideoBfInfo_UpdateArrayEvent current = eJ07fgm6mA;
            VideoBfInfo_UpdateArrayEvent previous;
            do
            {
                // After a failed exchange, current holds the other thread's list. Resetting
                // previous here makes the next attempt compare against that list and not the stale
                // one.
                previous = current;
                // Remove takes out the last occurrence of value's invocation list. If value is
                // null or not registered, the list comes back unchanged and the loop exits after
                // one exchange. Removing the only handler yields null.
                var updated = (VideoBfInfo_UpdateArrayEvent)Delegate.Remove(previous, value);
                // CompareExchange stores updated only if the field still holds exactly previous,
                // and it always returns what the field held before the call. A return equal to
                // previous means this thread's write took effect. Anything else means another
                // thread wrote first, and that returned value becomes the next snapshot.
                current = Interlocked.CompareExchange(ref eJ07fgm6mA, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Registration does not check for duplicates. Subscribing the same handler twice makes it
        /// run twice per notification, and it needs two Unsubscribe calls to remove it.
        /// </summary>
        internal void SubscribeImageBfInfoAdd(ImageBfInfo_AddArrayEvent value)
        {
            ImageBfInfo_AddArrayEvent current = to87FW35E7;
            ImageBfInfo_AddArrayEvent previous;
            do
            {
                previous = current;
                // Combine with a null field returns value itself, so the first subscriber needs no
                // special case. Combine with a null value returns previous, which turns the call
                // into a no-op.
                var updated = (ImageBfInfo_AddArrayEvent)Delegate.Combine(previous, value);
                // The loop test uses ReferenceEquals rather than ==. Delegate == compares
                // invocation lists by content, so a different instance with an equal list would
                // end the loop even though CompareExchange, which compares references, did not
                // write.
                current = Interlocked.CompareExchange(ref to87FW35E7, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeImageBfInfoAdd(ImageBfInfo_AddArrayEvent value)
        {
            ImageBfInfo_AddArrayEvent current = to87FW35E7;
            ImageBfInfo_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_AddArrayEvent)Delegate.Remove(previous, value);
                // Removing from a field that is already null gives null. The exchange then writes
                // null over null and returns at once.
                current = Interlocked.CompareExchange(ref to87FW35E7, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeImageBfInfoUpdate(ImageBfInfo_UpdateArrayEvent value)
        {
            ImageBfInfo_UpdateArrayEvent current = QtC7nJMLyN;
            ImageBfInfo_UpdateArrayEvent previous;
            do
            {
                previous = current;
                // Delegates are immutable, so Combine and Remove return new instances and never
                // alter previous. Code that copied the field before invoking keeps calling its own
                // snapshot even while the field is replaced.
                var updated = (ImageBfInfo_UpdateArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref QtC7nJMLyN, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeImageBfInfoUpdate(ImageBfInfo_UpdateArrayEvent value)
        {
            ImageBfInfo_UpdateArrayEvent current = QtC7nJMLyN;
            ImageBfInfo_UpdateArrayEvent previous;
            do
            {
                previous = current;
                // Unsubscribing during a notification does not stop that notification. A caller
                // already iterating a copied snapshot may still reach the removed handler once.
                var updated = (ImageBfInfo_UpdateArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref QtC7nJMLyN, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeVideoCoverImageAdd(VideoCoverImage_AddArrayEvent value)
        {
            VideoCoverImage_AddArrayEvent current = zPw79HT1sb;
            VideoCoverImage_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_AddArrayEvent)Delegate.Combine(previous, value);
                // Worked example: the field holds [A, B]. This thread adds C while another removes
                // A. If the other thread publishes [B] first, this exchange returns [B], which
                // differs from [A, B]. The next pass combines [B] with C and publishes [B, C], so
                // both changes survive.
                current = Interlocked.CompareExchange(ref zPw79HT1sb, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeVideoCoverImageAdd(VideoCoverImage_AddArrayEvent value)
        {
            VideoCoverImage_AddArrayEvent current = zPw79HT1sb;
            VideoCoverImage_AddArrayEvent previous;
            do
            {
                previous = current;
                // Worked example: with [A, B, A] registered, removing A gives [A, B], so one call
                // undoes only one registration.
                var updated = (VideoCoverImage_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref zPw79HT1sb, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeCrowdFeedInfoDelete(CrowdFeedInfo_DeleteArrayEvent value)
        {
            CrowdFeedInfo_DeleteArrayEvent current = k4x7Y8sCgr;
            CrowdFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                // The cast cannot fail here, because both operands have the same delegate type.
                // Combine and Remove return that type even though their declared result is
                // Delegate.
                var updated = (CrowdFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref k4x7Y8sCgr, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeCrowdFeedInfoDelete(CrowdFeedInfo_DeleteArrayEvent value)
        {
            CrowdFeedInfo_DeleteArrayEvent current = k4x7Y8sCgr;
            CrowdFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                // Remove matches by delegate equality, meaning the same target and method. A
                // separately created delegate for the same instance method therefore removes the
                // earlier registration.
                var updated = (CrowdFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref k4x7Y8sCgr, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeAtpFeedInfoDelete(AtpFeedInfo_DeleteArrayEvent value)
        {
            AtpFeedInfo_DeleteArrayEvent current = AUB7blpin7;
            AtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                // There is no retry limit. Each failed exchange means some other thread's change
                // succeeded, so the group as a whole keeps making progress under contention.
                var updated = (AtpFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref AUB7blpin7, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeAtpFeedInfoDelete(AtpFeedInfo_DeleteArrayEvent value)
        {
            AtpFeedInfo_DeleteArrayEvent current = AUB7blpin7;
            AtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (AtpFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref AUB7blpin7, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeWtpFeedInfoDelete(WtpFeedInfo_DeleteArrayEvent value)
        {
            WtpFeedInfo_DeleteArrayEvent current = LRb7NrQ08q;
            WtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (WtpFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                // Combine appends value to the end of the invocation list. When the field is
                // invoked, handlers run in the order they were subscribed.
                current = Interlocked.CompareExchange(ref LRb7NrQ08q, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeWtpFeedInfoDelete(WtpFeedInfo_DeleteArrayEvent value)
        {
            WtpFeedInfo_DeleteArrayEvent current = LRb7NrQ08q;
            WtpFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (WtpFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref LRb7NrQ08q, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeCustomMpInfoDelete(CustomMPInfo_DeleteArrayEvent value)
        {
            CustomMPInfo_DeleteArrayEvent current = xrx75TqCck;
            CustomMPInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (CustomMPInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                // A subscription made here becomes visible only after the exchange succeeds. An
                // invocation that read the field earlier will not call the new handler.
                current = Interlocked.CompareExchange(ref xrx75TqCck, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeCustomMpInfoDelete(CustomMPInfo_DeleteArrayEvent value)
        {
            CustomMPInfo_DeleteArrayEvent current = xrx75TqCck;
            CustomMPInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (CustomMPInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref xrx75TqCck, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeOcpcTransFeedInfoDelete(OcpcTransFeedInfo_DeleteArrayEvent value)
        {
            OcpcTransFeedInfo_DeleteArrayEvent current = FLw7cdG6oe;
            OcpcTransFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (OcpcTransFeedInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref FLw7cdG6oe, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeOcpcTransFeedInfoDelete(OcpcTransFeedInfo_DeleteArrayEvent value)
        {
            OcpcTransFeedInfo_DeleteArrayEvent current = FLw7cdG6oe;
            OcpcTransFeedInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (OcpcTransFeedInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref FLw7cdG6oe, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeVideoBfInfoDelete(VideoBfInfo_DeleteArrayEvent value)
        {
            VideoBfInfo_DeleteArrayEvent current = Jhx7Gxut6O;
            VideoBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                // The same rules apply on every pass: null value is a no-op, duplicates stack, and
                // concurrent writers are merged through the retry.
                current = Interlocked.CompareExchange(ref Jhx7Gxut6O, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeVideoBfInfoDelete(VideoBfInfo_DeleteArrayEvent value)
        {
            VideoBfInfo_DeleteArrayEvent current = Jhx7Gxut6O;
            VideoBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref Jhx7Gxut6O, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeImageBfInfoDelete(ImageBfInfo_DeleteArrayEvent value)
        {
            ImageBfInfo_DeleteArrayEvent current = VLx7BX5U4t;
            ImageBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref VLx7BX5U4t, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeImageBfInfoDelete(ImageBfInfo_DeleteArrayEvent value)
        {
            ImageBfInfo_DeleteArrayEvent current = VLx7BX5U4t;
            ImageBfInfo_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfInfo_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref VLx7BX5U4t, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeVideoCoverImageDelete(VideoCoverImage_DeleteArrayEvent value)
        {
            VideoCoverImage_DeleteArrayEvent current = ohZ7AYp7lM;
            VideoCoverImage_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ohZ7AYp7lM, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeVideoCoverImageDelete(VideoCoverImage_DeleteArrayEvent value)
        {
            VideoCoverImage_DeleteArrayEvent current = ohZ7AYp7lM;
            VideoCoverImage_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoCoverImage_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ohZ7AYp7lM, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeImageBfMd5Add(ImageBfMd5_AddArrayEvent value)
        {
            ImageBfMd5_AddArrayEvent current = HLw7DFS03e;
            ImageBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_AddArrayEvent)Delegate.Combine(previous, value);
                // An exchange fails only when the field changed since the snapshot. With no
                // contention, each call finishes in a single pass.
                current = Interlocked.CompareExchange(ref HLw7DFS03e, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeImageBfMd5Add(ImageBfMd5_AddArrayEvent value)
        {
            ImageBfMd5_AddArrayEvent current = HLw7DFS03e;
            ImageBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref HLw7DFS03e, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeImageBfMd5Delete(ImageBfMd5_DeleteArrayEvent value)
        {
            ImageBfMd5_DeleteArrayEvent current = ulp7MZ9RZ6;
            ImageBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref ulp7MZ9RZ6, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeImageBfMd5Delete(ImageBfMd5_DeleteArrayEvent value)
        {
            ImageBfMd5_DeleteArrayEvent current = ulp7MZ9RZ6;
            ImageBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref ulp7MZ9RZ6, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeImageBfMd5List(ImageBfMd5_ListArrayEvent value)
        {
            ImageBfMd5_ListArrayEvent current = QFJ78C6Pd7;
            ImageBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_ListArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref QFJ78C6Pd7, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeImageBfMd5List(ImageBfMd5_ListArrayEvent value)
        {
            ImageBfMd5_ListArrayEvent current = QFJ78C6Pd7;
            ImageBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_ListArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref QFJ78C6Pd7, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeVideoBfMd5Add(VideoBfMd5_AddArrayEvent value)
        {
            VideoBfMd5_AddArrayEvent current = MNy7q1l5Z9;
            VideoBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_AddArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref MNy7q1l5Z9, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeVideoBfMd5Add(VideoBfMd5_AddArrayEvent value)
        {
            VideoBfMd5_AddArrayEvent current = MNy7q1l5Z9;
            VideoBfMd5_AddArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_AddArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref MNy7q1l5Z9, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeVideoBfMd5Delete(VideoBfMd5_DeleteArrayEvent value)
        {
            VideoBfMd5_DeleteArrayEvent current = k5U7g85dbO;
            VideoBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_DeleteArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref k5U7g85dbO, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeVideoBfMd5Delete(VideoBfMd5_DeleteArrayEvent value)
        {
            VideoBfMd5_DeleteArrayEvent current = k5U7g85dbO;
            VideoBfMd5_DeleteArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_DeleteArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref k5U7g85dbO, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeVideoBfMd5List(VideoBfMd5_ListArrayEvent value)
        {
            VideoBfMd5_ListArrayEvent current = nfs7unxl9E;
            VideoBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_ListArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref nfs7unxl9E, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void UnsubscribeVideoBfMd5List(VideoBfMd5_ListArrayEvent value)
        {
            VideoBfMd5_ListArrayEvent current = nfs7unxl9E;
            VideoBfMd5_ListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (VideoBfMd5_ListArrayEvent)Delegate.Remove(previous, value);
                current = Interlocked.CompareExchange(ref nfs7unxl9E, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }

        internal void SubscribeImageBfMd5DetailList(ImageBfMd5_DetailListArrayEvent value)
        {
            ImageBfMd5_DetailListArrayEvent current = M6m77wvRoj;
            ImageBfMd5_DetailListArrayEvent previous;
            do
            {
                previous = current;
                var updated = (ImageBfMd5_DetailListArrayEvent)Delegate.Combine(previous, value);
                current = Interlocked.CompareExchange(ref M6m77wvRoj, updated, previous);
            }
            while (!ReferenceEquals(current, previous));
        }
    }
}
