/*
 * Handles the device side of the pin-setup form. The constructor turns devices\pinlist.txt into a
 * folder tree holding devicelines.txt and one devices.txt per family, then fills the device-line
 * and device combo boxes from those lists. Loading a device needs populatePeripheralList first, to
 * read functions.csv into the shared device arrays and set globalCounter. LoadDevice then rebuilds
 * the pin grid from mux.csv through GetPinsInMux, which marks JTAG and NMI pins from those arrays,
 * and recreates the peripheral panels. UpdateStatusBar counts pins by the hidden Status column,
 * and its remaining-pin count limits the depth that Collision accepts.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PinSetup2.Properties;
using PinSetup2;

#endregion

namespace PinSetup2
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //---------EFFECTS
        private Color cEnabled = Color.LightGreen, cDisabled = Color.LightGray;
        /// <summary>
        /// cBackDefault (white) is also the text colour of function cells marked "(D)" in mux.csv,
        /// so they read white on grey.
        /// </summary>
        private Color cCollision = Color.Red, cBackDefault = Color.White, cForeDefault = Color.Black;
        private Color cLocked = Color.Aqua, cSearch = Color.DarkCyan;
        private Color cGPIOInput = Color.LightBlue;
        private Color cGPIOOutput = Color.CornflowerBlue, cGPIOOutputOD = Color.LightPink;
        /// <summary>
        /// A JTAG function cell gets cJTAG with cJTAGText, and so do the Port IO and Pin # cells of
        /// its row.
        /// </summary>
        private Color cJTAG = Color.Black, cJTAGText = Color.White;
        private Color cPartiallyEnabled = Color.OrangeRed, cFullyEnabled = Color.Blue;
        private Color cLogBoxAttention = Color.Yellow;
        //-------EFFECTS END

        //--OLD STUFF
        List<Peripheral> peripherals = new List<Peripheral>();
        /// <summary>
        /// When false, LoadDeviceFamily, LoadDeviceLine and LoadDevice show the modal save prompt
        /// before reloading; each then sets it to true whatever the answer.
        /// </summary>
        private bool saved = true;
        /// <summary>
        /// Searches each form of the collection in turn and returns the first match, or null when
        /// no form holds a control of that name.
        /// </summary>
        public static Control FindControl(FormCollection formCollection, String name)
        {
            foreach (Form form in formCollection)
            {
                Control c = FindControl(form, name);
                if (c != null)
                    return c;
            }
            return null;
        }
        /// <summary>
        /// Only the form's descendants are tested, not the form itself; its top-level controls are
        /// searched in order.
        /// </summary>
        public static Control FindControl(Form form, String name)
        {
            foreach (Control control in form.Controls)
            {
                Control c = FindControl(control, name);
                if (c != null)
                    return c;
            }
            return null;
        }
        /// <summary>
        /// Depth-first and pre-order: a control is tested before its children, so a parent wins
        /// over a child of the same name. String == is ordinal, so case matters.
        /// </summary>
        public static Control FindControl(Control control, String name)
        {
            if (control.Name == name)
                return control;
            foreach (Control childControl in control.Controls)
            {
                Control c = FindControl(childControl, name);
                if (c != null)
                    return c;
            }
            return null;
        }
        //---- OLD STUFF END


        //--VARIABLESs
        private String oldPeriph = "";
        //--VARIABLESs END



        public Form1()
        {
            // Must run before LoadDeviceFamily below, because it writes the devicelines.txt and
            // devices.txt lists that the combo boxes are filled from.
            LoadDropDownMenuInfo();
            // Application.Run blocks here until the welcome screen closes, so its StellarisSeries
            // and StellarisDevice choices exist before the combo boxes are filled; this form's
            // controls are only created afterwards.
            Application.Run(new welcomeScreen());
            InitializeComponent();
            // Kept in a field so LoadDevice can detach and reattach this same delegate instance
            // around each grid rebuild.
            updater = new DataGridViewCellStyleContentChangedEventHandler(pinDisplayDataGridView_CellStyleContentChanged);
            LoadDeviceFamily();
            pinDisplayDataGridView.Focus();
            pinDisplayDataGridView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            saved = true;
            form1Reference = this;
            
        }

        /// <summary>
        /// Called when a device list or mux.csv is missing or empty: greys out editing, saving,
        /// closing and Clear All, and drops every grid column. The combo boxes are left as they
        /// are.
        /// </summary>
        public void ClearAndDisable()
        {
            editToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            saveToolStripButton.Enabled = false;
            closeToolStripButton.Enabled = false;
            clearAllButton.Enabled = false;
            pinDisplayDataGridView.Columns.Clear();
        }

        /// <summary>
        /// Counterpart of ClearAndDisable, which also re-enables both combo boxes.
        /// </summary>
        public void ReEnable()
        {
            editToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            saveToolStripButton.Enabled = true;
            closeToolStripButton.Enabled = true;
            clearAllButton.Enabled = true;
            deviceComboBox.Enabled = true;
            deviceLineComboBox.Enabled = true;
        }

        //loads the list of device families into the combobox
        private void LoadDeviceFamilies()
        {

            // Only the missing-file case does anything: loading and both combo boxes are disabled.
            // An existing file is not read here.
            string filePath = Application.StartupPath + "\\devices\\devicefamilies.txt";


            if (File.Exists(filePath) == false)
            {
                //error

                ClearAndDisable();
                loadToolStripMenuItem.Enabled = false;
                openToolStripButton.Enabled = false;
                deviceComboBox.Enabled = false;
                deviceLineComboBox.Enabled = false;
                
            }

        }

        /// <summary>
        /// Each accepted line of pinlist.txt has the form device/family; for each one a
        /// devices\family\device folder is created and both list files are rewritten in full.
        /// </summary>
        private void LoadDropDownMenuInfo()
        {


            string root = Application.StartupPath + "\\devices\\pinlist.txt";
            string rootPath = Application.StartupPath + "\\devices";

            //used by the loop file generator
            string newPath = null;
            string newPath2 = null;
            // existingList collects the devices of the current family run; existingFamilies
            // collects one line per family run, in file order.
            string existingList = null;
            string existingFamilies = null;
            // Family of the previous accepted line; null at first, so the first line always starts
            // a new run.
            string family = null;

            //read the textfile with all the devicelines and families and create all the folders and lists needed.
            using (StreamReader sr = new StreamReader(root))
            {
                // Peek returns -1 only at end of stream, so blank lines are still read and then
                // rejected by the length test.
                while (sr.Peek() != -1)
                {
                    readItems = sr.ReadLine().Split('/');
                    // A line without '/' splits into one item and is skipped, as is a line whose
                    // device part contains '#' anywhere. Items after the second are ignored.
                    if (!Regex.IsMatch(readItems[0], "#") && readItems.Length > 1)
                    {

                        // CreateDirectory does nothing when the folder already exists, so
                        // rerunning on the same list is harmless.
                        newPath = Path.Combine(rootPath, readItems[1]);
                        System.IO.Directory.CreateDirectory(newPath);
                        newPath2 = Application.StartupPath + "\\devices\\" + readItems[1];
                        newPath = Path.Combine(newPath2, readItems[0]);
                        System.IO.Directory.CreateDirectory(newPath);

                        // Runs depend on a family's lines being consecutive: A/F1, B/F1, C/F2 give
                        // F1 the list "A\nB\n", F2 "C\n", and devicelines.txt "F1\nF2\n". An F1
                        // line after F2 would start a new run, list F1 again, and leave F1's
                        // devices.txt with only that later run.
                        if (readItems[1] == family)
                        {
                            existingList = existingList + readItems[0] + "\n";
                        }

                        else
                        {
                            family = readItems[1];
                            existingList = readItems[0] + "\n";
                            existingFamilies = existingFamilies + readItems[1] + "\n";
                        }

                        // Create truncates an existing file, so after the last line each
                        // devices.txt and devicelines.txt holds the lists as they stood when last
                        // written.
                        FileInfo t = new FileInfo(Path.Combine(newPath2, "devices.txt"));
                        using (Stream fs = t.Create())
                        using (StreamWriter writer = new StreamWriter(fs))
                        {
                            writer.Write(existingList);
                        }

                        FileInfo l = new FileInfo(Path.Combine(rootPath, "devicelines.txt"));
                        using (Stream ks = l.Create())
                        using (StreamWriter writer = new StreamWriter(ks))
                        {
                            writer.Write(existingFamilies);
                        }

                    }

                }
            }

        }

        //loads list of devices into the combobox
        private void LoadDeviceFamily()
        {
            if (saved == false)
            {
                SaveDialogSetup();
            }
            saved = true;

            // Reads the family list written by LoadDropDownMenuInfo, one family per line.
            string filePath = Application.StartupPath + "\\devices\\" + "\\devicelines.txt";
            deviceLineComboBox.Items.Clear();

            // With no list nothing can be chosen, so both boxes are emptied and disabled along
            // with the editing controls.
            if (File.Exists(filePath) == false)
            {
                ClearAndDisable();
                deviceComboBox.Items.Clear();
                deviceComboBox.ResetText();
                deviceComboBox.Enabled = false;
                deviceLineComboBox.ResetText();
                deviceLineComboBox.Enabled = false;
                return;
            }

            // Create the reader and load the file:
            using (StreamReader sr = new StreamReader(filePath))
            {
                // Every line, blank ones included, becomes an item.
                while (sr.Peek() != -1)
                    deviceLineComboBox.Items.Add(sr.ReadLine());  // add as item in list box

                if (deviceLineComboBox.Items.Count == 0)  // no items found
                {
                    deviceComboBox.Items.Clear();
                    deviceComboBox.ResetText();
                    deviceComboBox.Enabled = false;
                    deviceLineComboBox.ResetText();
                    deviceLineComboBox.Enabled = false;
                    ClearAndDisable();
                    return;
                }
            }

            try
            {
                // IndexOf gives -1 when the welcome screen's series is not listed; Items[-1] then
                // throws and the catch picks the first line instead. The list is non-empty at this
                // point.
                deviceLineComboBox.SelectedItem = deviceLineComboBox.Items[deviceLineComboBox.Items.IndexOf(welcomeScreen.StellarisSeries)];
            }
            catch
            {
                deviceLineComboBox.SelectedItem = deviceLineComboBox.Items[0];
            }
        }

        private void LoadDeviceLine()
        {

            if (saved == false)
            {
                SaveDialogSetup();
            }
            saved = true;
            // The lower-cased family name is kept for saving and names the folder whose
            // devices.txt is read below.
            deviceLineToSave = deviceLineComboBox.SelectedItem.ToString().ToLower();




            string filePath = Application.StartupPath + "\\devices\\"
                + deviceLineComboBox.SelectedItem.ToString().ToLower() + "\\devices.txt";
            deviceComboBox.Items.Clear();

            // A missing list empties the device box and greys out editing, while the device-line
            // box stays enabled so another family can be picked.
            if (File.Exists(filePath) == false)
            {
                deviceComboBox.SelectedText = "";
                deviceComboBox.Enabled = false;

                ClearAndDisable();
                return;
            }

            // Create the reader and load the file:
            using (StreamReader sr = new StreamReader(filePath))
            {
                while (sr.Peek() != -1)
                    deviceComboBox.Items.Add(sr.ReadLine());  // add as item in list box

                if (deviceComboBox.Items.Count == 0)  // no items found
                {
                    deviceComboBox.SelectedText = "";
                    deviceComboBox.Enabled = false;

                    ClearAndDisable();
                    return;
                }
                // Editing and both boxes come back only once at least one device has been listed.
                ReEnable();
            }

            // changedDevice is false until the welcome screen's device has been applied once;
            // after that each family change selects the first device of the list.
            if (changedDevice == false)
            {
                try
                {
                    // The welcome screen's device is matched upper-cased; changedDevice is set
                    // only when this assignment does not throw.
                    deviceComboBox.SelectedItem = welcomeScreen.StellarisDevice.ToString().ToUpper();
                    changedDevice = true;
                }
                catch
                {
                    //do Nothing
                }
            }
            else
            {
                deviceComboBox.SelectedItem = deviceComboBox.Items[0];
            }
        }

        //gets the number of pins from the mux file, to be used for color coding.
        public void GetPinsInMux(string filePath)
        {

            //--Array to store the locked pins
            lockPortsIndex = 0;
            // Room for 15 locked ports; each JTAG or NMI match below stores one port at
            // lockPortsIndex and advances it.
            lockedPorts = new string[15];
            //--Array to store the locked pins finished

            //--Variables for the new aproach with Arrays of Arrays to store all the data from the MUX
            portsAvailable = new string[globalCounter];
            // Each per-port array is sized by globalCounter, the mux.csv line count set by
            // populatePeripheralList, so that method must run first; line j of mux.csv fills entry
            // j.
            portsFunctions = new string[globalCounter];
            portsPeripheral = new string[globalCounter];
            portsPeripheralCompletecopy1 = new string[globalCounter];
            portsPeripheralCompletecopy2 = new string[globalCounter];
            portsPeripheralNumber = new string[globalCounter];
            portsPeripheralComplete = new string[globalCounter];
            GPIOFunctions = new string[globalCounter];
            //----Array of Arrays

            //--Pointer to Array of Arrays
            portInformation = new string[][] { portsAvailable, portsFunctions, portsPeripheral };
            //--Pointer to Array of Arrays Finished


            numPins = 0;
            // filePath is the device folder ending in a backslash. Without mux.csv the grid stays
            // as LoadDevice left it and numPins stays 0.
            if (File.Exists(filePath + "mux.csv") == true)
            {
                // Create the reader and load the file:
                using (StreamReader sr = new StreamReader(filePath + "mux.csv"))
                {
                    String line;
                    int j = 0;

                    while ((line = sr.ReadLine()) != null)
                    {

                        // Fields are split on commas only; field 0 is the port, field 1 the pin
                        // number, field 2 the analog function and later fields digital functions,
                        // as the headers below name them.
                        String[] items = line.Split(',');
                        portsAvailable[j] = items[0];
                        j++;
                        // portInformation[0] is the portsAvailable array itself, so Damian3 gets
                        // the first port name of the file.
                        Damian3 = portInformation[0][0];

                        // add each to populate table
                        if (numPins == 0)   //only update these values if first time through the loop
                        {
                            // The first line fixes numMux; a later line with fewer fields gets
                            // blank grey cells for the missing ones, and extra fields are ignored.
                            numMux = items.Length;
                            for (int i = 0; i < numMux; i++)
                            {
                                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                                // Field i lands in grid column i+1, because LoadDevice has already
                                // added the hidden Status column at index 0. A first line of 8
                                // fields adds Port IO, Pin #, Analog and Digital 1 to Digital 5.
                                if (i == 0)
                                {
                                    col.HeaderText = "Port IO";
                                    col.SortMode = DataGridViewColumnSortMode.Automatic;
                                    col.MinimumWidth = 60;
                                    col.Frozen = true;
                                }
                                else if (i == 1)
                                {
                                    col.HeaderText = "Pin #";
                                    col.MinimumWidth = 60;
                                    col.Frozen = true;
                                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                                else if (i == 2)
                                {
                                    col.HeaderText = "Analog";
                                    col.MinimumWidth = 60;
                                }
                                else
                                {
                                    col.HeaderText = "  Digital " + (i - 2);
                                    col.MinimumWidth = 70;
                                    col.Width = 70;
                                }

                                pinDisplayDataGridView.Columns.Add(col);
                            }
                        }
                        numPins++;

                        pinDisplayDataGridView.RowTemplate.Height = 17;
                        // Rows are added in file order, so row numPins-1 is the current line until
                        // the final sort.
                        pinDisplayDataGridView.Rows.Add();
                        //set field 0 of new row to 
                        pinDisplayDataGridView[0, numPins - 1].Value = "Disabled"; //New
                        // Stays true only when every field of the line is "reserved" or empty; any
                        // other field, the port name included, clears it, and such a row is
                        // hidden.
                        bool isAnalog = true;

                        for (int i = 0; i < numMux; i++)
                        {
                            if (i < items.Length)
                            {

                                // Reserved and empty fields become blank grey cells and are not
                                // matched against the function list.
                                if (items[i] == "reserved" || items[i] == "")  // if reserved or first pin
                                {
                                    pinDisplayDataGridView[i + 1, numPins - 1].Value = "";
                                    pinDisplayDataGridView[i + 1, numPins - 1].Style.BackColor = cDisabled;

                                }
                                else
                                {
                                    // Only fields longer than three characters are checked for the
                                    // suffix; e.g. "U1RX(D)" is shown as "U1RX" in white on grey.
                                    if (items[i].Length > 3)
                                    {
                                        if ((items[i].Substring(items[i].Length - 3) == "(D)") || (items[i].Substring(items[i].Length - 3) == "(d)"))
                                        {
                                            pinDisplayDataGridView[i + 1, numPins - 1].Value = items[i].Substring(0, items[i].Length - 3);
                                            pinDisplayDataGridView[i + 1, numPins - 1].Style.BackColor = cDisabled;
                                            pinDisplayDataGridView[i + 1, numPins - 1].Style.ForeColor = cBackDefault;
                                            isAnalog = false;
                                            // continue skips the lookup below, so a "(D)" function
                                            // never locks its port.
                                            continue;

                                        }
                                        else
                                        {
                                            pinDisplayDataGridView[i + 1, numPins - 1].Value = items[i];
                                            pinDisplayDataGridView[i + 1, numPins - 1].Style.BackColor = cBackDefault;
                                            isAnalog = false;
                                        }
                                    }
                                    else
                                    {
                                        pinDisplayDataGridView[i + 1, numPins - 1].Value = items[i];
                                        pinDisplayDataGridView[i + 1, numPins - 1].Style.BackColor = cBackDefault;
                                        isAnalog = false;
                                    }

                                    // Every functions.csv line whose function equals this field is
                                    // checked, so a function listed for several ports records each
                                    // of those ports.
                                    for (int s = 0; s < pinCounterOld; s++)
                                    {
                                        if (items[i] == deviceFunction[s])
                                        {
                                            {
                                                // A JTAG function locks its port: its cell turns
                                                // black with white text, the SWD names get their
                                                // JTAG names added, and the row's Port IO and Pin #
                                                // cells turn black too.
                                                if (devicePeripherals[s] == "JTAG")
                                                {
                                                    //pin is part of the JTAG - needs painted black
                                                    //also need to print locked next to the peripheral/port that is holding it                                

                                                    lockedPorts[lockPortsIndex] = devicePorts[s];
                                                    lockPortsIndex++;
                                                    pinDisplayDataGridView[i + 1, numPins - 1].Style.BackColor = cJTAG;
                                                    pinDisplayDataGridView[i + 1, numPins - 1].Style.ForeColor = cJTAGText;
                                                    if (pinDisplayDataGridView[i + 1, numPins - 1].Value.ToString() == "SWCLK")
                                                        pinDisplayDataGridView[i + 1, numPins - 1].Value = "TCK/SWCLK";
                                                    if (pinDisplayDataGridView[i + 1, numPins - 1].Value.ToString() == "SWDIO")
                                                        pinDisplayDataGridView[i + 1, numPins - 1].Value = "TMS/SWDIO";
                                                    if (pinDisplayDataGridView[i + 1, numPins - 1].Value.ToString() == "SWO")
                                                        pinDisplayDataGridView[i + 1, numPins - 1].Value = "TDO/SWO";

                                                    pinDisplayDataGridView[1, numPins - 1].Style.BackColor = cJTAG;
                                                    pinDisplayDataGridView[1, numPins - 1].Style.ForeColor = cJTAGText;
                                                    pinDisplayDataGridView[2, numPins - 1].Style.BackColor = cJTAG;
                                                    pinDisplayDataGridView[2, numPins - 1].Style.ForeColor = cJTAGText;
                                                }
                                                else if (devicePeripherals[s] == "NMI")
                                                {
                                                    // An NMI function only records its port; colours are
                                                    // unchanged.
                                                    lockedPorts[lockPortsIndex] = devicePorts[s];
                                                    lockPortsIndex++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                pinDisplayDataGridView[i + 1, numPins - 1].Value = "";
                                pinDisplayDataGridView[i + 1, numPins - 1].Style.BackColor = cDisabled;
                            }

                        }

                        if (isAnalog == true)
                        {
                            pinDisplayDataGridView.Rows[numPins - 1].Visible = false;
                        }

                    }
                }

                // Hides each column whose cells are all empty; columnCounter starts at the full
                // column count, hidden Status column included, and loses one per hidden column.
                bool empty = false;
                columnCounter = pinDisplayDataGridView.Columns.Count;
                for (int i = 0; i < pinDisplayDataGridView.Columns.Count; i++)
                {
                    for (int j = 0; j < pinDisplayDataGridView.Rows.Count; j++)
                    {
                        // The first non-empty cell ends a column's scan with empty false, so a
                        // column is hidden only when every row is empty; with no rows, empty stays
                        // false and nothing is hidden.
                        if (pinDisplayDataGridView[i, j].Value.ToString() == "")
                        {
                            empty = true;
                        }
                        else
                        {
                            empty = false;
                            break;
                        }
                    }


                    if (empty == true)
                    {
                        pinDisplayDataGridView.Columns[i].Visible = false;
                        empty = false;
                        columnCounter--;
                    }
                }
                pinDisplayDataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                // 70 pixels per counted column: 12 columns with 2 hidden gives 10 × 70 = 700, and
                // the form becomes that plus the module tree's width plus 35.
                pinDisplayDataGridView.Width = (70 * columnCounter);
                pictureBox5.Width = (70 * columnCounter);
                Size = new Size((pinDisplayDataGridView.Width + ModulestreeView.Size.Width + 35), Size.Height);

                // The sort that follows orders rows by Port IO text, so row indices stop following
                // mux.csv order from here on.
                pinDisplayDataGridView.AllowUserToResizeColumns = true;

                // Sorting

                pinDisplayDataGridView.Sort(pinDisplayDataGridView.Columns[1], ListSortDirection.Ascending);
            }
        }

        // subroutines
        private void LoadDevice()
        {
            if (saved == false)
            {
                SaveDialogSetup();
            }
            saved = true;
            deviceToSave = deviceComboBox.SelectedItem.ToString().ToLower();

            // The style-change handler is removed while the grid is rebuilt, so the recoloring in
            // GetPinsInMux does not trigger it. It is added back after GetPinsInMux.
            pinDisplayDataGridView.CellStyleContentChanged -= updater;
            pinDisplayDataGridView.Columns.Clear();
            pinDisplayDataGridView.Rows.Clear();

            // add status column
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            // The Status column holds each pin's state ("Disabled", "Enabled", "Collision" and so
            // on), which UpdateStatusBar counts; it is hidden and not sortable.
            col.HeaderText = "Status";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Frozen = true;
            col.Visible = false;
            pinDisplayDataGridView.Columns.Add(col);

            // Device folder from the lower-cased family and device names, ending in a backslash so
            // file names can be appended.
            String filePath = Application.StartupPath + "\\devices\\"
                + deviceLineComboBox.SelectedItem.ToString().ToLower() + "\\"
                + deviceComboBox.SelectedItem.ToString().ToLower() + "\\";


            // Without mux.csv the editing controls are disabled and the peripheral panels and
            // status bar are left unchanged.
            if (File.Exists(filePath + "mux.csv") == false)
            {
                ClearAndDisable();
                return;
            }
            else
            {
                ReEnable();
            }

            GetPinsInMux(filePath);  // load MUX data
            pinDisplayDataGridView.CellStyleContentChanged += updater;

            string path = filePath + "peripherals.txt";
            // Both Peripheral layout positions restart at (15, 15) before the panels are recreated
            // inside groupBox1.
            Peripheral.location[0].X = Peripheral.location[0].Y = 15;
            Peripheral.location[1].X = Peripheral.location[1].Y = 15;
            peripherals.Clear();
            groupBox1.Controls.Clear();
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    // Each Peripheral constructor gets the reader and, by ref, the current split
                    // line; the loop ends only once a constructor leaves lines[0] null.
                    string[] lines = sr.ReadLine().Split(',');
                    while (lines[0] != null)
                        peripherals.Add(new Peripheral(sr, groupBox1, ref lines));
                }
            }

            UpdateStatusBar();
            // Set again so the freshly loaded state counts as unchanged.
            saved = true;
        }

        /// <summary>
        /// Reads the selected device's functions.csv, one "port,pin number,function,peripheral,
        /// peripheral number" line per port and function, into the device tables, and fills the
        /// Modules tree with a node per peripheral holding a node per module (peripheral and
        /// number, as UART0). globalCounter becomes the number of pin lines in mux.csv.
        /// </summary>
        private void populatePeripheralList()
        {
            String filePath = Application.StartupPath + "\\devices\\"
                + deviceLineComboBox.SelectedItem.ToString().ToLower() + "\\"
                + deviceComboBox.SelectedItem.ToString().ToLower() + "\\";
            // A missing functions.csv leaves every device array empty; a missing mux.csv makes
            // globalCounter 0, which GetPinsInMux then uses to size its port arrays.
            string[] lines = File.Exists(filePath + "functions.csv") ? File.ReadAllLines(filePath + "functions.csv") : new string[0];
            globalCounter = File.Exists(filePath + "mux.csv") ? File.ReadAllLines(filePath + "mux.csv").Length : 0;

            // Both counters start at the functions.csv line count; GetPinsInMux scans the first
            // pinCounterOld entries.
            pinCounterOld = pinCounter = lines.Length;
            devicePorts = new string[pinCounterOld];
            devicePins = new string[pinCounterOld];
            deviceFunction = new string[pinCounterOld];
            devicePeripherals = new string[pinCounterOld];
            devicePeripheralNumber = new string[pinCounterOld];
            panelModule = new string[pinCounterOld];
            panelModuleUnique = new string[pinCounterOld];
            deviceFunctionUnique = new string[pinCounterOld];
            peripheralPinAvailable = new int[pinCounterOld];
            peripheralUsedPinCount = new int[pinCounterOld];

            int modules = 0;
            for (int s = 0; s < pinCounterOld; s++)
            {
                // Each line needs at least five comma-separated fields.
                string[] items = lines[s].Split(',');
                devicePorts[s] = items[0];
                devicePins[s] = items[1];
                deviceFunction[s] = items[2];
                devicePeripherals[s] = items[3];
                devicePeripheralNumber[s] = items[4];
                panelModule[s] = items[3] + items[4];
                // Only a function's first line is unique, so each function is counted once.
                if (Array.IndexOf(deviceFunction, items[2], 0, s) < 0)
                    deviceFunctionUnique[s] = items[2];

                // Only the first modules entries are searched; j is the module's index and is
                // reused below for its pin count.
                int j = Array.IndexOf(panelModuleUnique, panelModule[s], 0, modules);
                if (j < 0)
                {
                    j = modules++;
                    panelModuleUnique[j] = panelModule[s];
                    // Find with false checks top-level nodes only, keyed by peripheral name; a
                    // missing peripheral node is added, and the new module node goes under it, so
                    // each module appears once.
                    TreeNode[] parent = ModulestreeView.Nodes.Find(items[3], false);
                    (parent.Length > 0 ? parent[0] : ModulestreeView.Nodes.Add(items[3], items[3])).Nodes.Add(panelModule[s], panelModule[s]);
                }
                // A module's available pins are its different functions.
                bool repeated = false;
                // Example: UART0 lines with functions U0RX, U0RX, U0TX give
                // peripheralPinAvailable[0] = 2, as the second U0RX matches an earlier line of the
                // same module. The array is indexed by module, not by line.
                for (int t = 0; t < s; t++)
                    if (deviceFunction[t] == items[2] && panelModule[t] == panelModule[s])
                        repeated = true;
                if (!repeated)
                    peripheralPinAvailable[j]++;
            }
        }

        private void ClearAllClick(object sender, EventArgs e)
        {
            ADC0Enabled = false;
            ADC1Enabled = false;
            // Order matters: the tree is emptied so populatePeripheralList does not add module
            // nodes twice, and it runs before LoadDevice because GetPinsInMux sizes its arrays by
            // globalCounter and matches against the function arrays.
            ModulestreeView.Nodes.Clear();
            populatePeripheralList();
            LoadDevice();
            for (int i = 0; i < globalCounter; i++)
            {
                portsFunctions[i] = null;
            }
            LogBox.ForeColor = cCollision;
            LogBox.Text = "Pin configuration was cleared";
            // Log numbering restarts, so the next line that Collision appends is numbered 1.
            globalStatusLine = 1;
        }

        private void UpdateStatusBar()
        {
            numberToolStripStatusLabel.Text = "Number of Pins: " + numPins.ToString();
            // Starts at the row count, hidden rows included, and loses one per row whose Status is
            // Collision, Enabled, EnabledAsGPIO or Lock; 48 pins with 5 Enabled, 1 Lock and 2
            // Collision leave 40. Collision uses it as its depth limit.
            iPinsRemaining = numPins;  // number of pins

            int gpioPinsEnabled = 0;
            int collisions = 0;

            // loop thru all rows
            for (int i = 0; i < numPins; i++)
            {
                switch (pinDisplayDataGridView[0, i].Value.ToString())  // disabled pins
                {
                    case "Collision":
                        collisions++;
                        iPinsRemaining--;
                        break;
                    case "Enabled":
                        iPinsRemaining--;
                        break;
                    case "EnabledAsGPIO":
                        iPinsRemaining--;
                        break;
                    case "Lock":
                        iPinsRemaining--;
                        break;
                }

                // A row counts once when a cell whose text starts with "gpio" in any case is
                // green, or the row is Disabled and that cell is not grey; break stops at the
                // first such cell.
                foreach (DataGridViewCell d in pinDisplayDataGridView.Rows[i].Cells)
                    if (d.Value != null && d.Value.ToString().Length >= 4 && d.Value.ToString().ToLower().Substring(0, 4) == "gpio")
                        if (d.Style.BackColor == cEnabled || (pinDisplayDataGridView[0, i].Value.ToString() == "Disabled" && d.Style.BackColor != cDisabled))
                        {
                            gpioPinsEnabled++;
                            break;
                        }
            }  // next row

            remainingToolStripStatusLabel.Text = "Pins Remaining: " + iPinsRemaining.ToString();
            collisionsToolStripStatusLabel.Text = "Pin Collisions: " + collisions.ToString();
        }

        private void CollisionDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            collisionDlg.Close();
        }

        /// <summary>
        /// Two overloads let one name serve both the dialog's FormClosed event and its button Click
        /// events.
        /// </summary>
        private void OnNoSave(object sender, FormClosedEventArgs e)
        {
            saveDlg.Close();
        }


        private void OnNoSave(object sender, EventArgs e)
        {
            saveDlg.Close();
        }

        /// <summary>
        /// Collision reads this flag after the modal dialog returns: 1 tries to auto-resolve, 2
        /// keeps the collision and undoes the click.
        /// </summary>
        private void OnYes(object sender, EventArgs e)
        {
            collisionFlag = 1;
            collisionDlg.Close();
        }
        private void OnNo(object sender, EventArgs e)
        {

            collisionFlag = 2;
            collisionDlg.Close();
        }

        private void Collision_Message(string message)
        {
            // Created and wired once, with this form's window handle, then reused; later calls
            // only replace the message. The dialog is not shown here.
            if (collisionDlg == null)
            {
                collisionDlg = new CollisionDialog(Handle, message);
                collisionDlg.button1.Click += new EventHandler(OnYes);
                collisionDlg.button3.Click += new EventHandler(OnNo);
                collisionDlg.FormClosed += new FormClosedEventHandler(CollisionDlg_FormClosed);

            }
            collisionDlg.label1.Text = message;
        }
        private void OKDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            OKDlg.Close();
        }

        private void OnOK(object sender, EventArgs e)
        {
            OKDlg.Close();
        }

        private void OK_Message(string message)
        {
            if (OKDlg == null)
            {
                OKDlg = new OKMessageBox();
                OKDlg.FormClosed += new FormClosedEventHandler(OKDlg_FormClosed);
                OKDlg.button1.Click += new EventHandler(OnOK);
            }
            OKDlg.label1.Text = message;
            // ShowDialog blocks until OK or the close box; it is skipped while the box is already
            // open, so only the label changes.
            if (!OKDlg.Visible)
                OKDlg.ShowDialog();
        }
        private void SaveDialogSetup()
        {
            if (saveDlg == null)
            {
                saveDlg = new SaveDialog();
                saveDlg.button1.Click += new EventHandler(OnNoSave);
                // Click handlers run in subscription order, so the dialog closes before OnSavePins
                // saves; button3 and the close box only close it, leaving pins unsaved.
                saveDlg.button1.Click += new EventHandler(OnSavePins);
                saveDlg.button3.Click += new EventHandler(OnNoSave);
                saveDlg.FormClosed += new FormClosedEventHandler(OnNoSave);

            }
            saveDlg.button1.Focus();
            // Modal: the calling load method goes on, and sets saved to true, only after the user
            // answers.
            saveDlg.ShowDialog();
        }
        // returns a flag to indicate if the cell that caused the 'collision event' is actually in a collision
        //     enabledMux - mux number of the currently enabled value that caused the collision event
        //     collidingMux - mux number of the cell that was clicked (has a dashed box around it) that caused the collision event
        private bool Collision(int enabledMux, int collidingMux, int row, int depth,int core = 0)
        {

            //if pin  collides with itself or if all available pins are looked up
            if (depth > iPinsRemaining || collidingMux == enabledMux)
            {
                // Same cell, or depth past the remaining pin count: treated as no collision, with
                // the row's Port IO and Pin # cells painted green.
                pinDisplayDataGridView[1, row].Style.BackColor = cEnabled;
                pinDisplayDataGridView[2, row].Style.BackColor = cEnabled;
                return false;
            }

            if (enabledMux == 2 || collidingMux == 2) // If it is related with an analog output
            {
                collisionFlag = 0;
                return false;
            }

            // When collisionDoForAll is true this block is skipped and collisionFlag keeps its
            // last value, so an earlier Yes or No is applied again without asking.
            if (CollisionDialog.collisionDoForAll == false)
            {
                // && binds tighter than ||: the prompt is built when the row is Enabled and no
                // cell of column 1 or 2 is involved, or whenever globalUser is "user", or when the
                // row is EnabledAsGPIO.
                if ((pinDisplayDataGridView[0, row].Value.ToString() == "Enabled") && collidingMux != 1 && collidingMux != 2 && enabledMux != 1 && enabledMux != 2 || globalUser == "user" || pinDisplayDataGridView[0, row].Value.ToString() == "EnabledAsGPIO")
                {
                    string message = pinDisplayDataGridView[collidingMux, row].Value + " causes a collision with " +
                    "\n" + pinDisplayDataGridView[enabledMux, row].Value + "\n\nTry to auto-resolve?";

                    // Making the colliding cell current scrolls it into view before the dialog
                    // opens.
                    if (!pinDisplayDataGridView[collidingMux, row].Displayed)
                        pinDisplayDataGridView.CurrentCell = pinDisplayDataGridView[collidingMux, row];

                    Collision_Message(message);
                    collisionDlg.button1.Focus();
                    // Only an interactive user sees the dialog and sets the flag through OnYes or
                    // OnNo; any other caller takes Yes here.
                    if (globalUser == "user")
                    {
                        collisionDlg.ShowDialog();
                    }
                    else
                    {
                        collisionFlag = 1;
                    }
                }
            }
            if (collisionFlag == 1)  // attempt to fix collision by changing other overlapping selections
            {

                // Auto collision resolve

                if (globalUser == "user")
                {
                    // Each log line is prefixed with globalStatusLine, which then advances.
                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": User said YES to collision solver, trying to solve collision...", cCollision);
                    globalStatusLine++;
                    LogBox.ScrollToCaret();
                }
                // Any caller except the auto-selector becomes "solver", which the prompt block
                // above answers with Yes without a dialog.
                if (globalUser != "auto-selector")
                {
                    globalUser = "solver";
                    gCheckedbyUser = false;
                }
                else gCheckedbyUser = false;
                // First tries to move the already enabled function elsewhere, passing depth and
                // core on; on success that cell is cleared with SetCell. Otherwise the clicked
                // function is tried. If neither moves, control falls through to the failure log
                // below.
                if (SetCheckedItem(pinDisplayDataGridView[enabledMux, row].Value.ToString(), 1, depth, core))
                {
                    SetCell(enabledMux, row, 0);
                    if (collidingMux != 1 && collidingMux != 2 && enabledMux != 1 && enabledMux != 2)
                    {
                        pinDisplayDataGridView[1, row].Style.BackColor = cEnabled;
                        pinDisplayDataGridView[2, row].Style.BackColor = cEnabled;
                    }

                    return true;
                }
                else if (SetCheckedItem(pinDisplayDataGridView[collidingMux, row].Value.ToString(), 1, depth, core))
                {
                    SetCell(collidingMux, row, 0);
                    if (collidingMux != 1 && collidingMux != 2 && enabledMux != 1 && enabledMux != 2)
                    {
                        pinDisplayDataGridView[1, row].Style.BackColor = cEnabled;
                        pinDisplayDataGridView[2, row].Style.BackColor = cEnabled;
                    }
                    return true;
                }
            }
            else if (collisionFlag == 2)    // remove recent click if pin is to remain in collision
            {
                // On No, when neither column 1 nor 2 was clicked and the row is not EnabledAsGPIO,
                // the clicked cell returns to white and Port IO and Pin # to green.
                if (collidingMux != 1 && collidingMux != 2 && pinDisplayDataGridView[0, row].Value.ToString() != "EnabledAsGPIO")
                {

                    pinDisplayDataGridView[collidingMux, row].Style.BackColor = cBackDefault;

                    pinDisplayDataGridView[1, row].Style.BackColor = cEnabled;
                    pinDisplayDataGridView[2, row].Style.BackColor = cEnabled;
                }
                else
                {

                    // Otherwise a non-GPIO row only gets Port IO and Pin # greened and its
                    // GPIOFunctions entry cleared, while an EnabledAsGPIO row only whitens the
                    // clicked cell.
                    if (pinDisplayDataGridView[0, row].Value.ToString() != "EnabledAsGPIO")
                    {
                        pinDisplayDataGridView[1, row].Style.BackColor = cEnabled;
                        pinDisplayDataGridView[2, row].Style.BackColor = cEnabled;
                        GPIOFunctions[row] = null;
                    }
                    else
                    {
                        pinDisplayDataGridView[collidingMux, row].Style.BackColor = cBackDefault;
                    }
                }
                // check and deselect any boxes selected due to collision solver
                CollisionWarnings.Checked = false;

                if (globalUser == "user")
                {
                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": User said NO to collision solver, colliding cell was disabled", cCollision);
                    globalStatusLine++;
                    LogBox.ScrollToCaret();
                }
                return false;
            }
            // Reached when auto-resolve found no move, or with any other nonzero flag; the failure
            // is logged in red.
            if (collisionFlag != 0)
            {
                // Auto collision resolve
                if (globalUser == "auto-selector")
                {
                    // The auto-selector logs only failures of the function it is searching for,
                    // and oldPeriph holds the last one reported, so the same function failing
                    // twice in a row is logged once.
                    if (searchPeripheralFunctions[searchIndex].ToUpper() == pinDisplayDataGridView[collidingMux, row].Value.ToString().ToUpper())
                    {
                       if(oldPeriph != pinDisplayDataGridView[collidingMux, row].Value.ToString())
                       {

                        AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": Collision could not be solved. Colliding function " + pinDisplayDataGridView[collidingMux, row].Value.ToString() + " shown in Red ", cCollision);
                        globalStatusLine++;
                        LogBox.ScrollToCaret();
                        
                        }
                        oldPeriph = pinDisplayDataGridView[collidingMux, row].Value.ToString();
                    }
                }
                else
                {
                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": Collision could not be solved. Colliding function " + pinDisplayDataGridView[collidingMux, row].Value.ToString() + " shown in Red ", cCollision);
                    globalStatusLine++;
                    LogBox.ScrollToCaret();

                }

                
            }
            // Port IO and Pin # go back to green unless column 1 or 2 took part.
            if (collidingMux != 1 && collidingMux != 2 && enabledMux != 1 && enabledMux != 2)
            {
                pinDisplayDataGridView[1, row].Style.BackColor = cEnabled;
                pinDisplayDataGridView[2, row].Style.BackColor = cEnabled;
            }
            return false;
        }
    }
}
