/*
 * Defines the enum values for the second board protocol: the opcodes, calibration modes, 5 V
 * modes, driver types, limit switch bits, PWM choices, register addresses, step divisors and USART
 * parity. Values without an explicit number follow declaration order from 0, so reordering members
 * changes the bytes sent.
 */
using System;

namespace Rentator.Stepper.MotorControllerRentatorV2
{
    /// <summary>
    /// Implicitly numbered: None 0, Linear 1, Spline 2, FixedList 3.
    /// </summary>
    public enum CalibrationMethod
    {
        None,
        Linear,
        Spline,
        FixedList
    }

    /// <summary>
    /// Opcodes 0-26 keep the byte values of the MotorControllerRentatorV1 Cmd enum, some under new
    /// names, and SetDcPower (27) through SetBoardConfig (41) are added. Inserting a member would
    /// shift every opcode after it.
    /// </summary>
    public enum Cmd : byte
    {
        GetVer = 0,
        GetBoardId,
        SetAxisCfg,
        GetAxisCfg,
        ReadReg,
        MoveFw,
        MoveBw,
        SaveConfig,
        GetAxisCount,
        GetBoardName,
        GetAxisStatus,
        Stop,
        Power,
        SetCurSpeed,
        SetCurPos,
        /// <summary>
        /// Value 15, the byte that the V1 Cmd enum names ResetStartPos.
        /// </summary>
        FindHome,
        EnterBootloader,
        SetExt5V,
        SetGpioMode,
        GetGpioMode,
        WriteGpio,
        ReadGpio,
        ToggleGpio,
        GetVoltage,
        GetExt5V,
        /// <summary>
        /// SetBoardId and SetBoardName are 25 and 26, the same bytes as V1 SetId and SetGroup.
        /// </summary>
        SetBoardId,
        SetBoardName,
        SetDcPower,
        SetUsartConfig,
        GetUsartConfig,
        GetRomSize,
        ReadRom,
        WriteRom,
        ClbrSetNode,
        ClbrGetNode,
        ClbrSetMode,
        ClbrGetMode,
        ClbrMove,
        Rotate,
        GetBoardStatus,
        GetBoardConfig,
        SetBoardConfig
    }

    /// <summary>
    /// Auto is 0, and AlwaysOn, AlwayOff and Manual follow as 1, 2 and 3.
    /// </summary>
    public enum Ext5vMode
    {
        Auto = 0,
        AlwaysOn,
        AlwayOff,
        Manual
    }

    /// <summary>
    /// Same values as V1 IcDriverType: L6470 is 1, L6472 is 2 and TMC5130 is 3.
    /// </summary>
    public enum HwVersion : byte
    {
        Unknown = 0,
        L6470,
        L6472,
        TMC5130
    }

    /// <summary>
    /// Same bit positions as V1, named by role: C is home, B is right and A is left. The
    /// ...SwitchEnabled names are the UI's names for the same bits.
    /// </summary>
    [Flags]
    public enum LimitSwicthSource
    {
        None = 0,
        C_Home = 1 << 0,
        HomeSwitchEnabled = C_Home,
        B_Right = 1 << 1,
        RightSwitchEnabled = B_Right,
        A_Left = 1 << 2,
        LeftSwitchEnabled = A_Left
    }

    /// <summary>
    /// Numbered from 0, unlike V1 PwmId, which starts at 1, so byte 1 here means 52.7 kHz, not 4
    /// us.
    /// </summary>
    public enum PwmId : byte
    {
        PwmId_35_2_kHz = 0,
        PwmId_52_7_kHz,
        PwmId_70_3_kHz,
        PwmId_87_8_kHz
    }

    /// <summary>
    /// The same addresses as V1 Reg; 0x0D, 0x11 and 0x14 have no name here.
    /// </summary>
    public enum Reg : byte
    {
        ABS_POS = 0x01,
        EL_POS = 0x02,
        MARK = 0x03,
        SPEED = 0x04,
        ACC = 0x05,
        DEC = 0x06,
        MAX_SPEED = 0x07,
        MIN_SPEED = 0x08,
        TVAL_HOLD = 0x09,
        TVAL_RUN = 0x0A,
        TVAL_ACC = 0x0B,
        TVAL_DEC = 0x0C,
        T_FAST = 0x0E,
        TON_MIN = 0x0F,
        TOFF_MIN = 0x10,
        ADC_OUT = 0x12,
        OCD_TH = 0x13,
        FS_SPD = 0x15,
        STEP_MODE = 0x16,
        ALARM_EN = 0x17,
        CONFIG = 0x18,
        STATUS = 0x19
    };

    public enum Reg6470 : byte
    {
        ABS_POS = 0x01,
        EL_POS = 0x02,
        MARK = 0x03,
        SPEED = 0x04,
        ACC = 0x05,
        DEC = 0x06,
        MAX_SPEED = 0x07,
        MIN_SPEED = 0x08,
        /// <summary>
        /// FS_SPD is listed out of address order; its explicit value 0x15, not its position, sets
        /// the byte.
        /// </summary>
        FS_SPD = 0x15,
        KVAL_HOLD = 0x09,
        KVAL_RUN = 0x0A,
        KVAL_ACC = 0x0B,
        KVAL_DEC = 0x0C,
        INT_SPD = 0x0D,
        ST_SLP = 0x0E,
        FN_SLP_ACC = 0x0F,
        FN_SLP_DEC = 0x10,
        K_THERM = 0x11,
        ADC_OUT = 0x12,
        OCD_TH = 0x13,
        STALL_TH = 0x14,
        STEP_MODE = 0x16,
        ALARM_EN = 0x17,
        CONFIG = 0x18,
        STATUS = 0x19
    };

    /// <summary>
    /// V2 extends down to 1/256 microstepping (value 8), which no longer fits the three-bit field
    /// used by V1. Divisor1 ... Divisor256 are the UI's names for the same values.
    /// </summary>
    public enum StepDivisor
    {
        /// <summary>
        /// Value n is named for divisor 2^n: S32 is 5 because 2^5 = 32, and S256 is 8.
        /// </summary>
        Full = 0,
        Divisor1 = Full,
        S2,
        Divisor2 = S2,
        S4,
        Divisor4 = S4,
        S8,
        Divisor8 = S8,
        S16,
        Divisor16 = S16,
        S32,
        Divisor32 = S32,
        S64,
        Divisor64 = S64,
        S128,
        Divisor128 = S128,
        S256,
        Divisor256 = S256,
    }
    /// <summary>
    /// Numbered 0 to 2 in declaration order: None, Odd, Even.
    /// </summary>
    public enum UsartParity : byte
    {
        None = 0,
        Odd,
        Even
    }
}
