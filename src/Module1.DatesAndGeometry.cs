partial class Module1
{
    /// <summary>
    /// Allocates nothing: size is ignored and the given address is returned, so the caller's memory
    /// must already fit the object.
    /// </summary>
    internal unsafe static void* PlacementNew(ulong size, void* _Where)
    {
        return _Where;
    }

    internal unsafe static void RegisterSecondExitHandler()
    {
        // Registers SecondExitHandler through _atexit_m.
        _atexit_m(&SecondExitHandler);
    }

    internal unsafe static void ReleaseIteratorBase(NativeLayouts._Iterator_base0* a, void* place)
    {
    }

    internal unsafe static void DisposeLogicError(NativeLayouts.logic_error* a)
    {
        // The derived exception is destroyed through its base exception layout. The out-of-range
        // and date exceptions below are handled the same way.
        DestroyException((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeOutOfRange(NativeLayouts.out_of_range* a)
    {
        DestroyException((NativeLayouts.exception*)a);
    }

    internal unsafe static NativeLayouts._Ignore* PassThroughIgnore(NativeLayouts._Ignore* a)
    {
        return a;
    }

    internal unsafe static void ReleaseSharedCount(boost.detail.shared_count* a)
    {
        // The first eight bytes hold the counter. Zero means there is no counter, and gcb is
        // skipped.
        ulong count = (ulong)(*(long*)a);

        if (count != 0ul)
        {
            gcb(count);
        }
    }

    internal unsafe static int GetLicenseFlags(LicenseData* a)
    {
        return 0;
    }

    /// <summary>
    /// Rounds the time left up to whole hours. With 7200 seconds to go, seconds is 7199 and the
    /// result is 2; with 3600 seconds it is 3599 and the result is 1; with 1 second it is 0 and the
    /// result is 1. A time less than a second away, or past, gives -1.
    /// </summary>
    internal unsafe static int HoursUntil(long t)
    {
        long now = _time64(0L);

        // The difference is cast to int before 1 is subtracted, so fractions of a second are
        // dropped.
        int seconds = (int)_difftime64(t, now) - 1;

        if (seconds < 0)
        {
            return -1;
        }

        int remaining;

        // seconds is never negative here.
        if (seconds <= 0)
        {
            remaining = 0;
        }
        else
        {
            remaining = seconds;
        }

        return remaining / 3600 + 1;
    }

    internal unsafe static void DisposeBadDayOfMonth(boost.gregorian.bad_day_of_month* a)
    {
        DestroyException((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeBadYear(boost.gregorian.bad_year* a)
    {
        DestroyException((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeBadMonth(boost.gregorian.bad_month* a)
    {
        DestroyException((NativeLayouts.exception*)a);
    }

    internal unsafe static int ValidateTrustedName(CyClmLicenseMgr* a, clm.trusted_string* sTrustedName)
    {
        return -1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CheckLicense(CyClmLicenseMgr* a, NativeLayouts.cw* lic)
    {
        return true;
    }

    internal unsafe static int BreakAndReturnError(CyClmLicenseMgr* a)
    {
        DebugBreak();

        return -1;
    }

    internal unsafe static int BreakAndReturnFailure(CyClmLicenseMgr* a)
    {
        DebugBreak();

        return -1;
    }

    internal unsafe static NativeLayouts.cw* AssignString(NativeLayouts.cw* a, NativeLayouts.cw* _Right)
    {
        // Self-assignment leaves the string as it is. Otherwise a's storage is released before
        // _Right's content is moved in.
        if (a != _Right)
        {
            TidyString(a, true, 0ul);
            MoveString(a, _Right);
        }

        return a;
    }

    internal unsafe static void ClearString(NativeLayouts.cw* a)
    {
        TidyString(a, true, 0ul);
    }

    internal unsafe static NativeLayouts.cw* AssignStringCopy(NativeLayouts.cw* a, NativeLayouts.cw* _Right)
    {
        if (a != _Right)
        {
            // Offset 0 with the largest count covers the whole of _Right.
            AssignSubstring(a, _Right, 0ul, ulong.MaxValue);
        }

        return a;
    }

    internal unsafe static NativeLayouts.cw* CopyString(NativeLayouts.cw* a, NativeLayouts.cw* _Right)
    {
        return CopySubstring(a, _Right, 0ul, ulong.MaxValue);
    }

    internal unsafe static void DisposeDx(NativeLayouts.NativeBlock24I* a)
    {
        gkl(a);
    }

    internal unsafe static void DisposeDz(NativeLayouts.NativeBlock24J* a)
    {
        gkm(a);
    }

    internal unsafe static void DisposeEc(NativeLayouts.NativeBlock24F* a)
    {
        gkp(a);
    }

    internal unsafe static NativeLayouts.eg* ConstructFromValue(NativeLayouts.ef* a, NativeLayouts.eg* b, NativeLayouts.dn* _Val)
    {
        gqs(a, b, false, _Val, ceh);

        return b;
    }

    /// <summary>
    /// Only the first eight bytes are copied. The other Copy methods taking two pointers do the
    /// same.
    /// </summary>
    internal unsafe static NativeLayouts.eh* CopyEf(NativeLayouts.ef* a, NativeLayouts.eh* b)
    {
        *(long*)b = *(long*)a;

        return b;
    }

    internal unsafe static NativeLayouts.ek* ConstructWithString(NativeLayouts.de* a, NativeLayouts.ek* b, NativeLayouts.cw* _Val)
    {
        gqw((NativeLayouts.el*)a, b, false, _Val, ceh);

        return b;
    }

    internal unsafe static void DisposeEm(NativeLayouts.NativeBlock24L* a)
    {
        gla(a);
    }

    internal unsafe static void DisposeDr(NativeLayouts.NativeBlock24O* a)
    {
        gld(a);
    }

    internal unsafe static NativeLayouts.eo* CopyEn(NativeLayouts.en* a, NativeLayouts.eo* b)
    {
        *(long*)b = *(long*)a;

        return b;
    }

    internal unsafe static void DisposeDb(NativeLayouts.NativeBlock24M* a)
    {
        glg(a);
    }

    internal unsafe static NativeLayouts.eq* CopyEp(NativeLayouts.ep* a, NativeLayouts.eq* b)
    {
        *(long*)b = *(long*)a;

        return b;
    }

    internal unsafe static NativeLayouts.es* CopyEr(NativeLayouts.er* a, NativeLayouts.es* b)
    {
        *(long*)b = *(long*)a;

        return b;
    }

    internal unsafe static boost.date_time.ay* SetSpecialDayValue(boost.date_time.ay* a, boost.date_time.special_values sv)
    {
        // Day values for special cases are read back as unsigned by IsSpecialDay. -2 becomes
        // 4294967294 and -1 becomes uint.MaxValue, so not_a_date_time, pos_infin and neg_infin (0)
        // test special. min_date_time (1) and max_date_time (-3) do not. Any other value stores
        // -2, as not_a_date_time does.
        switch (sv)
        {
            case boost.date_time.special_values.not_a_date_time:
                {
                    *(int*)a = -2;

                    return a;
                }

            case boost.date_time.special_values.neg_infin:
                {
                    *(int*)a = 0;

                    return a;
                }

            case boost.date_time.special_values.pos_infin:
                {
                    *(int*)a = -1;

                    return a;
                }

            case boost.date_time.special_values.min_date_time:
                {
                    *(int*)a = 1;

                    return a;
                }

            case boost.date_time.special_values.max_date_time:
                {
                    *(int*)a = -3;

                    return a;
                }
        }

        *(int*)a = -2;

        return a;
    }

    /// <summary>
    /// Stores the duration as a single count of microseconds; ToMicroseconds sets the sign.
    /// </summary>
    internal unsafe static boost.date_time.ew* SetTimeDuration(boost.date_time.ew* a, int hours_in, int minutes_in, int seconds_in, long frac_sec_in)
    {
        *(long*)a = ToMicroseconds(hours_in, minutes_in, seconds_in, frac_sec_in);

        return a;
    }

    internal unsafe static void DisposeEx(NativeLayouts.NativeBlock24N* a)
    {
        gln(a);
    }

    internal unsafe static void DisposeEz(NativeLayouts.NativeBlock24D* a)
    {
        gls(a);
    }

    internal unsafe static void DisposeFb(NativeLayouts.NativeBlock24H* a)
    {
        glw(a);
    }

    internal unsafe static void ReleaseFf(boost.ff* a)
    {
        iym(*(long*)a);
    }

    internal unsafe static void DisposeDq(NativeLayouts.NativeBlock24G* a)
    {
        glz(a);
    }

    internal unsafe static void FreeFhBlock(NativeLayouts.fh* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeFiBlock(NativeLayouts.fi* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeFjBlock(NativeLayouts.fj* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeFkBlock(NativeLayouts.fk* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeFlBlock(NativeLayouts.fl* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeFmBlock(NativeLayouts.fm* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static void FreeFnBlock(NativeLayouts.fn* a)
    {
        delete(*(void**)a);
    }

    internal unsafe static NativeLayouts.fx* CopyDk(NativeLayouts.dk* a, NativeLayouts.fx* b)
    {
        *(long*)b = *(long*)a;

        return b;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CompareStrings(NativeLayouts.gc* a, NativeLayouts.cw* _Left, NativeLayouts.cw* _Right)
    {
        return StringLess(_Left, _Right);
    }

    internal unsafe static NativeLayouts.gg* CopyEi(NativeLayouts.ei* a, NativeLayouts.gg* b)
    {
        *(long*)b = *(long*)a;

        return b;
    }

    internal unsafe static void ClearFeatureRange(NativeLayouts.NativeBlock24L* a, CLM_FEATURE_ENUM* _First, CLM_FEATURE_ENUM* _Last)
    {
    }

    internal unsafe static boost.date_time.bb* SetSpecialTimeTicks(boost.date_time.bb* a, boost.date_time.special_values sv)
    {
        // neg_infin and pos_infin take long.MinValue and long.MaxValue, and not_a_date_time takes
        // long.MaxValue - 1. min_date_time takes long.MinValue + 1 and max_date_time takes
        // long.MaxValue - 2. Only the first three count as special in IsSpecialTime and
        // ToSpecialValue. Any other value stores not_a_date_time.
        switch (sv)
        {
            case boost.date_time.special_values.not_a_date_time:
                {
                    *(long*)a = 9223372036854775806L;

                    return a;
                }

            case boost.date_time.special_values.neg_infin:
                {
                    *(long*)a = long.MinValue;

                    return a;
                }

            case boost.date_time.special_values.pos_infin:
                {
                    *(long*)a = long.MaxValue;

                    return a;
                }

            case boost.date_time.special_values.min_date_time:
                {
                    *(long*)a = -9223372036854775807L;

                    return a;
                }

            case boost.date_time.special_values.max_date_time:
                {
                    *(long*)a = 9223372036854775805L;

                    return a;
                }
        }

        *(long*)a = 9223372036854775806L;

        return a;
    }

    /// <summary>
    /// When every part is zero or more, the parts add up directly: (1, 2, 3, 4) gives 3723000004.
    /// When any part is negative, the whole duration is negative and uses the magnitudes of all
    /// parts: (-1, 2, 3, 4) and (1, -2, 3, 4) both give -3723000004.
    /// </summary>
    internal static long ToMicroseconds(int hours, int minutes, int seconds, long fs)
    {
        int absHours;

        if (hours >= 0)
        {
            if (minutes >= 0 && seconds >= 0 && fs >= 0L)
            {
                // The long constants widen the arithmetic before multiplying, so large hour counts
                // do not overflow int.
                return ((hours * 60L + minutes) * 60L + seconds) * 1000000L + fs;
            }

            absHours = hours;
        }
        else
        {
            absHours = -hours;
        }

        int absMinutes;
        if (minutes < 0)
        {
            absMinutes = -minutes;
        }
        else
        {
            absMinutes = minutes;
        }
        int absSeconds;
        if (seconds < 0)
        {
            absSeconds = -seconds;
        }
        else
        {
            absSeconds = seconds;
        }
        long absFraction;
        if (fs < 0L)
        {
            absFraction = -fs;
        }
        else
        {
            absFraction = fs;
        }

        return -absFraction - ((absHours * 60L + absMinutes) * 60L + absSeconds) * 1000000L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualDp(NativeLayouts.dp* a, NativeLayouts.dp* _Right)
    {
        // Only the first eight bytes are compared. The Equal and NotEqual methods below do the
        // same.
        return *(long*)a == *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualCg(NativeLayouts.cg* a, NativeLayouts.cg* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualCi(NativeLayouts.ci* a, NativeLayouts.ci* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualCk(NativeLayouts.ck* a, NativeLayouts.ck* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualCj(NativeLayouts.cj* a, NativeLayouts.cj* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static sbyte* GetCharPointer(NativeLayouts.ce* a)
    {
        return *(sbyte**)a;
    }

    internal unsafe static void FreeNodeGa(NativeLayouts.ga* a, NativeLayouts.fz* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeGf(NativeLayouts.gf* a, NativeLayouts.ge* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeGl(NativeLayouts.gl* a, NativeLayouts.hl* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static void FreeNodeGr(NativeLayouts.gr* a, NativeLayouts.gq* _Pnode)
    {
        delete(_Pnode);
    }

    /// <summary>
    /// Only the three special tick values map back; min_date_time and max_date_time ticks give
    /// not_special.
    /// </summary>
    internal static boost.date_time.special_values ToSpecialValue(long v)
    {
        if (v == 9223372036854775806L)
        {
            return boost.date_time.special_values.not_a_date_time;
        }
        if (v == long.MinValue)
        {
            return boost.date_time.special_values.neg_infin;
        }
        if (v == long.MaxValue)
        {
            return boost.date_time.special_values.pos_infin;
        }

        return boost.date_time.special_values.not_special;
    }

    /// <summary>
    /// _Mode 0 gives 6, _Mode 1 gives 2, _Mode 3 gives 0, and _Mode 12 gives 30.
    /// </summary>
    internal unsafe static int ConvertOpenMode(NativeLayouts.ey* a, int _Mode)
    {
        int flags = 0;

        if ((_Mode & 1) == 0)
        {
            // flags is still 0 here, so assigning equals or-ing.
            flags = 4;
        }

        if ((_Mode & 2) == 0)
        {
            flags |= 2;
        }

        if ((_Mode & 8) != 0)
        {
            flags |= 8;
        }

        if ((_Mode & 4) != 0)
        {
            flags |= 16;
        }

        return flags;
    }

    /// <summary>
    /// Only the node pointer is stored, and the list argument is ignored. The Construct methods
    /// below that take a second pointer do the same.
    /// </summary>
    internal unsafe static NativeLayouts.ch* ConstructIterCh(NativeLayouts.ch* a, NativeLayouts.gi* _Pnode, NativeLayouts.gk* _Plist)
    {
        *(NativeLayouts.gi**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.fd* ConstructFulfillmentFd(NativeLayouts.fd* a, clm.fulfillment_t* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(clm.fulfillment_t**)a = _Parg;

        return a;
    }

    internal unsafe static NativeLayouts.fe* ConstructIncrementFe(NativeLayouts.fe* a, clm.increment_t* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(clm.increment_t**)a = _Parg;

        return a;
    }

    internal unsafe static NativeLayouts.ha* ConstructNodeHa(NativeLayouts.ha* a, NativeLayouts.ge* _Pnode, NativeLayouts.gz* _Plist)
    {
        *(NativeLayouts.ge**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.cd* ConstructCheckoutCd(NativeLayouts.cd* a, clm.client.checkout_guard** _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(clm.client.checkout_guard***)a = _Parg;

        return a;
    }

    internal unsafe static NativeLayouts.ce* ConstructStringCe(NativeLayouts.ce* a, sbyte* _Parg, NativeLayouts._Container_base0* _Pstring)
    {
        *(sbyte**)a = _Parg;

        return a;
    }

    internal unsafe static NativeLayouts.hl** GetNodeHeadPtr(NativeLayouts.el* a)
    {
        return *(NativeLayouts.hl***)a;
    }

    internal unsafe static NativeLayouts.hl** CastNodePtr(NativeLayouts.hl* _Pnode)
    {
        return (NativeLayouts.hl**)_Pnode;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsSpecialTime(boost.date_time.bb* a)
    {
        long ticks = *(long*)a;

        return ticks == long.MinValue || ticks == long.MaxValue || ticks == 9223372036854775806L;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsSpecialDay(boost.date_time.ay* a)
    {
        uint days = (uint)(*(int*)a);

        return days == 0u || days == uint.MaxValue || days == 4294967294u;
    }

    internal unsafe static NativeLayouts.cf* ConstructNodeCf(NativeLayouts.cf* a, NativeLayouts.fz* _Pnode, NativeLayouts.gb* _Plist)
    {
        *(NativeLayouts.fz**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.cl* ConstructNodeCl(NativeLayouts.cl* a, NativeLayouts.hl* _Pnode, NativeLayouts.hs* _Plist)
    {
        *(NativeLayouts.hl**)a = _Pnode;

        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool EqualCl(NativeLayouts.cl* a, NativeLayouts.cl* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool NotEqualCl(NativeLayouts.cl* a, NativeLayouts.cl* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    internal unsafe static NativeLayouts.cm* ConstructStringCm(NativeLayouts.cm* a, sbyte* _Parg, NativeLayouts._Container_base0* _Pstring)
    {
        *(sbyte**)a = _Parg;

        return a;
    }

    internal unsafe static NativeLayouts.hc* ConstructNodeHc(NativeLayouts.hc* a, NativeLayouts.gq* _Pnode, NativeLayouts.hb* _Plist)
    {
        *(NativeLayouts.gq**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.hf* ConstructNodeHf(NativeLayouts.hf* a, NativeLayouts.gv* _Pnode, NativeLayouts.hd* _Plist)
    {
        *(NativeLayouts.gv**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.hi* ConstructNodeHi(NativeLayouts.hi* a, NativeLayouts.gt* _Pnode, NativeLayouts.hg* _Plist)
    {
        *(NativeLayouts.gt**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.hl** GetNodeHeadOffset(NativeLayouts.el* a)
    {
        // This is the address eight bytes into the block whose pointer a holds.
        return (NativeLayouts.hl**)(*(long*)a + 8L);
    }

    internal unsafe static NativeLayouts.cl* ClearList(NativeLayouts.cl* a)
    {
        gps((NativeLayouts.hy*)a);

        return a;
    }

    internal unsafe static NativeLayouts.hy* ConstructNodeHy(NativeLayouts.hy* a, NativeLayouts.hl* _Pnode, NativeLayouts.hs* _Plist)
    {
        *(NativeLayouts.hl**)a = _Pnode;

        return a;
    }

    internal unsafe static NativeLayouts.hl* GetHyNode(NativeLayouts.hy* a)
    {
        return *(NativeLayouts.hl**)a;
    }

    internal unsafe static void ReleaseFuPointers(NativeLayouts.fu* a, sbyte** _Ptr)
    {
    }

    internal unsafe static void ReleaseHuPointers(NativeLayouts.hu* a, NativeLayouts.gt** _Ptr)
    {
    }

    internal unsafe static void ReleaseHvPointers(NativeLayouts.hv* a, NativeLayouts.gv** _Ptr)
    {
    }

    /// <summary>
    /// The cap is the largest count that keeps _Count * 88 within ulong, so the product never
    /// wraps. A count over the cap, or a failed allocation, reports failure and returns null. A
    /// count of 0 returns null without a report. The other AllocateNodes methods follow the same
    /// rule with 64, 40 and 72 bytes per node.
    /// </summary>
    internal unsafe static NativeLayouts.ge* AllocateNodesGe(ulong _Count, NativeLayouts.ge* unused)
    {
        void* result = null;

        if (_Count != 0ul)
        {
            if (_Count <= 209622091746699450ul)
            {
                result = @new(_Count * 88ul);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.ge*)result;
    }

    internal unsafe static NativeLayouts.hl* AllocateNodesHl(ulong _Count, NativeLayouts.hl* unused)
    {
        void* result = null;

        if (_Count != 0ul)
        {
            if (_Count <= 288230376151711743ul)
            {
                result = @new(_Count * 64ul);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.hl*)result;
    }

    internal unsafe static NativeLayouts.gq* AllocateNodesGq(ulong _Count, NativeLayouts.gq* unused)
    {
        void* result = null;

        if (_Count != 0ul)
        {
            if (_Count <= 461168601842738790ul)
            {
                result = @new(_Count * 40ul);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.gq*)result;
    }

    internal unsafe static NativeLayouts.gt* AllocateNodesGt(ulong _Count, NativeLayouts.gt* unused)
    {
        void* result = null;

        if (_Count != 0ul)
        {
            if (_Count <= 256204778801521550ul)
            {
                result = @new(_Count * 72ul);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.gt*)result;
    }

    internal unsafe static NativeLayouts.gv* AllocateNodesGv(ulong _Count, NativeLayouts.gv* unused)
    {
        void* result = null;

        if (_Count != 0ul)
        {
            if (_Count <= 256204778801521550ul)
            {
                result = @new(_Count * 72ul);
            }

            if (result == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }

        return (NativeLayouts.gv*)result;
    }

    internal unsafe static NativeLayouts.gc* ReturnGc(NativeLayouts.fk* a, NativeLayouts.gc* b)
    {
        return b;
    }

    /// <summary>
    /// Returns -1, 0 or 1, or 2 when exactly one side is not_a_date_time, which orders with
    /// nothing. Two not_a_date_time values compare equal. neg_infin is below and pos_infin above
    /// every other value. Two equal infinities fall through to the plain comparison and give 0.
    /// </summary>
    internal unsafe static int CompareSpecialTimes(boost.date_time.bb* a, boost.date_time.bb* rhs)
    {
        const long notADateTime = 9223372036854775806L;

        long lhsTicks = *(long*)a;

        long rhsTicks = *(long*)rhs;

        if (IsSpecialTime(a) || IsSpecialTime(rhs))
        {
            if (lhsTicks == notADateTime || rhsTicks == notADateTime)
            {
                if (lhsTicks == notADateTime && rhsTicks == notADateTime)
                {
                    return 0;
                }

                return 2;
            }

            if (lhsTicks == long.MinValue && rhsTicks != long.MinValue || rhsTicks == long.MaxValue && lhsTicks != long.MaxValue)
            {
                return -1;
            }

            if (lhsTicks == long.MaxValue && rhsTicks != long.MaxValue || rhsTicks == long.MinValue && lhsTicks != long.MinValue)
            {
                return 1;
            }
        }

        if (lhsTicks < rhsTicks)
        {
            return -1;
        }

        return lhsTicks > rhsTicks ? 1 : 0;
    }

    internal unsafe static NativeLayouts.cy* WriteMonth(boost.gregorian.greg_month* month, NativeLayouts.cy* os)
    {
        gqj(os, iyn(month));

        return os;
    }

    internal unsafe static NativeLayouts.cw* IdentityString(NativeLayouts.cw* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void FreeNewNode(NativeLayouts.en* a, NativeLayouts.gq* _Newnode)
    {
        delete(_Newnode);
    }

    internal unsafe static void ResetSharedPointers(boost.dc* ppx, LicenseData* p)
    {
    }

    internal unsafe static void* GetNullTypeInfoPointer(boost.detail.iu* a, type_info* type)
    {
        return null;
    }

    internal unsafe static void* GetNullPointerIu(boost.detail.iu* a)
    {
        return null;
    }

    internal unsafe static void FreeLicenseData(LicenseData* x)
    {
        // A null pointer does nothing, and gvs runs before the memory is freed.
        if (x != null)
        {
            gvs(x);

            delete(x);
        }
    }

    /// <summary>
    /// Built on the first call. If ConstructProfile throws, the memory is freed and the field stays
    /// null, so a later call tries again. The profile's type, held in its first int, is reset only
    /// when it differs from the one asked for.
    /// </summary>
    internal unsafe static CyProfile* GetProfileSingleton(CyProfile.eType type)
    {
        if (profileSingleton == null)
        {
            void* memory = @new(248ul);

            bool constructed = false;

            CyProfile* result;

            try
            {
                if (memory != null)
                {
                    result = ConstructProfile((CyProfile*)memory);
                    constructed = true;
                }
                else
                {
                    result = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory);
                }
            }

            profileSingleton = result;
        }

        if ((int)type != *(int*)profileSingleton)
        {
            SetProfileType(profileSingleton, type, 0L, 0L, 0L, 0L, 0L);
        }

        return profileSingleton;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TryActivateProfile(CyProfile* a, CyProfile.ProfileId app_server_type)
    {
        // An already active profile is not activated again.
        if (IsProfileActive(a, app_server_type))
        {
            return true;
        }

        if (CanActivateProfile(a))
        {
            ActivateProfile(a, app_server_type);

            return true;
        }

        return false;
    }

    internal unsafe static NativeLayouts.ek* ConstructFromStringDe(NativeLayouts.de* a, NativeLayouts.ek* b, NativeLayouts.cw* _Val)
    {
        gyu((NativeLayouts.el*)a, b, false, _Val, cow);

        return b;
    }

    internal unsafe static NativeLayouts.cw* GetListDataOffset(NativeLayouts.cl* a)
    {
        // This is 32 bytes past the address held in a.
        return (NativeLayouts.cw*)(*(long*)a + 32L);
    }

    /// <summary>
    /// Moves the stored char pointer back by one byte.
    /// </summary>
    internal unsafe static NativeLayouts.ce* DecrementCe(NativeLayouts.ce* a)
    {
        *(long*)a = *(long*)a + -1L;

        return a;
    }

    internal unsafe static void DisposeSentry(NativeLayouts.cx.sentry* a)
    {
        hyl((NativeLayouts.cx._Sentry_base*)a);
    }

    internal unsafe static void SetGeometryMatrix(Tls.Geometry* a, Mat3Dbl* matrix)
    {
    }

    internal unsafe static void SetGeometryAxis(Tls.Geometry* a, Vec3Dbl* axis)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsGeometryEmpty(Tls.Geometry* a)
    {
        return false;
    }

    /// <summary>
    /// Returns null when allocation fails. If the copy throws, the memory is freed before the
    /// exception leaves. CloneBoundBox, CloneSphere and GetTexterSingleton follow the same pattern.
    /// </summary>
    internal unsafe static Tls.Tool.Geotag* CloneGeotag(Tls.Tool.Geotag* a)
    {
        void* memory = @new(144ul);

        bool constructed = false;

        Tls.Tool.Geotag* result;

        try
        {
            if (memory != null)
            {
                result = CopyConstructGeotag((Tls.Tool.Geotag*)memory, a);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }

        return result;
    }

    internal unsafe static void DisposeNr(NativeLayouts.NativeBlock24A* a)
    {
        hzm(a);
    }

    internal unsafe static void ReleaseOc(msclr.interop.details.oc* a)
    {
        iym(*(long*)a);
    }

    internal unsafe static void SetFilterRadius(TruViewFilter* a, double radius)
    {
        // Zero or negative radii become 200. NaN fails the test and is stored as given.
        if (radius <= 0d)
        {
            radius = 200d;
        }

        *(double*)a = radius;
    }

    internal unsafe static void DisposeOe(NativeLayouts.NativeBlock24C* a)
    {
        ibc(a);
    }

    internal unsafe static void* GetNullTypeInfoOh(boost.detail.oh* a, type_info* type)
    {
        return null;
    }

    internal unsafe static void* GetNullPointerOh(boost.detail.oh* a)
    {
        return null;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool FileExists(sbyte* fpath)
    {
        // GetFileAttributesA returns uint.MaxValue on failure, so any path that resolves, whether
        // file or directory, counts as existing.
        return GetFileAttributesA(fpath) != uint.MaxValue;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsDirectoryPath(sbyte* fpath)
    {
        uint attributes = GetFileAttributesA(fpath);

        if (attributes == uint.MaxValue)
        {
            return false;
        }

        // Bit 4, value 16, is the directory attribute.
        return (attributes >> 4 & 1u) != 0;
    }

    internal unsafe static Tls.Texter* GetTexterSingleton()
    {
        // Created on the first call and kept. A failed allocation leaves it null, so the next call
        // tries again.
        if (texterSingleton == null)
        {
            void* memory = @new(48ul);

            bool constructed = false;

            Tls.Texter* result;

            try
            {
                if (memory != null)
                {
                    result = ConstructTexter((Tls.Texter*)memory);
                    constructed = true;
                }
                else
                {
                    result = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory);
                }
            }

            texterSingleton = result;
        }

        return texterSingleton;
    }

    internal unsafe static void FreeBstrValue(_bstr_t* a)
    {
        ulong value = (ulong)(*(long*)a);

        if (value != 0ul)
        {
            // The field is zeroed after freeing, so a second call does nothing.
            SysFreeString(value);

            *(long*)a = 0L;
        }
    }

    internal unsafe static void ReleaseBstrValue(_bstr_t* a)
    {
        ulong value = (ulong)(*(long*)a);

        if (value != 0ul)
        {
            SysFreeString(value);

            *(long*)a = 0L;
        }
    }

    internal unsafe static void ClearVariant(_variant_t* a)
    {
        VariantClear((tagVARIANT*)a);
    }

    internal unsafe static Tls.Geometry* CloneBoundBox(Tls.GeomBoundBox* a)
    {
        void* memory = @new(144ul);

        bool constructed = false;

        Tls.GeomBoundBox* result;

        try
        {
            if (memory != null)
            {
                result = CopyConstructBoundBox((Tls.GeomBoundBox*)memory, a);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }

        return (Tls.Geometry*)result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsBoundBoxValid(Tls.GeomBoundBox* a)
    {
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsBoundCylinderValid(Tls.GeomBoundCylinder* a)
    {
        return true;
    }

    internal unsafe static Tls.Geometry* CloneSphere(Tls.GeomSphere* a)
    {
        void* memory = @new(40ul);

        bool constructed = false;

        Tls.GeomSphere* result;

        try
        {
            if (memory != null)
            {
                result = CopyConstructSphere((Tls.GeomSphere*)memory, a);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }

        return (Tls.Geometry*)result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsBoundSphereValid(Tls.GeomBoundSphere* a)
    {
        return true;
    }

    internal unsafe static void SetBoundBoxSize(Tls.GeomBoundBox* a, double xSize, double ySize, double zSize)
    {
        SetBoxSize((Tls.GeomBox*)a, xSize, ySize, zSize);

        // igt runs after the size change. The corner and cylinder setters keep the same order.
        igt(a);
    }

    internal unsafe static void SetBoundBoxCorners(Tls.GeomBoundBox* a, Pnt3Dbl* minCorner, Pnt3Dbl* maxCorner)
    {
        SetBoxCorners((Tls.GeomBox*)a, minCorner, maxCorner);

        igt(a);
    }

    internal unsafe static void SetBoundCylinderSize(Tls.GeomBoundCylinder* a, double radius, double height)
    {
        SetCylinderSize((Tls.GeomCylinder*)a, radius, height);

        ihc(a);
    }

    /// <summary>
    /// Returns 0 after copying. A null s returns a fixed negative code and leaves rlt as it was.
    /// The ANSI buffer is freed right after AssignCString, so rlt must not keep that pointer.
    /// </summary>
    internal unsafe static int toString(string s, NativeLayouts.cw* rlt)
    {
        int result;

        if (s != null)
        {
            System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);

            AssignCString(rlt, (sbyte*)intPtr.ToPointer());

            System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);

            result = 0;
        }
        else
        {
            result = -2147467261;
        }

        return result;
    }

    internal unsafe static string toString(sbyte* lpsz)
    {
        string text;

        // Null in gives null out.
        if (lpsz != null)
        {
            text = new string(lpsz);
        }
        else
        {
            text = null;
        }

        return text;
    }

    internal static int toHRESULT(System.Exception e)
    {
        System.Reflection.PropertyInfo property = null;

        try
        {
            // NonPublic in the flags reaches HResult whatever its accessibility.
            property = typeof(System.Exception).GetProperty("HResult", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty);

            if (property != null)
            {
                int hresult = (int)property.GetValue(e, null);

                // Zero or positive values, and any reflection failure, give the fixed fallback
                // code.
                if (hresult < 0)
                {
                    return hresult;
                }
            }
        }
        catch (System.Exception)
        {
        }

        return -2147418113;
    }

    /// <summary>
    /// Sets a private field of the framework's network settings section by reflection. Success is
    /// cached in erh. If any lookup fails, false is returned and the next call tries again.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EnableUnsafeHeaderParsing()
    {
        if (erh)
        {
            return erh;
        }

        System.Type type = null;

        object obj = null;

        System.Reflection.FieldInfo field = null;

        System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));

        if (assembly != (System.Reflection.Assembly)null)
        {
            type = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
        }

        if (type != (System.Type)null)
        {
            obj = type.InvokeMember("Section", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, null, new object[0]);

            if (obj != null)
            {
                field = type.GetField("useUnsafeHeaderParsing", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                if (field != (System.Reflection.FieldInfo)null)
                {
                    field.SetValue(obj, true);
                    erh = true;
                }
            }
        }

        bool result = erh;

        return result;
    }

    internal unsafe static System.Net.WebProxy createWebProxy(sbyte* _proxy)
    {
        string[] array = null;

        System.Uri address = null;

        System.Net.WebProxy webProxy = null;

        System.Net.CredentialCache credentialCache = null;

        System.Net.NetworkCredential credential = null;

        System.Net.WebProxy result;

        // _proxy has the form "host;port", with optional ";user" and ";password" parts. Leading
        // and trailing semicolons are trimmed, and fewer than two parts give null. With a user,
        // the credential serves Basic and Digest, and a missing password is taken as empty.
        // Without a user, default credentials are used.
        if (_proxy != null && *_proxy != 0)
        {
            string text = new string(_proxy);
            text = text.Trim(new char[]
            {
                ';'
            });
            array = text.Split(new char[] { ';' });
            if (array.Length >= 2)
            {
                // A host or port that the Uri constructor rejects throws UriFormatException. The
                // second WebProxy argument bypasses the proxy for local addresses.
                address = new System.Uri(string.Format("http://{0}:{1}", array[0], array[1]));
                webProxy = new System.Net.WebProxy(address, true);
                if (array.Length >= 3)
                {
                    credentialCache = new System.Net.CredentialCache();

                    string text2;
                    if (array.Length >= 4)
                    {
                        text2 = array[3];
                    }
                    else
                    {
                        text2 = "";
                    }

                    credential = new System.Net.NetworkCredential(array[2], text2);
                    credentialCache.Add(address, "Basic", credential);
                    credentialCache.Add(address, "Digest", credential);
                    webProxy.UseDefaultCredentials = false;
                    webProxy.Credentials = credentialCache;
                }
                else
                {
                    webProxy.UseDefaultCredentials = false;
                    webProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                }

                // Called for every proxy built, and its result is not checked.
                EnableUnsafeHeaderParsing();

                result = webProxy;
                return result;
            }
        }

        result = null;

        return result;
    }

    internal unsafe static int FilterFulfillmentResponse(clm_win32.services.flexnet.LicenseService.getFulfillmentsQueryResponseType rsp, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool excludeObsolete, NativeLayouts.de* activationsIdFilter, NativeLayouts.de* fulfillmentIDs)
    {
        int status = 0;

        // Null or empty response data gives a fixed negative status without calling ihv.
        if (rsp.responseData != null && rsp.responseData.Length > 0)
        {
            status = ihv(rsp.responseData, excludeObsolete, activationsIdFilter, fulfillmentIDs);
        }
        else
        {
            status = -1878983661;
        }

        int result = status;

        return result;
    }
}
