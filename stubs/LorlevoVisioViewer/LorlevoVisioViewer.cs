// Stand-in for the Lorlevo Visio Viewer converter: writes a blank JPEG for a non-empty drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

class LorlevoVisioViewer
{
    static int Main(string[] args)
    {
        string sIn = args[0].Substring(3);
        string sOut = args[1].Substring(4);
        if (new FileInfo(sIn).Length == 0)
        {
            return 1;
        }
        using (FileStream fs = File.Create(sOut))
        {
            new Bitmap(64, 64).Save(fs, ImageFormat.Jpeg);
        }
        return 0;
    }
}
