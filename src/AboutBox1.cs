using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// Shows the program's name and version; Form1 wires okButton.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Form1.VersionNumber;
        }
    }
}
