/*
 * A dialog that passes Cfg to its embedded configuration view, or gives null if that view is
 * absent.
 */
using System.Windows.Forms;

namespace Rentator.Modbus
{
    public partial class FormCfgView : Form
    {
        public FormCfgView()
        {
            InitializeComponent();
        }

        public AxisConfig Cfg
        {
            get => ucConfigView1?.Cfg;
            set
            {
                if (ucConfigView1 != null)
                    ucConfigView1.Cfg = value;
            }
        }
    }
}
