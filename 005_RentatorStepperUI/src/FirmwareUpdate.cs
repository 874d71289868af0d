using System;
using System.Runtime.InteropServices;
using Rentator.Stepper;
using OpenTK;
using Newtonsoft.Json;
using STD = System.Double;
using static System.Math;

namespace Rentator.Stepper.UI
{
  #region USB Texel stuff
  /// <summary>
  /// Cdecl must match the native library's calling convention, or the stack is left unbalanced
  /// after each callback.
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
    /// <summary>
    /// When DoMassErase is true, the controller is erased as part of the update.
    /// </summary>
    void UpdateFirmware(string DFU_FilePath, bool DoMassErase);
    void MassErase();
    /// <summary>
    /// Returns false if the file cannot be parsed; VID, PID and Version are out parameters and are
    /// always assigned.
    /// </summary>
    bool ParseDFU_File(string Filepath, out UInt16 VID, out UInt16 PID, out UInt16 Version);
    event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;
  }
  public delegate void FirmwareUpdateProgressEventHandler(object sender,FirmwareUpdateProgressEventArgs e);
}
namespace Rentator.Stepper.UI
{
  #region Stepper Chip defines
  /// <summary>
  /// Values are the chip's register addresses, so the byte stored in each member is the address
  /// itself and must not be renumbered.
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
    /// <summary>
    /// 0x29 is skipped, so this enum cannot be iterated as a contiguous range.
    /// </summary>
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
  /// <summary>
  /// Each member is one bit of the 32-bit register, so flags combine with | and are tested with
  /// &amp;.
  /// </summary>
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
      /// Only the single-bit flags are listed; the bits in between are not covered by this enum.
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
      /// 1U is needed here because 1 &lt;&lt; 31 on an int is negative and cannot be a uint enum
      /// constant; the other bits fit in an int.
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
