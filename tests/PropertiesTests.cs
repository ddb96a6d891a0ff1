/*
 * Covers property helpers built on the ApiFramework: container lookup through
 * PropertyUtility.Containers, aggregate member specifications, group field descriptions read from
 * a GCHandle-held list, and switching query-pass phases between property-set caches. Lookups are
 * seeded by writing into the static Containers map, so the tests share that state. Parallel test
 * runs are turned off for the whole assembly.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.ApiFramework.Properties;
using LeicaGeosystems.ApiFramework.Properties.Utilities;
using LeicaGeosystems.PointCloudEngine.PointClouds;
using Xunit;

public unsafe class PropertiesTests
{
    /// <summary>
    /// An empty implementation is enough, because the tests compare containers only by identity.
    /// </summary>
    class Container : IRPropertyContainer { }

    [Fact]
    public void OpenPropertyContainerSearchesRelativelyThenFallsBackToTheExactKey()
    {
        Container relative = new Container(), exact = new Container();
        PropertyUtility.Containers["project/scan/Intensity"] = relative;
        PropertyUtility.Containers["Exact"] = exact;
        // "Intensity" has no exact key but resolves to "project/scan/Intensity" by relative
        // search. "Exact" has no longer path, so its exact key is used. "Missing" matches neither
        // and gives null.
        Assert.Same(relative, Module1.OpenPropertyContainer((Identifier)"Intensity"));
        Assert.Same(exact, Module1.OpenPropertyContainer((Identifier)"Exact"));
        Assert.Null(Module1.OpenPropertyContainer((Identifier)"Missing"));
        // The basic relative rule must not forbid the implied exact match, which the "Exact"
        // lookup above depends on.
        Assert.False(LocationMappingRules1.BasicRelativeLocationSearch.LinkResolution.NoImpliedExactMatch);
    }

    [Fact]
    public void AggregateSpecificationsHoldTheContainerAndTheirOwnEmptyValues()
    {
        Container container = new Container();
        NVAggregateMemberSpecification first = Module1.CreateAggregateMemberSpec(container);
        NVAggregateMemberSpecification second = Module1.CreateAggregateMemberSpecification(container);
        Assert.Same(container, first.Container);
        Assert.Same(container, second.Container);
        Assert.Empty(first.AggregatedProperties);
        // Each specification gets its own new, empty property collection, even when the container
        // is null.
        Assert.NotSame(first.AggregatedProperties, second.AggregatedProperties);
        Assert.NotSame(second.AggregatedProperties, Module1.CreateAggregateMemberSpecification(null).AggregatedProperties);
    }

    [Fact]
    public void GroupFieldDescriptionsAreAddedInOrder()
    {
        List<FieldDescription> groups = new List<FieldDescription> { new FieldDescription("Group1"), new FieldDescription("Group2") };
        GCHandle handle = GCHandle.Alloc(groups);
        // The mapper's first eight bytes hold the handle to the group list, so a long holding the
        // handle value can be passed as the mapper.
        long mapper = (long)GCHandle.ToIntPtr(handle);
        TypeInfo types = new TypeInfo();
        types.AddField(new FieldDescription("First"));
        Module1.AddGroupFieldDescriptions((PceGroupIdMapper*)&mapper, types);
        // Group fields are appended after the existing "First" field in list order, which puts
        // Group1 at index 1 and Group2 at index 2.
        Assert.Equal(1, types.GetIndexOfName((Identifier)"Group1"));
        Assert.Equal(2, types.GetIndexOfName((Identifier)"Group2"));
        handle.Free();
    }

    [Fact]
    public void SwappingQueryPassCachesEndsTheHeldPassBeforeBeginningTheNext()
    {
        CyPcePropertySetCache* first = Module1.CreatePropertySetCache();
        CyPcePropertySetCache* second = Module1.CreatePropertySetCache();
        QueryPhasedCache<IRPropertyContainer> firstCache = Module1.GetPhasedCacheFromHandle((apx*)first);
        QueryPhasedCache<IRPropertyContainer> secondCache = Module1.GetPhasedCacheFromHandle((apx*)second);
        long holder = 0;

        // The holder starts at zero. Swapping in the first cache begins its query pass, and
        // swapping in the same cache again leaves it in its pass.
        Module1.SwapQueryPassCache((apo*)&holder, first);
        Assert.True(firstCache.InQueryPass);
        Module1.SwapQueryPassCache((apo*)&holder, first);
        Assert.True(firstCache.InQueryPass);
        // Swapping to a different cache ends the held cache's pass before beginning the next one.
        // The holder then stores the new cache's address.
        Module1.SwapQueryPassCache((apo*)&holder, second);
        Assert.False(firstCache.InQueryPass);
        Assert.True(secondCache.InQueryPass);
        Assert.Equal((long)second, holder);
        // Clearing ends the held pass and sets the holder back to zero.
        Module1.ClearQueryPassCache((apo*)&holder);
        Assert.False(secondCache.InQueryPass);
        Assert.Equal(0, holder);

        Module1.DestroyPropertySetCache(first);
        Module1.DestroyPropertySetCache(second);
        // Destroying a null cache is accepted.
        Module1.DestroyPropertySetCache(null);
    }
}
