/*
 * Helpers for native memory and small numeric checks used by the storage layer, all static and
 * sharing no state. The counted allocators multiply a record count by a fixed record size, refuse
 * counts whose byte size would not fit in a ulong, and report a refused count or a null from @new
 * through ReportAllocationFailure. Most other methods treat a native record as one 8-byte pointer
 * or handle in its first word: they copy it, compare it, store a node address in it, or free or
 * reset what it points to. The node pointer types the allocators return are the types the
 * FreeNodeBuffer and InitializeFromNode methods accept; for example, AllocateRecords104B returns
 * zf*, which FreeNodeBufferL deletes and InitializeFromNodeC stores. Powerof2, PsCreationFlags and
 * CalculateBlockCount are self-contained arithmetic helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using log4net;
using LeicaGeosystems.ApiFramework;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.ApiFramework.Properties;
using LeicaGeosystems.ApiFramework.Servers;
using LeicaGeosystems.Cyclone.ScriptEngine;
using LeicaGeosystems.Exceptions;
using LeicaGeosystems.Geometry;
using LeicaGeosystems.LinearAlgebra;
using LeicaGeosystems.Licensing;
using LeicaGeosystems.PointCloudEngine;
using LeicaGeosystems.PointCloudEngine.Analyses.PointCloudObjectExtraction;
using LeicaGeosystems.PointCloudEngine.Analyses.TargetFinder;
using LeicaGeosystems.PointCloudEngine.Codecs.Categorization.Client;
using LeicaGeosystems.PointCloudEngine.Codecs.Jt.Client;
using LeicaGeosystems.PointCloudEngine.Codecs.Lss.Client;
using LeicaGeosystems.PointCloudEngine.Codecs.ModelServerAccess;
using LeicaGeosystems.PointCloudEngine.Codecs.Pcs.Client;
using LeicaGeosystems.PointCloudEngine.Codecs.Ptb.Client;
using LeicaGeosystems.PointCloudEngine.Codecs.Util.Client;
using LeicaGeosystems.PointCloudEngine.CoreData;
using LeicaGeosystems.PointCloudEngine.MultiDimension;
using LeicaGeosystems.PointCloudEngine.PrivateConverters;
using LeicaGeosystems.PointCloudEngine.SpatialStructure;
using LeicaGeosystems.PrivateUtilities;
using LeicaGeosystems.PrivateUtilities.DataCollection;
using LeicaGeosystems.SDK.Registration;
using LeicaGeosystems.Toolkits.Rendering;
using LeicaGeosystems.Toolkits.Rendering.OpenGL;

internal partial class Module1
{
    internal unsafe static NativeLayouts.zn* AllocateRecords96(ulong _Count, NativeLayouts.zn* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            // This bound is the largest count whose product with 96 still fits in a ulong:
            // 192153584101141162 × 96 = 18446744073709551552. One more record would pass 2^64 − 1
            // and wrap, so larger counts are refused before the multiply runs.
            if (_Count > 192153584101141162UL)
            {
                ReportAllocationFailure();
                return null;
            }
            // The multiply cannot wrap here, because the check above has already capped _Count.
            ptr = @new(_Count * 96UL);
            // Both the refused-count path and a null result from @new call ReportAllocationFailure
            // and then return null, so callers see null in either case.
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.zn*)ptr;
    }

    internal unsafe static NativeLayouts.zp* AllocateRecords88(ulong _Count, NativeLayouts.zp* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            // 209622091746699450 × 88 = 18446744073709551600, the largest multiple of 88 that fits
            // in a ulong, so any larger count would overflow the byte size.
            if (_Count > 209622091746699450UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 88UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.zp*)ptr;
    }

    /// <summary>
    /// Same steps and the same bound as AllocateRecords96, but typed for yb records. The second
    /// parameter again only selects the result type.
    /// </summary>
    internal unsafe static NativeLayouts.yb* AllocateBuffer96(ulong _Count, NativeLayouts.yb* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            // This is the same 96-byte bound as in AllocateRecords96, so _Count * 96 below stays
            // within a ulong.
            if (_Count > 192153584101141162UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 96UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yb*)ptr;
    }

    /// <summary>
    /// The first 8 bytes of a are cleared before AssignPointer runs, so AssignPointer starts from a
    /// zero field rather than whatever the memory held. Only the first 8-byte word of source is
    /// passed on.
    /// </summary>
    [SpecialName]
    internal unsafe static CyPsSetInBasePtr* InitializeFromSource(CyPsSetInBasePtr* a, CyPsSetInBasePtr* source)
    {
        *(long*)a = 0L;
        AssignPointer((NativeRecord8J*)a, *(long*)source);
        return a;
    }

    /// <summary>
    /// a is neither read nor written. The caller simply gets b back, so the value of a has no
    /// effect on the result.
    /// </summary>
    internal unsafe static NativeLayouts.la* ReturnSourcePointer(NativeLayouts.la* a, NativeLayouts.la* b)
    {
        return b;
    }

    /// <summary>
    /// AssignSubstring is skipped when both pointers hold the same address, so assigning an object
    /// to itself leaves it untouched. a is returned either way.
    /// </summary>
    internal unsafe static NativeLayouts.bd* AssignStringCopy(NativeLayouts.bd* a, NativeLayouts.bd* _Right)
    {
        if (a != _Right)
        {
            // Offset 0 and a count of ulong.MaxValue ask AssignSubstring for _Right from its
            // start, with no smaller length limit.
            AssignSubstring(a, _Right, 0UL, ulong.MaxValue);
        }
        return a;
    }

    /// <summary>
    /// Reports whether size is exactly 2^k for k from −16 to 31. Values below 1 are compared
    /// against successive halvings of 1.0. Values of 1 or more must be whole numbers within 1E-12
    /// and are compared against 32-bit shifts. Example: 1.0 takes the second branch, whole is 1,
    /// and the first shift 1 &lt;&lt; 0 matches, so the result is true. 1024.0 matches at j = 10.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Powerof2(double size)
    {
        // 1.0 itself is not in this branch; it goes to the integer path below. Halvings of 1.0 are
        // exact in binary floating point, so the == test against them is exact for exact inputs.
        if (size < 1.0)
        {
            // power is halved from 0.5 down to 2^-16. Because power only falls, once size is larger
            // than power no later step can match, and the loop stops early. Example: 0.125 matches
            // on the third step, while 0.3 is rejected on the second step (0.3 > 0.25).
            double power = 1.0;
            int i = 0;
            while (i < 16)
            {
                power *= 0.5;
                // Exact equality is used here, so 0.2500000001 does not match 0.25. It is rejected
                // at that same step because it exceeds 0.25.
                if (size == power)
                {
                    return true;
                }
                if (size > power)
                {
                    return false;
                }
                i++;
            }
            // This is reached for zero, negative values and positive values below 2^-16, none of
            // which ever exceeds power.
            return false;
        }
        else
        {
            // The cast truncates toward zero. For 6.5, whole is 6, and the fraction check below
            // rejects it.
            uint whole = (uint)size;
            // The tolerance lets a value very close to a whole number count as that number. For
            // example, 8.0000000000001 differs from 8 by about 1E-13, so it goes on as whole = 8
            // and returns true.
            if (Math.Abs(size - whole) > 1E-12)
            {
                return false;
            }
            else
            {
                // The loop walks 1, 2, 4 … 2^31 and stops at the first power larger than whole. For
                // 6 it stops at 8 and returns false.
                uint j = 0U;
                while (j < 32U)
                {
                    // At j = 31 the shift gives 2147483648, the top bit of a uint. j never reaches
                    // 32, so the shift count stays within 0–31.
                    uint power = 1U << (int)j;
                    if (whole == power)
                    {
                        return true;
                    }
                    if (whole < power)
                    {
                        return false;
                    }
                    j += 1U;
                }
                // This is reached only when whole is above 2^31, after all 32 shifts.
                return false;
            }
        }
    }

    /// <summary>
    /// Does nothing; thisPtr is not read.
    /// </summary>
    internal unsafe static void ResetIpAddress(ImpIPAddr* thisPtr)
    {
        return;
    }

    /// <summary>
    /// Frees the storage whose address is held in the first 8-byte word of a. The memory of a
    /// itself is not freed by this call.
    /// </summary>
    internal unsafe static void ReleaseHeapNode(NativeLayouts.aew* a)
    {
        delete(*(void**)a);
    }

    /// <summary>
    /// Only _Pnode is stored, in the first word of a. _Plist is never read, so the result carries
    /// no reference to its list. a is returned so the call can be chained.
    /// </summary>
    internal unsafe static NativeLayouts.aeu* InitializeIteratorFromNode(NativeLayouts.aeu* a, NativeLayouts.afa* _Pnode, NativeLayouts.afb* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static sbyte* FormatLocalTime(long* _Time)
    {
        // _ctime64 returns a pointer to a text form of the local time, held in a buffer the C
        // runtime reuses. Callers must copy the text before the next ctime-family call.
        return _ctime64(_Time);
    }

    internal unsafe static long GetCurrentTime64(long* _Time)
    {
        // _time64 returns the seconds elapsed since the Unix epoch. When _Time is not null, it
        // also writes that value through _Time.
        return _time64(_Time);
    }

    internal unsafe static void ExitAutoLock(ImpAutoLock* lock_object)
    {
        htf(lock_object);
    }

    /// <summary>
    /// buf and size are ignored, and nothing is written anywhere.
    /// </summary>
    internal unsafe static void WritePipeBuffer(CNamedPipe* a, sbyte* buf, int size)
    {
        return;
    }

    internal unsafe static void ClosePipe(CNamedPipe* a)
    {
        // Does nothing; the pipe is not touched.
        return;
    }

    /// <summary>
    /// Returns true for any a, including null, without reading any pipe state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPipeOpen(CNamedPipe* a)
    {
        return true;
    }

    /// <summary>
    /// Returns false for any a. Together with IsPipeOpen, this reports every pipe as open.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPipeClosed(CNamedPipe* a)
    {
        return false;
    }

    /// <summary>
    /// The handle is read from the first 8 bytes of thisPtr. After CloseHandle, the field is set to
    /// 0, so a repeated call finds 0 and skips CloseHandle.
    /// </summary>
    internal unsafe static void CloseInfoHandle(CCycloneSMZfsInfo* thisPtr)
    {
        ulong handle = (ulong)(*(long*)thisPtr);
        if (handle != 0UL)
        {
            CloseHandle(handle);
            *(long*)thisPtr = 0L;
        }
    }

    /// <summary>
    /// Returns the constant 15 without reading thisPtr. GetWriterVersion returns the same value.
    /// </summary>
    internal unsafe static int GetCollectorVersion(ImpBlockStatsCollector* thisPtr)
    {
        return 15;
    }

    internal unsafe static int GetWriterVersion(ImpPtbWriter* thisPtr)
    {
        return 15;
    }

    internal unsafe static void FreeArrayStorage(ImpDArrayPnt3Dbl* thisPtr)
    {
        // The array pointer is passed to DestroyArrayStorage as its storage type, so
        // ImpDArrayPnt3Dbl must start with the ImpDArrayStorage layout.
        DestroyArrayStorage((ImpDArrayStorage*)thisPtr);
    }

    /// <summary>
    /// Divides size by one million as a double, adds one, and truncates toward zero; thisPtr is not
    /// used. Examples: 0 gives 1, 999,999 gives 1 (1.999999 truncated), 1,000,000 gives 2, and
    /// 2,500,000 gives 3.
    /// </summary>
    internal unsafe static long CalculateBlockCount(ImpPtbWriter* thisPtr, long size)
    {
        return (long)(size / 1000000.0 + 1.0);
    }

    /// <summary>
    /// Passes _First, _Last, _Dest and _Al unchanged to hvo, together with a default non-scalar
    /// pointer tag, and returns hvo's result.
    /// </summary>
    internal unsafe static ImpRgbData* CopyRangeForward(ImpRgbData* _First, ImpRgbData* _Last, ImpRgbData* _Dest, NativeLayouts.kd* _Al)
    {
        return hvo(_First, _Last, _Dest, _Al, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Same arguments and same callee as CopyRangeForward, so the two methods return the same
    /// result for the same input.
    /// </summary>
    internal unsafe static ImpRgbData* CopyRangeBackward(ImpRgbData* _First, ImpRgbData* _Last, ImpRgbData* _Dest, NativeLayouts.kd* _Al)
    {
        return hvo(_First, _Last, _Dest, _Al, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Casts to SECDynGridInsertConstraints before calling mtt, so thisPtr must point at memory
    /// laid out as that type.
    /// </summary>
    internal unsafe static void ResetInsertionConstraints(SECDockInsertionConstraints* thisPtr)
    {
        mtt((SECDynGridInsertConstraints*)thisPtr);
    }

    /// <summary>
    /// Each call builds a new specification that holds the given container and a fresh, empty
    /// NVElementaryNamedValues. Specifications from separate calls therefore never share a property
    /// set. container is stored exactly as passed, null included.
    /// </summary>
    internal static NVAggregateMemberSpecification CreateAggregateMemberSpecification(IRPropertyContainer container)
    {
        NVAggregateMemberSpecification result = new NVAggregateMemberSpecification
        {
            Container = container,
            AggregatedProperties = new NVElementaryNamedValues()
        };
        return result;
    }

    internal unsafe static void ConvertPcePointCloud(ImpViewportIfc* pViewport, NativeLayouts.NativeBlock24Bytes62* rBaseRefs)
    {
        // Both pointers go to hwj unchanged; this method adds no checks or conversions of its own.
        hwj(pViewport, rBaseRefs);
    }

    /// <summary>
    /// Copies the first 8-byte word of a into b and returns b, the destination. The source comes
    /// first in the argument order.
    /// </summary>
    internal unsafe static NativeLayouts.afo* CopyIteratorValueA(NativeLayouts.afn* a, NativeLayouts.afo* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.bc* GetNodeValuePointer(NativeLayouts.Block8Sized008* thisPtr)
    {
        // Reads the pointer in the first word of thisPtr and returns the address 32 bytes past it,
        // without reading memory at that address. A stored value of 0x1000 gives 0x1020, and a
        // zero word gives 32.
        return (NativeLayouts.bc*)((*(long*)thisPtr) + 32L);
    }

    /// <summary>
    /// The same 8-byte copy as CopyIteratorValueA, from a into b, for a different pair of record
    /// types.
    /// </summary>
    internal unsafe static NativeLayouts.yi* CopyIteratorValueB(NativeLayouts.up* a, NativeLayouts.yi* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void ReleaseNodeStorage(NativeLayouts.Block16Sized075* a)
    {
        // Frees the address held in the first word of a; a itself is not freed.
        delete(*(void**)a);
    }

    internal unsafe static void ReleaseBlockStorage(NativeLayouts.Block16Sized065* a)
    {
        delete(*(void**)a);
    }

    /// <summary>
    /// Equality is decided by the first 8-byte word alone; any bytes after it are not compared.
    /// Every IsSameHandle method in this class follows this rule for its own record type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleA(NativeLayouts.Block8Sized025* a, NativeLayouts.Block8Sized025* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleB(NativeLayouts.Block8Sized015* a, NativeLayouts.Block8Sized015* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static void FreeNodeBufferA(NativeLayouts.afv* a, NativeLayouts.afu* _Pnode)
    {
        // Only _Pnode is freed. a is not read, so its value does not matter.
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferB(NativeLayouts.xb* a, NativeLayouts.yj* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static NativeLayouts.ny* InitializeFromDbRef(NativeLayouts.ny* a, ImpDbObjRef* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    /// <summary>
    /// Like InitializeIteratorFromNode, this keeps only the node address and ignores the list
    /// argument. afu is also the type AllocateRecords104 returns and FreeNodeBufferA deletes.
    /// </summary>
    internal unsafe static NativeLayouts.afx* InitializeFromNodeA(NativeLayouts.afx* a, NativeLayouts.afu* _Pnode, NativeLayouts.afw* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abr* InitializeFromNodeB(NativeLayouts.abr* a, NativeLayouts.yj* _Pnode, NativeLayouts.zu* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    /// <summary>
    /// Same steps as AllocateRecords96, for 104-byte records. 177372539170284150 × 104 =
    /// 18446744073709551600, the largest such product within a ulong.
    /// </summary>
    internal unsafe static NativeLayouts.afu* AllocateRecords104(ulong _Count, NativeLayouts.afu* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 177372539170284150UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 104UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.afu*)ptr;
    }

    /// <summary>
    /// Same steps, for 128-byte records. The bound is (2^64 − 1) / 128 rounded down, and
    /// 144115188075855871 × 128 = 18446744073709551488.
    /// </summary>
    internal unsafe static NativeLayouts.yj* AllocateRecords128(ulong _Count, NativeLayouts.yj* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 144115188075855871UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 128UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yj*)ptr;
    }

    /// <summary>
    /// Does nothing; thisPtr is not read.
    /// </summary>
    internal unsafe static void ResetObject(CObject* thisPtr)
    {
        return;
    }

    internal unsafe static void FreeRawMemory(void* p)
    {
        // Passes p directly to delete. The Free and Release helpers that take records first read a
        // pointer out of the record instead.
        delete(p);
    }

    internal unsafe static void DestroyLocalUrlStorage(ImpMachineLocation* pConn, ExtScanStorageTypeEnum scanType)
    {
        // Forwards both arguments unchanged to PceUtils.DestroyDatabaseLocalUrlStorage.
        PceUtils.DestroyDatabaseLocalUrlStorage(pConn, scanType);
    }

    internal unsafe static void TryCleanupUrls(ImpClientServerConnection* pDatabase)
    {
        // Forwards pDatabase unchanged to PceUtils.TryToCleanupUrls.
        PceUtils.TryToCleanupUrls(pDatabase);
    }

    internal static void ShutdownGlobalPceConnectionManager()
    {
        // Acts on the shared manager object exposed as CsUtility.ConnectionManager, not on any
        // single connection.
        CsUtility.ConnectionManager.ShutdownGlobalManager();
    }

    /// <summary>
    /// GetActiveWindow only reports a window attached to the calling thread's message queue. On a
    /// thread without one, CWndFromHandle receives a null handle.
    /// </summary>
    internal unsafe static CWnd* GetActiveWindowWrapper()
    {
        return CWndFromHandle(GetActiveWindow());
    }

    /// <summary>
    /// Packs the five options into bits: isTemp is 1, requiresIntersectionTests is 2,
    /// requiresPointBaseMapping is 4, isSimplified is 8, and isDefault is 16. The intersection bit
    /// is inverted: it is set when requiresIntersectionTests is false.
    /// </summary>
    internal static uint PsCreationFlags([MarshalAs(UnmanagedType.U1)] bool isTemp, [MarshalAs(UnmanagedType.U1)] bool requiresIntersectionTests, [MarshalAs(UnmanagedType.U1)] bool requiresPointBaseMapping, [MarshalAs(UnmanagedType.U1)] bool isSimplified, [MarshalAs(UnmanagedType.U1)] bool isDefault)
    {
        // Examples: isTemp and requiresIntersectionTests true with the rest false gives 1. All
        // false gives 2, because of the inverted bit. All true gives 29 (16 + 8 + 4 + 1).
        return (uint)((isDefault ? 16 : 0) | (isSimplified ? 8 : 0) | (requiresPointBaseMapping ? 4 : 0) | (requiresIntersectionTests ? 0 : 2) | (isTemp ? 1 : 0));
    }

    /// <summary>
    /// This makes the same AssignPointer call as ReleaseTriMeshBuffer, reached through a cast to
    /// NativeRecord8L.
    /// </summary>
    internal unsafe static void ReleaseTriMeshData(ImpTriMeshDataPtr* thisPtr)
    {
        AssignPointer((NativeRecord8L*)thisPtr, 0L);
    }

    internal unsafe static void ReleasePointQuery(CyPointQueryPtr* thisPtr)
    {
        // Passes 0 to AssignPointer through the NativeRecord8E view of the pointer, the same
        // pattern used by ReleasePointData and ReleaseTriMeshData.
        AssignPointer((NativeRecord8E*)thisPtr, 0L);
    }

    internal unsafe static void ReleaseLodQuerySequencer(CyPointLodQuerySequencer* thisPtr)
    {
        // Casts to ImpRefCountableLocking before calling mea, so the start of
        // CyPointLodQuerySequencer is treated as that layout.
        mea((ImpRefCountableLocking*)thisPtr);
    }

    internal unsafe static void ReleaseViewManager(CyPointViewMgr* thisPtr)
    {
        // Passes thisPtr to nav; ResetViewManager uses naw on the same type.
        nav(thisPtr);
    }

    internal unsafe static void ResetViewManager(CyPointViewMgr* thisPtr)
    {
        naw(thisPtr);
    }

    internal unsafe static int GetPointSetIndex(CyPointViewMgr* thisPtr, int pointSetId)
    {
        // Returns ijm's result for pointSetId with no further handling here.
        return ijm(thisPtr, pointSetId);
    }

    internal unsafe static void ReleasePointData(CyPointDataPtr* thisPtr)
    {
        // Passes 0 to AssignPointer through the NativeRecord8B view, the same call
        // ReleasePointDataBuffer makes directly.
        AssignPointer((NativeRecord8B*)thisPtr, 0L);
    }

    /// <summary>
    /// RemovePointSet and RemovePointSets both pass true as the last argument. The single-id form
    /// goes through iln and the list form through ilq.
    /// </summary>
    internal unsafe static void RemovePointSet(CyPointViewMgr* thisPtr, int pointSetId)
    {
        iln(thisPtr, pointSetId, true);
    }

    internal unsafe static void RemovePointSets(CyPointViewMgr* thisPtr, NativeLayouts.NativeBlock16Bytes25* rPointSetIds)
    {
        ilq(thisPtr, rPointSetIds, true);
    }

    internal unsafe static void ReleaseNodeTrace(iz* thisPtr)
    {
        // Makes the same AssignPointer call with 0 as ClearCollection, here on an iz record.
        AssignPointer(thisPtr, 0L);
    }

    internal unsafe static void ReleaseSequence(NativeLayouts.NativeBlock24Bytes48* thisPtr)
    {
        // Passes the 24-byte block to irl unchanged.
        irl(thisPtr);
    }

    /// <summary>
    /// Each CopyHandleValue helper copies only the first 8 bytes from the a-side type into the
    /// b-side type and returns b. The remaining bytes of b are left as they were.
    /// </summary>
    internal unsafe static NativeLayouts.yk* CopyHandleValueA(NativeLayouts.uq* a, NativeLayouts.yk* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.yg* CopyHandleValueB(NativeLayouts.uh* a, NativeLayouts.yg* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.yo* CopyHandleValueC(NativeLayouts.us* a, NativeLayouts.yo* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.yq* CopyHandleValueD(NativeLayouts.ut* a, NativeLayouts.yq* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void ClearCollection(NativeRecord8F* thisPtr)
    {
        AssignPointer(thisPtr, 0L);
    }

    /// <summary>
    /// The render data assignment that ClearCollection makes with 0.
    /// </summary>
    internal unsafe static void AssignRenderData(NativeRecord8F* thisPtr, long renderData)
    {
        AssignPointer(thisPtr, renderData);
    }

    internal unsafe static NativeLayouts.ys* CopyHandleValueE(NativeLayouts.uv* a, NativeLayouts.ys* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.yu* CopyHandleValueF(NativeLayouts.uw* a, NativeLayouts.yu* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.yy* CopyHandleValueG(NativeLayouts.uy* a, NativeLayouts.yy* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.zc* CopyHandleValueH(NativeLayouts.va* a, NativeLayouts.zc* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.zg* CopyHandleValueI(NativeLayouts.vc* a, NativeLayouts.zg* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void ResetCollectionA(NativeLayouts.NativeBlock24Bytes79* thisPtr)
    {
        // Passes to itd; ResetCollectionB uses itf for its own block type.
        itd(thisPtr);
    }

    internal unsafe static void ResetCollectionB(NativeLayouts.NativeBlock24Bytes97* thisPtr)
    {
        itf(thisPtr);
    }

    internal unsafe static void ReleasePointDataBuffer(NativeRecord8B* thisPtr)
    {
        AssignPointer(thisPtr, 0L);
    }

    internal unsafe static void ReleaseTriMeshBuffer(NativeRecord8L* thisPtr)
    {
        AssignPointer(thisPtr, 0L);
    }

    /// <summary>
    /// Does nothing; the iterator is not read or changed. ResetPointIteratorB behaves the same.
    /// </summary>
    internal unsafe static void ResetPointIteratorA(PackedBlock.iterator* thisPtr)
    {
        return;
    }

    internal unsafe static void ResetPointIteratorB(PackedDescriptor.iterator* thisPtr)
    {
        return;
    }

    internal unsafe static NativeLayouts.acp* CopyHandleValueJ(NativeLayouts.acl* a, NativeLayouts.acp* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleC(NativeLayouts.su* a, NativeLayouts.su* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleD(NativeLayouts.Block8Sized018* a, NativeLayouts.Block8Sized018* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleE(NativeLayouts.sq* a, NativeLayouts.sq* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static void ReleaseHandleA(aha* thisPtr)
    {
        // The handle is read from the first word and passed to mwf only when it is nonzero.
        // ReleaseHandleB and ReleaseHandleC repeat this for their own types.
        ulong handle = (ulong)(*(long*)thisPtr);
        if (handle != 0UL)
        {
            mwf(handle);
        }
    }

    internal unsafe static void ReleaseHandleB(ahb* thisPtr)
    {
        ulong handle = (ulong)(*(long*)thisPtr);
        if (handle != 0UL)
        {
            mwf(handle);
        }
    }

    internal unsafe static void ReleasePointIteratorBlock(NativeLayouts.ahc* thisPtr)
    {
        // The iterator pointer is read from the first word. ifc runs before delete, while the
        // iterator's memory is still allocated, and a zero word skips both calls.
        CyPointLodData.PointIterator* ptr = (CyPointLodData.PointIterator*)(*(long*)thisPtr);
        if (ptr != null)
        {
            ifc(ptr);
            delete(ptr);
        }
    }

    internal unsafe static void ReleaseHandleC(ahe* thisPtr)
    {
        ulong handle = (ulong)(*(long*)thisPtr);
        if (handle != 0UL)
        {
            mwf(handle);
        }
    }

    /// <summary>
    /// Each FreeStorage method from A to Q frees the address held in its block's first word. The
    /// block itself is not freed.
    /// </summary>
    internal unsafe static void FreeStorageA(NativeLayouts.Block16Sized072* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageB(NativeLayouts.Block16Sized077* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageC(NativeLayouts.Block16Sized084* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageD(NativeLayouts.Block16Sized081* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageE(NativeLayouts.Block16Sized093* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageF(NativeLayouts.Block16Sized080* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageG(NativeLayouts.Block16Sized089* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageH(NativeLayouts.Block16Sized082* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageI(NativeLayouts.Block16Sized061* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageJ(NativeLayouts.Block16Sized083* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageK(NativeLayouts.Block16Sized066* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageL(NativeLayouts.Block16Sized076* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageM(NativeLayouts.Block16Sized068* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageN(NativeLayouts.Block16Sized067* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageO(NativeLayouts.Block16Sized087* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageP(NativeLayouts.Block16Sized099* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeStorageQ(NativeLayouts.Block16Sized078* a)
    {
        delete(*(void**)a);
    }

    /// <summary>
    /// Same 8-byte copy into b as the other CopyHandleValue helpers.
    /// </summary>
    internal unsafe static NativeLayouts.ym* CopyHandleValueK(NativeLayouts.ur* a, NativeLayouts.ym* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.yw* CopyHandleValueL(NativeLayouts.ux* a, NativeLayouts.yw* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.za* CopyHandleValueM(NativeLayouts.uz* a, NativeLayouts.za* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.ze* CopyHandleValueN(NativeLayouts.vb* a, NativeLayouts.ze* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static NativeLayouts.zi* CopyHandleValueO(NativeLayouts.vd* a, NativeLayouts.zi* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void ReleaseInternalNode(NativeLayouts.ahy* thisPtr)
    {
        // Casts ahy to NativeBlock24Bytes100 and calls iyb, the same callee that
        // ReleaseInternalBlock uses directly.
        iyb((NativeLayouts.NativeBlock24Bytes100*)thisPtr);
    }

    internal unsafe static void ResetNodeA(NativeLayouts.NativeBlock24Bytes76* thisPtr)
    {
        // Passes to iwl; ResetNodeB uses iwn for its own block type.
        iwl(thisPtr);
    }

    internal unsafe static void ResetNodeB(NativeLayouts.NativeBlock24Bytes78* thisPtr)
    {
        iwn(thisPtr);
    }

    /// <summary>
    /// Compares the first 8-byte words only, like the other IsSameHandle methods.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleF(NativeLayouts.Block8Sized022* a, NativeLayouts.Block8Sized022* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleG(NativeLayouts.Block8Sized012* a, NativeLayouts.Block8Sized012* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleH(NativeLayouts.sx* a, NativeLayouts.sx* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleI(NativeLayouts.Block8Sized026* a, NativeLayouts.Block8Sized026* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleJ(NativeLayouts.Block8Sized027* a, NativeLayouts.Block8Sized027* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleK(NativeLayouts.Block8Sized010* a, NativeLayouts.Block8Sized010* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleL(NativeLayouts.Block8Sized016* a, NativeLayouts.Block8Sized016* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleM(NativeLayouts.sv* a, NativeLayouts.sv* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleN(NativeLayouts.sy* a, NativeLayouts.sy* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleO(NativeLayouts.Block8Sized030* a, NativeLayouts.Block8Sized030* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static NativeLayouts.aif* CopyHandleValueP(NativeLayouts.ahd* a, NativeLayouts.aif* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleP(NativeLayouts.tb* a, NativeLayouts.tb* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleQ(NativeLayouts.Block8Sized017* a, NativeLayouts.Block8Sized017* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleR(NativeLayouts.Block8Sized028* a, NativeLayouts.Block8Sized028* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static void FreeNodeBufferC(NativeLayouts.Block16Sized007* a, NativeLayouts.yh* _Pnode)
    {
        // In each FreeNodeBuffer method from C to P, the first argument is unused and only _Pnode
        // is deleted. yh is the type AllocateRecords88B returns.
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferD(NativeLayouts.Block16Sized004* a, NativeLayouts.yp* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferE(NativeLayouts.Block16Sized016* a, NativeLayouts.yr* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferF(NativeLayouts.Block16Sized003* a, NativeLayouts.yt* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferG(NativeLayouts.Block16Sized012* a, NativeLayouts.yv* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferH(NativeLayouts.Block16Sized005* a, NativeLayouts.yx* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferI(NativeLayouts.xr* a, NativeLayouts.yz* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferJ(NativeLayouts.Block16Sized006* a, NativeLayouts.zb* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferK(NativeLayouts.xt* a, NativeLayouts.zd* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferL(NativeLayouts.xu* a, NativeLayouts.zf* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferM(NativeLayouts.xv* a, NativeLayouts.zh* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeBufferN(NativeLayouts.xw* a, NativeLayouts.zj* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void ReleaseInternalBlock(NativeLayouts.NativeBlock24Bytes100* thisPtr)
    {
        // Calls iyb directly; ReleaseInternalNode reaches the same call through a cast.
        iyb(thisPtr);
    }

    internal unsafe static NativeLayouts.ail* CopyHandleValueQ(NativeLayouts.agw* a, NativeLayouts.ail* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void FreeNodeBufferO(NativeLayouts.Block16Sized010* a, NativeLayouts.aim* _Pnode)
    {
        delete(_Pnode);
    }

    /// <summary>
    /// Stores only the zf node address, the type AllocateRecords104B returns, and ignores _Plist.
    /// The other InitializeFromNode methods follow this pattern with their own node types.
    /// </summary>
    internal unsafe static NativeLayouts.acc* InitializeFromNodeC(NativeLayouts.acc* a, NativeLayouts.zf* _Pnode, NativeLayouts.aam* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abq* InitializeFromNodeD(NativeLayouts.abq* a, NativeLayouts.yh* _Pnode, NativeLayouts.zt* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.aby* InitializeFromNodeE(NativeLayouts.aby* a, NativeLayouts.yx* _Pnode, NativeLayouts.aah* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static void FreeNodeBufferP(NativeLayouts.Block16Sized001* a, NativeLayouts.aig* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static NativeLayouts.abs* InitializeFromNodeF(NativeLayouts.abs* a, NativeLayouts.yl* _Pnode, NativeLayouts.zv* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.acv* InitializeFromNodeG(NativeLayouts.acv* a, NativeLayouts.acq* _Pnode, NativeLayouts.acs* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abx* InitializeFromNodeH(NativeLayouts.abx* a, NativeLayouts.yv* _Pnode, NativeLayouts.aaf* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abu* InitializeFromNodeI(NativeLayouts.abu* a, NativeLayouts.yp* _Pnode, NativeLayouts.zz* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.acd* InitializeFromNodeJ(NativeLayouts.acd* a, NativeLayouts.zh* _Pnode, NativeLayouts.aan* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abz* InitializeFromNodeK(NativeLayouts.abz* a, NativeLayouts.yz* _Pnode, NativeLayouts.aai* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.acb* InitializeFromNodeL(NativeLayouts.acb* a, NativeLayouts.zd* _Pnode, NativeLayouts.aal* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abv* InitializeFromNodeM(NativeLayouts.abv* a, NativeLayouts.yr* _Pnode, NativeLayouts.aab* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.abw* InitializeFromNodeN(NativeLayouts.abw* a, NativeLayouts.yt* _Pnode, NativeLayouts.aad* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSameHandleS(NativeLayouts.agk* a, NativeLayouts.agk* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static NativeLayouts.abt* InitializeFromNodeO(NativeLayouts.abt* a, NativeLayouts.yn* _Pnode, NativeLayouts.zx* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.aiv* InitializeFromNodeP(NativeLayouts.aiv* a, NativeLayouts.ain* _Pnode, NativeLayouts.air* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.aca* InitializeFromNodeQ(NativeLayouts.aca* a, NativeLayouts.zb* _Pnode, NativeLayouts.aak* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.ace* InitializeFromNodeR(NativeLayouts.ace* a, NativeLayouts.zj* _Pnode, NativeLayouts.aao* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.aij* InitializeFromNodeS(NativeLayouts.aij* a, NativeLayouts.aig* _Pnode, NativeLayouts.aio* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal unsafe static NativeLayouts.aix* InitializeFromNodeT(NativeLayouts.aix* a, NativeLayouts.aim* _Pnode, NativeLayouts.aiq* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    /// <summary>
    /// Same steps and the same 96-byte bound as AllocateRecords96, typed for yl nodes, the type
    /// InitializeFromNodeF stores.
    /// </summary>
    internal unsafe static NativeLayouts.yl* AllocateRecords96B(ulong _Count, NativeLayouts.yl* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 192153584101141162UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 96UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yl*)ptr;
    }

    /// <summary>
    /// 48-byte records: 384307168202282325 × 48 = 18446744073709551600, the largest such product
    /// within a ulong.
    /// </summary>
    internal unsafe static NativeLayouts.yn* AllocateRecords48(ulong _Count, NativeLayouts.yn* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 384307168202282325UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 48UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yn*)ptr;
    }

    /// <summary>
    /// Same steps and the same 88-byte bound as AllocateRecords88, typed for yh nodes.
    /// </summary>
    internal unsafe static NativeLayouts.yh* AllocateRecords88B(ulong _Count, NativeLayouts.yh* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 209622091746699450UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 88UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yh*)ptr;
    }

    /// <summary>
    /// 200-byte records: 92233720368547758 × 200 = 18446744073709551600, so any larger count would
    /// wrap.
    /// </summary>
    internal unsafe static NativeLayouts.yp* AllocateRecords200(ulong _Count, NativeLayouts.yp* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 92233720368547758UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 200UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yp*)ptr;
    }

    /// <summary>
    /// 40-byte records: 461168601842738790 × 40 = 18446744073709551600.
    /// </summary>
    internal unsafe static NativeLayouts.yr* AllocateRecords40(ulong _Count, NativeLayouts.yr* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 461168601842738790UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 40UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yr*)ptr;
    }

    /// <summary>
    /// 256-byte records: the bound is 2^56 − 1, and 72057594037927935 × 256 = 18446744073709551360.
    /// </summary>
    internal unsafe static NativeLayouts.yt* AllocateRecords256(ulong _Count, NativeLayouts.yt* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 72057594037927935UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 256UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yt*)ptr;
    }

    /// <summary>
    /// Same 48-byte bound as AllocateRecords48, typed for yv nodes.
    /// </summary>
    internal unsafe static NativeLayouts.yv* AllocateRecords48B(ulong _Count, NativeLayouts.yv* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 384307168202282325UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 48UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yv*)ptr;
    }

    /// <summary>
    /// Same 48-byte bound again, typed for yx nodes.
    /// </summary>
    internal unsafe static NativeLayouts.yx* AllocateRecords48C(ulong _Count, NativeLayouts.yx* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 384307168202282325UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 48UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yx*)ptr;
    }

    /// <summary>
    /// 208-byte records: 88686269585142075 × 208 = 18446744073709551600.
    /// </summary>
    internal unsafe static NativeLayouts.yz* AllocateRecords208(ulong _Count, NativeLayouts.yz* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 88686269585142075UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 208UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.yz*)ptr;
    }

    /// <summary>
    /// Same 48-byte bound, typed for zb nodes.
    /// </summary>
    internal unsafe static NativeLayouts.zb* AllocateRecords48D(ulong _Count, NativeLayouts.zb* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 384307168202282325UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 48UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.zb*)ptr;
    }

    /// <summary>
    /// 184-byte records: 100254043878856258 × 184 = 18446744073709551472, which is within 184 of
    /// 2^64.
    /// </summary>
    internal unsafe static NativeLayouts.zd* AllocateRecords184(ulong _Count, NativeLayouts.zd* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 100254043878856258UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 184UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.zd*)ptr;
    }

    /// <summary>
    /// Same 104-byte bound as AllocateRecords104, typed for zf nodes.
    /// </summary>
    internal unsafe static NativeLayouts.zf* AllocateRecords104B(ulong _Count, NativeLayouts.zf* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 177372539170284150UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 104UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.zf*)ptr;
    }

    /// <summary>
    /// Same 88-byte bound as AllocateRecords88, typed for zh nodes, which FreeNodeBufferM deletes
    /// and InitializeFromNodeJ stores.
    /// </summary>
    internal unsafe static NativeLayouts.zh* AllocateRecords88C(ulong _Count, NativeLayouts.zh* unused)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count > 209622091746699450UL)
            {
                ReportAllocationFailure();
                return null;
            }
            ptr = @new(_Count * 88UL);
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.zh*)ptr;
    }
}
