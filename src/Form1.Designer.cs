namespace PinSetup2
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	#endregion

	public partial class Form1:Form
	{
		private void onEnableOutput(System.Object sender, System.EventArgs e)		
		{
			bool b = CollisionWarnings.Checked;
			gCheckedbyUser = false;
			DataGridViewRow currentPinRow;
			DataGridViewColumn columnSelected;

			if (pinDisplayDataGridView.SelectedCells.Count > 1)
			{
				globalEnableComplete = true;
				AppendRickText(LogBox, "", cCollision);
				foreach (DataGridViewCell currentPinCell in pinDisplayDataGridView.SelectedCells)
				{
					globalEnableComplete = false;
					currentPinRow = currentPinCell.OwningRow;
					columnSelected = currentPinCell.OwningColumn;
					if (columnSelected.Index >= 1)
					{

						for (int i = 0; i < globalCounter; i++)
						{
							if (pinDisplayDataGridView[1, currentPinCell.RowIndex].Value.ToString() == portsAvailable[i])
							{
								GPIOFunctions[currentPinCell.RowIndex] = "GPIOOutput";
							}
							if (pinDisplayDataGridView[1, currentPinCell.RowIndex].Style.BackColor != cCollision && pinDisplayDataGridView[1, currentPinRow.Index].Value.ToString() == portsAvailable[i])
							{
								portsFunctions[currentPinCell.RowIndex] = "GPIOOutput";
							}

						}

						SetCell(1, currentPinRow.Index, 4);
					}
					checkCollisions(currentPinCell, -1);
				}
				globalEnableComplete = true;
			}
			else
			{
				for (int i = 0; i < globalCounter; i++)
				{
					if (pinDisplayDataGridView[1, displayROW].Value.ToString() == portsAvailable[i])
					{
						GPIOFunctions[displayROW] = "GPIOOutput";
					}
					if (pinDisplayDataGridView[1, displayROW].Style.BackColor != cCollision && pinDisplayDataGridView[1, displayROW].Value.ToString() == portsAvailable[i])
					{
						portsFunctions[displayROW] = "GPIOOutput";
					}
				}
				SetCell(1, displayROW, 4);

			}

			CollisionWarnings.Checked = b;
			UpdateStatusBar();
			gCheckedbyUser = true;


		}
		
		private void onEnableOpenDrain(System.Object sender, System.EventArgs e)
		{

			bool b = CollisionWarnings.Checked;
			gCheckedbyUser = false;
			DataGridViewRow currentPinRow;
			DataGridViewColumn columnSelected;

			if (pinDisplayDataGridView.SelectedCells.Count > 1)
			{
				globalEnableComplete = true;
				AppendRickText(LogBox, "", cCollision);
				foreach (DataGridViewCell currentPinCell in pinDisplayDataGridView.SelectedCells)
				{
					globalEnableComplete = false;
					currentPinRow = currentPinCell.OwningRow;
					columnSelected = currentPinCell.OwningColumn;
					if (columnSelected.Index >= 1)
					{

						for (int i = 0; i < globalCounter; i++)
						{
							if (pinDisplayDataGridView[1, currentPinCell.RowIndex].Value.ToString() == portsAvailable[i])
							{
								GPIOFunctions[currentPinCell.RowIndex] = "GPIOOutputOD";
							}
							if (pinDisplayDataGridView[1, currentPinCell.RowIndex].Style.BackColor != cCollision && pinDisplayDataGridView[1, currentPinRow.Index].Value.ToString() == portsAvailable[i])
							{
								portsFunctions[currentPinCell.RowIndex] = "GPIOOutputOD";
							}

						}

						SetCell(1, currentPinRow.Index, 5);
					}
					checkCollisions(currentPinCell, -1);
				}
				globalEnableComplete = true;
			}
			else
			{
				for (int i = 0; i < globalCounter; i++)
				{
					if (pinDisplayDataGridView[1, displayROW].Value.ToString() == portsAvailable[i])
					{
						GPIOFunctions[displayROW] = "GPIOOutputOD";
					}
					if (pinDisplayDataGridView[1, displayROW].Style.BackColor != cCollision && pinDisplayDataGridView[1, displayROW].Value.ToString() == portsAvailable[i])
					{
						portsFunctions[displayROW] = "GPIOOutputOD";
					}
				}
				SetCell(1, displayROW, 5);

			}


			CollisionWarnings.Checked = b;
			UpdateStatusBar();
			gCheckedbyUser = true;

		}
		
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}
		
		private void onRightClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			displayCOL = e.ColumnIndex;
			displayROW = e.RowIndex;
			if (e.Button == MouseButtons.Right)
			{
				if (displayROW > -1)
				{
					if (pinDisplayDataGridView[displayCOL, displayROW].Style.BackColor == cDisabled)
					{
						return;
					}
					else if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
					{
						GPIOMenuStrip.Show(Control.MousePosition);
					}
					else
					{
						contextMenuStrip.Show(Control.MousePosition);
					}
				}
			}

		}
						
		//HOVER COMMANDS

		private void nothing2(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Select this option to generate code using ROM APIs";
			HelpBox.BackColor = cDisabled;
			HelpBox.ForeColor = cForeDefault;

		}
				
		private void textBox6_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void ROM_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over legend for help";
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cForeDefault;
		}
				
		private void Warning_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Select this option to enable collision solver - When this option is enabled, a prompt window will be shown when a collision is created.";
			HelpBox.BackColor = cForeDefault;
			HelpBox.ForeColor = cDisabled;
		}
		
		private void Warning_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over legend for help";
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cForeDefault;
		}

		private void collision_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Collision Box: When a selected function generates a collision and the collision cannot be solved by the collision solver, the respective box will be shown in red.\r\n\r\nNote: Code for functions in red boxes is NOT generated.";
			HelpBox.BackColor = cCollision;
			HelpBox.ForeColor = cBackDefault;
		}
		private void collisionLegendTextBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		
		private void collision_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over tool features for help";
			HelpBox.BackColor = cBackDefault;
		}
				
		private void search_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Search Box: When a search is performed with either the 'find' function or with CTRL + F, all of the results are shown in teal.\r\n\r\nNote: Code for functions in teal boxes is NOT generated.";
			HelpBox.BackColor = cSearch;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void search_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over legend for help";
			HelpBox.BackColor = cBackDefault;
		}
		
		private void Locked_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Locked Out Box: When a function is locked through \'right click -> lock\', the other functions in the row are shown in cyan. Functions in this row are guaranteed to NOT change when the collision solver executes.\r\n\r\nNote: A function must be enabled before it can be locked. ";
			HelpBox.BackColor = cLocked;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void Locked_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over legend for help";
			HelpBox.BackColor = cBackDefault;
		}
		
		private void EnabledOD_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Enabled as Output OD Box: When a pin is enabled as an open drain output, the respective pin's box is shown in pink.\r\n\r\nNote: Pink boxes generate code to initialize the pin as an open drain output.";
			HelpBox.BackColor = cGPIOOutputOD;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void EnabledOD_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over legend for help";
			HelpBox.BackColor = cBackDefault;
		}
		
		private void output_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Enabled as Output Box: When a pin is enabled as an output, the respective pin's box is shown in blue.\r\n\r\nNote: Blue boxes generate code to initialize the pin as an output. ";
			HelpBox.BackColor = cGPIOOutput;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void output_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over legend for help";
			HelpBox.BackColor = cBackDefault;
		}
		
		private void input_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Enabled as Input Box: When a pin is enabled as an input, the respective pin's box is shown in light blue.\r\n\r\nNote: Light blue boxes generate code to initialize the pin as an input. ";
			HelpBox.BackColor = cGPIOInput;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void input_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over tool features for help";
			HelpBox.BackColor = cBackDefault;
		}
						
		private void alternate_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Enabled Function Box: When a pin is enabled as an alternate digital or analog function, the respective box is shown in light green.\r\n\r\nNote: Green boxes generate code to initialize the pin as the selected function. ";
			HelpBox.BackColor = cEnabled;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void alternate_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over tool features for help";
			HelpBox.BackColor = cBackDefault;
		}
		
		/// <summary>
		/// Hover command for the toolwindow when mouse hovers outside the designated area.
		/// </summary>
		private void default_Help(object sender, System.EventArgs e)
		{
			HelpBox.Text = "To enable a GPIO, double-click on the port name (Ex: PA0) or on the pin number.\r\nTo enable a function, double click on its cell. Right click on cell for more options.\r\nHover over:\r\n\tLegend items for more info on color mapping.\r\n\tFunction name in the pin display for addtional function info.";			
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void treview_help(object sender, System.EventArgs e)
		{
			if (Application.OpenForms.Count == 1)
			{
				ModulestreeView.Focus();
			}
			HelpBox.Text = "To enable a GPIO, double-click on the port name (Ex: PA0) or on the pin number.\r\nTo enable a function, double click on its cell. Right click on cell for more options.\r\nHover over:\r\n\tLegend items for more info on color mapping.\r\n\tFunction name in the pin display for addtional function info.";
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cForeDefault;
		}
		
		private void fully_hover(object sender, System.EventArgs e)						
		{
			HelpBox.Text = "Fully Enabled Box: When ALL pins of a peripheral are enabled, the respective peripheral's name is shown in blue the Modules Treeview.";
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cFullyEnabled;
			
		}
		
		private void partially_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Partially Enabled Box: When SOME pins of a peripheral are enabled, the respective peripheral's name is shown in orange in the \'Modules\' window.\r\n\r\nExample: For UART0, if only U0Tx is selected then the text of UART0 will be orange";
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cPartiallyEnabled;
		}
		
		private void Unavailable_hover(object sender, System.EventArgs e)
		{
			HelpBox.Text = "JTAG Function Box: JTAG pins are enabled at reset and shown in black.\r\n\r\nCaution: Configuring a pin out of its default JTAG function may result in the inability to communicate with the device via JTAG. Should this happen perform a ‘Debug Port Unlock’ in LM Flash Programmer to recover the device.";
			HelpBox.BackColor = cJTAG;
			HelpBox.ForeColor = cJTAGText;
			
		}
		
		private void Unavailable_leave(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Hover over tool features for help";
			HelpBox.BackColor = cBackDefault;
		}
		
		private void onHowToUse(object sender, System.EventArgs e)
		{
			HowToUseDlg = new HowToUse();
			HowToUseDlg.Show();
		}
						
		private void textBox4_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void onMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (Application.OpenForms.Count == 1)
			{
				pinDisplayDataGridView.Focus();
			}
			String available = null;
			HelpBox.BackColor = cDisabled;
			HelpBox.ForeColor = cForeDefault;
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				if (pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Style.BackColor != cDisabled)
				{
					HelpBox.BackColor = cBackDefault;
					for (int x = 0; x < deviceFunction.Length; x++)
					{
						try
						{
							if (deviceFunction[x] == pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString())
							{
								for (int y = 0; y < deviceFunction.Length; y++)
								{
									if (deviceFunction[x] == deviceFunction[y] && (pinDisplayDataGridView[1, e.RowIndex].Value.ToString() != devicePorts[y]))
									{
										if (available == null)
										{
											available = devicePorts[y];
										}
										else
										{
											available = available + "," + devicePorts[y];
										}
									}
								}

								if (available == null)
								{
									HelpBox.Text = "Device Information:" + "\r\n" + "\t\tFunction Name: " + deviceFunction[x] + "\r\n" + "\t\tPeripheral Name: " + devicePeripherals[x] + "\r\n" + "\t\tAlso Available: N/A";
								}
								else
								{
									string[] StringArray = available.Split(',');
									Array.Sort(StringArray);
									available = null;
									available = StringArray[0];
									for (int i = 1; i < StringArray.Length; i++)
									{
										available = available + "," + StringArray[i];
									}
									HelpBox.Text = "Device Information:" + "\r\n" + "\t\tFunction Name: " + deviceFunction[x] + "\r\n" + "\t\tPeripheral Name: " + devicePeripherals[x] + "\r\n" + "\t\tAlso Available: " + available;
								}
								break;
							}
							else if (pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString() == "TCK/SWCLK" || pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString() == "TMS/SWDIO" || pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString() == "TDO/SWO")
							{
								HelpBox.Text = "Device Information:" + "\r\n" + "\t\tFunction Name: " + pinDisplayDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString() + "\r\n" + "\t\tPeripheral Name: JTAG\r\n" + "\t\tAlso Available: N/A";
							}
						}
						catch
						{
						}
					}
				}
				else
				{
					HelpBox.BackColor = cBackDefault;
					HelpBox.ForeColor = cForeDefault;
				}
			}

		}

		private void onMouseLeaveBox4(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			
			HelpBox.BackColor = cBackDefault;
			HelpBox.ForeColor = cForeDefault;
		}

		private void pictureBox8_Click(object sender, System.EventArgs e)
		{
		
		}
		private void label3_Click(object sender, System.EventArgs e)
		{

		}		
		private void pinDataBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		
		private void onclearLog(object sender, System.EventArgs e)
		{
			
			LogBox.Text = "Double-click or left-click on a peripheral function to enable it.";
			globalStatusLine = 1;

		}

		public void AppendRickText(RichTextBox box, string text, Color color)
		{
			if (globalEnableComplete)
			{
				box.SelectionStart = 0;
				box.SelectionLength = box.TextLength;
				box.SelectionColor = box.ForeColor;				
			}
			box.SelectionStart = box.TextLength;
			box.SelectionLength = 0;
			box.SelectionColor = color;
			box.AppendText(text);
			box.SelectionColor = box.ForeColor;
		}

		
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{

		}


		private void OnSaveLog(object sender, EventArgs e)
		{
			savePinFileDialog.Filter ="Log files (*.txt)|*.txt|All Files (*.*)|*.*";
			savePinFileDialog.ShowDialog();
		}
		
				
		// Check each module to 'activate' paths in the datagrid.  Use search functionality to find each function and select it.

		private void onModuleChecked(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			bool b = false;
			peripheralChecked = e.Node.Text.ToUpper();
			if (gCheckedbyUser == true)
			{
				searchPeripheralFunctions = new string[pinCounterOld];
			}

			if (gCheckedbyUser == true)
			{
				if (peripheralChecked == "ADC0" || peripheralChecked == "ADC1")
				{		
					if (e.Node.Checked)
					{
						if (peripheralChecked == "ADC0")
						{
							ADC0Enabled = true;
						}
						else if (peripheralChecked == "ADC1")
						{
							ADC1Enabled = true;
						}

						if (peripheralChecked == "ADC0")
						{
							try
							{
								if (e.Node.NextNode.Checked && e.Node.NextNode.ForeColor == cFullyEnabled)
								{
									ADC0Enabled = true;
									ADC1Enabled = true;
									e.Node.ForeColor = cFullyEnabled;
									AppendRickText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
									return;
								}
								else if (e.Node.NextNode.Checked && e.Node.NextNode.ForeColor == cPartiallyEnabled)
								{
									ADC0Enabled = true;
									ADC1Enabled = true;
									e.Node.ForeColor = cPartiallyEnabled;
									AppendRickText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
								}
							}
							catch
							{
 		
							}							
						}
						else if (peripheralChecked == "ADC1")
						{
							try
							{
								if (e.Node.PrevNode.Checked && e.Node.PrevNode.ForeColor == cFullyEnabled)
								{
									ADC0Enabled = true;
									ADC1Enabled = true;
									e.Node.ForeColor = cFullyEnabled;
									AppendRickText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
									return;
								}
								else if (e.Node.PrevNode.Checked && e.Node.PrevNode.ForeColor == cPartiallyEnabled)
								{
									ADC0Enabled = true;
									ADC1Enabled = true;
									e.Node.ForeColor = cPartiallyEnabled;
									AppendRickText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
								}
							}
							catch
							{
 		
							}						
						}
					}
					else
					{
						if (peripheralChecked == "ADC0")
						{
							try
							{
								if (e.Node.NextNode.Checked)
								{
									ADC0Enabled = false;
									ADC1Enabled = true;
									e.Node.ForeColor = cForeDefault;
									AppendRickText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now disabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
									return;
								}
							}
							catch
							{
							}
						}
						else if (peripheralChecked == "ADC1")
						{
							try
							{
								if (e.Node.PrevNode.Checked)
								{
									ADC0Enabled = true;
									ADC1Enabled = false;
									e.Node.ForeColor = cForeDefault;
									AppendRickText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now disabled", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
									return;
								}
							}
							catch
							{
 		
							}
							
						}

					}
				}

				globalUser = "auto-selector";
				gCheckedbyUser = false;				


				//scans the device functions of the selected module and saves them to searchPeripheralFunctions
				
				for (int y = 0; y < pinCounterOld; y++)
				{
					if (peripheralChecked != null && peripheralChecked.ToUpper() == panelModule[y].ToUpper())
					{
						for (int x = 0; x < pinCounterOld; x++)
						{
							if (searchPeripheralFunctions[x] == deviceFunction[y])
							{
								b = false;
								break;
							}
							else
							{
								b = true;
							}
						}

						if (b == true)
						{
							searchPeripheralFunctions[y] = deviceFunction[y];
						}
					}
				}
				
				Array.Sort(searchPeripheralFunctions);
				
				string currentPort = null;
					
				if (e.Node.Checked)
				{				
					for (int z = 0; z < pinCounterOld; z++)
					{
						if (e.Node.Text == panelModuleUnique[z])
						{
							onPinCounterChanged(z, e);
						}
					}
					
					for (searchIndex = 0; searchIndex < pinCounterOld; searchIndex++)
					{
						peripheralFound = false;
						AppendRickText(LogBox, "", cCollision);
						globalEnableComplete = false;
						if (searchPeripheralFunctions[searchIndex] != null)
						{
							forPinMux(delegate(System.Windows.Forms.DataGridViewCell cell)
							{
								if (pinDisplayDataGridView[searchIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TCK/SWCLK" || pinDisplayDataGridView[searchIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TMS/SWDIO" || pinDisplayDataGridView[searchIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TDO/SWO")
								{
									return;
								}
								if (pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Style.BackColor != cDisabled)
								{
									currentPort = pinDisplayDataGridView[1, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString();
									for (int t = 0; t < pinCounterOld; t++)
									{
										if (searchPeripheralFunctions[searchIndex] == deviceFunction[t] && pinDisplayDataGridView[0, pinDisplayDataGridView.CurrentCell.RowIndex].Style.BackColor == cDisabled)
										{
											peripheralFound = true;
											pinDisplayDataGridView.CurrentCell = cell;
											onSearchSelect(1024);
										}
									}
								}
							}, 0, -1);
						}
					}
					if (globalUser == "auto-selector")
					{
						gCheckedbyUser = true;
						globalEnableComplete = true;
						globalUser = "user";
					}
					searchIndex = 0;					
				}
				else
				{
					if (peripheralChecked == "ADC0")
					{
						ADC0Enabled = false;
					}

					else if (peripheralChecked == "ADC1")
					{
						ADC1Enabled = false;
					}

					AppendRickText(LogBox, "", cCollision);
					globalEnableComplete = false;
					for (int z = 0; z < pinCounterOld; z++)
					{
						if (searchPeripheralFunctions[z] != null)
						{
							forPinMux(delegate(System.Windows.Forms.DataGridViewCell cell)
							{
								if (pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TCK/SWCLK" || pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TMS/SWDIO" || pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TDO/SWO")
								{
									return;
								}
								currentPort = pinDisplayDataGridView[1, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString();
								for (int t = 0; t < pinCounterOld; t++)
								{
									if (searchPeripheralFunctions[z] == deviceFunction[t])
									{
										peripheralFound = true;
										pinDisplayDataGridView.CurrentCell = cell;
										onSearchSelect(1024);
									}
								}

							}, 0, -1);
						}
					}

					globalEnableComplete = true;
					gCheckedbyUser = true;
				}
			}
		}

		public void onPinCounterChanged(int i, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		//Commands to display properly when Screen is maximized.

		private void onDrag(object sender, EventArgs e)
		{
		    int height =
		        Screen.FromControl(this).WorkingArea.Height;
		    int width =
		        Screen.FromControl(this).WorkingArea.Width;

		    this.MaximumSize = new Size(1282, height);
		    
		    
		}
	}
}
