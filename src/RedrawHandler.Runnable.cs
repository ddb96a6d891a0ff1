partial class RedrawHandler
{
    /// <summary>
    /// As in GeneralColorer, the runnable releases what it holds before it is freed, and a null
    /// runnable is skipped.
    /// </summary>
    private unsafe void ReleaseUnmanaged()
    {
        NativeRecord64B* workingSet = _WorkingSet;
        if (workingSet != null)
        {
            Module1.ReleaseRunnable(workingSet);
            Module1.delete(workingSet);
            _WorkingSet = null;
        }
    }
};
