/*
 * Drives LorlevoPreviewExtension through the SPListItem stub: the offered Visio extensions, one
 * output file for a non-empty drawing, and empty results with the expected retry flag on failures.
 */
using System;
using System.IO;
using DravaVia;
using Microsoft.SharePoint;
using Xunit;

public class Tests
{
    private string sBin = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own empty folder and
    /// MakesAJpegThumbnail can expect exactly one file.
    /// </summary>
    private string sTemp = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
    /// <summary>
    /// Starts true, so the later Assert.False shows the call cleared it.
    /// </summary>
    private bool bRetryNextRun = true;

    private string Thumbnail(string sInstallPath, string sFile)
    {
        LorlevoPreviewExtension ext = new LorlevoPreviewExtension();
        ext.InstallPath = sInstallPath;
        return ext.CreateThumbnail(new SPListItem(sFile), 0, sTemp, ref bRetryNextRun);
    }

    [Fact]
    public void OffersTheVisioFormats()
    {
        Assert.Equal(new string[] { "vsd", "vdx", "vss", "vst", "vsx", "vtx" }, new LorlevoPreviewExtension().SupportedFormats());
    }

    [Fact]
    public void MakesAJpegThumbnail()
    {
        string sFile = Path.GetTempFileName();
        File.WriteAllText(sFile, "drawing");
        string sThumb = Thumbnail(sBin, sFile);
        // Backslashes in the returned path become slashes before it is compared with the folder
        // listing.
        Assert.Equal(new string[] { sThumb.Replace('\\', '/') }, Directory.GetFiles(sTemp));
        Assert.False(bRetryNextRun);
    }

    [Fact]
    public void GivesNoThumbnailOnErrors()
    {
        string sEmpty = Path.GetTempFileName();
        Assert.Equal("", Thumbnail(sTemp, sEmpty));
        Assert.Equal("", Thumbnail(sBin, sEmpty + ".missing"));
        Assert.True(bRetryNextRun);
        Assert.Equal("", Thumbnail(sBin, sEmpty));
        Assert.False(bRetryNextRun);
    }
}
