using System.Windows.Forms;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Windows' WM_SETREDRAW does not exist under Mono, so drawing is held back by suspending the
    /// layout, and the control is repainted on resume. A control without a handle only has its
    /// layout suspended.
    /// </summary>
    public static class UiUtil
    {
        public static void SuspendDrawing(Control control)
        {
            control.SuspendLayout();
        }

        public static void ResumeDrawing(Control control)
        {
            control.ResumeLayout();
            if (control.IsHandleCreated)
            {
                control.Invalidate(true);
            }
        }
    }
}
