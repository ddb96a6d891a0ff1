/*
 * Works a script console panel made by the module through the PyIO interface, and checks whether
 * any WinForms form is open. The panel's Text field is filled with toString and wrapped for PyIO.
 * The text is then read back after Break and after ClearConsole.
 */
using System.Windows.Forms;
using LeicaGeosystems.Cyclone.ScriptEngine.Interface;
using Xunit;

public unsafe class ScriptConsoleTests
{
    [Fact]
    public void PyIOClearsThePanelThatTheModuleCreatesAndBreakLeavesItsText()
    {
        CImpScriptConsolePanel* panel = (CImpScriptConsolePanel*)Module1.CreateScriptConsolePanel();
        Assert.Equal(0ul, panel->Text.Length);
        Module1.toString(">>> run()", (NativeLayouts.cw*)&panel->Text);
        // The wrapper's first field holds the panel pointer, which is set by writing through the
        // wrapper's address.
        CImpScriptConsolePanelManagedWrapper wrapper;
        *(CImpScriptConsolePanel**)&wrapper = panel;
        // With no preferences manager the resolution falls back to 4.
        Assert.Equal(4u, Module1.GetScriptOutputResolution());
        IPyIO console = new PyIO(&wrapper, new PyScriptRuntimeStatus(), Module1.GetScriptOutputResolution());

        // Break leaves the panel text untouched. ClearConsole sets Length to zero and Text to
        // null.
        console.Break();
        Assert.Equal(">>> run()", Native.Text(&panel->Text));
        console.ClearConsole();
        Assert.Equal(0ul, panel->Text.Length);
        Assert.True(panel->Text.Text == null);
        Assert.True(Module1.IsScriptPanelActive(panel));
        Module1.ReleaseScriptPanel(panel);
        Module1.delete(panel);
    }

    [Fact]
    public void HasOpenedWinFormCountsFormsOfThisThread()
    {
        // The result follows open forms: false before Show, true while the form is shown, and
        // false again after Close.
        Assert.False(Module1.HasOpenedWinForm());
        using (Form form = new Form())
        {
            form.Show();
            Assert.True(Module1.HasOpenedWinForm());
            form.Close();
        }
        Assert.False(Module1.HasOpenedWinForm());
    }
}
