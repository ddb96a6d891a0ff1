/*
 * Checks that FileDeletionList deletes, on Dispose, the files that existed when they were added,
 * and that Clear empties the list so nothing is deleted.
 */
using System.IO;
using Xunit;

public class FileDeletionListTests
{
    [Fact]
    public void DisposeDeletesTheFilesThatExistedWhenAddedUnlessCleared()
    {
        string added = Path.GetTempFileName(), kept = Path.GetTempFileName();
        string later = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        using (FileDeletionList list = new FileDeletionList())
        {
            list.AddFile(added);
            // A duplicate add is allowed, and the file is still deleted when the block ends.
            list.AddFile(added);
            list.AddFile(later);
            // This file appears only after AddFile, and the assertion below shows that Dispose
            // leaves it in place.
            File.WriteAllText(later, "created after AddFile");
        }
        Assert.False(File.Exists(added));
        Assert.True(File.Exists(later));

        using (FileDeletionList list = new FileDeletionList())
        {
            list.AddFile(kept);
            list.Clear();
        }
        Assert.True(File.Exists(kept));
        File.Delete(kept);
        File.Delete(later);
    }
}
