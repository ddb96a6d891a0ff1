using LeicaGeosystems.Exceptions;

using CsUtility;

partial class CyPceProgressUpdater
{
    /// <summary>
    /// Sets up a new native updater with no monitor; the updater stays null if the allocation
    /// returns null, and the calls below then do nothing.
    /// </summary>
    unsafe void Init()
    {
        ImpProgressUpdater* updater = (ImpProgressUpdater*)Module1.@new((ulong)sizeof(ImpProgressUpdater));
        _Updater = updater != null ? Module1.ConstructProgressUpdater(updater) : null;
        _Monitor = null;
    }

    /// <summary>
    /// Launch the progress bar; show makes it visible at once.
    /// </summary>
    public unsafe void Launch(bool show)
    {
        if (_Updater != null)
        {
            Module1.LaunchProgress((ImpProgressUpdaterBase*)_Updater, show);
        }
    }

    /// <summary>
    /// Set the title.
    /// </summary>
    public unsafe void SetTitle(sbyte* title)
    {
        if (_Updater != null)
        {
            Module1.SetProgressTitle((ImpProgressUpdaterBase*)_Updater, title);
        }
    }

    /// <summary>
    /// Attaches the monitor, which gets an adapter holding the native updater.
    /// </summary>
    public unsafe void SetProgressMonitor(IVProgressMonitor mon)
    {
        _Monitor = mon;
        if (mon != null)
        {
            WrapProgress adapter = new WrapProgress();
            adapter._Updater = _Updater;
            mon.SetAdapter(adapter);
        }
    }

    /// <summary>
    /// New count.
    /// </summary>
    public unsafe void NewCounter(long maxCount, float percentage,
        float updatePercentageFrequency, float scale)
    {
        if (_Updater != null)
        {
            Module1.NewProgressCounter((ImpProgressUpdaterBase*)_Updater, maxCount, percentage,
                updatePercentageFrequency, scale);
        }
    }

    /// <summary>
    /// Increment count.
    /// </summary>
    public unsafe void IncrementCount(int count)
    {
        if (_Updater != null)
        {
            Module1.IncrementProgress((ImpProgressUpdaterBase*)_Updater, count);
        }
    }

    /// <summary>
    /// Increment count and throw a ProcessStoppedException if cancelled.
    /// </summary>
    public unsafe void IncrementCountThrowIfCanceled(int count)
    {
        IncrementCount(count);
        if (_Updater != null && Module1.IsProgressCanceled((ImpProgressUpdaterBase*)_Updater))
        {
            throw new ProcessStoppedException();
        }
    }

    /// <summary>
    /// Ends the progress.
    /// </summary>
    public unsafe void Done()
    {
        if (_Updater != null)
        {
            Module1.EndProgress((ImpProgressUpdaterBase*)_Updater);
        }
    }
}
