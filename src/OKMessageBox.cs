using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// A message with an OK button; Form1 sets the text and wires the button.
    /// </summary>
    public partial class OKMessageBox : Form
    {
        public OKMessageBox()
        {
            InitializeComponent();
        }
    }
}
