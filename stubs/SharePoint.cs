// Stand-in for SharePoint: a list item is a file on this machine.
using System.IO;

namespace Microsoft.SharePoint
{
    public class SPListItem
    {
        public string Name;
        public SPFile File;

        public SPListItem(string sPath)
        {
            Name = Path.GetFileName(sPath);
            File = new SPFile { sPath = sPath };
        }
    }

    public class SPFile
    {
        internal string sPath;

        public byte[] OpenBinary()
        {
            return File.ReadAllBytes(sPath);
        }
    }
}
