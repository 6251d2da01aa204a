using DravaVia;
using Xunit;

public class Tests
{
    [Fact]
    public void OffersTheVisioFormats()
    {
        Assert.Equal(new string[] { "vsd", "vdx", "vss", "vst", "vsx", "vtx" }, new LorlevoPreviewExtension().SupportedFormats());
    }
}
