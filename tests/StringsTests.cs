/*
 * Converts between managed strings and native string layouts (cw and bc for narrow text, bd for
 * wide text) and checks the copy, move and self-assignment helpers. toString fills a layout and
 * returns a status code. CopyString and AssignStringCopy duplicate text, AssignString moves it and
 * empties the source, and ClearString resets the length.
 */
using NativeLayouts;
using Xunit;

public unsafe class StringsTests
{
    [Fact]
    public void StringsConvertBothWays()
    {
        cw text = default(cw);
        // Success returns 0, and Length counts characters without the terminator, so "scan.ptx"
        // gives 8.
        Assert.Equal(0, Module1.toString("scan.ptx", &text));
        Assert.Equal("scan.ptx", Module1.toString((sbyte*)text.Text));
        Assert.Equal(8ul, text.Length);
        // A null string returns the negative status -2147467261 instead of 0. Converting a null
        // pointer back gives null.
        Assert.Equal(-2147467261, Module1.toString(null, &text));
        Assert.Null(Module1.toString(null));
        Module1.ClearString(&text);
        Assert.Equal(0ul, text.Length);
    }

    [Fact]
    public void AssignmentsCopyOrMoveAndSkipSelfAssignment()
    {
        cw source = default(cw), copy = default(cw), moved = default(cw), range = default(cw);
        Module1.toString("abc", &source);
        Module1.CopyString(&copy, &source);
        Module1.AssignStringCopy(&range, &source);
        Module1.AssignString(&moved, &copy);
        Assert.Equal("abc", Module1.toString((sbyte*)moved.Text));
        Assert.Equal("abc", Module1.toString((sbyte*)range.Text));
        // AssignString moves the text, so the source copy is left with Length 0.
        Assert.Equal(0ul, copy.Length);
        // Self-assignment through either helper leaves the text unchanged.
        Module1.AssignString(&moved, &moved);
        Module1.AssignStringCopy(&moved, &moved);
        Assert.Equal("abc", Module1.toString((sbyte*)moved.Text));

        bc left = default(bc), right = default(bc), kept = default(bc);
        // A bc is written through a cw pointer, and the reads below show the text and length land
        // where bc expects them.
        Module1.toString("xyz", (cw*)&right);
        Module1.AssignStringCopy(&left, &right);
        Module1.CopyString(&kept, &left);
        Assert.Equal("xyz", Native.Text(&kept));
        Module1.AssignString(&left, &right);
        Assert.Equal("xyz", Native.Text(&left));
        Assert.Equal(0ul, right.Length);
        Module1.AssignString(&left, &left);
        Assert.Equal("xyz", Native.Text(&left));
        Module1.ClearString(&left);
        Assert.Equal(0ul, left.Length);
    }

    [Fact]
    public void WideStringsCopyAndMoveWholeCharacters()
    {
        bd source = default(bd), copy = default(bd), moved = default(bd);
        fixed (char* text = "wide")
        {
            source.Text = text;
            source.Length = 4;
            // The copy is taken inside the fixed block, while the source pointer is pinned.
            // Reading copy.Text afterwards as a null-terminated string shows that the copy carries
            // a terminator.
            Module1.AssignStringCopy(&copy, &source);
        }
        Assert.Equal("wide", new string((char*)copy.Text));
        Module1.AssignString(&moved, &copy);
        Assert.Equal("wide", new string((char*)moved.Text));
        // Moving leaves the source with a null Text.
        Assert.True(copy.Text == null);
        Module1.ClearString(&moved);
        Assert.Equal(0ul, moved.Length);
    }
}
