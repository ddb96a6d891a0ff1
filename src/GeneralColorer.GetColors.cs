using System;
using System.Collections.Generic;

using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.Toolkits.Rendering;

partial class GeneralColorer
{
    /// <summary>
    /// Fills the shading type's buffers for pointCount points: colour and tag from the properties
    /// of the same names, and the three-byte normal from the normal property, turned by the
    /// column-major 4x4 transformation. An all-zero transformation, as the four-argument overload
    /// passes, leaves the normals as they are. An output whose property is missing is left as it is.
    /// </summary>
    public virtual unsafe void GetColors(
        TypeInfo propType,
        IList<FieldBuffer> propertyBuffers,
        IList<FieldBuffer> rgbBuffer,
        double[] transformation,
        int pointCount)
    {
        FieldDescription[] copied = { PointCloudRendererFields.RgbaColorProperty, CyclonePointShader.TagField };
        for (int field = 0; field < copied.Length; field++)
        {
            int index = propType.GetIndexOfName(copied[field].Name);
            if (index != -1)
            {
                Array.Copy(propertyBuffers[index].Data, rgbBuffer[field].Data, pointCount);
            }
        }

        int offset;
        if (!GetNormalPropertyTypeAndOffset(propType, &offset, null))
        {
            return;
        }
        // Short and sbyte normals are scaled to their type's range, float normals are unit length.
        Array normals = propertyBuffers[offset].Data;
        double scale = normals is short[] ? short.MaxValue : normals is sbyte[] ? sbyte.MaxValue : 1.0;
        bool transformed = Array.Exists(transformation, value => value != 0.0);
        byte[] output = (byte[])rgbBuffer[2].Data;
        double[] normal = new double[3];
        for (int point = 0; point < pointCount; point++)
        {
            for (int axis = 0; axis < 3; axis++)
            {
                normal[axis] = Convert.ToDouble(normals.GetValue(point * 3 + axis)) / scale;
            }
            for (int row = 0; row < 3; row++)
            {
                double value = transformed
                    ? transformation[row] * normal[0] + transformation[4 + row] * normal[1] + transformation[8 + row] * normal[2]
                    : normal[row];
                // -1 maps to 0 and 1 to 255.
                output[point * 3 + row] = (byte)Math.Round((Math.Max(-1.0, Math.Min(1.0, value)) + 1.0) * 127.5);
            }
        }
    }
}
