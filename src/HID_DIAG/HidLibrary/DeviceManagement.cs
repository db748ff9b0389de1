using System;
using HidSharp;

namespace HID_DIAG.HidLibrary
{
    /// <summary>
    /// Registration for the programmer's arrival and removal notifications. They come from HidSharp's
    /// device list rather than from user32, so the program runs under Mono as well.
    /// </summary>
    class DeviceManagement
    {
        EventHandler<DeviceListChangedEventArgs> _onDeviceListChanged;

        /// <summary>
        /// Starts calling onDeviceListChanged on every change of the device list; the handle that
        /// StopReceivingDeviceNotifications takes is returned in deviceNotificationHandle.
        /// </summary>
        public bool RegisterForDeviceNotifications(IntPtr formHandle, EventHandler<DeviceListChangedEventArgs> onDeviceListChanged, ref IntPtr deviceNotificationHandle)
        {
            _onDeviceListChanged = onDeviceListChanged;
            DeviceList.Local.Changed += _onDeviceListChanged;
            deviceNotificationHandle = formHandle;
            return true;
        }

        public void StopReceivingDeviceNotifications(IntPtr deviceNotificationHandle)
        {
            if (deviceNotificationHandle == IntPtr.Zero || _onDeviceListChanged == null)
                return;

            DeviceList.Local.Changed -= _onDeviceListChanged;
            _onDeviceListChanged = null;
        }
    }
}
