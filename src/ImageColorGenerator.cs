using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using LeicaGeosystems.Exceptions;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.ApiFramework.Visualizations.Styles;
using LeicaGeosystems.Toolkits.Rendering;
using CsUtility;
using LeicaGeosystems.ApiFramework;

/// <summary>
/// This class implements the abstract IRenderColorGenerator and is responsible for generating a rendertype that can be
/// integrated into the PointCloudRenderer. It implements the refcount stategy of the SCAN module. 
/// </summary>
class ImageColorGenerator : IRenderColorGenerator, IDisposable
{
    /// <summary>
    /// Dispose never frees this pointer; only _Inner is released.
    /// </summary>
    public unsafe CyPointRenderData* _Data;
    public IRenderColorGenerator _Inner;
    public byte _Opacity;

    public unsafe ImageColorGenerator(CyPointRenderData* pData,
        IRenderColorGenerator inner, byte opacity)
    {
        _Data = pData;
        _Inner = inner;
        _Opacity = opacity;
    }

    /// <summary>
    /// With no inner generator, Dispose has nothing to release.
    /// </summary>
    public unsafe ImageColorGenerator(CyPointRenderData* pData, byte opacity)
    {
        _Data = pData;
        _Inner = null;

        _Opacity = opacity;
    }

    /// <summary>
    /// Helper method to dispose of unmanaged resources. Some of the rendercolorenerator's dispose of a color rearrangement array.
    /// </summary>
    private void DisposeUnmanaged()
    {
        // The inner generator is disposed only if it implements IDisposable. It is then cleared,
        // so a second Dispose does not dispose it again.
        if (_Inner != null)
        {
            IDisposable disposableRcGenerator = _Inner as IDisposable;
            if (disposableRcGenerator != null)
            {
                disposableRcGenerator.Dispose();
            }

            _Inner = null;
        }
    }

    /// <summary>
    /// The record's colour comes from the inner generator when there is one, else from the render
    /// data; either way it takes this generator's opacity.
    /// </summary>
    public virtual unsafe ImpRgbaData* ColorFor(ImpRgbaData* color, IList<FieldBuffer> buffers, int recordNumber)
    {
        if (_Inner != null)
        {
            _Inner.ColorFor(color, buffers, recordNumber);
        }
        else
        {
            ImpRgbData* rgb = Module1.GetRenderDataColor(_Data, recordNumber);
            color->Red = rgb->Red;
            color->Green = rgb->Green;
            color->Blue = rgb->Blue;
        }
        color->Alpha = _Opacity;
        return color;
    }

    /// <summary>
    /// Fills count colours from pArea on, one record each from recordNumber on.
    /// </summary>
    public virtual unsafe void ColorsFor(int count, ImpRgbaData* pArea, IList<FieldBuffer> buffers, int recordNumber)
    {
        for (int i = 0; i < count; i++)
        {
            ColorFor(pArea + i, buffers, recordNumber + i);
        }
    }

    /// <summary>
    /// Proprietary implementation to determine whether a point is valid for rendering.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsPointUsed()
    {
        // Every point counts as used; this generator filters nothing out.
        return true;
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Dispose managed resources.
            DisposeUnmanaged();
        }
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    public void Dispose()
    {
        // Dispose managed resources.
        Dispose(true);

        // We are explicitly disposing this object so finalizer 
        // is unnecessary.
        System.GC.SuppressFinalize(this);
    }
}
