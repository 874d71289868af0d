using System;

namespace Rentator.Stepper
{
    /// <summary>
    /// One request to a board and its reply. Executed is raised on every path, with the command as
    /// sender, before Execute returns.
    /// </summary>
    public abstract class AbstractMotorCommand
    {
        public event EventHandler<MotorCommandExecutedEventArgs> Executed;

        /// <summary>
        /// The reply payload; Buffer[0] is the board's status byte.
        /// </summary>
        public byte[] Buffer { get; protected set; }

        public bool IsExecutedOk { get; protected set; }

        public CmdExecStatus ExecStatus { get; protected set; }

        public TransportReadStatus TransportStatus { get; protected set; }

        public abstract bool Execute(SerialTransport transport);

        protected void OnExecuted(bool isExecutedOk)
        {
            Executed?.Invoke(this, new MotorCommandExecutedEventArgs(isExecutedOk));
        }
    }

    public class MotorCommandExecutedEventArgs : EventArgs
    {
        public MotorCommandExecutedEventArgs(bool isExecutedOk)
        {
            IsExecutedOk = isExecutedOk;
        }

        public bool IsExecutedOk { get; private set; }
    }
}
