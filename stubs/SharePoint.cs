// Stand-in for SharePoint's list item and file: an item is a file on this machine, named by its path.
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
            File = new SPFile(sPath);
        }
    }

    public class SPFile
    {
        private string sPath;

        public SPFile(string sPath)
        {
            this.sPath = sPath;
        }

        public byte[] OpenBinary()
        {
            return System.IO.File.ReadAllBytes(sPath);
        }
    }
}
