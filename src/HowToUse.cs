using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// A window with the usage text.
    /// </summary>
    public partial class HowToUse : Form
    {
        public HowToUse()
        {
            InitializeComponent();
        }
    }
}
