/*
 * Drives one motor-controller board over a serial transport, wrapping each device request in a
 * command object run inside ExecuteWithDevice. GetBoardData must run first: it parses the board
 * config reply, which creates one motor per reported axis, then reads board status, which indexes
 * into those motors, and finally loads each axis's config and calibration. UpdateState refreshes
 * status, supply voltages and the external 5 V state; the remaining methods send single commands
 * for motion, GPIO, ROM access and configuration. Read methods take results from the command's
 * Buffer, where the payload starts at offset 1, either directly or in an Executed handler.
 */
using System;
using System.Collections.Generic;

namespace Rentator.Stepper.MotorControllerRentatorV2
{
    /// <summary>
    /// Serial link settings, filled from the board config reply and sent back through SetUsartCfg
    /// or SetBoardConfig.
    /// </summary>
    public class UsartCfg
    {
        public UsartParity Parity { get; set; }

        public byte SlaveAddress { get; set; }

        public uint BaudRate { get; set; }

        public ushort Mode { get; set; }
    }

    public class MotorBoardRentator : MotorBoardBase
    {
        private float _powerVoltage;
        private float _usbVoltage;
        private bool _ext5V;
        private UsartCfg _usartCfg = new UsartCfg();

        public MotorBoardRentator(MotorBoardManager boardManager, string serialNumber) : base(boardManager, serialNumber)
        {
            this.Init();
        }

        public HwVersion HwVersion { get; set; }

        public uint RomSize { get; private set; }

        public Ext5vMode Ext5vMode { get; set; }

        public UsartCfg UsartCfg { get { return this._usartCfg; } set { this._usartCfg = value; } }

