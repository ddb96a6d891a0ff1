using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static unsafe class Native
{
    // A null-terminated ANSI copy of text on the unmanaged heap, freed by Module1.delete.
    public static sbyte* Ansi(string text) { return (sbyte*)Marshal.StringToHGlobalAnsi(text); }

    public static string Text(NativeLayouts.bc* s) { return Module1.toString((sbyte*)s->Text); }
}
