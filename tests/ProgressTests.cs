/*
 * Drives CyPceProgressUpdater through its counter, message, cancel and dispose paths and reads the
 * native ImpProgressUpdaterBase state behind it. The constructor that takes a monitor hands the
 * monitor an adapter, launches the updater and stores the title. Counter calls add to Count, and
 * Dispose marks Done. Monitor keeps the adapter so a test can reach the native updater and set
 * Canceled.
 */
using CsUtility;
using LeicaGeosystems.Exceptions;
using Xunit;

public unsafe class ProgressTests
{
    class Monitor : IVProgressMonitor
    {
        public WrapProgress Adapter;
        /// <summary>
        /// The cast expects the adapter passed in to be a WrapProgress, and any other adapter type
        /// would throw here.
        /// </summary>
        public void SetAdapter(IProgressMonitorAdapter adapter) { Adapter = (WrapProgress)adapter; }
    }

    [Fact]
    public void ACounterRunsToItsEndAndDisposeEndsTheProgress()
    {
        Monitor monitor = new Monitor();
        CyPceProgressUpdater progress = new CyPceProgressUpdater(monitor, Native.Ansi("Import"));
        ImpProgressUpdaterBase* state = (ImpProgressUpdaterBase*)progress.Updater();
        Assert.True(monitor.Adapter._Updater == progress.Updater());
        Assert.True(state->Launched);
        Assert.Equal("Import", Native.Text(&state->Title));

        progress.SetMessage(Native.Ansi("Reading"));
        progress.SetSecondaryMessage(Native.Ansi("scan 1"));
        // The increments below add 1, 2 and 1, which reaches the maximum of 4 set here.
        progress.NewCounter(4, 50.0f);
        progress.IncrementCount();
        progress.IncrementCount(2);
        progress.IncrementCountThrowIfCanceled();
        Assert.Equal(4, state->Count);
        Assert.Equal(4, state->MaxCount);
        Assert.Equal("Reading", Native.Text(&state->Message));
        Assert.Equal("scan 1", Native.Text(&state->SecondaryMessage));
        Assert.False(state->Done);
        progress.Dispose();
        Assert.True(state->Done);
    }

    [Fact]
    public void ACancelledProgressThrowsOnIncrementAfterCounting()
    {
        Monitor monitor = new Monitor();
        CyPceProgressUpdater progress = new CyPceProgressUpdater(monitor, Native.Ansi("Cancel"));
        progress.NewCounter(10);
        progress.IncrementCountThrowIfCanceled();
        // Setting Canceled through the adapter's updater makes the next checked increment throw.
        monitor.Adapter._Updater->Base.Canceled = true;
        Assert.Throws<ProcessStoppedException>(() => progress.IncrementCountThrowIfCanceled(3));
        // The count is 4 (1 + 3) even though the increment threw, so the amount is added before
        // the cancel check.
        Assert.Equal(4, ((ImpProgressUpdaterBase*)progress.Updater())->Count);
    }

    [Fact]
    public void TheUpdaterIsWrappedAsGivenOrMadeAnew()
    {
        ImpProgressUpdater given = default(ImpProgressUpdater);
        // Wrapping an existing updater leaves it unlaunched until Launch is called.
        CyPceProgressUpdater wrapped = new CyPceProgressUpdater(&given);
        Assert.True(wrapped.Updater() == &given);
        wrapped.NewCounter(3, 100.0f, 1.0f);
        Assert.Equal(3, given.Base.MaxCount);
        Assert.False(given.Base.Launched);
        wrapped.Launch();
        Assert.True(given.Base.Launched);

        // Passing null, or no argument, makes a fresh updater each time.
        CyPceProgressUpdater made = new CyPceProgressUpdater(null);
        Assert.True(made.Updater() != null);
        Assert.True(new CyPceProgressUpdater().Updater() != made.Updater());

        // With the updater cleared, the message, increment and dispose calls complete without
        // throwing.
        made.SetUpdater(null);
        made.SetMessage(Native.Ansi("ignored"));
        made.IncrementCountThrowIfCanceled();
        made.Dispose();
    }
}
