using System;
using System.IO;
using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// Runs before the main window: the user picks a device line and a device, which Form1 then
    /// selects. The first line and its first device are chosen until the user picks others.
    /// </summary>
    public partial class welcomeScreen : Form
    {
        public static string StellarisSeries;
        public static string StellarisDevice;

        public welcomeScreen()
        {
            InitializeComponent();
            string filePath = Application.StartupPath + "\\devices\\devicelines.txt";
            if (File.Exists(filePath))
                seriesComboBox.Items.AddRange(File.ReadAllLines(filePath));
            if (seriesComboBox.Items.Count > 0)
                seriesComboBox.SelectedIndex = 0;
            StellarisSeries = (string)seriesComboBox.SelectedItem;
            StellarisDevice = (string)deviceComboBox.SelectedItem;
        }

        private void OnSeriesChanged(object sender, EventArgs e)
        {
            string filePath = Application.StartupPath + "\\devices\\"
                + seriesComboBox.SelectedItem.ToString().ToLower() + "\\devices.txt";
            deviceComboBox.Items.Clear();
            if (File.Exists(filePath))
                deviceComboBox.Items.AddRange(File.ReadAllLines(filePath));
            if (deviceComboBox.Items.Count > 0)
                deviceComboBox.SelectedIndex = 0;
        }

        private void OnStart(object sender, EventArgs e)
        {
            StellarisSeries = (string)seriesComboBox.SelectedItem;
            StellarisDevice = (string)deviceComboBox.SelectedItem;
            Close();
        }
    }
}
