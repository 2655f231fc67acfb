/*
 * Applies one edit to the pin-mux grid pinDisplayDataGridView, whose rows are pins: column 0 holds
 * the row state text ("Disabled", "Enabled", "EnabledAsGPIO" or "Lock"), columns 1 and 2 hold the
 * port and pin labels the log quotes, and the other columns hold function names. Each cell's role
 * is kept in its background colour, so the method reads colours to decide what a click means and
 * writes colours to record the result. checkState selects the action: 0 disables, 1 enables a
 * function, 2 marks a search hit, and 3, 4 and 5 set GPIO input, output or open-drain output.
 * Along the way it numbers log lines through globalStatusLine, keeps module counts with
 * updateModuleTree, and queues JTAG rows in JTAG_GPIOs for a warning dialog that is skipped while
 * loadingFile is set.
 */
using System.Drawing;
using System.Text.RegularExpressions;

namespace PinSetup2 {
    public partial class Form1 : System.Windows.Forms.Form {
      /// <summary>
      /// The grid is indexed as [column, row], so i is the clicked column and j the row. A
      /// checkState outside 0 to 5 matches no case, so after the search reset and the lock test
      /// nothing changes.
      /// </summary>
      private void SetCell(int i, int j, int checkState) {
        // Only search marking (2) keeps the existing search highlights; every other action clears
        // them before any cell colour is read.
        if (checkState != 2) {
          clearSearch();
        }
        pinDisplayDataGridView.ClearSelection();

        //don't act when clicked on empty functions cells
        if (pinDisplayDataGridView[i, j].Style.BackColor == cDisabled) {
          return;
        }
        //don't act when port is locked
        //and add warning message to log window
        else if (((pinDisplayDataGridView[0, j].Value.ToString() == "Lock")) && checkState != 2) {
          // Each log line is prefixed with globalStatusLine, which is bumped right after the
          // append so the lines stay consecutively numbered.
          AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": Port " + pinDisplayDataGridView[1, j].Value.ToString() + " is locked, unlock to edit", cCollision);
          globalStatusLine++;
          LogBox.ScrollToCaret();
          // The attention tint on LogBox is paired with starting timer1, the same pairing the
          // duplicate-peripheral message uses further down.
          LogBox.BackColor = cLogBoxAttention;
          timer1.Enabled = true;
          timer1.Start();

              return;
}
        //different behaviour depending on the action
        switch (checkState) {
          //deselect cell in grid
          case 0:

            // Cases match Color.Name, which gives the known colour name only for colours created
            // from a named colour; a colour built from ARGB values yields a hex name, matches no
            // case and leaves the cell unchanged.
            switch (pinDisplayDataGridView[i, j].Style.BackColor.Name) {

              case "LightGreen":
                // Only a function column is disabled; clicking the port or pin cell of a row
                // coloured this way just logs a hint and changes nothing.
                if (i != 1 && i != 2) {
                  pinDisplayDataGridView[i, j].Style.BackColor = cBackDefault;
                  pinDisplayDataGridView[1, j].Style.BackColor = cBackDefault;
                  pinDisplayDataGridView[2, j].Style.BackColor = cBackDefault;

                  pinDisplayDataGridView[1, j].Style.ForeColor = cForeDefault;
                  pinDisplayDataGridView[2, j].Style.ForeColor = cForeDefault;

                  pinDisplayDataGridView[0, j].Value = "Disabled";
                  // updateModuleTree is keyed by the function text, so this decrement pairs with
                  // the increment made when the same text was enabled.
                  updateModuleTree(pinDisplayDataGridView[i, j].Value.ToString(), "decrement");
                  AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[i, j].Value.ToString() + " disabled by " + globalUser + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                  globalStatusLine++;
                  LogBox.ScrollToCaret();


                  // Callers other than the interactive user scroll the edited row to the top so
                  // automated changes can be followed.
                  if (globalUser != "user") {
                    pinDisplayDataGridView.FirstDisplayedScrollingRowIndex = j;
                  }
                } else {
                  AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO function is not enabled. To disable a funtion, disable from the enabled cell", cCollision);
                  globalStatusLine++;
                  LogBox.ScrollToCaret();

                }


                // Rescans the row for a JTAG cell and, when one is found, repaints the port and
                // pin cells with the JTAG colours so the pin shows its JTAG look again once its
                // other function is gone.
                if (i != 1 && i != 2) {
                  for (int n = 0; n < pinDisplayDataGridView.Columns.Count; n++) {
                    if (pinDisplayDataGridView[n, j].Style.BackColor == cJTAG) {
                      pinDisplayDataGridView[1, j].Style.BackColor = cJTAG;
                      pinDisplayDataGridView[2, j].Style.BackColor = cJTAG;

                      pinDisplayDataGridView[1, j].Style.ForeColor = cJTAGText;
                      pinDisplayDataGridView[2, j].Style.ForeColor = cJTAGText;

                      if (pinDisplayDataGridView[n, j].Style.BackColor != cJTAG) {
                        pinDisplayDataGridView[n, j].Style.BackColor = cBackDefault;
                      }
                    }
                  }
                }
                break;

              case "Red":
                //if cell is in collision, free it

                pinDisplayDataGridView[i, j].Style.BackColor = cBackDefault;
                // Only the clicked cell is cleared and logged; column 0 is left for the recount
                // further down to decide.
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": Colliding cell " + pinDisplayDataGridView[i, j].Value.ToString() + " from port " + pinDisplayDataGridView[1, j].Value.ToString() + " disabled by " + globalUser, cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();
                //if that cell was the last in collision, leave Collision state of cell in column 1 and 2
                pinDisplayDataGridView[1, j].Style.BackColor = cEnabled;
                pinDisplayDataGridView[2, j].Style.BackColor = cEnabled;
                break;

              // A GPIO cell ends GPIO use of the whole row: the port and pin cells lose their
              // colour and column 0 becomes Disabled. The LightBlue, CornflowerBlue and LightPink
              // cases run the same steps.
              case "LightBlue":
                //if cell belongs to generic gpio, disable whole port 
                pinDisplayDataGridView[1, j].Style.BackColor = cBackDefault;
                pinDisplayDataGridView[2, j].Style.BackColor = cBackDefault;
                pinDisplayDataGridView[0, j].Value = "Disabled";
                // Clearing GPIOFunctions[j] is what keeps the recovery loop below from re-applying
                // a GPIO mode to this row.
                GPIOFunctions[j] = null;
                AppendRichText(LogBox, "\r\n"+globalStatusLine.ToString() + ": GPIO disabled by " + globalUser + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();


                //reset mux count
                for (int n = 0; n < pinDisplayDataGridView.Columns.Count; n++) {
                  // Same JTAG repaint as in the LightGreen case, so a JTAG pin that was used as
                  // GPIO shows as JTAG again.
                  if (pinDisplayDataGridView[n, j].Style.BackColor == cJTAG) {
                    pinDisplayDataGridView[1, j].Style.BackColor = cJTAG;
                    pinDisplayDataGridView[2, j].Style.BackColor = cJTAG;

                    pinDisplayDataGridView[1, j].Style.ForeColor = cJTAGText;
                    pinDisplayDataGridView[2, j].Style.ForeColor = cJTAGText;

                    if (pinDisplayDataGridView[n, j].Style.BackColor != cJTAG) {
                      pinDisplayDataGridView[n, j].Style.BackColor = cBackDefault;
                    }
                  }
                }
                break;

              // Same steps as the LightBlue case.
              case "CornflowerBlue":
                //if cell belongs to generic gpio (input -> open drain), disable whole port
                pinDisplayDataGridView[1, j].Style.BackColor = cBackDefault;
                pinDisplayDataGridView[2, j].Style.BackColor = cBackDefault;
                pinDisplayDataGridView[0, j].Value = "Disabled";
                GPIOFunctions[j] = null;
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO disabled by " + globalUser + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();



                //reset mux count
                for (int n = 0; n < pinDisplayDataGridView.Columns.Count; n++) {
                  if (pinDisplayDataGridView[n, j].Style.BackColor == cJTAG) {
                    pinDisplayDataGridView[1, j].Style.BackColor = cJTAG;
                    pinDisplayDataGridView[2, j].Style.BackColor = cJTAG;

                    pinDisplayDataGridView[1, j].Style.ForeColor = cJTAGText;
                    pinDisplayDataGridView[2, j].Style.ForeColor = cJTAGText;

                    if (pinDisplayDataGridView[n, j].Style.BackColor != cJTAG) {
                      pinDisplayDataGridView[n, j].Style.BackColor = cBackDefault;
                    }
                  }
                }
                break;

              // Same steps as the LightBlue case.
              case "LightPink":
                //if cell belongs to generic gpio (output), disable whole port
                pinDisplayDataGridView[1, j].Style.BackColor = cBackDefault;
                pinDisplayDataGridView[2, j].Style.BackColor = cBackDefault;
                pinDisplayDataGridView[0, j].Value = "Disabled";
                GPIOFunctions[j] = null;
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO disabled by " + globalUser + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();


                //reset mux count
                for (int n = 0; n < pinDisplayDataGridView.Columns.Count; n++) {
                  if (pinDisplayDataGridView[n, j].Style.BackColor == cJTAG) {
                    pinDisplayDataGridView[1, j].Style.BackColor = cJTAG;
                    pinDisplayDataGridView[2, j].Style.BackColor = cJTAG;

                    pinDisplayDataGridView[1, j].Style.ForeColor = cJTAGText;
                    pinDisplayDataGridView[2, j].Style.ForeColor = cJTAGText;

                    if (pinDisplayDataGridView[n, j].Style.BackColor != cJTAG) {
                      pinDisplayDataGridView[n, j].Style.BackColor = cBackDefault;
                    }
                  }
                }
                break;

              // A JTAG cell only produces a log notice here; the grid is left untouched.
              case "Black":
                //JTAG pins cannot be disabled directly
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ":Pin is enabled as JTAG and cannot be disabled unless an alternate function in enabled", cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();
                break;

            }



            //count functions so we know next step
            int NumEnabled = 0;
            int Enabled = 0;
            int disJTAG;
            bool GPIO_E = false;
            // Tallies columns 1 to numMux after the recolouring above: GPIO_E notes any GPIO
            // colour, NumEnabled counts enabled and colliding cells, and Enabled keeps the last
            // enabled column. Example: column 3 enabled and column 5 colliding give NumEnabled 2
            // and Enabled 3. The port and pin cells fall in this range and are counted by their
            // colour too.
            for (disJTAG = 1; disJTAG <= numMux; disJTAG++) {
              if (pinDisplayDataGridView[disJTAG, j].Style.BackColor == cGPIOInput || pinDisplayDataGridView[disJTAG, j].Style.BackColor == cGPIOOutput || pinDisplayDataGridView[disJTAG, j].Style.BackColor == cGPIOOutputOD) {
                GPIO_E = true;
              }
              else if (pinDisplayDataGridView[disJTAG, j].Style.BackColor == cEnabled) {
                NumEnabled++;
                Enabled = disJTAG;
              } else if (pinDisplayDataGridView[disJTAG, j].Style.BackColor == cCollision) {
                NumEnabled++;
              }
            }

            //if port belongs to GPIO, recover GPIO mode
            for (int Col = 1; Col < pinDisplayDataGridView.Columns.Count; Col++) {
              if (GPIOFunctions[j] != null) {
                portsFunctions[j] = GPIOFunctions[j];
                //if port was enabled by GPIO_RANDOM, recover mode
                switch (GPIOFunctions[j]) {
                  case "GPIOInput":
                    //if port was JTAG but not selected, paint text cells as originaly
                    if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                      // The foreground is set to the JTAG colour before the background changes, so
                      // the JTAG marking survives as text colour under the GPIO background.
                      pinDisplayDataGridView[1, j].Style.ForeColor = cJTAG;
                      pinDisplayDataGridView[2, j].Style.ForeColor = cJTAG;
                    }
                    // The port and pin cells take the stored mode's colour so the row again shows
                    // GPIO input.
                    pinDisplayDataGridView[1, j].Style.BackColor = cGPIOInput;
                    pinDisplayDataGridView[2, j].Style.BackColor = cGPIOInput;
                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO Input with open drain enabled by solver in Port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                    globalStatusLine++;
                    LogBox.ScrollToCaret();
                    break;

                  case "GPIOOutput":
                    //if port was JTAG but not selected, paint text cells as originaly
                    if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                      pinDisplayDataGridView[1, j].Style.ForeColor = cJTAG;
                      pinDisplayDataGridView[2, j].Style.ForeColor = cJTAG;
                    }
                    pinDisplayDataGridView[1, j].Style.BackColor = cGPIOOutput;
                    pinDisplayDataGridView[2, j].Style.BackColor = cGPIOOutput;
                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO Output enabled by solver in Port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                    globalStatusLine++;
                    LogBox.ScrollToCaret();
                    break;

                  case "GPIOOutputOD":
                    //if port was JTAG but not selected, paint text cells as originaly
                    if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                      pinDisplayDataGridView[1, j].Style.ForeColor = cJTAG;
                      pinDisplayDataGridView[2, j].Style.ForeColor = cJTAG;
                    }
                    pinDisplayDataGridView[1, j].Style.BackColor = cGPIOOutputOD;
                    pinDisplayDataGridView[2, j].Style.BackColor = cGPIOOutputOD;
                    AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO Output with open drain enabled by solver in Port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                    globalStatusLine++;
                    LogBox.ScrollToCaret();
                    break;
                  default:
                    break;
                }
                break;
              }
              //if cell has to be enabled because there is only 1 function left, enable it
              else if (pinDisplayDataGridView[Col, j].Style.BackColor == cCollision && pinDisplayDataGridView[0, j].Value.ToString() == "Disabled") {
                pinDisplayDataGridView[Col, j].Style.BackColor = cEnabled;

                pinDisplayDataGridView[1, j].Style.BackColor = cEnabled;
                pinDisplayDataGridView[2, j].Style.BackColor = cEnabled;

                pinDisplayDataGridView[0, j].Value = "Enabled";
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[Col, j].Value.ToString() + " enabled by " + globalUser + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                LogBox.ScrollToCaret();
                globalStatusLine++;
                // The promoted function is counted again in the module tree.
                updateModuleTree(pinDisplayDataGridView[Col, j].Value.ToString(), "increment");
                // The status bar is refreshed only on this promotion path.
                UpdateStatusBar();
                break;
              }
            }

