using System.Collections.Generic;

namespace FreeFileManager
{
    public class cTitleDescription
    {
        public cTitleDescription(string sTitle, string sDescription, string sImageLocation, List<cFile> lDownloadFiles)
        {
            STitle = sTitle;
            SDescription = sDescription;
            SImageLocation = sImageLocation;
            LDownloadFiles = lDownloadFiles;
        }

        public string STitle { get; private set; }
        public string SDescription { get; private set; }
        public string SImageLocation { get; private set; }
        public List<cFile> LDownloadFiles { get; private set; }
    }
}
