namespace Free_File_Manger
{
    internal delegate void USBWatcherEventDelegate(string sDeviceID);

}
