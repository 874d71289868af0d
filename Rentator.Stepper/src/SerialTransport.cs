/*
 * Wraps one SerialPort behind a single lock, so each write, read and buffer clear runs whole on
 * one thread at a time. Each of these first calls CheckAndOpen, which opens the port lazily at
 * 115200 8N1 when its name is listed in UsbDeviceWatcher.ComPorts, and closes it when the name
 * disappears. Reads wait for data through an AutoResetEvent set by the DataReceived handler,
 * checking BytesToRead after each short wait, for about 200 ms. Changing PortName closes the
 * current port, so the next call reopens it under the new name. String writes and line reads throw
 * on failure, while byte writes and packet reads return false.
 */
using System;
using System.IO.Ports;
using System.Linq;
using Common.Logging;

namespace Rentator.Stepper
{
    public class SerialTransport
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private const int PortSpeed = 115200;
        /// <summary>
        /// Becomes ReadTimeout, so ReadLine gives up after 200 ms without a newline.
        /// </summary>
        private const int PacketWait = 200;

        private string _portName;
        /// <summary>
        /// Result of the last CheckAndOpen, also cleared by Disconnect; IsConnected reads it
        /// without taking the lock.
        /// </summary>
        private bool _isConnected;
        private SerialPort _port = new SerialPort();
        /// <summary>
        /// Auto-reset, so a signal left from earlier data can end the next wait at once, which is
        /// why WaitData rechecks BytesToRead after every wake.
        /// </summary>
        private readonly System.Threading.AutoResetEvent _dataReceived = new System.Threading.AutoResetEvent(false);
        private readonly object _sync = new object();

        public SerialTransport(string port)
        {
            // The field starts as null, so this always runs the setter; the fresh port is not
            // open, and Disconnect does nothing.
            PortName = port?.Trim() ?? "";
        }

        public string PortName
        {
            get { lock (_sync) { return _portName; } }
            set
            {
                lock (_sync)
                {
                    if (_portName == value)
                        return;

                    _portName = value?.Trim() ?? "";

                    try
                    {
                        // Closing here makes the next CheckAndOpen open the port under the new
                        // name.
                        Disconnect();
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(ex);
                    }
                }
            }
        }

        public bool IsConnected => _isConnected;

        public void WriteLine(string data)
        {
            lock (_sync)
            {
                // Unlike the byte overloads, the string writes throw when the port cannot be
                // opened, and rethrow write errors after logging them.
                if (!CheckAndOpen())
                    throw new ApplicationException("No connection");

                try
                {
                    _port.WriteLine(data);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    throw;
                }
            }
        }

        public void Write(string data)
        {
            lock (_sync)
            {
                if (!CheckAndOpen())
                    throw new ApplicationException("No connection");

                try
                {
                    _port.Write(data);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    throw;
                }
            }
        }

        public bool Write(byte[] data)
        {
            lock (_sync)
            {
                // No connection, a null array or a port error all come back as false, and the last
                // two are logged.
                if (!CheckAndOpen())
                    return false;

                try
                {
                    _port.Write(data, 0, data.Length);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    return false;
                }
            }
        }

        public bool Write(byte[] data, int index, int length)
        {
            lock (_sync)
            {
                if (!CheckAndOpen())
                    return false;

                try
                {
                    _port.Write(data, index, length);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    return false;
                }
            }
        }

        public bool ReadPacket(byte[] data, int index, int length)
        {
            lock (_sync)
            {
                if (!CheckAndOpen())
                    return false;

                try
                {
                    // Waits until the whole packet is buffered, so Read does not come up short on
                    // a slow line; a short read still returns false.
                    if (!WaitData(length))
                        return false;

                    return _port.Read(data, index, length) == length;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    return false;
                }
            }
        }

        public bool Connect()
        {
            lock (_sync)
            {
                if (!CheckAndOpen())
                {
                    return false;
                }

                return true;
            }
        }

