using System;

/// <summary>
/// this object is used for calculating percentage done and is distributed to with a C# event, instead of a call back, 
/// and helps maintain modularity, in that the subscriber of this even doesn't need to know
/// specifics of the app, only the name of these properties and type that contains them.
/// </summary>

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Passed by the firmware update event; Failed tells a subscriber to stop without knowing the
    /// updater's internals.
    /// </summary>
    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        public int Percentage;
        public string Message;
        public bool Failed;

        public FirmwareUpdateProgressEventArgs(int Percentage, string Message, bool Failed)
        {
            this.Percentage = Percentage;
            this.Message = Message;
            this.Failed = Failed;
        }
    }
}
