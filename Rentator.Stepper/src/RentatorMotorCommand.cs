using System;
using System.Collections.Concurrent;
using Common.Logging;

namespace Rentator.Stepper
{
    /// <summary>
    /// A 5SMDC command: SendData writes the opcode and fields, Execute frames them, sends them and
    /// reads the one reply frame.
    /// </summary>
    internal abstract class RentatorMotorCommand : AbstractMotorCommand
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // A port is not kept to one opener here as it is on Windows: one request and its reply at
        // a time per port, whichever transport of this process sends it (the manager's probe, a
        // board).
        private static readonly ConcurrentDictionary<string, object> PortLocks = new ConcurrentDictionary<string, object>();

        public override bool Execute(SerialTransport transport)
        {
            try
            {
                var t = new Sm5DcTransport { Transport = transport };
                if (transport == null || !transport.CheckAndOpen())
                {
                    TransportStatus = TransportReadStatus.NoConnection;
                }
                else
                {
                    lock (PortLocks.GetOrAdd(transport.PortName, name => new object()))
                    {
                        t.Prepare();
                        SendData(t);
                        byte[] reply = null;
                        TransportStatus = t.Finish() ? t.ReadReply(out reply) : TransportReadStatus.NoConnection;
                        Buffer = reply;
                    }
                }

                // A reply that never came says nothing about the opcode, so it must not read as
                // InvalidCmd.
                ExecStatus = TransportStatus == TransportReadStatus.Ok ? (CmdExecStatus)Buffer[0] : CmdExecStatus.NotPerformed;
                IsExecutedOk = TransportStatus == TransportReadStatus.Ok && ExecStatus == CmdExecStatus.Ok;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                IsExecutedOk = false;
            }

            OnExecuted(IsExecutedOk);
            return IsExecutedOk;
        }

        protected abstract void SendData(Sm5DcTransport t);
    }
}
