/*
 * Drives one motor board over a serial transport. Each operation builds a command, optionally
 * attaches an Executed handler that decodes the reply buffer, and runs it inside
 * ExecuteWithDevice. GetBoardData reads the identity, version and axis count first, then each
 * axis's config and status. The version must be known before configs are parsed, because
 * MotorRentator.ParseConfig checks MajorVersion and MinorVersion. UpdateState polls each axis's
 * status, then the supply voltages and external 5 V state. It stops asking for either optional
 * reading once the firmware answers InvalidCmd.
 */
using System;
using System.Collections.Generic;
using Common.Logging;
using Rentator.Stepper.MotorControllerRentatorV1.Commands;

namespace Rentator.Stepper.MotorControllerRentatorV1
{
    public class MotorBoardRentator : MotorBoardBase
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private float _powerVoltage;
        private float _usbVoltage;
        private bool _ext5V;

        /// <summary>
        /// Both optional queries start enabled, so the first UpdateState tries them once and turns
        /// off any that the firmware rejects.
        /// </summary>
        public MotorBoardRentator(MotorBoardManager boardManager, string serialNumber)
            : base(boardManager, serialNumber)
        {
            IsGetVoltageSupported = true;
            IsExt5VSupported = true;

            Init();
        }

        /// <summary>
        /// Set only when the version is 0.7 or later and the reply holds at least 6 bytes;
        /// otherwise it keeps its previous value.
        /// </summary>
        public IcDriverType IcType { get; set; }
        /// <summary>
        /// The order matters: the axis count fills _motors, and the per-axis loop below only visits
        /// motors already present.
        /// </summary>
        protected override void GetBoardData()
        {

            ExecuteWithDevice(transport =>
            {
                var cmdBoardId = new GetIdCommand();
                cmdBoardId.Executed += (sender, e) =>
                {
                    if (e.IsExecutedOk)
                    {                        
                        // The text begins after the first reply byte and spans 24 bytes, the same
                        // width SetBoardId truncates to.
                        BoardId = BufUtil.ReadStr(cmdBoardId.Buffer, 1, 24);
                    }
                    else
                    {
                        Log.Error(SerialNumber + ": GetId failed");
                    }
                };

                cmdBoardId.Execute(transport);

                var cmdBoardName = new GetBoardNameCommand();
                cmdBoardName.Executed += (sender, e) =>
                {
                    if (e.IsExecutedOk)
                    {                        
                        BoardName = BufUtil.ReadStr(cmdBoardName.Buffer, 1, 24);                        
                    }
                    else
                    {
                        Log.Error(SerialNumber + ": GetBoardName failed");
                    }
                };

                cmdBoardName.Execute(transport);



                var cmdVer = new GetVersionCommand();
                cmdVer.Executed += (sender, e) =>
                                       {
                                           if (e.IsExecutedOk)
                                           {
                                               // Both version numbers are 16-bit little-endian:
                                               // bytes 1-2 give the major and bytes 3-4 the minor,
                                               // so Buffer[3]=7 and Buffer[4]=0 gives minor 7.
                                               MajorVersion = (ushort) ((cmdVer.Buffer[2] << 8) | cmdVer.Buffer[1]);
                                               MinorVersion = (ushort) ((cmdVer.Buffer[4] << 8) | cmdVer.Buffer[3]);
                                               // Firmware 0.7 and later sends the driver IC type byte.
                                               if (MajorVersion > 0 || MinorVersion >= 7)
                                               {
                                                   // For version 0.7, byte 5 is read only if the reply
                                                   // actually contains it, so a 5-byte reply leaves
                                                   // IcType unchanged.
                                                   if (cmdVer.Buffer.Length >= 6)
                                                   {
                                                       IcType = (IcDriverType) cmdVer.Buffer[5];
                                                   }                                                   
                                               }
                                           }
                                           else
                                           {
                                               Log.Error(SerialNumber + ": GetVersion failed");
                                           }
                                       };
                cmdVer.Execute(transport);

                var cmdCount = new GetAxisCountCommand();
                cmdCount.Executed += (sender, e) =>
                                         {
                                             if (e.IsExecutedOk)
                                             {
                                                 // The count byte gives 1-based axis ids: a count of
                                                 // 2 creates AxisId 1 and AxisId 2. TryAdd keeps an
                                                 // existing motor for a key, so calling this again
                                                 // does not replace motor objects.
                                                 var chnCount = (int)(cmdCount.Buffer[1]);
                                                 for (int i = 0; i < chnCount; i++)
                                                 {
                                                     var key = (AxisId) (i + 1);
                                                     var motor = new MotorRentator(this, key);
                                                     _motors.TryAdd(key, motor);
                                                 }
                                             }
                                             else
                                             {
                                                 Log.Error(SerialNumber + ": GetAxisCount failed");
                                             }
                                         };
                 cmdCount.Execute(transport);

                 // If GetAxisCount failed and no motors were added, this loop has nothing to
                 // query.
                 foreach (var motorBase in Motors.Values)
                 {
                     var m = motorBase;
                     var cfgCmd = new GetConfigCommand(m.AxisId);
                     cfgCmd.Executed += (sender, args) =>
                                            {
                                                if (args.IsExecutedOk)
                                                {
                                                    // Every entry added above is a MotorRentator, which
                                                    // makes the cast hold for motors created here; the
                                                    // sender cast exposes the reply Buffer.
                                                    ParseConfig(args, (AbstractMotorCommand)sender, (MotorRentator)m);
                                                }
                                                else
                                                {
                                                    Log.Error(String.Format("{0}.{1}: GetConfig failed", SerialNumber, m.AxisId));
                                                }
                                            };
                     cfgCmd.Execute(transport);

                     var stsCmd = new GetStatusCommand(m.AxisId);
                     stsCmd.Executed += (sender, args) =>
                                            {
                                                if (args.IsExecutedOk)
                                                {
                                                    ParseStatus(args, (AbstractMotorCommand)sender, (MotorRentator)m);
                                                }
                                                else
                                                {
                                                    Log.Error(String.Format("{0}.{1}: GetStatus failed", SerialNumber, m.AxisId));
                                                }
                                            };
                     stsCmd.Execute(transport);
                 }                
            });

        }



