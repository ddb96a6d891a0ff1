/*
 * Checks that RedrawHandler and RedrawEvent set up native state on construction and release it on
 * Dispose. They also tolerate a second Dispose, or state that was already released.
 */
using Xunit;

public unsafe class RedrawTests
{
    [Fact]
    public void RedrawHandlerAndEventMakeTheirRunnablesAndDisposeReleasesThem()
    {
        long workingSet = 0;
        RedrawHandler handler = new RedrawHandler((CyPointWorkingSet*)&workingSet);
        // _WorkingSet points at storage that holds the working-set pointer, hence the double
        // dereference.
        Assert.True(*(CyPointWorkingSet**)handler._WorkingSet == (CyPointWorkingSet*)&workingSet);
        handler.Dispose();
        Assert.True(handler._WorkingSet == null);
        handler.Dispose();

        RedrawEvent redraw = new RedrawEvent();
        Assert.True(redraw._RcPtr != null);
        redraw.Dispose();
        Assert.True(redraw._RcPtr == null);
        redraw.Dispose();

        RedrawEvent empty = new RedrawEvent();
        // The event's state is deleted and set to null first, so Dispose must cope with a null
        // _RcPtr.
        Module1.delete(empty._RcPtr);
        empty._RcPtr = null;
        empty.Dispose();
    }
}
