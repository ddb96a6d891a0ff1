using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;

using LeicaGeosystems.ApiFramework.Core;

/// <summary>
/// This class is used to make sure files are deleted when an operation is completed.
/// Most of the operations in the Hawk work with a set of files that are then combined.
/// Effectively these combine the operands into an output file.  In order to undo the operation
/// we delete one operand file and rename the output file to that operand file name.  The
/// net result is that there is no net change in the number of files at the end of the 
/// operation except for the added output file.
/// </summary>
class FileDeletionList : IDisposable
{
    /// <summary>
    /// Holds only names that existed when they were added; these are deleted on Dispose.
    /// </summary>
    List<string> mFiles;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public FileDeletionList()
    {
        mFiles = new List<string>();
    }

    /// <summary>
    /// Clears file list so the internal members of the files don't get deleted.
    /// </summary>
    public void Clear()
    {
        // Call this once the operation succeeds, so that Dispose then deletes nothing and the
        // files stay.
        mFiles.Clear();
    }

    /// <summary>
    /// Adds a file to the list to be deleted if it exists.
    /// </summary>
    public void AddFile(string fileName)
    {
        // A file that does not exist yet is never tracked, even if it is created later. Adding the
        // same name twice is harmless, because deleting a file that is already gone does not
        // throw.
        if (File.Exists(fileName))
        {
            mFiles.Add(fileName);
        }
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Dispose managed resources.
            foreach (string f in mFiles)
            {
                // Errors are ignored so that one locked or read-only file does not stop the rest
                // of the list from being deleted.
                try
                {
                    File.Delete(f);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Dispose method to implement IDisposable interface.
    /// </summary>
    public void Dispose()
    {
        // Dispose managed resources.
        Dispose(true);

        // We are explicitly disposing this object so finalizer 
        // is unnecessary.
        System.GC.SuppressFinalize(this);
    }
}
