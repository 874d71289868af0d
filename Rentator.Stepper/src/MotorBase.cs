/*
 * Keeps one axis's last-known state as change-notifying properties, while moves, stops and polls
 * are handed to the owning board along with this axis's AxisId. Subclasses write the protected
 * setters. SetField raises PropertyChanged only when a value really changes, so a poll that reads
 * the same position raises nothing. Any change inside Status is passed on as a change of "Status"
 * on the axis.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Rentator.Stepper
{
    /// <summary>
    /// One axis of a board. Moves go through the board with this axis; PropertyChanged follows the
    /// polled status and position.
    /// </summary>
    public abstract class MotorBase : INotifyPropertyChanged
    {
        private MotorState _state;
        private int _currentPosition;
        private float _currentPositionUnit;
        private bool _isSensorA;
        private bool _isSensorB;
        private bool _isSensorC;
        private bool _isTrailerTriggered;
        private bool _isOnline;

        protected MotorBase(MotorBoardBase motorBoard, AxisId axisId)
        {
            MotorBoard = motorBoard;
            AxisId = axisId;
            // Status is only assigned here, so the forwarding handler attached below stays on the
            // one instance for the axis's lifetime.
            Status = new AxisStatus();
            // AxisStatus announces its flags on the UI thread; the axis passes them on.
            Status.PropertyChanged += (sender, args) => OnPropertyChanged(nameof(Status));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public MotorBoardBase MotorBoard { get; private set; }

        public AxisId AxisId { get; private set; }

        public AxisStatus Status { get; private set; }

        public MotorState State
        {
            get { return _state; }
            protected set { SetField(ref _state, value, nameof(State)); }
        }

        public int CurrentPosition
        {
            get { return _currentPosition; }
            protected set { SetField(ref _currentPosition, value, nameof(CurrentPosition)); }
        }

        public float CurrentPositionUnit
        {
            get { return _currentPositionUnit; }
            protected set { SetField(ref _currentPositionUnit, value, nameof(CurrentPositionUnit)); }
        }

        public bool IsSensorA
        {
            get { return _isSensorA; }
            protected set { SetField(ref _isSensorA, value, nameof(IsSensorA)); }
        }

        public bool IsSensorB
        {
            get { return _isSensorB; }
            protected set { SetField(ref _isSensorB, value, nameof(IsSensorB)); }
        }

        public bool IsSensorC
        {
            get { return _isSensorC; }
            protected set { SetField(ref _isSensorC, value, nameof(IsSensorC)); }
        }

        public bool IsTrailerTriggered
        {
            get { return _isTrailerTriggered; }
            protected set { SetField(ref _isTrailerTriggered, value, nameof(IsTrailerTriggered)); }
        }

        /// <summary>
        /// This is the only public setter. The board calls it with false on each of its motors when
        /// the board goes offline.
        /// </summary>
        public virtual bool IsOnline
        {
            get { return _isOnline; }
            set { SetField(ref _isOnline, value, nameof(IsOnline)); }
        }

        public virtual string Name
        {
            get { return AxisName; }
        }

        public abstract bool IsLeavingTrailer { get; }

        public abstract bool IsDcMotor { get; }

        public abstract string AxisName { get; }

        public abstract long MaxPosition { get; }

        /// <summary>
        /// Only absolute moves are left to subclasses; relative moves and Stop go straight to the
        /// board.
        /// </summary>
        public abstract void MoveToPosition(int newPos, int speed);

        public void MoveForward(int steps, int speed)
        {
            // Steps and speed pass to the board unchanged, with no range check at this level.
            MotorBoard.MoveForward(AxisId, steps, speed);
        }

        public void MoveBackward(int steps, int speed)
        {
            MotorBoard.MoveBackward(AxisId, steps, speed);
        }

        public bool Stop()
        {
            return MotorBoard.Stop(AxisId);
        }

        /// <summary>
        /// Polls the whole board, this axis included.
        /// </summary>
        public void UpdateState()
        {
            MotorBoard.UpdateState();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Handlers run synchronously on whichever thread changed the value, which is why
            // UcMotor marshals them with BeginInvoke.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetField<T>(ref T field, T value, string propertyName)
        {
            // The default comparer treats float NaN as equal to NaN, so a repeated NaN raises
            // nothing. Likewise, CurrentPosition going from 100 to 100 raises nothing, while 100
            // to 101 stores the value and raises.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            // The field is stored before the event, so a handler that reads the property sees the
            // new value.
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
