namespace PinSetup2
{
    partial class HowToUse
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.usageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // usageLabel
            // 
            this.usageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usageLabel.Name = "usageLabel";
            this.usageLabel.Padding = new System.Windows.Forms.Padding(8);
            this.usageLabel.TabIndex = 0;
            this.usageLabel.Text = "Choose a device line and a device at the top of the window.\r\n\r\n" +
                "Enabling a function: double-click its cell in the pin display, or right-click it and choose Select pin. Double-click an enabled cell, or right-click it and choose Unselect pin, to disable it.\r\n\r\n" +
                "Enabling a GPIO: double-click the port (Ex: PA0) or the pin number, or right-click it, and choose input, output or output open drain.\r\n\r\n" +
                "Collisions: a function enabled on a pin that already carries another one collides with it. With the collision solver the tool tries to move one of the two functions to another pin that carries it; a collision it cannot solve is shown in red, and no code is generated for it.\r\n\r\n" +
                "Locking: right-click an enabled function and choose Lock pin. The solver never changes a locked pin; choose Lock pin again to unlock it.\r\n\r\n" +
                "Find (Ctrl+F): shows every cell of a function in teal; * matches any characters. Closing the Find window clears the highlight.\r\n\r\n" +
                "Modules: tick a module to enable all of its functions, untick it to disable them. A module is shown in orange when some of its pins are enabled and in blue when all are.\r\n\r\n" +
                "Peripherals: tick a peripheral to enable its pins, untick it to disable them.\r\n\r\n" +
                "Saving: File > Save writes the C source and header (.c/.h) with PortFunctionInit, the pin setup as a .pin file that File > Load reads back, or a hardware .csv file. The log can be saved with Save log.";
            // 
            // HowToUse
            // 
            this.ClientSize = new System.Drawing.Size(520, 440);
            this.Controls.Add(this.usageLabel);
            this.Name = "HowToUse";
            this.Text = "How to use";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label usageLabel;
    }
}
