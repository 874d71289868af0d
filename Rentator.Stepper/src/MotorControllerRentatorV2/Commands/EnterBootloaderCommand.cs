/*
 * Overrides Execute to send a single command byte with no body, and reports the outcome through
 * IsExecutedOk and OnExecuted.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class EnterBootloaderCommand : RentatorMotorCommand
    {
        /// <summary>
        /// Returns false only for a null transport, a failed open or a failed Finish. An exception
        /// sets IsExecutedOk to false but still returns true. OnExecuted sits in finally, so it
        /// fires on every path, including the early returns.
        /// </summary>
        public override bool Execute(SerialTransport transport)
        {
            try
            {
                if (transport == null || !transport.CheckAndOpen())
                {
                    IsExecutedOk = false;
                    return false;
                }

                var t = new Sm5DcTransport { Transport = transport };
                t.Prepare();
                t.SendByte((byte)Cmd.EnterBootloader);
                if (!t.Finish())
                {
                    IsExecutedOk = false;
                    return false;
                }
                IsExecutedOk = true;
            }
            catch
            {
                IsExecutedOk = false;
            }
            finally
            {
                OnExecuted(IsExecutedOk);
            }
            return true;
        }

        /// <summary>
        /// Empty because Execute writes the command byte itself.
        /// </summary>
        protected override void SendData(Sm5DcTransport t)
        {
        }
    }
}
