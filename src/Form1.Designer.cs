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
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.savePinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hardwareFilecsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadPinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.howToUseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.closeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.numberToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.remainingToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.collisionsToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SelectPin = new System.Windows.Forms.ToolStripMenuItem();
			this.UnSelectPin = new System.Windows.Forms.ToolStripMenuItem();
			this.lockPinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Find = new System.Windows.Forms.ToolStripMenuItem();
			this.enableGPIOFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableAsInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableAsOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableAsOuputOpenDrainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GPIOMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.saveHeaderFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.savePinFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openPinFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label3 = new System.Windows.Forms.Label();
			this.deviceLabel = new System.Windows.Forms.Label();
			this.deviceLineComboBox = new System.Windows.Forms.ComboBox();
			this.deviceComboBox = new System.Windows.Forms.ComboBox();
			this.CollisionWarnings = new System.Windows.Forms.CheckBox();
			this.ROMBox = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pinDisplayLabel = new System.Windows.Forms.Label();
			this.pinDisplayDataGridView = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.ModulestreeView = new PinSetup2.Module();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.legendLabel = new System.Windows.Forms.Label();
			this.legendPanel = new System.Windows.Forms.Panel();
			this.enabledLegendTextBox = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.collisionLegendTextBox = new System.Windows.Forms.TextBox();
			this.searchLegendTextBox = new System.Windows.Forms.TextBox();
			this.lockedLegendTextBox = new System.Windows.Forms.TextBox();
			this.disabledLegendTextBox = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.HelpBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.LogBox = new System.Windows.Forms.RichTextBox();
			this.ClearLogbutton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.clearAllButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.GPIOMenuStrip.SuspendLayout();
			this.legendPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pinDisplayDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.editToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1000, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveToolStripMenuItem,
			this.loadToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveHeaderToolStripMenuItem,
			this.savePinToolStripMenuItem,
			this.hardwareFilecsvToolStripMenuItem});
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Text = "&Save";
			// 
			// saveHeaderToolStripMenuItem
			// 
			this.saveHeaderToolStripMenuItem.Name = "saveHeaderToolStripMenuItem";
			this.saveHeaderToolStripMenuItem.Text = "Source/Header (.c/.h)";
			this.saveHeaderToolStripMenuItem.Click += new System.EventHandler(this.OnSave);
			// 
			// savePinToolStripMenuItem
			// 
			this.savePinToolStripMenuItem.Name = "savePinToolStripMenuItem";
			this.savePinToolStripMenuItem.Text = "Pin file (.pin)";
			this.savePinToolStripMenuItem.Click += new System.EventHandler(this.OnSavePins);
			// 
			// hardwareFilecsvToolStripMenuItem
			// 
			this.hardwareFilecsvToolStripMenuItem.Name = "hardwareFilecsvToolStripMenuItem";
			this.hardwareFilecsvToolStripMenuItem.Text = "Hardware file (.csv)";
			this.hardwareFilecsvToolStripMenuItem.Click += new System.EventHandler(this.onSaveHW);
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.loadPinToolStripMenuItem});
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Text = "&Load";
			// 
			// loadPinToolStripMenuItem
			// 
			this.loadPinToolStripMenuItem.Name = "loadPinToolStripMenuItem";
			this.loadPinToolStripMenuItem.Text = "Pin file (.pin)";
			this.loadPinToolStripMenuItem.Click += new System.EventHandler(this.LoadPinFile);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExit);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.findToolStripMenuItem,
			this.clearAllToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Text = "&Edit";
			// 
			// findToolStripMenuItem
			// 
			this.findToolStripMenuItem.Name = "findToolStripMenuItem";
			this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.findToolStripMenuItem.Text = "&Find";
			this.findToolStripMenuItem.Click += new System.EventHandler(this.OnFind);
			// 
			// clearAllToolStripMenuItem
			// 
			this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
			this.clearAllToolStripMenuItem.Text = "&Clear all";
			this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.ClearAllClick);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.howToUseToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// howToUseToolStripMenuItem
			// 
			this.howToUseToolStripMenuItem.Name = "howToUseToolStripMenuItem";
			this.howToUseToolStripMenuItem.Text = "How to use";
			this.howToUseToolStripMenuItem.Click += new System.EventHandler(this.onHowToUse);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAbout);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripButton,
			this.saveToolStripButton,
			this.closeToolStripButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1000, 25);
			this.toolStrip.TabIndex = 1;
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.openToolStripButton.Text = "Open";
			this.openToolStripButton.Click += new System.EventHandler(this.LoadPinFile);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.saveToolStripButton.Text = "Save";
			this.saveToolStripButton.Click += new System.EventHandler(this.OnSavePins);
			// 
			// closeToolStripButton
			// 
			this.closeToolStripButton.Name = "closeToolStripButton";
			this.closeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.closeToolStripButton.Text = "Close";
			this.closeToolStripButton.Click += new System.EventHandler(this.OnExit);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.numberToolStripStatusLabel,
			this.remainingToolStripStatusLabel,
			this.collisionsToolStripStatusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 778);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1000, 22);
			this.statusStrip.TabIndex = 30;
			// 
			// numberToolStripStatusLabel
			// 
			this.numberToolStripStatusLabel.Name = "numberToolStripStatusLabel";
			this.numberToolStripStatusLabel.Text = "Number of Pins: 0";
			// 
			// remainingToolStripStatusLabel
			// 
			this.remainingToolStripStatusLabel.Name = "remainingToolStripStatusLabel";
			this.remainingToolStripStatusLabel.Text = "Pins Remaining: 0";
			// 
			// collisionsToolStripStatusLabel
			// 
			this.collisionsToolStripStatusLabel.Name = "collisionsToolStripStatusLabel";
			this.collisionsToolStripStatusLabel.Text = "Pin Collisions: 0";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SelectPin,
			this.UnSelectPin,
			this.lockPinToolStripMenuItem,
			this.Find,
			this.enableGPIOFunctionToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// SelectPin
			// 
			this.SelectPin.Name = "SelectPin";
			this.SelectPin.Text = "Select pin";
			this.SelectPin.Click += new System.EventHandler(this.OnSelectPin);
			// 
			// UnSelectPin
			// 
			this.UnSelectPin.Name = "UnSelectPin";
			this.UnSelectPin.Text = "Unselect pin";
			this.UnSelectPin.Click += new System.EventHandler(this.OnUnSelectPin);
			// 
			// lockPinToolStripMenuItem
			// 
			this.lockPinToolStripMenuItem.Name = "lockPinToolStripMenuItem";
			this.lockPinToolStripMenuItem.Text = "Lock pin";
			this.lockPinToolStripMenuItem.Click += new System.EventHandler(this.OnLockPin);
			// 
			// Find
			// 
			this.Find.Name = "Find";
			this.Find.Text = "Find";
			this.Find.Click += new System.EventHandler(this.OnFind);
			// 
			// enableGPIOFunctionToolStripMenuItem
			// 
			this.enableGPIOFunctionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.enableAsInputToolStripMenuItem,
			this.enableAsOutputToolStripMenuItem,
			this.enableAsOuputOpenDrainToolStripMenuItem});
			this.enableGPIOFunctionToolStripMenuItem.Name = "enableGPIOFunctionToolStripMenuItem";
			this.enableGPIOFunctionToolStripMenuItem.Text = "Enable GPIO function";
			// 
			// enableAsInputToolStripMenuItem
			// 
			this.enableAsInputToolStripMenuItem.Name = "enableAsInputToolStripMenuItem";
			this.enableAsInputToolStripMenuItem.Text = "as input";
			this.enableAsInputToolStripMenuItem.Click += new System.EventHandler(this.onEnableInput);
			// 
			// enableAsOutputToolStripMenuItem
			// 
			this.enableAsOutputToolStripMenuItem.Name = "enableAsOutputToolStripMenuItem";
			this.enableAsOutputToolStripMenuItem.Text = "as output";
			this.enableAsOutputToolStripMenuItem.Click += new System.EventHandler(this.onEnableOutput);
			// 
			// enableAsOuputOpenDrainToolStripMenuItem
			// 
			this.enableAsOuputOpenDrainToolStripMenuItem.Name = "enableAsOuputOpenDrainToolStripMenuItem";
			this.enableAsOuputOpenDrainToolStripMenuItem.Text = "as output open drain";
			this.enableAsOuputOpenDrainToolStripMenuItem.Click += new System.EventHandler(this.onEnableOpenDrain);
			// 
			// GPIOMenuStrip
			// 
			this.GPIOMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem3,
			this.toolStripMenuItem4,
			this.toolStripMenuItem5,
			this.toolStripMenuItem6,
			this.toolStripMenuItem2,
			this.toolStripMenuItem7});
			this.GPIOMenuStrip.Name = "GPIOMenuStrip";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Text = "Enable GPIO as input";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.onEnableInput);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Text = "Enable GPIO as output";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.onEnableOutput);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Text = "Enable GPIO as output open drain";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.onEnableOpenDrain);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Text = "Unselect pin";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.OnUnSelectPin);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Text = "Lock pin";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.OnLockPin);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Text = "Find";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.OnFind);
			// 
			// saveHeaderFileDialog
			// 
			this.saveHeaderFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveHeaderFileDialog_FileOk);
			// 
			// savePinFileDialog
			// 
			this.savePinFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SavePinsToFile);
			// 
			// openPinFileDialog
			// 
			this.openPinFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.ReadPinsFromFile);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(12, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(230, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "C Series PinMux Utility";
			this.label3.Click += new System.EventHandler(this.label3_Click);
			// 
			// deviceLabel
			// 
			this.deviceLabel.Location = new System.Drawing.Point(250, 58);
			this.deviceLabel.Name = "deviceLabel";
			this.deviceLabel.Size = new System.Drawing.Size(50, 16);
			this.deviceLabel.TabIndex = 3;
			this.deviceLabel.Text = "Device:";
			// 
			// deviceLineComboBox
			// 
			this.deviceLineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.deviceLineComboBox.Location = new System.Drawing.Point(300, 55);
			this.deviceLineComboBox.Name = "deviceLineComboBox";
			this.deviceLineComboBox.Size = new System.Drawing.Size(110, 21);
			this.deviceLineComboBox.TabIndex = 4;
			this.deviceLineComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDeviceLineChanged);
			// 
			// deviceComboBox
			// 
			this.deviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.deviceComboBox.Location = new System.Drawing.Point(416, 55);
			this.deviceComboBox.Name = "deviceComboBox";
			this.deviceComboBox.Size = new System.Drawing.Size(140, 21);
			this.deviceComboBox.TabIndex = 5;
			this.deviceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDeviceChanged);
			// 
			// CollisionWarnings
			// 
			this.CollisionWarnings.Checked = true;
			this.CollisionWarnings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CollisionWarnings.Location = new System.Drawing.Point(570, 56);
			this.CollisionWarnings.Name = "CollisionWarnings";
			this.CollisionWarnings.Size = new System.Drawing.Size(130, 20);
			this.CollisionWarnings.TabIndex = 6;
			this.CollisionWarnings.Text = "Collision warnings";
			this.CollisionWarnings.MouseEnter += new System.EventHandler(this.Warning_hover);
			this.CollisionWarnings.MouseLeave += new System.EventHandler(this.Warning_leave);
			// 
			// ROMBox
			// 
			this.ROMBox.Location = new System.Drawing.Point(705, 56);
			this.ROMBox.Name = "ROMBox";
			this.ROMBox.Size = new System.Drawing.Size(110, 20);
			this.ROMBox.TabIndex = 7;
			this.ROMBox.Text = "Use ROM APIs";
			this.ROMBox.MouseEnter += new System.EventHandler(this.ROM_hover);
			this.ROMBox.MouseLeave += new System.EventHandler(this.ROM_leave);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(820, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(168, 28);
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox7.Location = new System.Drawing.Point(12, 81);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(976, 2);
			this.pictureBox7.TabStop = false;
			// 
			// pinDisplayLabel
			// 
			this.pinDisplayLabel.Location = new System.Drawing.Point(12, 86);
			this.pinDisplayLabel.Name = "pinDisplayLabel";
			this.pinDisplayLabel.Size = new System.Drawing.Size(100, 16);
			this.pinDisplayLabel.TabIndex = 8;
			this.pinDisplayLabel.Text = "Pin display";
			// 
			// pinDisplayDataGridView
			// 
			this.pinDisplayDataGridView.AllowUserToAddRows = false;
			this.pinDisplayDataGridView.AllowUserToDeleteRows = false;
			this.pinDisplayDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.pinDisplayDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.pinDisplayDataGridView.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.pinDisplayDataGridView.Location = new System.Drawing.Point(12, 104);
			this.pinDisplayDataGridView.Name = "pinDisplayDataGridView";
			this.pinDisplayDataGridView.Size = new System.Drawing.Size(770, 378);
			this.pinDisplayDataGridView.TabIndex = 9;
			this.pinDisplayDataGridView.MultiSelect = true;
			this.pinDisplayDataGridView.ReadOnly = true;
			this.pinDisplayDataGridView.RowHeadersVisible = false;
			this.pinDisplayDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.pinDisplayDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridDoubleClick);
			this.pinDisplayDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.onRightClick);
			this.pinDisplayDataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onMouseEnter);
			this.pinDisplayDataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.onMouseLeave);
			this.pinDisplayDataGridView.CellStyleChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.onCellStyleChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(790, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Modules";
			// 
			// ModulestreeView
			// 
			this.ModulestreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ModulestreeView.CheckBoxes = true;
			this.ModulestreeView.Location = new System.Drawing.Point(790, 104);
			this.ModulestreeView.Name = "ModulestreeView";
			this.ModulestreeView.Size = new System.Drawing.Size(198, 378);
			this.ModulestreeView.TabIndex = 11;
			this.ModulestreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.onModuleChecked);
			this.ModulestreeView.MouseEnter += new System.EventHandler(this.treview_help);
			this.ModulestreeView.MouseHover += new System.EventHandler(this.onModuleHover);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Location = new System.Drawing.Point(12, 486);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(770, 2);
			this.pictureBox5.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(12, 494);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 262);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Peripherals";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			this.groupBox1.MouseEnter += new System.EventHandler(this.default_Help);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(215, 494);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(2, 262);
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// legendLabel
			// 
			this.legendLabel.Location = new System.Drawing.Point(220, 494);
			this.legendLabel.Name = "legendLabel";
			this.legendLabel.Size = new System.Drawing.Size(100, 16);
			this.legendLabel.TabIndex = 13;
			this.legendLabel.Text = "Legend";
			// 
			// legendPanel
			// 
			this.legendPanel.Controls.Add(this.enabledLegendTextBox);
			this.legendPanel.Controls.Add(this.textBox1);
			this.legendPanel.Controls.Add(this.textBox2);
			this.legendPanel.Controls.Add(this.textBox3);
			this.legendPanel.Controls.Add(this.collisionLegendTextBox);
			this.legendPanel.Controls.Add(this.searchLegendTextBox);
			this.legendPanel.Controls.Add(this.lockedLegendTextBox);
			this.legendPanel.Controls.Add(this.disabledLegendTextBox);
			this.legendPanel.Controls.Add(this.textBox4);
			this.legendPanel.Controls.Add(this.textBox5);
			this.legendPanel.Location = new System.Drawing.Point(220, 512);
			this.legendPanel.Name = "legendPanel";
			this.legendPanel.Size = new System.Drawing.Size(160, 244);
			this.legendPanel.TabIndex = 14;
			this.legendPanel.MouseEnter += new System.EventHandler(this.default_Help);
			// 
			// enabledLegendTextBox
			// 
			this.enabledLegendTextBox.BackColor = System.Drawing.Color.LightGreen;
			this.enabledLegendTextBox.Location = new System.Drawing.Point(3, 3);
			this.enabledLegendTextBox.Name = "enabledLegendTextBox";
			this.enabledLegendTextBox.Size = new System.Drawing.Size(154, 20);
			this.enabledLegendTextBox.TabIndex = 0;
			this.enabledLegendTextBox.ReadOnly = true;
			this.enabledLegendTextBox.TabStop = false;
			this.enabledLegendTextBox.Text = "Enabled";
			this.enabledLegendTextBox.MouseEnter += new System.EventHandler(this.alternate_hover);
			this.enabledLegendTextBox.MouseLeave += new System.EventHandler(this.alternate_leave);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.LightBlue;
			this.textBox1.Location = new System.Drawing.Point(3, 27);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(154, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.ReadOnly = true;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "Enabled as input";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.textBox1.MouseEnter += new System.EventHandler(this.input_hover);
			this.textBox1.MouseLeave += new System.EventHandler(this.input_leave);
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.CornflowerBlue;
			this.textBox2.Location = new System.Drawing.Point(3, 51);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(154, 20);
			this.textBox2.TabIndex = 2;
			this.textBox2.ReadOnly = true;
			this.textBox2.TabStop = false;
			this.textBox2.Text = "Enabled as output";
			this.textBox2.MouseEnter += new System.EventHandler(this.output_hover);
			this.textBox2.MouseLeave += new System.EventHandler(this.output_leave);
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.Color.LightPink;
			this.textBox3.Location = new System.Drawing.Point(3, 75);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(154, 20);
			this.textBox3.TabIndex = 3;
			this.textBox3.ReadOnly = true;
			this.textBox3.TabStop = false;
			this.textBox3.Text = "Enabled as output OD";
			this.textBox3.MouseEnter += new System.EventHandler(this.EnabledOD_hover);
			this.textBox3.MouseLeave += new System.EventHandler(this.EnabledOD_leave);
			// 
			// collisionLegendTextBox
			// 
			this.collisionLegendTextBox.BackColor = System.Drawing.Color.Red;
			this.collisionLegendTextBox.Location = new System.Drawing.Point(3, 99);
			this.collisionLegendTextBox.Name = "collisionLegendTextBox";
			this.collisionLegendTextBox.Size = new System.Drawing.Size(154, 20);
			this.collisionLegendTextBox.TabIndex = 4;
			this.collisionLegendTextBox.ReadOnly = true;
			this.collisionLegendTextBox.TabStop = false;
			this.collisionLegendTextBox.Text = "Collision";
			this.collisionLegendTextBox.MouseEnter += new System.EventHandler(this.collision_hover);
			this.collisionLegendTextBox.MouseLeave += new System.EventHandler(this.collision_leave);
			this.collisionLegendTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.collisionLegendTextBox_MouseMove);
			// 
			// searchLegendTextBox
			// 
			this.searchLegendTextBox.BackColor = System.Drawing.Color.DarkCyan;
			this.searchLegendTextBox.Location = new System.Drawing.Point(3, 123);
			this.searchLegendTextBox.Name = "searchLegendTextBox";
			this.searchLegendTextBox.Size = new System.Drawing.Size(154, 20);
			this.searchLegendTextBox.TabIndex = 5;
			this.searchLegendTextBox.ReadOnly = true;
			this.searchLegendTextBox.TabStop = false;
			this.searchLegendTextBox.Text = "Search result";
			this.searchLegendTextBox.MouseEnter += new System.EventHandler(this.search_hover);
			this.searchLegendTextBox.MouseLeave += new System.EventHandler(this.search_leave);
			// 
			// lockedLegendTextBox
			// 
			this.lockedLegendTextBox.BackColor = System.Drawing.Color.Aqua;
			this.lockedLegendTextBox.Location = new System.Drawing.Point(3, 147);
			this.lockedLegendTextBox.Name = "lockedLegendTextBox";
			this.lockedLegendTextBox.Size = new System.Drawing.Size(154, 20);
			this.lockedLegendTextBox.TabIndex = 6;
			this.lockedLegendTextBox.ReadOnly = true;
			this.lockedLegendTextBox.TabStop = false;
			this.lockedLegendTextBox.Text = "Locked out";
			this.lockedLegendTextBox.MouseEnter += new System.EventHandler(this.Locked_hover);
			this.lockedLegendTextBox.MouseLeave += new System.EventHandler(this.Locked_leave);
			// 
			// disabledLegendTextBox
			// 
			this.disabledLegendTextBox.BackColor = System.Drawing.Color.Black;
			this.disabledLegendTextBox.ForeColor = System.Drawing.Color.White;
			this.disabledLegendTextBox.Location = new System.Drawing.Point(3, 171);
			this.disabledLegendTextBox.Name = "disabledLegendTextBox";
			this.disabledLegendTextBox.Size = new System.Drawing.Size(154, 20);
			this.disabledLegendTextBox.TabIndex = 7;
			this.disabledLegendTextBox.ReadOnly = true;
			this.disabledLegendTextBox.TabStop = false;
			this.disabledLegendTextBox.Text = "JTAG";
			this.disabledLegendTextBox.MouseEnter += new System.EventHandler(this.Unavailable_hover);
			this.disabledLegendTextBox.MouseLeave += new System.EventHandler(this.Unavailable_leave);
			// 
			// textBox4
			// 
			this.textBox4.BackColor = System.Drawing.Color.White;
			this.textBox4.ForeColor = System.Drawing.Color.Blue;
			this.textBox4.Location = new System.Drawing.Point(3, 195);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(154, 20);
			this.textBox4.TabIndex = 8;
			this.textBox4.ReadOnly = true;
			this.textBox4.TabStop = false;
			this.textBox4.Text = "Fully enabled";
			this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
			this.textBox4.MouseEnter += new System.EventHandler(this.fully_hover);
			// 
			// textBox5
			// 
			this.textBox5.BackColor = System.Drawing.Color.White;
			this.textBox5.ForeColor = System.Drawing.Color.OrangeRed;
			this.textBox5.Location = new System.Drawing.Point(3, 219);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(154, 20);
			this.textBox5.TabIndex = 9;
			this.textBox5.ReadOnly = true;
			this.textBox5.TabStop = false;
			this.textBox5.Text = "Partially enabled";
			this.textBox5.MouseEnter += new System.EventHandler(this.partially_hover);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(385, 494);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(2, 262);
			this.pictureBox3.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(390, 494);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "Help";
			// 
			// HelpBox
			// 
			this.HelpBox.BackColor = System.Drawing.Color.White;
			this.HelpBox.Location = new System.Drawing.Point(390, 512);
			this.HelpBox.Name = "HelpBox";
			this.HelpBox.Size = new System.Drawing.Size(360, 100);
			this.HelpBox.TabIndex = 16;
			this.HelpBox.Multiline = true;
			this.HelpBox.ReadOnly = true;
			this.HelpBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.HelpBox.Text = "Hover over tool features for help";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(390, 618);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 17;
			this.label4.Text = "Log";
			// 
			// LogBox
			// 
			this.LogBox.BackColor = System.Drawing.Color.White;
			this.LogBox.Location = new System.Drawing.Point(390, 636);
			this.LogBox.Name = "LogBox";
			this.LogBox.Size = new System.Drawing.Size(360, 90);
			this.LogBox.TabIndex = 18;
			this.LogBox.ReadOnly = true;
			this.LogBox.Text = "Double-click or left-click on a peripheral function to enable it.";
			this.LogBox.MouseEnter += new System.EventHandler(this.default_Help);
			// 
			// ClearLogbutton
			// 
			this.ClearLogbutton.Location = new System.Drawing.Point(390, 730);
			this.ClearLogbutton.Name = "ClearLogbutton";
			this.ClearLogbutton.Size = new System.Drawing.Size(75, 24);
			this.ClearLogbutton.TabIndex = 19;
			this.ClearLogbutton.Text = "Clear log";
			this.ClearLogbutton.UseVisualStyleBackColor = true;
			this.ClearLogbutton.Click += new System.EventHandler(this.onclearLog);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(470, 730);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 24);
			this.button1.TabIndex = 20;
			this.button1.Text = "Save log";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.OnSaveLog);
			// 
			// pictureBox6
			// 
			this.pictureBox6.Location = new System.Drawing.Point(755, 494);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(2, 262);
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Location = new System.Drawing.Point(790, 494);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(198, 228);
			this.pictureBox8.TabStop = false;
			this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
			// 
			// clearAllButton
			// 
			this.clearAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.clearAllButton.Location = new System.Drawing.Point(832, 730);
			this.clearAllButton.Name = "clearAllButton";
			this.clearAllButton.Size = new System.Drawing.Size(75, 24);
			this.clearAllButton.TabIndex = 21;
			this.clearAllButton.Text = "Clear all";
			this.clearAllButton.UseVisualStyleBackColor = true;
			this.clearAllButton.Click += new System.EventHandler(this.ClearAllClick);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.Location = new System.Drawing.Point(913, 730);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 24);
			this.closeButton.TabIndex = 22;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.OnExit);
			// 
			// pictureBox9
			// 
			this.pictureBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox9.Location = new System.Drawing.Point(12, 760);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(976, 2);
			this.pictureBox9.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.onTimerTimeout);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(1000, 800);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.pictureBox9);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.clearAllButton);
			this.Controls.Add(this.pictureBox8);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.ClearLogbutton);
			this.Controls.Add(this.LogBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.HelpBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.legendPanel);
			this.Controls.Add(this.legendLabel);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.ModulestreeView);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pinDisplayDataGridView);
			this.Controls.Add(this.pinDisplayLabel);
			this.Controls.Add(this.pictureBox7);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ROMBox);
			this.Controls.Add(this.CollisionWarnings);
			this.Controls.Add(this.deviceComboBox);
			this.Controls.Add(this.deviceLineComboBox);
			this.Controls.Add(this.deviceLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(840, 840);
			this.Name = "Form1";
			this.Text = "C Series PinMux Utility";
			this.MouseEnter += new System.EventHandler(this.default_Help);
			this.Resize += new System.EventHandler(this.windows_resize);
			this.ResizeEnd += new System.EventHandler(this.onDrag);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.GPIOMenuStrip.ResumeLayout(false);
			this.legendPanel.ResumeLayout(false);
			this.legendPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pinDisplayDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private void onEnableInput(System.Object sender, System.EventArgs e)		
		{
			bool cwarning = CollisionWarnings.Checked;
			gCheckedbyUser = false;
			DataGridViewRow currentPinRow;
			DataGridViewColumn columnSelected;

			if (pinDisplayDataGridView.SelectedCells.Count > 1)
			{
				globalEnableComplete = true;
				AppendRichText(LogBox, "", cCollision);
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
								GPIOFunctions[currentPinCell.RowIndex] = "GPIOInput";
							}
							if (pinDisplayDataGridView[1, currentPinCell.RowIndex].Style.BackColor != cCollision && pinDisplayDataGridView[1, currentPinRow.Index].Value.ToString() == portsAvailable[i])
							{
								portsFunctions[currentPinCell.RowIndex] = "GPIOInput";
							}

						}

						SetCell(1, currentPinRow.Index, 3);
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
						GPIOFunctions[displayROW] = "GPIOInput";
					}
					if (pinDisplayDataGridView[1, displayROW].Style.BackColor != cCollision && pinDisplayDataGridView[1, displayROW].Value.ToString() == portsAvailable[i])
					{
						portsFunctions[displayROW] = "GPIOInput";
					}
				}
				SetCell(1, displayROW, 3);

			}

			CollisionWarnings.Checked = cwarning;
			UpdateStatusBar();
			gCheckedbyUser = true;


		}
		
		private void onEnableOutput(System.Object sender, System.EventArgs e)		
		{
			bool cwarning = CollisionWarnings.Checked;
			gCheckedbyUser = false;
			DataGridViewRow currentPinRow;
			DataGridViewColumn columnSelected;

			if (pinDisplayDataGridView.SelectedCells.Count > 1)
			{
				globalEnableComplete = true;
				AppendRichText(LogBox, "", cCollision);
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

			CollisionWarnings.Checked = cwarning;
			UpdateStatusBar();
			gCheckedbyUser = true;


		}
		
		private void onEnableOpenDrain(System.Object sender, System.EventArgs e)
		{

			bool cwarning = CollisionWarnings.Checked;
			gCheckedbyUser = false;
			DataGridViewRow currentPinRow;
			DataGridViewColumn columnSelected;

			if (pinDisplayDataGridView.SelectedCells.Count > 1)
			{
				globalEnableComplete = true;
				AppendRichText(LogBox, "", cCollision);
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


			CollisionWarnings.Checked = cwarning;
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
				if (displayROW > -1 && displayCOL > -1)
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

		private void ROM_hover(object sender, System.EventArgs e)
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

		private void onMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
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

		public void AppendRichText(RichTextBox box, string text, Color color)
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
									AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
									return;
								}
								else if (e.Node.NextNode.Checked && e.Node.NextNode.ForeColor == cPartiallyEnabled)
								{
									ADC0Enabled = true;
									ADC1Enabled = true;
									e.Node.ForeColor = cPartiallyEnabled;
									AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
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
									AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
									globalStatusLine++;
									LogBox.ScrollToCaret();
									return;
								}
								else if (e.Node.PrevNode.Checked && e.Node.PrevNode.ForeColor == cPartiallyEnabled)
								{
									ADC0Enabled = true;
									ADC1Enabled = true;
									e.Node.ForeColor = cPartiallyEnabled;
									AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now enabled ", cCollision);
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
									AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now disabled ", cCollision);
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
									AppendRichText(LogBox, "\r\n" + globalStatusLine + ": " + e.Node.Text + " is now disabled", cCollision);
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
						AppendRichText(LogBox, "", cCollision);
						globalEnableComplete = false;
						if (searchPeripheralFunctions[searchIndex] != null)
						{
							forPinMux(delegate(System.Windows.Forms.DataGridViewCell cell)
							{
								if (pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TCK/SWCLK" || pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TMS/SWDIO" || pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "TDO/SWO")
								{
									return;
								}
								if (pinDisplayDataGridView[pinDisplayDataGridView.CurrentCell.ColumnIndex, pinDisplayDataGridView.CurrentCell.RowIndex].Style.BackColor != cDisabled)
								{
									currentPort = pinDisplayDataGridView[1, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString();
									for (int t = 0; t < pinCounterOld; t++)
									{
										if (searchPeripheralFunctions[searchIndex] == deviceFunction[t] && pinDisplayDataGridView[0, pinDisplayDataGridView.CurrentCell.RowIndex].Value.ToString() == "Disabled")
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

					AppendRichText(LogBox, "", cCollision);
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

		private void OnUnSelectPin(object sender, EventArgs e)
		{
			globalUser = "user";
			gCheckedbyUser = false;
			bool cwarning = CollisionWarnings.Checked;
			if (pinDisplayDataGridView.SelectedCells.Count > 1)
			{
				foreach (DataGridViewCell o in pinDisplayDataGridView.SelectedCells)
					SetCell(o.ColumnIndex, o.RowIndex, 0);
			}
			else
				SetCell(displayCOL, displayROW, 0);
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

		// Locks an enabled row: its other function cells turn cLocked, and SetCell refuses to edit
		// the row until the same command unlocks it.
		private void OnLockPin(object sender, EventArgs e)
		{
			bool locking = pinDisplayDataGridView[0, displayROW].Value.ToString() == "Enabled";
			if (!locking && pinDisplayDataGridView[0, displayROW].Value.ToString() != "Lock")
				return;
			Color from = locking ? cBackDefault : cLocked, to = locking ? cLocked : cBackDefault;
			pinDisplayDataGridView[0, displayROW].Value = locking ? "Lock" : "Enabled";
			for (int i = 3; i <= numMux; i++)
			{
				if (pinDisplayDataGridView[i, displayROW].Style.BackColor == from)
					pinDisplayDataGridView[i, displayROW].Style.BackColor = to;
			}
			if (locking)
			{
				AppendRichText(LogBox, "\r\n" + globalStatusLine.ToString() + ": " + "Port " + pinDisplayDataGridView[1, displayROW].Value.ToString() + " locked by user ", cCollision);
				globalStatusLine++;
				LogBox.ScrollToCaret();
			}
		}

		private void OnDeviceLineChanged(object sender, EventArgs e)
		{
			LoadDeviceLine();
		}

		private void OnDeviceChanged(object sender, EventArgs e)
		{
			ModulestreeView.Nodes.Clear();
			populatePeripheralList();
			LoadDevice();
		}

		// Any change of a cell's colours is a change of the pin setup.
		private void pinDisplayDataGridView_CellStyleContentChanged(object sender, DataGridViewCellStyleContentChangedEventArgs e)
		{
			saved = false;
		}

		// Mono raises CellStyleChanged where Windows raises CellStyleContentChanged, and repaints
		// the cell only when told.
		private void onCellStyleChanged(object sender, DataGridViewCellEventArgs e)
		{
			pinDisplayDataGridView_CellStyleContentChanged(sender, null);
			pinDisplayDataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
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
