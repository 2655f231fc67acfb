using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PinSetup2.Properties;

namespace PinSetup2
{
    public partial class CollisionDialog : Form
    {
        /// <summary>
        /// variable to make it easier to pass the handle of this dialog around
        /// </summary>
        IntPtr myHandle;

        bool myButtonUsed;

        /// <summary>
        /// Mirrors collisionCheckBox: while it is set, Form1.Collision skips the prompt.
        /// </summary>
        public static bool collisionDoForAll;

        /// <summary>
        /// The initial table cell state.
        /// </summary>
        string initialCellState;

        /// <summary>
        /// PostMessage only queues the message and returns at once, unlike SendMessage. The
        /// receiving window handles it after the current handler has finished.
        /// </summary>
        [DllImport("User32.Dll")]
        public static extern void PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        public CollisionDialog(IntPtr p, string state)
        {
            // Must run first so the designer controls exist before any field setup.
            InitializeComponent();

            //save handle to class variable so that PostMessage can be used
            //to destroy this dialog
            myHandle = p;

            myButtonUsed = false;

            initialCellState = state;
        }    

        private void collisionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            collisionDoForAll = collisionCheckBox.Checked;
        }
   
    }
}
