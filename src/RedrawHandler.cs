using System;
using System.Runtime.InteropServices;

using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.Exceptions;

using CsUtility;

partial class RedrawHandler : IDisposable
{
    public unsafe NativeRecord64B* _WorkingSet;

    public unsafe RedrawHandler(CyPointWorkingSet* pSet)
    {
        // The native runnable created here belongs to this handler and is released only through
        // Dispose(true).
        _WorkingSet = Module1.CreateWorkingSetRunnable(pSet);
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Dispose(false) does not release _WorkingSet.
        if (disposing)
        {
            // Dispose managed resources.
            ReleaseUnmanaged();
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
};
