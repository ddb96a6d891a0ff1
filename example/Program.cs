/*
 * Runs the module's managed wrappers one after another. It registers the module's exception and
 * exit handlers and steps a progress updater through five increments. GeneralColorer copies
 * colours and tags and packs normals for two points, and ImageColorGenerator fills RGBA colours
 * from three image colours. It then clears a script console panel, creates the two redraw
 * runnables and lets FileDeletionList remove a temporary file. Each wrapper that owns native
 * memory sits in a using block, so its Dispose runs when the step ends, even if the step throws,
 * and the results are printed afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CsUtility;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.Cyclone.ScriptEngine.Interface;
using LeicaGeosystems.Toolkits.Rendering;

/// <summary>
/// The class is unsafe because Main works with raw pointers, fixed buffers and stackalloc to hand
/// native layouts to the wrappers.
/// </summary>
unsafe class Program
{
    /// <summary>
    /// Prints the type of whatever adapter the updater hands over, so the output shows whether and
    /// with what the monitor was attached.
    /// </summary>
    class Monitor : IVProgressMonitor
    {
        public void SetAdapter(IProgressMonitorAdapter adapter) { Console.WriteLine("Monitor attached: " + adapter.GetType().Name); }
    }

    static void Main()
    {
        // The module's load, as the host makes it.
        AppDomain.CurrentDomain.UnhandledException += Module1.OnUnhandledException;
        Application.ThreadException += Module1.OnThreadException;
        Module1.RegisterExitHandler();
        Module1.RegisterSecondExitHandler();
        // ExitRoutines grows by one entry for each routine passed to _atexit_m, so this count
        // shows how many registrations reached that entry.
        Console.WriteLine("Exit routines registered: " + NativeCore.ExitRoutines.Count);

        // The trailing zero byte is required because the title is read as a C string. In these
        // stubs AssignCString scans until it finds a zero, so without it the scan would run past
        // the array. fixed pins the array so the pointer stays valid for the whole block.
        fixed (byte* title = System.Text.Encoding.ASCII.GetBytes("Example\0"))
        using (CyPceProgressUpdater progress = new CyPceProgressUpdater(new Monitor(), (sbyte*)title))
        {
            progress.NewCounter(5);
            for (int i = 0; i < 5; i++)
            {
                progress.IncrementCountThrowIfCanceled();
            }
            // The updater is read through its base layout, which holds the title, the count and
            // the maximum printed below.
            ImpProgressUpdaterBase* state = (ImpProgressUpdaterBase*)progress.Updater();
            Console.WriteLine("Progress '{0}': {1} of {2}", Module1.toString((sbyte*)state->Title.Text), state->Count, state->MaxCount);
        }

        // Two points with colours, tags and float normals, coloured by GeneralColorer.
        TypeInfo properties = new TypeInfo();
        // GetColors picks each input buffer by the index this TypeInfo gives for its name, so this
        // field order must match the order of input: colour 0, tag 1, normal 2.
        properties.AddField(PointCloudRendererFields.RgbaColorProperty);
        properties.AddField(CyclonePointShader.TagField);
        properties.AddField(new FieldDescription("PointCloudEngine.Property.Normal"));
        FieldBuffer[] input =
        {
            new FieldBuffer(PointCloudRendererFields.RgbaColorProperty, new uint[] { 0xFF0000FF, 0xFF00FF00 }),
            new FieldBuffer(CyclonePointShader.TagField, new byte[] { 1, 2 }),
            new FieldBuffer(null, new float[] { 0, 0, 1, 1, 0, 0 }),
        };
        // GetColors writes colours and tags to outputs 0 and 1 by position and the packed normals
        // to output 2. Output 2 must be a byte array with three bytes per point, here 2 × 3 = 6.
        FieldBuffer[] output =
        {
            new FieldBuffer(PointCloudRendererFields.RgbaColorProperty, new uint[2]),
            new FieldBuffer(CyclonePointShader.TagField, new byte[2]),
            new FieldBuffer(PointCloudRendererFields.Normal3UByteProperty, new byte[6]),
        };
        // The colorer gets the address of this local as its eight-byte render-data record, so the
        // local must stay in scope for as long as the colorer uses it.
        long renderData = 7;
        using (GeneralColorer colorer = new GeneralColorer(null, null, (NativeRecord8F*)&renderData))
        {
            ((IColorGenerator)colorer).GetColors(properties, input, output, 2);
        }
        // Colours and tags arrive unchanged. On the untransformed path each float component v
        // becomes Math.Round((v + 1) × 127.5), and 127.5 rounds to the even 128. So (0,0,1) and
        // (1,0,0) print as 128 128 255 255 128 128.
        Console.WriteLine("GeneralColorer: colours {0:X8} {1:X8}, tags {2} {3}, normals {4}",
            ((uint[])output[0].Data)[0], ((uint[])output[0].Data)[1], ((byte[])output[1].Data)[0], ((byte[])output[1].Data)[1],
            string.Join(" ", (byte[])output[2].Data));

        // Render data with an image colour for each of three points.
        ImpRgbData* image = stackalloc ImpRgbData[3];
        for (int i = 0; i < 3; i++)
        {
            // Red takes the values 0, 80 and 160, all within a byte.
            image[i] = new ImpRgbData { Red = (byte)(80 * i), Green = 100, Blue = 200 };
        }
        CyPointRenderData data = new CyPointRenderData { Colors = image };
        ImpRgbaData* colors = stackalloc ImpRgbaData[3];
        // The generator is given the address of data, whose Colors field points at the stack array
        // image, so neither may go out of scope while the generator uses them.
        using (ImageColorGenerator generator = new ImageColorGenerator(&data, 128))
        {
            ((IRenderColorGenerator)generator).ColorsFor(3, colors, new List<FieldBuffer>(), 0);
        }
        for (int i = 0; i < 3; i++)
        {
            Console.WriteLine("Image colour {0}: {1} {2} {3} {4}", i, colors[i].Red, colors[i].Green, colors[i].Blue, colors[i].Alpha);
        }

        // The script console over a panel that the module creates.
        CImpScriptConsolePanel* panel = (CImpScriptConsolePanel*)Module1.CreateScriptConsolePanel();
        Module1.toString(">>> print(1)\n1", (NativeLayouts.cw*)&panel->Text);
        // The next line overwrites the wrapper's first eight bytes with the panel pointer, which
        // works only while the wrapper begins with that pointer.
        CImpScriptConsolePanelManagedWrapper wrapper;
        *(CImpScriptConsolePanel**)&wrapper = panel;
        IPyIO console = new PyIO(&wrapper, new PyScriptRuntimeStatus(), Module1.GetScriptOutputResolution());
        Console.WriteLine("Console holds {0} characters", panel->Text.Length);
        console.ClearConsole();
        // The second length, printed after ClearConsole, shows what clearing left in the panel's
        // text buffer.
        Console.WriteLine("Console cleared: {0} characters, resolution {1}", panel->Text.Length, Module1.GetScriptOutputResolution());
        // The panel is released first and its memory freed afterwards, and the panel must not be
        // touched once delete has run.
        Module1.ReleaseScriptPanel(panel);
        Module1.delete(panel);

        // Redraw runnables for a working set.
        long workingSet = 0;
        using (RedrawHandler handler = new RedrawHandler((CyPointWorkingSet*)&workingSet))
        using (RedrawEvent redraw = new RedrawEvent())
        {
            // Each constructor leaves its native pointer null when allocation returns null, so
            // True means both records were created.
            Console.WriteLine("Redraw runnables created: {0}", handler._WorkingSet != null && redraw._RcPtr != null);
        }

        // Files added to the list are deleted on Dispose unless the list is cleared.
        string file = Path.GetTempFileName();
        using (FileDeletionList list = new FileDeletionList())
        {
            list.AddFile(file);
        }
        // Prints True when Dispose removed the file that AddFile recorded.
        Console.WriteLine("Temporary file deleted: {0}", !File.Exists(file));
    }
}
