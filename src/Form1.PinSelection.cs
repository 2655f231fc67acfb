using System;
using System.Windows.Forms;

namespace PinSetup2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// {Set/Unset} Checked Items. Enables or disables all of the Pins that are passed in 
        /// </summary>
        /// <param name="pins">The pins that will be checked or unchecked</param>
        public void SetCheckedItems(string[] pins, int checkState, int core = 0)
        {
            // The collision-warning checkbox is saved here and restored after the batch, so
            // per-pin changes cannot leave it altered.
            bool cwarning = CollisionWarnings.Checked;

            // Go through all the pins in the available list
            foreach (string pin in pins)
            {
                // Each pin starts at depth 0, so each one gets its own recursion budget in
                // SetCheckedItem.
                SetCheckedItem(pin, checkState, 0, core);
            }
            // Peripheral states are recomputed once after all pins change, rather than once per
            // pin.
            CheckPeripherals();
            CollisionWarnings.Checked = cwarning;
        }

        /// <summary>
        /// Brings each peripheral's tick in line with the grid without setting any pins: a
        /// peripheral is ticked when every pin that GetPins() gives is enabled; one that gives no
        /// pins (a combination without fixed pins) keeps its tick. While a tick changes, the check
        /// box runs its extraHandler, which only tracks the state, in place of its mainHandler.
        /// The option boxes of a ticked combination follow their own pins.
        /// </summary>
        private void CheckPeripherals()
        {
            foreach (Peripheral p in peripherals)
            {
                CheckBox box = (CheckBox)p.thisControl;
                string[] pins = p.GetPins();
                if (pins.Length > 0 && box.Checked != PinsEnabled(pins))
                {
                    box.CheckedChanged -= p.mainHandler;
                    box.CheckedChanged += p.extraHandler;
                    if (box.Checked)
                        p.UncheckPeripheral();
                    else
                        p.CheckPeripheral();
                    box.CheckedChanged -= p.extraHandler;
                    box.CheckedChanged += p.mainHandler;
                }
                if (p.type == Peripheral.PeripheralType.COMBO && box.Checked)
                {
                    foreach (Peripheral.PartialPeripheral pp in p.options)
                    {
                        CheckBox option = (CheckBox)p.GetSubControl(pp);
                        if (option.Checked != PinsEnabled(pp.GetPins()))
                        {
                            option.CheckedChanged -= p.subHandler;
                            if (option.Checked)
                                p.UncheckPartialPeripheral(pp);
                            else
                                p.CheckPartialPeripheral(pp);
                            option.CheckedChanged += p.subHandler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when every named pin is enabled in the grid. Names match without case, and "*"
        /// matches any run of characters, as in SetCheckedItem.
        /// </summary>
        private bool PinsEnabled(string[] pins)
        {
            foreach (string pin in pins)
            {
                string pattern = '^' + pin.Replace("*", ".*").ToLower() + '$';
                bool found = false;
                forPinMux(delegate(int i, int j)
                {
                    foreach (string name in pinDisplayDataGridView[i, j].Value.ToString().Split('/'))
                        if (pinDisplayDataGridView[i, j].Style.BackColor == cEnabled && System.Text.RegularExpressions.Regex.IsMatch(name.ToLower(), pattern))
                            found = true;
                }, 0, -1);
                if (!found)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sets single pin to specified state, if needed, sets muxs to find the path without collisions.
        /// </summary>
        /// <param name="PinName">Name of the peripheral or GPIO pin to be processed.</param>
        /// <param name="checkState">undecided is 0, enabled is 1, disabled is 2</param>
        /// <param name="depth">(0 on function call) counter to limit recursive loops</param>
        /// <param name="core">Core that requested change, 0 for generic or unknown</param>
        /// <returns>True if the peripheral was found, and False if it was not.</returns>
        private bool SetCheckedItem(string PinName, int checkState, int depth = 0, int core = 0)
        {
            int mux, pin, rstart, rend, k;  // loop variables
            int rowMod;                 // variables
            int mstart = 0;             // Mux to start at.
            int mend = numMux - 1;      // Mux to end at.
            string Search_pattern_string;
            string[] Search_pins;       // array of pin names from the current spreadsheet cell
            bool Search_default_pins = false;
            iterateAll iterate = null;
            iterateAll iterate2 = null;

            // The pin name becomes an anchored, case-insensitive pattern where "*" matches any run
            // of characters, e.g. "UART*TX" gives "^uart.*tx$". Other regex characters in the name
            // are not escaped.
            Search_pattern_string = '^' + PinName.Replace("*", ".*").ToLower() + '$';
            // Any name starting with "gpio" is widened to match every GPIO cell, so "GPIO5"
            // matches the same cells as "GPIO".
            if (PinName.Length >= 4 && PinName.Substring(0, 4).ToLower() == "gpio")
            {
                Search_pattern_string = "^gpio.*$";
            }

            // Go through all the pin names in the right hand grid
            switch (checkState)
            {
                case 0: // Setting to undecided
                    //Search the grid and set to UNDECIDED as necessary

                    //start value of mux
                    rstart = mstart;
                    //end value of mux
                    rend = mend + 1;
                    //search DataGridView using iterator and forPinMux()
                    if (iterate == null)
                        iterate = new iterateAll((i, j) =>          // {} is inline anonymous function
                    {
                        // A cell can list several functions separated by "/", and each part is
                        // matched as a whole, so "U0RX/PA0" matches "^pa0$" but "PA01" does not.
                        Search_pins = (pinDisplayDataGridView[i, j].Value.ToString()).Split('/');    // whole word match only

                        foreach (string check_pin_name in Search_pins)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(check_pin_name.ToLower(), Search_pattern_string) &&
                                pinDisplayDataGridView[i, j].Style.BackColor != cBackDefault &&
                                pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" &&
                                pinDisplayDataGridView[0, j].Value.ToString() != "Lock")
                                //Can't undo a disabled/locked pin
                                SetCell(i, j, checkState);
                        }
                    });
                    //Uses forPinMux() to iterate over current DataGridView, looks for pin names that match PinName
                    //Then uses iterate() to do the actual work.
                    forPinMux(iterate, rstart, rend);
                    break;

                case 1: // Setting to enabled
                    //Search the grid and set to ENABLED as necessary

                    //start value of mux
                    rstart = mstart + 1;
                    //end value of mux
                    rend = mend + 1;

                    //check for enabled peripheral first
                    for (k = rstart; k <= rend; k++)
                    {
                        for (pin = 0; pin < numPins; pin++)
                        {
                            Search_pins = (pinDisplayDataGridView[k, pin].Value.ToString()).Split('/');    // whole word match only

                            foreach (string check_pin_name in Search_pins)
                            {
                                // Found one that "We are looking for" and is not "Disabled/Locked"
                                if (System.Text.RegularExpressions.Regex.IsMatch(check_pin_name.ToLower(), Search_pattern_string) &&
                                   pinDisplayDataGridView[k, pin].Style.BackColor != cDisabled)
                                {
                                    // Only a row whose column 0 reads "Disabled", or a cell
                                    // already enabled on the top-level call, is set here and ends
                                    // the search. On the top-level call a free row counts only
                                    // while the function is enabled nowhere, so an enabled cell
                                    // later in the grid is found instead of a second placement. On
                                    // recursive calls an enabled cell does not count, so the
                                    // search goes on to an unused spot.
                                    if ((pinDisplayDataGridView[0, pin].Value.ToString() == "Disabled" && (depth > 0 || !PinsEnabled(new[] { PinName }))) ||
                                       (pinDisplayDataGridView[k, pin].Style.BackColor == cEnabled && depth == 0))
                                    {
                                        SetCell(k, pin, checkState);
                                        return true;            /* Could have modified the spreadsheet */
                                    }
                                }
                            }
                        }
                    }

                    // Didn't find already enabled peripheral, look for an unused spot below
                    Search_default_pins = true;
                    // Falling out of the switch with this flag set makes the code below look for a
                    // default-colored cell for the function.
                    break; // case 1 - setting pin to be Enabled.

                case 2:   // Setting to disabled
                    clearSearch();
                    //Search the grid and set to DISABLED as necessary
                    //Difference from case 0 is this one has no start/stop mux values
                    //Again, iterate over the grid, and use iterate() to do the work.
                    if (iterate2 == null)
                        iterate2 = new iterateAll((i, j) =>
                        {
                            Search_pins = (pinDisplayDataGridView[i, j].Value.ToString()).Split('/');    // whole word match only
                            foreach (string check_pin_name in Search_pins)
                            {
                                if (System.Text.RegularExpressions.Regex.IsMatch(check_pin_name.ToLower(), Search_pattern_string))
                                    SetCell(i, j, checkState);
                            }
                        });
                    // The range 0 to -1 is passed here, unlike the explicit mux range in case 0.
                    forPinMux(iterate2, 0, -1);
                    break; // case 2 - disabling
            } // switch - select action for pin (enable, disable, etc

            // No enabled pin was found, look for an unused one
            if (Search_default_pins)
            {
                for (mux = 1; mux <= numMux; mux++)
                {
                    for (pin = 0; pin < numPins; pin++)
                    {
                        // This match uses the whole cell text, not the "/" split used above, so a
                        // cell holding several names only matches a pattern that covers the full
                        // text.
                        if (System.Text.RegularExpressions.Regex.IsMatch(pinDisplayDataGridView[mux, pin].Value.ToString().ToLower(), Search_pattern_string) &&
                            pinDisplayDataGridView[mux, pin].Style.BackColor == cBackDefault &&
                            pinDisplayDataGridView[0, pin].Style.BackColor != cDisabled)       // this accepts "Enabled" and "Undecided"
                        {
                            // The first free matching cell is taken, scanning mux columns before
                            // pins.
                            SetCell(mux, pin, checkState);      // columns (mux), rows (pin number)

                            //Check if that change made any collisions
                            for (rowMod = 1; rowMod <= numMux; rowMod++)
                            {
                                if (pinDisplayDataGridView[rowMod, pin].Style.BackColor == cEnabled)
                                {
                                    // Any other enabled cell on the same pin row is passed to
                                    // Collision with depth one higher, which bounds how far
                                    // conflict resolution recurses. A true result ends the call.
                                    if (Collision(rowMod, mux, pin, depth + 1, -1))
                                        return true;
                                }
                            }

                            // Inside recursion, a placement that did not resolve the conflict is
                            // reset to undecided, so only the top-level request keeps its cell.
                            if (depth > 0)
                                SetCell(mux, pin, 0);

                            // Only the first free matching cell is tried, and no later one is.
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the specified Pin to Collision mode and finds another way to set the offender to Unused.
        /// Simple function to make the main code easier to read through.
        /// </summary>
        /// <param name="cell">The cell in the DataGridView to set as a collision</param>
        private void checkCollisions(DataGridViewCell cell, int core = -1)
        {
            // Only cells currently marked as a collision are acted on. Any other color is ignored.
            if (cell.Style.BackColor == cCollision)
            {
                //Only call Collision when a cell has been set back to enabled or GPIO.
                for (int i = 1; i <= numMux; i++)
                {
                    // A row counts as occupied by an enabled function or any of the three GPIO
                    // modes.
                    if (pinDisplayDataGridView[i, cell.RowIndex].Style.BackColor == cEnabled ||
                        pinDisplayDataGridView[i, cell.RowIndex].Style.BackColor == cGPIOInput ||
                        pinDisplayDataGridView[i, cell.RowIndex].Style.BackColor == cGPIOOutput ||
                        pinDisplayDataGridView[i, cell.RowIndex].Style.BackColor == cGPIOOutputOD)
                    {
                        // A "solver" value is switched to "user" before Collision runs, and is
                        // left as "user" afterwards.
                        if (globalUser == "solver")
                        {
                            globalUser = "user";
                        }
                        Collision(i, cell.ColumnIndex, cell.RowIndex, 1, core);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the "Save As" dialogue box
        /// </summary>
        /// <param name="sender">object that set this event</param>
        /// <param name="e">unused.</param>
        private void OnSave(object sender, EventArgs e)
        {
            saveHeaderFileDialog.Filter = "Source/Header Files (*.c)(*.h)|*.c|All Files (*.*)|*.*";
            this.saveHeaderFileDialog.ShowDialog();
        }

        /// <summary>
        /// Returns a string comprised of a comment with a list of all of the enabled Pins
        /// </summary>
        /// <returns>A string (comment) with a list of all of the enabled Pins</returns>
        private string GetPinList()
        {
            // The list is wrapped in a C block comment so it can be placed at the top of the saved
            // .c or .h file.
            string list = "/*\r\n";

            //Search the DataGridView for all "enabled" pins. If we find one, add it to the list
            for (int j = 1; j <= numMux; j++)
            {
                for (int i = 0; i < numPins; i++)
                {
                    // Only cells with the enabled color are listed. GPIO-colored cells are left
                    // out.
                    if (pinDisplayDataGridView[j, i].Style.BackColor == cEnabled)
                    {
                        // Columns are scanned outer, so the list comes out grouped by mux, then by
                        // pin order.
                        list += pinDisplayDataGridView[j, i].Value.ToString() + "\r\n";
                    }
                }
            }

            list += "*/\r\n\r\n";

            return list;
        }

    }
}
