using System.Collections.Generic;

namespace FreeFileManager
{
    public class cFile
    {
        public cFile(string sFileName, string sFileLocation, List<string> sLanguage, string sName)
        {
            SFileName = sFileName;
            SFileLocation = sFileLocation;
            SLanguage = sLanguage;
            SName = sName;
        }

        public string SFileName { get; private set; }
        public string SFileLocation { get; private set; }
        public List<string> SLanguage { get; set; }
        public string SName { get; set; }
    }
}
