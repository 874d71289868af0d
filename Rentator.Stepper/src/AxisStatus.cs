/*
 * Holds the live state of one motor axis for UI binding. Board.AxisCount creates one instance per
 * axis with AxisIdx set, and each Board.UpdateState poll writes the flag properties through
 * Board.ParseStatus and then Pos. The InternalsVisibleTo attributes below let that Modbus assembly
 * and the tests reach the internal setters. Every setter stores a changed value and queues a
 * notification on the first open form. The four fault setters also announce the derived
 * IsHardwareOk and LastErrorText.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Rentator.Modbus")]
[assembly: InternalsVisibleTo("Rentator.Tests")]

namespace Rentator.Stepper
{
    /// <summary>
    /// State of one axis as decoded from the board's status flags. Setters are internal, so code
    /// outside this assembly can only read the values and watch for change notifications.
    /// </summary>
    public class AxisStatus : INotifyPropertyChanged
    {
        /// <summary>
        /// Equals the entry's index in Board.Status, because Board appends new entries with the
        /// current count plus the loop offset. For example, growing from 2 to 4 axes creates
        /// indices 2 and 3.
        /// </summary>
        private int _axisIdx;
        /// <summary>
        /// A signed 32-bit value built from two registers, so a high word 0xFFFF with a low word
        /// 0xFFF6 gives -10.
        /// </summary>
        private int _pos;
        /// <summary>
        /// Both directions are rewritten on every poll from status bits 0x0800 and 0x1000. Until
        /// the first poll they hold the enum's default.
        /// </summary>
        private MoveDirection _lastMoveDirection;
        private MoveDirection _switchRollDirection;
        private ushort _electricalPosition;
        private ushort _stgValue;
        private float _calibrPos;


        /// <summary>
        /// Status bits in ParseStatus: 0x0001 online, 0x0002 over-current, 0x0004 under-voltage,
        /// 0x0008 overheat, 0x0010 moving, 0x0020 motor on, 0x0040 to 0x0100 signals A to C, 0x0200
        /// homing required, 0x0400 stop triggered.
        /// </summary>
        private bool _isOnline;
        private bool _isOverCurrent;
        private bool _isUnderVoltage;
        private bool _isOverHeat;
        private bool _isMoving;
        private bool _isMotorOn;
        private bool _isSignalA;
        private bool _isSignalB;
        private bool _isSignalC;
        private bool _isHomingRequired;
        private bool _isStopTriggered;
        /// <summary>
        /// Filled from bit 0x2000 through IsRefSearch, while _isOpenLoad takes bit 0x4000.
        /// </summary>
        private bool _isResetting;
        private bool _isOpenLoad;

        /// <summary>
        /// When raised, handlers run on the thread that owns Application.OpenForms[0], not on the
        /// thread that changed the value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public int AxisIdx { get => _axisIdx;
            internal set
            {
                // An equal value raises nothing, so re-applying an unchanged poll sends no UI
                // notifications. Every setter below follows the same rule.
                if (_axisIdx == value)
                    return;
                _axisIdx = value;
                OnPropertyChanged(nameof(AxisIdx));
            }
        }



        /// <summary>
        /// A fault flag only counts while the axis is online. An offline axis is never reported as
        /// OK.
        /// </summary>
        public bool IsHardwareOk => IsOnline && !IsOverCurrent && !IsOverHeat && !IsUnderVoltage;

        public bool IsOnline { get => _isOnline;
            internal set
            {
                if (_isOnline == value)
                    return;
                _isOnline = value;
                OnPropertyChanged(nameof(IsOnline));
                // IsHardwareOk and LastErrorText are derived from this flag, so both are
                // re-announced. The three fault setters below do the same.
                OnPropertyChanged(nameof(IsHardwareOk));
                OnPropertyChanged(nameof(LastErrorText));
            }
        }

        /// <summary>
        /// When several fault bits change in one poll, IsHardwareOk and LastErrorText are queued
        /// once per changed flag. Three changed faults give three notifications for each derived
        /// property.
        /// </summary>
        public bool IsOverCurrent
        {
            get => _isOverCurrent;
            internal set
            {
                if (_isOverCurrent == value)
                    return;
                _isOverCurrent = value;
                OnPropertyChanged(nameof(IsOverCurrent));
                OnPropertyChanged(nameof(IsHardwareOk));
                OnPropertyChanged(nameof(LastErrorText));
            }
        }

        public bool IsUnderVoltage
        {
            get => _isUnderVoltage;
            internal set
            {
                if (_isUnderVoltage == value)
                    return;
                _isUnderVoltage = value;
                OnPropertyChanged(nameof(IsUnderVoltage));
                OnPropertyChanged(nameof(IsHardwareOk));
                OnPropertyChanged(nameof(LastErrorText));
            }
        }

        public bool IsOverHeat
        {
            get => _isOverHeat;
            internal set
            {
                if (_isOverHeat == value)
                    return;
                _isOverHeat = value;
                OnPropertyChanged(nameof(IsOverHeat));
                OnPropertyChanged(nameof(IsHardwareOk));
                OnPropertyChanged(nameof(LastErrorText));
            }
        }

        /// <summary>
        /// IsMoving and the setters after it have no derived properties, so each change queues
        /// exactly one notification.
        /// </summary>
        public bool IsMoving
        {
            get => _isMoving;
            internal set
            {
                if (_isMoving == value)
                    return;
                _isMoving = value;
                OnPropertyChanged(nameof(IsMoving));
            }
        }

        public bool IsMotorOn
        {
            get => _isMotorOn;
            internal set
            {
                if (_isMotorOn == value)
                    return;
                _isMotorOn = value;
                OnPropertyChanged(nameof(IsMotorOn));
            }
        }

        public bool IsSignalA
        {
            get => _isSignalA;
            internal set
            {
                if (_isSignalA == value)
                    return;
                _isSignalA = value;
                OnPropertyChanged(nameof(IsSignalA));
            }
        }

        public bool IsSignalB
        {
            get => _isSignalB;
            internal set
            {
                if (_isSignalB == value)
                    return;
                _isSignalB = value;
                OnPropertyChanged(nameof(IsSignalB));
            }
        }

        public bool IsSignalC
        {
            get => _isSignalC;
            internal set
            {
                if (_isSignalC == value)
                    return;
                _isSignalC = value;
                OnPropertyChanged(nameof(IsSignalC));
            }
        }

        public bool IsHomingRequired
        {
            get => _isHomingRequired;
            internal set
            {
                if (_isHomingRequired == value)
                    return;
                _isHomingRequired = value;
                OnPropertyChanged(nameof(IsHomingRequired));
            }
        }

        public bool IsStopTriggered
        {
            get => _isStopTriggered;
            internal set
            {
                if (_isStopTriggered == value)
                    return;
                _isStopTriggered = value;
                OnPropertyChanged(nameof(IsStopTriggered));
            }
        }

        /// <summary>
        /// Enum values are compared, so a poll that reports the same direction again raises
        /// nothing.
        /// </summary>
        public MoveDirection LastMoveDirection
        {
            get => _lastMoveDirection;
            internal set
            {
                if (_lastMoveDirection == value)
                    return;
                _lastMoveDirection = value;
                OnPropertyChanged(nameof(LastMoveDirection));
            }
        }

        public MoveDirection SwitchRollDirection
        {
            get => _switchRollDirection;
            internal set
            {
                if (_switchRollDirection == value)
                    return;
                _switchRollDirection = value;
                OnPropertyChanged(nameof(SwitchRollDirection));
            }
        }

        /// <summary>
        /// UpdateState sets this after ParseStatus, so its notification is queued behind any flag
        /// notifications from the same poll.
        /// </summary>
        public int Pos
        {
            get => _pos;
            internal set
            {
                if (_pos == value)
                    return;
                _pos = value;
                OnPropertyChanged(nameof(Pos));
            }
        }

        public ushort ElectricalPosition
        {
            get => _electricalPosition;
            internal set
            {
                if (_electricalPosition == value)
                    return;
                _electricalPosition = value;
                OnPropertyChanged(nameof(ElectricalPosition));
            }
        }

        public ushort StgValue
        {
            get => _stgValue;
            internal set
            {
                if (_stgValue == value)
                    return;
                _stgValue = value;
                OnPropertyChanged(nameof(StgValue));
            }
        }

        /// <summary>
        /// The comparison uses float equality. NaN never equals itself, so assigning NaN again
        /// still raises a notification.
        /// </summary>
        public float CalibrPos
        {
            get => _calibrPos;
            internal set
            {
                if (_calibrPos == value)
                    return;
                _calibrPos = value;
                OnPropertyChanged(nameof(CalibrPos));
            }
        }

        /// <summary>
        /// Stored in _isResetting.
        /// </summary>
        public bool IsRefSearch
        {
            get => _isResetting;
            internal set
            {
                if (_isResetting == value)
                    return;
                _isResetting = value;
                OnPropertyChanged(nameof(IsRefSearch));
            }
        }

        public bool IsOpenLoad
        {
            get => _isOpenLoad;
            internal set
            {
                if (_isOpenLoad == value)
                    return;
                _isOpenLoad = value;
                OnPropertyChanged(nameof(IsOpenLoad));
            }
        }

        /// <summary>
        /// Has no setter of its own. Its notifications come only from the IsOnline and three fault
        /// setters, which are the inputs it reads.
        /// </summary>
        public string LastErrorText
        {
            get
            {
                // Offline hides every fault flag, so only the no-reply text is returned. Online
                // with no fault gives an empty string. Several faults are joined in the order
                // below, each ending with a period and a space.
                if (!IsOnline)
                    return "Нет ответа от драйвера";
                // The text keeps its trailing space, so an online axis with only overheat gives
                // "Перегрев драйвера двигателя. " rather than a trimmed string.
                var sb = new StringBuilder();
                if (IsOverCurrent)
                    sb.Append("Превышение тока или короткое замыкание. ");
                if (IsUnderVoltage)
                    sb.Append("Силовое напряжение отсутствует или слишком низкое. ");
                if (IsOverHeat)
                    sb.Append("Перегрев драйвера двигателя. ");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Raises the event on the UI thread by queuing it on the first open form. With no form
        /// open, the notification is dropped, not deferred. BeginInvoke returns at once, so
        /// handlers run later. By then a newer poll may already have changed the value they read.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Without this check, OpenForms[0] on an empty collection would throw inside the
            // setter that raised the change.
            if (Application.OpenForms.Count == 0)
                return;
            // The lambda captures propertyName, so each queued call carries its own name even when
            // many are posted in a row.
            Application.OpenForms[0].BeginInvoke(new System.Action(() =>
            {
                // PropertyChanged is read only when the queued call runs. A handler added after
                // queuing still receives it, and with no subscribers nothing happens.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }));
        }
    }
}
