/*
 * Declares the fields of the main PinSetup2 form: the Windows Forms controls it shows, counters
 * for mux registers and pins, references to its dialogs, and string and integer arrays describing
 * device ports, pins, functions and peripherals. Most device tables are static, so every Form1
 * instance shares one copy, and other classes can reach them by name without a form reference. The
 * only method is Dispose, which releases the designer's component container and then hands off to
 * the base Form. A native SendMessage import lets the form send window messages synchronously.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace PinSetup2
{
    public partial class Form1 : Form
    {
        #region Controls

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are only declared here, not created or laid out, so each field is null until
        /// code elsewhere in the class assigns it.
        /// </summary>
        public SaveFileDialog saveHeaderFileDialog;
        private SaveFileDialog savePinFileDialog;
        private OpenFileDialog openPinFileDialog;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem SelectPin;
        private ToolStripMenuItem UnSelectPin;
        public MenuStrip menuStrip;
        public ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveHeaderToolStripMenuItem;
        private ToolStripMenuItem savePinToolStripMenuItem;
        public ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem loadPinToolStripMenuItem;
        public ToolStripMenuItem exitToolStripMenuItem;
        public ToolStripMenuItem helpToolStripMenuItem;
        public ToolStripMenuItem aboutToolStripMenuItem;
        public ToolStripMenuItem editToolStripMenuItem;
        public ToolStripMenuItem findToolStripMenuItem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel numberToolStripStatusLabel;
        private ToolStripStatusLabel remainingToolStripStatusLabel;
        private ToolStripMenuItem Find;
        private CheckBox CollisionWarnings;
        private Label pinDisplayLabel;
        private DataGridView pinDisplayDataGridView;
        private ToolStrip toolStrip;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton openToolStripButton;
        private Button closeButton;
        private Button clearAllButton;
        private ToolStripButton closeToolStripButton;
        private Label deviceLabel;
        private ComboBox deviceComboBox;
        private ComboBox deviceLineComboBox;
        private ToolStripMenuItem lockPinToolStripMenuItem;
        private Label legendLabel;
        private Panel legendPanel;
        private TextBox searchLegendTextBox;
        private TextBox lockedLegendTextBox;
        private TextBox collisionLegendTextBox;
        private TextBox enabledLegendTextBox;
        private TextBox disabledLegendTextBox;
        private ToolStripMenuItem enableGPIOFunctionToolStripMenuItem;
        private ToolStripMenuItem enableAsInputToolStripMenuItem;
        private ToolStripMenuItem enableAsOutputToolStripMenuItem;
        private ToolStripMenuItem enableAsOuputOpenDrainToolStripMenuItem;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private ContextMenuStrip GPIOMenuStrip;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem7;
        private CheckBox ROMBox;
        private Label label1;
        private ToolStripMenuItem howToUseToolStripMenuItem;
        private Label label2;
        private TextBox HelpBox;
        private Label label4;
        private Button ClearLogbutton;
        private RichTextBox LogBox;
        private TreeView ModulestreeView;
        private Button button1;
        private TextBox textBox5;
        private TextBox textBox4;
        private GroupBox groupBox1;
        private Label label3;
        private PictureBox pictureBox3;
        private PictureBox pictureBox1;
        private PictureBox pictureBox6;
        private ToolStripMenuItem clearAllToolStripMenuItem;
        private ToolStripMenuItem hardwareFilecsvToolStripMenuItem;
        private ToolStripStatusLabel collisionsToolStripStatusLabel;
        private PictureBox pictureBox5;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private PictureBox pictureBox2;
        /// <summary>
        /// Both this timer and the static timer field further down are Windows Forms timers, the
        /// only Timer type the imported namespaces supply, so their Tick events run on the UI
        /// thread.
        /// </summary>
        public Timer timer1;
        public HelpProvider helpProvider1;

        #endregion Controls

        #region Member variables

        int collisionFlag;

        /// <summary>
        /// the number of mux registers on this device
        /// one per GPIO Port
        /// </summary>
        int numMux;

        /// <summary>
        /// The total number of pins on this device
        /// </summary>
        int numPins;

        //this keeps track of the number
        //of pins left to (un)select.
        int iPinsRemaining;

        string collidingFunction;

        #endregion
        
        /// <summary>
        /// dialog form
        /// </summary>
        Form2 form2Dlg;

        OKMessageBox OKDlg;

        /// <summary>
        /// CollisionDialog's constructor takes a window handle and an initial cell state string.
        /// Its checkbox and collisionDoForAll flag are static, so ticking "Do this for all
        /// collisions" in one dialog instance is also seen by every later instance.
        /// </summary>
        CollisionDialog collisionDlg;
        SaveDialog saveDlg;
        AboutBox1 aboutBoxDlg;
        JTAG_warning JTAG_WarningDlg;
        HowToUse HowToUseDlg;

        /// <summary>
        /// Holds a delegate with the DataGridView cell-style-changed signature, which takes a
        /// sender and DataGridViewCellStyleContentChangedEventArgs.
        /// </summary>
        DataGridViewCellStyleContentChangedEventHandler updater;
        
        
        
        /// <summary>
        /// Static, so all forms share a single register array; it stays null until something
        /// assigns it.
        /// </summary>
        public static int[] registers;
        
        //special port interrupts are flags which note that a port interrupt
        //is enabled.  This will result in a GPIOEXTINT block being included
        //in the PINMUX structure which is formed...

        //set this flag whenever an interrupt port is enabled
        public int gpioextint;

        string deviceLineToSave;

        string deviceToSave;

        #region ImportDeviceStringArrays

        #region function

        /// <summary>
        /// These static arrays start as null and lockPortsIndex starts at zero; values left by
        /// earlier code stay visible to every instance until they are overwritten.
        /// </summary>
        static string[] portsAvailable;
        static string[] portsFunctions;
        static string[] portsPeripheral;
        static string[] portsPeripheralCompletecopy1;
        static string[] portsPeripheralCompletecopy2;
        static string[] GPIOFunctions;
        static string[] portsPeripheralNumber;
        static string[] portsPeripheralComplete;
        static string[] lockedPorts;
        static int lockPortsIndex;

        #endregion function
        #endregion ImportDeviceStringArrays

        //this is import device information that is determined at
        //startup and used to populate the datagridview in this form
        string[][] portInformation;

        string Damian3;
        
        public static int columnCounter;
        /// <summary>
        /// This static timer is separate from the instance field timer1, and only one of it exists
        /// no matter how many forms are open.
        /// </summary>
        public static Timer timer;
        private int displayCOL;
        private int displayROW;

        /// <summary>
        /// Public and static so that dialogs and helper classes can read the device tables through
        /// the Form1 type without holding a form reference.
        /// </summary>
        public static string[] devicePorts;
        public static string[] devicePins;
        public static string[] deviceFunction;
        public static string[] devicePCTL;
        public static string[] devicePeripherals;
        public static string[] devicePeripheralNumber;
        public static string[] readItems;
        public static string[] panelPeripherals;
        public static string[] panelModule;
        public static string[] panelModuleUnique;
        public static string panelString;

        public static int[] peripheralPinAvailable;
        public static int[] peripheralUsedPinCount;
        public static string[] deviceFunctionUnique;
        public static string[] deviceModuleUnique;
        public static string peripheralChecked;

        public static string[] searchPeripheralFunctions;

        /// <summary>
        /// Unlike the PostMessage import in CollisionDialog, SendMessage returns only after the
        /// target window has processed the message, so the caller blocks; CharSet.Auto lets the
        /// runtime bind to the Unicode SendMessageW entry point.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 message, IntPtr Mparameter, IntPtr Lparameter);
        /// <summary>
        /// Static flag that starts false and is shared by all Form1 instances.
        /// </summary>
        public static bool oldCheckedbyUser;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call; on the finalizer
            // path disposing is false and they are left alone, because they may already have been
            // finalized.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form call runs whether disposing is true or false, so the inherited window
            // resources are released in both paths.
            base.Dispose(disposing);
        }
    }
}