        public void Disconnect()
        {
            lock (_sync)
            {
                try
                {
                    // Only an open port is torn down; a closed one keeps its object and its flag.
                    if (_port != null && _port.IsOpen)
                    {
                        _port.DataReceived -= OnDataReceived;
                        _port.Close();
                        _port.Dispose();
                        // Nulling the field makes CheckAndOpen build a new SerialPort on its next
                        // call.
                        _port = null;
                        _isConnected = false;
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn(ex);
                }
            }
        }

        public bool ReadLine(out string data)
        {
            lock (_sync)
            {
                data = null;
                if (!CheckAndOpen())
                    return false;
                
                try
                {
                    // Only one byte is awaited; ReadLine then blocks until CRLF or the 200 ms
                    // ReadTimeout, and that TimeoutException is logged and rethrown too.
                    if (!WaitData(1))
                        throw new TimeoutException();

                    data = _port.ReadLine();
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    throw;
                }
            }
        }

        public bool Read(out string data)
        {
            lock (_sync)
            {
                data = null;
                if (!CheckAndOpen())
                    return false;
                
                try
                {
                    if (!WaitData(1))
                        throw new TimeoutException();
                    
                    // Returns whatever is buffered, which may be only part of a message.
                    data = _port.ReadExisting();
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    throw;
                }
            }
        }

        public void ClearBuffers()
        {
            lock (_sync)
            {
                if (!CheckAndOpen()) return;
                try
                {
                    _port.DiscardInBuffer();
                    _port.DiscardOutBuffer();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        public bool CheckAndOpen()
        {
            lock (_sync)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(PortName))
                        return false;

                    if (_port == null)
                        _port = new SerialPort();

                    // The port is usable only while its name appears in UsbDeviceWatcher.ComPorts.
                    // If it is still open but no longer listed, it is closed here; an unlisted
                    // port returns false and clears the connected flag.
                    bool isListed = UsbDeviceWatcher.ComPorts.Any(x => x == PortName);
                    if (_port.IsOpen && !isListed)
                    {
                        Disconnect();
                    }

                    // Returning here is also needed because Disconnect may have just set _port to
                    // null.
                    if (!isListed)
                    {
                        _isConnected = false;
                        return false;
                    }

                    if (!_port.IsOpen)
                    {
                        // Open either returns true or throws; a port held elsewhere throws
                        // UnauthorizedAccessException, which ends in the catch below.
                        if (!Open(PortName))
                            return false;
                    }

                    _isConnected = true;
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    _isConnected = false;
                    return false;
                }
                catch (Exception)
                {
                    _isConnected = false;
                    return false;
                }
            }
        }

        private bool Open(string portName)
        {
            _port.PortName = portName;
            _port.BaudRate = PortSpeed;
            _port.Parity = Parity.None;
            _port.DataBits = 8;
            _port.StopBits = StopBits.One;
            _port.DtrEnable = false;
            _port.RtsEnable = false;
            _port.Handshake = Handshake.None;
            _port.Encoding = System.Text.Encoding.ASCII;
            _port.NewLine = "\r\n";

            _port.ReadTimeout = PacketWait;
            _port.Open();
            // The handler is attached only after Open succeeds, and Disconnect removes it before
            // closing.
            _port.DataReceived += OnDataReceived;

            return true;
        }

        private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            _dataReceived.Set();
        }

        /// <summary>
        /// Called by the read methods while they hold the lock, and it takes no lock itself. A
        /// count of zero or less is met at once by the check below, so the threshold is only ever
        /// set to one or more.
        /// </summary>
        public bool WaitData(int bytesCount)
        {
            try
            {
                if (_port == null || !_port.IsOpen)
                    return false;

                if (_port.BytesToRead >= bytesCount)
                    return true;

                // DataReceived is raised once this many bytes are buffered, which wakes the wait
                // loop early. Mono has neither (the setter throws), so there the loop only polls.
                if (Type.GetType("Mono.Runtime") == null)
                    _port.ReceivedBytesThreshold = bytesCount;
                // Twenty waits of 10 ms give up after about 200 ms without enough data.
                return WaitData(10, 20, bytesCount);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        private bool WaitData(int ms, int tryCount, int bytesCount)
        {
            try
            {
                if (_port == null || !_port.IsOpen)
                    return false;

                if (_port.BytesToRead >= bytesCount)
                    return true;

                int tries = 0;
                do
                {
                    // The return value is ignored, because a timeout and a signal both lead to the
                    // same byte check.
                    _dataReceived.WaitOne(ms);

                    // Checked again after each wait, so a port closed meanwhile ends the wait with
                    // false.
                    if (_port == null || !_port.IsOpen)
                        return false;

                    if (_port.BytesToRead >= bytesCount)
                        break;

                    tries++;
                }
                while (tries != tryCount);

                return _port.BytesToRead >= bytesCount;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
    }
}
