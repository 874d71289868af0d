using Xunit;

// Tests share serial ports, one Xvfb display and the WinForms thread: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
