using System;

namespace Rentator.Stepper.MotorControllerRentatorV1
{
    /// <summary>
    /// Opcode numbers come from declaration order starting at 0, so inserting or reordering a
    /// member shifts every later opcode.
    /// </summary>
    public enum Cmd : byte
    {
        GetVer = 0,
        GetId,

        SetCfg,
        GetCfg,

        ReadReg,
        MoveFw,
        MoveBw,

        SaveConfig,

        GetAxisCount,
        GetGroup,

        GetAxisStatus,

        Stop,
        Power,
        /// <summary>
        /// SetCurSpeed and SetCurPos hold opcode slots even with no command class among these
        /// files, so removing them renumbers every later opcode.
        /// </summary>
        SetCurSpeed,
        SetCurPos,

        ResetStartPos,

        /// <summary>
        /// EnterBootloader keeps its slot so the opcodes after it stay where they are.
        /// </summary>
        EnterBootloader,
        SetExt5V,
        SetGpioMode,
        GetGpioMode,
        WriteGpio,
        ReadGpio,
        ToggleGpio,
        GetVoltage,
        GetExt5V,
        SetId,
        SetGroup
    }

    /// <summary>
    /// Numbering starts at 1, and each step adds 4 us to the name: value n is named 4n us, from 1
    /// (4 us) to 31 (124 us). N4us and N124us are the UI's names for the two ends of the range.
    /// </summary>
    public enum PwmId : byte
    {
        PwmId_004us = 1,
        N4us = PwmId_004us,
        PwmId_008us,
        PwmId_012us,
        PwmId_016us,
        PwmId_020us,
        PwmId_024us,
        PwmId_028us,
        PwmId_032us,
        PwmId_036us,
        PwmId_040us,
        PwmId_044us,
        PwmId_048us,
        PwmId_052us,
        PwmId_056us,
        PwmId_060us,
        PwmId_064us,
        PwmId_068us,
        PwmId_072us,
        PwmId_076us,
        PwmId_080us,
        PwmId_084us,
        PwmId_088us,
        PwmId_092us,
        PwmId_096us,
        PwmId_100us,
        PwmId_104us,
        PwmId_108us,
        PwmId_112us,
        PwmId_116us,
        PwmId_120us,
        PwmId_124us,
        N124us = PwmId_124us
    }

    /// <summary>
    /// Register addresses are explicit, so gaps such as 0x0D and 0x11 are left out on purpose and
    /// must not be filled by order.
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

    /// <summary>
    /// The register map for the 6470 driver; members are listed out of address order, but each
    /// carries an explicit value, so order does not matter.
    /// </summary>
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
    /// The values 0-4 fit the three-bit StepDivisor field that SetConfigCommand packs. Each value
    /// also has the name the UI and its settings files use (FULL, Half ... Sixteenth), so a file
    /// saved under either name loads.
    /// </summary>
    public enum StepDivisor
    {
        Full = 0,
        FULL = Full,
        S2,
        Half = S2,
        S4,
        Quarter = S4,
        S8,
        Eighth = S8,
        S16,
        Sixteenth = S16
    }

    /// <summary>
    /// The numeric values are fixed and match the board's driver type codes.
    /// </summary>
    public enum IcDriverType : byte
    {
        Unknown = 0,
        L6470 = 1,
        L6472 = 2,
        TMC5130 = 3,
    }

    /// <summary>
    /// The bit layout runs C=1, B=2, A=4, so A is the high bit of the three-bit field.
    /// </summary>
    [Flags]
    public enum LimitSwicthSource
    {
        None = 0,
        C = 1 << 0,
        B = 1 << 1,
        A = 1 << 2
    }
}
