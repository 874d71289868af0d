/*
 * Runs GetVersionCommand over SerialTransport against a socat pty pair whose far end a background
 * thread answers with a fixed reply, checking that each wrong or missing reply fails the command
 * with the matching TransportReadStatus and raises Executed exactly once. A second test gives
 * bootloader commands of both controller versions no transport and expects the same single failed
 * Executed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Rentator.Stepper;
using Rentator.Stepper.MotorControllerRentatorV2.Commands;
using Xunit;

namespace Rentator.Tests
{
    /// <summary>
    /// Frame rules of the serial link, on a bare pty pair whose far end the test answers itself.
    /// </summary>
    public class FrameTests
    {
        /// <summary>
        /// The four replies should read as a bad CRC, a bad header, an empty payload and, with
        /// nothing sent, a timeout.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0xA5, 0x01, 0x00, 0x00, 0x21 }, TransportReadStatus.InvalidCrc)]
        [InlineData(new byte[] { 0x5A, 0x01, 0x00, 0x00, 0x20 }, TransportReadStatus.InvalidHeader)]
        [InlineData(new byte[] { 0xA5, 0x00 }, TransportReadStatus.EmptyPayload)]
        [InlineData(new byte[0], TransportReadStatus.Timeout)]
        public void BadReplyFailsTheCommandAndStillRaisesExecuted(byte[] reply, TransportReadStatus expected)
        {
            // Each run links a free port name and a matching /tmp path to the two ends, so
            // separate runs do not share a pty.
            var port = BoardFixture.FreePortName();
            var far = "/tmp/rentator-far-" + Path.GetFileName(port);
            var socat = Process.Start("socat", $"pty,link={port},raw,echo=0 pty,link={far},raw,echo=0");
            try
            {
                // socat makes the links after it starts, so both paths must exist before they are
                // opened.
                BoardFixture.WaitFor(() => File.Exists(port) && File.Exists(far));
                // Separate streams: Mono's FileStream writes its read buffer back out on a tty.
                using (var input = new FileStream(far, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                using (var output = new FileStream(far, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    // A background thread, so an answerer blocked on the pty cannot keep the test
                    // process alive.
                    new Thread(() => Answer(input, output, reply)) { IsBackground = true }.Start();
                    var cmd = new GetVersionCommand();
                    var raised = 0;
                    cmd.Executed += (sender, e) =>
                    {
                        Assert.Same(cmd, sender);
                        Assert.False(e.IsExecutedOk);
                        raised++;
                    };

                    // Execute must return false after the handler has run once with this command
                    // as sender, and the status must name the reply fault, not an invalid command.
                    Assert.False(cmd.Execute(new SerialTransport(port)));
                    Assert.Equal(1, raised);
                    Assert.Equal(expected, cmd.TransportStatus);
                    Assert.NotEqual(CmdExecStatus.InvalidCmd, cmd.ExecStatus);
                }
            }
            finally
            {
                BoardFixture.Stop(socat);
            }
        }

        [Fact]
        public void BootloaderRequestWithoutATransportRaisesExecutedOnce()
        {
            // Each command gets its own result list, so each must raise Executed exactly once,
            // with false.
            foreach (var cmd in new RentatorMotorCommand[] { new Stepper.MotorControllerRentatorV1.Commands.EnterBootloaderCommand(), new EnterBootloaderCommand() })
            {
                var results = new System.Collections.Generic.List<bool>();
                cmd.Executed += (sender, e) => results.Add(e.IsExecutedOk);
                Assert.False(cmd.Execute(null));
                Assert.Equal(new[] { false }, results);
            }
        }

        /// <summary>
        /// Answers every request frame with the given bytes until the pty closes.
        /// </summary>
        private static void Answer(Stream input, Stream output, byte[] reply)
        {
            // A request is taken as 0xA5, a length byte and length + 2 more bytes, all skipped;
            // one reply is written per request. Any read or write failure, such as the pty closing
            // when socat stops, ends the thread quietly.
            try
            {
                while (true)
                {
                    if (input.ReadByte() != 0xA5)
                        continue;
                    var length = input.ReadByte();
                    for (var i = 0; i < length + 2; i++)
                        input.ReadByte();
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
