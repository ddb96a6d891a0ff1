/*
 * Checks module-level lifecycle hooks against host types that record what they receive.
 * Registering both exit handlers adds their native entry points to NativeCore.ExitRoutines.
 * toHRESULT maps exceptions to codes, and a forced collection frees unreachable objects. The
 * shutdown and URL-cleanup calls pass straight through to the host.
 */
using System;
using System.Runtime.InteropServices;
using CsUtility;
using LeicaGeosystems.PointCloudEngine;
using Xunit;

public unsafe class LifecycleTests
{
    [Fact]
    public void BothExitRoutinesAreRegisteredWithTheRuntime()
    {
        Module1.RegisterExitHandler();
        Module1.RegisterSecondExitHandler();
        // The function-pointer addresses are compared as IntPtr values against the registered
        // routines.
        delegate*<void> first = &NativeCore.ExitHandler, second = &NativeCore.SecondExitHandler;
        Assert.Contains((IntPtr)first, NativeCore.ExitRoutines);
        Assert.Contains((IntPtr)second, NativeCore.ExitRoutines);
    }

    [Fact]
    public void ToHresultKeepsAFailureCodeAndOtherwiseGivesUnexpected()
    {
        Assert.Equal(unchecked((int)0x80070057), Module1.toHRESULT(new COMException("bad", unchecked((int)0x80070057))));
        // Code 1 has its top bit clear, so it is not a failure, and the result is -2147418113
        // (0x8000FFFF) rather than 1.
        Assert.Equal(-2147418113, Module1.toHRESULT(new COMException("not a failure", 1)));
    }

    [Fact]
    public void ForcedCollectionReclaimsUnreachableObjects()
    {
        // The object is created inside a lambda so that no local in this method keeps it
        // reachable, which lets the collection reclaim it.
        WeakReference weak = new Func<WeakReference>(() => new WeakReference(new object()))();
        Module1.CycloneForceGC();
        Assert.False(weak.IsAlive);
    }

    [Fact]
    public void ShutdownAndCleanupReachTheHost()
    {
        Module1.ShutdownGlobalPceConnectionManager();
        Assert.True(ConnectionManager.IsShutDown);
        long location = 0, connection = 0;
        // Each long only supplies an address to pass. PceUtils records the pointer it receives, so
        // the asserts can check that it arrived unchanged.
        Module1.DestroyLocalUrlStorage((ImpMachineLocation*)&location, default(ExtScanStorageTypeEnum));
        Module1.TryCleanupUrls((ImpClientServerConnection*)&connection);
        Assert.Equal((IntPtr)(&location), PceUtils.DestroyedStorage);
        Assert.Equal((IntPtr)(&connection), PceUtils.CleanedConnection);
    }
}
