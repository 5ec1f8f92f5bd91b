/*
 * Builds a throwaway folder holding five placeholder .tmp files and one subfolder, asks
 * LoaclAnalysis which files belong to each analysis name, and then empties the folder with
 * DeleteDir.
 */
using System;
using System.IO;
using System.Linq;
using LangAnalysis;
using Xunit;

// The wwbbin tools can't run here; these check how their output files are picked up and cleared.
public class LoaclAnalysisTests
{
    [Fact]
    public void EachAnalysisReadsItsToolsOutputFilesAndTheFolderIsClearedBetweenRuns()
    {
        string dir = Path.Combine(Path.GetTempPath(), "wwb-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        foreach (string f in new[] { "Vvague.tmp", "Analysis.tmp", "PuncMain1.tmp", "Ppundiff.tmp", "WWBInput.tmp" })
            File.WriteAllText(Path.Combine(dir, f), "x");
        var a = new LoaclAnalysis();
        // The names are sorted because the test does not check the order of the returned list,
        // only which files are in it.
        Func<System.Collections.Generic.List<string>, string[]> names = l => l.Select(Path.GetFileName).OrderBy(n => n).ToArray();

        Assert.Equal(new[] { "Vvague.tmp" }, names(a.FileInfo(dir, "Vague")));
        Assert.Equal(new[] { "Analysis.tmp" }, names(a.FileInfoEx(dir, "Vague")));
        Assert.Equal(new[] { "Ppundiff.tmp", "PuncMain1.tmp" }, names(a.FileInfo(dir, "Punctuation")));
        Assert.Empty(a.FileInfo(dir, "Unknown"));

        a.DeleteDir(dir);
        // DeleteDir removes the files and the subfolder but keeps the folder itself, which is why
        // the test deletes it afterwards.
        Assert.True(Directory.Exists(dir));
        Assert.Empty(Directory.GetFileSystemEntries(dir));
        Directory.Delete(dir);
    }
}
