/*
 * Gives scripts their console and input operations through IPyIO. Clearing and breaking are passed
 * on to the native script console panel held by the wrapper pointer. Input is taken through a
 * modal simple form tied to the script's runtime status. The console wrapper, status and
 * resolution are fixed at construction.
 */
using Microsoft.Scripting;

//
// Imports related to Cyclone Scripting.
//
using LeicaGeosystems.Cyclone.ScriptEngine.Interface;
using LeicaGeosystems.Cyclone.ScriptEngine.Forms;
using LeicaGeosystems.ApiFramework.PointClouds;
using LeicaGeosystems.ApiFramework.Core;

public class PyIO : IPyIO
{
    private unsafe CImpScriptConsolePanelManagedWrapper* mpConsoleWindow;
    private LeicaGeosystems.Cyclone.ScriptEngine.Interface.PyScriptRuntimeStatus mpScriptStatus;
    private uint mResolution;

    public unsafe PyIO(CImpScriptConsolePanelManagedWrapper* consoleWindow,
        LeicaGeosystems.Cyclone.ScriptEngine.Interface.PyScriptRuntimeStatus pScriptStatus,
        uint resolution)
    {
        mpConsoleWindow = consoleWindow;
        mpScriptStatus = pScriptStatus;
        mResolution = resolution;
    }

    #region IPyIO Members

    public virtual unsafe void ClearConsole()
    {
        // The wrapper's first field is read as the panel pointer, so mpConsoleWindow must be
        // non-null and still live.
        Module1.ClearScriptPanel(*(CImpScriptConsolePanel**)mpConsoleWindow);
    }

    public virtual unsafe void Break()
    {
        Module1.ResetScriptPanel(*(CImpScriptConsolePanel**)mpConsoleWindow);
    }

    /// <summary>
    /// Blocks until the dialog closes. Any result other than OK becomes a
    /// KeyboardInterruptException, so the caller only ever gets back a form that was accepted.
    /// </summary>
    private PyIOSimpleForm ShowSimpleForm(PyIOSimpleForm.InputMode mode, string promptString)
    {
        PyIOSimpleForm input = new PyIOSimpleForm(mode, promptString, mpScriptStatus);

        System.Windows.Forms.DialogResult FormResult = input.ShowDialog();

        if (FormResult != System.Windows.Forms.DialogResult.OK)
        {
            throw new KeyboardInterruptException("The script has been cancelled.");
        }

        return input;
    }

    #endregion
}
