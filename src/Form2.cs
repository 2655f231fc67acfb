/*
 * Designer-built dialog whose text box and button Form1 uses for pin search.
 */
using System.Windows.Forms;

namespace PinSetup2
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
