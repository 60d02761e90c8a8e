/*
 * Keeps one multicast delegate per event kind in fields of DataEvents, and gives each kind an add
 * method and, for most kinds, a remove method that change that field without a lock. Every method
 * follows the same three steps. It reads the field once, builds a new delegate from that snapshot
 * with Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange,
 * which writes only if the field still holds the snapshot. If another thread changed the field in
 * between, the value the exchange returns becomes the next snapshot and the steps repeat.
 * Delegates are immutable, so a list a caller already holds is not altered by later adds or
 * removes. The kinds are site and account add events, account update events and account report
 * array events, each on its own field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace QuaveNor;

public partial class DataEvents
{
    /// <summary>
    /// NoInlining keeps the JIT from folding this method into its callers, so it stays a separate
    /// call and stack frame; every add and remove method here carries the same attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddBribevikSiteInfoAddHandler(BribevikSiteInfo_Add_Event value)
    {
        // Only this first read touches the field directly. On later passes the snapshot comes from
        // what CompareExchange returned, which is the field's content at the moment of that
        // attempt.
        BribevikSiteInfo_Add_Event bribevikSiteInfo_Add_Event = BribevikSiteInfo_AddEvent;
        // Declared outside the loop because the while condition compares against it after the body
        // has run.
        BribevikSiteInfo_Add_Event bribevikSiteInfo_Add_Event2;
        do
        {
            // Keep the exact instance the new list is built from; CompareExchange compares the
            // field with this reference, not with a list of equal content.
            bribevikSiteInfo_Add_Event2 = bribevikSiteInfo_Add_Event;
            // Combine returns a new delegate whose invocation list is the snapshot's list followed
            // by value's. With a null field it returns value itself, and with a null value it
            // returns the snapshot. Example: field null, add h1 gives h1; add h2 gives [h1, h2];
            // add h1 again gives [h1, h2, h1], because duplicates are kept.
            BribevikSiteInfo_Add_Event value2 = (BribevikSiteInfo_Add_Event)Delegate.Combine(bribevikSiteInfo_Add_Event2, value);
            // Atomically writes value2 only if the field still references the snapshot, and
            // returns what the field held. Contention example: this thread reads [h1] and builds
            // [h1, h3], while another thread stores [h1, h2]. The exchange fails and returns [h1,
            // h2], the loop repeats and builds [h1, h2, h3], so neither addition is lost.
            bribevikSiteInfo_Add_Event = Interlocked.CompareExchange(ref BribevikSiteInfo_AddEvent, value2, bribevikSiteInfo_Add_Event2);
        }
        while (bribevikSiteInfo_Add_Event != bribevikSiteInfo_Add_Event2);
    }

    /// <summary>
    /// Pairs with AddBribevikSiteInfoAddHandler and works on the same field. A handler should be removed
    /// with the same delegate instance, or an equal one, that was added.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveBribevikSiteInfoAddHandler(BribevikSiteInfo_Add_Event value)
    {
        // Same read-once snapshot as the add method; a remove that races with an add on this field
        // retries on the newer list instead of overwriting it.
        BribevikSiteInfo_Add_Event bribevikSiteInfo_Add_Event = BribevikSiteInfo_AddEvent;
        BribevikSiteInfo_Add_Event bribevikSiteInfo_Add_Event2;
        do
        {
            bribevikSiteInfo_Add_Event2 = bribevikSiteInfo_Add_Event;
            // Remove looks for value's invocation list as a contiguous run in the snapshot and
            // drops its last occurrence. Example: removing h1 from [h1, h2, h1] gives [h1, h2]. If
            // value is absent or null, the snapshot comes back as is; if nothing remains, the
            // result is null.
            BribevikSiteInfo_Add_Event value2 = (BribevikSiteInfo_Add_Event)Delegate.Remove(bribevikSiteInfo_Add_Event2, value);
            // When Remove returned the snapshot unchanged, the exchange stores that same reference
            // back over itself, which still matches, so the loop ends after one pass.
            bribevikSiteInfo_Add_Event = Interlocked.CompareExchange(ref BribevikSiteInfo_AddEvent, value2, bribevikSiteInfo_Add_Event2);
        }
        while (bribevikSiteInfo_Add_Event != bribevikSiteInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddBribevikSiteBfInfoAddHandler(BribevikSiteBfInfo_Add_Event value)
    {
        // Same compare-swap subscribe as AddBribevikSiteInfoAddHandler, but on the site event stored in
        // BribevikSiteBfInfo_AddEvent. It is kept apart from the BribevikSiteInfo list.
        BribevikSiteBfInfo_Add_Event bribevikSiteBfInfo_Add_Event = BribevikSiteBfInfo_AddEvent;
        // The snapshot must serve both as the Combine input and as the exchange comparand; reading
        // the field afresh for either one would let a concurrent change pass unnoticed.
        BribevikSiteBfInfo_Add_Event bribevikSiteBfInfo_Add_Event2;
        do
        {
            bribevikSiteBfInfo_Add_Event2 = bribevikSiteBfInfo_Add_Event;
            // A multicast value is appended as a whole run: combining [a] with [b, c] gives [a, b,
            // c], and a later remove of [b, c] takes that run out in one step.
            BribevikSiteBfInfo_Add_Event value2 = (BribevikSiteBfInfo_Add_Event)Delegate.Combine(bribevikSiteBfInfo_Add_Event2, value);
            bribevikSiteBfInfo_Add_Event = Interlocked.CompareExchange(ref BribevikSiteBfInfo_AddEvent, value2, bribevikSiteBfInfo_Add_Event2);
        }
        while (bribevikSiteBfInfo_Add_Event != bribevikSiteBfInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveBribevikSiteBfInfoAddHandler(BribevikSiteBfInfo_Add_Event value)
    {
        // Unsubscribe from the BribevikSiteBfInfo_AddEvent list. It has the same last-occurrence, no-op-when-absent
        // and null-when-empty rules as RemoveBribevikSiteInfoAddHandler.
        BribevikSiteBfInfo_Add_Event bribevikSiteBfInfo_Add_Event = BribevikSiteBfInfo_AddEvent;
        BribevikSiteBfInfo_Add_Event bribevikSiteBfInfo_Add_Event2;
        do
        {
            bribevikSiteBfInfo_Add_Event2 = bribevikSiteBfInfo_Add_Event;
            // Removing a multi-entry delegate needs that exact run in the field. From [a, b, c],
            // removing [b, c] leaves [a], but removing [a, c] changes nothing because a and c are
            // not adjacent.
            BribevikSiteBfInfo_Add_Event value2 = (BribevikSiteBfInfo_Add_Event)Delegate.Remove(bribevikSiteBfInfo_Add_Event2, value);
            bribevikSiteBfInfo_Add_Event = Interlocked.CompareExchange(ref BribevikSiteBfInfo_AddEvent, value2, bribevikSiteBfInfo_Add_Event2);
        }
        while (bribevikSiteBfInfo_Add_Event != bribevikSiteBfInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountInfoAddHandler(AccountInfo_Add_Event value)
    {
        // Subscribe to the account-added event in AccountInfo_AddEvent. Under contention the loop retries
        // until its own swap succeeds, so a call never returns without its handler added.
        AccountInfo_Add_Event accountInfo_Add_Event = AccountInfo_AddEvent;
        AccountInfo_Add_Event accountInfo_Add_Event2;
        do
        {
            accountInfo_Add_Event2 = accountInfo_Add_Event;
            // The cast is needed because Combine is typed to return Delegate. When both the field
            // and value are null, Combine returns null, the cast gives null, and the field stays
            // null.
            AccountInfo_Add_Event value2 = (AccountInfo_Add_Event)Delegate.Combine(accountInfo_Add_Event2, value);
            accountInfo_Add_Event = Interlocked.CompareExchange(ref AccountInfo_AddEvent, value2, accountInfo_Add_Event2);
        }
        while (accountInfo_Add_Event != accountInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountInfoAddHandler(AccountInfo_Add_Event value)
    {
        // Unsubscribe from AccountInfo_AddEvent. Removing a handler that is not subscribed leaves the list
        // unchanged, so the method is safe to call more than once.
        AccountInfo_Add_Event accountInfo_Add_Event = AccountInfo_AddEvent;
        AccountInfo_Add_Event accountInfo_Add_Event2;
        do
        {
            accountInfo_Add_Event2 = accountInfo_Add_Event;
            // Matching uses delegate equality: the same method on the same target object. A
            // delegate created again from the same instance method on the same object matches the
            // one added earlier, and one bound to a different object does not.
            AccountInfo_Add_Event value2 = (AccountInfo_Add_Event)Delegate.Remove(accountInfo_Add_Event2, value);
            // Example without contention: field [h1, h2], remove h2. Remove builds h1, and the
            // exchange finds [h1, h2] still there, stores h1 and returns [h1, h2], which is the
            // snapshot, so the loop stops.
            accountInfo_Add_Event = Interlocked.CompareExchange(ref AccountInfo_AddEvent, value2, accountInfo_Add_Event2);
        }
        while (accountInfo_Add_Event != accountInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountTenInfoAddHandler(AccountTenInfo_Add_Event value)
    {
        // Subscribe to the AccountTenInfo added event in AccountTenInfo_AddEvent. Each event type has its own
        // field, so a handler of one event type cannot end up on another's list.
        AccountTenInfo_Add_Event accountTenInfo_Add_Event = AccountTenInfo_AddEvent;
        AccountTenInfo_Add_Event accountTenInfo_Add_Event2;
        do
        {
            accountTenInfo_Add_Event2 = accountTenInfo_Add_Event;
            AccountTenInfo_Add_Event value2 = (AccountTenInfo_Add_Event)Delegate.Combine(accountTenInfo_Add_Event2, value);
            // If other threads change this field before every attempt, the loop keeps going; there
            // is no retry limit and no back-off between passes.
            accountTenInfo_Add_Event = Interlocked.CompareExchange(ref AccountTenInfo_AddEvent, value2, accountTenInfo_Add_Event2);
        }
        while (accountTenInfo_Add_Event != accountTenInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountTenInfoAddHandler(AccountTenInfo_Add_Event value)
    {
        // Unsubscribe from AccountTenInfo_AddEvent. A handler added twice needs two calls here before it stops
        // running.
        AccountTenInfo_Add_Event accountTenInfo_Add_Event = AccountTenInfo_AddEvent;
        AccountTenInfo_Add_Event accountTenInfo_Add_Event2;
        do
        {
            accountTenInfo_Add_Event2 = accountTenInfo_Add_Event;
            // Entries that are not removed keep their relative order: removing h from [a, h, b]
            // gives [a, b].
            AccountTenInfo_Add_Event value2 = (AccountTenInfo_Add_Event)Delegate.Remove(accountTenInfo_Add_Event2, value);
            accountTenInfo_Add_Event = Interlocked.CompareExchange(ref AccountTenInfo_AddEvent, value2, accountTenInfo_Add_Event2);
        }
        while (accountTenInfo_Add_Event != accountTenInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountTtInfoAddHandler(AccountTtInfo_Add_Event value)
    {
        // Subscribe to the AccountTtInfo added event in AccountTtInfo_AddEvent, using the same retry loop.
        AccountTtInfo_Add_Event accountTtInfo_Add_Event = AccountTtInfo_AddEvent;
        AccountTtInfo_Add_Event accountTtInfo_Add_Event2;
        do
        {
            accountTtInfo_Add_Event2 = accountTtInfo_Add_Event;
            // Each pass that gets this far allocates a new delegate object, so a subscribe that
            // has to retry allocates once per pass, and the unused results are simply dropped.
            AccountTtInfo_Add_Event value2 = (AccountTtInfo_Add_Event)Delegate.Combine(accountTtInfo_Add_Event2, value);
            accountTtInfo_Add_Event = Interlocked.CompareExchange(ref AccountTtInfo_AddEvent, value2, accountTtInfo_Add_Event2);
        }
        while (accountTtInfo_Add_Event != accountTtInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountTtInfoAddHandler(AccountTtInfo_Add_Event value)
    {
        // Unsubscribe from AccountTtInfo_AddEvent. Removing the only handler leaves the field null.
        AccountTtInfo_Add_Event accountTtInfo_Add_Event = AccountTtInfo_AddEvent;
        AccountTtInfo_Add_Event accountTtInfo_Add_Event2;
        do
        {
            accountTtInfo_Add_Event2 = accountTtInfo_Add_Event;
            // Because an empty result is null rather than an empty delegate, code that reads
            // AccountTtInfo_AddEvent has to check for null before invoking it.
            AccountTtInfo_Add_Event value2 = (AccountTtInfo_Add_Event)Delegate.Remove(accountTtInfo_Add_Event2, value);
            accountTtInfo_Add_Event = Interlocked.CompareExchange(ref AccountTtInfo_AddEvent, value2, accountTtInfo_Add_Event2);
        }
        while (accountTtInfo_Add_Event != accountTtInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountHcInfoAddHandler(AccountHcInfo_Add_Event value)
    {
        // Subscribe to the AccountHcInfo added event in AccountHcInfo_AddEvent.
        AccountHcInfo_Add_Event accountHcInfo_Add_Event = AccountHcInfo_AddEvent;
        AccountHcInfo_Add_Event accountHcInfo_Add_Event2;
        do
        {
            // This assignment starts each pass, so after a failed exchange the snapshot is the
            // value that exchange returned, with no second read of the field.
            accountHcInfo_Add_Event2 = accountHcInfo_Add_Event;
            AccountHcInfo_Add_Event value2 = (AccountHcInfo_Add_Event)Delegate.Combine(accountHcInfo_Add_Event2, value);
            accountHcInfo_Add_Event = Interlocked.CompareExchange(ref AccountHcInfo_AddEvent, value2, accountHcInfo_Add_Event2);
        }
        while (accountHcInfo_Add_Event != accountHcInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountHcInfoAddHandler(AccountHcInfo_Add_Event value)
    {
        // Unsubscribe from AccountHcInfo_AddEvent. The loop runs at most once when no other thread touches the
        // field at the same time.
        AccountHcInfo_Add_Event accountHcInfo_Add_Event = AccountHcInfo_AddEvent;
        AccountHcInfo_Add_Event accountHcInfo_Add_Event2;
        do
        {
            accountHcInfo_Add_Event2 = accountHcInfo_Add_Event;
            // A handler that was subscribed only to a different event field is not found here,
            // since each remove looks at its own field alone; the snapshot comes back unchanged.
            AccountHcInfo_Add_Event value2 = (AccountHcInfo_Add_Event)Delegate.Remove(accountHcInfo_Add_Event2, value);
            accountHcInfo_Add_Event = Interlocked.CompareExchange(ref AccountHcInfo_AddEvent, value2, accountHcInfo_Add_Event2);
        }
        while (accountHcInfo_Add_Event != accountHcInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountBfInfoAddHandler(AccountBfInfo_Add_Event value)
    {
        // Subscribe to the AccountBfInfo added event in AccountBfInfo_AddEvent.
        AccountBfInfo_Add_Event accountBfInfo_Add_Event = AccountBfInfo_AddEvent;
        AccountBfInfo_Add_Event accountBfInfo_Add_Event2;
        do
        {
            accountBfInfo_Add_Event2 = accountBfInfo_Add_Event;
            // Two threads subscribing the same handler at once leave it in the list twice; the
            // compare-swap orders the two writes but does not filter duplicates.
            AccountBfInfo_Add_Event value2 = (AccountBfInfo_Add_Event)Delegate.Combine(accountBfInfo_Add_Event2, value);
            accountBfInfo_Add_Event = Interlocked.CompareExchange(ref AccountBfInfo_AddEvent, value2, accountBfInfo_Add_Event2);
        }
        while (accountBfInfo_Add_Event != accountBfInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountBfInfoAddHandler(AccountBfInfo_Add_Event value)
    {
        // Unsubscribe from AccountBfInfo_AddEvent, with the same rules as the other remove methods.
        AccountBfInfo_Add_Event accountBfInfo_Add_Event = AccountBfInfo_AddEvent;
        AccountBfInfo_Add_Event accountBfInfo_Add_Event2;
        do
        {
            accountBfInfo_Add_Event2 = accountBfInfo_Add_Event;
            // Neither Remove nor Combine modifies the delegate passed in, so code still holding
            // the old list keeps seeing every handler it had.
            AccountBfInfo_Add_Event value2 = (AccountBfInfo_Add_Event)Delegate.Remove(accountBfInfo_Add_Event2, value);
            accountBfInfo_Add_Event = Interlocked.CompareExchange(ref AccountBfInfo_AddEvent, value2, accountBfInfo_Add_Event2);
        }
        while (accountBfInfo_Add_Event != accountBfInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountKsInfoAddHandler(AccountKsInfo_Add_Event value)
    {
        // Subscribe to the AccountKsInfo added event in AccountKsInfo_AddEvent.
        AccountKsInfo_Add_Event accountKsInfo_Add_Event = AccountKsInfo_AddEvent;
        AccountKsInfo_Add_Event accountKsInfo_Add_Event2;
        do
        {
            accountKsInfo_Add_Event2 = accountKsInfo_Add_Event;
            AccountKsInfo_Add_Event value2 = (AccountKsInfo_Add_Event)Delegate.Combine(accountKsInfo_Add_Event2, value);
            // The field is passed by reference so the exchange acts on this instance's storage;
            // writing only to the locals would leave the subscription unchanged.
            accountKsInfo_Add_Event = Interlocked.CompareExchange(ref AccountKsInfo_AddEvent, value2, accountKsInfo_Add_Event2);
        }
        while (accountKsInfo_Add_Event != accountKsInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountKsInfoAddHandler(AccountKsInfo_Add_Event value)
    {
        // Unsubscribe from AccountKsInfo_AddEvent.
        AccountKsInfo_Add_Event accountKsInfo_Add_Event = AccountKsInfo_AddEvent;
        AccountKsInfo_Add_Event accountKsInfo_Add_Event2;
        do
        {
            accountKsInfo_Add_Event2 = accountKsInfo_Add_Event;
            AccountKsInfo_Add_Event value2 = (AccountKsInfo_Add_Event)Delegate.Remove(accountKsInfo_Add_Event2, value);
            // Contention example: this thread reads [h1, h2] to remove h1 while another thread
            // adds h3 and stores [h1, h2, h3]. The exchange fails and returns that list, and the
            // retry removes h1 from it, giving [h2, h3].
            accountKsInfo_Add_Event = Interlocked.CompareExchange(ref AccountKsInfo_AddEvent, value2, accountKsInfo_Add_Event2);
        }
        while (accountKsInfo_Add_Event != accountKsInfo_Add_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountInfoUpdateHandler(AccountInfo_Update_Event value)
    {
        // Update events are held in fields separate from the add events. A handler on the
        // account-added list is therefore not told of updates unless it also subscribes here, to
        // AccountInfo_UpdateEvent.
        AccountInfo_Update_Event accountInfo_Update_Event = AccountInfo_UpdateEvent;
        AccountInfo_Update_Event accountInfo_Update_Event2;
        do
        {
            accountInfo_Update_Event2 = accountInfo_Update_Event;
            // New handlers go after the ones already stored, so the list keeps subscription order:
            // u1 then u2 gives [u1, u2].
            AccountInfo_Update_Event value2 = (AccountInfo_Update_Event)Delegate.Combine(accountInfo_Update_Event2, value);
            accountInfo_Update_Event = Interlocked.CompareExchange(ref AccountInfo_UpdateEvent, value2, accountInfo_Update_Event2);
        }
        while (accountInfo_Update_Event != accountInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountInfoUpdateHandler(AccountInfo_Update_Event value)
    {
        // Unsubscribe from AccountInfo_UpdateEvent. Removing from the update list leaves any subscription to
        // the matching add event in place.
        AccountInfo_Update_Event accountInfo_Update_Event = AccountInfo_UpdateEvent;
        AccountInfo_Update_Event accountInfo_Update_Event2;
        do
        {
            accountInfo_Update_Event2 = accountInfo_Update_Event;
            AccountInfo_Update_Event value2 = (AccountInfo_Update_Event)Delegate.Remove(accountInfo_Update_Event2, value);
            // Example: field [u1, u2, u3], remove u2. Remove gives [u1, u3], which is stored only
            // if the field still holds the [u1, u2, u3] instance read at the start.
            accountInfo_Update_Event = Interlocked.CompareExchange(ref AccountInfo_UpdateEvent, value2, accountInfo_Update_Event2);
        }
        while (accountInfo_Update_Event != accountInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountTenInfoUpdateHandler(AccountTenInfo_Update_Event value)
    {
        // Subscribe to the AccountTenInfo update event in AccountTenInfo_UpdateEvent.
        AccountTenInfo_Update_Event accountTenInfo_Update_Event = AccountTenInfo_UpdateEvent;
        AccountTenInfo_Update_Event accountTenInfo_Update_Event2;
        do
        {
            accountTenInfo_Update_Event2 = accountTenInfo_Update_Event;
            AccountTenInfo_Update_Event value2 = (AccountTenInfo_Update_Event)Delegate.Combine(accountTenInfo_Update_Event2, value);
            // When the exchange succeeds, its return value is the snapshot instance, so the
            // comparison below matches and this is the only pass.
            accountTenInfo_Update_Event = Interlocked.CompareExchange(ref AccountTenInfo_UpdateEvent, value2, accountTenInfo_Update_Event2);
        }
        while (accountTenInfo_Update_Event != accountTenInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountTenInfoUpdateHandler(AccountTenInfo_Update_Event value)
    {
        // Unsubscribe from AccountTenInfo_UpdateEvent.
        AccountTenInfo_Update_Event accountTenInfo_Update_Event = AccountTenInfo_UpdateEvent;
        AccountTenInfo_Update_Event accountTenInfo_Update_Event2;
        do
        {
            accountTenInfo_Update_Event2 = accountTenInfo_Update_Event;
            // Removing a handler that is not in the list returns the same snapshot instance, so
            // the exchange writes that instance back and the list does not change.
            AccountTenInfo_Update_Event value2 = (AccountTenInfo_Update_Event)Delegate.Remove(accountTenInfo_Update_Event2, value);
            accountTenInfo_Update_Event = Interlocked.CompareExchange(ref AccountTenInfo_UpdateEvent, value2, accountTenInfo_Update_Event2);
        }
        while (accountTenInfo_Update_Event != accountTenInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountTtInfoUpdateHandler(AccountTtInfo_Update_Event value)
    {
        // Subscribe to the AccountTtInfo update event in AccountTtInfo_UpdateEvent.
        AccountTtInfo_Update_Event accountTtInfo_Update_Event = AccountTtInfo_UpdateEvent;
        AccountTtInfo_Update_Event accountTtInfo_Update_Event2;
        do
        {
            accountTtInfo_Update_Event2 = accountTtInfo_Update_Event;
            // With a null value, Combine hands back the snapshot, and the exchange rewrites the
            // same instance, so passing null adds no entry.
            AccountTtInfo_Update_Event value2 = (AccountTtInfo_Update_Event)Delegate.Combine(accountTtInfo_Update_Event2, value);
            accountTtInfo_Update_Event = Interlocked.CompareExchange(ref AccountTtInfo_UpdateEvent, value2, accountTtInfo_Update_Event2);
        }
        while (accountTtInfo_Update_Event != accountTtInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountTtInfoUpdateHandler(AccountTtInfo_Update_Event value)
    {
        // Unsubscribe from AccountTtInfo_UpdateEvent.
        AccountTtInfo_Update_Event accountTtInfo_Update_Event = AccountTtInfo_UpdateEvent;
        AccountTtInfo_Update_Event accountTtInfo_Update_Event2;
        do
        {
            accountTtInfo_Update_Event2 = accountTtInfo_Update_Event;
            // Passing null as value returns the snapshot unchanged, so the call leaves the list as
            // it was.
            AccountTtInfo_Update_Event value2 = (AccountTtInfo_Update_Event)Delegate.Remove(accountTtInfo_Update_Event2, value);
            accountTtInfo_Update_Event = Interlocked.CompareExchange(ref AccountTtInfo_UpdateEvent, value2, accountTtInfo_Update_Event2);
        }
        while (accountTtInfo_Update_Event != accountTtInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountHcInfoUpdateHandler(AccountHcInfo_Update_Event value)
    {
        // Subscribe to the AccountHcInfo update event in AccountHcInfo_UpdateEvent.
        AccountHcInfo_Update_Event accountHcInfo_Update_Event = AccountHcInfo_UpdateEvent;
        AccountHcInfo_Update_Event accountHcInfo_Update_Event2;
        do
        {
            accountHcInfo_Update_Event2 = accountHcInfo_Update_Event;
            AccountHcInfo_Update_Event value2 = (AccountHcInfo_Update_Event)Delegate.Combine(accountHcInfo_Update_Event2, value);
            // Other threads may add or remove on this field between the read and this exchange;
            // the exchange detects that by reference to the snapshot, not by comparing handler
            // contents.
            accountHcInfo_Update_Event = Interlocked.CompareExchange(ref AccountHcInfo_UpdateEvent, value2, accountHcInfo_Update_Event2);
        }
        while (accountHcInfo_Update_Event != accountHcInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountHcInfoUpdateHandler(AccountHcInfo_Update_Event value)
    {
        // Unsubscribe from AccountHcInfo_UpdateEvent.
        AccountHcInfo_Update_Event accountHcInfo_Update_Event = AccountHcInfo_UpdateEvent;
        AccountHcInfo_Update_Event accountHcInfo_Update_Event2;
        do
        {
            accountHcInfo_Update_Event2 = accountHcInfo_Update_Event;
            // When value equals the whole current list, Remove returns null and the field is left
            // with no subscribers: removing [u1, u2] from [u1, u2] gives null.
            AccountHcInfo_Update_Event value2 = (AccountHcInfo_Update_Event)Delegate.Remove(accountHcInfo_Update_Event2, value);
            accountHcInfo_Update_Event = Interlocked.CompareExchange(ref AccountHcInfo_UpdateEvent, value2, accountHcInfo_Update_Event2);
        }
        while (accountHcInfo_Update_Event != accountHcInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountBfInfoUpdateHandler(AccountBfInfo_Update_Event value)
    {
        // Subscribe to the AccountBfInfo update event in AccountBfInfo_UpdateEvent.
        AccountBfInfo_Update_Event accountBfInfo_Update_Event = AccountBfInfo_UpdateEvent;
        AccountBfInfo_Update_Event accountBfInfo_Update_Event2;
        do
        {
            accountBfInfo_Update_Event2 = accountBfInfo_Update_Event;
            AccountBfInfo_Update_Event value2 = (AccountBfInfo_Update_Event)Delegate.Combine(accountBfInfo_Update_Event2, value);
            // The ref argument names AccountBfInfo_UpdateEvent. A copy of this method made for
            // another event has to change the field both here and at the first read, or the read
            // and the swap would work on different lists.
            accountBfInfo_Update_Event = Interlocked.CompareExchange(ref AccountBfInfo_UpdateEvent, value2, accountBfInfo_Update_Event2);
        }
        while (accountBfInfo_Update_Event != accountBfInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountBfInfoUpdateHandler(AccountBfInfo_Update_Event value)
    {
        // Unsubscribe from AccountBfInfo_UpdateEvent.
        AccountBfInfo_Update_Event accountBfInfo_Update_Event = AccountBfInfo_UpdateEvent;
        AccountBfInfo_Update_Event accountBfInfo_Update_Event2;
        do
        {
            accountBfInfo_Update_Event2 = accountBfInfo_Update_Event;
            AccountBfInfo_Update_Event value2 = (AccountBfInfo_Update_Event)Delegate.Remove(accountBfInfo_Update_Event2, value);
            // As in the add method, the field read at the start and the field passed by reference
            // here must be the same one for the comparison to mean anything.
            accountBfInfo_Update_Event = Interlocked.CompareExchange(ref AccountBfInfo_UpdateEvent, value2, accountBfInfo_Update_Event2);
        }
        while (accountBfInfo_Update_Event != accountBfInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountKsInfoUpdateHandler(AccountKsInfo_Update_Event value)
    {
        // Subscribe to the AccountKsInfo update event in AccountKsInfo_UpdateEvent.
        AccountKsInfo_Update_Event accountKsInfo_Update_Event = AccountKsInfo_UpdateEvent;
        AccountKsInfo_Update_Event accountKsInfo_Update_Event2;
        do
        {
            accountKsInfo_Update_Event2 = accountKsInfo_Update_Event;
            // Duplicates are not checked: adding u1 to [u1] gives [u1, u1], and each copy stays
            // until it is removed on its own.
            AccountKsInfo_Update_Event value2 = (AccountKsInfo_Update_Event)Delegate.Combine(accountKsInfo_Update_Event2, value);
            accountKsInfo_Update_Event = Interlocked.CompareExchange(ref AccountKsInfo_UpdateEvent, value2, accountKsInfo_Update_Event2);
        }
        while (accountKsInfo_Update_Event != accountKsInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountKsInfoUpdateHandler(AccountKsInfo_Update_Event value)
    {
        // Unsubscribe from AccountKsInfo_UpdateEvent.
        AccountKsInfo_Update_Event accountKsInfo_Update_Event = AccountKsInfo_UpdateEvent;
        AccountKsInfo_Update_Event accountKsInfo_Update_Event2;
        do
        {
            accountKsInfo_Update_Event2 = accountKsInfo_Update_Event;
            // Only the last match goes: removing u1 from [u1, u2, u1] leaves [u1, u2], so the
            // first u1 keeps its earlier position.
            AccountKsInfo_Update_Event value2 = (AccountKsInfo_Update_Event)Delegate.Remove(accountKsInfo_Update_Event2, value);
            accountKsInfo_Update_Event = Interlocked.CompareExchange(ref AccountKsInfo_UpdateEvent, value2, accountKsInfo_Update_Event2);
        }
        while (accountKsInfo_Update_Event != accountKsInfo_Update_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountReportAddArrayHandler(AccountReport_AddArray_Event value)
    {
        // Subscribe to batches of report rows in AccountReport_AddArrayEvent. A handler added while a batch is
        // being raised may miss that batch, because the raise uses whatever list it read
        // beforehand.
        AccountReport_AddArray_Event accountReport_AddArray_Event = AccountReport_AddArrayEvent;
        AccountReport_AddArray_Event accountReport_AddArray_Event2;
        do
        {
            accountReport_AddArray_Event2 = accountReport_AddArray_Event;
            // Subscribing neither copies nor reads any report data; it only extends the handler
            // list held in AccountReport_AddArrayEvent.
            AccountReport_AddArray_Event value2 = (AccountReport_AddArray_Event)Delegate.Combine(accountReport_AddArray_Event2, value);
            accountReport_AddArray_Event = Interlocked.CompareExchange(ref AccountReport_AddArrayEvent, value2, accountReport_AddArray_Event2);
        }
        while (accountReport_AddArray_Event != accountReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountReportAddArrayHandler(AccountReport_AddArray_Event value)
    {
        // Unsubscribe from AccountReport_AddArrayEvent. A handler removed during a raise can still receive that one
        // batch if it was in the list the raise already read.
        AccountReport_AddArray_Event accountReport_AddArray_Event = AccountReport_AddArrayEvent;
        AccountReport_AddArray_Event accountReport_AddArray_Event2;
        do
        {
            accountReport_AddArray_Event2 = accountReport_AddArray_Event;
            AccountReport_AddArray_Event value2 = (AccountReport_AddArray_Event)Delegate.Remove(accountReport_AddArray_Event2, value);
            // The exchange can succeed only on the exact list instance read here, so a remove
            // cannot undo an add that another thread made in between; the retry works on the list
            // that includes it.
            accountReport_AddArray_Event = Interlocked.CompareExchange(ref AccountReport_AddArrayEvent, value2, accountReport_AddArray_Event2);
        }
        while (accountReport_AddArray_Event != accountReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountKsReportAddArrayHandler(AccountKsReport_AddArray_Event value)
    {
        // Subscribe to the Ks report batch event in AccountKsReport_AddArrayEvent.
        AccountKsReport_AddArray_Event accountKsReport_AddArray_Event = AccountKsReport_AddArrayEvent;
        AccountKsReport_AddArray_Event accountKsReport_AddArray_Event2;
        do
        {
            accountKsReport_AddArray_Event2 = accountKsReport_AddArray_Event;
            // Example: field null, subscribe r1 then r2. The first Combine returns r1 itself, the
            // second builds [r1, r2], and each exchange succeeds on its first pass when no other
            // thread interferes.
            AccountKsReport_AddArray_Event value2 = (AccountKsReport_AddArray_Event)Delegate.Combine(accountKsReport_AddArray_Event2, value);
            accountKsReport_AddArray_Event = Interlocked.CompareExchange(ref AccountKsReport_AddArrayEvent, value2, accountKsReport_AddArray_Event2);
        }
        while (accountKsReport_AddArray_Event != accountKsReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountKsReportAddArrayHandler(AccountKsReport_AddArray_Event value)
    {
        // Unsubscribe from AccountKsReport_AddArrayEvent.
        AccountKsReport_AddArray_Event accountKsReport_AddArray_Event = AccountKsReport_AddArrayEvent;
        AccountKsReport_AddArray_Event accountKsReport_AddArray_Event2;
        do
        {
            accountKsReport_AddArray_Event2 = accountKsReport_AddArray_Event;
            // Removing r1 from [r1, r2] gives r2 as a single delegate, not a one-entry list; that
            // is the value stored back in AccountKsReport_AddArrayEvent.
            AccountKsReport_AddArray_Event value2 = (AccountKsReport_AddArray_Event)Delegate.Remove(accountKsReport_AddArray_Event2, value);
            accountKsReport_AddArray_Event = Interlocked.CompareExchange(ref AccountKsReport_AddArrayEvent, value2, accountKsReport_AddArray_Event2);
        }
        while (accountKsReport_AddArray_Event != accountKsReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountTenReportAddArrayHandler(AccountTenReport_AddArray_Event value)
    {
        // Subscribe to the Ten report batch event in AccountTenReport_AddArrayEvent.
        AccountTenReport_AddArray_Event accountTenReport_AddArray_Event = AccountTenReport_AddArrayEvent;
        AccountTenReport_AddArray_Event accountTenReport_AddArray_Event2;
        do
        {
            accountTenReport_AddArray_Event2 = accountTenReport_AddArray_Event;
            AccountTenReport_AddArray_Event value2 = (AccountTenReport_AddArray_Event)Delegate.Combine(accountTenReport_AddArray_Event2, value);
            // When this exchange fails, it returns the current list of
            // AccountTenReport_AddArrayEvent, and value is combined onto that list on the next
            // pass, so the new handler ends up after those added by the other thread.
            accountTenReport_AddArray_Event = Interlocked.CompareExchange(ref AccountTenReport_AddArrayEvent, value2, accountTenReport_AddArray_Event2);
        }
        while (accountTenReport_AddArray_Event != accountTenReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountTenReportAddArrayHandler(AccountTenReport_AddArray_Event value)
    {
        // Unsubscribe from AccountTenReport_AddArrayEvent.
        AccountTenReport_AddArray_Event accountTenReport_AddArray_Event = AccountTenReport_AddArrayEvent;
        AccountTenReport_AddArray_Event accountTenReport_AddArray_Event2;
        do
        {
            accountTenReport_AddArray_Event2 = accountTenReport_AddArray_Event;
            // Removing a run that occurs twice drops only the later one: removing [r1, r2] from
            // [r1, r2, r3, r1, r2] gives [r1, r2, r3].
            AccountTenReport_AddArray_Event value2 = (AccountTenReport_AddArray_Event)Delegate.Remove(accountTenReport_AddArray_Event2, value);
            accountTenReport_AddArray_Event = Interlocked.CompareExchange(ref AccountTenReport_AddArrayEvent, value2, accountTenReport_AddArray_Event2);
        }
        while (accountTenReport_AddArray_Event != accountTenReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountTtReportAddArrayHandler(AccountTtReport_AddArray_Event value)
    {
        // Subscribe to the Tt report batch event in AccountTtReport_AddArrayEvent.
        AccountTtReport_AddArray_Event accountTtReport_AddArray_Event = AccountTtReport_AddArrayEvent;
        AccountTtReport_AddArray_Event accountTtReport_AddArray_Event2;
        do
        {
            accountTtReport_AddArray_Event2 = accountTtReport_AddArray_Event;
            // The snapshot's own invocation list is left as it was; value2 is a separate delegate,
            // and only a successful exchange makes it visible through
            // AccountTtReport_AddArrayEvent.
            AccountTtReport_AddArray_Event value2 = (AccountTtReport_AddArray_Event)Delegate.Combine(accountTtReport_AddArray_Event2, value);
            accountTtReport_AddArray_Event = Interlocked.CompareExchange(ref AccountTtReport_AddArrayEvent, value2, accountTtReport_AddArray_Event2);
        }
        while (accountTtReport_AddArray_Event != accountTtReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountTtReportAddArrayHandler(AccountTtReport_AddArray_Event value)
    {
        // Unsubscribe from AccountTtReport_AddArrayEvent.
        AccountTtReport_AddArray_Event accountTtReport_AddArray_Event = AccountTtReport_AddArrayEvent;
        AccountTtReport_AddArray_Event accountTtReport_AddArray_Event2;
        do
        {
            accountTtReport_AddArray_Event2 = accountTtReport_AddArray_Event;
            // Remove with the field already null returns null, the exchange compares null with
            // null and stores null, so the loop ends with the field still empty.
            AccountTtReport_AddArray_Event value2 = (AccountTtReport_AddArray_Event)Delegate.Remove(accountTtReport_AddArray_Event2, value);
            accountTtReport_AddArray_Event = Interlocked.CompareExchange(ref AccountTtReport_AddArrayEvent, value2, accountTtReport_AddArray_Event2);
        }
        while (accountTtReport_AddArray_Event != accountTtReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountHcReportAddArrayHandler(AccountHcReport_AddArray_Event value)
    {
        // Subscribe to the Hc report batch event in AccountHcReport_AddArrayEvent.
        AccountHcReport_AddArray_Event accountHcReport_AddArray_Event = AccountHcReport_AddArrayEvent;
        AccountHcReport_AddArray_Event accountHcReport_AddArray_Event2;
        do
        {
            accountHcReport_AddArray_Event2 = accountHcReport_AddArray_Event;
            // Combining onto a list returns a delegate of the same event type, so the cast cannot
            // fail; the types on both sides of Combine are AccountHcReport_AddArray_Event.
            AccountHcReport_AddArray_Event value2 = (AccountHcReport_AddArray_Event)Delegate.Combine(accountHcReport_AddArray_Event2, value);
            accountHcReport_AddArray_Event = Interlocked.CompareExchange(ref AccountHcReport_AddArrayEvent, value2, accountHcReport_AddArray_Event2);
        }
        while (accountHcReport_AddArray_Event != accountHcReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RemoveAccountHcReportAddArrayHandler(AccountHcReport_AddArray_Event value)
    {
        // Unsubscribe from AccountHcReport_AddArrayEvent.
        AccountHcReport_AddArray_Event accountHcReport_AddArray_Event = AccountHcReport_AddArrayEvent;
        AccountHcReport_AddArray_Event accountHcReport_AddArray_Event2;
        do
        {
            accountHcReport_AddArray_Event2 = accountHcReport_AddArray_Event;
            // Example: field [r1, r2, r3], remove r3. The result [r1, r2] replaces the field only
            // if it still holds the instance read before this pass; otherwise the pass repeats on
            // the returned list.
            AccountHcReport_AddArray_Event value2 = (AccountHcReport_AddArray_Event)Delegate.Remove(accountHcReport_AddArray_Event2, value);
            accountHcReport_AddArray_Event = Interlocked.CompareExchange(ref AccountHcReport_AddArrayEvent, value2, accountHcReport_AddArray_Event2);
        }
        while (accountHcReport_AddArray_Event != accountHcReport_AddArray_Event2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void AddAccountBfReportAddArrayHandler(AccountBfReport_AddArray_Event value)
    {
        // Subscribe to the Bf report batch event in AccountBfReport_AddArrayEvent, using the same compare-swap loop
        // as every other add method.
        AccountBfReport_AddArray_Event accountBfReport_AddArray_Event = AccountBfReport_AddArrayEvent;
        AccountBfReport_AddArray_Event accountBfReport_AddArray_Event2;
        do
        {
            accountBfReport_AddArray_Event2 = accountBfReport_AddArray_Event;
            // Same swap on AccountBfReport_AddArrayEvent: with field [r1] and value r2, value2 is
            // [r1, r2], and the exchange stores it only if the field still holds that [r1]
            // instance.
            AccountBfReport_AddArray_Event value2 = (AccountBfReport_AddArray_Event)Delegate.Combine(accountBfReport_AddArray_Event2, value);
            accountBfReport_AddArray_Event = Interlocked.CompareExchange(ref AccountBfReport_AddArrayEvent, value2, accountBfReport_AddArray_Event2);
        }
        while (accountBfReport_AddArray_Event != accountBfReport_AddArray_Event2);
    }
}
