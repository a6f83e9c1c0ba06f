using System;
using System.Runtime.InteropServices;
using AOT;

/// <summary>
/// Used to resolve a conflict when your public and private persona ids merge.
/// </summary>
public class NimbleBridge_NexusPersonaConflictResolver : System.Runtime.InteropServices.SafeHandle
{
    [DllImport("NimbleCInterface")]
    static extern void NimbleBridge_NexusPersonaConflictResolver_dispose(IntPtr wrapper);

    [DllImport("NimbleCInterface")]
    static extern System.IntPtr NimbleBridge_NexusPersonaConflictResolver_getConflictedPersonaIds(NimbleBridge_NexusPersonaConflictResolver wrapper);

    [DllImport("NimbleCInterface")]
    static extern void NimbleBridge_NexusPersonaConflictResolver_resolveConflict(NimbleBridge_NexusPersonaConflictResolver wrapper, [MarshalAs(UnmanagedType.LPStr)] string activePersonaId);

    [DllImport("NimbleCInterface")]
    static extern void NimbleBridge_NexusPersonaConflictResolver_cancelConflictResolution(NimbleBridge_NexusPersonaConflictResolver wrapper);

    /// <summary>
    /// Starts from IntPtr.Zero with ownsHandle true, then adopts the native pointer, so
    /// ReleaseHandle frees it exactly once when the wrapper is disposed or finalized.
    /// </summary>
    internal NimbleBridge_NexusPersonaConflictResolver(IntPtr handle) : base(IntPtr.Zero, true)
    {
        this.SetHandle(handle);
    }

    public override bool IsInvalid
    {
        // A zero pointer counts as invalid, so ReleaseHandle is skipped for it and native calls
        // fail instead of receiving null.
        get { return this.IsClosed || this.handle == IntPtr.Zero; }
    }

    protected override bool ReleaseHandle()
    {
        // The raw handle is passed, since a SafeHandle can't be marshalled while it is being
        // released; returning true reports the release as done and it is never retried.
        NimbleBridge_NexusPersonaConflictResolver_dispose(this.handle);
        return true;
    }

    /// <returns>the conflicted persona ids</returns>
    public string[] GetConflictedPersonaIds()
    {

        // The native call returns a pointer that MarshalUtility turns into managed strings.
        return MarshalUtility.ConvertPtrToArray(NimbleBridge_NexusPersonaConflictResolver_getConflictedPersonaIds(this));
    }
    
    /// \brief Resolve a conflict locally.
    ///
    /// @param activePersonaId the persona id to use to settle the conflict.
    public void ResolveConflict(string activePersonaId)
    {
        NimbleBridge_NexusPersonaConflictResolver_resolveConflict(this, activePersonaId);
    }

    /// \brief Cancels the currently in progress conflict resolution.
    public void CancelConflictResolution()
    {
        NimbleBridge_NexusPersonaConflictResolver_cancelConflictResolution(this);
    }
}
