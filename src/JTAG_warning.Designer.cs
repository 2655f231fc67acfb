namespace PinSetup2
{
    partial class JTAG_warning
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
            // Form1 disposes this dialog from its button handlers while it is shown modally; closing
            // it first ends ShowDialog cleanly (under Mono the main window stays disabled otherwise).
            if (disposing && Modal)
                Close();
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.JTAGYesButton = new System.Windows.Forms.Button();
            this.JTAGNoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(360, 100);
            this.textBox1.TabStop = false;
            this.textBox1.TabIndex = 0;
            // 
            // JTAGYesButton
            // 
            this.JTAGYesButton.Location = new System.Drawing.Point(196, 120);
            this.JTAGYesButton.Name = "JTAGYesButton";
            this.JTAGYesButton.Size = new System.Drawing.Size(85, 25);
            this.JTAGYesButton.TabIndex = 1;
            this.JTAGYesButton.Text = "Yes";
            this.JTAGYesButton.UseVisualStyleBackColor = true;
            // 
            // JTAGNoButton
            // 
            this.JTAGNoButton.Location = new System.Drawing.Point(287, 120);
            this.JTAGNoButton.Name = "JTAGNoButton";
            this.JTAGNoButton.Size = new System.Drawing.Size(85, 25);
            this.JTAGNoButton.TabIndex = 2;
            this.JTAGNoButton.Text = "No";
            this.JTAGNoButton.UseVisualStyleBackColor = true;
            // 
            // JTAG_warning
            // 
            this.ClientSize = new System.Drawing.Size(384, 157);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.JTAGYesButton);
            this.Controls.Add(this.JTAGNoButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JTAG_warning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JTAG warning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button JTAGYesButton;
        public System.Windows.Forms.Button JTAGNoButton;
    }
}
