/*
 * Gathers thin helpers over native memory layouts. They allocate and free unmanaged memory through
 * @new and delete. Releases and assignments cast a pointer to a shared base layout and forward it
 * to a common routine. Other helpers copy or compare the first 8 bytes of a layout, store a node
 * pointer at offset 0 to set up an iterator, or allocate node arrays behind overflow guards. The
 * only state shared across calls is globalTimer, which GetGlobalTimer creates lazily and
 * GetElapsedTime reads through it. Managed glue shows unhandled exceptions in a message box,
 * forces repeated full garbage collections and builds an aggregate member specification.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Operator new: size bytes from the unmanaged heap, freed by the one-argument delete.
    /// </summary>
    internal static unsafe void* @new(ulong size) {
        // The ulong size is cast to long before it becomes an IntPtr. AllocHGlobal throws
        // OutOfMemoryException when the memory cannot be obtained, so a failed request surfaces as
        // an exception from this call.
        return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
    }

    internal static unsafe void delete(void* pointer) {
        // FreeHGlobal does nothing for IntPtr.Zero, so passing a null pointer here has no effect.
        Marshal.FreeHGlobal((IntPtr)pointer);
    }

    internal static unsafe void ReleaseBlock(void* p) {
        delete(p);
    }

    /// <summary>
    /// Placement form: size is ignored and nothing is allocated. The caller's storage at _Where is
    /// returned, so the object is built in place and stays owned by the caller.
    /// </summary>
    internal static unsafe void* PlacementAllocate(ulong size, void* _Where) {
        return _Where;
    }

    /// <summary>
    /// Matching placement release. Nothing is freed here, because the storage passed to
    /// PlacementAllocate belongs to the caller and goes back through the caller's own path.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place) {
    }

    internal static unsafe void ResetIteratorBase(NativeLayouts._Iterator_base0* self, void* place) {
    }

    /// <summary>
    /// All the exception disposers, including DisposeBadWeakPtr, cast to exception and call
    /// DestroyException, so each type must start with the exception layout.
    /// </summary>
    internal static unsafe void DisposeRuntimeError(NativeLayouts.runtime_error* self) {
        DestroyException((NativeLayouts.exception*)(self));
    }

    internal static unsafe void DisposeSystemError(NativeLayouts._System_error* self) {
        DestroyException((NativeLayouts.exception*)(self));
    }

    internal static unsafe void DisposeSystemErrorBase(NativeLayouts.system_error* self) {
        DestroyException((NativeLayouts.exception*)(self));
    }

    internal static unsafe void DisposeIosFailure(NativeLayouts.ios_base.failure* self) {
        DestroyException((NativeLayouts.exception*)(self));
    }

    internal static unsafe NativeLayouts._Ignore* IgnoreReturn(NativeLayouts._Ignore* self) {
        return self;
    }

    internal static unsafe void ResetClassId(ImpClassId* self) {
    }

    internal static unsafe void ReleaseDbObjRef(ImpDbObjRef* self) {
        // The cast means ImpDbObjRef must begin with the ImpDbComponentRef layout, so
        // ReleaseComponentRef sees a valid component reference at offset 0.
        ReleaseComponentRef((ImpDbComponentRef*)(self));
    }

    internal static unsafe ImpDbObjRef* AssignDbObjRef(ImpDbObjRef* self, ImpDbObjRef* other) {
        // Assignment goes through AssignComponentRef on the same cast for both sides. self is
        // returned so the call can be chained like an assignment expression.
        AssignComponentRef((ImpDbComponentRef*)(self), (ImpDbComponentRef*)(other));
        return self;
    }

    internal static unsafe void ResetExternalClassId(CyDbPceExternalRef.ImpClassId_CyDbPceExternalRef* self) {
    }

    internal static unsafe void ReleaseExprPtr(CyPsExprPtr* self) {
        // The cast relies on CyPsExprPtr sharing the layout of NativeRecord8G, the record type
        // that this AssignPointer overload takes.
        AssignPointer((NativeRecord8G*)(self), 0);
    }

    /// <summary>
    /// Both release and assignment go through AssignPointer. Release passes 0 where assignment
    /// passes the 8 bytes found at other.
    /// </summary>
    internal static unsafe CyPsExprPtr* AssignExprPtr(CyPsExprPtr* self, CyPsExprPtr* other) {
        AssignPointer((NativeRecord8G*)(self), *(long*)other);
        // self is returned after the assignment so callers can chain it the same way as
        // AssignDbObjRef.
        return self;
    }

    internal static unsafe void ReleaseGeomBoundPtr(CyGeomBoundPtr* self) {
        // The same release by assigning 0 as ReleaseCt, here through the NativeRecord8A view of a
        // CyGeomBoundPtr.
        AssignPointer((NativeRecord8A*)(self), 0);
    }

    internal static unsafe void ResetRgbData(ImpRgbData* self) {
    }

    internal static unsafe void ReleaseFilterPtr(CyPsFilterPtr* self) {
        // The same release by assigning 0 as ReleaseCv, through the NativeRecord8H view of a
        // CyPsFilterPtr.
        AssignPointer((NativeRecord8H*)(self), 0);
    }

    /// <summary>
    /// Every typed array release casts to ImpDArrayStorage and calls DestroyArrayStorage, so each
    /// array type must share that layout at offset 0.
    /// </summary>
    internal static unsafe void ReleaseFloatArray(ImpDArrayFlt* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleaseCharArray(ImpDArrayChar* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleaseIntArray(ImpDArrayInt* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleasePoint3FloatArray(ImpDArrayPnt3Flt* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleaseVector3FloatArray(ImpDArrayVec3Flt* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleasePoint2DoubleArray(ImpDArrayPnt2Dbl* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static void NoOpInit() {
    }

    internal static unsafe void ClearString(NativeLayouts.bc* self) {
        // TidyString receives true and 0. The ClearString overload for the other string layout
        // passes the same two values, so both clear the same way.
        TidyString(self, true, 0);
    }

    /// <summary>
    /// Passes offset 0 and count ulong.MaxValue.
    /// </summary>
    internal static unsafe NativeLayouts.bc* CopyString(NativeLayouts.bc* self, NativeLayouts.bc* _Right) {
        return CopySubstring(self, _Right, 0, ulong.MaxValue);
    }

    internal static unsafe void ClearString(NativeLayouts.bd* self) {
        // The overload for the bd layout makes the same TidyString call as the bc overload, so
        // both string layouts clear alike.
        TidyString(self, true, 0);
    }

    /// <summary>
    /// Makes the same AssignPointer call with 0 as ReleaseExprPtr.
    /// </summary>
    internal static unsafe void ReleaseCp(NativeRecord8G* self) {
        AssignPointer(self, 0);
    }

    internal static unsafe void ReleaseCr(NativeLayouts.NativeBlock24Bytes74* self) {
        gln(self);
    }

    internal static unsafe void ReleaseCs(NativeLayouts.NativeBlock24Bytes65* self) {
        glp(self);
    }

    internal static unsafe void ReleaseCf(NativeLayouts.NativeBlock24Bytes39* self) {
        glr(self);
    }

    internal static unsafe void ReleaseCt(NativeRecord8A* self) {
        // The same zero assignment as ReleaseGeomBoundPtr, which casts its pointer to this
        // NativeRecord8A view before the call.
        AssignPointer(self, 0);
    }

    internal static unsafe void ReleaseCv(NativeRecord8H* self) {
        // The same zero assignment as ReleaseFilterPtr, which casts to this NativeRecord8H view.
        AssignPointer(self, 0);
    }

    internal static unsafe void ReleaseBe(NativeLayouts.be* self) {
        glu(self);
    }

    internal static unsafe void ReleaseCc(NativeLayouts.NativeBlock24Bytes94* self) {
        glv(self);
    }

    internal static unsafe void ReleaseCw(NativeLayouts.NativeBlock24Bytes66* self) {
        gly(self);
    }

    internal static unsafe NativeLayouts.cz* IdentityCz(NativeLayouts.cz* self) {
        return self;
    }

    internal static unsafe void InitRangeBe(NativeLayouts.be* self, int* _First, int* _Last) {
    }

    internal static unsafe void InitPointerDb(NativeLayouts.db* self, sbyte** _Ptr) {
    }

    internal static unsafe void InitIntRange(int* _First, int* _Last, NativeLayouts.dq* _Al) {
    }

    internal static unsafe void ResetChildPath(CyChildPath* self) {
    }

    internal static unsafe void ResetSessionDbId(ImpSessionDbId* self) {
    }

    internal static unsafe void ReleaseShortArray(ImpDArrayShort* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleaseDoubleArray(ImpDArrayDbl* self) {
        DestroyArrayStorage((ImpDArrayStorage*)(self));
    }

    internal static unsafe void ReleaseLevelMask(CyLevelMask* self) {
        // The cast requires CyLevelMask to begin with the layout that ReleaseBe passes to glu.
        // Both releases then take the same path.
        glu((NativeLayouts.be*)(self));
    }

    internal static unsafe void RegisterExitHandler() {
        // The address of ExitHandler is taken as a function pointer and handed to _atexit_m.
        // Taking an address this way in C# requires ExitHandler to be a static method.
        _atexit_m(&ExitHandler);
    }

    internal static unsafe void ResetAppearance(ImpAppearance* self) {
    }

    /// <summary>
    /// The U1 marshaling makes the bool cross the native boundary as a single byte, 1 for true and
    /// 0 for false. The same attribute appears on the other bool results and parameters here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSetInBaseValid(CyPsSetInBasePce* self) {
        return true;
    }

    internal static unsafe int GetCursorIndex(CyPsSetInBasePce* self, CyPsCursorIdx* n) {
        return 0;
    }

    internal static unsafe int GetCursorExpr(CyPsSetInBasePce* self, CyPsCursorExpr* n) {
        return 0;
    }

    internal static unsafe int GetCursorBd(CyPsSetInBasePce* self, CyPsCursorBd* n) {
        return 0;
    }

    internal static unsafe int SetCursorIndexPrecise(CyPsSetInBasePce* self, CyPsCursorIdx* n, [MarshalAs(UnmanagedType.U1)] bool precise) {
        return 0;
    }

    internal static unsafe int SetCursorBdPrecise(CyPsSetInBasePce* self, CyPsCursorBd* n, [MarshalAs(UnmanagedType.U1)] bool precise) {
        return 0;
    }

    internal static unsafe int SetCursorExprPrecise(CyPsSetInBasePce* self, CyPsCursorExpr* n, [MarshalAs(UnmanagedType.U1)] bool precise) {
        return 0;
    }

    internal static unsafe int GetPointBlockAddress(CyPsSetInBasePce* self, CyPointBlockAddress* rPointBlockAddr) {
        return 0;
    }

    internal static unsafe int GetCursorBlock(CyPsSetInBasePce* self, CyPsCursorBlock* n) {
        return 0;
    }

    internal static unsafe void SetExprWithCache(CyPsSetInBasePce* self, CyPsExprPtr* rpExpr, int depth, [MarshalAs(UnmanagedType.U1)] bool bCreateCache) {
    }

    internal static unsafe void ReleaseSetInBasePtr(CyPsSetInBasePtr* self) {
        // The same release by assigning 0, through the NativeRecord8J view of a CyPsSetInBasePtr.
        AssignPointer((NativeRecord8J*)(self), 0);
    }

    internal static unsafe int GetMaxDepthTen(CyPsSetInBasePce* self) {
        return 10;
    }

    internal static unsafe int GetMaxDepth288(CyPsSetInBasePce* self) {
        return 288;
    }

    internal static unsafe void ConnectSetInBase(CyPsSetInBasePce* self, ImpClientServerConnection* pConn) {
        gqh(self, pConn);
    }

    internal static LeicaGeosystems.ApiFramework.Properties.NVAggregateMemberSpecification CreateAggregateMemberSpec(LeicaGeosystems.ApiFramework.Properties.IRPropertyContainer container) {
        LeicaGeosystems.ApiFramework.Properties.NVAggregateMemberSpecification spec;
        // Each call builds a new specification object. The container is stored exactly as passed,
        // and AggregatedProperties gets a fresh named-value collection, so specifications never
        // share a property collection.
        spec = new LeicaGeosystems.ApiFramework.Properties.NVAggregateMemberSpecification();
        spec.Container = container;
        spec.AggregatedProperties = new LeicaGeosystems.ApiFramework.Core.NVElementaryNamedValues();
        return spec;
    }

    /// <summary>
    /// Moves _Right into self through TidyString and then MoveString. The address check makes
    /// self-assignment a no-op, so TidyString never runs on the string about to be moved from.
    /// </summary>
    internal static unsafe NativeLayouts.bc* AssignString(NativeLayouts.bc* self, NativeLayouts.bc* _Right) {
        if (self != _Right) {
            TidyString(self, true, 0);
            MoveString(self, _Right);
        }
        return self;
    }

    /// <summary>
    /// The same self-assignment check applies here, and ulong.MaxValue is passed as the count
    /// together with offset 0.
    /// </summary>
    internal static unsafe NativeLayouts.bc* AssignStringCopy(NativeLayouts.bc* self, NativeLayouts.bc* _Right) {
        if (self != _Right) {
            AssignSubstring(self, _Right, 0, ulong.MaxValue);
        }
        return self;
    }

    internal static unsafe void ReleaseCa(NativeLayouts.NativeBlock24Bytes60* self) {
        grj(self);
    }

    internal static unsafe void ReleaseIh(NativeLayouts.NativeBlock24Bytes93* self) {
        grl(self);
    }

    internal static unsafe void ReleaseIj(NativeLayouts.NativeBlock24Bytes63* self) {
        gro(self);
    }

    internal static unsafe void ReleaseHi(NativeLayouts.NativeBlock24Bytes90* self) {
        grp(self);
    }

    internal static unsafe void ReleaseJb(NativeLayouts.NativeBlock24Bytes51* self) {
        grs(self);
    }

    internal static unsafe void ReleaseJl(NativeLayouts.NativeBlock24Bytes45* self) {
        grt(self);
    }

    /// <summary>
    /// Only _Parg is stored, at offset 0. _Pstring is not recorded, so the resulting pointer
    /// wrapper holds no link back to its string.
    /// </summary>
    internal static unsafe NativeLayouts.eh* InitStringPointer(NativeLayouts.eh* self, sbyte* _Parg, NativeLayouts._Container_base0* _Pstring) {
        *(sbyte**)self = _Parg;
        return self;
    }

    internal static unsafe sbyte* GetStringPointer(NativeLayouts.eh* self) {
        // Reads back the pointer that InitStringPointer stored at offset 0.
        return *(sbyte**)self;
    }

    internal static unsafe CyPsCursorBdDfs.History* MoveHistoryForward(CyPsCursorBdDfs.History* _First, CyPsCursorBdDfs.History* _Last, CyPsCursorBdDfs.History* _Dest, NativeLayouts.kh* _Al) {
        // Forward moves pass a default non-scalar pointer tag to gsp. The tag is a value with no
        // data that only picks the overload.
        return gsp(_First, _Last, _Dest, _Al, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe NativeLayouts.bc* IdentityString(NativeLayouts.bc* _Arg) {
        return _Arg;
    }

    internal static unsafe CyPsCursorBdDfs.History* MoveHistoryBackward(CyPsCursorBdDfs.History* _First, CyPsCursorBdDfs.History* _Last, CyPsCursorBdDfs.History* _Dest, NativeLayouts.kh* _Al) {
        // The arguments reaching gsp are the same as in MoveHistoryForward, so at this level the
        // forward and backward variants do not differ in behaviour.
        return gsp(_First, _Last, _Dest, _Al, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe int GetExprPceSeven(CyPsExprPce* self) {
        return 7;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsExprPceValid(CyPsExprPce* self) {
        return true;
    }

    internal static unsafe void ReleaseSetPtr(CyPsSetPtr* self) {
        AssignPointer((NativeRecord8I*)(self), 0);
    }

    internal static unsafe void LoadPointSets(CyPointSetMgr* self, NativeLayouts.NativeBlock16Bytes25* setIds, int dataMask, IPcePointCallback* callback) {
        // The caller supplies only the set ids, the data mask and the callback. The last three
        // arguments of gtv are fixed at 0, false and 0.
        gtv(self, setIds, dataMask, callback, 0, false, 0);
    }

    internal static unsafe void ResetTargetInfo(CyTargetInfo* self) {
        // The cast requires CyTargetInfo to begin with a Pnt3Dbl, because mcq only sees that
        // leading point.
        mcq((Pnt3Dbl*)(self));
    }

    internal static unsafe int ZfsFilterRead(sbyte* xmlData, ZfsFilterSetting* f) {
        // new String(sbyte*) reads bytes up to the first zero byte, so xmlData must be
        // null-terminated. A null xmlData yields an empty string. Read's int result is returned
        // unchanged.
        return ZfsFilterReader.Read(new String(xmlData), f);
    }

    internal static void OnUnhandledException(Object sender, UnhandledExceptionEventArgs args) {
        // ToString on the exception includes its type, message and stack trace. The box is modal,
        // so the handler returns only after the user dismisses it.
        MessageBox.Show(((Exception)(args.ExceptionObject)).ToString(), "Initialization Failure");
    }

    internal static void OnThreadException(Object sender, ThreadExceptionEventArgs args) {
        // ThreadExceptionEventArgs carries the exception as an Exception already, so no cast is
        // needed here, unlike OnUnhandledException.
        MessageBox.Show(args.Exception.ToString(), "Initialization Failure");
    }

    /// <summary>
    /// GC.Collect(2) collects every generation. An object with a finalizer survives the collection
    /// that finds it unreachable and can only be reclaimed by a later one, once its finalizer has
    /// run, so each pass waits for the pending finalizers before the next.
    /// </summary>
    internal static void CycloneForceGC() {
        GC.Collect(2);
        GC.WaitForPendingFinalizers();
        GC.Collect(2);
        GC.WaitForPendingFinalizers();
        // This third collection reclaims objects whose finalizers ran during the second wait. No
        // wait follows it, so finalizers queued by this last pass may still be pending when the
        // method returns.
        GC.Collect(2);
    }

    internal static unsafe void ReleaseBz(NativeLayouts.NativeBlock24Bytes77* self) {
        gxm(self);
    }

    internal static unsafe void ReleaseJg(NativeRecord8I* self) {
        AssignPointer(self, 0);
    }

    internal static unsafe NativeLayouts.NativeBlock16Bytes25* AssignIvSet(NativeLayouts.NativeBlock16Bytes25* self, NativeLayouts.NativeBlock16Bytes25* _Right) {
        // Both sets are viewed through the ji layout for gxr, which requires NativeBlock16Bytes25
        // to share that layout. self is returned for chaining.
        gxr((NativeLayouts.ji*)(self), (NativeLayouts.ji*)(_Right));
        return self;
    }

    internal static unsafe NativeLayouts.ol* FindInIvSet(NativeLayouts.NativeBlock16Bytes25* self, NativeLayouts.ol* result, int* _Val) {
        // The lookup writes its position into the caller-provided result, which is then returned.
        // false and the comparer cez are fixed arguments.
        hcx((NativeLayouts.ji*)(self), result, false, _Val, cez);
        return result;
    }

    /// <summary>
    /// Copies exactly the first 8 bytes of self into result. Bytes past offset 8 in either layout
    /// are not touched.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Sized007* CopyJiToIb(NativeLayouts.ji* self, NativeLayouts.Block8Sized007* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsIb(NativeLayouts.Block8Sized007* self, NativeLayouts.Block8Sized007* _Right) {
        // Equality compares the two 8-byte words bit for bit, so two values are equal only when
        // they hold the identical stored word.
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe NativeLayouts.kv* CopyJjToKv(NativeLayouts.jj* self, NativeLayouts.kv* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void ReleaseIl(NativeLayouts.NativeBlock24Bytes92* self) {
        gxz(self);
    }

    internal static unsafe void ReleaseIm(NativeLayouts.NativeBlock24Bytes67* self) {
        gya(self);
    }

    internal static unsafe void ReleaseIo(NativeLayouts.NativeBlock24Bytes81* self) {
        gyb(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsIc(NativeLayouts.ic* self, NativeLayouts.ic* _Right) {
        // The same bitwise 8-byte comparison as EqualsIb, for the ic layout.
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe void ReleaseOu(NativeLayouts.NativeBlock24Bytes70* self) {
        gyg(self);
    }

    internal static unsafe void ReleaseOv(NativeLayouts.NativeBlock24Bytes55* self) {
        gyh(self);
    }

    internal static unsafe void ReleaseOy(NativeLayouts.NativeBlock24Bytes102* self) {
        gym(self);
    }

    internal static unsafe void ReleaseOz(NativeLayouts.NativeBlock24Bytes41* self) {
        gyn(self);
    }

    internal static unsafe void ReleasePf(NativeLayouts.NativeBlock24Bytes53* self) {
        gyp(self);
    }

    internal static unsafe void ReleasePg(NativeRecord8E* self) {
        // The same zero assignment as the other pointer releases, through the NativeRecord8E view.
        AssignPointer(self, 0);
    }

    /// <summary>
    /// Frees the pointer held in the first 8 bytes of the 16-byte block. That stored pointer is not
    /// cleared afterwards, so the same block must not be released twice.
    /// </summary>
    internal static unsafe void FreeBlock16Sized100(NativeLayouts.Block16Sized100* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized103(NativeLayouts.Block16Sized103* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized090(NativeLayouts.Block16Sized090* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized096(NativeLayouts.Block16Sized096* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized095(NativeLayouts.Block16Sized095* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized094(NativeLayouts.Block16Sized094* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized070(NativeLayouts.Block16Sized070* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized104(NativeLayouts.Block16Sized104* self) {
        delete(*(void**)self);
    }

    internal static unsafe NativeLayouts.ol* FindInJiSet(NativeLayouts.ji* self, NativeLayouts.ol* result, int* _Val) {
        // The same lookup as FindInIvSet. No cast is needed because self already has the ji
        // layout.
        hcx(self, result, false, _Val, cez);
        return result;
    }

    internal static unsafe void InitFloatRange(NativeLayouts.NativeBlock24Bytes92* self, float* _First, float* _Last) {
    }

    internal static unsafe NativeLayouts.qg* CopyOxToQg(NativeLayouts.ox* self, NativeLayouts.qg* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsOb(NativeLayouts.Block8Sized020* self, NativeLayouts.Block8Sized020* _Right) {
        // A bitwise comparison of the first 8 bytes, as in the other Equals helpers.
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe NativeLayouts.Block8Sized004* CopyJkToIe(NativeLayouts.jk* self, NativeLayouts.Block8Sized004* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void FreeNodeKx(NativeLayouts.kq* self, NativeLayouts.kx* _Pnode) {
        delete(_Pnode);
    }

    internal static unsafe void FreeNodeKu(NativeLayouts.kn* self, NativeLayouts.ku* _Pnode) {
        delete(_Pnode);
    }

    /// <summary>
    /// Only the node pointer is stored, at offset 0. _Plist is not recorded, so the iterator holds
    /// no link to its list.
    /// </summary>
    internal static unsafe NativeLayouts.lj* InitNodeIteratorLj(NativeLayouts.lj* self, NativeLayouts.ku* _Pnode, NativeLayouts.lb* _Plist) {
        *(NativeLayouts.ku**)self = _Pnode;
        return self;
    }

    internal static unsafe void FreeNodeKw(NativeLayouts.Block16Sized013* self, NativeLayouts.kw* _Pnode) {
        // The same node release as FreeNodeKx, for kw nodes. The node must come from @new.
        delete(_Pnode);
    }

    internal static unsafe void InitRgbRange(NativeLayouts.NativeBlock24Bytes67* self, ImpRgbData* _First, ImpRgbData* _Last) {
    }

    internal static unsafe NativeLayouts.ky* CopyJmToKy(NativeLayouts.jm* self, NativeLayouts.ky* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts.qv* CopyOsToQv(NativeLayouts.os* self, NativeLayouts.qv* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void FreeNodeQw(NativeLayouts.Block16Sized018* self, NativeLayouts.qw* _Pnode) {
        delete(_Pnode);
    }

    internal static unsafe void FreeNodeQh(NativeLayouts.qi* self, NativeLayouts.qh* _Pnode) {
        delete(_Pnode);
    }

    internal static unsafe void InitGridCoordRange(NativeLayouts.NativeBlock24Bytes41* self, CyGridCoord* _First, CyGridCoord* _Last) {
    }

    internal static unsafe void FreeNodeRe(NativeLayouts.qn* self, NativeLayouts.re* _Pnode) {
        delete(_Pnode);
    }

    internal static unsafe NativeLayouts.lk* InitNodeIteratorLk(NativeLayouts.lk* self, NativeLayouts.kw* _Pnode, NativeLayouts.ld* _Plist) {
        *(NativeLayouts.kw**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Returns the head node pointer stored in the first 8 bytes of self, typed as re**. This
    /// addresses the head through the link field at its offset 0.
    /// </summary>
    internal static unsafe NativeLayouts.re** GetHeadNode(NativeLayouts.pj* self) {
        return *(NativeLayouts.re***)self;
    }

    /// <summary>
    /// Reinterprets the node's own address as re**, so the link is the node's first 8-byte field.
    /// </summary>
    internal static unsafe NativeLayouts.re** GetNodeLink(NativeLayouts.re* _Pnode) {
        return (NativeLayouts.re**)(_Pnode);
    }

    internal static unsafe NativeLayouts.qp* InitNodeIteratorQp(NativeLayouts.qp* self, NativeLayouts.qm* _Pnode, NativeLayouts.qo* _Plist) {
        *(NativeLayouts.qm**)self = _Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsIe(NativeLayouts.Block8Sized004* self, NativeLayouts.Block8Sized004* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsIg(NativeLayouts.ig* self, NativeLayouts.ig* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsOd(NativeLayouts.od* self, NativeLayouts.od* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe NativeLayouts.Block8Sized008* InitNodeIteratorOf(NativeLayouts.Block8Sized008* self, NativeLayouts.re* _Pnode, NativeLayouts.ri* _Plist) {
        *(NativeLayouts.re**)self = _Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsOf(NativeLayouts.Block8Sized008* self, NativeLayouts.Block8Sized008* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsOf(NativeLayouts.Block8Sized008* self, NativeLayouts.Block8Sized008* _Right) {
        // The exact negation of EqualsOf over the same 8-byte words.
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Adds 8 to the head address held in self to address the head node's second 8-byte field. If
    /// self holds 1000, GetHeadNode returns 1000 and this returns 1008.
    /// </summary>
    internal static unsafe NativeLayouts.re** GetHeadNodeNext(NativeLayouts.pj* self) {
        return (NativeLayouts.re**)(*(long*)self + 8);
    }

    internal static unsafe NativeLayouts.qr* InitNodeIteratorQr(NativeLayouts.qr* self, NativeLayouts.qh* _Pnode, NativeLayouts.rb* _Plist) {
        *(NativeLayouts.qh**)self = _Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.ll* InitNodeIteratorLl(NativeLayouts.ll* self, NativeLayouts.kx* _Pnode, NativeLayouts.le* _Plist) {
        *(NativeLayouts.kx**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Advancement is delegated to hcw on the rs view, so Block8Sized008 must share the rs layout.
    /// Returning self makes it behave like a prefix increment.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Sized008* AdvanceIteratorOf(NativeLayouts.Block8Sized008* self) {
        hcw((NativeLayouts.rs*)(self));
        return self;
    }

    internal static unsafe NativeLayouts.rs* InitNodeIteratorRs(NativeLayouts.rs* self, NativeLayouts.re* _Pnode, NativeLayouts.ri* _Plist) {
        *(NativeLayouts.re**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Reads back the node pointer that InitNodeIteratorRs stored at offset 0.
    /// </summary>
    internal static unsafe NativeLayouts.re* GetIteratorNode(NativeLayouts.rs* self) {
        return *(NativeLayouts.re**)self;
    }

    internal static unsafe NativeLayouts.lm* InitNodeIteratorLm(NativeLayouts.lm* self, NativeLayouts.kz* _Pnode, NativeLayouts.lf* _Plist) {
        *(NativeLayouts.kz**)self = _Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.rq* InitNodeIteratorRq(NativeLayouts.rq* self, NativeLayouts.qw* _Pnode, NativeLayouts.rg* _Plist) {
        *(NativeLayouts.qw**)self = _Pnode;
        return self;
    }

    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, NativeLayouts.kc* _Al) {
    }

    internal static unsafe void DestroyRgbRange(ImpRgbData* _First, ImpRgbData* _Last, NativeLayouts.kd* _Al) {
    }

    internal static unsafe void InitNodePointer(NativeLayouts.rh* self, NativeLayouts.re** _Ptr) {
    }

    internal static unsafe NativeLayouts.kx* AllocateKxNodes(ulong _Count, NativeLayouts.kx* hint) {
        void* _Ptr = null;
        // A zero count skips allocation and returns null without calling ReportAllocationFailure.
        if (_Count != 0) {
            // 230584300921369395 is ulong.MaxValue divided by 80, rounded down. Any larger count
            // would make _Count*80 wrap past 64 bits and ask for a far smaller block, so such
            // counts are rejected before the multiply happens.
            if (230584300921369395 < _Count || (_Ptr = @new(_Count*80)) == null) {
                // Oversized counts and a null block both take this path. The method returns null
                // after reporting, unless ReportAllocationFailure throws first.
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.kx*)(_Ptr);
    }

    internal static unsafe NativeLayouts.ku* AllocateKuNodes(ulong _Count, NativeLayouts.ku* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            // 576460752303423487 is ulong.MaxValue / 32, rounded down. It keeps _Count*32 within
            // 64 bits before the allocation.
            if (576460752303423487 < _Count || (_Ptr = @new(_Count*32)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.ku*)(_Ptr);
    }

    internal static unsafe NativeLayouts.kw* AllocateKwNodes(ulong _Count, NativeLayouts.kw* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            // 461168601842738790 is ulong.MaxValue / 40, rounded down. It guards _Count*40 against
            // wrapping.
            if (461168601842738790 < _Count || (_Ptr = @new(_Count*40)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.kw*)(_Ptr);
    }

    internal static unsafe NativeLayouts.kz* AllocateKzNodes(ulong _Count, NativeLayouts.kz* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            // 192153584101141162 is ulong.MaxValue / 96, rounded down. For example, a count of
            // 192153584101141163 is rejected before the multiply.
            if (192153584101141162 < _Count || (_Ptr = @new(_Count*96)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.kz*)(_Ptr);
    }

    internal static unsafe NativeLayouts.qw* AllocateQwNodes(ulong _Count, NativeLayouts.qw* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            // 256204778801521550 is ulong.MaxValue / 72, rounded down. AllocateQyNodes uses the
            // same bound because its nodes are also 72 bytes.
            if (256204778801521550 < _Count || (_Ptr = @new(_Count*72)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.qw*)(_Ptr);
    }

    internal static unsafe NativeLayouts.qy* AllocateQyNodes(ulong _Count, NativeLayouts.qy* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            if (256204778801521550 < _Count || (_Ptr = @new(_Count*72)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.qy*)(_Ptr);
    }

    internal static unsafe NativeLayouts.qh* AllocateQhNodes(ulong _Count, NativeLayouts.qh* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            // 209622091746699450 is ulong.MaxValue / 88, rounded down. It keeps _Count*88 within
            // 64 bits.
            if (209622091746699450 < _Count || (_Ptr = @new(_Count*88)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.qh*)(_Ptr);
    }

    internal static unsafe NativeLayouts.re* AllocateReNodes(ulong _Count, NativeLayouts.re* hint) {
        void* _Ptr = null;
        if (_Count != 0) {
            // 288230376151711743 is ulong.MaxValue / 64, rounded down, so _Count*64 cannot wrap.
            if (288230376151711743 < _Count || (_Ptr = @new(_Count*64)) == null) {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeLayouts.re*)(_Ptr);
    }

    internal static unsafe void ReleaseLodDataPtr(CyPointLodDataPtr* self) {
        // The same release by assigning 0, through the NativeRecord8C view of a CyPointLodDataPtr.
        AssignPointer((NativeRecord8C*)(self), 0);
    }

    internal static unsafe NativeLayouts.df* CopyCkToDf(NativeLayouts.ck* self, NativeLayouts.df* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe ImpDbObjRef* MoveDbObjRefsForward(ImpDbObjRef* _First, ImpDbObjRef* _Last, ImpDbObjRef* _Dest, NativeLayouts.de* _Al) {
        // Passes the same default non-scalar pointer tag to heh as the history moves pass to gsp.
        return heh(_First, _Last, _Dest, _Al, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe ImpDbObjRef* MoveDbObjRefsBackward(ImpDbObjRef* _First, ImpDbObjRef* _Last, ImpDbObjRef* _Dest, NativeLayouts.de* _Al) {
        // The same heh call as MoveDbObjRefsForward, with identical arguments.
        return heh(_First, _Last, _Dest, _Al, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe void ReleaseCb(NativeLayouts.NativeBlock24Bytes62* self) {
        hep(self);
    }

    internal static unsafe void ReleaseGq(NativeLayouts.NativeBlock24Bytes61* self) {
        hfe(self);
    }

    internal static unsafe void ReleaseHh(NativeLayouts.NativeBlock24Bytes59* self) {
        hff(self);
    }

    /// <summary>
    /// Returns the shared timer held in globalTimer and creates it on the first call. Once
    /// globalTimer is set, later calls return it without allocating.
    /// </summary>
    internal static unsafe ImpTimer* GetGlobalTimer() {
        if (globalTimer == null) {
            ImpTimer* _Nptr;
            // These 24 bytes are raw storage, and ConstructTimer then runs on them in place.
            ImpTimer* _Ptr = (ImpTimer*)@new(24);
            bool constructed = false;
            // constructed becomes true only after ConstructTimer returns. If ConstructTimer throws,
            // the finally block frees the 24 bytes, so a failed construction leaks nothing.
            try {
                if (_Ptr != null) {
                    _Nptr = ConstructTimer(_Ptr);
                } else {
                    // With a null _Ptr, _Nptr is null, so globalTimer stays null and StartTimer
                    // receives null. A later call then attempts creation again.
                    _Nptr = null;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete(_Ptr);
                }
            }
            globalTimer = _Nptr;
            // globalTimer is assigned before StartTimer runs, so globalTimer already holds the
            // pointer during that call.
            StartTimer(_Nptr);
        }
        return globalTimer;
    }

    /// <summary>
    /// The first call also creates the shared timer, and 0 is always passed as the second argument
    /// to ElapsedTime.
    /// </summary>
    internal static unsafe double GetElapsedTime() {
        // GetGlobalTimer runs first, so the timer exists before ElapsedTime reads it.
        return ElapsedTime(GetGlobalTimer(), 0);
    }

    internal static unsafe void DisposeBadWeakPtr(boost.bad_weak_ptr* self) {
        DestroyException((NativeLayouts.exception*)(self));
    }

    internal static unsafe void WritePointRecord(ImpExportRepWriter* self, Pnt3Dbl* rPoint, [MarshalAs(UnmanagedType.U1)] bool bHasIntensity, float Intensity, [MarshalAs(UnmanagedType.U1)] bool bHasColor, ImpRgbData* rColor, [MarshalAs(UnmanagedType.U1)] bool bHasNormal, Vec3Flt* rNormal) {
    }

    internal static unsafe int GetRepWriterSeven(ImpExportRepWriter* self) {
        return 7;
    }

    internal static unsafe void WriteCloudNodeName(ImpExportRepWriter* self, NativeLayouts.bc* rCloudNodeName) {
    }

    internal static unsafe void FinishRepWriter(ImpExportRepWriter* self) {
    }

    /// <summary>
    /// Gridded and non-gridded writers alike are cast to ImpNonGriddedExporterBase and released
    /// through DestroyExporter.
    /// </summary>
    internal static unsafe void ReleaseGriddedExporter(ImpGriddedExporterBase* self) {
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    internal static unsafe int GetTxtWriterSeven(ImpExportTxtWriter* self) {
        return 7;
    }

    internal static unsafe void CopyExportConvert(CoExportConvert* self, CoExportConvert* other) {
    }

    internal static unsafe void ResetRepExtWriter(ImpExportRepExtWriter* self) {
    }

    internal static unsafe void ReleaseRepWriter(ImpExportRepWriter* self) {
        // The rep writer is released through the same DestroyExporter path as the gridded
        // exporter. ImpExportRepWriter must therefore begin with the ImpNonGriddedExporterBase
        // layout.
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    internal static unsafe void ReleaseAutoCursor(ImpAutoCursor* self) {
        // The cast requires ImpAutoCursor to begin with a CWaitCursor, which is the view that hpa
        // receives.
        hpa((CWaitCursor*)(self));
    }

    internal static unsafe void ReleasePtsWriter(ImpExportPtsWriter* self) {
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    internal static unsafe void ReleasePtxWriter(ImpExportPtxWriter* self) {
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    internal static unsafe void ReleaseXyzWriter(ImpExportXyzWriter* self) {
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    internal static unsafe void ReleaseSimaWriter(ImpExportSimaWriter* self) {
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    internal static unsafe void ReleaseSyyWriter(ImpExportSyyWriter* self) {
        DestroyExporter((ImpNonGriddedExporterBase*)(self));
    }

    /// <summary>
    /// This is the wide-string counterpart of AssignString: TidyString, then MoveString,
    /// skipped when both pointers are equal.
    /// </summary>
    internal static unsafe NativeLayouts.bd* AssignString(NativeLayouts.bd* self, NativeLayouts.bd* _Right) {
        if (self != _Right) {
            TidyString(self, true, 0);
            MoveString(self, _Right);
        }
        return self;
    }

    internal static unsafe NativeLayouts.je* CopyJdToJe(NativeLayouts.jd* self, NativeLayouts.je* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts.uj* FindInHjSet(NativeLayouts.NativeBlock16Bytes26* self, NativeLayouts.uj* result, NativeLayouts.bc* _Val) {
        // The lookup uses the pj view and the comparer csw. The found position is written into
        // result, which is returned.
        hnd((NativeLayouts.pj*)(self), result, false, _Val, csw);
        return result;
    }

    internal static unsafe NativeLayouts.uj* FindInHjSetAlt(NativeLayouts.NativeBlock16Bytes26* self, NativeLayouts.uj* result, NativeLayouts.bc* _Val) {
        // Takes the same arguments as FindInHjSet but routes them to hne instead of hnd. Both
        // write into result and return it.
        hne((NativeLayouts.pj*)(self), result, false, _Val, csw);
        return result;
    }

    internal static unsafe void ReleaseUk(NativeLayouts.NativeBlock24Bytes98* self) {
        hkv(self);
    }

    internal static unsafe void ReleaseUn(NativeLayouts.NativeBlock24Bytes56* self) {
        hky(self);
    }

    internal static unsafe void ReleaseUo(NativeLayouts.NativeBlock24Bytes89* self) {
        hkz(self);
    }

    internal static unsafe void ReleaseVe(NativeLayouts.NativeBlock24Bytes75* self) {
        hla(self);
    }

    internal static unsafe void ReleaseVg(NativeLayouts.NativeBlock24Bytes36* self) {
        hlb(self);
    }

    internal static unsafe void ReleaseUe(NativeLayouts.NativeBlock24Bytes38* self) {
        hlg(self);
    }

    internal static unsafe void ReleaseTz(NativeLayouts.NativeBlock24Bytes71* self) {
        hlh(self);
    }

    internal static unsafe NativeLayouts.vk* CopyVjToVk(NativeLayouts.vj* self, NativeLayouts.vk* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void ReleaseVl(NativeLayouts.NativeBlock24Bytes47* self) {
        hll(self);
    }

    /// <summary>
    /// Frees the pointer at offset 0 without clearing it, like the other FreeBlock16 helpers. The
    /// block must not be released twice.
    /// </summary>
    internal static unsafe void FreeBlock16Sized074(NativeLayouts.Block16Sized074* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized064(NativeLayouts.Block16Sized064* self) {
        delete(*(void**)self);
    }

    internal static unsafe void FreeBlock16Sized073(NativeLayouts.Block16Sized073* self) {
        delete(*(void**)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareDbObjRefs(NativeLayouts.jx* self, ImpDbObjRef* _Left, ImpDbObjRef* _Right) {
        // Returns true only when _Left orders before _Right under ComponentRefLess. This requires
        // ImpDbObjRef to begin with the ImpDbComponentRef layout.
        return ComponentRefLess((ImpDbComponentRef*)(_Left), (ImpDbComponentRef*)(_Right));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsJf(NativeLayouts.Block8Sized014* self, NativeLayouts.Block8Sized014* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareStrings(NativeLayouts.py* self, NativeLayouts.bc* _Left, NativeLayouts.bc* _Right) {
        // The ordering is whatever StringLess defines for the two strings. self plays no part in
        // the result.
        return StringLess(_Left, _Right);
    }

    internal static unsafe NativeLayouts.py* IdentityPy(NativeLayouts.Block16Sized104* self, NativeLayouts.py* result) {
        // Returns the caller's result pointer unchanged and writes nothing into it.
        return result;
    }

    internal static unsafe NativeLayouts.yd* IdentityYd(NativeLayouts.yd* self, NativeLayouts.yd* result) {
        // Like IdentityPy, it returns result as given and leaves it unwritten.
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsSp(NativeLayouts.Block8Sized023* self, NativeLayouts.Block8Sized023* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe NativeLayouts.kt* InitNodeIteratorKt(NativeLayouts.kt* self, NativeLayouts.kk* _Pnode, NativeLayouts.kl* _Plist) {
        *(NativeLayouts.kk**)self = _Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.zm* CopyVhToZm(NativeLayouts.vh* self, NativeLayouts.zm* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts.zo* CopyViToZo(NativeLayouts.vi* self, NativeLayouts.zo* result) {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void FreeNodeYb(NativeLayouts.yc* self, NativeLayouts.yb* _Pnode) {
        // The yb node must come from @new, because delete hands it to FreeHGlobal.
        delete(_Pnode);
    }

    /// <summary>
    /// Stores _Parg at offset 0. _Pvector is not kept, so the iterator does not refer back to its
    /// vector.
    /// </summary>
    internal static unsafe NativeLayouts.sm* InitFloatIterator(NativeLayouts.sm* self, float* _Parg, NativeLayouts._Container_base0* _Pvector) {
        *(float**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Stores the ImpRgbData pointer the same way as InitFloatIterator, ignoring _Pvector.
    /// </summary>
    internal static unsafe NativeLayouts.sn* InitRgbIterator(NativeLayouts.sn* self, ImpRgbData* _Parg, NativeLayouts._Container_base0* _Pvector) {
        *(ImpRgbData**)self = _Parg;
        return self;
    }

    internal static unsafe NativeLayouts.yf* InitNodeIteratorYf(NativeLayouts.yf* self, NativeLayouts.yb* _Pnode, NativeLayouts.ye* _Plist) {
        *(NativeLayouts.yb**)self = _Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsTg(NativeLayouts.Block8Sized024* self, NativeLayouts.Block8Sized024* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsTh(NativeLayouts.Block8Sized013* self, NativeLayouts.Block8Sized013* _Right) {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe NativeLayouts.acf* InitNodeIteratorAcf(NativeLayouts.acf* self, NativeLayouts.zn* _Pnode, NativeLayouts.aap* _Plist) {
        *(NativeLayouts.zn**)self = _Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.acg* InitNodeIteratorAcg(NativeLayouts.acg* self, NativeLayouts.zp* _Pnode, NativeLayouts.aaq* _Plist) {
        *(NativeLayouts.zp**)self = _Pnode;
        return self;
    }

    internal static unsafe void ReleaseAnnotationRange(ImpAnnotation** _First, ImpAnnotation** _Last, NativeLayouts.xa* _Al) {
    }

    internal static unsafe void ReleasePointSetRange(CyDbPointSet** _First, CyDbPointSet** _Last, NativeLayouts.xz* _Al) {
    }

}
