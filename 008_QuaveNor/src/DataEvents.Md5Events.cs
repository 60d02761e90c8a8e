/*
 * Adds and removes handlers on the class's delegate fields without taking a lock. Every accessor
 * here, and both plain methods, copies a field, builds a new invocation list with Delegate.Combine
 * or Delegate.Remove, and publishes it with Interlocked.CompareExchange. If another thread wrote
 * the field first, the loop retries from the value the exchange reports. Each event touches only
 * its own field, so the events share no state and need no call order. Delegates are immutable, so
 * code that copies one of these fields always gets one whole list, either the old one or the new
 * one.
 */
namespace QuaveNor;

public partial class DataEvents
{
    /// <summary>
    /// Unsubscribes value from the list kept in ConvertMonitorType_DeleteArrayEvent without taking a lock. Many threads may
    /// call this together, and each removal is applied exactly once to the latest list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    internal void RemoveConvertMonitorTypeDeleteArray(ConvertMonitorType_DeleteArrayEvent value)
    {
        // The snapshot is a plain read and may already be stale. That does no harm, because the
        // exchange below rejects a stale snapshot and the loop starts again from the value the
        // exchange reports.
        ConvertMonitorType_DeleteArrayEvent current = ConvertMonitorType_DeleteArrayEvent;
        // arg holds the list this attempt expects the field to still contain. It is declared
        // outside the loop because the loop condition compares the exchange's result against it
        // after each pass.
        ConvertMonitorType_DeleteArrayEvent arg;
        // The loop ends only when the exchange returns the exact instance arg, which proves the
        // write happened. The cast to object makes this a reference comparison. The delegate ==
        // operator compares invocation lists, so an equal but distinct list could end the loop
        // even though nothing was written.
        do
        {
            // On every pass after the first, current is what CompareExchange found in the field.
            // The retry therefore builds on the list another thread has just published, without
            // reading the field again.
            arg = current;
            // Delegate.Remove drops the last occurrence of value from the list: removing A from
            // [A, B, A] gives [A, B]. If value is null or not in the list, the same instance comes
            // back. If value was the only handler, the result is null and the field ends up empty.
            ConvertMonitorType_DeleteArrayEvent updated =
                (ConvertMonitorType_DeleteArrayEvent)System.Delegate.Remove(arg, value);
            // CompareExchange writes updated only if the field still refers to arg, and returns
            // what the field held just before. Example: this thread reads [A, B] and builds [B],
            // but another thread adds C first. The exchange returns [A, B, C] and writes nothing,
            // so the next pass removes A from [A, B, C].
            current = System.Threading.Interlocked.CompareExchange(
                ref ConvertMonitorType_DeleteArrayEvent,
                updated,
                arg
            );
        } while (current != (object)arg);
    }

