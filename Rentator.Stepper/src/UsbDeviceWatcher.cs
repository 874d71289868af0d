using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace Rentator.Stepper
{
    /// <summary>
    /// The USB serial ports present now and the USB serial number behind each of them.
    /// </summary>
    internal static class UsbDeviceWatcher
    {
        private const string UsbDevices = "/sys/bus/usb/devices";

        private static bool IsUnix => Environment.OSVersion.Platform == PlatformID.Unix;

        public static string[] ComPorts
        {
            get
            {
                if (!IsUnix)
                    return SerialPort.GetPortNames();

                return Directory.GetFiles("/dev", "ttyACM*").Concat(Directory.GetFiles("/dev", "ttyUSB*")).OrderBy(p => p).ToArray();
            }
        }

        /// <summary>
        /// The serial of the USB device whose interface holds the port; a port with no USB parent
        /// (a pseudo-terminal link) is known by its name.
        /// </summary>
        public static string GetSerialNumber(string port)
        {
            var name = Path.GetFileName(port);
            if (IsUnix && Directory.Exists(UsbDevices))
            {
                foreach (var device in Directory.GetDirectories(UsbDevices))
                {
                    var serial = Path.Combine(device, "serial");
                    if (File.Exists(serial) && Directory.GetDirectories(device, "*:*").Any(i =>
                            Directory.Exists(Path.Combine(i, "tty", name)) || Directory.Exists(Path.Combine(i, name))))
                        return File.ReadAllText(serial).Trim();
                }
            }

            return port;
        }
    }
}