        /// <summary>
        /// Polls every axis in turn, then the optional board-level readings, all inside one
        /// ExecuteWithDevice call.
        /// </summary>
        internal override void UpdateState()
        {
            ExecuteWithDevice(transport =>
                                  {
                                      foreach (var motorBase in Motors.Values)
                                      {
                                          var m = motorBase;
                                          var stsCmd = new GetStatusCommand(m.AxisId);
                                          stsCmd.Executed += (sender, args) =>
                                                                 {
                                                                     if (args.IsExecutedOk)
                                                                     {
                                                                         ParseStatus(args,
                                                                                     (AbstractMotorCommand)sender,
                                                                                     (MotorRentator)m);
                                                                     }
                                                                     else
                                                                     {
                                                                         Log.Error(
                                                                             String.Format(
                                                                                 "{0}.{1}: GetStatus failed",
                                                                                 SerialNumber, m.AxisId));
                                                                     }
                                                                 };
                                          stsCmd.Execute(transport);
                                      }                                      

                                      if (IsGetVoltageSupported)
                                      {
                                          var voltageCmd = new GetVoltageCommand();
                                          voltageCmd.Executed += (sender, args) =>
                                              {
                                                  if (args.IsExecutedOk)
                                                  {
                                                      // Two 32-bit values at offsets 1 and 5, scaled by
                                                      // 1/10000 and rounded to one decimal: 123456 becomes
                                                      // 12.3 V.
                                                      var pwrV = BitConverter.ToInt32(voltageCmd.Buffer, 1);
                                                      var usbV = BitConverter.ToInt32(voltageCmd.Buffer, 5);

                                                      PowerVoltage = (float)Math.Round(pwrV / 10000.0, 1, MidpointRounding.AwayFromZero);
                                                      UsbVoltage = (float)Math.Round(usbV / 10000.0, 1, MidpointRounding.AwayFromZero);
                                                  }
                                                  else
                                                  {
                                                      Log.Error(SerialNumber + ": GetVoltage failed");
                                                  }
                                              };
                                          voltageCmd.Execute(transport);
                                          // Checked after Execute whatever the handler did; once
                                          // cleared, nothing shown here sets the flag back to
                                          // true.
                                          if (voltageCmd.ExecStatus == CmdExecStatus.InvalidCmd)
                                          {
                                              IsGetVoltageSupported = false;
                                          }
                                      }

                                      if (IsExt5VSupported)
                                      {
                                          var ext5VCmd = new GetExt5VCommand();
                                          ext5VCmd.Executed += (sender, args) =>
                                          {
                                              if (args.IsExecutedOk)
                                              {
                                                  // Any nonzero byte 1 counts as enabled.
                                                  Ext5V = ext5VCmd.Buffer[1] != 0;

                                              }
                                              else
                                              {
                                                  Log.Error(SerialNumber + ": GetExt5V failed");
                                              }
                                          };
                                          ext5VCmd.Execute(transport);

                                          if (ext5VCmd.ExecStatus == CmdExecStatus.InvalidCmd)
                                          {
                                              IsExt5VSupported = false;
                                          }
                                      }
                                  });
        }

