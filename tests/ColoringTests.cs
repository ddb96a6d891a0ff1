/*
 * Exercises the point colouring types. GeneralColorer copies colour, tag and normal fields from
 * input buffers into a fixed three-field output, turning normals into bytes and optionally passing
 * them through a 4×4 transform. ImageColorGenerator colours records either from render data or
 * from an inner generator, and applies its own opacity. Each test builds a property layout with
 * TypeInfo and pairs it with FieldBuffer arrays in the same order, then checks the output buffers
 * or returned pointers. The render data is a stack long cast to the expected pointer type, so the
 * tests check which address is kept rather than the contents of any record.
 */
using System;
using System.Collections.Generic;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.Toolkits.Rendering;
using Xunit;

public unsafe class ColoringTests
{
    static FieldBuffer Buffer(string name, Array data) { return new FieldBuffer(new FieldDescription(name), data); }

    /// <summary>
    /// Allocates output buffers in the order GeneralColorer.ShadingType reports: one colour word,
    /// one tag byte and three normal bytes per point, all starting at zero.
    /// </summary>
    static FieldBuffer[] Output(int points)
    {
        return new[]
        {
            new FieldBuffer(PointCloudRendererFields.RgbaColorProperty, new uint[points]),
            new FieldBuffer(CyclonePointShader.TagField, new byte[points]),
            new FieldBuffer(PointCloudRendererFields.Normal3UByteProperty, new byte[points * 3]),
        };
    }

    [Fact]
    public void GeneralColorerFillsTheShadingTypeFromThePointProperties()
    {
        // Any 8-byte value would do here; reading 42 back through _VisData shows that it points at
        // this value.
        long renderData = 42;
        GeneralColorer colorer = new GeneralColorer(null, null, (NativeRecord8F*)&renderData);
        Assert.Equal(42, *(long*)colorer._VisData);
        TypeInfo shading = colorer.ShadingType;
        Assert.Equal(0, shading.GetIndexOfName(PointCloudRendererFields.RgbaColorProperty.Name));
        Assert.Equal(1, shading.GetIndexOfName(CyclonePointShader.TagField.Name));
        Assert.Equal(2, shading.GetIndexOfName(PointCloudRendererFields.Normal3UByteProperty.Name));

        TypeInfo properties = new TypeInfo();
        properties.AddField(new FieldDescription("LeicaGeosystems.Visualization.NormalPropertyGraphicsShort"));
        properties.AddField(PointCloudRendererFields.RgbaColorProperty);
        properties.AddField(CyclonePointShader.TagField);
        // Buffers pair with the properties by position, not by their own names, so the short
        // normals go with the first field of the layout.
        FieldBuffer[] input =
        {
            Buffer("normals", new short[] { 0, 0, short.MaxValue, short.MinValue + 1, 0, 0 }),
            Buffer("colours", new uint[] { 0x11223344, 0x55667788 }),
            Buffer("tags", new byte[] { 3, 4 }),
        };
        FieldBuffer[] output = Output(2);
        ((IColorGenerator)colorer).GetColors(properties, input, output, 2);

        Assert.Equal(new uint[] { 0x11223344, 0x55667788 }, output[0].Data);
        Assert.Equal(new byte[] { 3, 4 }, output[1].Data);
        // Short normals map to bytes with 32767 giving 255, zero giving 128 and MinValue+1 giving
        // 0, so (0,0,32767) becomes 128,128,255 and (-32767,0,0) becomes 0,128,128.
        Assert.Equal(new byte[] { 128, 128, 255, 0, 128, 128 }, output[2].Data);
        colorer.Dispose();
        // Dispose clears the render data pointer, and the repeated call below checks that a second
        // Dispose on a cleared colorer does not throw.
        Assert.True(colorer._VisData == null);
        colorer.Dispose();
    }