    /// <summary>
    /// Subscribing and unsubscribing share the field CreativeIndustryTree_DeleteArrayEvent. Both accessors follow the same
    /// snapshot, build and compare-exchange steps, so adds and removes racing on different threads
    /// never drop one another.
    /// </summary>
    internal event CreativeIndustryTree_DeleteArrayEvent CreativeIndustryTreeDeleteArray
    {
        // NoInlining stops the JIT from inlining this accessor, so each subscribe or unsubscribe
        // stays a separate call frame.
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The field is read only once, before the loop. Later attempts reuse what the exchange
            // returned, which is the newest value at that moment.
            CreativeIndustryTree_DeleteArrayEvent current = CreativeIndustryTree_DeleteArrayEvent;
            CreativeIndustryTree_DeleteArrayEvent arg;
            // Example race: two threads add C and D to [A, B], and both build from [A, B]. The
            // first exchange to land publishes [A, B, C]. The other thread gets [A, B, C] back,
            // fails the check, and rebuilds [A, B, C, D].
            do
            {
                arg = current;
                // Delegate.Combine appends value after the existing handlers, so handlers run in
                // the order they subscribed. A null field yields value itself, and a null value
                // yields arg unchanged. Adding the same handler twice makes it run twice until it
                // is removed twice.
                CreativeIndustryTree_DeleteArrayEvent updated =
                    (CreativeIndustryTree_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                // The list is published in one atomic step. When an exchange fails, the list built
                // on that pass is simply discarded and a new one is built from the returned value.
                current = System.Threading.Interlocked.CompareExchange(
                    ref CreativeIndustryTree_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            // When nothing is subscribed this read yields null. Delegate.Remove on null returns
            // null, so unsubscribing from an empty event writes null back and finishes in one
            // pass.
            CreativeIndustryTree_DeleteArrayEvent current = CreativeIndustryTree_DeleteArrayEvent;
            CreativeIndustryTree_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Remove matches on method and target, so unsubscribing needs a delegate equal to
                // the one added. A lambda created again over a different closure object does not
                // match and leaves the list as it is.
                CreativeIndustryTree_DeleteArrayEvent updated =
                    (CreativeIndustryTree_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                // If the field was changed and then restored to the very instance arg before this
                // exchange, the write still goes through. That result is correct, because updated
                // was built from that same immutable list.
                current = System.Threading.Interlocked.CompareExchange(
                    ref CreativeIndustryTree_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Logo deletion subscribers live in McLogo_DeleteArrayEvent. The accessors use the same lock-free retry as
    /// the other events in this class.
    /// </summary>
    internal event McLogo_DeleteArrayEvent McLogoDeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Each failed pass means some other thread's exchange succeeded, so at least one
            // caller always makes progress. Under heavy contention a single caller may loop
            // several times.
            McLogo_DeleteArrayEvent current = McLogo_DeleteArrayEvent;
            McLogo_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Combine returns a plain Delegate. Both operands have the field's type, so the
                // result has that type or is null, and the cast back succeeds.
                McLogo_DeleteArrayEvent updated =
                    (McLogo_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                // Once this exchange succeeds the new handler is in the list. Any copy of the
                // field taken later by this thread includes it, and copies taken before the
                // exchange do not.
                current = System.Threading.Interlocked.CompareExchange(
                    ref McLogo_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            McLogo_DeleteArrayEvent current = McLogo_DeleteArrayEvent;
            McLogo_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // If value is itself a multicast delegate, Remove takes it out only where its
                // whole list appears as a run in the field. Removing [A, B] from [A, B, C] gives
                // [C]; from [A, C, B] it changes nothing.
                McLogo_DeleteArrayEvent updated =
                    (McLogo_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                // When value was never subscribed, updated is the same instance as arg. The
                // exchange writes that same reference back and the loop ends after one pass.
                current = System.Threading.Interlocked.CompareExchange(
                    ref McLogo_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Page deletion subscribers live in SitePage_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event SitePage_DeleteArrayEvent SitePageDeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Calls made in sequence from one thread keep their order, because each call returns
            // only after its own write has landed in the field.
            SitePage_DeleteArrayEvent current = SitePage_DeleteArrayEvent;
            SitePage_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // When the field is null, the first subscriber becomes the whole list without
                // wrapping. A second subscriber turns it into a two-entry multicast delegate.
                SitePage_DeleteArrayEvent updated =
                    (SitePage_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                // The comparand is arg, not current, because arg is the list that updated was
                // built from. Passing anything else could publish a list built from data the field
                // no longer holds.
                current = System.Threading.Interlocked.CompareExchange(
                    ref SitePage_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            SitePage_DeleteArrayEvent current = SitePage_DeleteArrayEvent;
            SitePage_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Removing the last remaining handler leaves the field null. A later subscribe
                // starts again from null, where Combine returns the new handler alone.
                SitePage_DeleteArrayEvent updated =
                    (SitePage_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref SitePage_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Video deletion subscribers live in McVideo_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event McVideo_DeleteArrayEvent McVideoDeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Subscribing to this event never touches the other delete events' fields, even though
            // all of them follow the same pattern.
            McVideo_DeleteArrayEvent current = McVideo_DeleteArrayEvent;
            McVideo_DeleteArrayEvent arg;
            do
            {
                arg = current;
                McVideo_DeleteArrayEvent updated =
                    (McVideo_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                // The exchange is atomic and acts as a full memory fence. Once it succeeds, other
                // threads that later read the field see the new list.
                current = System.Threading.Interlocked.CompareExchange(
                    ref McVideo_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            McVideo_DeleteArrayEvent current = McVideo_DeleteArrayEvent;
            McVideo_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // A handler added twice needs two removals. Each call here removes only the last
                // copy, so [A, A] becomes [A] and then null.
                McVideo_DeleteArrayEvent updated =
                    (McVideo_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref McVideo_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Targeting package deletion subscribers live in TargetingPackageType_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event TargetingPackageType_DeleteArrayEvent TargetingPackageTypeDeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // This field is read separately from the others, so a handler added here is not seen
            // by the image, logo or word package events.
            TargetingPackageType_DeleteArrayEvent current = TargetingPackageType_DeleteArrayEvent;
            TargetingPackageType_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // A null value leaves arg unchanged. The exchange then writes the same reference
                // back and the loop stops after one pass.
                TargetingPackageType_DeleteArrayEvent updated =
                    (TargetingPackageType_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref TargetingPackageType_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            TargetingPackageType_DeleteArrayEvent current = TargetingPackageType_DeleteArrayEvent;
            TargetingPackageType_DeleteArrayEvent arg;
            do
            {
                arg = current;
                TargetingPackageType_DeleteArrayEvent updated =
                    (TargetingPackageType_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                // A failed exchange writes nothing; it only reports the newer list. The loop
                // rebuilds the removal from that list instead of overwriting another thread's
                // change.
                current = System.Threading.Interlocked.CompareExchange(
                    ref TargetingPackageType_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Uploaded image deletion subscribers live in UploadImage_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event UploadImage_DeleteArrayEvent UploadImageDeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The first pass expects the list read here, and later passes expect the list returned
            // by the exchange. The field is never read twice in a row without an exchange between
            // the reads.
            UploadImage_DeleteArrayEvent current = UploadImage_DeleteArrayEvent;
            UploadImage_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // The new list is a fresh delegate. The list previously in the field is left
                // untouched, so a copy another thread is invoking keeps running its original
                // handlers.
                UploadImage_DeleteArrayEvent updated =
                    (UploadImage_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref UploadImage_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            UploadImage_DeleteArrayEvent current = UploadImage_DeleteArrayEvent;
            UploadImage_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Example: with [A, B, C] in the field, removing B builds [A, C]. If another
                // thread removes A first, the exchange returns [B, C] and the next pass builds
                // [C].
                UploadImage_DeleteArrayEvent updated =
                    (UploadImage_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref UploadImage_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Keyword package deletion subscribers live in WordPackageType_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event WordPackageType_DeleteArrayEvent WordPackageTypeDeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The same compare-and-retry steps as the other events guard this field, so adds and
            // removes from many threads can interleave freely.
            WordPackageType_DeleteArrayEvent current = WordPackageType_DeleteArrayEvent;
            WordPackageType_DeleteArrayEvent arg;
            do
            {
                arg = current;
                WordPackageType_DeleteArrayEvent updated =
                    (WordPackageType_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref WordPackageType_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            WordPackageType_DeleteArrayEvent current = WordPackageType_DeleteArrayEvent;
            WordPackageType_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Handlers are matched by equality, not by instance, so a delegate that is equal
                // to the added one also removes it.
                WordPackageType_DeleteArrayEvent updated =
                    (WordPackageType_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref WordPackageType_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Image fingerprint add subscribers live in ImageMd5_AddArrayEvent. This list is separate from the delete,
    /// list and detail lists, so a handler must be removed from the same event it was added to.
    /// </summary>
    internal event ImageMd5_AddArrayEvent ImageMd5AddArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The add, delete, list and detail list events for image fingerprints each keep their
            // own field. Adding a handler here has no effect on the others.
            ImageMd5_AddArrayEvent current = ImageMd5_AddArrayEvent;
            ImageMd5_AddArrayEvent arg;
            do
            {
                arg = current;
                ImageMd5_AddArrayEvent updated =
                    (ImageMd5_AddArrayEvent)System.Delegate.Combine(arg, value);
                // Success is judged only by the reference returned here. Comparing the new list's
                // contents would not show whether this thread's write was the one that landed.
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_AddArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            ImageMd5_AddArrayEvent current = ImageMd5_AddArrayEvent;
            ImageMd5_AddArrayEvent arg;
            do
            {
                arg = current;
                // If this handler was subscribed only to the delete or list event, Remove finds
                // nothing here, returns the same list, and the loop ends without a change.
                ImageMd5_AddArrayEvent updated =
                    (ImageMd5_AddArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_AddArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Image fingerprint delete subscribers live in ImageMd5_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event ImageMd5_DeleteArrayEvent ImageMd5DeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // A stale read here only costs one extra pass: the exchange returns the current list
            // and the add is rebuilt on it.
            ImageMd5_DeleteArrayEvent current = ImageMd5_DeleteArrayEvent;
            ImageMd5_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Subscribers run in the order their exchanges succeeded, not the order the calls
                // began. When two threads race, the loser's handler lands after the winner's.
                ImageMd5_DeleteArrayEvent updated =
                    (ImageMd5_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            ImageMd5_DeleteArrayEvent current = ImageMd5_DeleteArrayEvent;
            ImageMd5_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Remove on a null field returns null, so unsubscribing before anyone has
                // subscribed leaves the event empty.
                ImageMd5_DeleteArrayEvent updated =
                    (ImageMd5_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Image fingerprint list subscribers live in ImageMd5_ListArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event ImageMd5_ListArrayEvent ImageMd5ListArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The copied value is an immutable list, so it cannot change while this pass builds
            // the new one from it.
            ImageMd5_ListArrayEvent current = ImageMd5_ListArrayEvent;
            ImageMd5_ListArrayEvent arg;
            do
            {
                arg = current;
                ImageMd5_ListArrayEvent updated =
                    (ImageMd5_ListArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_ListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            ImageMd5_ListArrayEvent current = ImageMd5_ListArrayEvent;
            ImageMd5_ListArrayEvent arg;
            do
            {
                arg = current;
                ImageMd5_ListArrayEvent updated =
                    (ImageMd5_ListArrayEvent)System.Delegate.Remove(arg, value);
                // The exchange returns the field's prior content whether or not it wrote.
                // Assigning it to current both ends the loop on success and supplies the next
                // expected value on failure.
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_ListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Video fingerprint add subscribers live in VideoMd5_AddArrayEvent. Removing a handler here has no effect
    /// on the video delete or list events.
    /// </summary>
    internal event VideoMd5_AddArrayEvent VideoMd5AddArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Adds here use this field alone, so handlers on the video fingerprint delete or list
            // events stay untouched.
            VideoMd5_AddArrayEvent current = VideoMd5_AddArrayEvent;
            VideoMd5_AddArrayEvent arg;
            do
            {
                arg = current;
                VideoMd5_AddArrayEvent updated =
                    (VideoMd5_AddArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_AddArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            VideoMd5_AddArrayEvent current = VideoMd5_AddArrayEvent;
            VideoMd5_AddArrayEvent arg;
            do
            {
                arg = current;
                // A handler that is not in this list leaves it unchanged. Removal never throws for
                // a missing handler; it just writes the same list back.
                VideoMd5_AddArrayEvent updated =
                    (VideoMd5_AddArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_AddArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Video fingerprint delete subscribers live in VideoMd5_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event VideoMd5_DeleteArrayEvent VideoMd5DeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Each retry starts from the value the failed exchange returned, so no extra read of
            // the field is needed between passes.
            VideoMd5_DeleteArrayEvent current = VideoMd5_DeleteArrayEvent;
            VideoMd5_DeleteArrayEvent arg;
            do
            {
                arg = current;
                // Example: with the field null, adding H gives H. Adding H again gives [H, H], and
                // the handler then runs twice per invocation.
                VideoMd5_DeleteArrayEvent updated =
                    (VideoMd5_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            VideoMd5_DeleteArrayEvent current = VideoMd5_DeleteArrayEvent;
            VideoMd5_DeleteArrayEvent arg;
            do
            {
                arg = current;
                VideoMd5_DeleteArrayEvent updated =
                    (VideoMd5_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                // If the exchange fails, the list with value removed is discarded, and the removal
                // is rebuilt against whatever list the exchange reported.
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Video fingerprint list subscribers live in VideoMd5_ListArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event VideoMd5_ListArrayEvent VideoMd5ListArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The loop keeps no counter and has no limit. It runs until an exchange succeeds,
            // which happens once no other thread writes between this read and the exchange.
            VideoMd5_ListArrayEvent current = VideoMd5_ListArrayEvent;
            VideoMd5_ListArrayEvent arg;
            do
            {
                arg = current;
                VideoMd5_ListArrayEvent updated =
                    (VideoMd5_ListArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_ListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            VideoMd5_ListArrayEvent current = VideoMd5_ListArrayEvent;
            VideoMd5_ListArrayEvent arg;
            do
            {
                arg = current;
                // Remove takes out the last matching entry, so with [A, B, A] the later A is
                // dropped and [A, B] keeps the earlier one.
                VideoMd5_ListArrayEvent updated =
                    (VideoMd5_ListArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_ListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Logo fingerprint add subscribers live in LogoMd5_AddArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event LogoMd5_AddArrayEvent LogoMd5AddArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The logo fingerprint add, delete, list and detail list handlers each live in a
            // separate field. A handler has to be removed through the same event it was added to.
            LogoMd5_AddArrayEvent current = LogoMd5_AddArrayEvent;
            LogoMd5_AddArrayEvent arg;
            do
            {
                arg = current;
                // The cast cannot fail: combining two delegates of this type yields this type, and
                // a null result casts to null.
                LogoMd5_AddArrayEvent updated =
                    (LogoMd5_AddArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref LogoMd5_AddArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            LogoMd5_AddArrayEvent current = LogoMd5_AddArrayEvent;
            LogoMd5_AddArrayEvent arg;
            do
            {
                arg = current;
                LogoMd5_AddArrayEvent updated =
                    (LogoMd5_AddArrayEvent)System.Delegate.Remove(arg, value);
                // Comparing arg and the returned value by reference makes a successful write the
                // only exit, so a remove racing with an add never erases the add.
                current = System.Threading.Interlocked.CompareExchange(
                    ref LogoMd5_AddArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Logo fingerprint delete subscribers live in LogoMd5_DeleteArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event LogoMd5_DeleteArrayEvent LogoMd5DeleteArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Taking one copy of the field before the loop means the loop works only on local
            // values, except for the single atomic exchange on each pass.
            LogoMd5_DeleteArrayEvent current = LogoMd5_DeleteArrayEvent;
            LogoMd5_DeleteArrayEvent arg;
            do
            {
                arg = current;
                LogoMd5_DeleteArrayEvent updated =
                    (LogoMd5_DeleteArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref LogoMd5_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            LogoMd5_DeleteArrayEvent current = LogoMd5_DeleteArrayEvent;
            LogoMd5_DeleteArrayEvent arg;
            do
            {
                arg = current;
                LogoMd5_DeleteArrayEvent updated =
                    (LogoMd5_DeleteArrayEvent)System.Delegate.Remove(arg, value);
                // Removing a handler while another thread is invoking an older copy of the list
                // does not stop that copy; the handler may still run once from it.
                current = System.Threading.Interlocked.CompareExchange(
                    ref LogoMd5_DeleteArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Logo fingerprint list subscribers live in LogoMd5_ListArrayEvent and are changed only through this
    /// compare-and-retry loop.
    /// </summary>
    internal event LogoMd5_ListArrayEvent LogoMd5ListArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Retries happen only when another thread changes this same field between the read and
            // the exchange. Changes to the other fields never cause a retry here.
            LogoMd5_ListArrayEvent current = LogoMd5_ListArrayEvent;
            LogoMd5_ListArrayEvent arg;
            do
            {
                arg = current;
                LogoMd5_ListArrayEvent updated =
                    (LogoMd5_ListArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref LogoMd5_ListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            LogoMd5_ListArrayEvent current = LogoMd5_ListArrayEvent;
            LogoMd5_ListArrayEvent arg;
            do
            {
                arg = current;
                // Example: with [A] in the field, removing A builds null and the exchange stores
                // null. The event is then empty until a later subscribe.
                LogoMd5_ListArrayEvent updated =
                    (LogoMd5_ListArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref LogoMd5_ListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Image fingerprint detail list subscribers live in ImageMd5_DetailListArrayEvent and are changed only through
    /// this compare-and-retry loop.
    /// </summary>
    internal event ImageMd5_DetailListArrayEvent ImageMd5DetailListArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // The detail list events use the same snapshot and retry steps as the add, delete and
            // list events, on a field of their own.
            ImageMd5_DetailListArrayEvent current = ImageMd5_DetailListArrayEvent;
            ImageMd5_DetailListArrayEvent arg;
            do
            {
                arg = current;
                ImageMd5_DetailListArrayEvent updated =
                    (ImageMd5_DetailListArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_DetailListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            ImageMd5_DetailListArrayEvent current = ImageMd5_DetailListArrayEvent;
            ImageMd5_DetailListArrayEvent arg;
            do
            {
                arg = current;
                // Because the result of Remove is compared by reference, an unchanged list still
                // counts as a successful pass: the same instance is written back and the loop
                // ends.
                ImageMd5_DetailListArrayEvent updated =
                    (ImageMd5_DetailListArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref ImageMd5_DetailListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Video fingerprint detail list subscribers live in VideoMd5_DetailListArrayEvent and are changed only through
    /// this compare-and-retry loop.
    /// </summary>
    internal event VideoMd5_DetailListArrayEvent VideoMd5DetailListArray
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        add
        {
            // Example race: one thread removes A from [A, B] while another adds C. Whichever
            // exchange fails rebuilds from the winner's list, so the field ends as [B, C].
            VideoMd5_DetailListArrayEvent current = VideoMd5_DetailListArrayEvent;
            VideoMd5_DetailListArrayEvent arg;
            do
            {
                arg = current;
                VideoMd5_DetailListArrayEvent updated =
                    (VideoMd5_DetailListArrayEvent)System.Delegate.Combine(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_DetailListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        remove
        {
            VideoMd5_DetailListArrayEvent current = VideoMd5_DetailListArrayEvent;
            VideoMd5_DetailListArrayEvent arg;
            do
            {
                arg = current;
                // Unsubscribing a handler that was added to the image detail list event does
                // nothing here, because that event keeps its own field.
                VideoMd5_DetailListArrayEvent updated =
                    (VideoMd5_DetailListArrayEvent)System.Delegate.Remove(arg, value);
                current = System.Threading.Interlocked.CompareExchange(
                    ref VideoMd5_DetailListArrayEvent,
                    updated,
                    arg
                );
            } while (current != (object)arg);
        }
    }

    /// <summary>
    /// Adds a logo fingerprint detail list subscriber to LogoMd5_DetailListArrayEvent. This is a plain method, not an
    /// event accessor, but it uses the same lock-free combine so it can run at the same time as
    /// other changes to that field.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    internal void AddLogoMd5DetailListArray(LogoMd5_DetailListArrayEvent value)
    {
        // Adding a handler is the only change this method makes, and it may run on any thread at
        // the same time as other changes to this field.
        LogoMd5_DetailListArrayEvent current = LogoMd5_DetailListArrayEvent;
        LogoMd5_DetailListArrayEvent arg;
        do
        {
            arg = current;
            // When the field is null the subscriber becomes the whole list. Otherwise it is
            // appended after the existing handlers, and a handler added twice runs twice.
            LogoMd5_DetailListArrayEvent updated =
                (LogoMd5_DetailListArrayEvent)System.Delegate.Combine(arg, value);
            // If another thread changed LogoMd5_DetailListArrayEvent after the snapshot, this attempt is dropped and
            // the combine is rebuilt on the newer list, so no concurrent subscriber is lost.
            current = System.Threading.Interlocked.CompareExchange(
                ref LogoMd5_DetailListArrayEvent,
                updated,
                arg
            );
        } while (current != (object)arg);
    }
}
