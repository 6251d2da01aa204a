// Stand-in for the Lorlevo Preview Field, the host that loads this extension.
using System;
using System.Diagnostics;
using Microsoft.SharePoint;

namespace LorlevoPreviewField
{
    public abstract class PreviewExtension
    {
        public string InstallPath;
        public int iLogLevel;

        public abstract string[] SupportedFormats();
        protected abstract string GetLicenseName();
        public abstract string CreateThumbnail(SPListItem itm, int sitePagesCount, string tempDirectory, ref bool bRetryNextRun);

        protected bool ExecuteCommand(string sExe, string sArg)
        {
            Process proc = Process.Start(sExe, sArg);
            proc.WaitForExit();
            return proc.ExitCode == 0;
        }
    }

    public static class globfunc
    {
        public static void WriteToLog(int iLogLevel, string sMessage, bool bError)
        {
            Console.Error.WriteLine(sMessage);
        }
    }
}
