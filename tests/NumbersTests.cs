/*
 * Checks pure numeric and text helpers by fixed examples with exact expected results. The cases
 * cover the power-of-two test, creation-flag packing, block counting, column-major matrix import,
 * block-id and path formatting, file listing, open-mode mapping and the filter radius default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LeicaGeosystems.LinearAlgebra;
using Xunit;

public unsafe class NumbersTests
{
    [Fact]
    public void Powerof2AcceptsPowersBelowAndAboveOne()
    {
        // 4.0000000000001 passes, so a value within a small tolerance of a power of two counts.
        // Fractional powers such as 0.125 count as well.
        foreach (double power in new[] { 0.125, 1024, 4.0000000000001 })
        {
            Assert.True(Module1.Powerof2(power), power.ToString());
        }
        // Zero fails, as do values that lie between powers (0.3, 6, 6.5).
        foreach (double other in new[] { 0, 0.3, 6, 6.5 })
        {
            Assert.False(Module1.Powerof2(other), other.ToString());
        }
    }

    [Fact]
    public void CreationFlagsSetTheSecondBitWhenNoIntersectionTestsAreRequired()
    {
        Assert.Equal(2u, Module1.PsCreationFlags(false, false, false, false, false));
        Assert.Equal(1u, Module1.PsCreationFlags(true, true, false, false, false));
        // With all five true the result is 29, that is 16 + 8 + 4 + 1, with the value-2 bit clear.
        // With all false, only that bit is set.
        Assert.Equal(29u, Module1.PsCreationFlags(true, true, true, true, true));
    }

    [Fact]
    public void BlockCountAddsOneBlockPerStartedMillion()
    {
        // The count is value / 1000000 + 1: 999999 gives 0 + 1 = 1, and 1000000 gives 1 + 1 = 2.
        Assert.Equal(1, Module1.CalculateBlockCount(null, 999999));
        Assert.Equal(2, Module1.CalculateBlockCount(null, 1000000));
    }

    [Fact]
    public void ColumnMajorArraysGiveRowsAndTranslationAndOtherLengthsAreRefused()
    {
        double[] input = new double[16];
        for (int i = 0; i < 16; i++)
        {
            input[i] = i;
        }
        // Element i holds i. Rotation row r reads indices r, r + 4 and r + 8, and the translation
        // reads indices 12 to 14, so the array is read column by column.
        Matrix3x4 matrix = Module1.FromColumnMajorFull(input);
        Assert.Equal(new Vector3D(0, 4, 8), matrix.Rotation.Row0);
        Assert.Equal(new Vector3D(1, 5, 9), matrix.Rotation.Row1);
        Assert.Equal(new Vector3D(2, 6, 10), matrix.Rotation.Row2);
        Assert.Equal(new Vector3D(12, 13, 14), matrix.Translation);
        // An array that is not sixteen long, or null, raises ArgumentException.
        Assert.Throws<ArgumentException>(() => Module1.FromColumnMajorFull(new double[12]));
        Assert.Throws<ArgumentException>(() => Module1.FromColumnMajorFull(null));
    }

    [Fact]
    public void TextHelpersJoinNormaliseAndList()
    {
        Assert.Equal("1,22,3", Module1.BlockIdToString(new byte[] { 1, 22, 3 }));
        Assert.Equal("", Module1.BlockIdToString(new byte[0]));
        Assert.Equal("", Module1.BlockIdToString(null));
        // Normalising lowercases the whole path and turns backslashes into forward slashes.
        Assert.Equal("c:/data/a.txt", Module1.NormalizePath(@"C:\Data\A.TXT"));

        IEnumerator<string> files = ((IEnumerable<string>)new[] { "a", "b", "c" }).GetEnumerator();
        files.MoveNext();
        StringBuilder listing = new StringBuilder();
        // The enumerator already sits on "a", yet only "b" and "c" are written, so AppendFileList
        // advances before reading each item. Each line gets two leading spaces and a newline.
        Module1.AppendFileList(listing, files);
        Assert.Equal("  b" + Environment.NewLine + "  c" + Environment.NewLine, listing.ToString());
    }

    [Fact]
    public void OpenModeAndFilterRadiusFollowTheirRules()
    {
        Assert.Equal(6, Module1.ConvertOpenMode(null, 0));
        Assert.Equal(2, Module1.ConvertOpenMode(null, 1));
        Assert.Equal(0, Module1.ConvertOpenMode(null, 3));
        // Flags 8 | 4 map to 30 (4 | 2 | 8 | 16), while 3 maps to 0.
        Assert.Equal(4 | 2 | 8 | 16, Module1.ConvertOpenMode(null, 8 | 4));

        double radius;
        // The radius is the filter's first double, so a double local can serve as the filter. Zero
        // is replaced by the default 200, and other values are stored as given.
        Module1.SetFilterRadius((TruViewFilter*)&radius, 0);
        Assert.Equal(200, radius);
        Module1.SetFilterRadius((TruViewFilter*)&radius, 1.5);
        Assert.Equal(1.5, radius);
    }
}
