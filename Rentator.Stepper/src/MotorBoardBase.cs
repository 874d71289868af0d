using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Common.Logging;

namespace Rentator.Stepper
{
    /// <summary>
    /// A board on one USB serial port, known by its serial number. All I/O goes through
    /// ExecuteWithDevice, one session at a time.
    /// </summary>
    public abstract class MotorBoardBase : INotifyPropertyChanged
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly object _deviceLock = new object();
        private readonly SerialTransport _transport;
        private float _powerVoltage;
        private float _usbVoltage;
        private bool _ext5V;
        private bool _isOnline;

        protected ConcurrentDictionary<AxisId, MotorBase> _motors = new ConcurrentDictionary<AxisId, MotorBase>();

        protected MotorBoardBase(MotorBoardManager boardManager, string serialNumber)
        {
            SerialNumber = serialNumber;
            _transport = new SerialTransport(UsbDeviceWatcher.ComPorts.FirstOrDefault(p => UsbDeviceWatcher.GetSerialNumber(p) == serialNumber));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string SerialNumber { get; private set; }

        public string BoardId { get; set; }

        public string BoardName { get; set; }

        public ushort MajorVersion { get; protected set; }

        public ushort MinorVersion { get; protected set; }

        public IReadOnlyDictionary<AxisId, MotorBase> Motors => _motors;

        public int MotorCount => _motors.Count;

        /// <summary>
        /// Set by the UI on the selected board; the manager polls only the active board.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// False once the port can no longer be opened; the motors go offline with the board.
        /// </summary>
        public bool IsOnline
        {
            get { return _isOnline; }
            internal set
            {
                _isOnline = value;
                if (!value)
                {
                    foreach (var motor in _motors.Values)
                        motor.IsOnline = false;
                }
            }
        }

        public float PowerVoltage
        {
            get { return _powerVoltage; }
            protected set { SetField(ref _powerVoltage, value, nameof(PowerVoltage)); }
        }

        public float UsbVoltage
        {
            get { return _usbVoltage; }
            protected set { SetField(ref _usbVoltage, value, nameof(UsbVoltage)); }
        }

        public bool Ext5V
        {
            get { return _ext5V; }
            protected set { SetField(ref _ext5V, value, nameof(Ext5V)); }
        }

        /// <summary>
        /// Reads the board data, then polls once. Called by the board's constructor.
        /// </summary>
        protected void Init()
        {
            GetBoardData();
            UpdateState();
        }

        protected abstract void GetBoardData();

        internal abstract void UpdateState();

        /// <summary>
        /// Runs one device session under this board's lock. What the action throws is logged and
        /// swallowed; a port that cannot be opened marks the board offline.
        /// </summary>
        public void ExecuteWithDevice(Action<SerialTransport> action)
        {
            lock (_deviceLock)
            {
                try
                {
                    if (_transport.CheckAndOpen())
                        action(_transport);
                }
                catch (Exception ex)
                {
                    Log.Error(SerialNumber, ex);
                }

                IsOnline = _transport.CheckAndOpen();
            }
        }

        public abstract void MoveForward(AxisId axisId, int steps, int speed);

        public abstract void MoveBackward(AxisId axisId, int steps, int speed);

        public abstract bool Stop(AxisId axisId);

        public abstract void FindHome(AxisId axisId);

        public abstract void EnterBootloader();

        public abstract void SetGpioMode(byte inOutMask);

        public abstract byte GetGpioMode();

        public abstract void WriteGpio(byte mask, byte bits);

        public abstract byte ReadGpio();

        public abstract void SetExt5V(bool onOrOff);

        public abstract bool GetExt5V();

        public abstract void SetBoardId(string id);

        public abstract void SetBoardName(string name);

        public abstract void SaveConfig();

        private void SetField<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
