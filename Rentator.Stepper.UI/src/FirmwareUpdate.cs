/*
 * Declares native-callback delegates, a firmware-update interface, the stepper chip's register
 * addresses and bit masks, and a class that flashes firmware. FirmwareUpdate.UpdateFirmware first
 * calls ReadImage, which turns Intel HEX or S-record lines into one contiguous byte image and its
 * start address. That image goes to a temporary file, and dfu-util writes it at that address. The
 * tool's progress output is parsed into FirmwareUpdateProgress events, with a final event marked
 * Failed if any step throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Rentator.Stepper;
using OpenTK;
using Newtonsoft.Json;
using static System.Math;

namespace Rentator.Stepper.UI
{
  #region USB Texel stuff
  /// <summary>
  /// Cdecl matches the calling convention the native side uses when it calls back into managed
  /// code.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void LogMessage(int msgType, [MarshalAs(UnmanagedType.LPWStr)] string str);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void LoadBar(int x, int n);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void InitProgressBar();
  #endregion USB Texel stuff
  public interface IFirmwareUpdate
  {
    void UpdateFirmware(string DFU_FilePath, bool DoMassErase);
    void MassErase();
    bool ParseDFU_File(string Filepath, out UInt16 VID, out UInt16 PID, out UInt16 Version);
    event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;
  }
  public delegate void FirmwareUpdateProgressEventHandler(object sender,FirmwareUpdateProgressEventArgs e);
}
namespace Rentator.Stepper.UI
{
  #region Stepper Chip defines
  /// <summary>
  /// Register addresses of the stepper driver chip, stored in one byte each.
  /// </summary>
  public enum RegId : byte
  {
    GCONF = 0x00,
    GSTAT = 0x01,
    IFCNT = 0x02,
    SLAVECONF = 0x03,
    INP_OUT = 0x04,
    X_COMPARE = 0x05,
    IHOLD_IRUN = 0x10,
    TZEROWAIT = 0x11,
    TSTEP = 0x12,
    TPWMTHRS = 0x13,
    TCOOLTHRS = 0x14,
    THIGH = 0x15,
    RAMPMODE = 0x20,
    XACTUAL = 0x21,
    VACTUAL = 0x22,
    VSTART = 0x23,
    A1 = 0x24,
    V1 = 0x25,
    AMAX = 0x26,
    VMAX = 0x27,
    DMAX = 0x28,
    D1 = 0x2a,
    VSTOP = 0x2b,
    TZEROCROSS = 0x2c,
    XTARGET = 0x2d,
    VDCMIN = 0x33,
    SWMODE = 0x34,
    RAMPSTAT = 0x35,
    XLATCH = 0x36,
    ENCMODE = 0x38,
    XENC = 0x39,
    ENC_CONST = 0x3a,
    ENC_STATUS = 0x3b,
    ENC_LATCH = 0x3c,
    MSLUT0 = 0x60,
    MSLUT1 = 0x61,
    MSLUT2 = 0x62,
    MSLUT3 = 0x63,
    MSLUT4 = 0x64,
    MSLUT5 = 0x65,
    MSLUT6 = 0x66,
    MSLUT7 = 0x67,
    MSLUTSEL = 0x68,
    MSLUTSTART = 0x69,
    MSCNT = 0x6a,
    MSCURACT = 0x6b,
    CHOPCONF = 0x6c,
    COOLCONF = 0x6d,
    DCCTRL = 0x6e,
    DRVSTATUS = 0x6f,
    PWMCONF = 0x70,
    PWMSTATUS = 0x71,
    EN_CTRL = 0x72,
    LOST_STEPS = 0x73
  }
  [Flags]
    public enum GconfBits : uint
    {
      I_SCALE_ANALOG = 1 << 0,
      INTERNAL_RSENSE = 1 << 1,
      EN_PWM_MODE = 1 << 2,
      ENC_COMMUTATION = 1 << 3,
      SHAFT = 1 << 4,
      DIAG0_ERROR_ONLY_WITH_SD_MODE1 = 1 << 5,
      DIAG0_OTPW_ONLY_WITH_SD_MODE1 = 1 << 6,
      DIAG0_STALL = 1 << 7,
      DIAG1_STALL = 1 << 8,
      DIAG1_INDEX = 1 << 9,
      DIAG1_ONSTATE = 1 << 10,
      DIAG1_STEPS_SKIPPED = 1 << 11,
      DIAG0_INT_PUSHPULL = 1 << 12,
      DIAG1_POSCOMP_PUSHPULL = 1 << 13,
      SMALL_HYSTERESIS = 1 << 14,
      STOP_ENABLE = 1 << 15,
      DIRECT_MODE = 1 << 16,
      TEST_MODE = 1 << 17,
    }
  
  [Flags]
    public enum RampStatBits : uint
    {
      STOPL = 1 << 0,
      STOPR = 1 << 1,
      LATCHL = 1 << 2,
      LATCHR = 1 << 3,
      EV_STOPL = 1 << 4,
      EV_STOPR = 1 << 5,
      EV_STOP_SG = 1 << 6,
      EV_POSREACHED = 1 << 7,
      VELREACHED = 1 << 8,
      POSREACHED = 1 << 9,
      VZERO = 1 << 10,
      ZEROWAIT = 1 << 11,
      SECONDMOVE = 1 << 12,
      SG = 1 << 13,
    }
  [Flags]
    public enum SwModeBits : uint
    {
      STOPL_ENABLE = 1 << 0,
      STOPR_ENABLE = 1 << 1,
      STOPL_POLARITY = 1 << 2,
      STOPR_POLARITY = 1 << 3,
      SWAP_LR = 1 << 4,
      LATCH_L_ACT = 1 << 5,
      LATCH_L_INACT = 1 << 6,
      LATCH_R_ACT = 1 << 7,
      LATCH_R_INACT = 1 << 8,
      LATCH_ENC = 1 << 9,
      SG_STOP = 1 << 10,
      SOFTSTOP = 1 << 11,
    }
  [Flags]
    public enum DrvStatusBits : uint
    {
      /// <summary>
      /// Only these single-bit flags of the status word are named here.
      /// </summary>
      FSACTIVE = 1 << 15,
      STALLGUARD = 1 << 24,
      OT = 1 << 25,
      OTPW = 1 << 26,
      S2GA = 1 << 27,
      S2GB = 1 << 28,
      OLA = 1 << 29,
      OLB = 1 << 30,
      /// <summary>
      /// Bit 31 needs 1U because 1 &lt;&lt; 31 is a negative int constant, which cannot be
      /// converted to this uint enum.
      /// </summary>
      STANDSTILL = 1U << 31,
    }
  [Flags]
    public enum CoolConfBits : uint
    {
      SEIMIN = 1 << 15,
      SGTFILT = 1 << 24,
    }
  #endregion Stepper Chip defines
  public enum SplineMethod { Linear, Cardinal, FritschButland, FritschCarlson, Steffen, FiniteDifference };
}
namespace Rentator.Stepper.UI.Internal
{
  /// <summary>
  /// Flashes an Intel HEX or S19 file into the board's DFU bootloader (ST 0483:DF11) with
  /// dfu-util.
  /// </summary>
  public class FirmwareUpdate
  {
    public event FirmwareUpdateProgressEventHandler FirmwareUpdateProgress;

    /// <summary>
    /// devicePath is the bus-port path of the DFU device, or null for the only one present. A
    /// failure is reported with Failed set and then thrown.
    /// </summary>
    public void UpdateFirmware(string file, string devicePath)
    {
      // Declared outside the try so the failure report keeps the last progress value reached.
      var percentage = 0;
      try
      {
        uint address;
        var image = ReadImage(file, out address);
        Report(0, string.Format("{0} bytes at 0x{1:X8}", image.Length, address), false);
        // The temporary file is deleted in the finally block, even when dfu-util fails.
        var bin = Path.GetTempFileName();
        try
        {
          File.WriteAllBytes(bin, image);
          // Selects device 0483:df11 with alternate setting 0 and writes the file at the image's
          // start address. The ":leave" suffix asks the device to leave DFU mode afterwards.
          var args = string.Format("-d 0483:df11 -a 0 -s 0x{0:X8}:leave -D \"{1}\"", address, bin);
          if (!string.IsNullOrEmpty(devicePath))
          {
            args += " -p " + devicePath;
          }
          var psi = new ProcessStartInfo("dfu-util", args)
          {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
          };
          using (var process = Process.Start(psi))
          {
            // Stderr is read asynchronously while stdout is read here, so neither redirected pipe
            // can fill up and stall the process.
            var errors = process.StandardError.ReadToEndAsync();
            // dfu-util redraws its progress bar after '\r', e.g. "Download\t[=====    ]  36%".
            var line = new StringBuilder();
            int c;
            // Reads char by char and treats both '\r' and '\n' as line ends, so each redraw of the
            // bar is parsed on its own. Empty segments between "\r\n" simply fail to match.
            while ((c = process.StandardOutput.Read()) >= 0)
            {
              if (c != '\r' && c != '\n')
              {
                line.Append((char)c);
                continue;
              }
              // With "Download\t[=====    ]  36%", group 1 is "Download" and group 2 is "36", the
              // first digit run followed by '%'.
              var match = Regex.Match(line.ToString(), @"^(\w+).*?(\d+)%");
              if (match.Success)
              {
                percentage = Min(100, int.Parse(match.Groups[2].Value));
                Report(percentage, match.Groups[1].Value, false);
              }
              line.Clear();
            }
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
              // Its last error line tells why, e.g. "No DFU capable USB device available".
              var reason = errors.Result.Trim().Split('\n').Last();
              throw new ApplicationException(string.Format("dfu-util failed ({0}): {1}", process.ExitCode, reason));
            }
          }
        }
        finally
        {
          File.Delete(bin);
        }
        Report(100, "Done", false);
      }
      catch (Exception ex)
      {
        Report(percentage, ex.Message, true);
        // Rethrows after the Failed event so the caller still sees the exception.
        throw;
      }
    }

    /// <summary>
    /// Reads Intel HEX (":" records) or Motorola S-records (S1/S2/S3 data) into one image from
    /// the lowest address to the highest; gaps are 0xFF, as in erased flash.
    /// </summary>
    internal static byte[] ReadImage(string file, out uint startAddress)
    {
      var data = new SortedDictionary<uint, byte>();
      uint baseAddress = 0;
      foreach (var text in File.ReadLines(file))
      {
        var line = text.Trim();
        if (line.Length == 0)
        {
          continue;
        }
        if (line[0] == ':')
        {
          // Count, 16-bit address, type, data and a checksum that makes all bytes sum to 0.
          var rec = ParseBytes(line, 1);
          // A record needs count + 5 bytes. For ":0400000001020304F2", the count is 4, the length
          // is 9, and the sum is 0x0E + 0xF2 = 0x100, whose low byte is 0.
          if (rec.Length < 5 || rec.Length != rec[0] + 5 || (rec.Sum(b => b) & 0xFF) != 0)
          {
            throw new InvalidDataException("Invalid HEX record: " + line);
          }
          if (rec[3] == 0)
          {
            // Type 0 is data. Its 16-bit address is added to the current extended base.
            Put(data, baseAddress + (uint)(rec[1] << 8 | rec[2]), rec, 4, rec[0]);
          }
          else if (rec[3] == 1)
          {
            // Type 1 is end of file, so any lines after it are ignored.
            break;
          }
          else if (rec[3] == 2 || rec[3] == 4)
          {
            // Extended segment address (x16) or extended linear address (upper 16 bits).
            baseAddress = (uint)(rec[4] << 8 | rec[5]) << (rec[3] == 2 ? 4 : 16);
          }
        }
        else if (line[0] == 'S' && line.Length > 1)
        {
          // Count of the bytes after it, address, data and a checksum that makes them sum to 0xFF.
          var rec = ParseBytes(line, 2);
          // rec[0] counts the address, data and checksum bytes, so the array holds rec[0] + 1
          // bytes. S0, S5 and S7–S9 records are still checksummed but contribute no data.
          if (rec.Length < 2 || rec.Length != rec[0] + 1 || (rec.Sum(b => b) & 0xFF) != 0xFF)
          {
            throw new InvalidDataException("Invalid S-record: " + line);
          }
          if (line[1] >= '1' && line[1] <= '3')
          {
            // S1, S2 and S3 have 2, 3 and 4 address bytes.
            var len = line[1] - '0' + 1;
            uint address = 0;
            for (var i = 1; i <= len; i++)
            {
              address = address << 8 | rec[i];
            }
            // The data count leaves out the count byte, the checksum and the address bytes. For an
            // S1 record with 4 data bytes, rec has 8 bytes, so 8 - 2 - 2 = 4.
            Put(data, address, rec, 1 + len, rec.Length - 2 - len);
          }
        }
        else
        {
          throw new InvalidDataException("Not a HEX or S19 line: " + line);
        }
      }
      if (data.Count == 0)
      {
        throw new InvalidDataException("No data in " + file);
      }
      startAddress = data.Keys.First();
      // Keys are sorted, so First and Last are the lowest and highest addresses. With bytes at
      // 0x08000000–0x08000003 and 0x08000010, the image is 17 bytes long, and offsets 4–15 stay
      // 0xFF.
      var image = Enumerable.Repeat((byte)0xFF, (int)(data.Keys.Last() - startAddress + 1)).ToArray();
      foreach (var item in data)
      {
        image[item.Key - startAddress] = item.Value;
      }
      return image;
    }

    private static byte[] ParseBytes(string line, int start)
    {
      // The byte count is rounded down, so an odd trailing character is ignored. A non-hex pair
      // makes byte.Parse throw a FormatException.
      var bytes = new byte[(line.Length - start) / 2];
      for (var i = 0; i < bytes.Length; i++)
      {
        bytes[i] = byte.Parse(line.Substring(start + 2 * i, 2), NumberStyles.HexNumber);
      }
      return bytes;
    }

    private static void Put(SortedDictionary<uint, byte> data, uint address, byte[] rec, int index, int count)
    {
      for (var i = 0; i < count; i++)
      {
        // When records overlap, the one read later overwrites the earlier byte.
        data[address + (uint)i] = rec[index + i];
      }
    }

    private void Report(int percentage, string message, bool failed)
    {
      // Having no subscribers is allowed; the null-conditional call then does nothing.
      FirmwareUpdateProgress?.Invoke(this, new FirmwareUpdateProgressEventArgs(percentage, message, failed));
    }
  }
}
