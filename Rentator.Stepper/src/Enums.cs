using System;

namespace Rentator.Stepper
{
    /// <summary>
    /// The byte values follow declaration order, so Ready must stay 0. Stopped is the UI's name
    /// for Ready.
    /// </summary>
    public enum MotorState : byte
    {
        Ready = 0,
        Stopped = Ready,
        Moving,
        ResetRequired,
        NotReady,
    }

    public enum MotorBoardError
    {
        None = 0,
        Disconnected,
        IoTimeout,
        Inactive
    }

    /// <summary>
    /// Values 0-3 fit the two-bit reference switch fields packed by SetConfigCommand. NONE is the
    /// name the UI and its settings files use for None.
    /// </summary>
    public enum ReferenceSwitch
    {
        None = 0,
        NONE = None,
        A,
        B,
        C
    }

    /// <summary>
    /// Backward is 0 and Forward is 1; None marks the absence of a direction.
    /// </summary>
    public enum MoveDirection
    {
        Backward = 0,
        Forward,
        None
    }

    /// <summary>
    /// Channels are one-based because 0 is kept for Unknown; commands subtract one to get the wire
    /// index.
    /// </summary>
    [Serializable]
    public enum AxisId : byte
    {
        Unknown = 0,
        Channel0 = 1,
        Channel1 = 2,
        Channel2 = 3,

        Channel3 = 4,
        Channel4 = 5,
        Channel5 = 6,

        Channel6 = 7,
        Channel7 = 8,
        Channel8 = 9,

        Channel9 = 10,
        Channel10 = 11,
        Channel11 = 12,

        Channel12 = 13,
        Channel13 = 14,
        Channel14 = 15,

        Channel15 = 16,
        Channel16 = 17,
        Channel17 = 18,

        Channel18 = 19,
        Channel19 = 20,
        Channel20 = 21,

        Channel21 = 22,
        Channel22 = 23,
        Channel23 = 24,

        Channel24 = 25,
        Channel25 = 26,
        Channel26 = 27,

        Channel27 = 28,
        Channel28 = 29,
        Channel29 = 30,
    }

    /// <summary>
    /// Status codes follow declaration order from Ok=0, so a new code must only be appended at the
    /// end.
    /// </summary>
    public enum CmdExecStatus
    {
        //! \brief Всё нормально
        Ok=0,
        //! \brief Неизвестная команда
        InvalidCmd,
        //! \brief Неизвестный индентификатор конфигов
        InvalidCfgId,
        //! \brief Неизвестный индентификатор канала
        InvalidAxis,
        //! \brief Команда не выполнена
        NotPerformed,
        //! \brief Неверный адрес ROM
        RomAddressOutOfRange,
        //! \brief Неверный кол-во байт для чтения из ROM
        RomByteCountOutOfRange,
        //! \brief Неверный индекс начальной точки при калибровке
        InvalidNodeIndex,
        //! \brief Неверное кол-во точек при калибровке
        InvalidNodeCount,
        //! \brief Неизвестный метод калибровки
        InvalidCalibrationMethod,
        //! \brief Неизвестное направление(вперед/назад)
        InvalidDirection,
        //! \brief Обмотки двигателя выключены
        NoPower,
        //! \brief Поиск "домашней точки" ещё не закончен
        HomingInProgress,
        //! \brief Не найден геркон при поиске "домашней точки"
        DirectionToSwitch,
        //! \brief Позиция мотора вне допутимого диапазона
        PositionOutOfRange,
        //! \brief Запрошенная функция не поддерживается для данного типа двигателя
        NotSupportedForDcMotor,
        /// <summary>
        /// Codes from here on were appended after NotSupportedForDcMotor, which keeps the earlier
        /// values stable.
        /// </summary>
        ClbrCannotEvaluateTargetPos,
        SpeedOutOfRange,
        DriverOffline,
        CannotExecuteDuringMovement
    }

    /// <summary>
    /// None (0) means no read has finished yet; Ok is 1, so a zero status is not a success.
    /// </summary>
    public enum TransportReadStatus
    {
        None = 0,
        Ok,
        
        InvalidCrc,
        EmptyPayload,
        Timeout,
        InvalidHeader,
        NoConnection,
    }
}
