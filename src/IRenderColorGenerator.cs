using System.Collections.Generic;
using System.Runtime.InteropServices;

using LeicaGeosystems.ApiFramework.Core;

/// <summary>
/// Produces render colors for points from their field buffers.
/// </summary>
public interface IRenderColorGenerator
{
    unsafe ImpRgbaData* ColorFor(ImpRgbaData* color, IList<FieldBuffer> buffers, int recordNumber);

    unsafe void ColorsFor(int count, ImpRgbaData* pArea, IList<FieldBuffer> buffers, int recordNumber);

    /// <summary>
    /// Marshals the result as one byte, because the default interop bool is a four-byte Win32 BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPointUsed();
}
