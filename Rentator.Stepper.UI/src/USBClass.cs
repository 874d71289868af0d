using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Rentator.Stepper.IO
{
    public class UsbDeviceProperties
    {
        /// <summary>
        /// The device's name in the USB ID database, e.g. "STM Device in DFU Mode".
        /// </summary>
        public string DeviceDescription { get; set; }

        /// <summary>
        /// The product string the device reports, e.g. "STM32  BOOTLOADER".
        /// </summary>
        public string BusDescription { get; set; }

        /// <summary>
        /// The bus-port path, e.g. "1-1.2", as dfu-util -p takes it.
        /// </summary>
        public string DevicePath { get; set; }
    }

    /// <summary>
    /// Finds USB devices by vendor and product id in sysfs.
    /// </summary>
    public static class USBClass
    {
        internal static string DevicesDir = "/sys/bus/usb/devices";
        internal static string UsbIdsFile = "/usr/share/misc/usb.ids";

        /// <summary>
        /// Adds every present device with the given ids to the list and returns true when there is
        /// one. The last argument (COM port lookup on Windows) has no meaning here.
        /// </summary>
        public static bool GetUSBDevice(uint vid, uint pid, ref List<UsbDeviceProperties> list, bool getComPort)
        {
            if (!Directory.Exists(DevicesDir))
            {
                return false;
            }

            var found = false;
            foreach (var dir in Directory.GetDirectories(DevicesDir))
            {
                if (ReadHex(dir, "idVendor") != vid || ReadHex(dir, "idProduct") != pid)
                {
                    continue;
                }

                list.Add(new UsbDeviceProperties
                {
                    DeviceDescription = FindName(vid, pid),
                    BusDescription = ReadText(dir, "product"),
                    DevicePath = Path.GetFileName(dir)
                });
                found = true;
            }

            return found;
        }

        private static string ReadText(string dir, string name)
        {
            var file = Path.Combine(dir, name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        private static long ReadHex(string dir, string name)
        {
            long val;
            return long.TryParse(ReadText(dir, name), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val) ? val : -1;
        }

        /// <summary>
        /// usb.ids lists a vendor as "0483  STMicroelectronics" and its devices below it as
        /// "\tdf11  STM Device in DFU Mode".
        /// </summary>
        private static string FindName(uint vid, uint pid)
        {
            if (!File.Exists(UsbIdsFile))
            {
                return "";
            }

            var vendor = vid.ToString("x4") + "  ";
            var device = "\t" + pid.ToString("x4") + "  ";
            var inVendor = false;
            foreach (var line in File.ReadLines(UsbIdsFile))
            {
                if (inVendor && line.StartsWith(device, StringComparison.Ordinal))
                {
                    return line.Substring(device.Length);
                }

                if (line.Length > 0 && line[0] != '\t' && line[0] != '#')
                {
                    inVendor = line.StartsWith(vendor, StringComparison.Ordinal);
                }
            }

            return "";
        }
    }
}
