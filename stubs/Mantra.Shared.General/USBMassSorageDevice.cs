// Stand-in for the maker's library Mantra.Shared.General: a USB mass-storage device, whose drive letter
// is the one on its line of the USB_DEVICES file (see DeviceScan).
namespace Mantra.Shared.General
{
    public class USBMassSorageDevice
    {
        public USBMassSorageDevice(string sIgnored, string sDeviceID)
        {
            DriveLetter = new DeviceScan(Win32.GUID_DEVINTERFACE_USB_DEVICE)[sDeviceID];
        }

        public string DriveLetter { get; private set; }
    }
}
