/*
 * Handles the main form's commands around a pin grid where column 0 holds a row state string such
 * as "Disabled", "EnabledAsGPIO" or "Lock", column 1 the port, column 2 the pin and later columns
 * function names, and each cell's back colour marks its state. The search, about and JTAG warning
 * dialogs live in fields that are null while no dialog exists, and each close or answer handler
 * disposes its dialog and clears its field. Saving turns cell colours into text: a log dump for
 * .txt, a readable table for .csv, and otherwise one tagged line per pin or function. Loading
 * reads that tagged format in two passes, first restoring enabled and GPIO cells through SetCell
 * and then reapplying locked and collision colours. Log entries are numbered by globalStatusLine,
 * which the logging steps here increment after appending.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;


namespace PinSetup2
{
    public partial class Form1 : System.Windows.Forms.Form

    {
        /// <summary>
        /// Opens the search dialog on first use and otherwise reuses the open one. When the cell at
        /// displayCOL, displayROW holds a function name, that name is copied into the search box
        /// and the search starts at once. button1 is both the dialog's AcceptButton and wired to
        /// OnSearch, so PerformClick on AcceptButton runs OnSearch without the user pressing
        /// anything.
        /// </summary>
        private void OnFind(object sender, EventArgs e)
        {
            // form2Dlg stays non-null until Form2Dlg_FormClosed clears it, so repeated Find
            // commands bring the same dialog forward instead of opening a second one.
            if (form2Dlg == null)
            {
                form2Dlg = new Form2();
                form2Dlg.button1.Click += new System.EventHandler(this.OnSearch);
                form2Dlg.FormClosed += new FormClosedEventHandler(Form2Dlg_FormClosed);
                form2Dlg.AcceptButton = form2Dlg.button1;
                form2Dlg.Show();
            }

            // Only a function cell is searched: columns 1 and 2 (port and pin) are excluded, as
            // are empty cells and cells reading "Disabled". Example: a click in column 2 only
            // brings the dialog forward, while a filled cell in column 4 is searched.
            if ((pinDisplayDataGridView[displayCOL, displayROW].Value.ToString() != "") && (displayCOL != 1) && (displayCOL != 2)
                && (pinDisplayDataGridView[displayCOL, displayROW].Value.ToString() != "Disabled"))
            {
                form2Dlg.textBox1.Text = pinDisplayDataGridView[displayCOL, displayROW].Value.ToString();
                form2Dlg.BringToFront();
                form2Dlg.AcceptButton.PerformClick();
            }
            form2Dlg.BringToFront();

        }

        /// <summary>
        /// Runs when the search dialog closes. SetCheckedItem gets a single space, the same call
        /// OnSearch makes with the typed text. The dialog is then disposed and the field cleared so
        /// OnFind builds a fresh one, and the JTAG colouring is reapplied.
        /// </summary>
        private void Form2Dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            //reset jtag color
            SetCheckedItem(" ", 2, 0, 0);

            form2Dlg.Dispose();
            form2Dlg = null;
            // forPinMux calls the delegate with a column i and a row j. Any cell whose text is one
            // of the four JTAG signal names gets cJTAG background and cJTAGText foreground, and so
            // do that row's port and pin cells. Example: a function cell reading "TCK/SWCLK" is
            // repainted together with columns 1 and 2 of its row.
            forPinMux(delegate(int i, int j)
            {
                if (pinDisplayDataGridView[i, j].Value.ToString() == "TDI" ||
                pinDisplayDataGridView[i, j].Value.ToString() == "TDO/SWO" ||
                pinDisplayDataGridView[i, j].Value.ToString() == "TMS/SWDIO" ||
                pinDisplayDataGridView[i, j].Value.ToString() == "TCK/SWCLK")
                {
                    pinDisplayDataGridView[1, j].Style.BackColor = cJTAG;
                    pinDisplayDataGridView[2, j].Style.BackColor = cJTAG;
                    pinDisplayDataGridView[1, j].Style.ForeColor = cJTAGText;
                    pinDisplayDataGridView[2, j].Style.ForeColor = cJTAGText;

                    pinDisplayDataGridView[i, j].Style.BackColor = cJTAG;
                    pinDisplayDataGridView[i, j].Style.ForeColor = cJTAGText;
                }
            }, 0,-1);

        }
        /// <summary>
        /// Same single-instance pattern as OnFind: the about box is created and wired only while
        /// aboutBoxDlg is null, and later calls just bring the existing box to the front.
        /// </summary>
        private void OnAbout(object sender, EventArgs e)
        {

            if (aboutBoxDlg == null)
            {
                aboutBoxDlg = new AboutBox1();
                aboutBoxDlg.okButton.Click += new System.EventHandler(this.OnAboutClose);
                aboutBoxDlg.FormClosed += new FormClosedEventHandler(AboutBoxDlg_FormClosed);
                aboutBoxDlg.Show();
            }

            aboutBoxDlg.BringToFront();


        }

        /// <summary>
        /// Runs from button1 of the search dialog and passes the typed text to SetCheckedItem.
        /// Form2Dlg_FormClosed makes the same call with a single space.
        /// </summary>
        private void OnSearch(object sender, EventArgs e)
        {
            SetCheckedItem(form2Dlg.textBox1.Text, 2, 0, 0); //Search for the textbox's contents
        }

        /// <summary>
        /// Handles the about box's OK button. Closing raises FormClosed, whose handler
        /// AboutBoxDlg_FormClosed disposes the box and clears the field. The assignment below keeps
        /// the field null even if that handler has not run.
        /// </summary>
        private void OnAboutClose(object sender, EventArgs e)
        {
            aboutBoxDlg.Close();
            aboutBoxDlg = null;
        }


        /// <summary>
        /// Handles the Yes answer of the JTAG warning dialog. It logs a warning in collision colour
        /// naming the function, or naming a GPIO enable when the current cell is in the port or pin
        /// column. It then recolours the recorded JTAG_GPIOs rows as enabled and clears both the
        /// record and the dialog. The log wording uses globalUser, which ReadPinsFromFile sets to
        /// "auto-selector" while a file loads.
        /// </summary>
        private void OnJTAGYes(object sender, EventArgs e)
        {
            /**message saying jtag was enabled**/
            if ((pinDisplayDataGridView.CurrentCell.ColumnIndex != 1) && (pinDisplayDataGridView.CurrentCell.ColumnIndex != 2))
            {
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString()
               + " enabled by " + globalUser + " in port " + pinDisplayDataGridView[1, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString()
               + ", pin " + pinDisplayDataGridView[2, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() + ". WARNING: This is a JTAG pin", cCollision);
            }
            else
            {
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO function enabled by " + globalUser + " in port " + pinDisplayDataGridView[1, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString()
                          + ", pin " + pinDisplayDataGridView[2, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() + ". WARNING: This is a JTAG pin", cCollision);

            }
            LogBox.ScrollToCaret();
            globalStatusLine++;
            pinDisplayDataGridView.Visible = true;
            // The recorded rows get cEnabled with default text in their port and pin cells only
            // when the current row is not "EnabledAsGPIO" and displayCOL is a function column.
            // Otherwise their colours are left as they are.
            if (pinDisplayDataGridView[0, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() != "EnabledAsGPIO" && displayCOL != 1 && displayCOL != 2)
            {
                for (int i = 0; i < JTAG_GPIOs.Length; i++)
                {
                    // JTAG_GPIOs holds row indices, and a zero entry is treated as an unused slot
                    // and skipped.
                    if (JTAG_GPIOs[i] != 0)
                    {
                        pinDisplayDataGridView[1, JTAG_GPIOs[i]].Style.ForeColor = cForeDefault;
                        pinDisplayDataGridView[2, JTAG_GPIOs[i]].Style.ForeColor = cForeDefault;

                        pinDisplayDataGridView[1, JTAG_GPIOs[i]].Style.BackColor = cEnabled;
                        pinDisplayDataGridView[2, JTAG_GPIOs[i]].Style.BackColor = cEnabled;

                    }
                }
            }
            // Every slot is zeroed and JTAGEnabledIndex reset on both the Yes and No paths, so no
            // row recorded for this warning carries over to the next one.
            for (int i = 0; i < JTAG_GPIOs.Length; i++)
            {
                JTAG_GPIOs[i] = 0;
            }
            JTAGEnabledIndex = 0;
            // After Dispose the field is cleared, leaving the same null state that
            // JTAG_WarningDlg_FormClosed leaves.
            JTAG_WarningDlg.Dispose();
            JTAG_WarningDlg = null;



        }

        /// <summary>
        /// Handles the No answer of the JTAG warning dialog. The current row is marked "Disabled".
        /// Every recorded JTAG_GPIOs row is also marked "Disabled", gets cBackDefault text in its
        /// port and pin cells, and has one cell turned off with SetCell state 0. Which column is
        /// turned off follows asGPIO.
        /// </summary>
        private void OnJTAGNo(object sender, EventArgs e)
        {
            //.. procedures to disabled the pin the user clicked
            // The row's state is read before it is overwritten, so a GPIO row takes the first branch.
            bool asGPIO = pinDisplayDataGridView[0, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "EnabledAsGPIO";
            pinDisplayDataGridView[0, pinDisplayDataGridView.CurrentCell.RowIndex].Value = "Disabled";
            // UpdateStatusBar runs once, after the current row changes; the loops below do not
            // call it again.
            UpdateStatusBar();
            pinDisplayDataGridView.Visible = true;
            if (asGPIO)
            {
                for (int i = 0; i < JTAG_GPIOs.Length; i++)
                {
                    if (JTAG_GPIOs[i] != 0)
                    {
                        pinDisplayDataGridView[0, JTAG_GPIOs[i]].Value = "Disabled";
                        pinDisplayDataGridView[1, JTAG_GPIOs[i]].Style.ForeColor = cBackDefault;
                        pinDisplayDataGridView[2, JTAG_GPIOs[i]].Style.ForeColor = cBackDefault;
                        // For a GPIO row, the port column (1) of each recorded row is set to state
                        // 0, the value a double-click passes when turning off a coloured cell.
                        SetCell(1, JTAG_GPIOs[i], 0);
                    }
                }
            }
            else
            {
                for (int i = 0; i < JTAG_GPIOs.Length; i++)
                {
                    if (JTAG_GPIOs[i] != 0)
                    {
                        pinDisplayDataGridView[0, JTAG_GPIOs[i]].Value = "Disabled";
                        pinDisplayDataGridView[1, JTAG_GPIOs[i]].Style.ForeColor = cBackDefault;
                        pinDisplayDataGridView[2, JTAG_GPIOs[i]].Style.ForeColor = cBackDefault;
                        // Otherwise each recorded row is cleared in the clicked cell's column.
                        // Example: a click in column 5 leads to SetCell(5, r, 0) for every
                        // recorded row r.
                        SetCell(pinDisplayDataGridView.CurrentCell.ColumnIndex, JTAG_GPIOs[i], 0);
                    }
                }
            }

            // Same cleanup as OnJTAGYes: slots zeroed, index reset, dialog disposed and the field
            // cleared.
            for (int i = 0; i < JTAG_GPIOs.Length; i++)
            {
                JTAG_GPIOs[i] = 0;
            }
            JTAGEnabledIndex = 0;
            JTAG_WarningDlg.Dispose();
            JTAG_WarningDlg = null;
        }


        private void OnHowToUseClose(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposing and clearing the field lets OnAbout build a new box the next time it is
        /// called.
        /// </summary>
        private void AboutBoxDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            aboutBoxDlg.Dispose();
            aboutBoxDlg = null;
        }

        /// <summary>
        /// Leaves JTAG_WarningDlg null after the warning dialog closes, the same state OnJTAGYes
        /// and OnJTAGNo leave after disposing it.
        /// </summary>
        private void JTAG_WarningDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            JTAG_WarningDlg = null;
        }

        private void HowToUseDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        /// <summary>
        /// Only prepares and shows the save dialog, and its result is not checked here. The file is
        /// written by SavePinsToFile, whose CancelEventArgs parameter is what a file dialog's
        /// FileOk event supplies. Choosing "All Files" is how a .txt or .csv name gets picked, and
        /// SavePinsToFile writes those in their own formats instead of the pin format.
        /// </summary>
        private void OnSavePins(object sender, EventArgs e)
        {
            savePinFileDialog.Filter = "Pin Files (*.pin)|*.pin|All Files (*.*)|*.*";
            // Clearing the name makes the dialog open with an empty name rather than the one
            // chosen on the previous save.
            savePinFileDialog.FileName = ""; // clear the name
            savePinFileDialog.ShowDialog();
        }



        /// <summary>
        /// Same pattern for loading: the filter offers only .pin files, and ReadPinsFromFile does
        /// the reading.
        /// </summary>
        private void LoadPinFile(object sender, EventArgs e)
        {
            openPinFileDialog.Filter = "Pin Files (*.pin)|*.pin";
            openPinFileDialog.ShowDialog();



        }
        /// <summary>
        /// Writes the grid to savePinFileDialog.FileName in a format picked by its extension. A
        /// .txt name copies the log, a .csv name writes a readable table, and any other name gets
        /// the pin format that ReadPinsFromFile parses. Each format walks every row cell by cell
        /// and uses column 0's text and each cell's back colour to decide whether and how to write
        /// it. saved is set at the end, and OnExit checks it before closing.
        /// </summary>
        private void SavePinsToFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FileAttributes pinAttributes;
            if (File.Exists(savePinFileDialog.FileName))
            {
                pinAttributes = File.GetAttributes(savePinFileDialog.FileName);
                // A read-only target would make opening with FileMode.Create fail, so the flag is
                // removed first. XOR clears just that bit, since the test above shows it is set.
                if ((pinAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(savePinFileDialog.FileName, pinAttributes ^ FileAttributes.ReadOnly);
                }
            }
            // FileMode.Create truncates an existing file, so nothing from an earlier save remains.
            FileStream pinFileStream = new FileStream(savePinFileDialog.FileName, System.IO.FileMode.Create);
            StreamWriter pinStreamWriter = new StreamWriter(pinFileStream);



            // A name without an extension has an empty extension and is saved as a .pin file.
            if (Path.GetExtension(savePinFileDialog.FileName) == ".txt")
            {
                pinStreamWriter.Write(LogBox.Text);
            }else
            if (Path.GetExtension(savePinFileDialog.FileName) == ".csv")
            {
                // Table rows put the pin (column 2) before the port (column 1) to match this
                // header; the pin format below uses the opposite order.
                pinStreamWriter.Write("Pin#, PORT IO, Function, Direction\n");
                // Within a row, column 0 is seen first. A "Disabled" row whose port cell is not
                // JTAG-coloured yields one line with blank function and direction, and break skips
                // the rest of its cells, so none of its functions are written.
                for (int i = 0; i < pinDisplayDataGridView.Rows.Count; ++i)
                {
                    foreach (DataGridViewCell oneCell in pinDisplayDataGridView.Rows[i].Cells)
                    {
                        //save all port pins
                        if (oneCell.ColumnIndex == 0)
                        {
                            if ((pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() == "Disabled") &&
                                (pinDisplayDataGridView[1, oneCell.RowIndex].Style.BackColor != cJTAG))
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ", ,");
                                pinStreamWriter.Write("\n");
                                break;
                            }
                        }
                        else if (oneCell.ColumnIndex == 1)
                        {
                            // Column 1's colour records the GPIO direction. cGPIOOutput and
                            // cGPIOOutputOD both export as "Output" here, while the pin format
                            // keeps them apart. A port cell matching none of the three colours
                            // writes nothing.
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cGPIOInput)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ", ,Input");
                                pinStreamWriter.Write("\n");
                            }
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cGPIOOutput)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ", ,Output");
                                pinStreamWriter.Write("\n");
                            }
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cGPIOOutputOD)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ", ,Output");
                                pinStreamWriter.Write("\n");
                            }
                        }
                        else if (oneCell.ColumnIndex != 2 || pinDisplayDataGridView[0, oneCell.RowIndex].Value.ToString() == "EnabledAsGPIO")
                        {
                            // Reached for columns 2 and up: every function column (3 and up)
                            // qualifies, but the pin column 2 counts only when the row is
                            // "EnabledAsGPIO". Here cEnabled and cJTAG cells are written with the
                            // cell text as function and an empty direction after the trailing
                            // comma. cCollision and cLocked cells are left out of the table.
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cEnabled)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write("\n");
                            }
                            else if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cJTAG)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write("\n");
                            }
                        }

                    }

                }
            }else
            {

                // Header lines start with '#'. On load each line is split on '#' and the third
                // piece is parsed as a version. "#Version #" plus VersionNumber splits into an
                // empty piece, "Version " and the version text, so this is the line that supplies
                // the version. The other header lines split into too few pieces and fail quietly
                // in the loader's try block.
                pinStreamWriter.Write("#File generated by the Zalsatec\x00AE C Series PinMux Utility - DO NOT MODIFY or tool will not work correctly\n#Version #" + VersionNumber+"\n");
                pinStreamWriter.Write("#Date and time saved: " + DateTime.Now + "\n");
                // The device line and device go on one line with a single comma. ReadPinsFromFile
                // treats any two-field line as this record and selects both combo boxes from it.
                pinStreamWriter.Write(deviceLineToSave);
                pinStreamWriter.Write(",");
                pinStreamWriter.Write(deviceToSave + "\n");
                // Each body line has exactly four comma-separated fields: port, pin, function and
                // colour tag, because the loader acts only on lines that split into four. Example:
                // a disabled row with port cell A and pin cell 7 becomes "A,7, ,cDisabled", where
                // the blank third field is a single space.
                for (int i = 0; i < pinDisplayDataGridView.Rows.Count; ++i)
                {
                    foreach (DataGridViewCell oneCell in pinDisplayDataGridView.Rows[i].Cells)
                    {
                        //save all port pins
                        if (oneCell.ColumnIndex == 0)
                        {
                            if ((pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() == "Disabled") &&
                                (pinDisplayDataGridView[1, oneCell.RowIndex].Style.BackColor != cJTAG))
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ", ,");
                                pinStreamWriter.Write("cDisabled\n");
                                break;
                            }
                        }
                        else if (oneCell.ColumnIndex == 1)
                        {
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cGPIOInput)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                // GPIO lines also carry a single space as function. The loader
                                // treats that space as matching any column and then applies the
                                // GPIO state to column 1, whichever column matched.
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ", ,");
                                pinStreamWriter.Write("cGPIOInput\n");
                            }
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cGPIOOutput)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ", ,");
                                pinStreamWriter.Write("cGPIOOutput\n");
                            }
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cGPIOOutputOD)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ", ,");
                                pinStreamWriter.Write("cGPIOOutputOD\n");
                            }
                        }
                        else if (oneCell.ColumnIndex != 2 || pinDisplayDataGridView[0, oneCell.RowIndex].Value.ToString() == "EnabledAsGPIO")
                        {
                            // Same column rule as the table. Unlike the table, collision and
                            // locked cells are also written, tagged cCollision and cLocked, for
                            // the loader's second pass to restore.
                            if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cEnabled)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() + ",");
                                // Analog input functions, names starting with "AIN" and a digit in
                                // any case, record which ADC flags were set. They get cEnabled10
                                // when only ADC0Enabled is true, cEnabled01 when only ADC1Enabled
                                // is true, and plain cEnabled when both or neither are. The loader
                                // sets the flags from these tags before enabling the cell.
                                if (System.Text.RegularExpressions.Regex.IsMatch(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString(), "^AIN[0-99]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                {
                                    if (ADC0Enabled && !ADC1Enabled)
                                        pinStreamWriter.Write("cEnabled10\n");
                                    else if (!ADC0Enabled && ADC1Enabled)
                                        pinStreamWriter.Write("cEnabled01\n");
                                    else
                                        pinStreamWriter.Write("cEnabled\n");
                                }
                                else
                                    pinStreamWriter.Write("cEnabled\n");
                            }
                            else if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cCollision)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write("cCollision\n");
                            }
                            else if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cLocked)
                            {
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write("cLocked\n");
                            }
                            else if (pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Style.BackColor == cJTAG)
                            {
                                // cJTAG lines are written, but both loader passes skip them, so
                                // JTAG colouring is not taken from the file.
                                pinStreamWriter.Write(pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write(pinDisplayDataGridView[oneCell.ColumnIndex, oneCell.RowIndex].Value.ToString() + ",");
                                pinStreamWriter.Write("cJTAG\n");
                            }
                        }
                    }
                }
            }

            // Closing the writer flushes its buffered text to the stream; without this the file
            // could end up short.
            pinStreamWriter.Close();
            pinFileStream.Close();
            // saved tells OnExit that no save prompt is needed.
            saved = true;
        }

        /// <summary>
        /// Loads the pin file chosen in openPinFileDialog after resetting the peripheral tree,
        /// device, portsFunctions and the log. The file is read twice. The first pass checks the
        /// version header, selects the device line and device, and restores enabled and GPIO cells
        /// through SetCell. The second applies the cLocked and cCollision colours directly, so no
        /// SetCell call from the first pass runs after them. While loading, globalUser reads
        /// "auto-selector" and loadingFile is true; both are restored at the end.
        /// </summary>
        private void ReadPinsFromFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            /*clear all the expanded nodes so everything does not turn blue =( */
            ModulestreeView.Nodes.Clear();
            populatePeripheralList();
            LoadDevice();
            // **clear the peripheral port(s) and function(s)**
            for (int i = 0; i < globalCounter; ++i)
            {
                // Only the first globalCounter slots of portsFunctions are cleared; slots past
                // that count are left untouched.
                portsFunctions[i] = null;
            }
            LogBox.ForeColor = cCollision;
            LogBox.Text = "Pin configuration was cleared";
            // The log text has just been replaced, so entry numbering restarts at 1.
            globalStatusLine = 1;

            /*    Procedures to read the mux properties e.g. port  */
            // **find all pins that got enabled and lead through a sequence of events**
            globalUser = "auto-selector";
            // loadingFile stays true until both passes are done and is reset just before saved is
            // set.
            loadingFile = true;
            if (!openPinFileDialog.FileName.EndsWith(".pin"))
                MessageBox.Show("Only .pin files are allowed.");
            FileAttributes pinAttributes = File.GetAttributes(openPinFileDialog.FileName);
            if ((pinAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                File.SetAttributes(openPinFileDialog.FileName, pinAttributes ^ FileAttributes.ReadOnly);
            }
            FileStream pinFileStream = new FileStream(openPinFileDialog.FileName, System.IO.FileMode.Open);
            using (StreamReader fileReader = new StreamReader(pinFileStream))
            {
                string[] checker2;
                // The version "a.b.c" is compared part by part, so 1.10.0 is newer than 1.9.0.
                string str2 = null;
                /************START READING**********************/
                string line;
                string[] processingLine;
                int selectIndex = 0;
                // Each line is first split on '#' for the version check, then split again on ','
                // for the device and pin records.
                while ((line = fileReader.ReadLine()) != null)
                {
                    /***********************PROCESS LINE**************************/
                    //pull the line apart at special characters
                    //**added # - to be used as acomment in the pin file
                    processingLine = line.Split(new[] { '#' });
                    // A line that does not split into at least three '#' pieces, or whose third
                    // piece is not an a.b.c version, throws here and the empty catch moves on. So
                    // every data line passes through this block without effect.
                    try
                    {
                        checker2 = processingLine[2].Split(new[] { '.' });
                        str2 = (checker2[0] + checker2[1] + checker2[2]);
                        // The warning is logged and loading continues; a file from an equal or
                        // older version loads with no message.
                        if (new Version(processingLine[2]) > new Version(VersionNumber))
                        {
                            AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + "WARNING: This file was created with a newer version of the Zalsatec C Series PinMux Utility and may not load correcltly", cCollision);
                            LogBox.ScrollToCaret();
                            globalStatusLine += 1;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    processingLine = line.Split(new[] { ',' });

                    //strip populate device and device line
                    if (processingLine.Length == 2)
                    {
                        // findComboBoxIndex matches each name without regard to case; an unknown
                        // name logs a corruption warning and selects item 0.
                        selectIndex = findComboBoxIndex(deviceLineComboBox, deviceLineComboBox.Items.Count, processingLine[0]);
                        deviceLineComboBox.SelectedIndex = selectIndex;
                        selectIndex = findComboBoxIndex(deviceComboBox, deviceComboBox.Items.Count, processingLine[1]);
                        deviceComboBox.SelectedIndex = selectIndex;
                    }
                    else
                    {
                        // Only four-field lines with a tag other than cDisabled or cJTAG reach the
                        // grid, so disabled rows are not touched. cLocked and cCollision lines
                        // also pass this test but match no case below, so this pass leaves them to
                        // the second pass.
                        if (processingLine.Length == 4 && processingLine[3] != "cDisabled" && processingLine[3] != "cJTAG")
                        {
                            // The row match uses only oneCell.RowIndex, and the break after a port
                            // match ends the cell loop, so each row is compared once. A row whose
                            // port matches but whose pin does not also stops at that break.
                            for (int i = 0; i < pinDisplayDataGridView.Rows.Count; ++i)
                            {
                                foreach (DataGridViewCell oneCell in pinDisplayDataGridView.Rows[i].Cells)
                                {
                                    if (processingLine[0] == pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString())
                                    {
                                        if (processingLine[1] == pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString())
                                        {


                                            for (int j = 0; j < pinDisplayDataGridView.Columns.Count; j++)
                                            {
                                                // The first column whose text equals the function
                                                // field is used, and the break below stops the scan
                                                // there. A single-space function field, as on GPIO
                                                // lines, matches column 0 at once.
                                                if (pinDisplayDataGridView[j, oneCell.RowIndex].Value.ToString() == processingLine[2] || processingLine[2] == " ")
                                                {
                                                    // Tags map to SetCell states: the three cEnabled
                                                    // tags pass 1 at the matched column, and cGPIOInput,
                                                    // cGPIOOutput and cGPIOOutputOD pass 3, 4 and 5 on
                                                    // column 1. Example: "A,7, ,cGPIOOutput" finds the
                                                    // row with port A and pin 7 and calls SetCell(1,
                                                    // row, 4).
                                                    switch (processingLine[3])
                                                    {
                                                        case "cEnabled":
                                                            SetCell(j, oneCell.RowIndex, 1);
                                                            UpdateStatusBar();
                                                            break;
                                                        case "cEnabled10":
                                                            ADC0Enabled = true;
                                                            ADC1Enabled = false;
                                                            SetCell(j, oneCell.RowIndex, 1);
                                                            UpdateStatusBar();
                                                            break;
                                                        case "cEnabled01":
                                                            // For cEnabled01, ADC1Enabled is true only during
                                                            // the SetCell call and is set false again right
                                                            // after, while ADC0Enabled stays false.
                                                            ADC0Enabled = false;
                                                            ADC1Enabled = true;
                                                            SetCell(j, oneCell.RowIndex, 1);
                                                            ADC1Enabled = false;
                                                            UpdateStatusBar();
                                                            break;
                                                        case "cGPIOInput":
                                                            SetCell(1, oneCell.RowIndex, 3);
                                                            UpdateStatusBar();
                                                            break;
                                                        case "cGPIOOutput":
                                                            SetCell(1, oneCell.RowIndex, 4);
                                                            UpdateStatusBar();
                                                            break;
                                                        case "cGPIOOutputOD":
                                                            SetCell(1, oneCell.RowIndex, 5);
                                                            UpdateStatusBar();
                                                            break;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        break;


                                    }

                                }
                            }

                        }

                    }




                }
            }

            // **Reinstate*** saved locks
            FileStream pinFileStream2 = new FileStream(openPinFileDialog.FileName, System.IO.FileMode.Open);
            // The second pass rereads the whole file from the start through a new stream.
            using (StreamReader fileReader = new StreamReader(pinFileStream2))
            {
                string theLine;
                string[] processingLine;

                //----------read all locked pins-------------
                try
                {


                    // Lines are split on ',' only; the '#' version check is not repeated here.
                    while ((theLine = fileReader.ReadLine()) != null)
                    {
                        // Comment lines are skipped only because they rarely contain exactly four
                        // commas.
                        processingLine = theLine.Split(new[] { ',' });
                        // look thru file for locked pins and reinstate
                        if (processingLine.Length == 4 && processingLine[3] != "cDisabled" && processingLine[3] != "cJTAG")
                        {
                            for (int i = 0; i < pinDisplayDataGridView.Rows.Count; ++i)
                            {
                                foreach (DataGridViewCell oneCell in pinDisplayDataGridView.Rows[i].Cells)
                                {
                                    if (processingLine[0] == pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString())
                                    {
                                        if (processingLine[1] == pinDisplayDataGridView[2, oneCell.RowIndex].Value.ToString())
                                        {
                                            for (int j = 0; j < pinDisplayDataGridView.Columns.Count; j++)
                                            {
                                                // Unlike the first pass, the function field must
                                                // equal a column's text exactly, because
                                                // SavePinsToFile writes the cell text for locked and
                                                // collision lines.
                                                if (pinDisplayDataGridView[j, oneCell.RowIndex].Value.ToString() == processingLine[2])
                                                {
                                                    switch (processingLine[3])
                                                    {
                                                        case "cLocked":
                                                                // The lock is logged only when column 0 did not
                                                                // already read "Lock". Column 0 is then set to
                                                                // "Lock", so a row with several locked cells logs
                                                                // once.
                                                                pinDisplayDataGridView[j, oneCell.RowIndex].Style.BackColor = cLocked;
                                                                if (pinDisplayDataGridView[0, oneCell.RowIndex].Value.ToString() != "Lock")
                                                                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + "Port " + pinDisplayDataGridView[1, oneCell.RowIndex].Value.ToString() + " locked by user ", cCollision);
                                                                pinDisplayDataGridView[0, oneCell.RowIndex].Value = "Lock";
                                                                globalStatusLine = globalStatusLine + 1;
                                                                LogBox.ScrollToCaret();
                                                            break;
                                                        case "cCollision":
                                                            // Each collision line restores cCollision on its
                                                            // cell and logs that cell's function name.
                                                            pinDisplayDataGridView[j, oneCell.RowIndex].Style.BackColor = cCollision;
                                                            AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + "Collision could not be solved. Colliding function " + pinDisplayDataGridView[j, oneCell.RowIndex].Value.ToString() + " shown in Red ", cCollision);
                                                            globalStatusLine++;
                                                            LogBox.ScrollToCaret();
                                                            break;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    }

                                }
                            }
                        }

                    }
                }

                finally
                {
                    fileReader.Dispose();

                } //all locks are reinstated


                // Restores the normal state: globalUser goes back to "user", both streams are
                // closed, and CheckPeripherals runs once on the finished grid.
                globalUser = "user";
                pinFileStream.Close();
                pinFileStream2.Close();
                // A read-only file gets its attribute back once both passes are read.
                File.SetAttributes(openPinFileDialog.FileName, pinAttributes);
                CheckPeripherals();
                loadingFile = false;
                // The grid now matches the file on disk, so OnExit will not ask to save.
                saved = true;
            }//end file reader


        }
        /// <summary>
        /// Returns the index of the first item, among the first count items, whose text equals
        /// text, comparing the upper-cased forms. Example: "abc" matches an item "ABC". With no
        /// match it logs that the pin file is corrupted and returns 0, so callers select the first
        /// item rather than failing.
        /// </summary>
        public int findComboBoxIndex(ComboBox combox, int count, string text)
        {
            for (int i = 0; i < count; i++)
            {
                if (combox.Items[i].ToString().ToUpper() == text.ToUpper())
                {

                    return i;
                }
            }
            AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + "This pin file is corrupted", cCollision);

            LogBox.ScrollToCaret();
            globalStatusLine++;
            return 0;

        }
        /// <summary>
        /// An unsaved grid triggers SaveDialogSetup before Close; saving or loading a file sets
        /// saved.
        /// </summary>
        public void OnExit(object sender, EventArgs e)
        {
            if (!saved)
                SaveDialogSetup();
            Close();
        }

        /// <summary>
        /// Toggles a grid cell on double-click according to the name of its current back colour.
        /// gCheckedbyUser is false for the whole change and true again at the end, and globalUser
        /// is reset to "user". Clicks on column 0, outside rows 0 to numPins - 1, or on cells
        /// coloured cDisabled do nothing.
        /// </summary>
        private void OnDataGridDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            gCheckedbyUser = false;
            globalUser = "user";
            if (e.ColumnIndex < 1 || e.ColumnIndex > pinDisplayDataGridView.Columns.Count ||
                e.RowIndex < 0 || e.RowIndex > numPins - 1)
                // column A (0) is not a peripheral/function
                return;
            bool cwarning = CollisionWarnings.Checked;
            // the logic goes: if a cell state is X and it is double clicked, the new state will be Y
            // the Y state takes into account the states of other cells in that row;
            // the methodology above also sets the other cells to the correct states
            if (pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Style.BackColor == cDisabled)
            {
                return;
            }

            // Color.Name gives these names only for named colours, so any other colour falls
            // through the switch with no change. Red, LightBlue, CornflowerBlue and LightPink turn
            // the cell off with state 0, and LightGreen does too outside the port and pin columns.
            // On those two columns, LightGreen, White and Black open GPIOMenuStrip at the mouse
            // instead. White in a function column sets globalEnableComplete and enables the cell
            // with state 1, while Black there does nothing.
            switch (pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Style.BackColor.Name)
            {
                case "LightGreen":
                    //Display a menu to select the direction of GPIO
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        GPIOMenuStrip.Show(MousePosition);
                    }
                    else
                        SetCell(e.ColumnIndex, e.RowIndex, 0);
                    break;
                case "Red":
                    SetCell(e.ColumnIndex, e.RowIndex, 0);
                    break;
                case "LightBlue":
                    SetCell(e.ColumnIndex, e.RowIndex, 0);
                    break;
                case "CornflowerBlue":
                    SetCell(e.ColumnIndex, e.RowIndex, 0);
                    break;
                case "LightPink":
                    SetCell(e.ColumnIndex, e.RowIndex, 0);
                    break;
                case "White":
                    //Display a menu to select the direction of GPIO
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        GPIOMenuStrip.Show(MousePosition);
                    }
                    else
                    {
                        globalEnableComplete = true;
                        SetCell(e.ColumnIndex, e.RowIndex, 1);
                    }
                    break;
                case "Black":
                    //Display a menu to select the direction of GPIO
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        GPIOMenuStrip.Show(MousePosition);
                    }
                    break;
            }
            //clear all the selected cells
            pinDisplayDataGridView.ClearSelection();
            //update collision status
            checkCollisions(pinDisplayDataGridView[e.ColumnIndex, e.RowIndex], -1);
            // the check collisions method may turn off the check box.
            //Either check the box, or save the state before checking collision then render state
            // back to it's initial state
            CollisionWarnings.Checked = cwarning;
            // Any exception from reaching CollisionDialog is swallowed, so CheckPeripherals and
            // UpdateStatusBar still run.
            try
            {
                CollisionDialog.collisionCheckBox.Checked = false;
            }
            catch (Exception)
            { }
            CheckPeripherals();
            UpdateStatusBar();
            gCheckedbyUser = true;
        }
        /// <summary>
        /// Enables the selected cells. A selection of more than 100 cells is refused: the log turns
        /// cLogBoxAttention, timer1 starts and a message is logged. With several cells, each one in
        /// a function column (index above 2) is set with state 1 while globalEnableComplete is
        /// false, and every selected cell goes through checkCollisions. With a single cell, the
        /// cell at displayCOL, displayROW is set, whatever its column.
        /// </summary>
        private void OnSelectPin(object sender, EventArgs e)
        {

            if (pinDisplayDataGridView.SelectedCells.Count > 100)
            {
                LogBox.BackColor = cLogBoxAttention;
                timer1.Enabled = true;
                timer1.Start();
                AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + "The maximum number of selected cells has been exceeded, please select less cells and then try again", cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();
                return;
            }
            globalUser = "user";
            gCheckedbyUser = false;
            bool cwarning = CollisionWarnings.Checked;
            globalEnableComplete = true;
            AppendRichText(LogBox, "", cCollision);
            if (pinDisplayDataGridView.SelectedCells.Count > 1)
            {
                globalEnableComplete = false;
                foreach (DataGridViewCell o in pinDisplayDataGridView.SelectedCells)
                {
                    DataGridViewRow row = o.OwningRow;
                    DataGridViewColumn col = o.OwningColumn;

                    if (col.Index > 2)
                        SetCell(col.Index, row.Index, 1);
                    // Port and pin cells in a multi-cell selection are not enabled above, but they
                    // are still checked for collisions.
                    checkCollisions(o, -1);
                }
                // globalEnableComplete returns to true after the batch, the value the single-cell
                // path keeps throughout.
                globalEnableComplete = true;
                try
                {
                    CollisionDialog.collisionCheckBox.Checked = false;
                }
                catch (Exception)
                { }
            }
            else
            {
                SetCell(displayCOL, displayROW, 1);
                checkCollisions(pinDisplayDataGridView[displayCOL, displayROW], -1);
            }
            //restore checkbox
            CollisionWarnings.Checked = cwarning;
            try
            {
                CollisionDialog.collisionCheckBox.Checked = false;
            }
            catch (Exception)
            { }
            CheckPeripherals();
            UpdateStatusBar();
            gCheckedbyUser = true;
        }


    }
}
