using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// Asks whether the changed pin setup is saved before it is replaced; Form1 wires the buttons.
    /// </summary>
    public partial class SaveDialog : Form
    {
        public SaveDialog()
        {
            InitializeComponent();
        }
    }
}
