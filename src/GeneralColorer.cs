/*
 * Acts as a colour generator for point rendering. It keeps a LOD manager pointer, an inner node
 * pointer and a native render-data record of its own. The constructor allocates that record and
 * copies the caller's render data into it. It also builds the shading type that the renderer reads
 * through ShadingType. GetNormalPropertyTypeAndOffset finds where the normals sit in a type.
 * Disposing releases the record, after which _VisData is null and a second Dispose does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using LeicaGeosystems.Exceptions;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.ApiFramework.Visualizations.Styles;
using LeicaGeosystems.Toolkits.Rendering;
using CsUtility;
using LeicaGeosystems.ApiFramework;

partial class GeneralColorer : IColorGenerator, IDisposable
{
    /// <summary>
    /// Built once in the constructor from NVPrimitiveNamedValuesEx with three added fields in
    /// order: RGBA colour, the shader tag, then the byte normal.
    /// </summary>
    public TypeInfo _ColorType;

    public unsafe CyPceLodMapManager* _LodManager;
    public unsafe CyPointLodNodePceInner* _InnerNode;
    /// <summary>
    /// Owned by this object: allocated in the constructor and freed only by ReleaseUnmanaged; null
    /// if allocation returned null.
    /// </summary>
    public unsafe NativeRecord8F* _VisData;

    /// <summary>
    /// The render data is set to 0 before the record is freed, so whatever it referenced is
    /// released first. A null record, left when allocation failed or by an earlier Dispose, is
    /// skipped.
    /// </summary>
    private unsafe void ReleaseUnmanaged()
    {
        NativeRecord8F* visData = _VisData;
        if (visData != null)
        {
            Module1.AssignRenderData(visData, 0L);
            Module1.delete(visData);
            _VisData = null;
        }
    }

    public unsafe GeneralColorer(CyPointLodNodePceInner* pNode,
        CyPceLodMapManager* mgr, NativeRecord8F* visPtr)
    {
        _LodManager = mgr;
        // Allocates an 8-byte record; it is zeroed before AssignRenderData so the assignment
        // starts from an empty value.
        NativeRecord8F* visData = (NativeRecord8F*)Module1.@new(8ul);
        NativeRecord8F* sharedData = null;
        bool constructed = false;
        try
        {
            if (visData != null)
            {
                *(long*)visData = 0L;
                // The caller's record is read as a single 64-bit value and assigned into the new
                // record, so visPtr itself is never stored.
                Module1.AssignRenderData(visData, *(long*)visPtr);
                sharedData = visData;
            }
            constructed = true;
        }
        finally
        {
            // Reached only when AssignRenderData threw, so the half-built record is freed and the
            // exception still propagates.
            if (!constructed)
            {
                Module1.delete(visData);
            }
        }
        // Stays null when allocation returned null, which ReleaseUnmanaged then skips.
        _VisData = sharedData;
        _InnerNode = pNode;

        _ColorType = TypeInfoFactory.GetTypeInfo(typeof(NVPrimitiveNamedValuesEx));
        _ColorType.AddField(PointCloudRendererFields.RgbaColorProperty);
        _ColorType.AddField(CyclonePointShader.TagField);
        _ColorType.AddField(PointCloudRendererFields.Normal3UByteProperty);
    }

    /// <summary>
    /// Shading type
    /// </summary>
    public virtual TypeInfo ShadingType
    {
        get
        {
            return _ColorType;
        }
    }

    /// <summary>
    /// Returns color buffers
    /// </summary>
    public virtual void GetColors(
        TypeInfo propType, 
        IList<FieldBuffer> propertyBuffers,
        IList<FieldBuffer> rgbBuffer,
        int pointCount)
    {
        // The 16-element array is left as allocated and passed straight to the five-argument
        // overload.
        double[] transformation = new double[16];
        GetColors(
            propType,
            propertyBuffers,
            rgbBuffer,
            transformation,
            pointCount);
    }

    /// <summary>
    /// Finds out the normal property from typeInfo
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetNormalPropertyTypeAndOffset(TypeInfo typeInfo, Int32* offset, [Out] string type)
    {
        // float
        {
            // Four property names are tried in a fixed order (float, short, sbyte, then the
            // engine's normal), and the first one found wins. Each lookup overwrites *offset, so
            // on failure it ends as -1. For example, if only the short name exists, the first
            // lookup writes -1, the second writes its index and the method returns true.
            int propertyOffset =
                typeInfo.GetIndexOfName(
                    (Identifier)"LeicaGeosystems.Visualization.NormalPropertyGraphicsFloat");
            *offset = propertyOffset;
            if (propertyOffset != -1)
            {
                return true;
            }
        }

        // short
        {
            int propertyOffset =
                typeInfo.GetIndexOfName(
                    (Identifier)"LeicaGeosystems.Visualization.NormalPropertyGraphicsShort");
            *offset = propertyOffset;
            if (propertyOffset != -1)
            {
                return true;
            }
        }
        
        // sbyte
        {
            int propertyOffset =
                typeInfo.GetIndexOfName(
                    (Identifier)"LeicaGeosystems.Visualization.NormalPropertyGraphicsSbyte");
            *offset = propertyOffset;
            if (propertyOffset != -1)
            {
                return true;
            }
        }

        // float
        {
            int propertyOffset =
                typeInfo.GetIndexOfName(
                    (Identifier)"PointCloudEngine.Property.Normal");
            *offset = propertyOffset;
            return propertyOffset != -1;
        }
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The record is released only on the explicit Dispose path.
        if (disposing)
        {
            // Dispose managed resources.
            ReleaseUnmanaged();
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
