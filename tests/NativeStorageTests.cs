/*
 * Exercises native-layout helpers through raw pointers: typed allocators and frees, eight-byte
 * copy, equality and iterator helpers, release helpers, and the factories and singletons for
 * timers, texters and profiles. Long locals give each call eight addressable bytes, so results can
 * be checked as plain integers or as address arithmetic. Test strings come from Native.Ansi and
 * are freed with Module1.delete.
 */
using System;
using NativeLayouts;
using Xunit;

public unsafe class NativeStorageTests
{
    [Fact]
    public void AllocationsRefuseCountsPastTheirLimitsAndGiveNullForZero()
    {
        // A count just past an allocator's limit gives null rather than a block. A count of zero
        // also gives null.
        Assert.True(Module1.AllocateKxNodes(230584300921369396, null) == null);
        Assert.True(Module1.AllocateRecords96(192153584101141163, null) == null);
        Assert.True(Module1.AllocateListNodes(209622091746699451, null) == null);
        Assert.True(Module1.AllocateNodesGe(209622091746699451, null) == null);

        Assert.True(Module1.AllocateKxNodes(0, null) == null);
        Assert.True(Module1.AllocateRecords96(0, null) == null);
        Assert.True(Module1.AllocateListNodes(0, null) == null);
        Assert.True(Module1.AllocateNodesGe(0, null) == null);

        // FreeNodeKx takes the node array as its second argument, and the first is passed null
        // here.
        kx* nodes = Module1.AllocateKxNodes(2, null);
        nodes[1] = default(kx);
        Module1.FreeNodeKx(null, nodes);
        aor* listNodes = Module1.AllocateListNodes(3, null);
        Assert.True(listNodes != null);
        Module1.FreeRawMemory(listNodes);
    }

    [Fact]
    public void CopiesEqualityAndIteratorsWorkOnTheFirstEightBytes()
    {
        long source = 0x1000, copy = 0, other = 0x1000;
        // CopyCkToDf copies eight bytes and returns the destination pointer, as an assignment
        // operator would.
        Assert.True(Module1.CopyCkToDf((ck*)&source, (df*)&copy) == (df*)&copy);
        Assert.Equal(0x1000, copy);
        Assert.True(Module1.EqualsIb((Block8Sized007*)&source, (Block8Sized007*)&other));
        Assert.False(Module1.NotEqualsOf((Block8Sized008*)&source, (Block8Sized008*)&other));
        other = 0x2000;
        Assert.True(Module1.NotEqualsOf((Block8Sized008*)&source, (Block8Sized008*)&other));

        long iterator = 0;
        Module1.InitNodeIteratorKt((kt*)&iterator, (kk*)0x40, null);
        Assert.Equal(0x40, iterator);
        sbyte* text = Native.Ansi("abc");
        Module1.InitStringPointer((eh*)&iterator, text, null);
        Assert.True(Module1.GetStringPointer((eh*)&iterator) == text);
        // These helpers add fixed offsets to the stored address: 0x1000 gives 0x1008 for the
        // next-link slot and 0x1020 for the node value.
        Assert.True(Module1.GetHeadNodeNext((pj*)&source) == (re**)0x1008);
        Assert.True(Module1.GetNodeValuePointer((Block8Sized008*)&source) == (bc*)0x1020);

        ImpRgbData* colors = stackalloc ImpRgbData[4];
        colors[0] = new ImpRgbData { Red = 1 };
        colors[1] = new ImpRgbData { Red = 2 };
        // The two filled elements are copied into slots 2 and 3, and the call returns one past the
        // last written slot, colors + 4. Slot 3 then holds Red = 2.
        Assert.True(Module1.CopyRangeForward(colors, colors + 2, colors + 2, null) == colors + 4);
        Assert.Equal(2, colors[3].Red);
        Module1.delete(text);
    }

    [Fact]
    public void ReleasesStoreZeroOrFreeTheHeldPointer()
    {
        long pointer = 77;
        // Releasing zeroes the held value, so 77 becomes 0. Assignment copies the other slot's
        // value, so 9 lands in pointer.
        Module1.ReleaseExprPtr((CyPsExprPtr*)&pointer);
        Assert.Equal(0, pointer);
        long other = 9;
        Module1.AssignExprPtr((CyPsExprPtr*)&pointer, (CyPsExprPtr*)&other);
        Assert.Equal(9, pointer);

        long block = (long)Module1.@new(16);
        // Freeing the block leaves the field holding its old, nonzero address rather than clearing
        // it.
        Module1.FreeBlock16Sized074((Block16Sized074*)&block);
        Assert.NotEqual(0, block);
        long mapper = (long)Module1.@new(8);
        // With flag 1, the destroy call returns the same address it was given.
        Assert.True(Module1.DestroyGroupIdMapper((PceGroupIdMapper*)mapper, 1) == (void*)mapper);
    }

    [Fact]
    public void CreatedObjectsAndSingletonsComeFromTheModule()
    {
        void* extension = Module1.CreateCyDbPceExtension();
        Assert.True(extension != null);
        Module1.delete(extension);
        CyPointCacheMgrPceUrlCache* urlCache = Module1.CreatePointCacheMgrPceUrlCache();
        Assert.True(urlCache != null);
        Module1.delete(urlCache);

        ImpTimer* timer = Module1.GetGlobalTimer();
        // The timer singleton returns one shared instance on every call, and the texter below
        // behaves the same way.
        Assert.True(timer != null && timer == Module1.GetGlobalTimer());
        double first = Module1.GetElapsedTime();
        System.Threading.Thread.Sleep(20);
        // Two readings taken around a 20 ms sleep show that the elapsed time grows between calls.
        Assert.True(Module1.GetElapsedTime() >= first + 0.015);

        Tls.Texter* texter = Module1.GetTexterSingleton();
        Assert.True(texter != null && texter == Module1.GetTexterSingleton());

        // One profile object serves every type. Asking for type 3 returns the same pointer and
        // overwrites its Type.
        CyProfile* profile = Module1.GetProfileSingleton((CyProfile.eType)2);
        Assert.Equal((CyProfile.eType)2, profile->Type);
        Assert.True(Module1.GetProfileSingleton((CyProfile.eType)3) == profile);
        Assert.Equal((CyProfile.eType)3, profile->Type);
        // Activating the id that is already active succeeds again, while a different id (6 after
        // 5) is refused.
        Assert.True(Module1.TryActivateProfile(profile, (CyProfile.ProfileId)5));
        Assert.True(Module1.TryActivateProfile(profile, (CyProfile.ProfileId)5));
        Assert.False(Module1.TryActivateProfile(profile, (CyProfile.ProfileId)6));
    }
}
