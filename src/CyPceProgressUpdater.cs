using System;
using System.Runtime.InteropServices;

using LeicaGeosystems.ApiFramework.Core;

using CsUtility;

/// <summary>
/// This wrapper allows the client to manage a progress monitor which is updated from manage
/// code.  Construction of this object makes the progress monitor visible.
/// The typical use of this object looks like the following.  First NewCounter is called
/// with the total number of iterations of the operation that is being tracked.  Then
/// inside a loop that counts the iterations IncrementCount is called and some work is done.
/// If the user wants to cancel during the operation, call either IncrementCountThrowIfCanceled
/// or check if the operation should be canceled by calling isCanceled() on the progress monitor.
/// When the progress bar is complete the Done() method is called.
/// </summary>
partial class CyPceProgressUpdater : IDisposable
{
    /// <summary>
    /// Left null when the object wraps an existing native updater, so in that case no monitor is
    /// attached.
    /// </summary>
    IVProgressMonitor _Monitor;

    /// <summary>
    /// This may be null; SetMessage and SetSecondaryMessage then do nothing instead of calling into
    /// native code.
    /// </summary>
    unsafe ImpProgressUpdater* _Updater;

    /// <summary>
    /// Launch the progress bar.
    /// </summary>
    public void Launch()
    {
        Launch(true);
    }

    /// <summary>
    /// Set the message.
    /// </summary>
    public unsafe void SetMessage(sbyte* msg)
    {
        if (_Updater != null)
        {
            // Both message setters lock on this instance, so two threads never pass messages to
            // the native updater at the same time.
            lock (this)
            {
                Module1.SetProgressMessage((ImpProgressUpdaterBase*)_Updater, msg, 0);
            }
        }
    }

    /// <summary>
    /// Set the secondary message.
    /// </summary>
    public unsafe void SetSecondaryMessage(sbyte* msg)
    {
        if (_Updater != null)
        {
            lock (this)
            {
                Module1.SetProgressSecondaryMessage((ImpProgressUpdaterBase*)_Updater, msg, 0);
            }
        }
    }

    /// <summary>
    /// New count.
    /// </summary>
    public void NewCounter(long maxCount, float percentage,
        float updatePercentageFrequency)
    {
        NewCounter(maxCount, percentage,
            updatePercentageFrequency, 1.0f);
    }

    /// <summary>
    /// New count.
    /// </summary>
    public void NewCounter(long maxCount, float percentage)
    {
        NewCounter(maxCount, percentage, 1.0f, 1.0f);
    }

    /// <summary>
    /// New count.
    /// </summary>
    public void NewCounter(long maxCount)
    {
        // With only a count, the percentage defaults to 100 and the other two arguments to 1.0.
        NewCounter(maxCount, 100.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// Increment 1 count.
    /// </summary>
    public void IncrementCount()
    {
        IncrementCount(1);
    }

    /// <summary>
    /// Increment one count and throw a ProcessStoppedException if cancelled.
    /// </summary>
    public void IncrementCountThrowIfCanceled()
    {
        IncrementCountThrowIfCanceled(1);
    }

    /// <summary>
    /// Normal construction which creates and configures the progress bar.
    /// </summary>
    public unsafe CyPceProgressUpdater(IVProgressMonitor mon,
         sbyte* title)
    {
        // Unlike the pointer constructor, this one shows the bar at once through Launch(true),
        // then sets the title and attaches the monitor.
        Init();

        Launch(true);
        SetTitle(title);

        SetProgressMonitor(mon);
    }

    /// <summary>
    /// Creating progress updater from unmanaged pointer.
    /// </summary>
    public unsafe CyPceProgressUpdater(ImpProgressUpdater* pUpdater)
    {
        // A null pointer falls back to the same setup as the default constructor; a non-null one
        // is wrapped as given.
        if (pUpdater != null)
        {
            _Updater = pUpdater;
            _Monitor = null;
        }
        else
        {
            Init();
        }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public CyPceProgressUpdater()
    {
        Init();
    }

    /// <summary>
    /// Gets the unmanaged updater.
    /// </summary>
    public unsafe ImpProgressUpdater* Updater()
    {
        return _Updater;
    }

    /// <summary>
    /// Sets progress updater.
    /// </summary>
    public unsafe void SetUpdater(ImpProgressUpdater* pUpdater)
    {
        // Only the pointer is replaced; the previous updater is not released here.
        _Updater = pUpdater;
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Done runs only on an explicit Dispose, so Dispose(false) leaves the progress bar as it
        // is.
        if (disposing)
        {
            // Dispose managed resources.
            Done();
        }
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    public void Dispose()
    {
        // Dispose managed resources.
        Dispose(true);

        // We are explicitly disposing this object so finalizer 
        // is unnecessary.
        System.GC.SuppressFinalize(this);
    }
}
