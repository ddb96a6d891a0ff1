using System;
using System.Runtime.InteropServices;

using LeicaGeosystems.ApiFramework.Core;

using CsUtility;

partial class RedrawEvent : IDisposable
{
    public unsafe NativeRecord64A* _RcPtr;

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only an explicit Dispose releases _RcPtr; Dispose(false) leaves the native record
        // untouched.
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