            //no functions are enabled and no GPIO is enabled
            if (NumEnabled == 0 && !GPIO_E) {
              // The counts were taken before the recovery loop, so a cell promoted there is still
              // tallied as colliding; with nothing counted and no GPIO the row becomes Disabled.
              pinDisplayDataGridView[0, j].Value = "Disabled";
            }
            //1 function is enabled and no GPIO is enabled
            else if (NumEnabled == 1 && !GPIO_E) {

              // With exactly one enabled or colliding cell and no GPIO, the port and pin cells are
              // painted enabled, keeping a JTAG text colour if they had one, and the row is marked
              // Enabled.
              for (int Col = 1; Col <= numMux; Col++) {
                if (pinDisplayDataGridView[Col, j].Style.BackColor == cCollision) {
                  if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                    pinDisplayDataGridView[1, j].Style.ForeColor = cJTAG;
                    pinDisplayDataGridView[2, j].Style.ForeColor = cJTAG;
                  }
                  pinDisplayDataGridView[1, j].Style.BackColor = cEnabled;
                  pinDisplayDataGridView[2, j].Style.BackColor = cEnabled;
                }
                else if (pinDisplayDataGridView[Col, j].Style.BackColor == cEnabled) {
                  if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                    pinDisplayDataGridView[1, j].Style.ForeColor = cJTAG;
                    pinDisplayDataGridView[2, j].Style.ForeColor = cJTAG;
                  }
                  pinDisplayDataGridView[1, j].Style.BackColor = cEnabled;
                  pinDisplayDataGridView[2, j].Style.BackColor = cEnabled;
                }
              }
              pinDisplayDataGridView[0, j].Value = "Enabled";
            }
            //no function is enabled and 1 GPIO is enabled
            else if (NumEnabled <= 1) {
              // Reached only when GPIO_E is set, since the no-GPIO cases with 0 or 1 counted cells
              // were taken above; the row is marked Enabled and its port and pin cells turn
              // enabled if a function cell is.
              for (int Col = 1; Col <= numMux; Col++) {
                if (pinDisplayDataGridView[Col, j].Style.BackColor == cEnabled) {
                  pinDisplayDataGridView[1, j].Style.BackColor = cEnabled;
                  pinDisplayDataGridView[2, j].Style.BackColor = cEnabled;
                }
              }
              pinDisplayDataGridView[0, j].Value = "Enabled";
            }
            //disabled functions in collision
            else if (Enabled == 0 && !GPIO_E) {
              while (pinDisplayDataGridView[++Enabled, j].Style.BackColor != cCollision) ;
            }

            break;

          // Enabling acts only on White cells: the five state colours listed reach break with no
          // change, Black logs a JTAG notice and returns, and any other colour returns at once.
          case 1:
            //enable cell in grid
            {
              Color color = pinDisplayDataGridView[i, j].Style.BackColor;

              switch (color.Name) {
                case "LightGreen":
                case "Red":
                case "LightBlue":
                case "CornflowerBlue":
                case "LightPink":
                  break;

                default:
                  return;


                case "White": {
                    //enabled peripheral couldn't be in any other enabled port

                    bool peripheralEnabled = false;
                    // peripheralEnabled records a match found by the scan below; anotherEnabled
                    // later names the function a new collision clashes with.
                    string anotherEnabled = null;

                    //can't have two repeated enabled functions
                    //so if there is already an enabled port for this function, print a message
                    if (globalUser == "user") {
                      // forPinMux calls this delegate with column and row pairs; a cell with the
                      // same text that is already enabled sets peripheralEnabled and logs where it
                      // sits. Only the interactive user runs this scan, so for solver and
                      // auto-selector calls peripheralEnabled stays false.
                      Form1.iterateAll del = (int c, int r) => {
                        if (pinDisplayDataGridView[i, j].Value.ToString() == pinDisplayDataGridView[c, r].Value.ToString() && pinDisplayDataGridView[c, r].Style.BackColor == cEnabled) {
                          if (globalUser == "user") {
                            LogBox.BackColor = cLogBoxAttention;
                            timer1.Enabled = true;
                            timer1.Start();

                            AppendRichText(LogBox, "\r\n" + globalStatusLine + ": Peripheral is already enabled in " + pinDisplayDataGridView[1, r].Value.ToString() + ". Peripherals can only be enabled in one pin at a time, disable from " + pinDisplayDataGridView[1, r].Value.ToString() + " if you want to enable it here", cCollision);
                            LogBox.ScrollToCaret();
                            globalStatusLine++;
                          }
                          peripheralEnabled = true;
                        }
                      };
                      forPinMux(del, 0, -1);
                    }

                    //if another function is already enabled, configure port anyway
                    if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG && !peripheralEnabled) {

                      //there's not any other enabled func. but there might be enabled gpio or disabled func. so check it
                      if (pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && (pinDisplayDataGridView[i, j].Style.BackColor != cEnabled)) {
                        // A JTAG row already in use, with this cell not enabled, is flagged as a
                        // collision on its port and pin cells and no function is enabled.
                        pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                        pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
                      } else {
                        // JTAGEnabledIndex grows until the load-time reset further down, so more
                        // than 8 pending rows would overflow JTAG_GPIOs.
                        JTAG_GPIOs[JTAGEnabledIndex] = j;
                        JTAGEnabledIndex++;

                        // The JTAG colours on the port and pin cells are dropped because the row
                        // now carries a regular function.
                        pinDisplayDataGridView[1, j].Style.BackColor = cBackDefault;
                        pinDisplayDataGridView[2, j].Style.BackColor = cBackDefault;

                        pinDisplayDataGridView[1, j].Style.ForeColor = cForeDefault;
                        pinDisplayDataGridView[2, j].Style.ForeColor = cForeDefault;

                        pinDisplayDataGridView[i, j].Style.BackColor = cEnabled;
                        // The function is counted in the module tree here, before any warning is
                        // shown.
                        updateModuleTree(pinDisplayDataGridView[i, j].Value.ToString(), "increment");



                        pinDisplayDataGridView[0, j].Value = "Enabled";
                      }

                      if (!loadingFile) {

                        // A new warning is built only when no dialog instance is held; the
                        // FormClosed handler is hooked so the form is told when it closes.
                        if (JTAG_WarningDlg == null) {
                          JTAG_WarningDlg = new JTAG_warning();
                          //Add the event handlers for the 2 buttons on the dialog
                          JTAG_WarningDlg.JTAGYesButton.Click += new System.EventHandler(this.OnJTAGYes);
                          JTAG_WarningDlg.JTAGNoButton.Click += new System.EventHandler(this.OnJTAGNo);
                          //and the important event handler to capture the closing of the modless dialog
                          JTAG_WarningDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JTAG_WarningDlg_FormClosed);
                          // Setting the label text
                          JTAG_WarningDlg.textBox1.Text = "WARNING: " + pinDisplayDataGridView[i, j].Value.ToString() + " is shared with " + pinDisplayDataGridView[4, j].Value.ToString() + ". You are reconfiguring JTAG pins and you will not be able to communicate with the device via JTAG. A Flash mass erase will be required to regain JTAG communication.\r\n\r\nAre you sure you want to reconfigure this JTAG pin?";
                          JTAG_WarningDlg.JTAGNoButton.Focus();

                          // ShowDialog is modal, so SetCell waits here and the Yes or No click
                          // handlers run before it returns.
                          JTAG_WarningDlg.ShowDialog();

                        }


                      } else {

                        // While a file loads no dialog is shown; instead every queued row gets
                        // default text and enabled port and pin colours, then the queue and
                        // JTAGEnabledIndex are reset. A zero entry counts as empty, so a row index
                        // of 0 is never repainted here.
                        for (int k = 0; k < JTAG_GPIOs.Length; k++) {
                          if (JTAG_GPIOs[k] != 0) {
                            pinDisplayDataGridView[1, JTAG_GPIOs[k]].Style.ForeColor = cForeDefault;
                            pinDisplayDataGridView[2, JTAG_GPIOs[k]].Style.ForeColor = cForeDefault;
                            pinDisplayDataGridView[1, JTAG_GPIOs[k]].Style.BackColor = cEnabled;
                            pinDisplayDataGridView[2, JTAG_GPIOs[k]].Style.BackColor = cEnabled;
                          }
                        }
                        for (int k = 0; k < JTAG_GPIOs.Length; k++) {
                          JTAG_GPIOs[k] = 0;
                        }
                        JTAGEnabledIndex = 0;
                      }

                      break;
                    }

                    //in any other case
                    else if (((pinDisplayDataGridView[0, j].Value.ToString() != "Disabled") && (pinDisplayDataGridView[i, j].Style.BackColor != cEnabled)) && !peripheralEnabled) {

                      // The row is active and this cell not enabled, so the new cell becomes a
                      // collision; the port and pin cells lose their state colour unless they show
                      // a GPIO mode, which stays visible.
                      pinDisplayDataGridView[i, j].Style.BackColor = cCollision;
                      if (pinDisplayDataGridView[1, j].Style.BackColor != cGPIOInput &&
                          pinDisplayDataGridView[1, j].Style.BackColor != cGPIOOutput &&
                          pinDisplayDataGridView[1, j].Style.BackColor != cGPIOOutputOD) {
                        pinDisplayDataGridView[1, j].Style.BackColor = cBackDefault;
                        pinDisplayDataGridView[2, j].Style.BackColor = cBackDefault;
                      }

                      // Collision reporting is limited to the user and the auto-selector, and only
                      // on that path is globalEnableComplete cleared.
                      if (globalUser == "user" || globalUser == "auto-selector") {
                        for (int n = 0; n < pinDisplayDataGridView.Columns.Count; n++) {
                          // If several enabled cells exist, the last one in column order is named;
                          // if none is found, anotherEnabled stays null and the message shows
                          // nothing in its place.
                          if (pinDisplayDataGridView[n, j].Style.BackColor == cEnabled && n != i) {
                            anotherEnabled = pinDisplayDataGridView[n, j].Value.ToString();
                          }
                        }
                        AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[i, j].Value.ToString() + " generated a collision with " + anotherEnabled + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                        globalStatusLine++;
                        LogBox.ScrollToCaret();
                        globalEnableComplete = false;
                      }
                    }
                    //if nothing was enabled before, enable it
                    else if (pinDisplayDataGridView[0, j].Value.ToString() == "Disabled") {

                      LogBox.ForeColor = cForeDefault;
                      //only allow if there is no peripheral enabled or if it is assisted by solver
                      if (!peripheralEnabled || globalUser == "solver" || globalUser == "auto-selector") {
                        pinDisplayDataGridView[i, j].Style.BackColor = cEnabled;
                        pinDisplayDataGridView[0, j].Value = "Enabled";
                        pinDisplayDataGridView[1, j].Style.BackColor = cEnabled;
                        pinDisplayDataGridView[2, j].Style.BackColor = cEnabled;
                        updateModuleTree(pinDisplayDataGridView[i, j].Value.ToString(), "increment");
                        // The uppercased text is searched anywhere for TR followed by D and a
                        // digit or by CLK, e.g. TRD0 or TRCLK. Such a cell stays enabled and
                        // counted, but the method returns before the normal log line and
                        // scrolling.
                        if (Regex.IsMatch(pinDisplayDataGridView[i, j].Value.ToString().ToUpper(), "TR(D[0-9]|CLK)")) {
                          AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[i, j].Value.ToString() + " is a TRACE pin and cannot be configured by this tool. It is the debugger's responsibility to configure TRACE pins correctly. TRACE functions are shown as enabled by this tool as a pin placeholder so that no other function is enabled in these pins when TRACE functionality is required", cCollision);
                          LogBox.ScrollToCaret();
                          globalStatusLine++;
                          return;

                        } else if (Regex.IsMatch(pinDisplayDataGridView[i, j].Value.ToString(), "TMPR[0-9]")) {
                          // The tamper test does not uppercase, so it matches TMPR and a digit
                          // (e.g. TMPR2) only in upper case; a match also stays enabled and
                          // returns early.
                          AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[i, j].Value.ToString() + " The function of the tamper signals are completely configured by the tamper logic. No other configuration is necessary.", cCollision);
                          LogBox.ScrollToCaret();
                          globalStatusLine++;
                          return;
                        }

                        AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + pinDisplayDataGridView[i, j].Value.ToString() + " enabled by " + globalUser + " in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                        LogBox.ScrollToCaret();
                        globalStatusLine++;
                        if (globalUser != "user") {
                          // Tries to place the row three lines below the top;
                          // FirstDisplayedScrollingRowIndex throws for an index out of range, so
                          // it falls back to j - 2, then j. Example: j = 1 gives -2 and -1, both
                          // rejected, so row 1 itself is shown.
                          try {
                            pinDisplayDataGridView.FirstDisplayedScrollingRowIndex = j - 3;
                          } catch {
                            try {
                              pinDisplayDataGridView.FirstDisplayedScrollingRowIndex = j - 2;
                            } catch {
                              pinDisplayDataGridView.FirstDisplayedScrollingRowIndex = j;
                            }
                          }
                        }
                      }
                    }
                    break;
                  }
                // A JTAG cell logs the same notice as in the disable path and returns.
                case "Black":
                  AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": Pin is enabled as JTAG and cannot be disabled unless an alternate function in enabled", cCollision);
                  globalStatusLine++;
                  LogBox.ScrollToCaret();
                  return;

              }


              break;
            }

          case 2:
            //cell backcolor and back color change
            if (pinDisplayDataGridView[i, j].Style.BackColor != cSearch) {
              // Stores the cell's prior background in ForeColor unless the text already carries
              // cJTAGText, then paints cSearch; a cell already showing cSearch is skipped so the
              // stored colour is not overwritten with cSearch.
              if (pinDisplayDataGridView[i, j].Style.ForeColor != cJTAGText) {
                pinDisplayDataGridView[i, j].Style.ForeColor = pinDisplayDataGridView[i, j].Style.BackColor;
              }
              pinDisplayDataGridView[i, j].Style.BackColor = cSearch;
              // Non-user callers scroll the hit's row to the top.
              if (globalUser != "user") {
                pinDisplayDataGridView.FirstDisplayedScrollingRowIndex = j;
              }
            }
            break;

          // Sets the row to GPIO input. The cells painted are i and i + 1, while the row tests
          // read columns 1 and 2, so both refer to the port and pin cells only when i is 1.
          case 3: {
              //enable cell in grid
              if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                // A JTAG row that is active with something other than GPIO, and whose clicked cell
                // isn't already GPIO input, is flagged as a collision; otherwise the row is queued
                // in JTAG_GPIOs and switched to GPIO input.
                if (pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && pinDisplayDataGridView[0, j].Value.ToString() != "EnabledAsGPIO" && (pinDisplayDataGridView[i, j].Style.BackColor != cGPIOInput)) {
                  pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                  pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
                } else {
                  JTAG_GPIOs[JTAGEnabledIndex] = j;
                  JTAGEnabledIndex++;

                  pinDisplayDataGridView[i, j].Style.ForeColor = cForeDefault;
                  pinDisplayDataGridView[i + 1, j].Style.ForeColor = cForeDefault;

                  pinDisplayDataGridView[i, j].Style.BackColor = cGPIOInput;
                  pinDisplayDataGridView[i + 1, j].Style.BackColor = cGPIOInput;
                  // Column 0 set to EnabledAsGPIO lets later GPIO choices for this row pass the
                  // collision tests instead of being flagged.
                  pinDisplayDataGridView[0, j].Value = "EnabledAsGPIO";
                }
                // Same warning dialog as in the enable path, except its text starts from column 1
                // rather than the clicked cell.
                if (!loadingFile) {


                  if (JTAG_WarningDlg == null) {
                    JTAG_WarningDlg = new JTAG_warning();
                    //Add the event handlers for the 2 buttons on the dialog
                    JTAG_WarningDlg.JTAGYesButton.Click += new System.EventHandler(this.OnJTAGYes);
                    JTAG_WarningDlg.JTAGNoButton.Click += new System.EventHandler(this.OnJTAGNo);
                    //and the important event handler to capture the closing of the modless dialog
                    JTAG_WarningDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JTAG_WarningDlg_FormClosed);
                    // Setting the label text
                    JTAG_WarningDlg.textBox1.Text = "WARNING: " + pinDisplayDataGridView[1, j].Value.ToString() + " is shared with " + pinDisplayDataGridView[4, j].Value.ToString() + ". You are reconfiguring JTAG pins and you will not be able to communicate with the device via JTAG. A Flash mass erase will be required to regain JTAG communication.\r\n\r\nAre you sure you want to reconfigure this JTAG pin?";
                    JTAG_WarningDlg.JTAGNoButton.Focus();
                    JTAG_WarningDlg.ShowDialog();

                  }
                } else if (pinDisplayDataGridView[0, j].Value.ToString() == "EnabledAsGPIO") {
                  // During file load the row just pushed is popped at once, so loading never
                  // leaves pending JTAG rows. The collision path pushed nothing and pops nothing.
                  JTAG_GPIOs[--JTAGEnabledIndex] = 0;
                }
              }
              //in any other case
              else if (((pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && pinDisplayDataGridView[0, j].Value.ToString() != "EnabledAsGPIO") && (pinDisplayDataGridView[i, j].Style.BackColor != cGPIOInput))) {
                // A non-JTAG row already holding a function is flagged as a collision on its port
                // and pin cells; the GPIO mode is not applied.
                pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
              }
              //if nothing was enabled before, enable it
              else {

                // A free or GPIO row is switched to GPIO input and logged as set by the user,
                // whichever caller made the change.
                pinDisplayDataGridView[i, j].Style.BackColor = cGPIOInput;
                pinDisplayDataGridView[i + 1, j].Style.BackColor = cGPIOInput;
                pinDisplayDataGridView[0, j].Value = "EnabledAsGPIO";
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO Input enabled by user in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();
              }

              // The selection is cleared and checkCollisions then runs for this cell on every
              // branch, the collision branch included.
              pinDisplayDataGridView.ClearSelection();
               
              //erase collisions in that port
              checkCollisions(pinDisplayDataGridView[i,j],-1);

              break;
            }
          // Same flow as GPIO input, with cGPIOOutput as the colour painted and tested in the
          // non-JTAG branch.
          case 4: {
              //enable cell in grid
              if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                if (pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && pinDisplayDataGridView[0, j].Value.ToString() != "EnabledAsGPIO" && (pinDisplayDataGridView[i, j].Style.BackColor != cGPIOInput)) {
                  pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                  pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
                } else {
                  JTAG_GPIOs[JTAGEnabledIndex] = j;
                  JTAGEnabledIndex++;


                  pinDisplayDataGridView[i, j].Style.ForeColor = cForeDefault;
                  pinDisplayDataGridView[i + 1, j].Style.ForeColor = cForeDefault;

                  pinDisplayDataGridView[i, j].Style.BackColor = cGPIOOutput;
                  pinDisplayDataGridView[i + 1, j].Style.BackColor = cGPIOOutput;
                  pinDisplayDataGridView[0, j].Value = "EnabledAsGPIO";
                }

                if (!loadingFile) {
                  if (JTAG_WarningDlg == null) {
                    JTAG_WarningDlg = new JTAG_warning();
                    //Add the event handlers for the 2 buttons on the dialog
                    JTAG_WarningDlg.JTAGYesButton.Click += new System.EventHandler(this.OnJTAGYes);
                    JTAG_WarningDlg.JTAGNoButton.Click += new System.EventHandler(this.OnJTAGNo);
                    //and the important event handler to capture the closing of the modless dialog
                    JTAG_WarningDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JTAG_WarningDlg_FormClosed);
                    // Setting the label text
                    JTAG_WarningDlg.textBox1.Text = "WARNING: " + pinDisplayDataGridView[1, j].Value.ToString() + " is shared with " + pinDisplayDataGridView[4, j].Value.ToString() + ". You are reconfiguring JTAG pins and you will not be able to communicate with the device via JTAG. A Flash mass erase will be required to regain JTAG communication.\r\n\r\nAre you sure you want to reconfigure this JTAG pin?";
                    JTAG_WarningDlg.JTAGNoButton.Focus();
                    JTAG_WarningDlg.ShowDialog();

                  }
                } else if (pinDisplayDataGridView[0, j].Value.ToString() == "EnabledAsGPIO") {
                  JTAG_GPIOs[--JTAGEnabledIndex] = 0;
                }
              }
              //in any other case
              else if (((pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && pinDisplayDataGridView[0, j].Value.ToString() != "EnabledAsGPIO") && (pinDisplayDataGridView[i, j].Style.BackColor != cGPIOOutput))) {
                pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
              }
              //if nothing was enabled before, enable it
              else {

                // Painted and marked EnabledAsGPIO, so later GPIO choices for this row pass the
                // collision tests.
                pinDisplayDataGridView[i, j].Style.BackColor = cGPIOOutput;
                pinDisplayDataGridView[i + 1, j].Style.BackColor = cGPIOOutput;

                pinDisplayDataGridView[0, j].Value = "EnabledAsGPIO";
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO Output enabled by user in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();
              }
              pinDisplayDataGridView.ClearSelection();
            
              //erase collisions in that port
              checkCollisions(pinDisplayDataGridView[i,j],-1);
              break;
            }

          // Same flow for open-drain output; unlike the input and output cases, the selection is
          // not cleared before checkCollisions runs.
          case 5: {

              //enable cell in grid
              if (pinDisplayDataGridView[1, j].Style.BackColor == cJTAG) {
                if (pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && pinDisplayDataGridView[0, j].Value.ToString() != "EnabledAsGPIO" && (pinDisplayDataGridView[i, j].Style.BackColor != cGPIOInput)) {
                  pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                  pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
                } else {
                  JTAG_GPIOs[JTAGEnabledIndex] = j;
                  JTAGEnabledIndex++;

                  pinDisplayDataGridView[i, j].Style.ForeColor = cForeDefault;
                  pinDisplayDataGridView[i + 1, j].Style.ForeColor = cForeDefault;
                  // The foreground reset comes before the open-drain colour so the JTAG text
                  // colour does not remain on the GPIO cells.
                  pinDisplayDataGridView[i, j].Style.BackColor = cGPIOOutputOD;
                  pinDisplayDataGridView[i + 1, j].Style.BackColor = cGPIOOutputOD;
                  pinDisplayDataGridView[0, j].Value = "EnabledAsGPIO";
                }

                if (!loadingFile) {
                  if (JTAG_WarningDlg == null) {
                    JTAG_WarningDlg = new JTAG_warning();
                    //Add the event handlers for the 2 buttons on the dialog
                    JTAG_WarningDlg.JTAGYesButton.Click += new System.EventHandler(this.OnJTAGYes);
                    JTAG_WarningDlg.JTAGNoButton.Click += new System.EventHandler(this.OnJTAGNo);
                    //and the important event handler to capture the closing of the modless dialog
                    JTAG_WarningDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JTAG_WarningDlg_FormClosed);
                    // Setting the label text
                    JTAG_WarningDlg.textBox1.Text = "WARNING: " + pinDisplayDataGridView[1, j].Value.ToString() + " is shared with " + pinDisplayDataGridView[4, j].Value.ToString() + ". You are reconfiguring JTAG pins and you will not be able to communicate with the device via JTAG. A Flash mass erase will be required to regain JTAG communication.\r\n\r\nAre you sure you want to reconfigure this JTAG pin?";
                    JTAG_WarningDlg.JTAGNoButton.Focus();
                    JTAG_WarningDlg.ShowDialog();

                  }
                } else if (pinDisplayDataGridView[0, j].Value.ToString() == "EnabledAsGPIO") {
                  JTAG_GPIOs[--JTAGEnabledIndex] = 0;
                }
              }
              //in any other case
              else if (((pinDisplayDataGridView[0, j].Value.ToString() != "Disabled" && pinDisplayDataGridView[0, j].Value.ToString() != "EnabledAsGPIO") && (pinDisplayDataGridView[i, j].Style.BackColor != cGPIOOutputOD))) {
                pinDisplayDataGridView[1, j].Style.BackColor = cCollision;
                pinDisplayDataGridView[2, j].Style.BackColor = cCollision;
              }
              //if nothing was enabled before, enable it
              else {

                pinDisplayDataGridView[i, j].Style.BackColor = cGPIOOutputOD;
                pinDisplayDataGridView[i + 1, j].Style.BackColor = cGPIOOutputOD;
                pinDisplayDataGridView[0, j].Value = "EnabledAsGPIO";
                AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": GPIO Output - Open Drain enabled by user in port " + pinDisplayDataGridView[1, j].Value.ToString() + ", pin " + pinDisplayDataGridView[2, j].Value.ToString(), cCollision);
                globalStatusLine++;
                LogBox.ScrollToCaret();
              }
              //erase collisions in that port
              checkCollisions(pinDisplayDataGridView[i,j],-1);

              break;
            }
        }
      }
}    
}
