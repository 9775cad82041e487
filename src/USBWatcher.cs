/*
 * Turns Windows device-change messages into USB insert and remove events that carry a device ID.
 * The constructor registers the owner form's window for USB device-interface notifications. The
 * form must then pass every message from its WndProc to ProcessWndProc, which filters, parses and
 * raises the matching event.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mantra.Shared.General;

namespace Free_File_Manger
{
    internal delegate void USBWatcherEventDelegate(string sDeviceID);

    internal class USBWatcher
    {
        public event USBWatcherEventDelegate DeviceInserted;
        public event USBWatcherEventDelegate DeviceRemoved;

        public USBWatcher(Form frmOwner)
        {
            var dbi = new Win32.DEV_BROADCAST_DEVICEINTERFACE();
            dbi.dbcc_size = Marshal.SizeOf(dbi);
            dbi.dbcc_devicetype = Win32.DBT_DEVTYP_DEVICEINTERFACE;
            dbi.dbcc_classguid = Win32.GUID_DEVINTERFACE_USB_DEVICE;
            Win32.RegisterDeviceNotification(frmOwner.Handle, ref dbi, Win32.DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        public void ProcessWndProc(ref Message m)
        {
            if (m.Msg != Win32.WM_DEVICECHANGE)
            {
                return;
            }

            var iEvent = m.WParam.ToInt32();
            // Byte offset 4 of the broadcast header holds the device type; only interface
            // broadcasts carry the name parsed below.
            if ((iEvent != Win32.DBT_DEVICEARRIVAL && iEvent != Win32.DBT_DEVICEREMOVECOMPLETE)
                || Marshal.ReadInt32(m.LParam, 4) != Win32.DBT_DEVTYP_DEVICEINTERFACE)
            {
                return;
            }

            var dbi = (Win32.DEV_BROADCAST_DEVICEINTERFACE)Marshal.PtrToStructure(m.LParam, typeof(Win32.DEV_BROADCAST_DEVICEINTERFACE));
            // "\\?\USB#VID_xxxx&PID_xxxx#serial#{class guid}" -> "USB\VID_xxxx&PID_xxxx\serial"
            var sPath = dbi.dbcc_name.Substring(4);
            var sDeviceID = sPath.Substring(0, sPath.LastIndexOf('#')).Replace('#', '\\');
            // The chosen event is copied to a local so the null check and the call use the same
            // handler list.
            var evtDevice = iEvent == Win32.DBT_DEVICEARRIVAL ? DeviceInserted : DeviceRemoved;
            if (evtDevice != null)
            {
                evtDevice(sDeviceID);
            }
        }
    }
}