        protected override void GetBoardData()
        {
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                // Board config is parsed first because it creates the motors that status parsing
                // and the axis loop below rely on.
                var getBoardCfgCommand = new Commands.GetBoardConfigCommand();
                if (getBoardCfgCommand.Execute(transport))
                {
                    ParseBoardConfig(getBoardCfgCommand.Buffer);    
                }

                var getBoardStatCommand = new Commands.GetBoardStatusCommand();
                if (getBoardStatCommand.Execute(transport))
                {
                    this.ParseStatus(getBoardStatCommand.Buffer);
                }

                // For each motor, the axis config is read through the Executed handler, then its
                // calibration is loaded on the same transport.
                foreach (MotorRentator motorBase in this.Motors.Values)
                {
                    var getConfigCmd = new Commands.GetAxisConfigCommand(motorBase.AxisId);
                    getConfigCmd.Executed += (sender, args) =>
                                                 {
                                                     if (args.IsExecutedOk)
                                                     {
                                                         this.ParseConfig(args, (AbstractMotorCommand)sender, motorBase);
                                                     }
                                                 };
                    getConfigCmd.Execute(transport);

                    motorBase.LoadCalibration(transport);
                }

            });
        }

        /// <summary>
        /// Reply layout, with offset 0 skipped: 16-bit major and minor version at 1 and 3, hardware
        /// version at 5, motor count at 6, 24-byte name at 7, 24-byte id at 31, 32-bit metadata at
        /// 55, 16-bit ROM size at 59, parity at 61, slave address at 62, 32-bit baud rate at 63 and
        /// 16-bit mode at 67, 69 bytes in all.
        /// </summary>
        private void ParseBoardConfig(byte[] buffer)
        {
            var position = 1;

            this.MajorVersion = BufUtil.ReadUshort(buffer, position);
            position += 2;

            this.MinorVersion = BufUtil.ReadUshort(buffer, position);
            position += 2;

            this.HwVersion = (HwVersion)buffer[position];
            position++;

            var motorCnt = buffer[position];
            position++;

            for (int i = 0; i < motorCnt; i++)
            {
                // Axes are numbered from 1, so a count of 3 creates axes 1, 2 and 3; TryAdd leaves
                // an axis that already exists untouched, so repeat calls keep the earlier motor
                // objects.
                var axisId = (AxisId)(i + 1);
                var motor = new MotorRentator(this, axisId);
                _motors.TryAdd(axisId, motor);
            }

            // Name and id are fixed 24-byte fields, so the offset advances by 24 whatever the text
            // length.
            this.BoardName = BufUtil.ReadStr(buffer, position, 24);
            position += 24;

            this.BoardId = BufUtil.ReadStr(buffer, position, 24);
            position += 24;

            var metadata = BufUtil.ReadInt(buffer, position);
            // Only the two low bits carry the 5 V mode, giving values 0 to 3; SetBoardConfig
            // writes the mode back into the same field.
            this.Ext5vMode = (Ext5vMode)(metadata & 3);
            position += 4;

            this.RomSize = BufUtil.ReadUshort(buffer, position);
            position += 2;

            this.UsartCfg.Parity = (UsartParity)buffer[position];
            position++;

            this.UsartCfg.SlaveAddress = buffer[position];
            position++;

            this.UsartCfg.BaudRate = BufUtil.ReadUint(buffer, position);
            position += 4;

            this.UsartCfg.Mode = BufUtil.ReadUshort(buffer, position);
            position += 2;
        }

        internal override void UpdateState()
        {
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                var cmdStatus = new Commands.GetBoardStatusCommand();
                if (cmdStatus.Execute(transport))
                {
                    this.ParseStatus(cmdStatus.Buffer);
                }

                {
                    var cmd = new Commands.GetVoltageCommand();
                    if (cmd.Execute(transport))
                    {
                        // Bytes 1-2 hold the power voltage and bytes 3-4 the USB voltage, each
                        // read in the host's byte order, with whole volts in the high byte and
                        // hundredths in the low byte.
                        ushort powerVoltage = BitConverter.ToUInt16(cmd.Buffer, 1);
                        ushort usbVoltage = BitConverter.ToUInt16(cmd.Buffer, 3);

                        // Power is rounded half up to whole volts: 0x0C32 is 12 + 50/100 = 12.5,
                        // and adding 0.5 then flooring gives 13. USB keeps one decimal: 0x051E is
                        // 5 + 30/100, giving 5.3.
                        this.PowerVoltage = (float)Math.Floor((powerVoltage >> 8) + (powerVoltage & 0xff) / 100.0 + 0.5);
                        this.UsbVoltage = (float)Math.Round((usbVoltage >> 8) + (usbVoltage & 0xff) / 100.0, 1, MidpointRounding.AwayFromZero);
                    }

                }
                {
                    var cmd = new Commands.GetExt5VCommand();
                    if (cmd.Execute(transport))
                    {
                        // Any non-zero byte counts as on.
                        this.Ext5V = cmd.Buffer[1] != 0;
                    }
                }
            });
        }

        public override void MoveForward(AxisId axisId, int steps, int speed)
        {
            var cmd = new Commands.MoveFwCommand((uint)steps, axisId);
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                cmd.Execute(transport);
            });
        }

        public override void MoveBackward(AxisId axisId, int steps, int speed)
        {
            var cmd = new Commands.MoveBwCommand((uint)steps, axisId);
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                cmd.Execute(transport);
            });
        }

        public override bool Stop(AxisId axisId)
        {
            var stopCommand = new Commands.StopCommand(axisId);
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                stopCommand.Execute(transport);
            });

            // Returns the command's success flag as read after ExecuteWithDevice returns.
            return stopCommand.IsExecutedOk;
        }

        public override void FindHome(AxisId axisId)
        {
            this.ExecuteWithDevice(delegate(SerialTransport transport)
                                       {
                                           var findHomeCommand = new Commands.FindHomeCommand(axisId);
                                           findHomeCommand.Execute(transport);
                                       });
        }

        public override void EnterBootloader()
        {
            var cmd = new Commands.EnterBootloaderCommand();
            this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
        }

        public override void SetGpioMode(byte inOutMask)
        {
            // GPIO commands are sent only to boards reporting at least three motors; on smaller
            // boards this and the other GPIO methods do nothing.
            if (this.MotorCount >= 3)
            {
                var cmd = new Commands.SetGpioModeCommand(inOutMask);
                this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
            }
        }

        public override byte GetGpioMode()
        {
            // Stays 0 unless the Executed handler sees a successful reply, so 0 is also what a
            // failed read or a board with fewer than three motors yields.
            byte res = 0;
            if (this.MotorCount >= 3)
            {
                var cmd = new Commands.GetGpioModeCommand();
                cmd.Executed += delegate(object sender, MotorCommandExecutedEventArgs args)
                                    {
                                        if (args.IsExecutedOk)
                                        {
                                            res = cmd.Buffer[1];
                                        }
                                    };
                this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
            }

            return res;
        }

        public override void WriteGpio(byte mask, byte bits)
        {
            if (this.MotorCount >= 3)
            {
                var cmd = new Commands.WriteGpioCommand(mask, bits);
                this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
            }
        }

        public override byte ReadGpio()
        {
            // Same pattern as GetGpioMode: the reply byte at offset 1, or 0 on failure or on a
            // board with fewer than three motors.
            byte res = 0;
            if (this.MotorCount >= 3)
            {
                var cmd = new Commands.ReadGpioCommand();
                cmd.Executed += delegate(object sender, MotorCommandExecutedEventArgs args)
                {
                    if (args.IsExecutedOk)
                    {
                        res = cmd.Buffer[1];
                    }
                };
                this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
            }

            return res;
        }

        public void ToggleGpio(byte mask)
        {
            if (this.MotorCount >= 3)
            {
                var cmd = new Commands.ToggleGpioCommand(mask);
                this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
            }
        }

        public override void SetExt5V(bool onOrOff)
        {
            // Sends the switch request only; the cached Ext5V is refreshed by GetExt5V or
            // UpdateState.
            var cmd = new Commands.SetExt5VCommand(onOrOff);
            this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
        }

        public override bool GetExt5V()
        {
            // Returns the cached Ext5V when the query fails, so the result can be a value read
            // earlier rather than the current state.
            var ext5VCmd = new Commands.GetExt5VCommand();
            ext5VCmd.Executed += delegate(object sender, MotorCommandExecutedEventArgs args)
            {
                if (args.IsExecutedOk)
                {
                    this.Ext5V = ext5VCmd.Buffer[1] != 0;
                }
            };
            this.ExecuteWithDevice(delegate(SerialTransport transport) { ext5VCmd.Execute(transport); });

            return this.Ext5V;
        }

        public override void SetBoardId(string id)
        {
            var cmd = new Commands.SetBoardIdCommand(id, this);
            cmd.Executed += delegate(object sender, MotorCommandExecutedEventArgs args)
                                          {
                                              if (args.IsExecutedOk)
                                              {
                                                  // Cut to 24 characters to match the 24-byte id field
                                                  // that ParseBoardConfig reads; the cached id changes
                                                  // only after the board confirms.
                                                  this.BoardId = id.Length <= 24 ? id : id.Substring(0, 24);
                                              }
                                          };
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                cmd.Execute(transport);
            });
        }

        public override void SetBoardName(string name)
        {
            var cmd = new Commands.SetBoardNameCommand(name, this);
            cmd.Executed += delegate(object sender, MotorCommandExecutedEventArgs args)
            {
                if (args.IsExecutedOk)
                {
                    // Same 24-character cut as for the id, matching the 24-byte name field.
                    this.BoardName = name.Length <= 24 ? name : name.Substring(0, 24);
                }
            };
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                cmd.Execute(transport);
            });
        }

        public override void SaveConfig()
        {
            this.ExecuteWithDevice(delegate(SerialTransport transport)
                                       {
                                           var cmd = new Commands.SaveConfigCommand();
                                           cmd.Execute(transport);
                                       });
        }

        public bool ReadRom(ushort address, byte size, out byte[] data)
        {
            // A single read returns at most 249 bytes; a zero size is refused as well.
            if (size == 0 || size > 249)
            {
                throw new ArgumentOutOfRangeException("size", "size must be > 0 & <= 249");
            }

            var res = false;
            byte[] tmpData = null;
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                var cmd = new Commands.ReadRomCommand(address, size);
                if (cmd.Execute(transport))
                {
                    // The payload starts at offset 1 of the reply; on failure data stays null and
                    // the method returns false.
                    tmpData = new byte[size];
                    Array.Copy(cmd.Buffer, 1, tmpData, 0, size);
                    res = true;
                }
            });

            data = tmpData;

            return res;
        }

        public bool ReadRom(ushort address, byte[] data, int index, byte size)
        {
            if (size == 0 || size > 249)
            {
                throw new ArgumentOutOfRangeException("size", "size must be > 0 & <= 249");
            }

            var res = false;
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                var cmd = new Commands.ReadRomCommand(address, size);
                if (cmd.Execute(transport))
                {
                    // Copies straight into the caller's array, which must have room for index +
                    // size bytes; on failure the array is not written.
                    Array.Copy(cmd.Buffer, 1, data, index, size);
                    res = true;
                }
            });

            return res;
        }

        public bool WriteRom(ushort address, byte[] data)
        {
            // Checked before the cast to a byte, so a longer array is refused and does not wrap.
            if (data.Length > 249)
            {
                throw new ArgumentOutOfRangeException("data", "data length must be > 0 & <= 249");
            }
            // An empty array gives a count of 0, which the overload below rejects.
            return this.WriteRom(address, data, 0, (byte)data.Length);
        }

        public bool WriteRom(ushort address, byte[] data, int index, byte count)
        {
            // Same 1 to 249 bound as the ROM reads.
            if (count == 0 || count > 249)
            {
                throw new ArgumentOutOfRangeException("count", "count must be > 0 & <= 249");
            }

            var res = false;
            this.ExecuteWithDevice(delegate(SerialTransport transport)
            {
                var cmd = new Commands.WriteRomCommand(address, data, index, count);
                if (cmd.Execute(transport))
                {
                    res = true;
                }
            });

            return res;
        }

        public void SetUsartCfg()
        {
            // Sends the UsartCfg object as it stands, so its properties must be set before this
            // call.
            var cmd = new Commands.SetUsartCfgCommand(this.UsartCfg);
            this.ExecuteWithDevice(delegate(SerialTransport transport) { cmd.Execute(transport); });
        }

        /// <summary>
        /// Called from the Executed handler in GetBoardData, which already checks success; the
        /// check here repeats it before handing the whole reply to the motor.
        /// </summary>
        private void ParseConfig(MotorCommandExecutedEventArgs args, AbstractMotorCommand sender, MotorRentator motor)
        {
            if (!args.IsExecutedOk)
            {
                return;
            }

            motor.ParseConfig(sender.Buffer);
        }

        /// <summary>
        /// Hands one motor the reply starting at offset 1.
        /// </summary>
        private void ParseStatus(MotorCommandExecutedEventArgs args, AbstractMotorCommand sender, MotorRentator motor)
        {
            if (!args.IsExecutedOk)
            {
                return;
            }

            motor.ParseStatus(sender.Buffer, 1);
        }

        /// <summary>
        /// Each motor owns a 16-byte block after the leading byte: axis 1 at offset 1, axis 2 at
        /// 17, axis 3 at 33. The lookup needs a motor for every axis up to MotorCount, which
        /// ParseBoardConfig creates.
        /// </summary>
        private void ParseStatus(byte[] buffer)
        {
            var offset = 1;
            for (var i = 0; i < this.MotorCount; i++)
            {
                var motor = (MotorRentator)this.Motors[(AxisId)(i + 1)];

                motor.ParseStatus(buffer, offset);

                offset += 16;
            }
        }

        /// <summary>
        /// Properties are read inside the delegate, so the values current when the command runs are
        /// the ones sent.
        /// </summary>
        public void SetBoardConfig()
        {
            this.ExecuteWithDevice(delegate(SerialTransport transport)
                                       {
                                           // Only the 5 V mode goes into metadata, matching the
                                           // two low bits ParseBoardConfig extracts.
                                           uint metadata = (uint)this.Ext5vMode;

                                           var cmd = new Commands.SetBoardConfigCommand(
                                               this.BoardName,
                                               this.BoardId,
                                               metadata,
                                               this.UsartCfg);

                                           cmd.Execute(transport);
                                       });
        }
    }
}
