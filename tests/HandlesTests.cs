/*
 * Checks the handle slots on Module1 that hold a managed object for native code. A slot is
 * allocated, given a target, read back and freed, and freeing writes zero back into the slot. The
 * same stack long is passed under several pointer types across the calls of one test.
 */
using System;
using LeicaGeosystems.PointCloudEngine.PointClouds;
using Xunit;

public unsafe class HandlesTests
{
    class Properties : IRProperties3D { }

    class Cache : PhoenixPceUrlCache, IDisposable
    {
        public int Disposed;
        public void Dispose() { Disposed++; }
    }

    [Fact]
    public void HandleSlotsHoldAManagedObjectUntilFreed()
    {
        long slot = 0;
        Module1.AllocPropertiesHandle((ajy*)&slot);
        Assert.NotEqual(0, slot);
        // A freshly allocated slot is nonzero but has no target yet, so the lookup gives null.
        Assert.Null(Module1.GetPropertiesFromHandle((ajy*)&slot));
        Properties properties = new Properties();
        Module1.SetPropertiesHandleTarget((ajy*)&slot, properties);
        Assert.Same(properties, Module1.GetPropertiesFromHandle((ajy*)&slot));
        Module1.FreePropertiesHandle((ajy*)&slot);
        Assert.Equal(0, slot);
    }

    [Fact]
    public void SetPceUrlCacheHandleDisposesOnlyADifferentObject()
    {
        long slot = 0;
        Module1.AllocQueryCacheHandle((apx*)&slot);
        Cache first = new Cache(), second = new Cache();
        Module1.SetPceUrlCacheHandle((msclr.aoi*)&slot, first);
        // Setting the same object a second time must not dispose it.
        Module1.SetPceUrlCacheHandle((msclr.aoi*)&slot, first);
        Assert.Equal(0, first.Disposed);
        Module1.SetPceUrlCacheHandle((msclr.aoi*)&slot, second);
        // Replacing the target disposes the previous object exactly once.
        Assert.Equal(1, first.Disposed);
        Assert.Same(second, Module1.GetPceUrlCacheFromHandle((aom*)&slot));
        Module1.FreePceUrlCacheHandle((aom*)&slot);
        Assert.Equal(0, slot);
    }
}
