// Stand-in for the host's native core, the C runtime and Win32: the functions and globals that
// Module1 calls unqualified, as members of its base class. Releases do nothing or free what the
// stand-in allocated, assignments store the value, constructors return their storage, queries
// answer from their inputs, and licence entries refuse. C runtime and Win32 entries behave for real.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.PointCloudEngine.PointClouds;
using NativeLayouts;

partial class Module1 : NativeCore
{
}

internal unsafe class NativeCore
{
    // Globals.
    internal static ImpTimer* globalTimer;
    internal static CyProfile* profileSingleton;
    internal static Tls.Texter* texterSingleton;
    internal static bool erh;
    internal static long csw, cez, ceh, cow, gdx;

    // C runtime and Win32.
    internal static readonly List<IntPtr> ExitRoutines = new List<IntPtr>();
    static sbyte* ctimeBuffer;

    /// <summary>
    /// A routine registered with the C runtime's atexit family runs at exit last-in first-out. This
    /// stub instead subscribes each routine to ProcessExit, where handlers run in subscription
    /// order, and it always reports success with 0.
    /// </summary>
    internal static int _atexit_m(delegate*<void> routine)
    {
        ExitRoutines.Add((IntPtr)routine);
        AppDomain.CurrentDomain.ProcessExit += (sender, args) => routine();
        return 0;
    }

    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> destructor, void* p) { destructor(p); }
    internal static long _time64(long* t)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (t != null) *t = now;
        return now;
    }
    internal static long _time64(long t) { return _time64((long*)t); }
    internal static double _difftime64(long end, long start) { return end - start; }

    internal static sbyte* _ctime64(long* t)
    {
        if (t == null || *t < 0 || *t > 32535215999L) return null;
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(*t).LocalDateTime;
        string text = string.Format(CultureInfo.InvariantCulture, "{0:ddd MMM} {1,2} {0:HH:mm:ss yyyy}\n", local, local.Day);
        if (ctimeBuffer == null) ctimeBuffer = (sbyte*)Marshal.AllocHGlobal(26);
        for (int i = 0; i < 25; i++) ctimeBuffer[i] = (sbyte)text[i];
        ctimeBuffer[25] = 0;
        return ctimeBuffer;
    }

    /// <summary>
    /// Win32 returns the file's whole attribute mask, such as read-only, hidden or archive, and
    /// 0xFFFFFFFF on failure. This stub reports only the directory flag for a folder or the normal
    /// flag for any file, and 0xFFFFFFFF when neither exists.
    /// </summary>
    internal static uint GetFileAttributesA(sbyte* path)
    {
        string name = new string(path);
        if (Directory.Exists(name)) return 0x10;
        return File.Exists(name) ? 0x80u : uint.MaxValue;
    }

    /// <summary>
    /// Win32 closes the handle and returns 0 for an invalid one. This stub ignores the handle and
    /// always returns 1.
    /// </summary>
    internal static int CloseHandle(ulong handle) { return 1; }
    /// <summary>
    /// Win32 DebugBreak always raises a breakpoint exception. This stub breaks only when a debugger
    /// is attached and otherwise does nothing.
    /// </summary>
    internal static void DebugBreak() { if (Debugger.IsAttached) Debugger.Break(); }
    /// <summary>
    /// Win32 returns the calling thread's active window when it has one. This stub always returns
    /// null.
    /// </summary>
    internal static void* GetActiveWindow() { return null; }
    /// <summary>
    /// Win32 VariantClear frees what the variant holds, such as a string or an interface, and sets
    /// its type to empty. This stub only zeroes the first eight bytes, which clears the type tag
    /// without freeing the held value.
    /// </summary>
    internal static int VariantClear(tagVARIANT* v) { *(long*)v = 0; return 0; }
    internal static void SysFreeString(ulong bstr) { Marshal.FreeBSTR((IntPtr)(long)bstr); }

    // Exit routines and the unwinding disposer of the script console panel.
    internal static void ExitHandler() { }
    internal static void SecondExitHandler() { }
    internal static void DeleteScriptConsolePanel(void* p) { Module1.delete(p); }

    // Allocation failures (length_error and bad_alloc): the callers return null after them.
    internal static void ReportAllocationFailure() { }

    // Native strings: bc, cw and bd share one layout; bd holds two-byte characters.
    static void Tidy(void* s)
    {
        bc* text = (bc*)s;
        if (text->Text != null) Marshal.FreeHGlobal((IntPtr)text->Text);
        text->Text = null;
        text->Length = 0;
    }

    static void* Assign(void* s, void* source, ulong offset, ulong count, int width)
    {
        bc* right = (bc*)source;
        ulong length = offset < right->Length ? Math.Min(count, right->Length - offset) : 0;
        byte* copy = (byte*)Marshal.AllocHGlobal((int)((length + 1) * (ulong)width));
        Buffer.MemoryCopy((byte*)right->Text + offset * (ulong)width, copy, length * (ulong)width, length * (ulong)width);
        for (int i = 0; i < width; i++) copy[length * (ulong)width + (ulong)i] = 0;
        Tidy(s);
        ((bc*)s)->Text = copy;
        ((bc*)s)->Length = length;
        return s;
    }

    static void Move(void* s, void* source)
    {
        *(bc*)s = *(bc*)source;
        ((bc*)source)->Text = null;
        ((bc*)source)->Length = 0;
    }

    static bool Less(void* left, void* right)
    {
        bc* l = (bc*)left, r = (bc*)right;
        return string.CompareOrdinal(new string((sbyte*)l->Text, 0, (int)l->Length), new string((sbyte*)r->Text, 0, (int)r->Length)) < 0;
    }

    internal static void TidyString(bc* s, bool built, ulong newSize) { Tidy(s); }
    internal static void TidyString(bd* s, bool built, ulong newSize) { Tidy(s); }
    internal static void TidyString(cw* s, bool built, ulong newSize) { Tidy(s); }
    internal static void MoveString(bc* s, bc* right) { Move(s, right); }
    internal static void MoveString(bd* s, bd* right) { Move(s, right); }
    internal static void MoveString(cw* s, cw* right) { Move(s, right); }
    internal static bc* CopySubstring(bc* s, bc* right, ulong offset, ulong count) { return (bc*)Assign(s, right, offset, count, 1); }
    internal static void AssignSubstring(bc* s, bc* right, ulong offset, ulong count) { Assign(s, right, offset, count, 1); }
    internal static void AssignSubstring(bd* s, bd* right, ulong offset, ulong count) { Assign(s, right, offset, count, 2); }
    internal static void AssignSubstring(cw* s, cw* right, ulong offset, ulong count) { Assign(s, right, offset, count, 1); }
    internal static cw* CopySubstring(cw* s, cw* right, ulong offset, ulong count) { return (cw*)Assign(s, right, offset, count, 1); }
    internal static void AssignCString(cw* s, sbyte* text)
    {
        ulong length = 0;
        while (text[length] != 0) length++;
        cw source = new cw { Text = text, Length = length };
        Assign(s, &source, 0, ulong.MaxValue, 1);
    }
    internal static void hro(bc* s) { s->Text = null; s->Length = 0; }
    internal static bool StringLess(bc* left, bc* right) { return Less(left, right); }
    internal static bool StringLess(cw* left, cw* right) { return Less(left, right); }

    // Smart pointers and handles: an assignment stores the value.
    internal static void AssignPointer(NativeRecord8G* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8A* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8H* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8J* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8I* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8C* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8E* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8B* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8L* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(NativeRecord8F* p, long value) { *(long*)p = value; }
    internal static void AssignPointer(iz* p, long value) { *(long*)p = value; }
    internal static void AssignComponentRef(ImpDbComponentRef* p, ImpDbComponentRef* other) { *(long*)p = *(long*)other; }
    internal static void gxr(ji* p, ji* other) { *(long*)p = *(long*)other; }
    internal static void kfx(boost.anq* p, boost.anq* other) { *(long*)p = *(long*)other; }
    internal static void kov(jj* p, jj* other) { *(long*)p = *(long*)other; }

    // Constructors return their storage; copy constructors copy.
    internal static ImpTimer* ConstructTimer(ImpTimer* p) { *(long*)p = Stopwatch.GetTimestamp(); return p; }
    internal static CyProfile* ConstructProfile(CyProfile* p) { *p = default(CyProfile); return p; }
    internal static Tls.Texter* ConstructTexter(Tls.Texter* p) { *(long*)p = 0; return p; }
    internal static CImpScriptConsolePanel* ConstructScriptConsolePanel(CImpScriptConsolePanel* p, long parent) { *p = default(CImpScriptConsolePanel); return p; }
    internal static CyPointCacheMgrPceUrlCacheImpl* ConstructPointCacheMgrPceUrlCache(CyPointCacheMgrPceUrlCacheImpl* p) { *(long*)p = 0; return p; }
    internal static CyDbPceExtension* ConstructPceExtension(CyDbPceExtension* p) { *(long*)p = 0; return p; }
    internal static Tls.Tool.Geotag* CopyConstructGeotag(Tls.Tool.Geotag* p, Tls.Tool.Geotag* other) { *p = *other; return p; }
    internal static Tls.GeomBoundBox* CopyConstructBoundBox(Tls.GeomBoundBox* p, Tls.GeomBoundBox* other) { *p = *other; return p; }
    internal static Tls.GeomSphere* CopyConstructSphere(Tls.GeomSphere* p, Tls.GeomSphere* other) { *p = *other; return p; }
    internal static NativeRecord64A* ConstructRedrawRunnable(NativeRecord64A* p) { *p = default(NativeRecord64A); return p; }
    internal static NativeRecord64B* ConstructWorkingSetRunnable(NativeRecord64B* p, CyPointWorkingSet* set)
    {
        *p = default(NativeRecord64B);
        *(CyPointWorkingSet**)p = set;
        return p;
    }

    // The property set cache holds a handle to its managed query cache.
    internal static CyPcePropertySetCache* ConstructPropertySetCache(CyPcePropertySetCache* p)
    {
        Module1.AllocQueryCacheHandle((apx*)p);
        Module1.SetQueryCacheTarget((apx*)p, new QueryPhasedCache<LeicaGeosystems.ApiFramework.Properties.IRPropertyContainer>());
        return p;
    }
    internal static void DestructPropertySetCache(CyPcePropertySetCache* p) { Module1.FreeQueryCacheHandle((apx*)p); }

    // The group mapper holds a handle to its list of field descriptions.
    internal static List<FieldDescription> GetGroupFieldDescriptions(PceGroupIdMapper* mapper)
    {
        long handle = *(long*)mapper;
        return handle == 0 ? new List<FieldDescription>() : (List<FieldDescription>)GCHandle.FromIntPtr((IntPtr)handle).Target;
    }

    // The timer keeps its start at offset 0.
    internal static void StartTimer(ImpTimer* timer) { *(long*)timer = Stopwatch.GetTimestamp(); }
    internal static double ElapsedTime(ImpTimer* timer, int unused) { return (Stopwatch.GetTimestamp() - *(long*)timer) / (double)Stopwatch.Frequency; }

    // Profile: the active type and the activated profile id.
    internal static void SetProfileType(CyProfile* p, CyProfile.eType type, long a, long b, long c, long d, long e) { p->Type = type; }
    internal static bool IsProfileActive(CyProfile* p, CyProfile.ProfileId id) { return p->Active == id; }
    internal static bool CanActivateProfile(CyProfile* p) { return p->Active == 0; }
    internal static void ActivateProfile(CyProfile* p, CyProfile.ProfileId id) { p->Active = id; }

    // Geometry: assignments store the sizes and corners.
    internal static void SetBoxSize(Tls.GeomBox* box, double x, double y, double z)
    {
        Pnt3Dbl center = new Pnt3Dbl { X = (box->Min.X + box->Max.X) / 2, Y = (box->Min.Y + box->Max.Y) / 2, Z = (box->Min.Z + box->Max.Z) / 2 };
        box->Min = new Pnt3Dbl { X = center.X - x / 2, Y = center.Y - y / 2, Z = center.Z - z / 2 };
        box->Max = new Pnt3Dbl { X = center.X + x / 2, Y = center.Y + y / 2, Z = center.Z + z / 2 };
    }
    internal static void SetBoxCorners(Tls.GeomBox* box, Pnt3Dbl* min, Pnt3Dbl* max) { box->Min = *min; box->Max = *max; }
    internal static void SetCylinderSize(Tls.GeomCylinder* cylinder, double radius, double height) { cylinder->Radius = radius; cylinder->Height = height; }
    internal static void igt(Tls.GeomBoundBox* p) { }
    internal static void ihc(Tls.GeomBoundCylinder* p) { }

    // Progress updater: title, messages, counter and cancelled state.
    internal static ImpProgressUpdater* ConstructProgressUpdater(ImpProgressUpdater* p) { *p = default(ImpProgressUpdater); return p; }
    internal static void LaunchProgress(ImpProgressUpdaterBase* p, bool show) { p->Launched = show; }
    internal static void SetProgressTitle(ImpProgressUpdaterBase* p, sbyte* title) { AssignCString((cw*)&p->Title, title); }
    internal static void SetProgressMessage(ImpProgressUpdaterBase* p, sbyte* message, int level) { AssignCString((cw*)&p->Message, message); }
    internal static void SetProgressSecondaryMessage(ImpProgressUpdaterBase* p, sbyte* message, int level) { AssignCString((cw*)&p->SecondaryMessage, message); }
    internal static void NewProgressCounter(ImpProgressUpdaterBase* p, long maxCount, float percentage, float frequency, float scale) { p->MaxCount = maxCount; p->Count = 0; }
    internal static void IncrementProgress(ImpProgressUpdaterBase* p, int count) { p->Count += count; }
    internal static bool IsProgressCanceled(ImpProgressUpdaterBase* p) { return p->Canceled; }
    internal static void EndProgress(ImpProgressUpdaterBase* p) { p->Done = true; }

    // Script console panel and render data.
    internal static void DestructScriptConsolePanel(CImpScriptConsolePanel* panel) { Tidy(&panel->Text); }
    internal static ImpRgbData* GetRenderDataColor(CyPointRenderData* data, int recordNumber) { return data->Colors + recordNumber; }
    internal static void ReleaseRunnable(NativeRecord64A* p) { }
    internal static void ReleaseRunnable(NativeRecord64B* p) { }

    // Licence entries refuse.
    internal static int lxd(clm_win32.OfflineFile* file, sbyte* entitlementId, long context, ref string url) { return -1; }
    internal static int ihv(clm_win32.services.flexnet.LicenseService.fulfillmentDataType[] data, bool excludeObsolete, de* activationIds, de* fulfillmentIds) { return -1; }

    // Range copies: [first, last) to dest, returning the end of the copy.
    static T* CopyRange<T>(T* first, T* last, T* dest) where T : unmanaged
    {
        while (first != last) *dest++ = *first++;
        return dest;
    }
    internal static CyPsCursorBdDfs.History* gsp(CyPsCursorBdDfs.History* f, CyPsCursorBdDfs.History* l, CyPsCursorBdDfs.History* d, kh* al, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static ImpDbObjRef* heh(ImpDbObjRef* f, ImpDbObjRef* l, ImpDbObjRef* d, de* al, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static ImpRgbData* hvo(ImpRgbData* f, ImpRgbData* l, ImpRgbData* d, kd* al, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static Pnt3Dbl* kcj(Pnt3Dbl* f, Pnt3Dbl* l, Pnt3Dbl* d, dz* al, ulong n, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static ImpRgbData* kue(ImpRgbData* f, ImpRgbData* l, ImpRgbData* d, kd* al, ulong n, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static Vec3Flt* kuf(Vec3Flt* f, Vec3Flt* l, Vec3Flt* d, ke* al, ulong n, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static CyPointAddressWithBlockMap* laq(CyPointAddressWithBlockMap* f, CyPointAddressWithBlockMap* l, CyPointAddressWithBlockMap* d, atn* al, ulong n, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static CyGridCoord* lar(CyGridCoord* f, CyGridCoord* l, CyGridCoord* d, rc* al, ulong n, _Nonscalar_ptr_iterator_tag tag) { return CopyRange(f, l, d); }
    internal static void kzy(aph* result, aph f, aph l, aph d, _Nonscalar_ptr_iterator_tag tag) { *(long**)result = CopyRange(*(long**)&f, *(long**)&l, *(long**)&d); }

    // Queries.
    internal static void* GetCtypeFacet(locale* p) { return p; }
    internal static sbyte ToLowerChar(void* facet, sbyte c) { return (sbyte)char.ToLowerInvariant((char)(byte)c); }
    internal static bool BlockIdLess(CyPceBlockId* left, CyPceBlockId* right) { return *(long*)left < *(long*)right; }
    internal static bool ComponentRefLess(ImpDbComponentRef* left, ImpDbComponentRef* right) { return *(long*)left < *(long*)right; }
    internal static bool kwl(CyPsCursorIdx* cursor) { return false; }
    internal static bool kwm(CyPsCursorIdx* cursor) { return false; }
    internal static int ijm(CyPointViewMgr* p, int pointSetId) { return -1; }
    internal static int mbl(int count) { return count; }
    internal static ushort iyn(boost.gregorian.greg_month* month) { return *(ushort*)month; }
    internal static CWnd* CWndFromHandle(void* window) { return (CWnd*)window; }
    internal static ImpResolutionPrefsMgr* GetResolutionPrefsMgr() { return null; }
    internal static int GetResolution(ImpResolutionPrefsMgr* p) { return *(int*)p; }
    internal static CRuntimeClass* nin() { return null; }
    internal static CRuntimeClass* njg() { return null; }
    internal static AFX_MSGMAP* kdl() { return null; }
    internal static AFX_MSGMAP* khq() { return null; }
    internal static int njd(CWnd* window, tagMSG* message) { return 0; }
    internal static IRProperties3D kiz(CyPointBaseCachePce* cache) { return null; }
    internal static IRProperties3D kme(CyPointSetMgr* p, NativeBlock16Bytes25* setIds, agn* groups, oh* names, long a, bool b) { return null; }
    internal static void hcw(rs* iterator) { *(void**)iterator = **(void***)iterator; }

    // Operations on host objects that leave nothing to observe here.
    internal static void gqh(CyPsSetInBasePce* p, ImpClientServerConnection* connection) { }
    internal static void gtv(CyPointSetMgr* p, NativeBlock16Bytes25* setIds, int mask, IPcePointCallback* callback, int a, bool b, int c) { }
    internal static void iln(CyPointViewMgr* p, int pointSetId, bool update) { }
    internal static void ilq(CyPointViewMgr* p, NativeBlock16Bytes25* ids, bool update) { }
    internal static void hwj(ImpViewportIfc* viewport, NativeBlock24Bytes62* refs) { }
    internal static void gqj(cy* stream, ushort month) { }
    internal static void kgr(boost.anp* function, bc* text) { }
    internal static void kgd(boost.algorithm.detail.ank* function, boost.anp* result, bt a0, bt a1) { }
    internal static void gqs(ef* a, eg* b, bool c, dn* value, long tag) { }
    internal static void gqw(el* a, ek* b, bool c, cw* value, long tag) { }
    internal static void gyu(el* a, ek* b, bool c, cw* value, long tag) { }
    internal static void hcx(ji* a, ol* b, bool c, int* value, long tag) { }
    internal static void hnd(pj* a, uj* b, bool c, bc* value, long tag) { }
    internal static void hne(pj* a, uj* b, bool c, bc* value, long tag) { }

    // Releases and destructors.
    internal static void DestroyException(NativeLayouts.exception* e) { }
    internal static void gcb(ulong count) { }
    internal static void iym(long value) { }
    internal static void mwf(ulong handle) { }
    internal static void gkl(NativeBlock24I* p) { }
    internal static void gkm(NativeBlock24J* p) { }
    internal static void gkp(NativeBlock24F* p) { }
    internal static void gla(NativeBlock24L* p) { }
    internal static void gld(NativeBlock24O* p) { }
    internal static void glg(NativeBlock24M* p) { }
    internal static void gln(NativeBlock24Bytes74* p) { }
    internal static void gln(NativeBlock24N* p) { }
    internal static void glp(NativeBlock24Bytes65* p) { }
    internal static void glr(NativeBlock24Bytes39* p) { }
    internal static void gls(NativeBlock24D* p) { }
    internal static void glu(be* p) { }
    internal static void glv(NativeBlock24Bytes94* p) { }
    internal static void glw(NativeBlock24H* p) { }
    internal static void gly(NativeBlock24Bytes66* p) { }
    internal static void glz(NativeBlock24G* p) { }
    internal static void grj(NativeBlock24Bytes60* p) { }
    internal static void grl(NativeBlock24Bytes93* p) { }
    internal static void gro(NativeBlock24Bytes63* p) { }
    internal static void grp(NativeBlock24Bytes90* p) { }
    internal static void grs(NativeBlock24Bytes51* p) { }
    internal static void grt(NativeBlock24Bytes45* p) { }
    internal static void gxm(NativeBlock24Bytes77* p) { }
    internal static void gxz(NativeBlock24Bytes92* p) { }
    internal static void gya(NativeBlock24Bytes67* p) { }
    internal static void gyb(NativeBlock24Bytes81* p) { }
    internal static void gyg(NativeBlock24Bytes70* p) { }
    internal static void gyh(NativeBlock24Bytes55* p) { }
    internal static void gym(NativeBlock24Bytes102* p) { }
    internal static void gyn(NativeBlock24Bytes41* p) { }
    internal static void gyp(NativeBlock24Bytes53* p) { }
    internal static void hep(NativeBlock24Bytes62* p) { }
    internal static void hfe(NativeBlock24Bytes61* p) { }
    internal static void hff(NativeBlock24Bytes59* p) { }
    internal static void hkv(NativeBlock24Bytes98* p) { }
    internal static void hky(NativeBlock24Bytes56* p) { }
    internal static void hkz(NativeBlock24Bytes89* p) { }
    internal static void hla(NativeBlock24Bytes75* p) { }
    internal static void hlb(NativeBlock24Bytes36* p) { }
    internal static void hlg(NativeBlock24Bytes38* p) { }
    internal static void hlh(NativeBlock24Bytes71* p) { }
    internal static void hll(NativeBlock24Bytes47* p) { }
    internal static void irl(NativeBlock24Bytes48* p) { }
    internal static void itd(NativeBlock24Bytes79* p) { }
    internal static void itf(NativeBlock24Bytes97* p) { }
    internal static void iwl(NativeBlock24Bytes76* p) { }
    internal static void iwn(NativeBlock24Bytes78* p) { }
    internal static void iyb(NativeBlock24Bytes100* p) { }
    internal static void kev(NativeBlock24Bytes46* p) { }
    internal static void kew(NativeBlock24Bytes72* p) { }
    internal static void kjo(NativeBlock24Bytes37* p) { }
    internal static void kye(NativeBlock24Bytes44* p) { }
    internal static void kyp(NativeBlock24Bytes50* p) { }
    internal static void ldd(NativeBlock24Bytes99* p) { }
    internal static void mci(NativeBlock24Bytes35* p) { }
    internal static void hzm(NativeBlock24A* p) { }
    internal static void ibc(NativeBlock24C* p) { }
    internal static void DestroyExporter(ImpNonGriddedExporterBase* p) { }
    internal static void hpa(CWaitCursor* p) { }
    internal static void htf(ImpAutoLock* p) { }
    internal static void hyl(NativeLayouts.cx._Sentry_base* p) { }
    internal static void ifc(CyPointLodData.PointIterator* p) { }
    internal static void kcm(locale* p) { }
    internal static void kfw(boost.anq* p) { }
    internal static void DestructGroupIdMapper(PceGroupIdMapper* p) { }
    internal static void mcq(Pnt3Dbl* p) { }
    internal static void mea(ImpRefCountableLocking* p) { }
    internal static void ReleaseComponentRef(ImpDbComponentRef* p) { }
    internal static void DestroyArrayStorage(ImpDArrayStorage* p) { }
    internal static void mtt(SECDynGridInsertConstraints* p) { }
    internal static void nav(CyPointViewMgr* p) { }
    internal static void naw(CyPointViewMgr* p) { }
    internal static void gvs(LicenseData* p) { }
    internal static void gps(hy* p) { }
}
