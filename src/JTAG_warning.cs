using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// Warns that a JTAG pin is being reconfigured; Form1 sets the text and wires both buttons.
    /// </summary>
    public partial class JTAG_warning : Form
    {
        public JTAG_warning()
        {
            InitializeComponent();
        }
    }
}
