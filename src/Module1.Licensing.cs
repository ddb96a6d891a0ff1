/*
 * Licensing helpers on the partial Module1 class that pass values between raw native pointers and
 * managed objects. InitSapService builds a ZFNOCLMService client from a C-string URL, a
 * "user:password" credential and an optional proxy. ResolveEntitlementUrl asks lxd for an
 * entitlement's URL and writes the part before any '?' into a native buffer. Both return
 * HRESULT-style ints, with E_INVALIDARG for missing required strings. The remaining members wrap
 * native string appending, allocation and cleanup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Management;
using System.Net;
using System.Diagnostics.Eventing;
using System.Collections;

using System.Runtime.CompilerServices;
using System.Security;
using NativeLayouts;

internal partial class Module1
{
    /// <summary>
    /// HRESULT 0x80070057, returned when a required input string is null or empty.
    /// </summary>
    private const int E_INVALIDARG = unchecked((int)0x80070057);

    // Functions:
    #region Functions
    #region strcat_s
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl,
           CharSet = CharSet.None, ExactSpelling = true, PreserveSig = true,
           SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int strcat_s(sbyte* p_0, ulong p_1, sbyte* p_2);
    #endregion

    internal unsafe static clm_win32.LicenseServerTools* GetLicenseServerTools(clm_win32.LicenseServerTools* tools)
    {
        return tools;
    }

    internal unsafe static void ReleaseLicenseServerTools(clm_win32.LicenseServerTools* tools)
    {
    }

    internal unsafe static int CopyPath(d.ln* _Dest, sbyte* _Source)
    {
        // strcat_s appends _Source after any text already in _Dest, within a 260-byte limit that
        // includes the terminator, and returns zero on success.
        return strcat_s((sbyte*)_Dest, 260uL, _Source);
    }

    internal unsafe static int InitSapService(sbyte* urlSAPServices, sbyte* _serviceCredential, int requestTimeout, sbyte* proxy, ref clm_win32.services.sap.ZFNOCLMService zfnos)
    {
        // A null or empty URL is rejected before zfnos is assigned.
        if (urlSAPServices == null || *urlSAPServices == 0)
        {
            return E_INVALIDARG;
        }

        zfnos = new clm_win32.services.sap.ZFNOCLMService(toString(urlSAPServices), requestTimeout);

        string credential = toString(_serviceCredential);
        // The credential must split into exactly two non-empty parts, so "a:b:c" and ":x" both
        // fail; zfnos has already been replaced by this point.
        string[] parts = credential.Split(':');
        if (parts == null || parts.Length != 2 || string.IsNullOrEmpty(parts[0]) || string.IsNullOrEmpty(parts[1]))
        {
            return E_INVALIDARG;
        }

        zfnos.Credentials = new NetworkCredential(parts[0], parts[1]);
        // Drops the local references to the split credential once NetworkCredential holds them.
        parts[1] = null;
        parts[0] = null;
        parts = null;
        credential = null;
        // Sends the credentials with the first request instead of waiting for an authentication
        // challenge.
        zfnos.PreAuthenticate = true;
        if (proxy != null && *proxy != 0)
        {
            zfnos.Proxy = createWebProxy(proxy);
        }
        return 0;
    }

    internal unsafe static int ResolveEntitlementUrl(clm_win32.OfflineFile* offlineFile, sbyte* entitlementID, bc* urlPortal, bc* errorMessage)
    {
        // Both output buffers go through hro before validation, so this happens even when
        // E_INVALIDARG is returned.
        hro(errorMessage);
        hro(urlPortal);
        if (entitlementID == null || *entitlementID == 0)
        {
            return E_INVALIDARG;
        }

        string url = null;
        int result = lxd(offlineFile, entitlementID, gdx, ref url);
        // A negative lxd result, or a non-negative one with an empty URL, is returned unchanged.
        if (result >= 0 && !string.IsNullOrEmpty(url))
        {
            // A URL of "1" yields 0 with nothing written; otherwise "host/path?id=7" writes
            // "host/path" and returns 1.
            if (url == "1")
            {
                result = 0;
            }
            else
            {
                toString(url.Split('?')[0], (cw*)urlPortal);
                result = 1;
            }
        }
        return result;
    }

    internal unsafe static void* CreateCyDbPceExtension()
    {
        CyDbPceExtension* extension = (CyDbPceExtension*)@new(520uL);
        bool constructed = false;
        try
        {
            // If ConstructPceExtension throws, the finally block releases the 520-byte allocation.
            CyDbPceExtension* result = extension != null ? ConstructPceExtension(extension) : null;
            constructed = true;
            return result;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&ReleaseBlock, extension);
            }
        }
    }

    internal static string NormalizePath(string fileName)
    {
        // "C:\Dir\A.TXT" becomes "c:/dir/a.txt"; a null fileName throws.
        return fileName.ToLower().Replace('\\', '/');
    }

    internal static void AppendFileList(StringBuilder sb, IEnumerator<string> files)
    {
        // Consumes the enumerator from its current position, adding each file on its own
        // two-space-indented line.
        while (files.MoveNext())
        {
            sb.AppendFormat("  {0}", files.Current);
            sb.AppendLine();
        }
    }

    internal static int GetDefaultLockCount()
    {
        return mbl(4);
    }

    internal unsafe static void DisposeWorkspace(NativeBlock24Bytes35* workspace)
    {
        mci(workspace);
    }
    #endregion
}
