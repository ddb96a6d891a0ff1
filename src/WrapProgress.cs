using System;
using System.Runtime.InteropServices;

using CsUtility;

class WrapProgress : IProgressMonitorAdapter, IDisposable
{
    /// <summary>
    /// Dispose does nothing, so neither this pointer nor the updater it refers to is released by
    /// this class.
    /// </summary>
    public unsafe ImpProgressUpdater* _Updater;
    public Int32 _LastTicks;

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
};