    [Fact]
    public void GetColorsTurnsNormalsByTheColumnMajorTransformationAndSkipsMissingProperties()
    {
        long renderData = 0;
        GeneralColorer colorer = new GeneralColorer(null, null, (NativeRecord8F*)&renderData);
        TypeInfo properties = new TypeInfo();
        properties.AddField(new FieldDescription("LeicaGeosystems.Visualization.NormalPropertyGraphicsSbyte"));
        FieldBuffer[] input = { Buffer("normals", new sbyte[] { sbyte.MaxValue, 0, 0 }) };
        FieldBuffer[] output = Output(1);
        // A quarter turn about z: x goes to y. Element (row, column) sits at column * 4 + row.
        double[] turn = { 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        // Traced: the sbyte normal (127,0,0) times the turn gives x' = -y = 0 and y' = x = 127,
        // which maps to the bytes 128,255,128.
        colorer.GetColors(properties, input, output, turn, 1);

        Assert.Equal(new byte[] { 128, 255, 128 }, output[2].Data);
        // The layout has no colour field, so the colour buffer keeps its zero.
        Assert.Equal(new uint[1], output[0].Data);

        TypeInfo none = new TypeInfo();
        FieldBuffer[] untouched = Output(1);
        // With no properties and no input buffers, the call leaves every output untouched rather
        // than failing.
        colorer.GetColors(none, new FieldBuffer[0], untouched, 1);
        Assert.Equal(new byte[3], untouched[2].Data);
    }

    [Fact]
    public void NormalLookupTakesTheFirstNameInOrderAndMissesWithMinusOne()
    {
        long renderData = 0;
        GeneralColorer colorer = new GeneralColorer(null, null, (NativeRecord8F*)&renderData);
        TypeInfo properties = new TypeInfo();
        properties.AddField(new FieldDescription("PointCloudEngine.Property.Normal"));
        properties.AddField(new FieldDescription("LeicaGeosystems.Visualization.NormalPropertyGraphicsSbyte"));
        properties.AddField(new FieldDescription("LeicaGeosystems.Visualization.NormalPropertyGraphicsShort"));
        int offset;
        // With all three normal names present, the short graphics normal wins, so the offset is
        // its field index 2 even though the engine name comes first in the layout.
        Assert.True(colorer.GetNormalPropertyTypeAndOffset(properties, &offset, null));
        Assert.Equal(2, offset);

        TypeInfo engineOnly = new TypeInfo();
        engineOnly.AddField(new FieldDescription("other"));
        engineOnly.AddField(new FieldDescription("PointCloudEngine.Property.Normal"));
        Assert.True(colorer.GetNormalPropertyTypeAndOffset(engineOnly, &offset, null));
        Assert.Equal(1, offset);

        // When no normal name is found, the call returns false and still writes -1 into the
        // offset.
        Assert.False(colorer.GetNormalPropertyTypeAndOffset(new TypeInfo(), &offset, null));
        Assert.Equal(-1, offset);
    }

    /// <summary>
    /// Stub inner generator: ColorFor puts the record number into red and 9 into green and blue,
    /// and Disposed counts the Dispose calls.
    /// </summary>
    class Inner : IRenderColorGenerator, IDisposable
    {
        public int Disposed;
        public ImpRgbaData* ColorFor(ImpRgbaData* color, IList<FieldBuffer> buffers, int recordNumber)
        {
            *color = new ImpRgbaData { Red = (byte)recordNumber, Green = 9, Blue = 9, Alpha = 255 };
            return color;
        }
        public void ColorsFor(int count, ImpRgbaData* pArea, IList<FieldBuffer> buffers, int recordNumber) { }
        public bool IsPointUsed() { return false; }
        public void Dispose() { Disposed++; }
    }

    [Fact]
    public void ImageColorGeneratorColoursRecordsFromTheRenderDataWithItsOpacity()
    {
        ImpRgbData* image = stackalloc ImpRgbData[4];
        for (int i = 0; i < 4; i++)
        {
            // Red grows by 10 per record (0, 10, 20, 30), so each output colour shows which record
            // it came from.
            image[i] = new ImpRgbData { Red = (byte)(10 * i), Green = 1, Blue = 2 };
        }
        CyPointRenderData data = new CyPointRenderData { Colors = image };
        IRenderColorGenerator generator = new ImageColorGenerator(&data, 77);
        ImpRgbaData* colors = stackalloc ImpRgbaData[3];
        // Colours two records starting at record 2, so colors[0] and colors[1] get reds 20 and 30
        // with the constructor's opacity 77 as alpha, while colors[2] stays unwritten.
        generator.ColorsFor(2, colors, null, 2);
        Assert.Equal(new byte[] { 20, 1, 2, 77 }, new[] { colors[0].Red, colors[0].Green, colors[0].Blue, colors[0].Alpha });
        Assert.Equal(30, colors[1].Red);
        Assert.Equal(0, colors[2].Alpha);
        // ColorFor fills the colour from record 1 and returns the same pointer it was given.
        Assert.True(generator.ColorFor(colors + 2, null, 1) == colors + 2);
        Assert.Equal(10, colors[2].Red);
        Assert.True(generator.IsPointUsed());
    }

    [Fact]
    public void ImageColorGeneratorTakesTheInnerColourAndDisposesTheInnerOnce()
    {
        Inner inner = new Inner();
        ImageColorGenerator generator = new ImageColorGenerator(null, inner, 5);
        ImpRgbaData color;
        generator.ColorFor(&color, null, 7);
        // The inner generator's alpha of 255 is replaced by the outer opacity 5.
        Assert.Equal(new byte[] { 7, 9, 9, 5 }, new[] { color.Red, color.Green, color.Blue, color.Alpha });
        generator.Dispose();
        generator.Dispose();
        // The second Dispose finds _Inner already null, so the inner object is disposed only once.
        Assert.Equal(1, inner.Disposed);
        Assert.Null(generator._Inner);
    }
}
