/*
 * Makes a JPEG thumbnail for a SharePoint list item that holds a drawing file. It copies the
 * item's bytes into the temp directory, runs an external converter executable on that copy and
 * returns the output path. Failures are logged and returned as an empty string, and the temp copy
 * is deleted once the try block is entered.
 */
using System;
using System.IO;
using LorlevoPreviewField;
using Microsoft.SharePoint;

namespace DravaVia
{
    public class LorlevoPreviewExtension : PreviewExtension
    {
        public override string[] SupportedFormats()
        {
            // Extensions are listed without a leading dot.
            return new string[] { "vsd", "vdx", "vss", "vst", "vsx", "vtx" };
        }

        protected override string GetLicenseName() { 
            return "VIS" ;
        }
        /// <summary>
        /// bRetryNextRun is left untouched when the converter is missing, set true only when
        /// reading or writing the item fails, and set false once the copy is written.
        /// </summary>
        public override string CreateThumbnail(SPListItem itm, int sitePagesCount, string tempDirectory, ref bool bRetryNextRun)
        {
            string sExe = this.InstallPath + "\\LorlevoConverters\\Visio\\LorlevoVisioViewer.exe";
            bool exists = File.Exists(sExe);
            if (!exists) {
                globfunc.WriteToLog(iLogLevel, "Lorlevo Visio Viewer not found. Please write to support@previewvendor.example", true);
                return "";
            }
            string tempfile = tempDirectory + "\\" + itm.Name;


            try
            {
                // For "plan.vsd" in temp directory T, DestFile becomes "T\plan_tmp_.jpg". A name
                // without a dot gives -1, so Substring throws and the outer catch returns empty.
                int idx = tempfile.LastIndexOf(".");
                string DestFile = tempfile.Substring(0, idx) + "_tmp_.jpg";
                try
                {
	                byte[] bytes = itm.File.OpenBinary();
	                using (FileStream fwobj = File.Create(tempfile))
	                {
	                    fwobj.Write(bytes, 0, bytes.Length);
	                    fwobj.Flush();
	                    fwobj.Close();
	                }
                }
                catch (Exception e)
                {
                     globfunc.WriteToLog(iLogLevel, "CreateThumbnailFromVisio Cannot read converted item. Will try at the next run: " + e.Message, false);
                     bRetryNextRun = true;
                     return "";
                }
                bRetryNextRun = false;

                string BaseFileName = Path.GetFileNameWithoutExtension(itm.Name);

                string sArg = "in=\"" + tempfile + "\" out=\"" + DestFile + "\"";
                // A false result is still accepted if the output file exists.
                exists = ExecuteCommand(sExe, sArg);
                if (!exists)
                {
                    exists = File.Exists(DestFile);
                    if (!exists)
                    {
                        globfunc.WriteToLog(iLogLevel, "ERROR: CreateThumbnailFromVisio->GeneratePageThumbs failed ", true);
                        return "";
                    }
                }
                // Any jpg in the temp directory whose name starts with the base name passes this
                // check, although DestFile is what gets returned.
                string[] newf = Directory.GetFiles(tempDirectory, BaseFileName + "*.jpg");
                if (newf.Length == 0)
                {
                    globfunc.WriteToLog(iLogLevel, "ERROR: CreateThumbnailFromVisio failed", true);
                    return "";
                }

                globfunc.WriteToLog(iLogLevel, "CreateThumbnailFromVisio success. jpg: " + DestFile, false);
                return DestFile;
            }
            catch (Exception ex)
            {
                globfunc.WriteToLog(iLogLevel, "ERROR: CreateThumbnailFromVisio failed: " + ex.Message, true);
                return "";
            }
            finally
            {
                //delete temp file
                try
                {
                    // Errors are swallowed so that deleting the temp copy never replaces the
                    // method's return value.
                    File.Delete(tempfile);
                }
                catch
                {
                }
            }
        }
    }
}
