/*
 * Tests native file helpers on Module1 using ANSI strings from Native.Ansi: checking existence and
 * folders, appending paths into a fixed buffer, closing an info handle and reading a filter
 * setting from XML.
 */
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class FilesTests
{
    [Fact]
    public void FileExistsAndIsDirectoryPathTellFilesFoldersAndNothing()
    {
        string file = Path.GetTempFileName();
        string folder = Path.GetTempPath();
        Assert.True(Module1.FileExists(Native.Ansi(file)));
        Assert.False(Module1.IsDirectoryPath(Native.Ansi(file)));
        // FileExists also holds for folders; only IsDirectoryPath tells files and folders apart.
        Assert.True(Module1.FileExists(Native.Ansi(folder)));
        Assert.True(Module1.IsDirectoryPath(Native.Ansi(folder)));
        File.Delete(file);
        Assert.False(Module1.FileExists(Native.Ansi(file)));
        Assert.False(Module1.IsDirectoryPath(Native.Ansi(file)));
    }

    [Fact]
    public void CopyPathAppendsAndRefusesAnOverlongPath()
    {
        d.ln path;
        *(sbyte*)&path = 0;
        Assert.Equal(0, Module1.CopyPath(&path, Native.Ansi("/data")));
        Assert.Equal(0, Module1.CopyPath(&path, Native.Ansi("/scan.ptx")));
        Assert.Equal("/data/scan.ptx", Marshal.PtrToStringAnsi((System.IntPtr)(&path)));
        // A 250-character addition is too long, so CopyPath returns nonzero and leaves the buffer
        // as an empty string rather than a cut-off path.
        Assert.NotEqual(0, Module1.CopyPath(&path, Native.Ansi(new string('a', 250))));
        Assert.Equal("", Marshal.PtrToStringAnsi((System.IntPtr)(&path)));
    }

    [Fact]
    public void CloseInfoHandleClosesOnceAndZfsFilterReadReadsTheXml()
    {
        long handle = 5;
        Module1.CloseInfoHandle((CCycloneSMZfsInfo*)&handle);
        // Closing writes zero into the handle slot, and the second call, which sees zero, must not
        // fail.
        Assert.Equal(0, handle);
        Module1.CloseInfoHandle((CCycloneSMZfsInfo*)&handle);

        ZfsFilterSetting setting;
        Assert.Equal(0, Module1.ZfsFilterRead(Native.Ansi("<filter radius='2'/>"), &setting));
        // Unterminated XML is refused with -1 instead of yielding a partial setting.
        Assert.Equal(-1, Module1.ZfsFilterRead(Native.Ansi("<filter"), &setting));
    }
}