        public bool IsExt5VSupported { get; set; }
        public bool IsGetVoltageSupported { get; set; }




        /// <summary>
        /// Builds a relative forward move of steps for the axis; steps is reinterpreted as uint for
        /// the command.
        /// </summary>
        public override void MoveForward(AxisId axisId, int steps, int speed)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(string.Format("MoveForward, SN = {0}, ChnId = {1}, steps = {2}", BoardName, Motors[axisId].Name, steps));
            }

            var cmd = new MoveFwCommand((uint)steps, axisId);
            ExecuteWithDevice(transport =>
                                  {
                                      cmd.Execute(transport);
                                  });
        }

        public override void MoveBackward(AxisId axisId, int steps, int speed)
        {
             if (Log.IsDebugEnabled)
             {
                 Log.Debug(string.Format("MoveBackward, SN = {0}, ChnId = {1}, steps = {2}", BoardName, Motors[axisId].Name, steps));
             }
            var cmd = new MoveBwCommand((uint) steps, axisId);
            ExecuteWithDevice(transport => { cmd.Execute(transport); });
        }

        /// <summary>
        /// Returns the command's IsExecutedOk as it stands after ExecuteWithDevice returns.
        /// </summary>
        public override bool Stop(AxisId axisId)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Stop, SN = " + BoardName + ", ChnId = " + Motors[axisId].Name);
            }
            var cmd = new StopCommand(axisId);
            ExecuteWithDevice(transport => { cmd.Execute(transport); });
            return cmd.IsExecutedOk;
        }



        /// <summary>
        /// Homing is done by sending ResetPosCommand, which is why the log text says Reset.
        /// </summary>
        public override void FindHome(AxisId axisId)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Reset, SN = " + BoardName + ", ChnId = " + Motors[axisId].Name);
            }
            ExecuteWithDevice(transport => new ResetPosCommand(axisId).Execute(transport));
        }

        public override void EnterBootloader()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("EnterBootLoader, SN = " + SerialNumber + ", " + BoardName);
            }
            var cmd = new EnterBootloaderCommand();
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }

        public override void SetGpioMode(byte inOutMask)
        {
            var cmd = new SetGpioModeCommand(inOutMask);
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }

        /// <summary>
        /// Returns 0 when the command fails, which cannot be told apart from a real all-zero mode
        /// mask.
        /// </summary>
        public override byte GetGpioMode()
        {
            byte res = 0;
            var cmd = new GetGpioModeCommand();
            cmd.Executed += (sender, args) =>
                                {
                                    if (args.IsExecutedOk)
                                    {
                                        res = cmd.Buffer[1];
                                    }
                                };
            ExecuteWithDevice(transport => cmd.Execute(transport));
            return res;
        }

        public override void WriteGpio(byte mask, byte bits)
        {
            var cmd = new WriteGpioCommand(mask, bits);
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }

        /// <summary>
        /// As in GetGpioMode, a failed read yields 0, the same value as all inputs low.
        /// </summary>
        public override byte ReadGpio()
        {
            byte res = 0;
            var cmd = new ReadGpioCommand();
            cmd.Executed += (sender, args) =>
                                {
                                    if (args.IsExecutedOk)
                                    {
                                        res = cmd.Buffer[1];
                                    }
                                };
            ExecuteWithDevice(transport => cmd.Execute(transport));
            return res;
        }

        public void ToggleGpio(byte mask)
        {
            var cmd = new ToggleGpioCommand(mask);
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }

        public override void SetExt5V(bool onOrOff)
        {
            var cmd = new SetExt5VCommand(onOrOff);
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }


        /// <summary>
        /// Returns the cached Ext5V, so a failed query returns the last known state rather than an
        /// error.
        /// </summary>
        public override bool GetExt5V()
        {
            var ext5VCmd = new GetExt5VCommand();
            ext5VCmd.Executed += (sender, args) =>
            {
                if (args.IsExecutedOk)
                {
                    Ext5V = ext5VCmd.Buffer[1] != 0;
                }
            };
            ExecuteWithDevice(transport => ext5VCmd.Execute(transport));
            return Ext5V;
        }

        /// <summary>
        /// The cached BoardId changes only on success and is cut to 24 characters to match what
        /// GetId reads back; a 30-character id keeps its first 24.
        /// </summary>
        public override void SetBoardId(string id)
        {
            var cmd = new SetIdCommand(id, this);
            cmd.Executed += (sender, args) =>
            {
                if (args.IsExecutedOk)
                {                    
                    BoardId = id.Length <= 24 ? id : id.Substring(0, 24);
                }
            };
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }

        /// <summary>
        /// Sent with SetGroupCommand; the cached BoardName is truncated to 24 characters like
        /// BoardId.
        /// </summary>
        public override void SetBoardName(string name)
        {
            var cmd = new SetGroupCommand(name, this);
            cmd.Executed += (sender, args) =>
            {
                if (args.IsExecutedOk)
                {                    
                    BoardName = name.Length <= 24 ? name : name.Substring(0, 24);
                }
            };
            ExecuteWithDevice(transport => cmd.Execute(transport));
        }

        /// <summary>
        /// Takes no axis, so one call covers the whole board; MotorRentator.SaveConfig forwards
        /// here.
        /// </summary>
        public override void SaveConfig()
        {
            ExecuteWithDevice(transport => new SaveConfigCommand().Execute(transport));
        }




        /// <summary>
        /// Hands the reply buffer to the motor for decoding, and only when the command succeeded.
        /// </summary>
        private void ParseConfig(MotorCommandExecutedEventArgs args, AbstractMotorCommand sender, MotorRentator motor)
        {
            if (args.IsExecutedOk)
            {
                motor.ParseConfig(sender.Buffer);
            }
        }

        /// <summary>
        /// Same guard as ParseConfig; the motor decodes the buffer and updates its State and
        /// CurrentPosition.
        /// </summary>
        private void ParseStatus(MotorCommandExecutedEventArgs args, AbstractMotorCommand sender,
                                 MotorRentator motor)
        {
            if (args.IsExecutedOk)
            {
                motor.ParseStatus(sender.Buffer);
            }
        }
    }
}
