/*
 * Models one controller board reached over Modbus. It polls a block of input registers for
 * version, identity, supply voltages and per-axis status, reads each axis's configuration block,
 * and writes command registers to drive axes and GPIO. SlaveAddress and ModbusMaster must be set
 * first: UpdateState returns quietly without a master, GetConfig, Stop and MoveAbs swallow any
 * exception, and the other commands let errors propagate. Axis commands share a three-register
 * slot per axis at 2000 + axis*3, holding a 32-bit argument (high word first) and then a command
 * code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rentator.Modbus.Annotations;
using Rentator.Stepper;
using Rentator.Stepper.MotorControllerRentatorV2;
using Rentator.Stepper.Properties;
using NModbus;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Rentator.Modbus
{
    public class Board : INotifyPropertyChanged
    {
        private ushort _majorVer;
        private ushort _minorVer;
        private string _id;
        private string _name;
        private float _powerVoltage;
        private float _usbVoltage;
        private int _axisCount;


        public Board()
        {
            // Capacity 5 matches the 1..5 axis range; the list starts empty and only grows or
            // shrinks through the AxisCount setter.
            Status = new List<AxisStatus>(5);
        }

        public List<AxisStatus> Status { get; }
        /// <summary>
        /// Computed with no backing field, e.g. major 2 and minor 7 give "2.7", so both version
        /// setters must raise Ver themselves.
        /// </summary>
        public string Ver => $"{MajorVer}.{MinorVer}";

        public ushort MajorVer
        {
            get => _majorVer;
            set
            {
                if (_majorVer == value)
                    return;
                _majorVer = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Ver));
            }
        }

        public ushort MinorVer
        {
            get => _minorVer;
            set
            {
                if (_minorVer == value)
                    return;
                _minorVer = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Ver));
            }
        }

        /// <summary>Описание платформы для определения конфигурации</summary>
        public string Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Произвольное название платы, устанавливается в конфигураторе</summary>
        public string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                    return;
                _name = value;
                OnPropertyChanged();
            }
        }

        public float PowerVoltage
        {
            get => _powerVoltage;
            set
            {
                if (_powerVoltage == value)
                    return;
                _powerVoltage = value;
                OnPropertyChanged();
            }
        }

        public float UsbVoltage
        {
            get => _usbVoltage;
            set
            {
                if(_usbVoltage == value)
                    return;
                _usbVoltage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Количество осей в данной конфигурации 1..5 </summary>
        public int AxisCount
        {
            get => _axisCount;
            set
            {
                // An unchanged count returns before Status is touched, so repeated polls with the
                // same count keep the list as it is.
                if (_axisCount == value)
                    return;
                // если нужно добавить новые состояния осей
                if (value > _axisCount)
                {
                    // _axisCount still holds the old value here, so new entries get consecutive
                    // indices, e.g. going from 2 to 4 appends AxisIdx 2 and 3.
                    for (var i = 0; i < (value - _axisCount); i++)
                    {
                        Status.Add(new AxisStatus() { AxisIdx = _axisCount + i });
                    }
                }
                else
                {
                    // Shrinking removes from the end, e.g. 4 to 1 drops the last three entries and
                    // keeps the existing objects for lower axes.
                    for (var i = 0;i< _axisCount - value; i++)
                    {
                        Status.RemoveAt(Status.Count-1);
                    }
                }

                // Assigned only after the loops because both loops compute with the old count.
                _axisCount = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Slave address для данной платы</summary>
        public Byte SlaveAddress { get; set; }

        /// <summary>Ссылка на контроллер NModbus </summary>
        public IModbusMaster ModbusMaster { get; set; }


        public void UpdateState()
        {
            if (ModbusMaster == null)
                return;
            // 50 registers from 1000: 0 major, 1 minor, 2 data protocol version, 3 axis count,
            // 4..15 Id, 16..27 Name, 28 and 29 voltages, then four registers per axis from 30, so
            // five axes fill 30..49 exactly.
            ushort len = 50;
            ushort status_start_position = 1000;
            ushort[] buf = null;
            {
                buf = ModbusMaster.ReadInputRegisters(SlaveAddress, status_start_position, len);
                MajorVer = buf[0];
                MinorVer = buf[1];
                var dataProtocalVersion = buf[2];
                // Must run before the axis loop, because it resizes Status so that Status[axis]
                // exists for every reported axis.
                AxisCount = buf[3];
                // 24 bytes are 12 registers, so Id spans 4..15 and Name spans 16..27.
                Id = GetStr(buf, 4, 24);
                Name = GetStr(buf, 16, 24);
                var power_voltage = buf[28];
                var usb_voltage = buf[29];
                // High byte is whole volts and low byte hundredths, rounded to one decimal: 0x0C32
                // gives 12 + 50/100 = 12.5, and 0x0C21 gives 12.33, which rounds to 12.3.
                PowerVoltage = (float)Math.Round(
                    (power_voltage >> 8) + (power_voltage & 0xff) / 100.0,
                    1, MidpointRounding.AwayFromZero);
                UsbVoltage = (float)Math.Round(
                    (usb_voltage >> 8) + (usb_voltage & 0xff) / 100.0,
                    1, MidpointRounding.AwayFromZero);
                // 0x1e is register 30, the first per-axis record.
                var i = 0x1e;
                for (var axis = 0; axis < AxisCount; axis++)
                {
                    // C# evaluates operands left to right, so each pair reads the high word and
                    // then the low word: 0x0001, 0x0021 gives 0x00010021. The result is an int, so
                    // a high word of 0x8000 or more gives a negative position.
                    var flags = (buf[i++] << 16) | buf[i++];
                    var pos = (buf[i++] << 16) | buf[i++];
                    // ParseStatus tests only bits 0..14, so the upper flag word has no effect.
                    ParseStatus(Status[axis], flags);
                    Status[axis].Pos = pos;
                }
            }
        }

        public AxisConfig GetConfig(byte axisIdx)
        {
            try
            {
                var cfg = new AxisConfig()
                {
                    AxisIdx = axisIdx,
                };
                // Each axis owns 20 registers starting at 1060; axis 2 starts at 1060 + 2*20 =
                // 1100.
                ushort dataLen = 20;

                ushort configStartPosition = (ushort)(1060 + axisIdx * dataLen);
                {
                    var reply = ModbusMaster.ReadInputRegisters(SlaveAddress, configStartPosition, dataLen);
                    ParseConfig(reply, cfg);
                }
                return cfg;
            }
            catch (Exception e)
            {
                // Any failure, including a null ModbusMaster, gives null, so callers must check
                // the result.
                return null;
            }
        }

        public void Stop(int axisIdx)
        {
            try
            {
                // Writes only the third, command register of the slot with code 3, leaving the
                // argument registers unchanged.
                int startRegDec = 2000 + axisIdx * 3 + 2;
                {
                    ModbusMaster.WriteSingleRegister(SlaveAddress, (ushort)startRegDec, 3);
                }
            }
            catch (Exception e)
            {
            }
        }

        public void MoveAbs(int axisIdx, uint steps)
        {
            try
            {
                // Code 8 is used here. The other commands use 1 forward, 2 backward, 3 stop, 4
                // motor power, 5 speed, 6 home, 7 DC power and 10 rotate.
                int startRegDec = 2000 + axisIdx * 3;
                // Steps are split high word first, e.g. 70000 = 0x00011170 is sent as 0x0001,
                // 0x1170.
                var data = new ushort[]
                {
                    (ushort)(steps >> 16),
                    (ushort)(steps & 0xFFFF),
                    8
                };
                ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
            }
            catch (Exception e)
            {
            }
        }

        public void MoveForward(int axisIdx, uint steps)
        {
            int startRegDec = 2000 + axisIdx * 3;
            var data = new ushort[]
            {
                (ushort)(steps >> 16),
                (ushort)(steps & 0xFFFF),
                1
            };
            // There is no try block here, so Modbus or null-master exceptions reach the caller,
            // unlike MoveAbs.
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }

        public void MoveBackward(int axisIdx, uint steps)
        {
            int startRegDec = 2000 + axisIdx * 3;
            var data = new ushort[]
            {
                (ushort)(steps >> 16),
                (ushort)(steps & 0xFFFF),
                2
            };
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }

        public void SetMotorPower(int axisIdx, bool isOn)
        {
            int startRegDec = 2000 + axisIdx * 3;
            // The on/off flag travels in the low argument word, with the high word 0.
            var data = new ushort[]
            {
                0,
                (ushort)(isOn ? 1 : 0),
                4
            };
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }

        public void SetCurrentSpeed(int axisIdx, ushort speed)
        {
            int startRegDec = 2000 + axisIdx * 3;
            // The 16-bit speed is sent as the low argument word.
            var data = new ushort[]
            {
                0,
                speed,
                5
            };
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }

        public void FindHome(int axisIdx)
        {
            // Like Stop, this writes only the command register of the axis slot.
            int startRegDec = 2000 + axisIdx * 3 + 2;

            ModbusMaster.WriteSingleRegister(SlaveAddress, (ushort)startRegDec, 6);
        }

        public void SetDcPower(int axisIdx, byte powerPercent)
        {
            int startRegDec = 2000 + axisIdx * 3;
            // The percentage is passed through as is, so any byte value 0..255 reaches the board.
            var data = new ushort[]
            {
                0,
                powerPercent,
                7
            };
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }

        /// <summary>
        /// idx is a register index and byteCount a byte count. Buffer.BlockCopy copies in host
        /// memory order, which is the low byte of each register first on little-endian machines.
        /// Zero bytes stay in the string as '\0' characters.
        /// </summary>
        private string GetStr(ushort[] buf, int idx, int byteCount)
        {
            var copy = new byte[byteCount];
            Buffer.BlockCopy(buf, idx * 2, copy, 0, byteCount);
            return Encoding.ASCII.GetString(copy);
        }

        /// <summary>
        /// Bits 0..14 each set one flag. Bits 11 and 12 choose Backward when set and Forward when
        /// clear, e.g. flags 0x0831 mean online, moving, motor on and last move backward.
        /// </summary>
        public void ParseStatus(AxisStatus status, int flags)
        {
            status.IsOnline = (flags & 0x0001) != 0;
            status.IsOverCurrent = (flags & 0x0002) != 0;
            status.IsUnderVoltage = (flags & 0x0004) != 0;
            status.IsOverHeat = (flags & 0x0008) != 0;
            status.IsMoving = (flags & 0x0010) != 0;
            status.IsMotorOn = (flags & 0x0020) != 0;
            status.IsSignalA = (flags & 0x0040) != 0;
            status.IsSignalB = (flags & 0x0080) != 0;
            status.IsSignalC = (flags & 0x0100) != 0;
            status.IsHomingRequired = (flags & 0x0200) != 0;
            status.IsStopTriggered = (flags & 0x0400) != 0;
            status.LastMoveDirection = (((flags & 0x0800) != 0)) ? MoveDirection.Backward : MoveDirection.Forward;
            status.SwitchRollDirection = (((flags & 0x1000) != 0)) ? MoveDirection.Backward : MoveDirection.Forward;
            status.IsRefSearch = (flags & 0x2000) != 0;
            status.IsOpenLoad = (flags & 0x4000) != 0;
        }

        internal void ParseConfig(ushort[] reply, AxisConfig cfg)
        {
            // Returns with cfg left at its defaults when there is no data.
            if (reply == null || reply.Length == 0)
                return;
            var registerIdx = 0;
            var configRegister = reply[registerIdx];
            // The config word is index 0 and index 1 is skipped. The rest of the layout is 2..3
            // max position, 4 deceleration, 5 acceleration, 6 min speed, 7 speed, 8 hold/run
            // current, 9..10 rollout steps, 11 ref speed, 12 ref current/PWM, 13 stop delay and 14
            // DC power. Indices 15..19 are not read.
            registerIdx += 2;

            cfg.IsDcMotor = (configRegister & 0x0001) != 0;
            cfg.IsDirectionInverted = (configRegister & 0x0002) != 0;

            cfg.ALeftTrigger = ((configRegister & 0x0004) != 0) ? true : false;
            cfg.BRightTrigger = ((configRegister & 0x0008) != 0) ? true : false;
            cfg.CHomeTrigger = ((configRegister & 0x0010) != 0) ? true : false;

            // Bit fields: 0 DC motor, 1 inverted, 2..4 triggers, 5..7 switch source, 8..11 step
            // divisor, 12..13 and 14..15 reference switches. For example, 0x0325 gives DC motor, A
            // trigger, source 1 and divisor 3.
            cfg.SwitchSource = (LimitSwicthSource)((configRegister >> 5) & 0x07);

            cfg.StepDivisor = (StepDivisor)((configRegister >> 8) & 0x0f);

            cfg.ReferenceSwitch1 = (ReferenceSwitch)((configRegister >> 12) & 0x03);
            cfg.ReferenceSwitch2 = (ReferenceSwitch)((configRegister >> 14) & 0x03);

            // Two registers, high word first, as in the status records.
            cfg.MaxPosition = (reply[registerIdx] << 16) | reply[registerIdx + 1];
            registerIdx += 2;

            cfg.Deceleration = reply[registerIdx];
            registerIdx += 1;

            cfg.Acceleration = reply[registerIdx];
            registerIdx += 1;

            cfg.MinSpeed = reply[registerIdx];
            registerIdx += 1;

            cfg.Speed = reply[registerIdx];
            registerIdx += 1;

            // One register packs two bytes: hold current in the high byte and run current in the
            // low byte.
            cfg.HoldCurrent = (byte)(reply[registerIdx] >> 8);
            cfg.RunCurrent = (byte)(reply[registerIdx] & 0xff);
            registerIdx += 1;


            cfg.RefRolloutStepCount = (uint)((reply[registerIdx] << 16) | reply[registerIdx + 1]);
            registerIdx += 2;

            cfg.RefSpeed = reply[registerIdx];
            registerIdx += 1;

            cfg.RefCurrent = (byte)(reply[registerIdx] >> 8);
            cfg.PwmFreq = (PwmId)(byte)(reply[registerIdx] & 0xff);
            registerIdx += 1;

            cfg.DelayOnStop = reply[registerIdx];
            registerIdx += 1;

            // The cast keeps only the low byte of the register.
            cfg.DcPower = (byte)reply[registerIdx];
            registerIdx += 1;
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no open form the notification is dropped rather than raised, so nothing
            // observes changes made before a form exists.
            if (Application.OpenForms.Count == 0)
                return;
            // BeginInvoke queues the event on the first form's UI thread, so handlers run after
            // the setter returns and read the property's value at that later time.
            Application.OpenForms[0].BeginInvoke(new Action(() =>
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }));
        }

        #endregion

        public void SetGpioMode(byte gpioMode)
        {
            // 2015 follows the five axis slots, which occupy 2000..2014.
            int startRegDec = 2015;
            {
                ModbusMaster.WriteSingleRegister(SlaveAddress, (ushort)startRegDec, gpioMode);
            }
        }

        public byte GetGpioMode()
        {
            int startRegDec = 2015;
            {
                // Read back as a holding register, unlike the status block, and truncated to its
                // low byte.
                var reply = ModbusMaster.ReadHoldingRegisters(SlaveAddress, (ushort)startRegDec, 1);
                return (byte)reply[0];
            }
        }

        public void WriteGpio(byte values)
        {
            // GPIO output values sit in the register just after the mode register.
            int startRegDec = 2016;
            {
                ModbusMaster.WriteSingleRegister(SlaveAddress, (ushort)startRegDec, values);
            }
        }

        public byte ReadGpio()
        {
            int startRegDec = 2016;
            {
                var reply = ModbusMaster.ReadHoldingRegisters(SlaveAddress, (ushort)startRegDec, 1);
                return (byte)reply[0];
            }
        }


        public void RotateLeft(int axisIdx)
        {
            // Code 10 with a low word of 0 rotates left; RotateRight sends 1.
            int startRegDec = 2000 + axisIdx * 3;
            var data = new ushort[]
            {
                0,
                0,
                10
            };
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }

        public void RotateRight(int axisIdx)
        {
            int startRegDec = 2000 + axisIdx * 3;
            var data = new ushort[]
            {
                0,
                1,
                10
            };
            ModbusMaster.WriteMultipleRegisters(SlaveAddress, (ushort)startRegDec, data);
        }
    }
}
