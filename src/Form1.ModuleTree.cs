/*
 * Keeps the Modules tree's colours and ticks in step with how many pins each module uses, and
 * holds the form's shared static state, a save-dialog setup, a one-shot timer reset, resize layout
 * and helpers that walk the pin grid. updateModuleTree finds a function's module, moves that
 * module's used-pin count up or down, and then marks the module's tree node as fully used, partly
 * used or unused. ADC0 and ADC1 get extra handling: the node right after the matched node is
 * treated as the ADC1 node. The static ADC0Enabled and ADC1Enabled flags, together with the
 * globalUser mode, decide which of those two nodes change, and they carry over from one call to
 * the next. Every tick is set with gCheckedbyUser held false and then restored, and clearSearch
 * uses the column-by-column grid walk to undo search colours.
 */
namespace PinSetup2
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class Form1 : System.Windows.Forms.Form
    {
        private static int globalCounter = 0, globalStatusLine = 1;
        /// <summary>
        /// Mode string that picks the branches updateModuleTree takes. That method tests for
        /// "user", "solver" and "auto-selector", and it adjusts the paired ADC1 count only in
        /// "user" mode.
        /// </summary>
        private static string globalUser = "user";
        public static string VersionNumber = "1.0.4";
        public static Form1 form1Reference = null;
        /// <summary>
        /// Fixed at eight entries, so any index of 8 or more throws IndexOutOfRangeException.
        /// </summary>
        public static int[] JTAG_GPIOs = new int[8];
        public static int JTAGEnabledIndex = 0;
        public static bool loadingFile = false;
        /// <summary>
        /// gCheckedbyUser starts true and is held false only while updateModuleTree sets a node's
        /// Checked. Setting Checked raises the TreeView's check events, so they run with the flag
        /// false, and oldCheckedbyUser keeps the prior value for the restore.
        /// </summary>
        private static bool globalEnableComplete = true, gCheckedbyUser = true, changedDevice = false;
        public static int pinCounter = 0, pinCounterOld = 0;
        /// <summary>
        /// updateModuleTree declares a local with the same name, which hides this field, so that
        /// method never changes it.
        /// </summary>
        public static int index = 0;
        /// <summary>
        /// Record whether ADC0 and ADC1 count as active in the Modules tree. updateModuleTree reads
        /// and sets them across calls, and most failed reaches for an ADC1 node at k + 1 clear
        /// ADC1Enabled in their catch.
        /// </summary>
        private static bool ADC0Enabled = false, ADC1Enabled = false;
        public static bool deviceFound = false;
        public static string[] empty = { "", "", "", "", "", "", "", "", "", "", "",
                                      "",  "", "", "", "", "", "", "", "", "", "",
                                      "",  "", "" };
        public static string table = null;
        /// <summary>
        /// searchIndex picks the entry of searchPeripheralFunctions that onSearchSelect places
        /// next.
        /// </summary>
        public static int writer_counter = 0, searchIndex = 0;
        public static bool peripheralFound = false;

        /// update functions
        /// 
        public void updateModuleTree (string peripheral, string action)
        {
            // Position in panelModuleUnique of the last module matched. It stays 0 when nothing
            // matches, and the tree pass then reads the counts at position 0.
            int index = 0;
            // Stays null until a function matches, and is then compared against tree node text.
            string module = null;
            // Only the first pinCounterOld entries are scanned. Each entry whose function equals
            // peripheral adjusts the count and reruns the tree pass, so a function listed twice
            // moves the count twice.
            for (int i = 0; i < pinCounterOld; i++)
            {
                if (deviceFunctionUnique[i] == peripheral)
                {
                    module = panelModule[i];
                    // Every equal, non-null entry of panelModuleUnique is adjusted, and index ends
                    // on the last match.
                    for (int j = 0; j < pinCounterOld; j++)
                    {
                        if (panelModule[i] == panelModuleUnique[j])
                        if (panelModule[i] != null)
                        {
                            // For an action other than "decrement" or "increment", no count
                            // changes, but the tree pass below still runs.
                            if (action == "decrement")
                            {
                                peripheralUsedPinCount[j]--;
                                try
                                {
                                    // In "user" mode, when the next entry's module is ADC1, the
                                    // ADC1 count at j + 1 moves as well, so this expects ADC1 to
                                    // follow its partner in panelModuleUnique. A null next entry,
                                    // or i + 1 past the array's end, throws, and the catch clears
                                    // ADC1Enabled instead.
                                    if (panelModule[i + 1].ToUpper() == "ADC1" && globalUser == "user")
                                        peripheralUsedPinCount[j + 1]--;
                                }
                                catch
                                {
                                    ADC1Enabled = false;
                                }
                                index = j;
                            }
                            else if (action == "increment")
                            {
                                peripheralUsedPinCount[j]++;
                                try
                                {
                                    // This is the same paired ADC1 step as for "decrement", in the
                                    // other direction.
                                    if (panelModule[i + 1].ToUpper() == "ADC1" && globalUser == "user")
                                        peripheralUsedPinCount[j + 1]++;
                                }
                                catch
                                {
                                    ADC1Enabled = false;
                                }
                                index = j;
                            }
                        }
                    }
                    // Walks only the second level of the tree, that is, the children of each root
                    // node.
                    for (int j = 0; j < ModulestreeView.Nodes.Count; j++)
                    {
                        for (int k = 0; k < ModulestreeView.Nodes[j].Nodes.Count; k++)
                        {
                            // TreeNode.ToString gives "TreeNode: " plus the text. TrimStart strips
                            // leading characters from the set T, r, e, N, o, d and ':', and stops
                            // at the space. For example, "TreeNode: UART0" becomes " UART0", which
                            // matches " " + module.
                            if (ModulestreeView.Nodes[j].Nodes[k].ToString().TrimStart('T', 'r', 'e', 'e', 'N', 'o', 'd', 'e', ':') == " " + module)
                            {
                                // Used pins are compared with available pins. For example, with 4
                                // available, 4 used marks the node fully enabled, 0 used clears it
                                // and 1 to 3 marks it partly enabled. A negative count matches no
                                // branch and leaves the node as it is, and with 0 available and 0
                                // used the first branch wins.
                                if (peripheralUsedPinCount[index] == peripheralPinAvailable[index])
                                {
                                    // In auto-selector mode, a fully used ADC1 marks only node k +
                                    // 1, the sibling after the matched node, and sets ADC1Enabled
                                    // first.
                                    if (peripheralChecked == "ADC1" && globalUser == "auto-selector")
                                    {
                                        ADC1Enabled = true;
                                        try
                                        {
                                            // When node k is the last child, Nodes[k + 1] throws
                                            // ArgumentOutOfRangeException and the catch clears
                                            // ADC1Enabled.
                                            ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cFullyEnabled;
                                        }
                                        catch
                                        {
                                            ADC1Enabled = false;
                                        }
                                        // The prior flag is saved so it can be restored after the
                                        // Checked assignment, even when that assignment lands in
                                        // the catch.
                                        oldCheckedbyUser = gCheckedbyUser;
                                        gCheckedbyUser = false;
                                        try
                                        {
                                            ModulestreeView.Nodes[j].Nodes[k + 1].Checked = true;
                                        }
                                        catch
                                        {
                                            ADC1Enabled = false;
                                        }
                                        gCheckedbyUser = oldCheckedbyUser;
                                        ModulestreeView.Nodes[j].Expand();
                                        // Node k is recoloured only when ADC0 is already active,
                                        // and it is not ticked here.
                                        if (ADC0Enabled)
                                        {
                                            ModulestreeView.Nodes[j].Nodes[k].ForeColor = cFullyEnabled;
                                        }
                                    }
                                    else
                                    {
                                        // For ADC0 in user or solver mode, the current flags
                                        // decide which of nodes k and k + 1 change.
                                        if (peripheralChecked == "ADC0")
                                        {
                                            if (globalUser == "user" || globalUser == "solver")
                                            {
                                                // With both ADCs active, both nodes are coloured and
                                                // ticked. Node k + 1 is handled first, so a failure
                                                // there still lets node k be done.
                                                if (ADC1Enabled && ADC0Enabled)
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k].ForeColor = cFullyEnabled;
                                                    try
                                                    {
                                                        ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cFullyEnabled;
                                                    }
                                                    catch
                                                    {
                                                        ADC1Enabled = false;
                                                    }
                                                    oldCheckedbyUser = gCheckedbyUser;
                                                    gCheckedbyUser = false;
                                                    try
                                                    {
                                                        ModulestreeView.Nodes[j].Nodes[k + 1].Checked = true;
                                                    }
                                                    catch
                                                    {
                                                        ADC1Enabled = false;
                                                    }
                                                    // Node k is ticked outside any try, because it is
                                                    // the node that matched.
                                                    ModulestreeView.Nodes[j].Nodes[k].Checked = true;
                                                    gCheckedbyUser = oldCheckedbyUser;
                                                    ModulestreeView.Nodes[j].Expand();
                                                    
                                                }
                                                else if (ADC1Enabled && !ADC0Enabled)
                                                {
                                                    // With only ADC1 active, node k + 1 alone changes,
                                                    // and the ADC0 node keeps its current look.
                                                    try
                                                    {
                                                        ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cFullyEnabled;
                                                    }
                                                    catch
                                                    {
                                                        ADC1Enabled = false;
                                                    }
                                                    oldCheckedbyUser = gCheckedbyUser;
                                                    gCheckedbyUser = false;
                                                    try
                                                    {
                                                        ModulestreeView.Nodes[j].Nodes[k + 1].Checked = true;
                                                    }
                                                    catch
                                                    {
                                                        ADC1Enabled = false;
                                                    }
                                                    gCheckedbyUser = oldCheckedbyUser;
                                                    ModulestreeView.Nodes[j].Expand();
                                                }
                                                else if (!ADC1Enabled && ADC0Enabled)
                                                {
                                                    // With only ADC0 active, node k alone changes.
                                                    ModulestreeView.Nodes[j].Nodes[k].ForeColor = cFullyEnabled;
                                                    oldCheckedbyUser = gCheckedbyUser;
                                                    gCheckedbyUser = false;
                                                    ModulestreeView.Nodes[j].Nodes[k].Checked = true;
                                                    gCheckedbyUser = oldCheckedbyUser;
                                                    ModulestreeView.Nodes[j].Expand();
                                                }
                                                // Skips the generic fully-used handling below, which
                                                // would otherwise tick and recolour the node a
                                                // second time. With neither flag set, the generic
                                                // handling marks ADC0.
                                                if (ADC0Enabled || ADC1Enabled)
                                                    continue;
                                            }
                                        }
                                        // Reached for ADC0 only when globalUser is neither "user"
                                        // nor "solver", or when neither ADC flag is set.
                                        if (peripheralChecked == "ADC0")
                                        {
                                            // ADC0 is marked active before node k is coloured
                                            // below, and node k + 1 is coloured too when ADC1 is
                                            // already active.
                                            ADC0Enabled = true;
                                            if (ADC1Enabled)
                                            {
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cFullyEnabled;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                            }
                                        }
                                        // This is the general fully-used marking for any module:
                                        // full colour, a tick, and the parent expanded so the node
                                        // shows.
                                        ModulestreeView.Nodes[j].Nodes[k].ForeColor = cFullyEnabled;
                                        oldCheckedbyUser = gCheckedbyUser;
                                        gCheckedbyUser = false;
                                        ModulestreeView.Nodes[j].Nodes[k].Checked = true;
                                        gCheckedbyUser = oldCheckedbyUser;
                                        ModulestreeView.Nodes[j].Expand();

                                    }
                                }
                                else if (peripheralUsedPinCount[index] == 0)
                                {
                                    // In auto-selector mode, ADC1 dropping to zero resets only
                                    // node k + 1.
                                    if (peripheralChecked == "ADC1" && globalUser == "auto-selector")
                                    {
                                        try
                                        {
                                            ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cForeDefault;
                                        }
                                        catch
                                        {
                                            ADC1Enabled = false;
                                        }
                                        oldCheckedbyUser = gCheckedbyUser;
                                        gCheckedbyUser = false;
                                        try
                                        {
                                            ModulestreeView.Nodes[j].Nodes[k + 1].Checked = false;
                                        }
                                        catch
                                        {
                                            ADC1Enabled = false;
                                        }
                                        gCheckedbyUser = oldCheckedbyUser;
                                        ModulestreeView.Nodes[j].Expand();
                                        // Cleared after the resets whether or not node k + 1
                                        // existed.
                                        ADC1Enabled = false;
                                    }
                                    else
                                    {
                                        if (peripheralChecked == "ADC0")
                                        {
                                            // In user or solver mode, ADC0 dropping to zero resets
                                            // both ADC nodes and both flags, then moves on to the
                                            // next node.
                                            if (globalUser == "user" || globalUser == "solver")
                                            {
                                                ModulestreeView.Nodes[j].Nodes[k].ForeColor = cForeDefault;
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cForeDefault;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                                oldCheckedbyUser = gCheckedbyUser;
                                                gCheckedbyUser = false;
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].Checked = false;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                                ModulestreeView.Nodes[j].Nodes[k].Checked = false;
                                                gCheckedbyUser = oldCheckedbyUser;
                                                ModulestreeView.Nodes[j].Expand();
                                                ADC0Enabled = false;
                                                ADC1Enabled = false;
                                                continue;
                                            }
                                        }
                                        // While ADC1 is marked enabled only the k + 1 node is
                                        // reset for ADC0, and the ADC0 node keeps its colour and
                                        // tick.
                                        if (ADC1Enabled && module.ToUpper() == "ADC0")
                                        {
                                            // ADC1Enabled is cleared inside the try as well as in
                                            // the catch, so it ends false either way.
                                            try
                                            {
                                                ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cForeDefault;
                                                ADC1Enabled = false;
                                            }
                                            catch
                                            {
                                                ADC1Enabled = false;
                                            }
                                            oldCheckedbyUser = gCheckedbyUser;
                                            gCheckedbyUser = false;
                                            try
                                            {
                                                ModulestreeView.Nodes[j].Nodes[k + 1].Checked = false;
                                            }
                                            catch
                                            {
                                                ADC1Enabled = false;
                                            }
                                            gCheckedbyUser = oldCheckedbyUser;
                                        }
                                        else
                                        {
                                            // This is the general unused reset: default colour and
                                            // no tick. ADC0Enabled is cleared only when the
                                            // checked peripheral is ADC0.
                                            ModulestreeView.Nodes[j].Nodes[k].ForeColor = cForeDefault;
                                            if (peripheralChecked == "ADC0")
                                                ADC0Enabled = false;
                                            oldCheckedbyUser = gCheckedbyUser;
                                            gCheckedbyUser = false;
                                            ModulestreeView.Nodes[j].Nodes[k].Checked = false;
                                            gCheckedbyUser = oldCheckedbyUser;
                                        }
                                    }
                                }
                                else if (peripheralUsedPinCount[index] < peripheralPinAvailable[index] && (peripheralUsedPinCount[index]) > 0)
                                {
                                    // Only these modes, or file loading, tick partly used nodes.
                                    // Auto-selector mode only recolours, and any other mode leaves
                                    // the node untouched.
                                    if (globalUser == "user" || globalUser == "solver" || loadingFile == true)
                                    {
                                        // This test reads node text without regard to case, unlike
                                        // the peripheralChecked tests in the branches above.
                                        if (ModulestreeView.Nodes[j].Nodes[k].Text.ToUpper() == "ADC0" || ModulestreeView.Nodes[j].Nodes[k].Text.ToUpper() == "ADC1")
                                        {
                                            // When the flags agree, both nodes are marked and both
                                            // flags end true. For example, with both flags false,
                                            // the first partly used ADC sets both to true.
                                            if ((!ADC0Enabled && !ADC1Enabled) || (ADC0Enabled && ADC1Enabled))
                                            {
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cPartiallyEnabled;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                                ModulestreeView.Nodes[j].Nodes[k].ForeColor = cPartiallyEnabled;
                                                oldCheckedbyUser = gCheckedbyUser;
                                                gCheckedbyUser = false;
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].Checked = true;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                                ModulestreeView.Nodes[j].Nodes[k].Checked = true;
                                                gCheckedbyUser = oldCheckedbyUser;
                                                ModulestreeView.Nodes[j].Expand();
                                                ADC0Enabled = true;
                                                ADC1Enabled = true;
                                            }
                                            else if (ADC0Enabled && !ADC1Enabled)
                                            {
                                                // With only ADC0 active, only node k is marked, and
                                                // ADC0Enabled is set again.
                                                ModulestreeView.Nodes[j].Nodes[k].ForeColor = cPartiallyEnabled;
                                                oldCheckedbyUser = gCheckedbyUser;
                                                gCheckedbyUser = false;
                                                ModulestreeView.Nodes[j].Nodes[k].Checked = true;
                                                gCheckedbyUser = oldCheckedbyUser;
                                                ModulestreeView.Nodes[j].Expand();
                                                ADC0Enabled = true;
                                            }
                                            else if (!ADC0Enabled && (ADC1Enabled))
                                            {
                                                // With only ADC1 active, only node k + 1 is marked.
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cPartiallyEnabled;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                                oldCheckedbyUser = gCheckedbyUser;
                                                gCheckedbyUser = false;
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].Checked = true;
                                                }
                                                catch
                                                {
                                                    ADC1Enabled = false;
                                                }
                                                gCheckedbyUser = oldCheckedbyUser;
                                                ModulestreeView.Nodes[j].Expand();
                                                ADC1Enabled = true;
                                            }
                                        }
                                        else
                                        {
                                            // Any module other than ADC0 or ADC1 gets the partial
                                            // colour and a tick.
                                            ModulestreeView.Nodes[j].Nodes[k].ForeColor = cPartiallyEnabled;
                                            oldCheckedbyUser = gCheckedbyUser;
                                            gCheckedbyUser = false;
                                            ModulestreeView.Nodes[j].Nodes[k].Checked = true;
                                            gCheckedbyUser = oldCheckedbyUser;
                                            ModulestreeView.Nodes[j].Expand();
                                        }
                                    }
                                    else if (globalUser == "auto-selector")
                                    {
                                        if (peripheralChecked.ToUpper() == "ADC0" || peripheralChecked == "ADC1")
                                        {
                                            // Auto-selector mode recolours the ADC nodes by the
                                            // flags only. It neither ticks nor expands, and it
                                            // changes no flag.
                                            if (ADC0Enabled)
                                            {
                                                ModulestreeView.Nodes[j].Nodes[k].ForeColor = cPartiallyEnabled;
                                            }
                                            if (ADC1Enabled)
                                            {
                                                // An absent node k + 1 is ignored here and leaves
                                                // ADC1Enabled unchanged.
                                                try
                                                {
                                                    ModulestreeView.Nodes[j].Nodes[k + 1].ForeColor = cPartiallyEnabled;
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        else
                                        {
                                            ModulestreeView.Nodes[j].Nodes[k].ForeColor = cPartiallyEnabled;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        private void onModuleHover(object sender, EventArgs e)
        {

        }
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void onSaveHW(object sender, EventArgs e)
        {
            // Two filter entries. The first, CSV, is the default choice because FilterIndex starts
            // at 1.
            savePinFileDialog.Filter = "Pin Files (*.csv)|*.csv|All Files (*.*)|*.*";
            // Cleared so the dialog opens with no file name filled in.
            savePinFileDialog.FileName = "";
            // Modal: the call returns only once the dialog closes.
            savePinFileDialog.ShowDialog();
        }

        private void onTimerTimeout(object sender, EventArgs e)
        {
            // Stop and setting Enabled to false both turn the timer off, so each start yields a
            // single tick.
            timer1.Stop();
            timer1.Enabled = false;
            // Returns LogBox's background to the default once the timer runs out.
            LogBox.BackColor = cBackDefault;
        }

        private void windows_resize(object sender, EventArgs e)
        {
            // The grid is 70 pixels wide per column counted in columnCounter. For example, 12
            // columns ask for 840 pixels.
            pinDisplayDataGridView.Width = 70 * columnCounter;
            pinDisplayDataGridView.Height = ModulestreeView.Height;
            pictureBox5.Width = 70 * columnCounter;
            // Caps the grid at the form width minus the tree width minus 35. For example, a
            // 1000-pixel form with a 300-pixel tree gives 665, so the 840 pixels above are cut to
            // 665.
            this.pinDisplayDataGridView.MaximumSize = new System.Drawing.Size(Size.Width - ModulestreeView.Size.Width - 35, 6000);
            // pictureBox5 follows the grid's width cap but is capped at 2 pixels tall, so it stays
            // a thin strip.
            pictureBox5.MaximumSize = new System.Drawing.Size(Size.Width - ModulestreeView.Size.Width - 35, 2);

        }

        /// <summary>
        /// A name paired with an integer level, both set through the constructor.
        /// </summary>
        public class TreeItem
        {
            public string Name;
            public int Level;

            public TreeItem(string name, int level)
            {
                this.Name = name;
                this.Level = level;
            }
        }

        /// <summary>
        /// A value type of three ints and one pointer-sized handle. C# lays out struct fields
        /// sequentially by default, so they sit in declaration order.
        /// </summary>
        public struct ITEM
        {
            public int UserMask;
            public IntPtr handler;
            public int State;
            public int StateMask;
        }

        /// <summary>
        /// Callback that forPinMux calls with a column index i and a row index j.
        /// </summary>
        public delegate void iterateAll(int i, int j);

        /// <summary>
        /// Callback that receives the visited cell, which is also the grid's current cell.
        /// </summary>
        public delegate void iterateCell(DataGridViewCell cell);

        /// <summary>
        /// Calls del for every pin row and every column from first to last (column, row); a last
        /// of -1 means up to the last column.
        /// </summary>
        private void forPinMux(iterateAll del, int first, int last)
        {
            // -1 is the only sentinel. For example, with 5 columns, first 0 and last -1 run
            // columns 0 to 4. The loop does no bounds check of its own.
            if (last == -1)
                last = pinDisplayDataGridView.Columns.Count - 1;
            // Column-major order: every row of one column is visited before the next column. For
            // example, 5 columns and 3 rows give 15 calls, from (0,0), (0,1), (0,2) through to
            // (4,2).
            for (int i = first; i <= last; i++)
                for (int j = 0; j < pinDisplayDataGridView.Rows.Count; j++)
                    del(i, j);
        }

        /// <summary>
        /// Like the iterateAll form, but makes each visited cell the grid's current cell before
        /// del reads it. Cells of hidden columns and rows cannot be current and are not visited.
        /// </summary>
        private void forPinMux(iterateCell del, int first, int last)
        {
            forPinMux((i, j) =>
            {
                // Setting CurrentCell to a cell in a hidden column or row throws
                // InvalidOperationException, which is why such cells are skipped.
                if (pinDisplayDataGridView.Columns[i].Visible && pinDisplayDataGridView.Rows[j].Visible)
                {
                    // Moving the current cell can scroll the grid and raises its cell-change
                    // events. After the walk, the last visible cell stays current.
                    pinDisplayDataGridView.CurrentCell = pinDisplayDataGridView[i, j];
                    del(pinDisplayDataGridView[i, j]);
                }
            }, first, last);
        }

        /// <summary>
        /// Undoes the search highlight: SetCell state 2 keeps a cell's colour in its ForeColor.
        /// </summary>
        private void clearSearch()
        {
            // Covers every column and row, from 0 to the last.
            forPinMux(delegate(int i, int j)
            {
                // Only cells still showing cSearch change, so a second call finds nothing to do.
                if (pinDisplayDataGridView[i, j].Style.BackColor == cSearch)
                {
                    // The kept colour has to be copied out of ForeColor before ForeColor is reset,
                    // or it would be lost.
                    pinDisplayDataGridView[i, j].Style.BackColor = pinDisplayDataGridView[i, j].Style.ForeColor;
                    pinDisplayDataGridView[i, j].Style.ForeColor = cForeDefault;
                }
            }, 0, -1);
        }

        /// <summary>
        /// The Modules tree's select step. While a module is ticked, searchPeripheralFunctions
        /// [searchIndex] is the function to place: it is placed once, on a free pin where one
        /// carries it, and then dropped from the list. While a module is unticked that entry is
        /// null, and the current cell is disabled when it holds one of the module's functions and
        /// is enabled or in collision.
        /// </summary>
        private void onSearchSelect(int message)
        {
            // Taken before either branch runs, but only the second branch reads it.
            DataGridViewCell cell = pinDisplayDataGridView.CurrentCell;
            // A pending entry takes priority. The first call after a tick places it and sets it to
            // null, and later calls go on to the disable test.
            if (searchPeripheralFunctions[searchIndex] != null)
            {
                // Passes state 1, where the second branch passes state 0 to SetCell.
                SetCheckedItem(searchPeripheralFunctions[searchIndex], 1);
                searchPeripheralFunctions[searchIndex] = null;
            }
            else if (Array.IndexOf(searchPeripheralFunctions, cell.Value.ToString()) >= 0 &&
                (cell.Style.BackColor == cEnabled || cell.Style.BackColor == cCollision))
            {
                // Only cells coloured cEnabled or cCollision whose text is in
                // searchPeripheralFunctions get here. Array.IndexOf returns -1 for any other text,
                // so pins of other modules are left alone.
                SetCell(cell.ColumnIndex, cell.RowIndex, 0);
            }
        }
    }
}
