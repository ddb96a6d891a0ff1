/*
 * Bridges native code and managed objects for a script console panel, point-cloud caches and
 * property containers. Native structs hold GCHandle values in their first 8 bytes; the paired
 * Alloc, Set, Get and Free helpers create, fill, read and release those handles. Other helpers
 * allocate and construct native objects so the memory is freed if the constructor throws, or
 * release buffers, copy and compare 8-byte iterator words and allocate node arrays with an
 * overflow bound. A few managed helpers open property containers, format block ids and build a 3x4
 * transform from a 16-element array.
 */
using CsUtility;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.ApiFramework.DataManagement;
using LeicaGeosystems.ApiFramework.Properties;
using LeicaGeosystems.ApiFramework.Properties.Utilities;
using LeicaGeosystems.Cyclone.ScriptEngine.Geom;
using LeicaGeosystems.Cyclone.ScriptEngine.Interface;
using LeicaGeosystems.LinearAlgebra;
using LeicaGeosystems.PointCloudEngine.PointClouds;
using LeicaGeosystems.PointCloudEngine.PointClouds.Visualization;
using LeicaGeosystems.SDK.Registration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;

internal unsafe partial class Module1
{
	/// <summary>
	/// Reads the first 8 bytes of the slot as a GCHandle value and returns its target cast to
	/// TargetMatcher. The slot must hold a handle that is still allocated. If the target is another
	/// type, the cast throws.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe TargetMatcher GetTargetMatcher(amy* slot)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		return (TargetMatcher)handle.Target;
	}

	/// <summary>
	/// The iterator is just the node pointer written into its first 8 bytes. The list argument is
	/// not stored, so the iterator does not know which list it belongs to.
	/// </summary>
	internal static unsafe NativeLayouts.anb* InitNodeIterator(NativeLayouts.anb* result, NativeLayouts.amz* _Pnode, NativeLayouts.ana* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	/// <summary>
	/// Forwards to kcj with a zero count and the non-scalar pointer tag. The returned pointer is
	/// whatever kcj returns for the copied range.
	/// </summary>
	internal static unsafe Pnt3Dbl* CopyPoints(Pnt3Dbl* _First, Pnt3Dbl* _Last, Pnt3Dbl* _Dest, NativeLayouts.dz* _Al)
	{
		return kcj(_First, _Last, _Dest, _Al, default(ulong), default(NativeLayouts._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Passes the error to DestroyException as a plain exception object. The bad_function_call is
	/// handled only through that base layout.
	/// </summary>
	internal static unsafe void RethrowBadFunctionCall(boost.bad_function_call* error)
	{
		DestroyException((NativeLayouts.exception*)error);
	}

	internal static unsafe CObject* CreateScriptConsolePanel()
	{
		// Allocates 2776 bytes of raw memory for the panel, then constructs the panel in place. A
		// null allocation skips construction and yields null.
		CImpScriptConsolePanel* ptr = (CImpScriptConsolePanel*)@new(2776ul);
		bool constructed = false;
		CImpScriptConsolePanel* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructScriptConsolePanel(ptr, 0L);
			}
			else
			{
				result = null;
			}
			// This flag becomes true only after construction returns without throwing. The finally
			// block tests it to tell success from an exception.
			constructed = true;
		}
		finally
		{
			// If the constructor threw, the raw block goes to the unwind delete helper so it is
			// not leaked. The exception still propagates to the caller.
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteScriptConsolePanel, ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetConsolePanelRuntimeClass()
	{
		return nin();
	}

	internal static unsafe AFX_MSGMAP* GetConsolePanelMessageMap(CImpScriptConsolePanel* panel)
	{
		return kdl();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsScriptPanelActive(CImpScriptConsolePanel* panel)
	{
		// Returns true for every panel and never reads it.
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasOpenedWinForm()
	{
		// Counts open forms whose InvokeRequired is false from the calling thread. For example,
		// two open forms with one needing Invoke give a count of 1, so the method returns true.
		int count = 0;
		FormCollection openForms = global::System.Windows.Forms.Application.OpenForms;
		if (openForms != null)
		{
			int index = 0;
			if (0 < openForms.Count)
			{
				do
				{
					Form form = openForms[index];
					// Null entries are skipped. Forms that need cross-thread invocation do not
					// count as opened for this thread.
					if (form != null && !form.InvokeRequired)
					{
						count++;
					}
					index++;
				}
				while (index < openForms.Count);
				// This is reached only when the collection has at least one entry. With an empty
				// or null collection the method goes straight to false.
				if (count > 0)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal static unsafe long GetPanelStateCode(CImpScriptConsolePanel* panel, ulong wParam, long lParam)
	{
		// Returns this fixed code whatever the panel and message arguments are.
		return 2832L;
	}

	internal static unsafe void ResetScriptPanel(CImpScriptConsolePanel* panel)
	{
	}

	/// <summary>
	/// Empties the text that the panel shows, a native string at the panel's start.
	/// </summary>
	internal static unsafe void ClearScriptPanel(CImpScriptConsolePanel* panel)
	{
		ClearString((NativeLayouts.bc*)panel);
	}

	internal static unsafe void ReleaseScriptPanel(CImpScriptConsolePanel* panel)
	{
		// Runs the native destructor only. The panel's memory is not freed here.
		DestructScriptConsolePanel(panel);
	}

	internal static unsafe void ReleaseNodeBuffer(NativeLayouts.NativeBlock24Bytes46* buffer)
	{
		kev(buffer);
	}

	internal static unsafe void ReleaseListBuffer(NativeLayouts.NativeBlock24Bytes72* buffer)
	{
		kew(buffer);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe amh* AllocObjectHandle(amh* result)
	{
		// GCHandle.Alloc(null) makes a normal handle with no target yet. Its IntPtr value is
		// stored in the slot so SetPyPickRecordTarget and the readers can rebuild the handle
		// later.
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)result = (long)pointer.ToPointer();
		return result;
	}

	/// <summary>
	/// Swaps the object the existing handle points at, without allocating a new handle. The slot
	/// keeps the same value and is returned for chaining.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe amh* SetPyPickRecordTarget(amh* slot, PyPickRecord t)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return slot;
	}

	/// <summary>
	/// Same slot-to-GCHandle read as GetTargetMatcher, cast to IPyScriptEngine.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe IPyScriptEngine GetScriptEngineFromHandle(amg* slot)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		return (IPyScriptEngine)handle.Target;
	}

	internal static unsafe void DestroyCaseInsensitiveComparer(boost.algorithm.is_iequal* comparer)
	{
		// The comparer is treated as a locale object. Releasing it means releasing that locale
		// through kcm.
		kcm((NativeLayouts.locale*)comparer);
	}

	internal static unsafe void ReleaseAlgorithmIterator(boost.algorithm.anl* iterator)
	{
		// This and the next two release helpers all reinterpret their iterator as boost.anq and
		// pass it to kfw. Their teardown is identical whatever the declared type.
		kfw((boost.anq*)iterator);
	}

	internal static unsafe void ReleaseIteratorAdaptor(boost.iterators.anm* iterator)
	{
		kfw((boost.anq*)iterator);
	}

	internal static unsafe void ReleaseDetailIterator(boost.algorithm.detail.ano* iterator)
	{
		kfw((boost.anq*)iterator);
	}

	[SpecialName]
	internal static unsafe boost.algorithm.detail.ano* AssignDetailIterator(boost.algorithm.detail.ano* result, boost.algorithm.detail.ano* Other)
	{
		*(long*)result = 0L;
		// Writing zero into the destination's first 8 bytes comes first. This way kfx starts from
		// an empty word rather than from leftover memory.
		kfx((boost.anq*)result, (boost.anq*)Other);
		return result;
	}

	[SpecialName]
	internal static unsafe boost.anq* AssignIterator(boost.anq* result, boost.anq* f)
	{
		*(long*)result = 0L;
		// Same zero-then-kfx order as AssignDetailIterator, but on the base iterator type
		// directly.
		kfx(result, f);
		return result;
	}

	internal static unsafe boost.anp* InitFunctionFromBuffer(boost.anp* result, NativeLayouts.bc* r)
	{
		// Delegates construction to kgr and returns the same result pointer for chaining.
		kgr(result, r);
		return result;
	}

	/// <summary>
	/// Compares two single characters by passing both through the comparer's locale with
	/// ToLowerChar and checking the results for equality; only the first character of each argument
	/// is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsIgnoreCase(boost.algorithm.is_iequal* comparer, sbyte* Arg1, sbyte* Arg2)
	{
		return ToLowerChar(GetCtypeFacet((NativeLayouts.locale*)comparer), *Arg1) == ToLowerChar(GetCtypeFacet((NativeLayouts.locale*)comparer), *Arg2);
	}

	internal static unsafe boost.anp* InitFunctionObject(boost.anp* result, boost.detail.function.function_buffer* function_obj_ptr, NativeLayouts.bt a0, NativeLayouts.bt a1)
	{
		// kgd fills result from the function buffer and the two arguments. Note that result is the
		// second argument to kgd, not the first.
		kgd((boost.algorithm.detail.ank*)function_obj_ptr, result, a0, a1);
		return result;
	}

	internal static uint GetScriptOutputResolution()
	{
		// Defaults to 4 when there is no resolution preferences manager. Otherwise the manager's
		// value is returned as an unsigned number.
		int resolution = 4;
		ImpResolutionPrefsMgr* ptr = GetResolutionPrefsMgr();
		if (ptr != null)
		{
			resolution = GetResolution(ptr);
		}
		return (uint)resolution;
	}

	internal static unsafe CRuntimeClass* GetEditRuntimeClass()
	{
		return njg();
	}

	internal static unsafe AFX_MSGMAP* GetEditMessageMap(ImpEditWithReturn* edit)
	{
		return khq();
	}

	internal static unsafe int PreTranslateEditMessage(ImpEditWithReturn* edit, tagMSG* pMsg)
	{
		// Hands the message to njd with the edit treated as a plain CWnd. The integer result is
		// passed back unchanged.
		return njd((CWnd*)edit, pMsg);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCacheValid(CyPointBaseCachePce* cache)
	{
		// Returns true whatever the cache holds.
		return true;
	}

	internal static unsafe IRProperties3D GetCachedProperties(CyPointBaseCachePce* cache)
	{
		return kiz(cache);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ajy* AllocPropertiesHandle(ajy* result)
	{
		// Allocates an empty normal handle for an IRProperties3D and stores its value in the slot.
		// SetPropertiesHandleTarget fills it later, and FreePropertiesHandle must release it.
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)result = (long)pointer.ToPointer();
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePropertiesHandle(ajy* slot)
	{
		// Frees the GCHandle stored in the slot, then writes zero back. A later read sees no
		// handle instead of a freed value.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Free();
		*(long*)slot = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ajy* SetPropertiesHandleTarget(ajy* slot, IRProperties3D t)
	{
		// Replaces the target of the existing properties handle. No new handle is allocated.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe IRProperties3D GetPropertiesFromHandle(ajy* slot)
	{
		// Returns the handle's target cast to IRProperties3D. The slot must still hold an
		// allocated handle.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		return (IRProperties3D)handle.Target;
	}

	internal static unsafe void ReleaseNodeList(NativeLayouts.NativeBlock24Bytes37* list)
	{
		kjo(list);
	}

	internal static unsafe void DeleteRawBuffer(NativeLayouts.Block16Sized062* buffer)
	{
		// The buffer's first 8 bytes are the pointer being deleted. The pointer field itself is
		// left unchanged, so the block must not be released twice.
		delete((void*)(*(long*)buffer));
	}

	[SecuritySafeCritical]
	internal static unsafe PhoenixPceUrlCache GetPceUrlCacheFromHandle(aom* slot)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		return (PhoenixPceUrlCache)handle.Target;
	}

	internal static unsafe NativeLayouts.aof* CopyIteratorState(NativeLayouts.aoj* source, NativeLayouts.aof* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIteratorEqual(NativeLayouts.Block8Sized011* left, NativeLayouts.Block8Sized011* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	/// <summary>
	/// Stores only the node pointer, the same way InitNodeIterator does. The list pointer is
	/// ignored.
	/// </summary>
	internal static unsafe NativeLayouts.aot* InitListIterator(NativeLayouts.aot* result, NativeLayouts.aor* _Pnode, NativeLayouts.aov* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	/// <summary>
	/// Does nothing to the pointer it receives.
	/// </summary>
	internal static unsafe void ClearNodePointer(NativeLayouts.aow* allocator, NativeLayouts.aor** _Ptr)
	{
	}

	/// <summary>
	/// Returns raw storage for _Count nodes of 88 bytes each. A count of zero returns null without
	/// calling ReportAllocationFailure, so callers must not treat null as failure when they asked
	/// for zero nodes.
	/// </summary>
	internal static unsafe NativeLayouts.aor* AllocateListNodes(ulong _Count, NativeLayouts.aor* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// This bound keeps _Count * 88 inside a 64-bit size: 209622091746699450 * 88 is just
			// under 2^64. A larger count skips the allocation, leaves ptr null and so reaches
			// ReportAllocationFailure.
			if (209622091746699450ul >= _Count)
			{
				ptr = @new(_Count * 88);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.aor*)ptr;
	}

	internal static IRPropertyContainer OpenPropertyContainer(Identifier key)
	{
		// Starts null so that a failure in both attempts returns null rather than throwing.
		IRPropertyContainer container = null;
		try
		{
			NVElementaryNamedValuesEx options = new NVElementaryNamedValuesEx();
			// Clones the shared basic relative rule so that setting NoImpliedExactMatch does not
			// change the rule other callers use.
			NVLocationSearch locationSearch = (NVLocationSearch)LocationMappingRules1.BasicRelativeLocationSearch.Clone();
			locationSearch.LinkResolution.NoImpliedExactMatch = true;
			options.AddField(WellKnownFields.LocationSearchOption, locationSearch);
			// The first attempt opens the key's string form with the custom location search. Any
			// exception is swallowed and leads to the plain open below.
			container = PropertyUtility.Open(key.ToString(), options);
		}
		catch (Exception)
		{
		}
		if (container != null)
		{
			return container;
		}
		// The fallback opens the same key with default options. It runs only when the first
		// attempt threw or returned null.
		try
		{
			container = PropertyUtility.Open(key.ToString());
		}
		catch (Exception)
		{
		}
		return container;
	}

	internal static unsafe CyPcePropertySetCache* CreatePropertySetCache()
	{
		// Allocates 8 bytes, the size of one handle word. SwapQueryPassCache reads that word as
		// the GCHandle of a phased query cache.
		CyPcePropertySetCache* ptr = (CyPcePropertySetCache*)@new(8ul);
		bool constructed = false;
		CyPcePropertySetCache* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructPropertySetCache(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			// If construction threw, only the raw memory is deleted. The exception still reaches
			// the caller.
			if (!constructed)
			{
				delete(ptr);
			}
		}
		return result;
	}

	internal static unsafe void DestroyPropertySetCache(CyPcePropertySetCache* victim)
	{
		// A null pointer does nothing. Otherwise the cache is destructed first, then its memory is
		// deleted, so it must not be used afterwards.
		if (victim != null)
		{
			DestructPropertySetCache(victim);
			delete(victim);
		}
	}

	internal static unsafe void ClearQueryPassCache(apo* holder)
	{
		// Ends any running query pass and leaves the holder at zero.
		SwapQueryPassCache(holder, null);
	}

	internal static unsafe void SwapQueryPassCache(apo* holder, CyPcePropertySetCache* pCache)
	{
		// The holder's first 8 bytes are the address of the cache that is currently active, or
		// zero when none is.
		ulong current = (ulong)(*(long*)holder);
		if (current != 0)
		{
			// Reads the active cache's first word as the phased cache's GCHandle and ends its pass
			// before the switch.
			GetActiveQueryCache((apx*)current).EndQueryPass();
		}
		if (pCache != null)
		{
			// Begins a pass on the new cache before it is stored. Passing the same cache that is
			// already held ends its pass and then starts a fresh one.
			GetActiveQueryCache((apx*)pCache).BeginQueryPass();
		}
		*(long*)holder = (long)pCache;
	}

	internal static unsafe IRProperties3D CreatePointSetProperties(CyPointSetMgr* pMgr, NativeLayouts.NativeBlock16Bytes25* setIds, NativeLayouts.agn* groupIdToSetIdMap, NativeLayouts.oh* propertyNameToPropertyNameIdMap)
	{
		// Calls kme with zero and false for the two extra arguments. The returned properties come
		// from kme.
		return kme(pMgr, setIds, groupIdToSetIdMap, propertyNameToPropertyNameIdMap, 0L, false);
	}

	internal static unsafe void AddGroupFieldDescriptions(PceGroupIdMapper* mapper, TypeInfo types)
	{
		// Adds each description to types in list order. An empty list adds nothing.
		List<FieldDescription> fields = GetGroupFieldDescriptions(mapper);
		int index = 0;
		if (0 < fields.Count)
		{
			do
			{
				types.AddField(fields[index]);
				index++;
			}
			while (index < fields.Count);
		}
	}

	internal static unsafe void* DestroyGroupIdMapper(PceGroupIdMapper* mapper, uint flags)
	{
		// The destructor always runs. Bit 1 of flags decides whether the memory is also deleted.
		// For example, flags 1 frees the memory and flags 0 keeps it. The same address is returned
		// either way.
		DestructGroupIdMapper(mapper);
		if ((flags & 1) != 0)
		{
			delete(mapper);
		}
		return mapper;
	}

	internal static unsafe NativeLayouts.fs* AssignFsState(NativeLayouts.fs* result, NativeLayouts.fs* _Right)
	{
		// Copies through kov with both sides treated as jj layouts.
		kov((NativeLayouts.jj*)result, (NativeLayouts.jj*)_Right);
		return result;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe apx* AllocQueryCacheHandle(apx* result)
	{
		// Allocates an empty handle for a QueryPhasedCache. SetQueryCacheTarget must fill it
		// before GetActiveQueryCache or GetPhasedCacheFromHandle read it.
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)result = (long)pointer.ToPointer();
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeQueryCacheHandle(apx* slot)
	{
		// Frees the query cache handle and zeroes the slot.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Free();
		*(long*)slot = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe apx* SetQueryCacheTarget(apx* slot, QueryPhasedCache<IRPropertyContainer> t)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return slot;
	}

	[SecuritySafeCritical]
	internal static unsafe QueryPhasedCache<IRPropertyContainer> GetPhasedCacheFromHandle(apx* slot)
	{
		// Same read as GetActiveQueryCache. Both rebuild the handle from the slot and cast its
		// target.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		return (QueryPhasedCache<IRPropertyContainer>)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe QueryPhasedCache<IRPropertyContainer> GetActiveQueryCache(apx* slot)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		return (QueryPhasedCache<IRPropertyContainer>)handle.Target;
	}

	internal static unsafe NativeLayouts.aqa* CopyAqaState(NativeLayouts.apz* source, NativeLayouts.aqa* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	internal static unsafe void ReleaseJnBuffer(NativeLayouts.Block16Sized101* buffer)
	{
		// Deletes the pointer held in the first 8 bytes. The same pattern repeats for each
		// Release...Buffer helper below that calls delete directly.
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAqpBuffer(NativeLayouts.Block16Sized071* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAqqBuffer(NativeLayouts.Block16Sized092* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAqrBuffer(NativeLayouts.Block16Sized069* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAqsBuffer(NativeLayouts.Block16Sized091* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe NativeLayouts.arb* CopyApmState(NativeLayouts.apm* source, NativeLayouts.arb* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsApcEqual(NativeLayouts.Block8Sized021* left, NativeLayouts.Block8Sized021* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	internal static unsafe NativeLayouts.arm* CopyAqeState(NativeLayouts.aqe* source, NativeLayouts.arm* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsApgEqual(NativeLayouts.apg* left, NativeLayouts.apg* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAqjEqual(NativeLayouts.aqj* left, NativeLayouts.aqj* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	internal static unsafe NativeLayouts.aru* CopyAqkState(NativeLayouts.aqk* source, NativeLayouts.aru* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsApdEqual(NativeLayouts.Block8Sized019* left, NativeLayouts.Block8Sized019* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsApeEqual(NativeLayouts.ape* left, NativeLayouts.ape* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	internal static unsafe void FreeAreNode(NativeLayouts.arf* allocator, NativeLayouts.are* _Pnode)
	{
		// Frees one node with delete. The allocator argument is not used, and the other
		// Free...Node helpers follow the same rule.
		delete(_Pnode);
	}

	internal static unsafe void FreeArjNode(NativeLayouts.Block16Sized015* allocator, NativeLayouts.arj* _Pnode)
	{
		delete(_Pnode);
	}

	internal static unsafe void FreeArnNode(NativeLayouts.aro* allocator, NativeLayouts.arn* _Pnode)
	{
		delete(_Pnode);
	}

	internal static unsafe NativeLayouts.arh* InitAreIterator(NativeLayouts.arh* result, NativeLayouts.are* _Pnode, NativeLayouts.arg* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.ash* InitArjIterator(NativeLayouts.ash* result, NativeLayouts.arj* _Pnode, NativeLayouts.arp* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.asn* InitArrIterator(NativeLayouts.asn* result, NativeLayouts.arr* _Pnode, NativeLayouts.arq* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.asd* InitArnIterator(NativeLayouts.asd* result, NativeLayouts.arn* _Pnode, NativeLayouts.asg* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.asf* InitArvIterator(NativeLayouts.asf* result, NativeLayouts.arv* _Pnode, NativeLayouts.asi* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.jz* AllocateJzNodes(ulong _Count, NativeLayouts.jz* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// The bound keeps _Count * 40 below 2^64, because 461168601842738790 is 2^64 / 40
			// rounded down. A larger count leaves ptr null and so reaches ReportAllocationFailure.
			if (461168601842738790ul >= _Count)
			{
				ptr = @new(_Count * 40);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.jz*)ptr;
	}

	internal static unsafe NativeLayouts.are* AllocateAreNodes(ulong _Count, NativeLayouts.are* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// This bound is 2^64 / 96 rounded down, so _Count * 96 cannot wrap.
			if (192153584101141162ul >= _Count)
			{
				ptr = @new(_Count * 96);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.are*)ptr;
	}

	internal static unsafe NativeLayouts.arj* AllocateArjNodes(ulong _Count, NativeLayouts.arj* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// This bound is 2^64 / 56 rounded down, so _Count * 56 cannot wrap.
			if (329406144173384850ul >= _Count)
			{
				ptr = @new(_Count * 56);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.arj*)ptr;
	}

	internal static unsafe NativeLayouts.arn* AllocateArnNodes(ulong _Count, NativeLayouts.arn* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// This bound is 2^64 / 104 rounded down, so _Count * 104 cannot wrap.
			if (177372539170284150ul >= _Count)
			{
				ptr = @new(_Count * 104);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.arn*)ptr;
	}

	internal static unsafe NativeLayouts.aim* AllocateAimNodes(ulong _Count, NativeLayouts.aim* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// The bound is 2^58 - 1. The largest allowed count times 64 gives 2^64 - 64, which
			// still fits.
			if (288230376151711743ul >= _Count)
			{
				ptr = @new(_Count * 64);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.aim*)ptr;
	}

	internal static unsafe NativeLayouts.arv* AllocateArvNodes(ulong _Count, NativeLayouts.arv* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// This bound is 2^64 / 72 rounded down, so _Count * 72 cannot wrap.
			if (256204778801521550ul >= _Count)
			{
				ptr = @new(_Count * 72);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.arv*)ptr;
	}

	internal static unsafe ImpRgbData* CopyRgbDataRange(ImpRgbData* _First, ImpRgbData* _Last, ImpRgbData* _Dest, NativeLayouts.kd* _Al)
	{
		// Like CopyPoints, these range copies forward to a helper with a zero count and the
		// non-scalar tag.
		return kue(_First, _Last, _Dest, _Al, default(ulong), default(NativeLayouts._Nonscalar_ptr_iterator_tag));
	}

	internal static unsafe Vec3Flt* CopyVec3FltRange(Vec3Flt* _First, Vec3Flt* _Last, Vec3Flt* _Dest, NativeLayouts.ke* _Al)
	{
		return kuf(_First, _Last, _Dest, _Al, default(ulong), default(NativeLayouts._Nonscalar_ptr_iterator_tag));
	}

	internal static unsafe void ReleaseAswBuffer(NativeLayouts.asw* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAtcBuffer(NativeLayouts.atc* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe CyPointCacheMgrPceUrlCache* CreatePointCacheMgrPceUrlCache()
	{
		// Allocates 16 bytes, constructs them as the implementation type and returns the result as
		// the base cache type.
		CyPointCacheMgrPceUrlCacheImpl* ptr = (CyPointCacheMgrPceUrlCacheImpl*)@new(16ul);
		bool constructed = false;
		CyPointCacheMgrPceUrlCacheImpl* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructPointCacheMgrPceUrlCache(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			// If the constructor throws, the raw block is deleted and the exception propagates.
			if (!constructed)
			{
				delete(ptr);
			}
		}
		return (CyPointCacheMgrPceUrlCache*)result;
	}

	/// <summary>
	/// Same allocate-then-construct pattern for the 64-byte runnable that redraws a working set.
	/// </summary>
	internal static unsafe NativeRecord64B* CreateWorkingSetRunnable(CyPointWorkingSet* pSet)
	{
		NativeRecord64B* ptr = (NativeRecord64B*)@new(64ul);
		bool constructed = false;
		NativeRecord64B* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructWorkingSetRunnable(ptr, pSet);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			// A throwing constructor causes the 64-byte block to be deleted here.
			if (!constructed)
			{
				delete(ptr);
			}
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePceUrlCacheHandle(aom* slot)
	{
		// Frees the URL cache handle and zeroes the slot.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Free();
		*(long*)slot = 0L;
	}

	internal static unsafe void SetPceUrlCacheHandle(msclr.aoi* slot, PhoenixPceUrlCache _new_ptr)
	{
		// Compares by reference, so passing the object already held changes nothing and does not
		// dispose it.
		if ((object)GetPceUrlCacheFromHandle((aom*)slot) != (object)_new_ptr)
		{
			// Disposes the old object if it implements IDisposable before it is replaced. Passing
			// null for the new object disposes the old one and leaves the handle with a null
			// target.
			if (GetPceUrlCacheFromHandle((aom*)slot) != null)
			{
				(GetPceUrlCacheFromHandle((aom*)slot) as IDisposable)?.Dispose();
			}
			// Reuses the existing handle and only changes its target.
			SetPceUrlCacheTarget((aom*)slot, _new_ptr);
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe aom* SetPceUrlCacheTarget(aom* slot, PhoenixPceUrlCache t)
	{
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return slot;
	}

	internal static unsafe void ResetPointAddressBlockMap(CyPointAddressWithBlockMap* address)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointDataQueryValid(CyPointDataQueryResult* queryResult)
	{
		// Returns true whatever the query result holds.
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCursorValid(CyPsCursorIdx* cursor)
	{
		// True when either check passes. kwm runs only when kwl returns false.
		return kwl(cursor) || kwm(cursor);
	}

	internal static unsafe void ReleaseOwBuffer(NativeLayouts.NativeBlock24Bytes44* buffer)
	{
		// Releases through kye. CopyOwState below only copies the first 8 bytes of the same
		// layout.
		kye(buffer);
	}

	internal static unsafe NativeLayouts.atk* CopyOwState(NativeLayouts.NativeBlock24Bytes44* source, NativeLayouts.atk* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	internal static unsafe void ReleaseAtmBuffer(NativeLayouts.NativeBlock24Bytes50* buffer)
	{
		kyp(buffer);
	}

	internal static unsafe NativeLayouts.atg* InitVec3Iterator(NativeLayouts.atg* result, Vec3Flt* _Parg, NativeLayouts._Container_base0* _Pvector)
	{
		*(long*)result = (long)_Parg;
		return result;
	}

	internal static unsafe NativeLayouts.atj* InitGridCoordIterator(NativeLayouts.atj* result, CyGridCoord* _Parg, NativeLayouts._Container_base0* _Pvector)
	{
		*(long*)result = (long)_Parg;
		return result;
	}

	internal static unsafe NativeLayouts.aph* CopyAphRange(NativeLayouts.aph* result, NativeLayouts.aph _First, NativeLayouts.aph _Last, NativeLayouts.aph _Dest)
	{
		// kzy writes the copied range's end into result. The same pointer is returned.
		kzy(result, _First, _Last, _Dest, default(NativeLayouts._Nonscalar_ptr_iterator_tag));
		return result;
	}

	internal static unsafe CyPointAddressWithBlockMap* CopyPointAddressRange(CyPointAddressWithBlockMap* _First, CyPointAddressWithBlockMap* _Last, CyPointAddressWithBlockMap* _Dest, NativeLayouts.atn* _Al)
	{
		return laq(_First, _Last, _Dest, _Al, default(ulong), default(NativeLayouts._Nonscalar_ptr_iterator_tag));
	}

	internal static unsafe CyGridCoord* CopyGridCoordRange(CyGridCoord* _First, CyGridCoord* _Last, CyGridCoord* _Dest, NativeLayouts.rc* _Al)
	{
		return lar(_First, _Last, _Dest, _Al, default(ulong), default(NativeLayouts._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Treats the block id as a 24-byte native block and releases it with ldd, the same call used
	/// by ReleaseIxBuffer.
	/// </summary>
	internal static unsafe void ReleaseBlockIdBuffer(CyPceBlockId* blockId)
	{
		ldd((NativeLayouts.NativeBlock24Bytes99*)blockId);
	}

	internal static string BlockIdToString(IList<byte> blockId)
	{
		// A null list returns an empty string rather than throwing.
		if (blockId == null)
		{
			return "";
		}
		int count = blockId.Count;
		// 1000 is only the builder's starting capacity and does not limit the length of the
		// output.
		StringBuilder stringBuilder = new StringBuilder(1000);
		int index = 0;
		if (0 < count)
		{
			do
			{
				stringBuilder.Append(blockId[index]);
				// A comma goes after every byte except the last. For example, bytes 1, 20 and 3
				// give "1,20,3", and an empty list gives "".
				if (index != count - 1)
				{
					stringBuilder.Append(",");
				}
				index++;
			}
			while (index < count);
		}
		return stringBuilder.ToString();
	}

	internal static unsafe void ReleaseIxBuffer(NativeLayouts.NativeBlock24Bytes99* buffer)
	{
		ldd(buffer);
	}

	internal static unsafe NativeLayouts.ask* CopyAqnState(NativeLayouts.aqn* source, NativeLayouts.ask* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ajx* AllocVisualizationHandle(ajx* result)
	{
		// Allocates an empty handle for an IVisualizationManager. SetVisualizationHandleTarget
		// fills it, and FreeVisualizationHandle releases it.
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)result = (long)pointer.ToPointer();
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeVisualizationHandle(ajx* slot)
	{
		// Frees the visualization handle and writes zero into the slot.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Free();
		*(long*)slot = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ajx* SetVisualizationHandleTarget(ajx* slot, IVisualizationManager t)
	{
		// Replaces the visualization manager the existing handle points at.
		IntPtr target = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)target;
		handle.Target = t;
		return slot;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsApjEqual(NativeLayouts.Block8Sized009* left, NativeLayouts.Block8Sized009* _Right)
	{
		return *(long*)left == *(long*)_Right;
	}

	internal static unsafe void ReleaseAqtBuffer(NativeLayouts.Block16Sized098* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAquBuffer(NativeLayouts.Block16Sized060* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe void ReleaseAqvBuffer(NativeLayouts.Block16Sized097* buffer)
	{
		delete((void*)(*(long*)buffer));
	}

	internal static unsafe NativeLayouts.iy* InitByteIterator(NativeLayouts.iy* result, byte* _Parg, NativeLayouts._Container_base0* _Pvector)
	{
		*(long*)result = (long)_Parg;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBlockIdLess(NativeLayouts.ary* comparer, CyPceBlockId* _Left, CyPceBlockId* _Right)
	{
		return BlockIdLess(_Left, _Right);
	}

	internal static unsafe void FreeAslNode(NativeLayouts.arz* allocator, NativeLayouts.asl* _Pnode)
	{
		delete(_Pnode);
	}

	internal static unsafe void FreeAsmNode(NativeLayouts.asb* allocator, NativeLayouts.asm* _Pnode)
	{
		delete(_Pnode);
	}

	internal static unsafe NativeLayouts.asu* InitAsmIterator(NativeLayouts.asu* result, NativeLayouts.asm* _Pnode, NativeLayouts.asq* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.ast* InitAslIterator(NativeLayouts.ast* result, NativeLayouts.asl* _Pnode, NativeLayouts.asp* _Plist)
	{
		*(long*)result = (long)_Pnode;
		return result;
	}

	internal static unsafe NativeLayouts.asm* AllocateAsmNodes(ulong _Count, NativeLayouts.asm* unused)
	{
		void* ptr = null;
		if (_Count != 0ul)
		{
			// Same 2^58 - 1 bound as for the 64-byte nodes above.
			if (288230376151711743ul >= _Count)
			{
				ptr = @new(_Count * 64);
			}
			if (ptr == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeLayouts.asm*)ptr;
	}

	internal static Matrix3x4 FromColumnMajorFull(double[] inputArray)
	{
		// Only a non-null array of exactly 16 doubles is accepted. Anything else falls through to
		// the ArgumentException.
		if (inputArray != null && inputArray.Length == 16)
		{
			// The array is a column-major 4x4 matrix, so row r of the rotation is taken from
			// indices r, r + 4 and r + 8. For example, row 0 uses indices 0, 4 and 8.
			Vector3D row2 = new Vector3D(inputArray[2], inputArray[6], inputArray[10]);
			Vector3D row1 = new Vector3D(inputArray[1], inputArray[5], inputArray[9]);
			Vector3D row0 = new Vector3D(inputArray[0], inputArray[4], inputArray[8]);
			Matrix3x3 rotation = new Matrix3x3(row0, row1, row2);
			// The translation is the fourth column, at indices 12, 13 and 14. Indices 3, 7, 11 and
			// 15, the bottom row, are never read.
			Vector3D translation = new Vector3D(inputArray[12], inputArray[13], inputArray[14]);
			return new Matrix3x4(rotation, translation);
		}
		throw new ArgumentException();
	}
}
