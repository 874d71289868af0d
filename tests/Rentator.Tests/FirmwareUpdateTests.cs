/*
 * Writes small Intel HEX and S-record files and checks that FirmwareUpdate.ReadImage merges their
 * data records into one image with its base address, filling gaps with 0xFF, and refuses bad
 * checksums and foreign lines. A further test runs an update with no device and expects both a
 * failed progress event and an exception carrying the same message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rentator.Stepper.UI;
using Rentator.Stepper.UI.Internal;
using Xunit;

namespace Rentator.Tests
{
    public class FirmwareUpdateTests
    {
        // Intel HEX record: count, 16-bit address, type, data, two's complement checksum.
        private static string Hex(int type, int address, params byte[] data)
        {
            var rec = new[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToList();
            // The checksum is the negated byte sum, so all the bytes of a record add up to zero
            // modulo 256.
            rec.Add((byte)-rec.Sum(b => b));
            return ":" + string.Concat(rec.Select(b => b.ToString("X2")));
        }

        // S-record: count of address, data and checksum bytes, then ones' complement checksum.
        private static string Srec(int type, uint address, int addressBytes, params byte[] data)
        {
            var rec = new List<byte> { (byte)(addressBytes + data.Length + 1) };
            // On a little-endian machine BitConverter gives the low byte first; taking
            // addressBytes of them and reversing writes the address big-endian.
            rec.AddRange(BitConverter.GetBytes(address).Take(addressBytes).Reverse());
            rec.AddRange(data);
            // The ones' complement of the sum of the count, address and data bytes.
            rec.Add((byte)~rec.Sum(b => b));
            return "S" + type + string.Concat(rec.Select(b => b.ToString("X2")));
        }

        private static string Write(params string[] lines)
        {
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        // Data at 0x08000000 and 0x08000004 with a 2-byte hole, which reads as erased flash.
        private static readonly byte[] Expected = { 1, 2, 0xFF, 0xFF, 5, 6 };

        [Fact]
        public void HexWithExtendedLinearAddressBecomesOneImage()
        {
            // Type 4 sets the upper address half to 0x0800; the data at offset 4 precedes offset
            // 0, and a type 5 record, the type 1 end and a blank line follow, yet the image must
            // come out in address order.
            var file = Write(Hex(4, 0, 0x08, 0x00), Hex(0, 4, 5, 6), Hex(0, 0, 1, 2), Hex(5, 0, 8, 0, 0, 0), Hex(1, 0), "");
            Assert.Equal(Expected, FirmwareUpdate.ReadImage(file, out var address));
            Assert.Equal(0x08000000u, address);
        }

        [Fact]
        public void S19WithHeaderAndS3RecordsBecomesOneImage()
        {
            var file = Write(Srec(0, 0, 2, 0x41), Srec(3, 0x08000000, 4, 1, 2), Srec(3, 0x08000004, 4, 5, 6), Srec(7, 0x08000000, 4));
            Assert.Equal(Expected, FirmwareUpdate.ReadImage(file, out var address));
            Assert.Equal(0x08000000u, address);
        }

        [Fact]
        public void BadChecksumOrForeignLineIsRefused()
        {
            var good = Hex(0, 0, 1, 2);
            // For Hex(0,0,1,2) the bytes 02 00 00 00 01 02 sum to 5, so the checksum is FB;
            // replacing the last digit gives F0.
            Assert.Throws<InvalidDataException>(() => FirmwareUpdate.ReadImage(Write(good.Substring(0, good.Length - 1) + "0"), out _));
            Assert.Throws<InvalidDataException>(() => FirmwareUpdate.ReadImage(Write("sep=;"), out _));
        }

        [Fact]
        public void WithoutDeviceUpdateReportsFailedAndThrows()
        {
            var events = new List<FirmwareUpdateProgressEventArgs>();
            var update = new FirmwareUpdate();
            update.FirmwareUpdateProgress += (sender, e) => events.Add(e);
            // The exception must name dfu-util, and the last progress event must be marked failed
            // with the same message.
            var ex = Assert.Throws<ApplicationException>(() => update.UpdateFirmware(Write(Hex(0, 0, 1, 2), Hex(1, 0)), null));
            Assert.Contains("dfu-util", ex.Message);
            Assert.True(events.Last().Failed);
            Assert.Equal(ex.Message, events.Last().Message);
        }
    }
}
