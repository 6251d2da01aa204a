// The start: plays the host for a file.
using System;
using System.IO;
using DravaVia;
using Microsoft.SharePoint;

class Example
{
    static int Main(string[] args)
    {
        // InstallPath is set to the program's own folder before any other call on the extension.
        LorlevoPreviewExtension ext = new LorlevoPreviewExtension();
        ext.InstallPath = AppDomain.CurrentDomain.BaseDirectory;
        // The argument's extension is lowercased and stripped of its dot, so "plan.VSD" is checked
        // as "vsd"; running with no argument throws here.
        if (Array.IndexOf(ext.SupportedFormats(), Path.GetExtension(args[0]).TrimStart('.').ToLower()) < 0)
        {
            Console.WriteLine("Not a supported format");
            return 1;
        }
        bool bRetryNextRun = false;
        // The call sets bRetryNextRun, which the next line reads only when the returned path is
        // empty.
        string sThumb = ext.CreateThumbnail(new SPListItem(args[0]), 0, Path.GetTempPath(), ref bRetryNextRun);
        Console.WriteLine(sThumb != "" ? sThumb.Replace('\\', '/') : bRetryNextRun ? "No thumbnail; will retry" : "No thumbnail");
        return sThumb != "" ? 0 : 1;
    }
}
