// Stand-in for the maker's library Mantra.Shared.General: DeviceScan lists the attached USB devices,
// read from the text file named by the environment variable USB_DEVICES (lines "INSTANCE-ID DRIVE-LETTER").
using System;
using System.Collections.Generic;
using System.IO;

namespace Mantra.Shared.General
{
    public class DeviceScan : Dictionary<string, string>
    {
        public DeviceScan(Guid gInterfaceClass)
        {
            var sFile = Environment.GetEnvironmentVariable("USB_DEVICES");
            if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile))
            {
                return;
            }

            foreach (var sLine in File.ReadAllLines(sFile))
            {
                var sEntry = sLine.Trim();
                var iSpace = sEntry.LastIndexOf(' ');
                if (iSpace > 0)
                {
                    this[sEntry.Substring(0, iSpace).Trim()] = sEntry.Substring(iSpace + 1);
                }
            }
        }
    }
}
