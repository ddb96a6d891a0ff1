partial class RedrawEvent
{
    /// <summary>
    /// Creates the 64-byte native runnable that Dispose releases; it stays null if the allocation
    /// returns null.
    /// </summary>
    public unsafe RedrawEvent()
    {
        NativeRecord64A* rcPtr = (NativeRecord64A*)Module1.@new(64ul);
        _RcPtr = rcPtr != null ? Module1.ConstructRedrawRunnable(rcPtr) : null;
    }

    /// <summary>
    /// As in GeneralColorer, the record releases what it holds before it is freed, and a null
    /// record is skipped.
    /// </summary>
    private unsafe void ReleaseUnmanaged()
    {
        NativeRecord64A* rcPtr = _RcPtr;
        if (rcPtr != null)
        {
            Module1.ReleaseRunnable(rcPtr);
            Module1.delete(rcPtr);
            _RcPtr = null;
        }
    }
};
