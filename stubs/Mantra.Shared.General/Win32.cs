// Stand-in for the maker's library Mantra.Shared.General: the Windows device-notification names, and a
// RegisterDeviceNotification that watches the USB_DEVICES file (see DeviceScan) about once a second on the
// window's thread and delivers WM_DEVICECHANGE to the window's WndProc for each device added or removed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mantra.Shared.General
{
    public static class Win32
    {
        public static readonly Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public string dbcc_name;
        }

        /// <summary>
        /// The flags argument is ignored and nothing is returned, unlike the Windows function,
        /// which returns a handle for UnregisterDeviceNotification; here the watching ends only
        /// when the recipient control is disposed, and the message is delivered by calling its
        /// WndProc directly.
        /// </summary>
        public static void RegisterDeviceNotification(IntPtr hRecipient, ref DEV_BROADCAST_DEVICEINTERFACE filter, int flags)
        {
            var ctlRecipient = Control.FromHandle(hRecipient);
            var gClass = filter.dbcc_classguid;
            var hsDevices = new HashSet<string>(new DeviceScan(gClass).Keys);
            var tmrScan = new Timer { Interval = 1000 };
            tmrScan.Tick += (sender, e) =>
            {
                var hsNow = new HashSet<string>(new DeviceScan(gClass).Keys);
                foreach (var sDeviceID in hsNow.Except(hsDevices))
                {
                    SendDeviceChange(ctlRecipient, DBT_DEVICEARRIVAL, gClass, sDeviceID);
                }

                foreach (var sDeviceID in hsDevices.Except(hsNow))
                {
                    SendDeviceChange(ctlRecipient, DBT_DEVICEREMOVECOMPLETE, gClass, sDeviceID);
                }

                hsDevices = hsNow;
            };
            ctlRecipient.Disposed += (sender, e) => tmrScan.Dispose();
            tmrScan.Start();
        }

        private static void SendDeviceChange(Control ctlRecipient, int iEvent, Guid gClass, string sDeviceID)
        {
            var dbi = new DEV_BROADCAST_DEVICEINTERFACE();
            dbi.dbcc_size = Marshal.SizeOf(dbi);
            dbi.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            dbi.dbcc_classguid = gClass;
            dbi.dbcc_name = "\\\\?\\" + sDeviceID.Replace('\\', '#') + "#{" + gClass + "}";
            var pDbi = Marshal.AllocHGlobal(dbi.dbcc_size);
            Marshal.StructureToPtr(dbi, pDbi, false);
            var m = Message.Create(ctlRecipient.Handle, WM_DEVICECHANGE, (IntPtr)iEvent, pDbi);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ctlRecipient, new object[] { m });
            Marshal.FreeHGlobal(pDbi);
        }
    }
}
