/*
 * Sends the single command byte that switches the board into its bootloader, opening the transport
 * first if needed. It reports through IsExecutedOk and the Executed event.
 */
using System;

namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class EnterBootloaderCommand : RentatorMotorCommand
    {
        public override bool Execute(SerialTransport transport)
        {
            try
            {
                // A null transport or one that cannot be opened fails at once, and the finally
                // block still raises Executed with false.
                if (transport == null || !transport.CheckAndOpen())
                {
                    return IsExecutedOk = false;
                }
                // Prepare, the command byte and Finish must run in this order; a false result from
                // Finish marks the command as failed.
                var t = new Sm5DcTransport {Transport = transport};
                t.Prepare();
                t.SendByte((byte)Cmd.EnterBootloader);
                if (!t.Finish())
                {
                    return IsExecutedOk = false;
                }
                return IsExecutedOk = true;
            }
            catch (Exception)
            {
                return IsExecutedOk = false;
            }
            finally
            {
                // Runs on every path, including a caught exception, so subscribers always get
                // exactly one result.
                OnExecuted(IsExecutedOk);
            }
        }

        /// <summary>
        /// Left empty because Execute writes the command byte itself and never calls SendData.
        /// </summary>
        protected override void SendData(Sm5DcTransport t)
        {
        }
    }
}
